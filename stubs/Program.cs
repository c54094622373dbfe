/*
 * Starts one stand-in on 127.0.0.1 until Enter is pressed (or forever without a console input):
 *   mono DeviceStubs.exe controller [port]          (TCP, default 5000)
 *   mono DeviceStubs.exe recorder [port] [v1 v2 v3] (UDP, default 8023; the three readings)
 */
using System;
using System.Threading;

namespace DeviceStubs
{
    static class Program
    {
        static int Main(string[] args)
        {
            string kind = args.Length > 0 ? args[0] : string.Empty;
            IDisposable stub;
            if (kind == "controller")
            {
                ControllerStub c = new ControllerStub(args.Length > 1 ? int.Parse(args[1]) : 5000);
                Console.WriteLine("controller stand-in on 127.0.0.1:" + c.Port + " (TCP)");
                stub = c;
            }
            else if (kind == "recorder")
            {
                RecorderStub r = new RecorderStub(args.Length > 1 ? int.Parse(args[1]) : 8023);
                for (int i = 0; i < 3 && i + 2 < args.Length; i++)
                {
                    r.Readings[i] = ushort.Parse(args[i + 2]);
                }
                Console.WriteLine("recorder stand-in on 127.0.0.1:" + r.Port + " (UDP)");
                stub = r;
            }
            else
            {
                Console.Error.WriteLine("usage: DeviceStubs.exe controller [port] | recorder [port] [v1 v2 v3]");
                return 2;
            }
            if (Console.IsInputRedirected && Console.In.Peek() < 0)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            Console.ReadLine();
            stub.Dispose();
            return 0;
        }
    }
}
