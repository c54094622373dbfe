/*
 * Stand-in for the recorder on UDP: not the device, only enough of it for Form_GL to run on this
 * machine. It answers each 30-byte request of Protocol.Make_Command_011, whose bytes 19 and 27 name
 * the reading (1 voltage, 2 current, 3 error flags), with the request's first 28 bytes followed by
 * that reading's value as two bytes, low byte first. Other datagrams get no answer. It listens on
 * 127.0.0.1 only.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStubs
{
    public class RecorderStub : IDisposable
    {
        private readonly UdpClient Udp;

        /// <summary>
        /// The readings 1 to 3, at index 0 to 2.
        /// </summary>
        public readonly ushort[] Readings = new ushort[3];

        public int Port { get { return ((IPEndPoint)Udp.Client.LocalEndPoint).Port; } }

        public RecorderStub(int _port)
        {
            Udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, _port));
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                try
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = Udp.Receive(ref from);
                    byte[] reply = Answer(request);
                    if (reply != null)
                    {
                        Udp.Send(reply, reply.Length, from);
                    }
                }
                catch (SocketException)
                {
                    // a peer that went away; keep serving
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// The reply to one datagram, or null where it is not a reading request.
        /// </summary>
        public byte[] Answer(byte[] _request)
        {
            if (_request.Length != 30 || _request[19] != _request[27] || _request[19] < 1 || _request[19] > 3)
            {
                return null;
            }
            ushort value = Readings[_request[19] - 1];
            byte[] reply = new byte[30];
            Array.Copy(_request, reply, 28);
            reply[28] = (byte)value;
            reply[29] = (byte)(value >> 8);
            return reply;
        }

        public void Dispose()
        {
            Udp.Close();
        }
    }
}
