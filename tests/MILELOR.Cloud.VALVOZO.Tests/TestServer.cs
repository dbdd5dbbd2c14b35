/*
 * Runs the cloud stub under mono as a child process on a free loopback port, with its own database
 * file. Start waits until the stub reports that it is listening, then points the POS settings at
 * it. Lines from both of the child's streams collect in Output, which tests read to see what the
 * stub would have sent. Sql writes straight into the stub's database while it runs, and Dispose
 * kills the process and deletes the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MILELOR.Cloud.POS.Model;
using Mono.Data.Sqlite;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 云端替身（stubs/CloudServer）在空闲端口上的一个进程，带自己的新数据库（由 seed/*.sql 建立）。
    /// 用法：TestDb.Fresh() 之后 using (var srv = TestServer.Start()) { srv.Sql("INSERT ...", ...); ... }
    /// Start 把 SysPara 指向它：ServerUrl、softid 1、BranchNo "0001"、Key（种子的 pos_soft）、Net 开。
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        public int Port { get; private set; }
        public string DbFile { get; private set; }
        /// <summary>
        /// Appended to by the process's reader callbacks and read by tests, so both sides lock on
        /// it.
        /// </summary>
        public readonly StringBuilder Output = new StringBuilder();
        Process proc;

        public static TestServer Start()
        {
            var srv = new TestServer();
            // Binding port 0 lets the OS pick a free port; the listener is closed again so that
            // the stub can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            srv.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            srv.DbFile = Path.Combine(Path.GetTempPath(), "cloud_test_" + Guid.NewGuid().ToString("N") + ".db");
            var ready = new ManualResetEventSlim();
            srv.proc = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + ExePath() + "\" " + srv.Port + " \"" + srv.DbFile + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                }
            };
            // Both streams share one handler, and a null line marks the end of a stream.
            DataReceivedEventHandler read = (s, e) =>
            {
                if (e.Data == null) return;
                lock (srv.Output) srv.Output.AppendLine(e.Data);
                // The stub's start-up line releases the wait below.
                if (e.Data.StartsWith("CloudServer listening")) ready.Set();
            };
            srv.proc.OutputDataReceived += read;
            srv.proc.ErrorDataReceived += read;
            srv.proc.Start();
            srv.proc.BeginOutputReadLine();
            srv.proc.BeginErrorReadLine();
            // If no ready line arrives within 30 s, the process is killed and its output is put
            // into the exception.
            if (!ready.Wait(30000))
            {
                srv.Dispose();
                throw new Exception("CloudServer did not start: " + srv.Output);
            }
            // Set only once the stub is ready, so from here on the app's calls go to this port.
            SysPara.ServerUrl = "http://127.0.0.1:" + srv.Port + "/";
            SysPara.softid = 1;
            SysPara.BranchNo = "0001";
            SysPara.Key = "BWPOS2016KEY";
            SysPara.Net = true;
            return srv;
        }

        /// <summary>
        /// stubs/CloudServer/bin/Debug/net48/CloudServer.exe, found upwards from the test's directory
        /// </summary>
        static string ExePath()
        {
            // Walks up from the test's base directory until it finds the built stub; at the root
            // it throws.
            for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string exe = Path.Combine(d.FullName, "stubs", "CloudServer", "bin", "Debug", "net48", "CloudServer.exe");
                if (File.Exists(exe)) return exe;
            }
            throw new FileNotFoundException("build stubs/CloudServer first");
        }

        /// <summary>
        /// 在替身的数据库上执行一条 SQL（参数为 ?）
        /// </summary>
        public int Sql(string sql, params object[] args)
        {
            // Opens its own connection on each call. Each ? is bound in order to the next
            // argument, with null sent as DBNull, and the affected row count is returned.
            using (var con = new SqliteConnection("Data Source=" + DbFile + ";Version=3;"))
            {
                con.Open();
                using (var cmd = new SqliteCommand(sql, con))
                {
                    foreach (object a in args)
                        cmd.Parameters.Add(new SqliteParameter { Value = a ?? DBNull.Value });
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            try
            {
                // A process that has already exited is only waited for. InvalidOperationException
                // is ignored, so the file is still deleted.
                if (!proc.HasExited) proc.Kill();
                proc.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            File.Delete(DbFile);
        }
    }
}
