/*
 * Wraps a SerialPort so its data-arrival event is raised again with this wrapper as sender, and
 * the handler then pulls a line-terminated frame with ReadSync. Open also starts the Mono polling
 * thread, so the event fires on both runtimes. ReadSync locks the port object, so concurrent
 * readers take turns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 串口：数据到达时触发 DataReceived，处理函数再用 ReadSync 同步读出一帧
    /// </summary>
    public class SyncSerialPort
    {
        readonly SerialPort port;

        public event EventHandler<SerialDataReceivedEventArgs> DataReceived;

        public SyncSerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            port = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
            port.DataReceived += OnDataReceived;
        }

        public bool IsOpen { get { return port.IsOpen; } }

        void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The local copy keeps an unsubscribe between the null check and the call from causing
            // a call on null.
            EventHandler<SerialDataReceivedEventArgs> h = DataReceived;
            if (h != null) h(this, e);
        }

        /// <summary>
        /// 打开端口
        /// </summary>
        /// <param name="throwOnError">false 时出错只记日志并返回 false</param>
        public bool Open(bool throwOnError)
        {
            try
            {
                port.Open();
                // Watch starts only after a successful Open, because its thread stops as soon as
                // IsOpen is false.
                SerialReceive.Watch(port, OnDataReceived);
                return true;
            }
            catch (Exception ex) when (!throwOnError)
            {
                Log.WriteLog(typeof(SyncSerialPort), ex);
                return false;
            }
        }

        /// <param name="throwOnError">false 时出错只记日志并返回 false</param>
        public bool Close(bool throwOnError)
        {
            try
            {
                port.Close();
                return true;
            }
            catch (Exception ex) when (!throwOnError)
            {
                Log.WriteLog(typeof(SyncSerialPort), ex);
                return false;
            }
        }

        /// <summary>
        /// 同步读一帧：读到以回车或换行结尾且再无待读字节为止，最多等 timeout 毫秒
        /// </summary>
        /// <param name="discard">true 先丢弃缓冲里的旧数据</param>
        /// <param name="timeout">毫秒</param>
        /// <param name="throwOnTimeout">true 时超时未读到整帧抛 TimeoutException，否则返回已读到的字节</param>
        public byte[] ReadSync(bool discard, int timeout, bool throwOnTimeout)
        {
            List<byte> buf = new List<byte>();
            lock (port)
            {
                // Discarding drops bytes received before the request so they are not read as part
                // of the reply.
                if (discard) port.DiscardInBuffer();
                Stopwatch sw = Stopwatch.StartNew();
                while (sw.ElapsedMilliseconds < timeout)
                {
                    // Bytes are read one at a time while any are waiting. The terminator is
                    // checked only once nothing is left to read, so "12.5\r" followed at once by
                    // more bytes keeps reading.
                    if (port.BytesToRead > 0)
                    {
                        buf.Add((byte)port.ReadByte());
                        continue;
                    }
                    if (buf.Count > 0 && (buf[buf.Count - 1] == '\r' || buf[buf.Count - 1] == '\n'))
                        return buf.ToArray();
                    Thread.Sleep(10);
                }
            }
            // When throwing, any partial frame is dropped; otherwise the bytes read so far are
            // returned, possibly none.
            if (throwOnTimeout) throw new TimeoutException();
            return buf.ToArray();
        }
    }
}
