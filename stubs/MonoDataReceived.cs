// Stand-in for what Mono's SerialPort lacks: Mono never raises DataReceived. On Mono only, this
// raises a port's DataReceived from a background thread whenever bytes wait to be read, as .NET
// Framework does; on .NET Framework it does nothing.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace LorviNo
{
    static class MonoDataReceived
    {
        public static void Start(SerialPort port)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
            Thread pump = new Thread(() =>
            {
                while (true)
                {
                    bool waiting;
                    try { waiting = port.IsOpen && port.BytesToRead > 0; }
                    catch (Exception) { waiting = false; }
                    if (waiting)
                        raise.Invoke(port, new[] { args });
                    else
                        Thread.Sleep(10);
                }
            });
            pump.IsBackground = true;
            pump.Start();
        }
    }
}
