/*
 * Builds binary request frames for device links and configures serial ports. Make_Command picks a
 * read builder by the device's protocol code. Code 0 packs every 16-bit item and then every 32-bit
 * item of a Device into batched read frames of at most 190 addresses each, and code 11 returns
 * three fixed 30-byte frames. The write builders make single-point frames for bit, 16-bit and
 * 32-bit values, plus a multi-point bit write. All of these frames share a header filled from the
 * Device's No_NetWork, No_PC, No_IO and No_Unit, a length field counting the bytes after byte 8,
 * and each ItemData's four Adress bytes written last to first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;

namespace DeviceConnect
{
    public static class Protocol
    {
        //- 定数 ------------------------------
        public const int MaxItem_Keyence_TCP = 190;     //1回のコマンドにおいて、送信できる最大のアドレス数
        /// <summary>
        /// Two below the read limit, so at most 188 points; the list form of Make_Command_Send_Bit
        /// returns null above this.
        /// </summary>
        private const int MaxCount_Item_Send_Bit_TCP = MaxItem_Keyence_TCP - 2;
        private const int MaxCount_Item_Serial = 90;    //1回のコマンドにおいて、送信できる最大のアドレス数

        /// <summary>
        /// シリアルポートを設定して返す
        /// </summary>
        public static SerialPort Set_SerialPort(string _com, int _parity, int _stopbit, int _databits, int _baudrate, int _handshake)
        {
            // The port is returned configured but not opened.
            SerialPort _sp = new SerialPort();

            _sp.PortName = _com;//ポート名

            // Codes outside the listed values fall back to no parity, one stop bit and no
            // handshake respectively.
            switch (_parity)//パリティ
            {
                case 0: _sp.Parity = Parity.Even; break;
                case 1: _sp.Parity = Parity.Odd; break;
                case 2: _sp.Parity = Parity.None; break;
                case 3: _sp.Parity = Parity.Mark; break;
                case 4: _sp.Parity = Parity.Space; break;
                default: _sp.Parity = Parity.None; break;
            }

            switch (_stopbit)//ストップビット
            {
                // SerialPort rejects StopBits.None with an ArgumentOutOfRangeException, so code 0
                // makes this method throw.
                case 0: _sp.StopBits = StopBits.None; break;//使用不可
                case 1: _sp.StopBits = StopBits.One; break;//1ビット
                case 2: _sp.StopBits = StopBits.OnePointFive; break;//1.5ビット
                case 3: _sp.StopBits = StopBits.Two; break;//2ビット
                default: _sp.StopBits = StopBits.One; break;
            }

            // Both values pass straight through; SerialPort throws for data bits outside 5 to 8
            // and for a baud rate that is not positive.
            _sp.DataBits = _databits;//データビット     
            _sp.BaudRate = _baudrate;//通信速度
            switch (_handshake)//何かそのままの値だとGX-Simで通信できない
            {
                case 0: _sp.Handshake = System.IO.Ports.Handshake.None; break;
                // Codes 1 and 2 also raise the DTR line alongside the RTS-based handshake.
                case 1: _sp.DtrEnable = true; _sp.Handshake = System.IO.Ports.Handshake.RequestToSend; break;
                case 2: _sp.DtrEnable = true; _sp.Handshake = System.IO.Ports.Handshake.RequestToSendXOnXOff; break;
                case 3: _sp.Handshake = System.IO.Ports.Handshake.XOnXOff; break;
                default: _sp.Handshake = System.IO.Ports.Handshake.None; break;
            }
            return _sp;
        }

        #region コマンド生成
        /// <summary>
        /// コマンド生成(プロトコルで分別)
        /// </summary>
        public static byte[][] Make_Command(Device _device)
        {
            byte[][] _command = null;

            // Protocol 0 builds batched reads from the device's item lists, 11 returns fixed
            // frames, and any other code returns null, which must be checked before sending.
            switch (_device.Type_Protcol)
            {
                case 0://Keyence MC-TCP
                    _command = Make_Command_000(_device);
                    break;
                case 11://NKRead2
                    _command = Make_Command_011();
                    break;
                default:
                    _command = null;
                    break;
            }

            return _command;
        }
        /// <summary>
        /// Keyence MCプロトコル：TCP
        /// </summary>
        private static byte[][] Make_Command_000(Device _device)
        {
            // Assumes Count_Items equals Count_16Bit plus Count_32Bit and that the two lists hold
            // at least that many items, since positions past the 16-bit count index the 32-bit
            // list.
            int _Count_Items = _device.Count_Items;
            int _Count_16Bit = _device.Count_16Bit;
            int _Count_32Bit = _device.Count_32Bit;
            List<ItemData> _List_16Bit = _device.List_Item_16bit;
            List<ItemData> _List_32Bit = _device.List_Item_32bit;

            byte[][] _command = null;

            // A device with no items returns null rather than an empty array. Otherwise the frame
            // count is (Count_Items - 1) / 190 + 1, e.g. 400 items give 3.
            if (_device.Count_Items != 0)
            {
                //それぞれのコマンドを配列に代入 1コマンドあたりの最大アドレス数を超える場合は分割して代入
                _command = new byte[(_Count_Items - 1) / MaxItem_Keyence_TCP + 1][];

                //配列を作成
                for (int i = 0; i < _command.Length; i++)
                {
                    if (_Count_Items >= (MaxItem_Keyence_TCP * (i + 1)))
                    {
                        _command[i] = new byte[(_Count_Items - (MaxItem_Keyence_TCP * i))];
                    }
                    else
                    {
                        _command[i] = new byte[MaxItem_Keyence_TCP];
                    }
                }

                //配列へ値を代入
                byte[] _bytes;
                int _byteLength = 0;
                byte _Count_This_16 = 0;
                int _index_start = 0;
                int _index_end = 0;
                int _index_32 = 0;
                // Frame i covers items 190 * i up to 190 * (i + 1) or Count_Items. With 400 items
                // of which 250 are 16-bit, the three frames carry 190 + 0, 60 + 130 and 0 + 20 as
                // 16-bit plus 32-bit counts.
                for (int i = 0; i < _command.Length; i++)
                {
                    //NN1NN2S1S2SNN----1B1B2B1B6
                    _bytes = new byte[17 + ((Math.Min(_Count_Items, MaxItem_Keyence_TCP * (i + 1)) - MaxItem_Keyence_TCP * i) * 4)];
                    // The frame holds 17 header bytes plus 4 per address, so the last frame of
                    // that example is 17 + 20 * 4 = 97 bytes.
                    _bytes[0] = 0x50;
                    _bytes[1] = 0x00;
                    _bytes[2] = _device.No_NetWork;
                    _bytes[3] = _device.No_PC;
                    // No_IO is written low byte first, across bytes 4 and 5.
                    _bytes[4] = (byte)(_device.No_IO & 0xff);
                    _bytes[5] = (byte)(_device.No_IO >> 8);
                    _bytes[6] = _device.No_Unit;
                    // The length field counts everything after byte 8, i.e. the total minus 9; for
                    // the 97-byte frame it is 88, written low byte first in bytes 7 and 8.
                    _byteLength = _bytes.Length - 9;
                    _bytes[7] = (byte)(_byteLength & 0xff);
                    _bytes[8] = (byte)(_byteLength >> 8);
                    _bytes[9] = 0x10; //命令の処理を監視タイマの設定
                    _bytes[10] = 0x00; //命令の処理を監視タイマの設定                
                    _bytes[11] = 0x03;//アドレス指定方法の指定
                    _bytes[12] = 0x04;//まとめて読み込み（先頭から順番に指定数を読み込む）1000:00 | 0100:04 | MemoryArea
                    _bytes[13] = 0x00;//データタリ数を16進数に
                    _bytes[14] = 0x00;//データタリ数を16進数に
                    _index_start = MaxItem_Keyence_TCP * i;
                    // A negative remainder means earlier frames used all the 16-bit items;
                    // otherwise the count is capped at the per-frame limit of 190, which fits in a
                    // byte.
                    if ((_Count_16Bit - _index_start)<0)
                    {
                        _Count_This_16 = 0;
                    }
                    else
                    {
                        _Count_This_16 = (byte)Math.Min(_Count_16Bit - _index_start, MaxItem_Keyence_TCP);
                    }
                    _bytes[15] = _Count_This_16;//16Bitデバイスの点数
                    // Only the last frame may be short; every earlier frame ends exactly on a
                    // multiple of 190.
                    if (i == (_command.Length - 1))
                    {
                        //最終の配列の場合
                        _index_end = _Count_Items;
                    }
                    else
                    {
                        _index_end = MaxItem_Keyence_TCP * (i + 1);
                    }
                    // The 32-bit count is whatever remains of this frame's span after its 16-bit
                    // items, e.g. 380 - 60 - 190 = 130 for the middle frame above.
                    _bytes[16] =(byte)(_index_end -_Count_This_16 - _index_start);//32Bitデバイスの点数

                    // Each address takes four bytes at offset 17 + 4 * (position within the
                    // frame), with Adress[3] first and Adress[0] last.
                    for (int j = _index_start; j <_index_end; j++)
                    {
                        if (j < _Count_16Bit)
                        {
                            _bytes[17 + (j - _index_start) * 4] = _List_16Bit[j].Adress[3];
                            _bytes[18 + (j - _index_start) * 4] = _List_16Bit[j].Adress[2];
                            _bytes[19 + (j - _index_start) * 4] = _List_16Bit[j].Adress[1];
                            _bytes[20 + (j - _index_start) * 4] = _List_16Bit[j].Adress[0];
                        }
                        else
                        {
                            // Positions past the 16-bit count map onto the 32-bit list from its
                            // start, e.g. overall position 260 with 250 16-bit items reads 32-bit
                            // item 10.
                            _index_32 = j - _Count_16Bit;
                            _bytes[17 + (j - _index_start) * 4] = _List_32Bit[_index_32].Adress[3];
                            _bytes[18 + (j - _index_start) * 4] = _List_32Bit[_index_32].Adress[2];
                            _bytes[19 + (j - _index_start) * 4] = _List_32Bit[_index_32].Adress[1];
                            _bytes[20 + (j - _index_start) * 4] = _List_32Bit[_index_32].Adress[0];
                        }
                    }
                    _command[i] = _bytes;
                    _bytes=null;
                }
            }
            _List_16Bit = null;
            _List_32Bit = null;
            return _command;
        }
        /// <summary>
        /// NKRead2：TCP
        /// </summary>
        private static byte[][] Make_Command_011()
        {
            // The three 30-byte frames share a 16-byte constant prefix and differ only in bytes 19
            // and 27, which hold 1, 2 and 3 for entries 0, 1 and 2. Nothing here depends on a
            // Device, so every call returns the same bytes.
            byte[][] _command = new byte[3][] { null, null, null };

            //GRAPHTEC-RD
            byte[] _header = new byte[16] { 0x47, 0x52, 0x41, 0x50, 0x48, 0x54, 0x45, 0x43, 0x2d, 0x52, 0x44, 0x00, 0x00, 0x00, 0x00, 0x00 };


            #region 電圧
            byte[] _CMD_0 = new byte[30];
            // CopyTo fills bytes 0 to 15 from the prefix; bytes 16 to 29 are then set one by one.
            _header.CopyTo(_CMD_0, 0);
            _CMD_0[16] = 0x00;
            _CMD_0[17] = 0x00;
            _CMD_0[18] = 0x00;
            _CMD_0[19] = 0x01;
            _CMD_0[20] = 0x00;
            _CMD_0[21] = 0x00;
            _CMD_0[22] = 0x00;
            _CMD_0[23] = 0x00;
            _CMD_0[24] = 0x00;
            _CMD_0[25] = 0x00;
            _CMD_0[26] = 0x00;
            _CMD_0[27] = 0x01;
            _CMD_0[28] = 0x00;
            _CMD_0[29] = 0x00;
            _command[0] = _CMD_0;
            _CMD_0 = null;
            
            #endregion
            #region 電流
            byte[] _CMD_1 = new byte[30];
            _header.CopyTo(_CMD_1, 0);
            _CMD_1[16] = 0x00;
            _CMD_1[17] = 0x00;
            _CMD_1[18] = 0x00;
            _CMD_1[19] = 0x02;
            _CMD_1[20] = 0x00;
            _CMD_1[21] = 0x00;
            _CMD_1[22] = 0x00;
            _CMD_1[23] = 0x00;
            _CMD_1[24] = 0x00;
            _CMD_1[25] = 0x00;
            _CMD_1[26] = 0x00;
            _CMD_1[27] = 0x02;
            _CMD_1[28] = 0x00;
            _CMD_1[29] = 0x00;
            _command[1] = _CMD_1;
            _CMD_1 = null;
            #endregion
            #region 異常フラグ
            byte[] _CMD_2 = new byte[30];
            _header.CopyTo(_CMD_2, 0);
            _CMD_2[16] = 0x00;
            _CMD_2[17] = 0x00;
            _CMD_2[18] = 0x00;
            _CMD_2[19] = 0x03;
            _CMD_2[20] = 0x00;
            _CMD_2[21] = 0x00;
            _CMD_2[22] = 0x00;
            _CMD_2[23] = 0x00;
            _CMD_2[24] = 0x00;
            _CMD_2[25] = 0x00;
            _CMD_2[26] = 0x00;
            _CMD_2[27] = 0x03;
            _CMD_2[28] = 0x00;
            _CMD_2[29] = 0x00;
            _command[2] = _CMD_2;
            _CMD_2 = null;
            #endregion

            _header = null;

            return _command;
        }
        #endregion
        #region 情報送信料リのコマンド
        /// <summary>
        /// 情報送信のコマンド:ビット型（bool）の複数一括送信
        /// </summary>
        public static byte[] Make_Command_Send_Bit(
            List<ItemData> _list,
            List<bool> _list_Value,
            Device _device)
        {
            byte[] _item_bytes;

            //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数2
            // More than 188 points returns null before anything is allocated; an empty list still
            // builds a 16-byte frame with a count of 0.
            int _Item_Length = _list.Count;
            if (_Item_Length > MaxCount_Item_Send_Bit_TCP)
            {
                return null;
            }
            // Sixteen header bytes plus 5 per point, four for the address and one for the value;
            // three points give 31 bytes.
            _item_bytes = new byte[16 + (_Item_Length * 5)];
            _item_bytes[0] = 0x50;
            _item_bytes[1] = 0x00;
            _item_bytes[2] = _device.No_NetWork;
            _item_bytes[3] = _device.No_PC;
            _item_bytes[4] = (byte)(_device.No_IO & 0xff);
            _item_bytes[5] = (byte)(_device.No_IO >> 8);
            _item_bytes[6] = _device.No_Unit;

            // Bytes after byte 8, 7 + 5n, which is 22 for three points and equals the total minus
            // 9.
            int _byteLength = 7 + (_Item_Length * 5);
            _item_bytes[7] = (byte)(_byteLength & 0xff);
            _item_bytes[8] = (byte)(_byteLength >> 8);
            _item_bytes[9] = 0x10; //命令の処理を監視タイマの設定
            _item_bytes[10] = 0x00; //命令の処理を監視タイマの設定     
            _item_bytes[11] = 0x02;
            _item_bytes[12] = 0x14;//ビット一括書き込み
            _item_bytes[13] = 0x01;
            _item_bytes[14] = 0x00;
            // The point count fits in one byte because of the 188 limit checked above.
            _item_bytes[15] = (byte)_Item_Length;
            // _list_Value is read at the same index, so it needs at least as many entries as
            // _list; true writes 0x01 and false 0x00.
            for (int i = 0; i < _Item_Length; i++)
            {
                _item_bytes[16 + i * 5] = _list[i].Adress[3];
                _item_bytes[17 + i * 5] = _list[i].Adress[2];
                _item_bytes[18 + i * 5] = _list[i].Adress[1];
                _item_bytes[19 + i * 5] = _list[i].Adress[0];
                if (_list_Value[i] == true)
                {
                    _item_bytes[20 + i * 5] = 0x01;
                }
                else
                {
                    _item_bytes[20 + i * 5] = 0x00;
                }
            }

            return _item_bytes;
        }
        /// <summary>
        /// Chooses the frame by the length of _value: one byte writes a bit, two a 16-bit word and
        /// four a 32-bit word. Null or any other length returns null.
        /// </summary>
        public static byte[] Make_Command_Send(ItemData _item, byte[] _value, Device _device)
        {
            byte[] _send = null;

            if (_value != null)
            {
                if (_value.Length == 1)
                {
                    // Any nonzero single byte counts as true, e.g. 0x05 writes 0x01.
                    if (_value[0] == 0)
                    {
                        _send = Make_Command_Send_Bit(_item, false, _device);
                    }
                    else
                    {
                        _send = Make_Command_Send_Bit(_item, true, _device);
                    }
                }
                else if (_value.Length == 2)
                {
                    // A byte[] argument makes overload resolution pick the byte[] versions, which
                    // copy the value bytes without reordering.
                    _send = Make_Command_Send_16Bit(_item, _value, _device);
                }
                else if (_value.Length == 4)
                {
                    _send = Make_Command_Send_32Bit(_item, _value, _device);
                }
            }

            return _send;
        }
        /// <summary>
        /// 情報送信のコマンド:ビット型（bool）のみ
        /// </summary>
        public static byte[] Make_Command_Send_Bit(ItemData _item, bool _value, Device _device)
        {
            byte[] _item_bytes;
            //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数2
            // Same layout as the list form with one point: 16 + 5 = 21 bytes, and a length field
            // of 12, which is 21 - 9.
            _item_bytes = new byte[21];
            _item_bytes[0] = 0x50;
            _item_bytes[1] = 0x00;
            _item_bytes[2] = _device.No_NetWork;
            _item_bytes[3] = _device.No_PC;
            _item_bytes[4] = (byte)(_device.No_IO & 0xff);
            _item_bytes[5] = (byte)(_device.No_IO >> 8);
            _item_bytes[6] = _device.No_Unit;
            _item_bytes[7] = 0x0C; //##=12 | 招待アドレス6+読み込みアドレス4+データ数2
            _item_bytes[8] = 0x00; //##           |
            _item_bytes[9] = 0x10; //命令の処理を監視タイマの設定
            _item_bytes[10] = 0x00; //命令の処理を監視タイマの設定     
            _item_bytes[11] = 0x02;
            _item_bytes[12] = 0x14;
            _item_bytes[13] = 0x01;
            _item_bytes[14] = 0x00;
            _item_bytes[15] = 1;
            // Adress[3] goes out first, matching the read frames.
            _item_bytes[16] = _item.Adress[3];
            _item_bytes[17] = _item.Adress[2];
            _item_bytes[18] = _item.Adress[1];
            _item_bytes[19] = _item.Adress[0];
            if (_value == true)
            {
                _item_bytes[20] = 0x01;
            }
            else
            {
                _item_bytes[20] = 0x00;
            }

            return _item_bytes;
        }
        /// <summary>
        /// 情報送信のコマンド:ショート型（signed byte配列）のみ
        /// </summary>
        /// <param name="_item"></param>
        /// <param name="_value">16bitの書き込み値をリトルエンディアンで表したsigned byte配列</param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_16Bit(ItemData _item, byte[] _value, Device _device)
        {
            // Twenty-three bytes: 17 header bytes, four address bytes, then the two value bytes as
            // given; the length field of 14 equals 23 - 9. At least two bytes of _value are read.
            byte[] _item_bytes = new byte[23];
            //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数2
            _item_bytes[0] = 0x50;
            _item_bytes[1] = 0x00;
            _item_bytes[2] = _device.No_NetWork;
            _item_bytes[3] = _device.No_PC;
            _item_bytes[4] = (byte)(_device.No_IO & 0xff);
            _item_bytes[5] = (byte)(_device.No_IO >> 8);
            _item_bytes[6] = _device.No_Unit;
            _item_bytes[7] = 0x0E; //##=14 | 招待アドレス6+読み込みアドレス4+データ数4
            _item_bytes[8] = 0x00; //##           |
            _item_bytes[9] = 0x10; //命令の処理を監視タイマの設定
            _item_bytes[10] = 0x00; //命令の処理を監視タイマの設定     
            _item_bytes[11] = 0x02;
            _item_bytes[12] = 0x14;
            // Bytes 13 and 14 are 0 here, while the bit builders put 0x01 there; bytes 15 and 16
            // then carry a point count of 1, low byte first.
            _item_bytes[13] = 0x00;
            _item_bytes[14] = 0x00;
            _item_bytes[15] = 0x01;                 //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[16] = 0x00;
            _item_bytes[17] = _item.Adress[3];
            _item_bytes[18] = _item.Adress[2];
            _item_bytes[19] = _item.Adress[1];
            _item_bytes[20] = _item.Adress[0];
            _item_bytes[21] = _value[0];
            _item_bytes[22] = _value[1];


            return _item_bytes;
        }
        /// <summary>
        /// 情報送信のコマンド:ショート型（unsigned short）のみ
        /// </summary>
        /// <param name="_item"></param>
        /// <param name="_value">書きこみ値(ushort)</param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_16Bit(ItemData _item, ushort _value, Device _device)
        {
            byte[] _item_bytes = new byte[23];
            // GetBytes returns two bytes in platform order, little-endian on common Windows
            // machines, e.g. 1000 becomes 0xE8 0x03.
            byte[] _value_byte = BitConverter.GetBytes(_value);
            //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数2
            _item_bytes[0] = 0x50;
            _item_bytes[1] = 0x00;
            _item_bytes[2] = _device.No_NetWork;
            _item_bytes[3] = _device.No_PC;
            _item_bytes[4] = (byte)(_device.No_IO & 0xff);
            _item_bytes[5] = (byte)(_device.No_IO >> 8);
            _item_bytes[6] = _device.No_Unit;
            _item_bytes[7] = 0x0E; //##=14 | 招待アドレス6+読み込みアドレス4+データ数4
            _item_bytes[8] = 0x00; //##           |
            _item_bytes[9] = 0x10; //命令の処理を監視タイマの設定
            _item_bytes[10] = 0x00; //命令の処理を監視タイマの設定     
            _item_bytes[11] = 0x02;
            _item_bytes[12] = 0x14;
            _item_bytes[13] = 0x00;
            _item_bytes[14] = 0x00;
            _item_bytes[15] = 0x01;                 //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[16] = 0x00;
            _item_bytes[17] = _item.Adress[3];
            _item_bytes[18] = _item.Adress[2];
            _item_bytes[19] = _item.Adress[1];
            _item_bytes[20] = _item.Adress[0];
            _item_bytes[21] = _value_byte[0];
            _item_bytes[22] = _value_byte[1];

            _value_byte = null;

            return _item_bytes;
        }
        /// <summary>
        /// 情報送信のコマンド:ショート型（signed short）のみ
        /// </summary>
        /// <param name="_item"></param>
        /// <param name="_value">書きこみ値(short)</param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_16Bit(ItemData _item, short _value, Device _device)
        {
            byte[] _item_bytes = new byte[23];
            // Negative values go out in two's complement, e.g. -2 becomes 0xFE 0xFF.
            byte[] _value_byte = BitConverter.GetBytes(_value);

            //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数2
            _item_bytes[0] = 0x50;
            _item_bytes[1] = 0x00;
            _item_bytes[2] = _device.No_NetWork;
            _item_bytes[3] = _device.No_PC;
            _item_bytes[4] = (byte)(_device.No_IO & 0xff);
            _item_bytes[5] = (byte)(_device.No_IO >> 8);
            _item_bytes[6] = _device.No_Unit;
            _item_bytes[7] = 0x0E; //##=14 | 招待アドレス6+読み込みアドレス4+データ数4
            _item_bytes[8] = 0x00; //##           |
            _item_bytes[9] = 0x10; //命令の処理を監視タイマの設定
            _item_bytes[10] = 0x00; //命令の処理を監視タイマの設定     
            _item_bytes[11] = 0x02;
            _item_bytes[12] = 0x14;
            _item_bytes[13] = 0x00;
            _item_bytes[14] = 0x00;
            _item_bytes[15] = 0x01;                 //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[16] = 0x00;
            _item_bytes[17] = _item.Adress[3];
            _item_bytes[18] = _item.Adress[2];
            _item_bytes[19] = _item.Adress[1];
            _item_bytes[20] = _item.Adress[0];
            _item_bytes[21] = _value_byte[0];
            _item_bytes[22] = _value_byte[1];

            _value_byte = null;

            return _item_bytes;
        }
        /// <summary>
        /// 情報送信のコマンド:ロング型（signed byte配列）のみ
        /// </summary>
        /// <param name="_item"></param>
        /// <param name="_value">32bitの書き込み値をリトルエンディアンで表したsigned byte配列</param>
        private static byte[] Make_Command_Send_32Bit(ItemData _item, byte[] _value, Device _device)
        {
            // Twenty-five bytes: header, four address bytes and four value bytes copied unchanged;
            // the length field of 16 equals 25 - 9. At least four bytes of _value are read.
            byte[] _item_bytes = new byte[25];

            //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[0] = 0x50;
            _item_bytes[1] = 0x00;
            _item_bytes[2] = _device.No_NetWork;
            _item_bytes[3] = _device.No_PC;
            _item_bytes[4] = (byte)(_device.No_IO & 0xff);
            _item_bytes[5] = (byte)(_device.No_IO >> 8);
            _item_bytes[6] = _device.No_Unit;
            _item_bytes[7] = 0x10; //##=16 | 招待アドレス6+読み込みアドレス4+データ数6
            _item_bytes[8] = 0x00; //##           |
            _item_bytes[9] = 0x10; //命令の処理を監視タイマの設定
            _item_bytes[10] = 0x00; //命令の処理を監視タイマの設定     
            _item_bytes[11] = 0x02;
            _item_bytes[12] = 0x14;
            _item_bytes[13] = 0x00;
            _item_bytes[14] = 0x00;
            _item_bytes[15] = 0x00;
            _item_bytes[16] = 0x01;                 //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[17] = _item.Adress[3];
            _item_bytes[18] = _item.Adress[2];
            _item_bytes[19] = _item.Adress[1];
            _item_bytes[20] = _item.Adress[0];
            _item_bytes[21] = _value[0];
            _item_bytes[22] = _value[1];
            _item_bytes[23] = _value[2];
            _item_bytes[24] = _value[3];


            return _item_bytes;
        }
        /// <summary>
        /// 情報送信のコマンド:ロング型（unsigned int）のみ
        /// </summary>
        /// <param name="_item"></param>
        /// <param name="_value">書きこみ値(unit)</param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_32Bit(ItemData _item, uint _value, Device _device)
        {
            byte[] _item_bytes = new byte[25];
            // Four bytes in platform order, e.g. 70000 gives 0x70 0x11 0x01 0x00.
            byte[] _value_byte = BitConverter.GetBytes(_value);

            //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[0] = 0x50;
            _item_bytes[1] = 0x00;
            _item_bytes[2] = _device.No_NetWork;
            _item_bytes[3] = _device.No_PC;
            _item_bytes[4] = (byte)(_device.No_IO & 0xff);
            _item_bytes[5] = (byte)(_device.No_IO >> 8);
            _item_bytes[6] = _device.No_Unit;
            _item_bytes[7] = 0x10; //##=16 | 招待アドレス6+読み込みアドレス4+データ数6
            _item_bytes[8] = 0x00; //##           |
            _item_bytes[9] = 0x10; //命令の処理を監視タイマの設定
            _item_bytes[10] = 0x00; //命令の処理を監視タイマの設定     
            _item_bytes[11] = 0x02;
            _item_bytes[12] = 0x14;
            _item_bytes[13] = 0x00;
            _item_bytes[14] = 0x00;
            _item_bytes[15] = 0x00;
            _item_bytes[16] = 0x01;                 //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[17] = _item.Adress[3];
            _item_bytes[18] = _item.Adress[2];
            _item_bytes[19] = _item.Adress[1];
            _item_bytes[20] = _item.Adress[0];
            _item_bytes[21] = _value_byte[0];
            _item_bytes[22] = _value_byte[1];
            _item_bytes[23] = _value_byte[2];
            _item_bytes[24] = _value_byte[3];

            _value_byte = null;

            return _item_bytes;
        }
        /// <summary>
        /// 情報送信のコマンド:ロング型（signed int）のみ
        /// </summary>
        /// <param name="_item"></param>
        /// <param name="_value">書きこみ値(int)</param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_32Bit(ItemData _item, int _value, Device _device)
        {
            byte[] _item_bytes = new byte[25];
            byte[] _value_byte = BitConverter.GetBytes(_value);

            //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[0] = 0x50;
            _item_bytes[1] = 0x00;
            _item_bytes[2] = _device.No_NetWork;
            _item_bytes[3] = _device.No_PC;
            _item_bytes[4] = (byte)(_device.No_IO & 0xff);
            _item_bytes[5] = (byte)(_device.No_IO >> 8);
            _item_bytes[6] = _device.No_Unit;
            _item_bytes[7] = 0x10; //##=16 | 招待アドレス6+読み込みアドレス4+データ数6
            _item_bytes[8] = 0x00; //##           |
            _item_bytes[9] = 0x10; //命令の処理を監視タイマの設定
            _item_bytes[10] = 0x00; //命令の処理を監視タイマの設定     
            _item_bytes[11] = 0x02;
            _item_bytes[12] = 0x14;
            _item_bytes[13] = 0x00;
            _item_bytes[14] = 0x00;
            _item_bytes[15] = 0x00;
            _item_bytes[16] = 0x01;                 //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[17] = _item.Adress[3];
            _item_bytes[18] = _item.Adress[2];
            _item_bytes[19] = _item.Adress[1];
            _item_bytes[20] = _item.Adress[0];
            _item_bytes[21] = _value_byte[0];
            _item_bytes[22] = _value_byte[1];
            _item_bytes[23] = _value_byte[2];
            _item_bytes[24] = _value_byte[3];

            _value_byte = null;

            return _item_bytes;
        }
        /// <summary>
        /// 情報送信のコマンド:floatのみ
        /// </summary>
        /// <param name="_item"></param>
        /// <param name="_value">書きこみ値(float)</param>
        /// <returns></returns>
        private static byte[] Make_Command_Send_32Bit(ItemData _item, float _value, Device _device)
        {
            byte[] _item_bytes = new byte[25];
            // The float's IEEE 754 bits go out in platform order, e.g. 1.0f gives 0x00 0x00 0x80
            // 0x3F.
            byte[] _value_byte = BitConverter.GetBytes(_value);

            //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[0] = 0x50;
            _item_bytes[1] = 0x00;
            _item_bytes[2] = _device.No_NetWork;
            _item_bytes[3] = _device.No_PC;
            _item_bytes[4] = (byte)(_device.No_IO & 0xff);
            _item_bytes[5] = (byte)(_device.No_IO >> 8);
            _item_bytes[6] = _device.No_Unit;
            _item_bytes[7] = 0x10; //##=16 | 招待アドレス6+読み込みアドレス4+データ数6
            _item_bytes[8] = 0x00; //##           |
            _item_bytes[9] = 0x10; //命令の処理を監視タイマの設定
            _item_bytes[10] = 0x00; //命令の処理を監視タイマの設定     
            _item_bytes[11] = 0x02;
            _item_bytes[12] = 0x14;
            _item_bytes[13] = 0x00;
            _item_bytes[14] = 0x00;
            _item_bytes[15] = 0x00;
            _item_bytes[16] = 0x01;                 //サブヘッダ5+IOユニット2+マルチドロップ局番1+応答監視タイマ2+データタリ数2(電文長)+監視タイマ2+コマンド2+サブコマンド2+データ数4
            _item_bytes[17] = _item.Adress[3];
            _item_bytes[18] = _item.Adress[2];
            _item_bytes[19] = _item.Adress[1];
            _item_bytes[20] = _item.Adress[0];
            _item_bytes[21] = _value_byte[0];
            _item_bytes[22] = _value_byte[1];
            _item_bytes[23] = _value_byte[2];
            _item_bytes[24] = _value_byte[3];

            _value_byte = null;
            return _item_bytes;
        }
        #endregion
    }
}
