/*
 * Converts a device type code and an address number into a four-byte address. Byte 0 holds a fixed
 * code chosen by the type string, and bytes 1 to 3 hold the numeric address, most significant byte
 * first. Each case reads the number in its own way: as plain decimal, as hexadecimal, or as a
 * decimal pair of a group part and a position within a group of 16. Input that cannot be parsed
 * gives null instead of an array.
 */
using System;

namespace DeviceConnect
{
    public static class DataChange
    {
        /// <summary>
        /// Only the low 24 bits of the computed value are kept, so anything above 0xFFFFFF is
        /// dropped by the masks. Byte 0 is always the type code. Callers must treat a null return
        /// as an address that could not be converted.
        /// </summary>
        public static Byte[] Change(string _Type, string _No)
        {
            Byte[] Array_Return = new Byte[4];
            UInt32 Value = 0;
            UInt32 Value_High = 0;
            UInt32 Value_Low = 0;
            string TempNo = _No;

            try
            {
                switch (_Type)
                {
                    case "R":
                        // The number is read as three decimal digits followed by two more, so
                        // shorter input is left-padded to five characters; longer input keeps only
                        // its first five characters in the split. Example: "1015" becomes "01015",
                        // giving high 10 and low 15, so the value is 10*16+15 = 175 and the bytes
                        // are 0x9d, 0x00, 0x00, 0xAF.
                        if (TempNo.Length != 5)
                        {
                            TempNo = TempNo.PadLeft(5, '0');
                        }
                        Value_High = Convert.ToUInt32(TempNo.Substring(0, 3));
                        Value_Low = Convert.ToUInt32(TempNo.Substring(3, 2));
                        // The last two digits count within a group of 16, so values 16 to 99 are
                        // rejected with null; for example "00116" returns null.
                        if (Value_Low > 0xf)
                        {
                            return null;
                        }
                        else
                        {
                            Value = (Value_High * 0x10) + Value_Low;
                        }
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0x9d;
                        break;

                    // B reads the whole number as hexadecimal, so "1F" gives 31 and the bytes
                    // 0xa0, 0x00, 0x00, 0x1F. A non-hex character throws, and the catch returns
                    // null.
                    case "B":
                        Value_High = Convert.ToUInt32(TempNo, 16);
                        Value = Value_High;
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xa0;
                        break;

                    // Uses the same five-digit split and the same 0 to 15 limit as R; only the
                    // code in byte 0 differs.
                    case "MR":
                        if (TempNo.Length != 5)
                        {
                            TempNo = TempNo.PadLeft(5, '0');
                        }
                        Value_High = Convert.ToUInt32(TempNo.Substring(0, 3));
                        Value_Low = Convert.ToUInt32(TempNo.Substring(3, 2));
                        if (Value_Low > 0xf)
                        {
                            return null;
                        }
                        else
                        {
                            Value = (Value_High * 0x10) + Value_Low;
                        }
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0x90;
                        break;

                    case "LR":
                        if (TempNo.Length != 5)
                        {
                            TempNo = TempNo.PadLeft(5, '0');
                        }
                        Value_High = Convert.ToUInt32(TempNo.Substring(0, 3));
                        Value_Low = Convert.ToUInt32(TempNo.Substring(3, 2));
                        if (Value_Low > 0xf)
                        {
                            return null;
                        }
                        else
                        {
                            Value = (Value_High * 0x10) + Value_Low;
                        }
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0x92;
                        break;

                    // CR uses a four-character form: two decimal digits for the group, then two
                    // for the position within the group. So "305" becomes "0305", giving 3*16+5 =
                    // 53.
                    case "CR":
                        if (TempNo.Length != 4)
                        {
                            TempNo = TempNo.PadLeft(4, '0');
                        }
                        Value_High = Convert.ToUInt32(TempNo.Substring(0, 2));
                        Value_Low = Convert.ToUInt32(TempNo.Substring(2, 2));
                        if (Value_Low > 0xf)
                        {
                            return null;
                        }
                        else
                        {
                            Value = (Value_High * 0x10) + Value_Low;
                        }
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0x91;
                        break;
                    // CM and the plain decimal cases after it have no range check beyond the 24
                    // bits kept. A negative or non-numeric string throws and yields null.
                    case "CM":
                        Value = Convert.ToUInt32(TempNo);
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xa9;
                        break;
                    case "DM":
                        Value = Convert.ToUInt32(TempNo);
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xa8;
                        break;

                    // EM shares DM's type code and sits 100000 above it. For example, "5" gives
                    // 100005 = 0x0186A5, so the bytes are 0xa8, 0x01, 0x86, 0xA5.
                    case "EM":
                        Value = Convert.ToUInt32(TempNo) + 100000;
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xa8;
                        break;

                    case "FM":
                        Value = Convert.ToUInt32(TempNo);
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xaf;
                        break;

                    case "ZF":
                        Value = Convert.ToUInt32(TempNo);
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xb0;
                        break;

                    // W, like B, reads the number as hexadecimal.
                    case "W":
                        Value = Convert.ToUInt32(TempNo, 16);
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xB4;
                        break;

                    case "TN":
                        Value = Convert.ToUInt32(TempNo);
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xc2;
                        break;

                    case "TS":
                        Value = Convert.ToUInt32(TempNo);
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xc1;
                        break;

                    case "CN":
                        Value = Convert.ToUInt32(TempNo);
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xc5;
                        break;
                    case "CS":
                        Value = Convert.ToUInt32(TempNo);
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0xc4;
                        break;
                    // An unrecognised type string is rejected with null, as the catch below
                    // rejects a number that cannot be parsed.
                    default:
                        Value = 0;
                        Array_Return[3] = (byte)(Value & 0xff);
                        Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                        Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                        Array_Return[0] = 0x90;
                        return null;
                }
            }
            catch
            {
                // Any exception from padding or parsing, such as a non-digit in a decimal field or
                // a value too large for UInt32, makes the method return null.
                Value = 0;
                Array_Return[3] = (byte)(Value & 0xff);
                Array_Return[2] = (byte)((Value & 0xff00) >> 8);
                Array_Return[1] = (byte)((Value & 0xff0000) >> 16);
                Array_Return[0] = 0x90;
                return null;
            }

            return Array_Return;
        }
    }
}
