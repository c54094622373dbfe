/*
 * Holds one measurement point: where it sits on a device, how to decode its raw bytes, how to
 * scale them, and how to show and plot the result. A point is built from an 18-field text row,
 * from defaults for a new item on a Device, or from an address header and number; Set_Data reloads
 * the same row layout later. Set_Value(byte[], int) decodes a slice of a device reply by
 * Type_Value into Value_Byte, then sets Value = Scale_A * raw + Scale_B, whose slope and intercept
 * Set_Scale derives from two ranges. The command builders read Adress byte by byte.
 */
using System;
using System.Text;
using System.Drawing;

namespace DeviceConnect
{
    public class ItemData
    {
        #region パブリックプロパティ
        /// <summary>
        /// ID
        /// </summary>
        public int ID = -1;
        /// <summary>
        /// 機器ID
        /// </summary>
        public byte ID_Device;
        /// <summary>
        /// 機器インデックス
        /// </summary>
        public byte Index_Device;
        /// <summary>
        /// プロトコル種別
        /// </summary>
        public byte Type_Protcol;
        /// <summary>
        /// タグ名
        /// </summary>
        public string Tag { get; private set; }
        /// <summary>
        /// 項目名
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 単位
        /// </summary>
        public string Unit { get; private set; }
        /// <summary>
        /// アドレス（Keyence:4byte固定）
        /// </summary>
        public byte[] Adress { get; private set; }
        /// <summary>
        /// アドレス（Keyence:ヘッダ）
        /// </summary>
        public string Adress_type { get; private set; }
        /// <summary>
        /// アドレス（Keyence:数値）
        /// </summary>
        public string Adress_No { get; private set; }
        /// <summary>
        /// アドレス（Keyence:項目にはこっちを表示）
        /// </summary>
        public string Adress_String { get; private set; }
        /// <summary>
        /// スケール変換用データ：入力変換値下
        /// </summary>
        public float InData_Low { get; private set; }
        /// <summary>
        /// スケール変換用データ：入力変換値上
        /// </summary>
        public float InData_High { get; private set; }
        /// <summary>
        /// スケール変換用データ：出力変換値下
        /// </summary>
        public float OutData_Low { get; private set; }
        /// <summary>
        /// スケール変換用データ：出力変換値上
        /// </summary>
        public float OutData_High { get; private set; }
        /// <summary>
        /// グラフ表示用データ：下
        /// </summary>
        public float Graph_Low { get; private set; }
        /// <summary>
        /// グラフ表示用データ：上
        /// </summary>
        public float Graph_High { get; private set; }
        /// <summary>
        /// 変換データ
        /// </summary>
        public double Value { get; private set; }
        /// <summary>
        /// 機器から得た生データ
        /// </summary>
        public byte[] Value_Byte { get; private set; }
        /// <summary>
        /// 値を文字列で返す
        /// </summary>
        public string Value_string
        {
            // Type 100 decodes the raw bytes as Shift-JIS text; every other type formats the
            // scaled Value with the FloatCount format string, so with "F2" a Value of 3.14159
            // shows as "3.14".
            get
            {
                switch (this.Type_Value)
                {
                    case 100:
                        // Shows the four bytes last copied from a reply by Set_Value; before the
                        // first reply there are none, and the text is empty.
                        if (this.Value_Byte == null)
                        {
                            return String.Empty;
                        }
                        return System.Text.Encoding.GetEncoding("shift-jis").GetString(this.Value_Byte);
                    default:
                        return Value.ToString(this.FloatCount);
                }
                
            }
        }
        #endregion

