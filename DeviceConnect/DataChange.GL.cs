/*
 * Turns a memory area name and address text into a four-byte code that starts with a per-area code
 * byte. Bit areas (R, MR, LR, CR) split the text into word digits and two bit digits and combine
 * them as word*16+bit. B and W read the address as hexadecimal, and the other areas read it as
 * decimal. EM adds 100000 and shares DM's code byte. Any value is split into three bytes high byte
 * first, so only its low 24 bits are kept, and every error is reported to the caller as a null
 * result.
 */
using System;

namespace DeviceConnect
{
    /// <summary>
    /// Converts a memory area name and address into a 4-byte code: Array_Return[0] is the area
    /// byte, Array_Return[1..3] hold the address value high byte first.
    /// </summary>
    public static class DataChange
    {
        /// <summary>
        /// Returns null when parsing fails, the bit part exceeds 15, the value is out of range, or
        /// the area name is unknown.
        /// </summary>
        public static byte[] Change(string _Type, string _No)
        {
            // A new array is built on every call, so callers can keep or change the result freely;
            // bytes a case does not write stay 0.
            byte[] Array_Return = new byte[4];
            uint Value = 0;
            uint Value_High = 0;
            uint Value_Low = 0;

            // Working copy of the address, which the bit cases pad with leading zeros; _No itself
            // is left as given.
            string No = _No;

            // Non-digit text, an empty string after a decimal parse, or a number too large for
            // uint makes Convert throw, and the catch below turns that into null.
            try
            {
                // Matching is exact and case-sensitive, so "r" or " R" fall to default and give
                // null.
                switch (_Type)
                {
                    case "R": // R例：R60004
                        // Short input is left-padded, e.g. "6004" becomes "06004", word 60, bit 4,
                        // giving 964 (0x03C4) and bytes 9D 00 03 C4. Longer input is not trimmed,
                        // so characters after the fifth are ignored.
                        if (No.Length != 5) { No = No.PadLeft(5, '0'); }
                        Value_High = Convert.ToUInt32(No.Substring(0, 3)); // 最初の3文字はアドレス
                        Value_Low = Convert.ToUInt32(No.Substring(3, 2)); // 最後の2文字ピット位置

                        // Two bit digits allow 00 to 99, but a word has only 16 bits, so 16 to 99
                        // are rejected.
                        if (Value_Low > 15)
                        {
                            return null;
                        }
                        // The word digits are read as decimal and then scaled by 16, e.g. "60004"
                        // gives 600*16+4 = 9604 = 0x2584. The largest result, 999*16+15 = 15999,
                        // fits in two bytes, so Array_Return[1] is always 0 here.
                        Value = (Value_High * 16) + Value_Low; // ピット位置は0～15の範囲。アドレスの16進数数値を16に置き換える
                        // Byte 3 takes the lowest byte and byte 1 the highest of the three, the
                        // same split every case uses.
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0x9D;
                        break;

                    case "MR": // MR例：MR60004
                        // Same digit rules and arithmetic as R; only the code byte written below
                        // differs.
                        if (No.Length != 5) { No = No.PadLeft(5, '0'); }
                        Value_High = Convert.ToUInt32(No.Substring(0, 3));
                        Value_Low = Convert.ToUInt32(No.Substring(3, 2));
                        if (Value_Low > 15)
                        {
                            return null;
                        }
                        Value = (Value_High * 16) + Value_Low;
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0x90;
                        break;

                    case "LR": // LR例：LR60004
                        // Same digit rules and arithmetic as R, with its own code byte.
                        if (No.Length != 5) { No = No.PadLeft(5, '0'); }
                        Value_High = Convert.ToUInt32(No.Substring(0, 3));
                        Value_Low = Convert.ToUInt32(No.Substring(3, 2));
                        if (Value_Low > 15)
                        {
                            return null;
                        }
                        Value = (Value_High * 16) + Value_Low;
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0x92;
                        break;

                    case "CR": // CR
                        // CR has only two word digits, so the text is padded to four, e.g. "1215"
                        // gives 12*16+15 = 207 (0xCF).
                        if (No.Length != 4) { No = No.PadLeft(4, '0'); }
                        Value_High = Convert.ToUInt32(No.Substring(0, 2)); // 最初の2文字はアドレス
                        Value_Low = Convert.ToUInt32(No.Substring(2, 2)); // 最後の2文字ピット位置
                        if (Value_Low > 15)
                        {
                            return null;
                        }
                        Value = (Value_High * 16) + Value_Low; // ピット位置は0～15の範囲。アドレスの16進数数値を16に置き換える
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0x91;
                        break;

                    case "B": // Bはそのまま 例：B555
                        // Read as hexadecimal with no scaling, e.g. "555" gives 0x555 and bytes A0
                        // 00 05 55.
                        Value_High = Convert.ToUInt32(No, 16) ; // アドレスの16進数数値を16に置き換える
                        Value = Value_High;
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xA0;
                        break;

                    case "CM": // CM例：CM2000
                        // Read as plain decimal, e.g. "2000" gives 0x07D0 and bytes A9 00 07 D0.
                        Value = Convert.ToUInt32(No);
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xA9;
                        break;

                    case "DM": // DM例：DM30000
                        Value = Convert.ToUInt32(No);
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xA8;
                        break;

                    case "EM": // EM例：EM30000
                        // The offset places EM after the DM range under the same code byte, e.g.
                        // "30000" gives 130000 = 0x01FBD0 and bytes A8 01 FB D0.
                        Value = Convert.ToUInt32(No) + 100000;
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xA8; // DMと同じ
                        break;

                    case "FM": // FM
                        Value = Convert.ToUInt32(No);
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xAF;
                        break;

                    case "ZF": // ZF
                        Value = Convert.ToUInt32(No);
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xB0;
                        break;

                    case "W": // W例：W60004
                        // Read as hexadecimal like B, e.g. "1F" gives 0x1F.
                        Value_High = Convert.ToUInt32(No, 16); //内部I/O　はアドレスの16進数数値を16に置き換え
                        Value = Value_High;
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xB4;
                        break;

                    case "TN": // TN
                        // Decimal like CM, so values of 2^24 or more lose their top bits when
                        // split.
                        Value = Convert.ToUInt32(No);
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xC2;
                        break;

                    case "TS": // TS
                        Value = Convert.ToUInt32(No);
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xC1;
                        break;

                    case "CN": // CN
                        Value = Convert.ToUInt32(No);
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xC5;
                        break;

                    case "CS": // CS例：CS200
                        Value = Convert.ToUInt32(No);
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0xC4;
                        break;


                    // An unknown area name is an error too: it returns null.
                    default:
                        Value = 0;
                        Array_Return[3] = (byte)((Value & 0x0FF));
                        Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                        Array_Return[0] = 0x90;
                        return null;

                }
                // Reached only after a known area has filled all four bytes.
                return Array_Return;
            }
            catch {
                // The catch takes every exception, so the caller cannot tell a format error from
                // an overflow, because each one returns null.
                Value = 0;
                Array_Return[3] = (byte)((Value & 0x0FF));
                Array_Return[2] = (byte)((Value & 0xFF00) >> 8);
                Array_Return[1] = (byte)((Value & 0xFF0000) >> 16);
                Array_Return[0] = 0x90;
                return null;
            }
        }

    }
}
