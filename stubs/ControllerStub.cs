/*
 * Stand-in for the controller (PLC) on TCP: not the device, only enough of it for DeviceConnect to
 * run on this machine. It keeps a word memory, keyed by the four address bytes of a frame, that the
 * write frames of Protocol.Make_Command_Send* fill, and answers the read frames of
 * Protocol.Make_Command_000 from it: an 11-byte reply header, then 2 bytes for each 16-bit item
 * and 4 (two words, low word first) for each 32-bit item. It listens on 127.0.0.1 only.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStubs
{
    public class ControllerStub : IDisposable
    {
        private readonly TcpListener Listener;
        private readonly Dictionary<uint, ushort> Memory = new Dictionary<uint, ushort>();

        public int Port { get { return ((IPEndPoint)Listener.LocalEndpoint).Port; } }

        public ControllerStub(int _port)
        {
            Listener = new TcpListener(IPAddress.Loopback, _port);
            Listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The word at a frame's address: code is Adress[0] (e.g. 0xa8 for DM), number is bytes 1 to 3.
        /// </summary>
        public ushort this[byte _code, uint _number]
        {
            get { lock (Memory) { ushort v; Memory.TryGetValue(Key(_code, _number), out v); return v; } }
            set { lock (Memory) { Memory[Key(_code, _number)] = value; } }
        }

        private static uint Key(byte _code, uint _number)
        {
            return ((uint)_code << 24) | (_number & 0xffffff);
        }

        // A frame stores Adress[3] first and Adress[0] (the code) last.
        private static uint Key(byte[] _frame, int _at)
        {
            return Key(_frame[_at + 3], (uint)(_frame[_at] | _frame[_at + 1] << 8 | _frame[_at + 2] << 16));
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    Socket client = Listener.AcceptSocket();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // the listener was stopped
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(Socket _client)
        {
            using (_client)
            {
                try
                {
                    byte[] head = new byte[9];
                    while (Read(_client, head, 0, 9))
                    {
                        byte[] frame = new byte[9 + (head[7] | head[8] << 8)];
                        head.CopyTo(frame, 0);
                        if (!Read(_client, frame, 9, frame.Length - 9))
                        {
                            return;
                        }
                        _client.Send(Answer(frame));
                    }
                }
                catch (SocketException)
                {
                }
            }
        }

        private static bool Read(Socket _s, byte[] _buf, int _at, int _count)
        {
            while (_count > 0)
            {
                int n = _s.Receive(_buf, _at, _count, SocketFlags.None);
                if (n == 0)
                {
                    return false;
                }
                _at += n;
                _count -= n;
            }
            return true;
        }

        /// <summary>
        /// Builds the reply to one whole request frame.
        /// </summary>
        public byte[] Answer(byte[] _frame)
        {
            List<byte> data = new List<byte>();
            ushort endCode = 0;
            lock (Memory)
            {
                if (_frame.Length >= 17 && _frame[11] == 0x03 && _frame[12] == 0x04)
                {
                    // read: [15] 16-bit items, [16] 32-bit items, then 4 address bytes each
                    int n16 = _frame[15];
                    int n32 = _frame[16];
                    for (int i = 0; i < n16 + n32; i++)
                    {
                        uint key = Key(_frame, 17 + 4 * i);
                        ushort v;
                        Memory.TryGetValue(key, out v);
                        data.Add((byte)v);
                        data.Add((byte)(v >> 8));
                        if (i >= n16)
                        {
                            Memory.TryGetValue(key + 1, out v);
                            data.Add((byte)v);
                            data.Add((byte)(v >> 8));
                        }
                    }
                }
                else if (_frame.Length >= 16 && _frame[11] == 0x02 && _frame[12] == 0x14 && _frame[13] == 0x01)
                {
                    // bit write: [15] points, then 4 address bytes and 1 value byte each
                    for (int i = 0; i < _frame[15]; i++)
                    {
                        Memory[Key(_frame, 16 + 5 * i)] = _frame[20 + 5 * i];
                    }
                }
                else if (_frame.Length >= 17 && _frame[11] == 0x02 && _frame[12] == 0x14)
                {
                    // word write: [15] 16-bit points, [16] 32-bit points, each address then value
                    int at = 17;
                    for (int i = 0; i < _frame[15] + _frame[16]; i++)
                    {
                        uint key = Key(_frame, at);
                        Memory[key] = (ushort)(_frame[at + 4] | _frame[at + 5] << 8);
                        at += 6;
                        if (i >= _frame[15])
                        {
                            Memory[key + 1] = (ushort)(_frame[at] | _frame[at + 1] << 8);
                            at += 2;
                        }
                    }
                }
                else
                {
                    endCode = 0xC059; // command not handled
                }
            }
            byte[] reply = new byte[11 + data.Count];
            reply[0] = 0xD0;
            Array.Copy(_frame, 2, reply, 2, 5);
            reply[7] = (byte)((2 + data.Count) & 0xff);
            reply[8] = (byte)((2 + data.Count) >> 8);
            reply[9] = (byte)endCode;
            reply[10] = (byte)(endCode >> 8);
            data.CopyTo(reply, 11);
            return reply;
        }

        public void Dispose()
        {
            Listener.Stop();
        }
    }
}
