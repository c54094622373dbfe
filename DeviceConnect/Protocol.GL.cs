/*
 * Builds a configured serial port and the byte frames sent to devices. Read frames follow either a
 * fixed-frame binary layout, split into blocks of up to 190 addresses, or a constant set of three
 * frames for protocol 11. Write frames carry one bit, a batch of bits, or one 16- or 32-bit value.
 * Make_Command picks the read builder from the device's protocol number, and Make_Command_Send
 * picks a write builder from the length of the value bytes. Every fixed-frame binary frame starts
 * with a nine-byte header built from the Device's No_NetWork, No_PC, No_IO and No_Unit, where
 * bytes 7-8 give, low byte first, the count of bytes after byte 8. The class keeps no state, and
 * each call allocates new arrays.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace DeviceConnect
{
    /// <summary>
    /// 各機種のプロトコル実装で共通的に使用する定義・関数
    /// </summary>
    public static class Protocol
    {
        #region 定数

        /// <summary>
        /// 1コマンドあたりの最大項目数
        /// </summary>
        public const int MaxItem_Keyence_TCP = 190;

        /// <summary>
        /// 一括書込の最大項目数
        /// </summary>
        private const int MaxCount_Item_Send_Bit_TCP = 188;

        /// <summary>
        /// シリアル通信の最大項目数
        /// </summary>
        private const int MaxCount_Item_Serial = 90;

        #endregion

        #region PUBLIC関数

        /// <summary>
        /// シリアルポート作成
        /// </summary>
        /// <param name="_com">通信ポート</param>
        /// <param name="_parity">パリティ</param>
        /// <param name="_stopbit">ストップビット</param>
        /// <param name="_databits">データビット</param>
        /// <param name="_baudrate">ボーレート</param>
        /// <param name="_handshake"></param>
        /// <returns></returns>
        public static SerialPort Set_SerialPort(String _com, int _parity, int _stopbit, int _databits, int _baudrate, int _handshake)
        {
            // The port is only configured here, never opened; opening, closing and disposing it
            // are left to the caller.
            SerialPort t = new SerialPort();

            t.PortName = _com;
            // Parity codes 0-4 map to Even, Odd, None, Mark and Space. Any other code, negatives
            // included, falls back to None, so a bad setting gives no parity rather than an error.
            switch (_parity)
            {
                case 0:
                    t.Parity = Parity.Even;
                    break;
                case 1:
                    t.Parity = Parity.Odd;
                    break;
                case 2:
                    t.Parity = Parity.None;
                    break;
                case 3:
                    t.Parity = Parity.Mark;
                    break;
                case 4:
                    t.Parity = Parity.Space;
                    break;
                default:
                    t.Parity = Parity.None;
                    break;
            }

            // Stop-bit codes 0-3 map to None, One, OnePointFive and Two. Unknown codes fall back
            // to One, so code 1 and an out-of-range code give the same port.
            switch (_stopbit)
            {
                case 0:
                    t.StopBits = StopBits.None;
                    break;
                case 1:
                    t.StopBits = StopBits.One;
                    break;
                case 2:
                    t.StopBits = StopBits.OnePointFive;
                    break;
                case 3:
                    t.StopBits = StopBits.Two;
                    break;
                default:
                    t.StopBits = StopBits.One;
                    break;
            }

            // Data bits and baud rate are passed through unchecked here; any range checking
            // happens in the SerialPort property setters.
            t.DataBits = _databits;
            t.BaudRate = _baudrate;

            // Handshake codes: 0 none, 1 RTS, 2 RTS plus XON/XOFF, 3 XON/XOFF only, anything else
            // none.
            switch (_handshake)
            {
                case 0:
                    t.Handshake = Handshake.None;
                    break;
                case 1:
                    // DTR is turned on only for the two RTS modes; the other cases leave DtrEnable
                    // at its default.
                    t.DtrEnable = true;
                    t.Handshake = Handshake.RequestToSend;
                    break;
                case 2:
                    t.DtrEnable = true;
                    t.Handshake = Handshake.RequestToSendXOnXOff;
                    break;
                case 3:
                    t.Handshake = Handshake.XOnXOff;
                    break;
                default:
                    t.Handshake = Handshake.None;
                    break;
            }

            return t;
        }

        /// <summary>
        /// TCP500の制御コード作成
        /// </summary>
        /// <param name="_device">デバイス</param>
        /// <returns></returns>
        public static byte[][] Make_Command(Device _device)
        {
            // Only protocol numbers 0 and 11 produce read frames. Any other Type_Protcol returns
            // null, the same result Make_Command_000 gives for a device with no items.
            switch (_device.Type_Protcol)
            {
                // 固定フレームバイナリ通信
                case 0:
                    return Make_Command_000(_device);
                // キーエンスRC
                case 11:
                    // This builder takes no device data, so every device using protocol 11 gets
                    // identical frames.
                    return Make_Command_011();
                default:
                    return null;
            }
        }

        #region Make_Command 固定フレームバイナリ通信

        /// <summary>
        /// 通信用コマンド作成 固定フレームバイナリ通信
        /// </summary>
        /// <param name="_device"></param>
        /// <returns></returns>
        private static byte[][] Make_Command_000(Device _device)
        {

            // All_Cnt sets the block count and frame sizes. The loop below reads l16 for the first
            // Bit16_Cnt positions and l32 for the rest, so l16 needs at least Bit16_Cnt items and
            // l32 at least All_Cnt - Bit16_Cnt, or the list indexer throws.
            int All_Cnt = _device.Count_Items;
            int Bit16_Cnt = _device.Count_16Bit;
            int Bit32_Cnt = _device.Count_32Bit;

            System.Collections.Generic.List<ItemData> l16 = _device.List_Item_16bit;
            System.Collections.Generic.List<ItemData> l32 = _device.List_Item_32bit;

            // 全コマンドの格納先
            byte[][] t_All_Cmd = null;

            // With zero items no frame is built and null is returned.
            if (_device.Count_Items != 0)
            {
                // 指定数から制御コード数を決定
                t_All_Cmd = new byte[(All_Cnt - 1) / MaxItem_Keyence_TCP + 1][];
                // 制御コマンド数の作成
                for (int i = 0; i < t_All_Cmd.Length; i++)
                {
                    // The block count above is a ceiling division: 400 items give 399 / 190 + 1 =
                    // 3 blocks of 190, 190 and 20 items. The arrays allocated in this loop are
                    // replaced by the finished frames at the end of the next loop.
                    if (All_Cnt >= (MaxItem_Keyence_TCP * (i + 1)))
                    {
                        t_All_Cmd[i] = new byte[All_Cnt - MaxItem_Keyence_TCP * i];
                    }
                    else
                    {
                        t_All_Cmd[i] = new byte[MaxItem_Keyence_TCP];
                    }
                }

                // t_Cmd is the frame for the current block; t_Count holds the value for its length
                // field.
                byte[] t_Cmd = null;
                int t_Count = 0;

                // A byte is enough for the 16-bit count because one block never holds more than
                // 190 items.
                byte Count_This_16 = 0;
                int Index_End = 0;
                int Index_Start = 0;

                // Index_32 maps a position that lies past the 16-bit items onto l32.
                int Index_32 = 0;
                // 制御コードの作成
                for (int i = 0; i < t_All_Cmd.Length; i++)
                {
                    // Frame size is 17 fixed bytes plus 4 address bytes per item in this block.
                    // With 400 items, block 0 is 17 + 190 * 4 = 777 bytes and block 2 is 17 + (400
                    // - 380) * 4 = 97 bytes.
                    t_Cmd = new byte[17 + (Math.Min(All_Cnt, MaxItem_Keyence_TCP * (i + 1)) - MaxItem_Keyence_TCP * i) * 4];
                    // フレームタイプ
                    t_Cmd[0] = 0x50;

                    // シーケンス番号
                    t_Cmd[1] = 0x00;

                    // ネットワークNo.
                    t_Cmd[2] = _device.No_NetWork;

                    // 局番
                    t_Cmd[3] = _device.No_PC;

                    // I/O番号
                    t_Cmd[4] = (byte)(_device.No_IO & 0xff);
                    // No_IO is split low byte first; the cast keeps only bits 8-15.
                    t_Cmd[5] = (byte)(_device.No_IO >> 8);

                    // ユニットNo.
                    t_Cmd[6] = _device.No_Unit;

                    // 要求データ長
                    t_Count = t_Cmd.Length - 9;
                    // The length field counts every byte after byte 8, low byte first. For a
                    // 777-byte frame that is 768, written as 0x00 then 0x03.
                    t_Cmd[7] = (byte)(t_Count & 0xff);
                    t_Cmd[8] = (byte)(t_Count >> 8);

                    // DMフレームタイプ
                    t_Cmd[9] = 0x10;

                    // DMシステム
                    t_Cmd[10] = 0x00;

                    // DMサブコマンド
                    t_Cmd[11] = 0x03;
                    t_Cmd[12] = 0x04;

                    // DM拡張コード
                    t_Cmd[13] = 0x00;
                    t_Cmd[14] = 0x00;

                    // 16bitブロック数
                    Index_Start = MaxItem_Keyence_TCP * i;

                    // Items are numbered with all 16-bit items first and the 32-bit items after
                    // them, so a block may hold only 16-bit items, a mix, or only 32-bit items.
                    // With Bit16_Cnt = 250 and 400 items, block 0 starts at 0, block 1 starts at
                    // 190 and block 2 starts at 380, past the last 16-bit item, so block 2 gets 0.
                    if ((Bit16_Cnt - Index_Start) < 0)
                    {
                        Count_This_16 = 0;
                    }
                    else
                    {
                        // When block i starts before the last 16-bit item, this count is the
                        // remaining 16-bit items, capped at the block size of 190.
                        Count_This_16 = (byte)Math.Min(Bit16_Cnt - Index_Start, MaxItem_Keyence_TCP);
                    }
                    // Byte 15 holds this block's 16-bit count and byte 16 its 32-bit count. The
                    // addresses from byte 17 follow the same order.
                    t_Cmd[15] = Count_This_16;

                    // 32bitブロック数
                    if (i == (t_All_Cmd.Length - 1))
                    {
                        // The last block ends at the total item count; every earlier block ends at
                        // the next multiple of 190.
                        Index_End = All_Cnt;
                    }
                    else
                    {
                        Index_End = ((MaxItem_Keyence_TCP * (i + 1)));
                    }

                    // The 32-bit count is the block's item count minus its 16-bit part. In the
                    // example above, block 1 gets 380 - 60 - 190 = 130 and block 2 gets 400 - 0 -
                    // 380 = 20.
                    t_Cmd[16] = (byte)(Index_End - Count_This_16 - ((MaxItem_Keyence_TCP * i)));

                    // 制御コードI/O
                    for (int j = (MaxItem_Keyence_TCP * i); j < Index_End; j++)
                    {
                        // j is a position across all items; j - Index_Start is its slot within
                        // this frame, 4 bytes per slot from byte 17.
                        if (j < Bit16_Cnt)
                        {
                            // Address bytes are written in reverse, Adress[3] first, so Adress
                            // must hold at least four bytes.
                            t_Cmd[17 + (j - Index_Start) * 4] = l16[j].Adress[3];
                            t_Cmd[18 + (j - Index_Start) * 4] = l16[j].Adress[2];
                            t_Cmd[19 + (j - Index_Start) * 4] = l16[j].Adress[1];
                            t_Cmd[20 + (j - Index_Start) * 4] = l16[j].Adress[0];
                        }
                        else
                        {
                            // Positions at or after Bit16_Cnt index l32 from zero, so with
                            // Bit16_Cnt = 250, position 250 reads l32[0].
                            Index_32 = j - Bit16_Cnt;
                            t_Cmd[17 + (j - Index_Start) * 4] = l32[Index_32].Adress[3];
                            t_Cmd[18 + (j - Index_Start) * 4] = l32[Index_32].Adress[2];
                            t_Cmd[19 + (j - Index_Start) * 4] = l32[Index_32].Adress[1];
                            t_Cmd[20 + (j - Index_Start) * 4] = l32[Index_32].Adress[0];
                        }
                    }

                    // The finished frame replaces the array allocated for this slot in the first
                    // loop.
                    t_All_Cmd[i] = t_Cmd;
                    t_Cmd = null;
                }
            }
            // Setting these locals to null does not change the lists held by _device.
            l16 = null;
            l32 = null;

            // Returns one frame per block in block order, or null when the device has no items.
            return t_All_Cmd;
        }

        #endregion

        #region Make_Command キーエンスRC通信

        /// <summary>
        /// 通信用コマンド作成 キーエンスRC通信
        /// </summary>
        /// <returns></returns>
        private static byte[][] Make_Command_011()
        {
            // Builds three 30-byte frames that share the same 16-byte header and differ only in
            // the value 1, 2 or 3 at bytes 19 and 27.
            byte[][] t_All_Cmd = new byte[3][];
            byte[] Header = new byte[16];

            // Bytes 0-10 hold ASCII characters and bytes 11-15 are zero. Each frame gets its own
            // copy of this header through CopyTo.
            Header[0] = (byte)'G';
            Header[1] = (byte)'R';
            Header[2] = (byte)'A';
            Header[3] = (byte)'P';
            Header[4] = (byte)'H';
            Header[5] = (byte)'T';
            Header[6] = (byte)'E';
            Header[7] = (byte)'C';
            Header[8] = (byte)'-';
            Header[9] = (byte)'R';
            Header[10] = (byte)'D';
            Header[11] = 0x00;
            Header[12] = 0x00;
            Header[13] = 0x00;
            Header[14] = 0x00;
            Header[15] = 0x00;

            byte[] Cmd_Frame = new byte[30];
            Header.CopyTo(Cmd_Frame, 0);

            // Bytes 16-19 read 00 00 00 01 in this first frame, and byte 27 repeats the 1. Byte 29
            // is never set, so it stays zero from allocation.
            Cmd_Frame[16] = 0x00;
            Cmd_Frame[17] = 0x00;
            Cmd_Frame[18] = 0x00;
            Cmd_Frame[19] = 0x01;

            Cmd_Frame[20] = 0x00;
            Cmd_Frame[21] = 0x00;
            Cmd_Frame[22] = 0x00;
            Cmd_Frame[23] = 0x00;
            Cmd_Frame[24] = 0x00;
            Cmd_Frame[25] = 0x00;
            Cmd_Frame[26] = 0x00;
            Cmd_Frame[27] = 0x01;
            Cmd_Frame[28] = 0x00;

            t_All_Cmd[0] = Cmd_Frame;

            // Nulling the local only drops this reference; t_All_Cmd[0] still holds the frame.
            Cmd_Frame = null;

            Cmd_Frame = new byte[30];
            Header.CopyTo(Cmd_Frame, 0);

            // Second frame, same layout, with 2 in bytes 19 and 27.
            Cmd_Frame[16] = 0x00;
            Cmd_Frame[17] = 0x00;
            Cmd_Frame[18] = 0x00;
            Cmd_Frame[19] = 0x02;

            Cmd_Frame[20] = 0x00;
            Cmd_Frame[21] = 0x00;
            Cmd_Frame[22] = 0x00;
            Cmd_Frame[23] = 0x00;
            Cmd_Frame[24] = 0x00;
            Cmd_Frame[25] = 0x00;
            Cmd_Frame[26] = 0x00;
            Cmd_Frame[27] = 0x02;
            Cmd_Frame[28] = 0x00;

            t_All_Cmd[1] = Cmd_Frame;

            Cmd_Frame = null;

            Cmd_Frame = new byte[30];
            Header.CopyTo(Cmd_Frame, 0);

            // Third frame, with 3 in bytes 19 and 27.
            Cmd_Frame[16] = 0x00;
            Cmd_Frame[17] = 0x00;
            Cmd_Frame[18] = 0x00;
            Cmd_Frame[19] = 0x03;

            Cmd_Frame[20] = 0x00;
            Cmd_Frame[21] = 0x00;
            Cmd_Frame[22] = 0x00;
            Cmd_Frame[23] = 0x00;
            Cmd_Frame[24] = 0x00;
            Cmd_Frame[25] = 0x00;
            Cmd_Frame[26] = 0x00;
            Cmd_Frame[27] = 0x03;
            Cmd_Frame[28] = 0x00;

            t_All_Cmd[2] = Cmd_Frame;

            Cmd_Frame = null;
            Header = null;

            return t_All_Cmd;
        }

        #endregion

        /// <summary>
        /// 一括書込
        /// </summary>
        /// <param name="_list">書込アドレス</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        public static byte[] Make_Command_Send_Bit(
            System.Collections.Generic.List<ItemData> _list,
            System.Collections.Generic.List<bool> _list_Value, 
            Device _device)
        {

            // Writes several bits in one frame. _list and _list_Value are paired by index, so
            // _list_Value needs at least as many entries as _list.
            int t_Count = _list.Count;
            // 指定されたアドレス数が大き過ぎる場合失敗を返します。
            if (t_Count > MaxCount_Item_Send_Bit_TCP)
            {
                // More than 188 addresses returns null without building anything. The limit also
                // keeps the count within the single byte 15.
                return null;
            }


            // The frame has 16 fixed bytes plus 5 bytes per bit: 4 address bytes and one value
            // byte. Three bits give 16 + 15 = 31 bytes.
            byte[] t_Cmd = new byte[16 + t_Count * 5];

            // フレームタイプ
            t_Cmd[0] = 0x50;

            // シーケンス番号
            t_Cmd[1] = 0x00;

            // ネットワークNo.
            t_Cmd[2] = _device.No_NetWork;

            // 局番
            t_Cmd[3] = _device.No_PC;

            // I/O番号
            t_Cmd[4] = (byte)(_device.No_IO & 0xff);
            t_Cmd[5] = (byte)(_device.No_IO >> 8);

            // ユニットNo.
            t_Cmd[6] = _device.No_Unit;

            // 要求データ長
            int Byte_Length = 7 + t_Count * 5;
            // 7 + 5n equals the frame length minus 9. For three bits it is 22, written 0x16, 0x00.
            t_Cmd[7] = (byte)(Byte_Length & 0xff);
            t_Cmd[8] = (byte)(Byte_Length >> 8);

            // アプリケーションデータ
            t_Cmd[9] = 0x10;
            t_Cmd[10] = 0x00;
            t_Cmd[11] = 0x02;
            t_Cmd[12] = 0x14;
            t_Cmd[13] = 0x01;
            t_Cmd[14] = 0x00;
            // The cast loses nothing because t_Count is at most 188 here. An empty list still
            // yields a 16-byte frame with count 0.
            t_Cmd[15] = (byte)t_Count;

            // 制御コードI/O
            for (int i = 0; i < t_Count; i++)
            {
                // Entry i starts at byte 16 + 5i, with its address reversed as in the read frames.
                t_Cmd[16 + i * 5] = _list[i].Adress[3];
                t_Cmd[17 + i * 5] = _list[i].Adress[2];
                t_Cmd[18 + i * 5] = _list[i].Adress[1];
                t_Cmd[19 + i * 5] = _list[i].Adress[0];
                if (_list_Value[i])
                {
                    t_Cmd[20 + i * 5] = 0x01;
                }
                else
                {
                    t_Cmd[20 + i * 5] = 0x00;
                }
            }

            return t_Cmd;
        }

        /// <summary>
        /// 書込コマンド作成
        /// </summary>
        /// <param name="_item">アドレス</param>
        /// <param name="_value">値</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        public static byte[] Make_Command_Send(ItemData _item, byte[] _value, Device _device)
        {
            // Chooses the write frame from the size of _value: 1 byte means a bit, 2 bytes a
            // 16-bit word, and 4 bytes a 32-bit value. A null value or any other length, such as
            // 0, 3 or 8, returns null.
            byte[] t_Cmd = null;

            if (_value != null)
            {
                switch (_value.Length)
                {
                    case 1:
                        // Only 0x00 clears the bit; any other byte, such as 0x02 or 0xFF, sets it.
                        if (_value[0] == 0x00)
                        {
                            t_Cmd = Make_Command_Send_Bit(_item, false, _device);
                        }
                        else
                        {
                            t_Cmd = Make_Command_Send_Bit(_item, true, _device);
                        }
                        break;
                    case 2:
                        // The byte[] overloads copy the value bytes in the order given, so the
                        // caller decides the byte order on the wire.
                        t_Cmd = Make_Command_Send_16Bit(_item, _value, _device);
                        break;
                    case 4:
                        t_Cmd =  Make_Command_Send_32Bit(_item, _value, _device);
                        break;
                    default:
                        break;
                }
            }

            return t_Cmd;
        }

        /// <summary>
        /// 書込コマンド作成 接点情報のみ
        /// </summary>
        /// <param name="_item">アドレス</param>
        /// <param name="_value">値</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        public static byte[] Make_Command_Send_Bit(ItemData _item, bool _value, Device _device)
        {

            // Same layout as the batch overload with a single address: 21 bytes, length field 12
            // (21 - 9), count 1 in byte 15, and the value in byte 20.
            byte[] t_Cmd = new byte[21];

            // フレームタイプ
            t_Cmd[0] = 0x50;

            // シーケンス番号
            t_Cmd[1] = 0x00;

            // ネットワークNo.
            t_Cmd[2] = _device.No_NetWork;

            // 局番
            t_Cmd[3] = _device.No_PC;

            // I/O番号
            t_Cmd[4] = (byte)(_device.No_IO & 0xff);
            t_Cmd[5] = (byte)(_device.No_IO >> 8);

            // ユニットNo.
            t_Cmd[6] = _device.No_Unit;

            // 要求データ長
            t_Cmd[7] = 0x0c;
            t_Cmd[8] = 0x00;

            // アプリケーションデータ
            t_Cmd[9] = 0x10;

            // アプリケーションデータ
            t_Cmd[10] = 0x00;

            // サブコマンド
            t_Cmd[11] = 0x02;
            t_Cmd[12] = 0x14;

            // 拡張コード
            t_Cmd[13] = 0x01;
            t_Cmd[14] = 0x00;

            // 要求ビット数
            t_Cmd[15] = 0x01;

            // アドレス下位側
            t_Cmd[16] = _item.Adress[3];
            t_Cmd[17] = _item.Adress[2];
            t_Cmd[18] = _item.Adress[1];
            t_Cmd[19] = _item.Adress[0];

            // 値
            if (_value)
            {
                // true writes 0x01 and false writes 0x00, as in the batch overload.
                t_Cmd[20] = 0x01;
            }
            else
            {
                t_Cmd[20] = 0x00;
            }

            return t_Cmd;
        }

        /// <summary>
        /// 書込コマンド作成 16bit制御
        /// </summary>
        /// <param name="_item">アドレス</param>
        /// <param name="_value">値</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_16Bit(ItemData _item, byte[] _value, Device _device)
        {
            // The 16-bit write frame is 23 bytes, and its length field 0x0e = 14 = 23 - 9. Unlike
            // the bit write, bytes 13-14 are both zero here.
            byte[] t_Cmd = new byte[23];
            
            // フレームタイプ
            t_Cmd[0] = 0x50;

            // シーケンス番号
            t_Cmd[1] = 0x00;

            // ネットワークNo.
            t_Cmd[2] = _device.No_NetWork;

            // 局番
            t_Cmd[3] = _device.No_PC;

            // I/O番号
            t_Cmd[4] = (byte)(_device.No_IO & 0xff);
            t_Cmd[5] = (byte)(_device.No_IO >> 8);

            // ユニットNo.
            t_Cmd[6] = _device.No_Unit;

            // 要求データ長
            t_Cmd[7] = 0x0e;
            t_Cmd[8] = 0x00;

            // アプリケーションデータ
            t_Cmd[9] = 0x10;

            // アプリケーションデータ
            t_Cmd[10] = 0x00;

            // サブコマンド
            t_Cmd[11] = 0x02;
            t_Cmd[12] = 0x14;

            // 拡張コード
            t_Cmd[13] = 0x00;
            t_Cmd[14] = 0x00;

            // 要求データ長数
            t_Cmd[15] = 0x01;

            // 制御コードI/O
            t_Cmd[16] = 0x00;
            // Byte 16 stays zero and the reversed address takes bytes 17-20, leaving bytes 21-22
            // for the value.
            t_Cmd[17] = _item.Adress[3];
            t_Cmd[18] = _item.Adress[2];
            t_Cmd[19] = _item.Adress[1];
            t_Cmd[20] = _item.Adress[0];

            // 値
            t_Cmd[21] = _value[0];
            // _value must have at least two bytes; Make_Command_Send only passes exactly two.
            t_Cmd[22] = _value[1];


            return t_Cmd;
        }

        /// <summary>
        /// 書込コマンド作成 16bit制御 符号なし
        /// </summary>
        /// <param name="_item">アドレス</param>
        /// <param name="_value">値</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_16Bit(ItemData _item, ushort _value, Device _device)
        {
            byte[] t_Cmd = new byte[23];
            // BitConverter.GetBytes follows the machine's byte order, which is little-endian on
            // common .NET platforms, so 0x1234 is written 0x34 then 0x12.
            byte[] value = BitConverter.GetBytes(_value);
            
            // フレームタイプ
            t_Cmd[0] = 0x50;

            // シーケンス番号
            t_Cmd[1] = 0x00;

            // ネットワークNo.
            t_Cmd[2] = _device.No_NetWork;

            // 局番
            t_Cmd[3] = _device.No_PC;

            // I/O番号
            t_Cmd[4] = (byte)(_device.No_IO & 0xff);
            t_Cmd[5] = (byte)(_device.No_IO >> 8);

            // ユニットNo.
            t_Cmd[6] = _device.No_Unit;

            // 要求データ長
            t_Cmd[7] = 0x0e;
            t_Cmd[8] = 0x00;

            // アプリケーションデータ
            t_Cmd[9] = 0x10;

            // アプリケーションデータ
            t_Cmd[10] = 0x00;

            // サブコマンド
            t_Cmd[11] = 0x02;
            t_Cmd[12] = 0x14;

            // 拡張コード
            t_Cmd[13] = 0x00;
            t_Cmd[14] = 0x00;

            // 要求データ長数
            t_Cmd[15] = 0x01;

            // 制御コードI/O
            t_Cmd[16] = 0x00;
            t_Cmd[17] = _item.Adress[3];
            t_Cmd[18] = _item.Adress[2];
            t_Cmd[19] = _item.Adress[1];
            t_Cmd[20] = _item.Adress[0];

            // 値
            t_Cmd[21] = value[0];
            t_Cmd[22] = value[1];

            value = null;
            
            return t_Cmd;
        }

        /// <summary>
        /// 書込コマンド作成 16bit制御 符号付き
        /// </summary>
        /// <param name="_item">アドレス</param>
        /// <param name="_value">値</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_16Bit(ItemData _item, short _value, Device _device)
        {
            byte[] t_Cmd = new byte[23];
            // Same frame as the unsigned overload. A negative value goes out in two's complement,
            // so -1 gives 0xFF, 0xFF.
            byte[] value = BitConverter.GetBytes(_value);
            
            // フレームタイプ
            t_Cmd[0] = 0x50;

            // シーケンス番号
            t_Cmd[1] = 0x00;

            // ネットワークNo.
            t_Cmd[2] = _device.No_NetWork;

            // 局番
            t_Cmd[3] = _device.No_PC;

            // I/O番号
            t_Cmd[4] = (byte)(_device.No_IO & 0xff);
            t_Cmd[5] = (byte)(_device.No_IO >> 8);

            // ユニットNo.
            t_Cmd[6] = _device.No_Unit;

            // 要求データ長
            t_Cmd[7] = 0x0e;
            t_Cmd[8] = 0x00;

            // アプリケーションデータ
            t_Cmd[9] = 0x10;

            // アプリケーションデータ
            t_Cmd[10] = 0x00;

            // サブコマンド
            t_Cmd[11] = 0x02;
            t_Cmd[12] = 0x14;

            // 拡張コード
            t_Cmd[13] = 0x00;
            t_Cmd[14] = 0x00;

            // 要求データ長数
            t_Cmd[15] = 0x01;

            // 制御コードI/O
            t_Cmd[16] = 0x00;
            t_Cmd[17] = _item.Adress[3];
            t_Cmd[18] = _item.Adress[2];
            t_Cmd[19] = _item.Adress[1];
            t_Cmd[20] = _item.Adress[0];

            // 値
            t_Cmd[21] = value[0];
            t_Cmd[22] = value[1];

            value = null;
            
            return t_Cmd;
        }

        /// <summary>
        /// 書込コマンド作成 32bit制御
        /// </summary>
        /// <param name="_item">アドレス</param>
        /// <param name="_value">値</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_32Bit(ItemData _item, byte[] _value, Device _device)
        {
            // The 32-bit write frame is 25 bytes, and its length field 0x10 = 16 = 25 - 9. Here
            // byte 15 is zero and byte 16 holds 1, while the 16-bit frame puts 1 in byte 15 and
            // zero in byte 16. The address starts at byte 17 in both.
            byte[] t_Cmd = new byte[25];
            
            // フレームタイプ
            t_Cmd[0] = 0x50;

            // シーケンス番号
            t_Cmd[1] = 0x00;

            // ネットワークNo.
            t_Cmd[2] = _device.No_NetWork;

            // 局番
            t_Cmd[3] = _device.No_PC;

            // I/O番号
            t_Cmd[4] = (byte)(_device.No_IO & 0xff);
            t_Cmd[5] = (byte)(_device.No_IO >> 8);

            // ユニットNo.
            t_Cmd[6] = _device.No_Unit;

            // 要求データ長
            t_Cmd[7] = 0x10;
            t_Cmd[8] = 0x00;

            // アプリケーションデータ
            t_Cmd[9] = 0x10;

            // アプリケーションデータ
            t_Cmd[10] = 0x00;

            // サブコマンド
            t_Cmd[11] = 0x02;
            t_Cmd[12] = 0x14;

            // 拡張コード
            t_Cmd[13] = 0x00;
            t_Cmd[14] = 0x00;

            // 要求データ長数
            t_Cmd[15] = 0x00;
            t_Cmd[16] = 0x01;

            // 制御コードI/O
            t_Cmd[17] = _item.Adress[3];
            t_Cmd[18] = _item.Adress[2];
            t_Cmd[19] = _item.Adress[1];
            t_Cmd[20] = _item.Adress[0];

            // 値
            t_Cmd[21] = _value[0];
            t_Cmd[22] = _value[1];
            t_Cmd[23] = _value[2];
            // _value needs at least four bytes; only the first four are sent, in the order given.
            t_Cmd[24] = _value[3];


            return t_Cmd;
        }

        /// <summary>
        /// 書込コマンド作成 32bit制御 符号なし
        /// </summary>
        /// <param name="_item">アドレス</param>
        /// <param name="_value">値</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_32Bit(ItemData _item, uint _value, Device _device)
        {
            byte[] t_Cmd = new byte[25];
            // GetBytes yields four bytes in machine order; on a little-endian platform 0x12345678
            // is sent as 0x78, 0x56, 0x34, 0x12.
            byte[] value = BitConverter.GetBytes(_value);
            
            // フレームタイプ
            t_Cmd[0] = 0x50;

            // シーケンス番号
            t_Cmd[1] = 0x00;

            // ネットワークNo.
            t_Cmd[2] = _device.No_NetWork;

            // 局番
            t_Cmd[3] = _device.No_PC;

            // I/O番号
            t_Cmd[4] = (byte)(_device.No_IO & 0xff);
            t_Cmd[5] = (byte)(_device.No_IO >> 8);

            // ユニットNo.
            t_Cmd[6] = _device.No_Unit;

            // 要求データ長
            t_Cmd[7] = 0x10;
            t_Cmd[8] = 0x00;

            // アプリケーションデータ
            t_Cmd[9] = 0x10;

            // アプリケーションデータ
            t_Cmd[10] = 0x00;

            // サブコマンド
            t_Cmd[11] = 0x02;
            t_Cmd[12] = 0x14;

            // 拡張コード
            t_Cmd[13] = 0x00;
            t_Cmd[14] = 0x00;

            // 要求データ長数
            t_Cmd[15] = 0x00;
            t_Cmd[16] = 0x01;

            // 制御コードI/O
            t_Cmd[17] = _item.Adress[3];
            t_Cmd[18] = _item.Adress[2];
            t_Cmd[19] = _item.Adress[1];
            t_Cmd[20] = _item.Adress[0];

            // 値
            t_Cmd[21] = value[0];
            t_Cmd[22] = value[1];
            t_Cmd[23] = value[2];
            t_Cmd[24] = value[3];

            value = null;
            
            return t_Cmd;
        }

        /// <summary>
        /// 書込コマンド作成 32bit制御 符号付き
        /// </summary>
        /// <param name="_item">アドレス</param>
        /// <param name="_value">値</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_32Bit(ItemData _item, int _value, Device _device)
        {
            byte[] t_Cmd = new byte[25];
            // Negative values go out in two's complement: on a little-endian platform -2 gives
            // 0xFE, 0xFF, 0xFF, 0xFF.
            byte[] value = BitConverter.GetBytes(_value);
            
            // フレームタイプ
            t_Cmd[0] = 0x50;

            // シーケンス番号
            t_Cmd[1] = 0x00;

            // ネットワークNo.
            t_Cmd[2] = _device.No_NetWork;

            // 局番
            t_Cmd[3] = _device.No_PC;

            // I/O番号
            t_Cmd[4] = (byte)(_device.No_IO & 0xff);
            t_Cmd[5] = (byte)(_device.No_IO >> 8);

            // ユニットNo.
            t_Cmd[6] = _device.No_Unit;

            // 要求データ長
            t_Cmd[7] = 0x10;
            t_Cmd[8] = 0x00;

            // アプリケーションデータ
            t_Cmd[9] = 0x10;

            // アプリケーションデータ
            t_Cmd[10] = 0x00;

            // サブコマンド
            t_Cmd[11] = 0x02;
            t_Cmd[12] = 0x14;

            // 拡張コード
            t_Cmd[13] = 0x00;
            t_Cmd[14] = 0x00;

            // 要求データ長数
            t_Cmd[15] = 0x00;
            t_Cmd[16] = 0x01;

            // 制御コードI/O
            t_Cmd[17] = _item.Adress[3];
            t_Cmd[18] = _item.Adress[2];
            t_Cmd[19] = _item.Adress[1];
            t_Cmd[20] = _item.Adress[0];

            // 値
            t_Cmd[21] = value[0];
            t_Cmd[22] = value[1];
            t_Cmd[23] = value[2];
            t_Cmd[24] = value[3];

            value = null;
            
            return t_Cmd;
        }

        /// <summary>
        /// 書込コマンド作成 32bit制御 IEEE単精度浮動小数点
        /// </summary>
        /// <param name="_item">アドレス</param>
        /// <param name="_value">値</param>
        /// <param name="_device"></param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_32Bit(ItemData _item, float _value, Device _device)
        {
            byte[] t_Cmd = new byte[25];
            // The float is sent as its raw IEEE 754 single-precision bits, not converted to an
            // integer. 1.0f is 0x3F800000, so a little-endian platform writes 0x00, 0x00, 0x80,
            // 0x3F.
            byte[] value = BitConverter.GetBytes(_value);
            
            // フレームタイプ
            t_Cmd[0] = 0x50;

            // シーケンス番号
            t_Cmd[1] = 0x00;

            // ネットワークNo.
            t_Cmd[2] = _device.No_NetWork;

            // 局番
            t_Cmd[3] = _device.No_PC;

            // I/O番号
            t_Cmd[4] = (byte)(_device.No_IO & 0xff);
            t_Cmd[5] = (byte)(_device.No_IO >> 8);

            // ユニットNo.
            t_Cmd[6] = _device.No_Unit;

            // 要求データ長
            t_Cmd[7] = 0x10;
            t_Cmd[8] = 0x00;

            // アプリケーションデータ
            t_Cmd[9] = 0x10;

            // アプリケーションデータ
            t_Cmd[10] = 0x00;

            // サブコマンド
            t_Cmd[11] = 0x02;
            t_Cmd[12] = 0x14;

            // 拡張コード
            t_Cmd[13] = 0x00;
            t_Cmd[14] = 0x00;

            // 要求データ長数
            t_Cmd[15] = 0x00;
            t_Cmd[16] = 0x01;

            // 制御コードI/O
            t_Cmd[17] = _item.Adress[3];
            t_Cmd[18] = _item.Adress[2];
            t_Cmd[19] = _item.Adress[1];
            t_Cmd[20] = _item.Adress[0];

            // 値
            t_Cmd[21] = value[0];
            t_Cmd[22] = value[1];
            t_Cmd[23] = value[2];
            t_Cmd[24] = value[3];

            value = null;
            
            return t_Cmd;
        }

        #endregion
    }

}