        #region メンバ
        /// <summary>
        /// 小数点数
        /// </summary>
        public string FloatCount = "F0";
        /// <summary>
        /// スケール変換係数（傾き）
        /// </summary>
        public float Scale_A = 1.0f;
        /// <summary>
        /// スケール変換係数（切片）
        /// </summary>
        public float Scale_B;
        /// <summary>
        /// データ型
        /// </summary>
        public byte Type_Value;
        /// <summary>
        /// グラフ線色
        /// </summary>
        public Color Graph_Color = Color.Red;
        /// <summary>
        /// ビットグループ
        /// </summary>
        public byte Bit_Group;
        /// <summary>
        /// プロット表示用フラグ
        /// </summary>
        public bool Flag_View = true;
        /// <summary>
        /// 読み込み停止フラグ
        /// </summary>
        public bool Flag_UnLoad;
        /// <summary>
        /// 読込失敗フラグ
        /// </summary>
        public bool Flag_Stop;
        /// <summary>
        /// 表示を太字にするフラグ
        /// </summary>
        public bool Flag_Bold;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期化
        /// </summary>
        public ItemData(string[] _DataArray)
        {
            // Allocated first so Adress has four bytes even when Set_Adress below leaves it
            // untouched, which it does for any protocol other than 0; the command builders read
            // elements 0 to 3.
            this.Adress = new byte[4];

            // Row layout: 0 ID, 1 device ID, 2 protocol, 3 to 5 tag, name and unit, 6 and 7
            // address header and number, 8 value type, 9 format string, 10 to 13 input and output
            // ranges, 14 and 15 graph limits, 16 HTML colour, 17 bit group. Fields 0 to 16 throw
            // on missing or unparsable text.
            this.ID = Int32.Parse(_DataArray[0]);
            this.ID_Device = Byte.Parse(_DataArray[1]);
            this.Type_Protcol = Byte.Parse(_DataArray[2]);

            this.Tag = _DataArray[3];
            this.Name = _DataArray[4];
            this.Unit = _DataArray[5];
            
            this.Type_Value = Byte.Parse(_DataArray[8]);
            this.FloatCount = _DataArray[9];

            // Arguments are input low, input high, output low, output high; equal input values
            // leave the initial slope 1 and intercept 0 in place.
            this.Set_Scale(float.Parse(_DataArray[10]), float.Parse(_DataArray[11]), float.Parse(_DataArray[12]), float.Parse(_DataArray[13]));

            // The result is ignored, so equal graph limits leave both limits at 0.
            this.Set_Scale_Graph(float.Parse(_DataArray[14]), float.Parse(_DataArray[15]));

            // Accepts forms such as "#FF0000" or a colour name such as "Red".
            this.Graph_Color = ColorTranslator.FromHtml(_DataArray[16]);

            
            // Field 17 is optional here: a missing or unparsable value is caught and gives bit
            // group 0. Set_Data has no such guard.
            try
            {
                this.Bit_Group = Byte.Parse(_DataArray[17]);
            }
            catch
            {
                this.Bit_Group = 0;
            }

            // Runs after Type_Protcol is set because Set_Adress converts the header and number
            // into the four-byte address only when the protocol is 0.
            this.Set_Adress(_DataArray[6], _DataArray[7]);
            
        }
        /// <summary>
        /// 新規項目用データ
        /// </summary>
        public ItemData(int _ID, Device _Device)
        {
            // New-item defaults: scale and graph ranges of 0 to 5 give slope 1 and intercept 0, so
            // a raw 3 reads as 3.
            this.Adress = new byte[4];

            this.ID = _ID;
            this.ID_Device = _Device.ID;
            this.Type_Protcol = _Device.Type_Protcol;

            this.Tag = "[]";
            this.Name = "新規項目";
            this.Unit = "[]";
            this.FloatCount = "F0";
            this.Set_Scale(0, 5, 0, 5);
            this.Set_Scale_Graph(0, 5);
            this.Graph_Color = Color.Red;
            this.Bit_Group = 0;

            // Protocol 0 gets a converted address for header "DM"; protocol 20 stores only the
            // header "D" and number "0", since Set_Adress converts only for protocol 0 and Adress
            // stays four zero bytes. Other protocols keep null address text.
            if (this.Type_Protcol == 0)
            {
                this.Set_Adress("DM", "0");
            }
            else if (this.Type_Protcol == 20)
            {
                this.Set_Adress("D", "0");
            }
            
            this.Value = 0;

        }
        /// <summary>
        /// 変数を作成
        /// </summary>
        internal ItemData(string _head, string _adress)
        {
            // Delegates with type 0, no decimals and output scale 1, which gives slope 1 and
            // intercept 0.
            this.Set_ItemData(_head, _adress, 0, 0, 1);
        }
        /// <summary>
        /// 変数を作成
        /// </summary>
        public ItemData(string _head, string _adress, int _type, int _float, float _scale)
        {
            this.Set_ItemData(_head, _adress, _type, _float, _scale);
        }
        /// <summary>
        /// 変数を作成
        /// </summary>
        public ItemData(string _head, int _adress, int _type, int _float, float _scale)
        {
            // Same as the string overload after turning the integer into decimal text, e.g. 100
            // becomes "100".
            this.Set_ItemData(_head, _adress.ToString(), _type, _float, _scale);
        }
        /// <summary>
        /// 変数を作成
        /// </summary>
        private void Set_ItemData(string _head, string _adress, int _type, int _float, float _scale)
        {
            // Converts the address regardless of Type_Protcol, and stores the joined display form,
            // e.g. header "DM" with number "10" gives "DM10". ID is not set on this path, so it
            // keeps its initial -1.
            this.Adress_type = _head;
            this.Adress_No = _adress.ToString();
            this.Adress = DataChange.Change(_head, _adress.ToString());
            this.Adress_String = _head + _adress.ToString();
            this.Type_Value = (byte)_type;
            // _float is the number of decimals, so 2 gives "F2" for Value_string.
            this.FloatCount = "F" + _float.ToString();
            // Mapping input 0..1 onto output 0.._scale makes Scale_A equal _scale and Scale_B 0,
            // e.g. _scale 0.1 turns raw 250 into 25. A _scale of 0 is still applied, because only
            // the input span is checked.
            this.Set_Scale(0, 1, 0, _scale);
            this.Value = 0;
        }
        #endregion

