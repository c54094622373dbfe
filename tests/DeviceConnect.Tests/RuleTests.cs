/*
 * Checks the rules the jobs rest on, without windows. DataChange.Change turns a kind and a number
 * into four address bytes. Protocol builds read, write and recorder frames, and ItemData decodes
 * and scales reply bytes. Device exchanges frames over loopback sockets. Frames hold the address
 * bytes in the reverse of Change's order, code last, so DM 1 appears as 1 0 0 0xa8.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace DeviceConnect.Tests
{
    /// <summary>
    /// The rules the jobs rest on: address codes, request frames and reply decoding.
    /// </summary>
    public class DataChangeTests
    {
        [Fact]
        public void RelayNumbers_SplitIntoWordAndBit()
        {
            // "1015" is word 10, bit 15: 10 * 16 + 15 = 0xAF.
            Assert.Equal(new byte[] { 0x9d, 0x00, 0x00, 0xAF }, DataChange.Change("R", "1015"));
            // CR numbers use the last two digits as the bit: "305" is word 3, bit 5, so 3 * 16 + 5
            // = 53 = 0x35.
            Assert.Equal(new byte[] { 0x91, 0x00, 0x00, 0x35 }, DataChange.Change("CR", "305"));
            // "00116" and "0116" both end in bit 16, past 15, so both are refused.
            Assert.Null(DataChange.Change("R", "00116"));
            Assert.Null(DataChange.Change("CR", "0116"));
        }

        [Fact]
        public void Numbers_AreHexOrDecimalByKind()
        {
            // B and W numbers are hex: "1F" is 0x1F and "100" is 0x100, stored high byte first
            // after the code.
            Assert.Equal(new byte[] { 0xa0, 0x00, 0x00, 0x1F }, DataChange.Change("B", "1F"));
            Assert.Equal(new byte[] { 0xB4, 0x00, 0x01, 0x00 }, DataChange.Change("W", "100"));
            // DM numbers are decimal, so "100" becomes 0x64. For EM, 5 + 100000 = 100005 =
            // 0x186A5, which gives the bytes 01 86 A5.
            Assert.Equal(new byte[] { 0xa8, 0x00, 0x00, 0x64 }, DataChange.Change("DM", "100"));
            // EM shares DM's code, 100000 words on.
            Assert.Equal(new byte[] { 0xa8, 0x01, 0x86, 0xA5 }, DataChange.Change("EM", "5"));
        }

        [Fact]
        public void BadInputOrAnUnknownKind_GivesNull()
        {
            // DM is decimal, so "x1" fails; "G" is no hex digit for B; and an unknown kind such as
            // "QQ" has no code.
            Assert.Null(DataChange.Change("DM", "x1"));
            Assert.Null(DataChange.Change("B", "G"));
            Assert.Null(DataChange.Change("QQ", "5"));
        }
    }

    public class ProtocolTests
    {
        /// <summary>
        /// Only the kind, number and type vary between the items these tests build.
        /// </summary>
        private static ItemData Item(string _kind, string _no, int _type)
        {
            return new ItemData(_kind, _no, _type, 0, 1f);
        }

        [Fact]
        public void ReadFrame_Lists16BitItemsBefore32Bit()
        {
            Device plc = new Device();
            // Type 3 is a 32-bit item and type 1 a 16-bit one, so DM 1 is listed first though
            // given second. The 17 head bytes plus 4 address bytes for each item make 25.
            plc.Set_Item(new[] { Item("DM", "7", 3), Item("DM", "1", 1) });
            byte[][] frames = Protocol.Make_Command(plc);
            byte[] f = Assert.Single(frames);
            Assert.Equal(17 + 8, f.Length);
            Assert.Equal(0x50, f[0]);
            // Bytes 7 and 8 hold the length of what follows the first 9 bytes, low byte first.
            Assert.Equal(f.Length - 9, f[7] | f[8] << 8);
            Assert.Equal(new byte[] { 0x03, 0x04 }, f.Skip(11).Take(2));
            // Byte 15 counts the 16-bit items and byte 16 the 32-bit items.
            Assert.Equal(new byte[] { 1, 1 }, f.Skip(15).Take(2));
            Assert.Equal(new byte[] { 1, 0, 0, 0xa8, 7, 0, 0, 0xa8 }, f.Skip(17));
        }

        [Fact]
        public void ReadFrames_SplitAfter190Items()
        {
            Device plc = new Device();
            // 189 16-bit items and three 32-bit ones, DM 500, 502 and 504, make 192. The first
            // frame takes 190 of them, all 189 16-bit items plus DM 500, giving 17 + 190 * 4 = 777
            // bytes.
            plc.Set_Item(Enumerable.Range(0, 189).Select(i => Item("DM", i.ToString(), 1))
                .Concat(Enumerable.Range(0, 3).Select(i => Item("DM", (500 + 2 * i).ToString(), 4))).ToArray());
            byte[][] frames = Protocol.Make_Command(plc);
            Assert.Equal(2, frames.Length);
            Assert.Equal(17 + 190 * 4, frames[0].Length);
            Assert.Equal(new byte[] { 189, 1 }, frames[0].Skip(15).Take(2));
            // The second frame holds the two 32-bit items left over and begins with DM 502, whose
            // low byte is 0xF6.
            Assert.Equal(17 + 2 * 4, frames[1].Length);
            Assert.Equal(new byte[] { 0, 2 }, frames[1].Skip(15).Take(2));
            Assert.Equal(502 & 0xff, frames[1][17]);
        }

        [Fact]
        public void ReadFrames_NoneWithoutItemsOrForOtherProtocols()
        {
            Device plc = new Device();
            // A device with no items gives null, and so does one with items but Type_Protcol 20.
            Assert.Null(Protocol.Make_Command(plc));
            plc.Set_Item(new[] { Item("DM", "1", 1) });
            plc.Type_Protcol = 20;
            Assert.Null(Protocol.Make_Command(plc));
        }

        [Fact]
        public void RecorderFrames_AskForTheThreeReadings()
        {
            Device recorder = new Device();
            recorder.Type_Protcol = 11;
            // Protocol 11 yields three 30-byte frames whose bytes 19 and 27 both name reading 1, 2
            // and 3, the check RecorderStub makes.
            byte[][] frames = Protocol.Make_Command(recorder);
            Assert.Equal(3, frames.Length);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(30, frames[i].Length);
                Assert.Equal(i + 1, frames[i][19]);
                Assert.Equal(i + 1, frames[i][27]);
            }
        }

        [Fact]
        public void WriteFrame_FollowsTheValueLength()
        {
            Device plc = new Device();
            ItemData dm = Item("DM", "20", 1);
            // The value's length picks the frame. One byte gives a bit write of 16 + 5 = 21 bytes
            // with one point, and the value byte 2 is sent as 1.
            byte[] bit = Protocol.Make_Command_Send(dm, new byte[] { 2 }, plc);
            Assert.Equal(21, bit.Length);
            Assert.Equal(new byte[] { 0x02, 0x14, 0x01, 0x00, 1 }, bit.Skip(11).Take(5));
            Assert.Equal(1, bit[20]);
            // Two bytes give a word write of 17 + 4 + 2 = 23 bytes: counts 1 and 0, DM 20 in frame
            // order, then 500 = 0x01F4 as F4 01.
            byte[] word = Protocol.Make_Command_Send(dm, BitConverter.GetBytes((ushort)500), plc);
            Assert.Equal(23, word.Length);
            Assert.Equal(word.Length - 9, word[7]);
            Assert.Equal(new byte[] { 1, 0, 20, 0, 0, 0xa8, 0xF4, 0x01 }, word.Skip(15));
            // Four bytes give 25 bytes with counts 0 and 1; a 3-byte value or null gives no frame.
            byte[] dword = Protocol.Make_Command_Send(dm, BitConverter.GetBytes(-1), plc);
            Assert.Equal(25, dword.Length);
            Assert.Equal(dword.Length - 9, dword[7]);
            Assert.Equal(new byte[] { 0, 1 }, dword.Skip(15).Take(2));
            Assert.Null(Protocol.Make_Command_Send(dm, new byte[3], plc));
            Assert.Null(Protocol.Make_Command_Send(dm, null, plc));
        }

        [Fact]
        public void BitListFrame_HoldsUpTo188Points()
        {
            Device plc = new Device();
            // 188 points, B 0 to BB in hex, with only point 1 true. Each point takes 5 bytes after
            // a 16-byte head, so the frame is 16 + 5 * 188 = 956 bytes and the length field holds
            // 947.
            List<ItemData> points = Enumerable.Range(0, 188).Select(i => Item("B", i.ToString("X"), 0)).ToList();
            List<bool> values = points.Select((p, i) => i == 1).ToList();
            byte[] f = Protocol.Make_Command_Send_Bit(points, values, plc);
            Assert.Equal(16 + 5 * 188, f.Length);
            Assert.Equal(7 + 5 * 188, f[7] | f[8] << 8);
            Assert.Equal(188, f[15]);
            // Point 1 starts at byte 16 + 5 = 21: address 1 0 0 0xa0, then its value 1. Point 0's
            // value byte at 20 is 0.
            Assert.Equal(new byte[] { 1, 0, 0, 0xa0, 1 }, f.Skip(21).Take(5));
            Assert.Equal(0, f[20]);
            // A 189th point gives null, so 188 is the most one frame takes.
            points.Add(Item("B", "1", 0));
            values.Add(true);
            Assert.Null(Protocol.Make_Command_Send_Bit(points, values, plc));
        }
    }

    public class ItemDataTests
    {
        private static double Read(int _type, params byte[] _reply)
        {
            ItemData item = new ItemData("DM", "0", _type, 0, 1f);
            // Two filler bytes go before the reply and decoding starts at offset 2, so the offset
            // is what locates the item's bytes.
            item.Set_Value(new byte[] { 9, 9 }.Concat(_reply).ToArray(), 2);
            return item.Value;
        }

        [Fact]
        public void Reply_IsDecodedByType()
        {
            // Type 0 gives 1 for 0x0003 and 0 for 0x0002, following bit 0 in these cases.
            Assert.Equal(1, Read(0, 0x03, 0x00));
            Assert.Equal(0, Read(0, 0x02, 0x00));
            // Type 1 is unsigned and type 2 signed 16-bit, so FF FF reads as 65535 or -1.
            Assert.Equal(65535, Read(1, 0xFF, 0xFF));
            Assert.Equal(-1, Read(2, 0xFF, 0xFF));
            // Type 3 reads two words, low word first: 00 00 00 01 is 0x01000000 = 16777216. Type 4
            // is signed, so FE FF FF FF is -2, and type 5 is a float.
            Assert.Equal(16777216, Read(3, 0x00, 0x00, 0x00, 0x01));
            Assert.Equal(-2, Read(4, 0xFE, 0xFF, 0xFF, 0xFF));
            Assert.Equal(1.5, Read(5, BitConverter.GetBytes(1.5f)));
            // Text shows nothing until a reply has been decoded.
            Assert.Equal("", new ItemData("DM", "0", 100, 0, 1f).Value_string);
        }

        [Fact]
        public void Scale_MapsTheInputSpanOntoTheOutput()
        {
            ItemData item = new ItemData("DM", "0", 1, 1, 1f);
            // Input 800 to 4000 maps onto 0 to 100, so 2400 gives (2400 - 800) / 3200 * 100 = 50,
            // shown with one decimal.
            item.Set_Scale(800, 4000, 0, 100);
            item.Set_Value(BitConverter.GetBytes((ushort)2400), 0);
            Assert.Equal("50.0", item.Value_string);
            // A zero input span is refused and the scale stays as it was.
            item.Set_Scale(5, 5, 0, 1);
            // Under the kept scale, 4000 is the top of the input span and gives 100.
            item.Set_Value(BitConverter.GetBytes((ushort)4000), 0);
            Assert.Equal(100, item.Value, 3);
        }

        [Fact]
        public void UnLoad_SkipsOneReplyOnly()
        {
            ItemData item = new ItemData("DM", "0", 1, 0, 1f);
            // The flag drops the first reply, leaving Value at 0, and clears itself, so the second
            // reply is decoded.
            item.Flag_UnLoad = true;
            item.Set_Value(BitConverter.GetBytes((ushort)7), 0);
            Assert.Equal(0, item.Value);
            Assert.False(item.Flag_UnLoad);
            item.Set_Value(BitConverter.GetBytes((ushort)7), 0);
            Assert.Equal(7, item.Value);
        }

        [Fact]
        public void GraphScale_RefusesAnEmptyRangeAndOrdersTheEnds()
        {
            ItemData item = new ItemData("DM", "0", 1, 0, 1f);
            // Equal ends return false; reversed ends are accepted and stored low end first.
            Assert.False(item.Set_Scale_Graph(3, 3));
            Assert.True(item.Set_Scale_Graph(10, -10));
            Assert.Equal(-10, item.Graph_Low);
            Assert.Equal(10, item.Graph_High);
        }
    }

    public class DeviceTests
    {
        [Fact]
        public void BitListWrite_AfterUdpConnect_ReachesTheDevice()
        {
            using (UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // A peer that answers every datagram with itself and keeps the bit write.
                byte[] written = null;
                // The echo thread ends through its catch once the using block disposes the client.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            IPEndPoint from = null;
                            byte[] got = peer.Receive(ref from);
                            if (got.Length > 13 && got[11] == 0x02 && got[12] == 0x14 && got[13] == 0x01)
                            {
                                written = got;
                            }
                            peer.Send(got, got.Length, from);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
                int port = ((IPEndPoint)peer.Client.LocalEndPoint).Port;
                // The string array carries the loopback address and the peer's port. Setting
                // Flag_Try_Connect starts the connection that Until waits for.
                Device device = new Device(new[] { "0", "GL_UDP", "11", "127.0.0.1", port.ToString(), "0", "0" });
                device.Flag_Try_Connect = true;
                Assert.True(Ui.Until(() => device.Flag_Connect));
                List<ItemData> points = new List<ItemData> { new ItemData("B", "1F", 0, 0, 1f) };
                // Send_Write returns 0 here. From byte 16, the recorded bit-write frame holds B
                // 1F's address in frame order, then the value 1.
                Assert.Equal(0, device.Send_Write(points, new List<bool> { true }));
                Assert.Equal(new byte[] { 0x1F, 0, 0, 0xa0, 1 }, written.Skip(16));
                // Cleared before the peer closes, and Until waits until Flag_Connect has dropped.
                device.Flag_Try_Connect = false;
                Assert.True(Ui.Until(() => !device.Flag_Connect));
            }
        }

        [Fact]
        public void PollLoop_WithNoItems_DoesNotSpin()
        {
            using (DeviceStubs.ControllerStub plc = new DeviceStubs.ControllerStub(0))
            {
                // Connected to a ControllerStub with no items, so there is nothing to read between
                // polls.
                Device device = new Device(new[] { "0", "PLC", "0", "127.0.0.1", plc.Port.ToString(), "0", "255", "1023", "0" });
                device.Flag_Try_Connect = true;
                Assert.True(Ui.Until(() => device.Flag_Connect));
                // CPU time is sampled across one second; Refresh discards the Process object's
                // cached values, so the second reading is current.
                System.Diagnostics.Process self = System.Diagnostics.Process.GetCurrentProcess();
                TimeSpan before = self.TotalProcessorTime;
                System.Threading.Thread.Sleep(1000);
                self.Refresh();
                double used = (self.TotalProcessorTime - before).TotalMilliseconds;
                // The device is told to disconnect before the check, whatever the check's result.
                device.Flag_Try_Connect = false;
                Assert.True(Ui.Until(() => !device.Flag_Connect));
                // The bound is half of the measured second.
                Assert.True(used < 500, used + " ms of CPU in 1 s");
            }
        }
    }
}
