/*
 * On Mono, each call starts a background thread that checks the open serial port every 20 ms and
 * calls the handler whenever bytes are waiting, in place of the DataReceived event; on .NET it
 * returns at once. The thread ends when the port closes or a read check throws.
 */
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// Mono 的 SerialPort 从不触发 DataReceived：在 Mono 上由后台线程看守已打开的端口，有数据待读时调用处理函数，
    /// 与 .NET 的串口事件线程一样。.NET 上什么也不做（框架自己触发事件）。
    /// </summary>
    public static class SerialReceive
    {
        static readonly bool isMono = Type.GetType("Mono.Runtime") != null;

        public static void Watch(SerialPort port, SerialDataReceivedEventHandler handler)
        {
            if (!isMono) return;
            // The event-args type has no public constructor, so one instance carrying
            // SerialData.Chars is built by reflection and reused for every call.
            SerialDataReceivedEventArgs e = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
            Thread t = new Thread(() =>
            {
                try
                {
                    while (port.IsOpen)
                    {
                        if (port.BytesToRead > 0) handler(port, e);
                        Thread.Sleep(20);
                    }
                }
                catch (InvalidOperationException)
                {
                    // 端口在两次查看之间被关闭
                }
                catch (System.IO.IOException)
                {
                }
            });
            t.IsBackground = true;
            t.Start();
        }
    }
}