        #region 初期化
        /// <summary>
        /// 初期化
        /// </summary>
        public void Set_Value(float _Value)
        {
            // Stores the number directly as Value without scaling and leaves Value_Byte unchanged.
            this.Value = _Value;
        }
        #endregion

        #region 値の入れ替え
        /// <summary>
        /// 値の入れ替え
        /// </summary>
        public void Set_Value(byte[] _Data, int _Index)
        {
            // Stays 0 unless a branch below decodes it, so a skipped read or an unknown type ends
            // with Value equal to Scale_B.
            float _value = 0;
            
            // A set Flag_UnLoad makes this one call skip decoding and clears the flag, so the next
            // call decodes normally.
            if (this.Flag_UnLoad == true)
            {
                //通信不可の場合
                this.Flag_UnLoad = false;
            }
            else
            {
                // Every branch reads from _Index of the reply; the array must hold 2 or 4 bytes
                // from there, depending on the type, or BitConverter and the indexer throw.
                switch (this.Type_Value)
                {
                    case 0x00://bit
                        if (this.Value_Byte == null)
                        {
                            this.Value_Byte = new byte[2];
                        }

                        // Takes the low bit of the 16-bit word: bytes 0x03 0x00 give 3 % 2 = 1,
                        // which is stored in Value_Byte[0] and used for the scaled Value.
                        _value = BitConverter.ToUInt16(_Data, _Index) % 2;
                        if (_value == 0)
                        {
                            this.Value_Byte[0] = 0;
                        }
                        else
                        {
                            this.Value_Byte[0] = 1;
                        }
                        break;
                    case 0x01://short（16Bit・符号無し）
                        if (this.Value_Byte == null)
                        {
                            this.Value_Byte = new byte[2];
                        }
                        else if (this.Value_Byte.Length != 2)
                        {
                            // The buffer is replaced when its length does not match the type,
                            // because Type_Value can change between calls and each branch copies a
                            // fixed count of bytes.
                            this.Value_Byte = null;
                            this.Value_Byte = new byte[2];
                        }
                        this.Value_Byte[0] = _Data[_Index + 0];
                        this.Value_Byte[1] = _Data[_Index + 1];
                        // BitConverter uses the platform byte order, little-endian on common
                        // Windows machines: bytes 0x10 0x27 give 10000.
                        _value = BitConverter.ToUInt16(this.Value_Byte, 0);
                        break;
                    case 0x02://short（16Bit・符号有り）
                        if (this.Value_Byte == null)
                        {
                            this.Value_Byte = new byte[2];
                        }
                        else if (this.Value_Byte.Length != 2)
                        {
                            this.Value_Byte = null;
                            this.Value_Byte = new byte[2];
                        }
                        this.Value_Byte[0] = _Data[_Index + 0];
                        this.Value_Byte[1] = _Data[_Index + 1];
                        // Bytes 0xFF 0xFF read as -1 here but as 65535 under type 1.
                        _value = BitConverter.ToInt16(this.Value_Byte, 0);
                        break;
                    case 0x03://long（32Bit・符号無し）
                        if (this.Value_Byte == null)
                        {
                            this.Value_Byte = new byte[4];
                        }
                        else if (this.Value_Byte.Length != 4)
                        {
                            this.Value_Byte = null;
                            this.Value_Byte = new byte[4];
                        }
                        this.Value_Byte[0] = _Data[_Index + 0];
                        this.Value_Byte[1] = _Data[_Index + 1];
                        this.Value_Byte[2] = _Data[_Index + 2];
                        this.Value_Byte[3] = _Data[_Index + 3];
                        // The unsigned 32-bit reading is converted to float before scaling.
                        _value = BitConverter.ToUInt32(this.Value_Byte, 0);
                        break;
                    case 0x04://long（32Bit・符号有り）
                        if (this.Value_Byte == null)
                        {
                            this.Value_Byte = new byte[4];
                        }
                        else if (this.Value_Byte.Length != 4)
                        {
                            this.Value_Byte = null;
                            this.Value_Byte = new byte[4];
                        }
                        this.Value_Byte[0] = _Data[_Index + 0];
                        this.Value_Byte[1] = _Data[_Index + 1];
                        this.Value_Byte[2] = _Data[_Index + 2];
                        this.Value_Byte[3] = _Data[_Index + 3];
                        _value = BitConverter.ToInt32(this.Value_Byte, 0);
                        break;
                    case 0x05://real
                        if (this.Value_Byte == null)
                        {
                            this.Value_Byte = new byte[4];
                        }
                        else if (this.Value_Byte.Length != 4)
                        {
                            this.Value_Byte = null;
                            this.Value_Byte = new byte[4];
                        }
                        this.Value_Byte[0] = _Data[_Index + 0];
                        this.Value_Byte[1] = _Data[_Index + 1];
                        this.Value_Byte[2] = _Data[_Index + 2];
                        this.Value_Byte[3] = _Data[_Index + 3];
                        // The four bytes are read as an IEEE 754 single-precision number.
                        _value = BitConverter.ToSingle(this.Value_Byte, 0);
                        break;
                    case 100://文字
                        if (this.Value_Byte == null)
                        {
                            this.Value_Byte = new byte[4];
                        }
                        else if (this.Value_Byte.Length != 4)
                        {
                            this.Value_Byte = null;
                            this.Value_Byte = new byte[4];
                        }
                        this.Value_Byte[0] = _Data[_Index + 0];
                        this.Value_Byte[1] = _Data[_Index + 1];
                        this.Value_Byte[2] = _Data[_Index + 2];
                        this.Value_Byte[3] = _Data[_Index + 3];
                        // Type 100 keeps four raw bytes for Value_string to show as text; the
                        // numeric reading taken here still feeds Value.
                        _value = BitConverter.ToSingle(this.Value_Byte, 0);
                        break;
                    // Unknown types only make sure a two-byte buffer exists; _value stays 0.
                    default:
                        if (this.Value_Byte == null)
                        {
                            this.Value_Byte = new byte[2];
                        }
                        this.Value = 0;
                        break;
                }
            }

            // Applies the line from Set_Scale: with input 800..4000 mapped to 0..100, raw 2400
            // gives 0.03125 * 2400 - 25 = 50.
            this.Value = (this.Scale_A * _value) + this.Scale_B;
        }
        #endregion

