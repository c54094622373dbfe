using System;

namespace DeviceConnect
{
    /// <summary>
    /// Converts a memory area name and address into a 4-byte code: B[0] is the area byte, B[1..3]
    /// hold the address value high byte first.
    /// </summary>
    public static class DataChange
    {
        /// <summary>
        /// Returns null when parsing fails, the bit part exceeds 15, the value is out of range, or
        /// the area name is unknown.
        /// </summary>
        public static byte[] Change(string _Type, string _No)
        {
            byte[] B = new byte[4];
            uint Val = 0;
            uint H = 0;
            uint L = 0;

            string No = _No;

            try
            {
                switch (_Type)
                {
                    case "R": // R例：R60004
                        // Short numbers are left-padded so the last two digits are always the bit
                        // part: "104" becomes "00104", address 1, bit 4.
                        if (No.Length != 5) { No = No.PadLeft(5, '0'); }
                        H = Convert.ToUInt32(No.Substring(0, 3)); // 最初の3文字はアドレス
                        L = Convert.ToUInt32(No.Substring(3, 2)); // 最後の2文字ピット位置

                        // Two decimal digits allow 16 to 99, so anything above 15 is refused
                        // rather than spilling into the next address.
                        if (L > 15)
                        {
                            return null;
                        }
                        // Each address holds 16 bits, so the word address is scaled by 16 and the
                        // bit added: R60004 gives 600*16+4 = 9604 = 0x002584.
                        Val = (H * 16) + L; // ピット位置は0～15の範囲。アドレスの16進数数値を16に置き換える
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        // Only the low 24 bits are kept; bits above them are dropped without
                        // error.
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0x9D;
                        break;

                    case "MR": // MR例：MR60004
                        if (No.Length != 5) { No = No.PadLeft(5, '0'); }
                        H = Convert.ToUInt32(No.Substring(0, 3));
                        L = Convert.ToUInt32(No.Substring(3, 2));
                        if (L > 15)
                        {
                            return null;
                        }
                        Val = (H * 16) + L;
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0x90;
                        break;

                    case "LR": // LR例：LR60004
                        if (No.Length != 5) { No = No.PadLeft(5, '0'); }
                        H = Convert.ToUInt32(No.Substring(0, 3));
                        L = Convert.ToUInt32(No.Substring(3, 2));
                        if (L > 15)
                        {
                            return null;
                        }
                        Val = (H * 16) + L;
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0x92;
                        break;

                    case "CR": // CR
                        // CR uses two digits for the address and two for the bit: CR1203 gives
                        // 12*16+3 = 195.
                        if (No.Length != 4) { No = No.PadLeft(4, '0'); }
                        H = Convert.ToUInt32(No.Substring(0, 2)); // 最初の2文字はアドレス
                        L = Convert.ToUInt32(No.Substring(2, 2)); // 最後の2文字ピット位置
                        if (L > 15)
                        {
                            return null;
                        }
                        Val = (H * 16) + L; // ピット位置は0～15の範囲。アドレスの16進数数値を16に置き換える
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0x91;
                        break;

                    case "B": // Bはそのまま 例：B555
                        // The B address is read as hexadecimal: B555 gives 0x555 = 1365.
                        H = Convert.ToUInt32(No, 16) ; // アドレスの16進数数値を16に置き換える
                        Val = H;
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xA0;
                        break;

                    case "CM": // CM例：CM2000
                        // The remaining areas take the decimal number as is, with no bit part.
                        Val = Convert.ToUInt32(No);
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xA9;
                        break;

                    case "DM": // DM例：DM30000
                        Val = Convert.ToUInt32(No);
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xA8;
                        break;

                    case "EM": // EM例：EM30000
                        // EM shares the DM area byte and is placed 100000 past DM: EM30000 gives
                        // 130000 = 0x01FBD0.
                        Val = Convert.ToUInt32(No) + 100000;
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xA8; // DMと同じ
                        break;

                    case "FM": // FM
                        Val = Convert.ToUInt32(No);
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xAF;
                        break;

                    case "ZF": // ZF
                        Val = Convert.ToUInt32(No);
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xB0;
                        break;

                    case "W": // W例：W60004
                        // The W address is read as hexadecimal, as with B.
                        H = Convert.ToUInt32(No, 16); //内部I/O　はアドレスの16進数数値を16に置き換え
                        Val = H;
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xB4;
                        break;

                    case "TN": // TN
                        Val = Convert.ToUInt32(No);
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xC2;
                        break;

                    case "TS": // TS
                        Val = Convert.ToUInt32(No);
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xC1;
                        break;

                    case "CN": // CN
                        Val = Convert.ToUInt32(No);
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xC5;
                        break;

                    case "CS": // CS例：CS200
                        Val = Convert.ToUInt32(No);
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0xC4;
                        break;


                    // An unknown area name is an error too: it returns null.
                    default:
                        Val = 0;
                        B[3] = (byte)((Val & 0x0FF));
                        B[2] = (byte)((Val & 0xFF00) >> 8);
                        B[1] = (byte)((Val & 0xFF0000) >> 16);
                        B[0] = 0x90;
                        return null;

                }
                return B;
            }
            catch {
                Val = 0;
                B[3] = (byte)((Val & 0x0FF));
                B[2] = (byte)((Val & 0xFF00) >> 8);
                B[1] = (byte)((Val & 0xFF0000) >> 16);
                B[0] = 0x90;
                return null;
            }
        }

    }
}