        #region 各データ設定
        /// <summary>
        /// 表示名を変更する
        /// </summary>
        public void Set_Names(string _tag, string _name, string _unit)
        {
            this.Tag = _tag;
            this.Name = _name;
            this.Unit = _unit;
        }
        /// <summary>
        /// スケール変更
        /// </summary>
        public void Set_Scale(float _in_Low, float _in_High, float _out_Low, float _out_High)
        {
            // Slope is output span over input span and intercept is output low minus slope times
            // input low; input 800..4000 and output 0..100 give 100 / 3200 = 0.03125 and 0 -
            // 0.03125 * 800 = -25. A reversed range gives a negative slope.
            float _in_Scale = _in_High - _in_Low;
            float _out_Scale = _out_High - _out_Low;

            // A zero input span would divide by zero, so the call returns early and keeps the
            // previous slope, intercept and stored range values.
            if (_in_Scale == 0)
            {
                return;
            }

            this.Scale_A = _out_Scale / _in_Scale;
            this.Scale_B = _out_Low - this.Scale_A * _in_Low;
            this.InData_Low = _in_Low;
            this.InData_High = _in_High;
            this.OutData_Low = _out_Low;
            this.OutData_High = _out_High;
        }
        /// <summary>
        /// グラフ用値セット
        /// </summary>
        public bool Set_Scale_Graph(float _low, float _high)
        {
            // Equal limits are refused with false and the previous limits stay; reversed limits
            // are swapped, so (10, 0) stores low 0 and high 10.
            if (_low == _high)
            {
                return false;
            }

            if (_low > _high)
            {
                this.Graph_Low = _high;
                this.Graph_High = _low;
            }
            else
            {
                this.Graph_Low = _low;
                this.Graph_High = _high;
            }

            return true;
        }
        /// <summary>
        /// アドレスの変更
        /// </summary>
        public void Set_Adress(string _head, string _adress)
        {
            // Only protocol 0 rebuilds the four-byte Adress and the display string; other
            // protocols keep both as they were, while the header and number text still update.
            if (this.Type_Protcol == 0)
            {
                this.Adress = DataChange.Change(_head, _adress);
                this.Adress_String = _head + _adress;
            }

            this.Adress_type = _head;
            this.Adress_No = _adress;
        }
        /// <summary>
        /// アドレスの変更
        /// </summary>
        public void Set_Adress(byte[] _byte)
        {
            // Copies into the existing array instead of replacing it; any length other than 4 is
            // ignored without error.
            if (_byte.Length == 4)
            {
                this.Adress[0] = _byte[0];
                this.Adress[1] = _byte[1];
                this.Adress[2] = _byte[2];
                this.Adress[3] = _byte[3];
            }
        }
        /// <summary>
        /// データ設定
        /// </summary>
        public void Set_Data(string[] _Data)
        {
            // Reloads the row layout read by the array constructor, still setting Type_Protcol
            // before Set_Adress. A bad or missing field 17 throws here. If any parse fails midway,
            // the fields assigned before it keep their new values.
            this.ID = Int32.Parse(_Data[0]);
            this.ID_Device = Byte.Parse(_Data[1]);
            this.Type_Protcol = Byte.Parse(_Data[2]);
            this.Tag = _Data[3];
            this.Name = _Data[4];
            this.Unit = _Data[5];
            this.Set_Adress(_Data[6], _Data[7]);
            this.Type_Value = Byte.Parse(_Data[8]);
            this.FloatCount = _Data[9];
            this.Set_Scale(float.Parse(_Data[10]), float.Parse(_Data[11]), float.Parse(_Data[12]), float.Parse(_Data[13]));
            this.Set_Scale_Graph(float.Parse(_Data[14]), float.Parse(_Data[15]));
            this.Graph_Color = ColorTranslator.FromHtml(_Data[16]);
            this.Bit_Group = Byte.Parse(_Data[17]);
        }
        #endregion
    }
}
