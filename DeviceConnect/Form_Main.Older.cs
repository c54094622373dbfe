/*
 * Runs the main window of a device connection tool: five read rows, one write row, connection
 * settings for the target unit, and details of a chosen Ethernet adapter. The constructor builds
 * parallel arrays over the designer's row controls and creates the static MyDevice from the form's
 * default IP, port and unit numbers. Enabling a row makes or updates an ItemData in
 * Array_ItemData_PV. The non-null entries are then packed into the static Array_Item, and
 * Flag_Change_Item is raised for code that polls it. The connect toggle pushes the current
 * settings into MyDevice and calls Connect or DisConnect, and the Send button parses one value per
 * data type and calls the matching Send_Write_ method. On each Timer_Load tick the row values, the
 * measured tick period, the scan time and the connection status are copied onto the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;                       //=== For IPv4, IPv6へアクセスする
using System.Net.Sockets;
using System.Net.NetworkInformation;    //=== For デバイス情報を取得する
using System.IO.Ports;

namespace DeviceConnect
{
    public partial class Form_Main : Form
    {
        /* 定数宣言_Start */
           /* 製品版数情報_Start => */
           private const string Name_Soft = "DeviceConnector";      //=== ソフト名
           /// <summary>
           /// Joined with Name_Soft and Name_Other into the window title in the constructor.
           /// </summary>
           private const string Name_Ver = "Ver 1.0.2.0";           //=== バージョン
           private const string Name_Other = "Basic";               //=== その他の詳細
           /* <= 製品版数情報_Start */
           public static int Count_Base = 1;                        //=== 変数をセットする配列の数
        /* 定数宣言_End */  

        /* オブジェクト宣言_Start */
           /* ActualDevice_Start => */
           public static ItemData[] Array_Item;                     //=== ItemData型配列：Items
           /// <summary>
           /// Created once in the constructor and never replaced; the timer tick reads its Status
           /// and Count_Time_Scan on every tick.
           /// </summary>
           public static Device MyDevice;                           //=== 装置ClassのインスタンスMyDevice
           public static object Lock_Base;

           public static string[] Array_FolderPass;                 //=== 使っていない
           public static string[] Array_Name;                       //=== 使っていない
           /* <= ActualDevice_End */
        /* オブジェクト宣言_End */

        /* Flag宣言 _Start */
           public static bool Flag_Initial = false;                 //=== アイテムの初期化要求フラグ
           /// <summary>
           /// Set to true at the end of Change_Check_Enable, after Array_Item has been rebuilt;
           /// nothing in this class sets it back to false.
           /// </summary>
           public static bool Flag_Change_Item = false;             //=== プロトコル内部で使用するアイテムの変更要求フラグ
           /// <summary>
           /// Mirrors Check_Connect.Checked and is updated first in Check_Connect_CheckedChanged.
           /// </summary>
           public static bool Flag_Try_Connect = false;             //=== プロトコルの接続要求フラグ
        /* Flag宣言 _End */

        /* ローカル変数宣言_Start */
           private static ItemData[] Array_ItemData_PV;             //=== Form上の現在値データ配列
           /// <summary>
           /// These arrays and Array_ItemData_PV run in parallel: index i of each one is the same
           /// read row, filled in row order 00 to 04 by Set_Array_Controls.
           /// </summary>
           private static ComboBox[] Array_CBox_Type;               //=== データ型をFormから選択するコンボボックス配列
           private static ComboBox[] Array_CBox_Address_Type;       //=== 使用するアドレスタイプをFormから選択するコンボボックス配列
           private static TextBox[] Array_TBox_Address_No;          //=== 使用するアドレスNoをFormから入力するテキストボックス配列
           private static Label[] Array_Label_Value;                //=== アドレスの現在値を表示するラベル配列
           private static CheckBox[] Array_Check_Enable;            //=== Form上の現在値の有効チェックをするチェックボックス配列
           /// <summary>
           /// The timer tick shows the time between this and Time_Load_End, then resets it, so
           /// Label_03 shows the real tick period.
           /// </summary>
           private static DateTime Time_Load_Start = DateTime.Now;  //=== 装置の読み込み時間を計算する為の時間変数Start
           private static DateTime Time_Load_End = DateTime.Now;    //=== 装置の読み込み時間を計算する為の時間変数End

           /// <summary>
           /// Holds only Ethernet adapters, in the same order as the CBox_NetAdapter items, so a
           /// combo index is also an index into this array.
           /// </summary>
           private NetworkInterface[] Array_MyNetInterface;         //=== アダプター情報取得のためのNetworkInterface配列 
           public static NetworkInterface MyNetInterface;           //=== 通信に使用するアダプター情報保存用のNetworkInterface
           /// <summary>
           /// Written in the adapter selection handler, where it ends up holding the last unicast
           /// address of the chosen adapter.
           /// </summary>
           public static IPAddress MyNetInterface_IP;               //=== MyNetInterfaceのIPアドレスを保存するIPAddress型変数

           /// <summary>
           /// Kept so that a visible version window is brought to the front instead of being opened
           /// twice.
           /// </summary>
           private Form_Version MyVersion;                          //=== バージョン情報表示用Form
        /* ローカル変数宣言_End */

           public static int Count_Item
           {
               // Returns 0 while Array_Item is null, so callers can test Count_Item > 0 without a
               // null check of their own.
               get
               {

                   if (Array_Item != null)
                   {
                       return Array_Item.Length;
                   }
                   else
                   {
                       return 0;
                   }
               }

           }

        //データ宣言_End

        /* コンストラクタ_Start */
           public Form_Main()
           {
               // Must run first, because every control field is null until it runs and all the
               // steps below read or change those controls.
               InitializeComponent();

               this.Text = Name_Soft + " " + Name_Ver + " " + Name_Other;

               // Fills the combo boxes before any handler that reads them is attached, and hooks
               // Change_Check_Enable to the five enable buttons.
               Set_Array_Controls();

               Lock_Base = new object();

               string[] str = new string[6];
               //===１．IPアドレスを変換してセット
               StringBuilder sb = new StringBuilder();
               sb.Append(TBox_IP_00.Text);
               sb.Append(".");
               sb.Append(TBox_IP_01.Text);
               sb.Append(".");
               sb.Append(TBox_IP_02.Text);
               sb.Append(".");
               sb.Append(TBox_IP_03.Text);

               str[0] = sb.ToString();
               sb = null;
               //===２．ポートをセット
               str[1] = TBox_Port.Text;
               //===３．装置NoをセットNetWork,PC,IO,Unit
               str[2] = TBox_No_NetWork.Text;
               str[3] = TBox_No_PC.Text;
               str[4] = TBox_No_IO_A.Text;
               str[5] = TBox_No_Unit.Text;

               // These start values are overwritten through the Set_ methods each time the connect
               // button is checked.
               MyDevice = new Device(str);

               str = null;
               //===４．各文字限定のPress登録
               TBox_No_PC.KeyPress += new KeyPressEventHandler(Input_TextBox);
               // Input_TextBox lets only hex digits and backspace through, and the MaxLength of 2
               // set below keeps each box to one byte, which matches the base-16 conversions done
               // on connect.
               TBox_No_IO_A.KeyPress += new KeyPressEventHandler(Input_TextBox);
               TBox_No_IO_B.KeyPress += new KeyPressEventHandler(Input_TextBox);
               TBox_No_Unit.KeyPress += new KeyPressEventHandler(Input_TextBox);
               TBox_No_NetWork.KeyPress += new KeyPressEventHandler(Input_TextBox);

               TBox_No_PC.MaxLength = 2;
               TBox_No_IO_A.MaxLength = 2;
               TBox_No_IO_B.MaxLength = 2;
               TBox_No_Unit.MaxLength = 2;
               TBox_No_NetWork.MaxLength = 2;
               //===５．アダプター情報
                   //--情報収集
               Array_MyNetInterface = GetNetInterface();
               // GetNetInterface returns null when there is no Ethernet adapter; the combo then
               // stays empty and MyNetInterface stays null.
               if (Array_MyNetInterface != null)
               {
                   for (int i = 0; i < Array_MyNetInterface.Length; i++)
                   {
                       // Item text looks like "[0]:<adapter description>", and the bracketed
                       // number is the index into Array_MyNetInterface.
                       CBox_NetAdapter.Items.Add("[" + i.ToString() + "]:" + Array_MyNetInterface[i].Description);
                   }

                    MyNetInterface = Array_MyNetInterface[0];

                   // Setting the index raises SelectedIndexChanged, which fills the adapter labels
                   // and MyNetInterface_IP before the form is shown.
                   CBox_NetAdapter.SelectedIndex = 0;
               }
           
               //--メニューイベント追加

               MenuItem_025.CheckedChanged += new EventHandler(MenuItem_Checked);
               // All four period items share one handler. They are hooked after
               // InitializeComponent, so the designer's Checked = true on MenuItem_100 raises no
               // event. That leaves Timer_Load at the Windows Forms default Interval of 100 ms,
               // which matches the checked item.
               MenuItem_050.CheckedChanged += new EventHandler(MenuItem_Checked);
               MenuItem_100.CheckedChanged += new EventHandler(MenuItem_Checked);
               MenuItem_200.CheckedChanged += new EventHandler(MenuItem_Checked);

           }         //=== コンストラクタ
        /* コンストラクタ_End */

        #region メソッド

            /* Form_Main内メソッド_Start */
            
                //＝＝＝　NIC　＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝

            private NetworkInterface[] GetNetInterface()
            {
                // Lists every adapter on the machine; only the Ethernet type is kept below, so
                // wireless and loopback adapters are dropped.
                NetworkInterface[] tmparray = NetworkInterface.GetAllNetworkInterfaces();

                List<NetworkInterface> listarray = new List<NetworkInterface>();

                for (int i = 0; i < tmparray.Length; i++)
                {
                    if (tmparray[i].NetworkInterfaceType
                                   == NetworkInterfaceType.Ethernet)
                    {
                        listarray.Add(tmparray[i]);
                    }
                }

                tmparray = null;

                // Returns null instead of an empty array when nothing matches, so callers must
                // check for null.
                if (listarray.Count > 0)
                {
                    return listarray.ToArray();
                }

                return null;
            
            }

            private void Set_Array_Controls()
            {
                // Five entries per device, all null at first; a row gets an ItemData only once its
                // enable button is turned on.
                Array_ItemData_PV = new ItemData[Count_Base * 5];               //=== 1装置当たり5個のユニットを参照する。

                Array_CBox_Type = new ComboBox[Count_Base * 5];                 //=== 1装置当たり5個のユニットを見る為の設定
                // Only indexes 0 to 4 are assigned, which fills the arrays exactly while
                // Count_Base is 1.
                Array_CBox_Type[0] = CBox_Type_00;                              //=== コンボボックス辺りのユニットを見る為の設定
                Array_CBox_Type[1] = CBox_Type_01;
                Array_CBox_Type[2] = CBox_Type_02;
                Array_CBox_Type[3] = CBox_Type_03;
                Array_CBox_Type[4] = CBox_Type_04;

                int n = Array_CBox_Type.Length;
                for (int i = 0; i < n; i++)
                {
                    // A list position is a data-type code. SelectedIndex is passed on as the
                    // ItemData type and Type_Value, so these six entries must keep this order.
                    Array_CBox_Type[i].Items.Add("[0]:Bit");                    //=== bit型の配列を読み込む
                    Array_CBox_Type[i].Items.Add("[1]:16Bit 整数/符号無");      //=== uint16型の配列を読み込む
                    Array_CBox_Type[i].Items.Add("[2]:16Bit 整数/符号有");      //=== int16型の配列を読み込む
                    Array_CBox_Type[i].Items.Add("[3]:32Bit 整数/符号無");      //=== uint32型の配列を読み込む
                    Array_CBox_Type[i].Items.Add("[4]:32Bit 整数/符号有");      //=== int32型の配列を読み込む
                    Array_CBox_Type[i].Items.Add("[5]:32Bit 単精度浮動小数点");//=== float型の配列を読み込む
                    Array_CBox_Type[i].SelectedIndex = 0;
                }

                // Same list in the same order, because Btn_Send_Click switches on this combo's
                // SelectedIndex as cases 0 to 5.
                CBox_Type_Send.Items.Add("[0]:Bit");                    //=== bit型の配列を読み込む
                CBox_Type_Send.Items.Add("[1]:16Bit 整数/符号無");      //=== uint16型の配列を読み込む
                CBox_Type_Send.Items.Add("[2]:16Bit 整数/符号有");      //=== int16型の配列を読み込む
                CBox_Type_Send.Items.Add("[3]:32Bit 整数/符号無");      //=== uint32型の配列を読み込む
                CBox_Type_Send.Items.Add("[4]:32Bit 整数/符号有");      //=== int32型の配列を読み込む
                CBox_Type_Send.Items.Add("[5]:32Bit 単精度浮動小数点");//=== float型の配列を読み込む
                CBox_Type_Send.SelectedIndex = 0;

                Array_CBox_Address_Type = new ComboBox[Count_Base * 5];

                Array_CBox_Address_Type[0] = CBox_Address_Type_00;
                Array_CBox_Address_Type[1] = CBox_Address_Type_01;
                Array_CBox_Address_Type[2] = CBox_Address_Type_02;
                Array_CBox_Address_Type[3] = CBox_Address_Type_03;
                Array_CBox_Address_Type[4] = CBox_Address_Type_04;

                n = Array_CBox_Address_Type.Length;
                for (int i = 0; i < n; i++)
                {
                    // The item text itself, not its index, is passed to ChangeData.Change,
                    // ItemData and Set_Address; index 0 ("R") is the default choice.
                    Array_CBox_Address_Type[i].Items.Add("R");
                    Array_CBox_Address_Type[i].Items.Add("B");
                    Array_CBox_Address_Type[i].Items.Add("MR");
                    Array_CBox_Address_Type[i].Items.Add("LR");
                    Array_CBox_Address_Type[i].Items.Add("CR");
                    Array_CBox_Address_Type[i].Items.Add("CM");
                    Array_CBox_Address_Type[i].Items.Add("DM");
                    Array_CBox_Address_Type[i].Items.Add("EM");
                    Array_CBox_Address_Type[i].Items.Add("FM");
                    Array_CBox_Address_Type[i].Items.Add("ZF");
                    Array_CBox_Address_Type[i].Items.Add("W");
                    Array_CBox_Address_Type[i].Items.Add("TN");
                    Array_CBox_Address_Type[i].Items.Add("TS");
                    Array_CBox_Address_Type[i].Items.Add("CN");
                    Array_CBox_Address_Type[i].Items.Add("CS");
                    Array_CBox_Address_Type[i].SelectedIndex = 0;
                }

                // Same address types as the read rows; the chosen text goes straight to the
                // Send_Write_ methods.
                CBox_Address_Type_Send.Items.Add("R");
                CBox_Address_Type_Send.Items.Add("B");
                CBox_Address_Type_Send.Items.Add("MR");
                CBox_Address_Type_Send.Items.Add("LR");
                CBox_Address_Type_Send.Items.Add("CR");
                CBox_Address_Type_Send.Items.Add("CM");
                CBox_Address_Type_Send.Items.Add("DM");
                CBox_Address_Type_Send.Items.Add("EM");
                CBox_Address_Type_Send.Items.Add("FM");
                CBox_Address_Type_Send.Items.Add("ZF");
                CBox_Address_Type_Send.Items.Add("W");
                CBox_Address_Type_Send.Items.Add("TN");
                CBox_Address_Type_Send.Items.Add("TS");
                CBox_Address_Type_Send.Items.Add("CN");
                CBox_Address_Type_Send.Items.Add("CS");
                CBox_Address_Type_Send.SelectedIndex = 0;
               
                Array_TBox_Address_No = new TextBox[Count_Base * 5];            //=== Form上の現在値の初期化

                Array_TBox_Address_No[0] = TBox_Address_No_00;
                Array_TBox_Address_No[1] = TBox_Address_No_01;
                Array_TBox_Address_No[2] = TBox_Address_No_02;
                Array_TBox_Address_No[3] = TBox_Address_No_03;
                Array_TBox_Address_No[4] = TBox_Address_No_04;

                n = Array_TBox_Address_No.Length;
                for (int i = 0; i < n; i++)
                {
                    // Replaces the designer's placeholder text "123456789" with "0" in each read
                    // row.
                    Array_TBox_Address_No[i].Text = "0";
                }
                TBox_Address_No_Send.Text = "0";
                TBox_Value_Send.Text = "0";

                Array_Label_Value = new Label[Count_Base * 5];                  //=== Form上の現在値の初期化
                Array_Label_Value[0] = Label_Value_00;
                Array_Label_Value[1] = Label_Value_01;
                Array_Label_Value[2] = Label_Value_02;
                Array_Label_Value[3] = Label_Value_03;
                Array_Label_Value[4] = Label_Value_04;

                Array_Check_Enable = new CheckBox[Count_Base * 5];              //=== Form上の現在値の初期化  
                Array_Check_Enable[0] = Check_Enable_00;
                Array_Check_Enable[1] = Check_Enable_01;
                Array_Check_Enable[2] = Check_Enable_02;
                Array_Check_Enable[3] = Check_Enable_03;
                Array_Check_Enable[4] = Check_Enable_04;

                n = Array_Check_Enable.Length;
                for (int i = 0; i < n; i++)
                {
                    // Hooked after the combos are set up; the designer leaves every enable button
                    // unchecked, so no row is active at start.
                    Array_Check_Enable[i].CheckedChanged += new EventHandler(Change_Check_Enable);
                }

            }

            private void Change_Check_Enable(Object sender, EventArgs e)    //=== CheckBoxが変更された場合イベント
            {
                // Only the five enable buttons are wired to this handler, so the cast holds.
                CheckBox Check = (CheckBox)sender;

                // The index stays 0 if the sender is not found in Array_Check_Enable.
                int index = 0;
                int count = Array_Check_Enable.Length;
                bool flag = Check.Checked;

                for (int i = 0; i < count; i++)
                {
                    if (Check == Array_Check_Enable[i]) { index = i; break; }
                }


                //=== 6. 宣言チェック
                if (flag)
                {

                    //＝＝＝＝ PCからのアクセス
                    if (ChangeData.Change(Array_CBox_Address_Type[index].Text, Array_TBox_Address_No[index].Text) == null)
                    {
                        // Turning on a row whose address type and number ChangeData.Change rejects
                        // (returns null) shows a warning and unchecks the button. Setting Checked
                        // to false runs this handler again with flag false, which paints the row
                        // OFF and clears its ItemData, so this outer call only has to return.
                        MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        Check.Checked = false;
                        return;
                    }

                }

                if (flag)
                {
                    // The ON look is orange with black text, and the row's value label turns lime.
                    Check.BackColor = Color.Orange;
                    Check.ForeColor = Color.Black;
                    Check.Text = "[ON]";
                    Array_Label_Value[index].ForeColor = Color.Lime;

                }
                else
                {
                    Check.BackColor = Color.Black;
                    Check.ForeColor = Color.White;
                    Check.Text = "[OFF]";
                    Array_Label_Value[index].ForeColor = Color.White;
                }


                // Rebuilds every row, not only the toggled one. A checked row that already has an
                // ItemData is updated in place, so Array_Item still holds the same object. A newly
                // checked row gets a new ItemData, and an unchecked row becomes null.
                for (int i = 0; i < Array_Check_Enable.Length; i++)
                {
                    if (Array_Check_Enable[i].Checked)
                    {
                        if (Array_ItemData_PV[i] != null)
                        {
                            Array_ItemData_PV[i].Type_Value = (byte)Array_CBox_Type[i].SelectedIndex;
                            Array_ItemData_PV[i].Set_Address(Array_CBox_Address_Type[i].Text, Array_TBox_Address_No[i].Text);
                        }
                        else
                        {
                            Array_ItemData_PV[i] = new ItemData(Array_CBox_Address_Type[i].Text, Array_TBox_Address_No[i].Text, Array_CBox_Type[i].SelectedIndex);
                        }
                    }
                    else
                    {
                        Array_ItemData_PV[i] = null;
                    }
                }

                // Locks the type, address type and address number of an enabled row, so its
                // ItemData always matches what the row displays.
                Array_CBox_Type[index].Enabled = !flag;
                Array_CBox_Address_Type[index].Enabled = !flag;
                Array_TBox_Address_No[index].Enabled = !flag;


                count = 0;
                index = 0;

                for (int i = 0; i < Array_ItemData_PV.Length; i++)
                {
                    if (Array_ItemData_PV[i] != null)
                    {
                        count++;


                    }
                }

                // Packs the non-null rows into Array_Item in row order. For example, with rows 0,
                // 2 and 4 on, count is 3 and Array_Item becomes [PV0, PV2, PV4]. A new array is
                // made only when the count changes; otherwise the existing array is overwritten in
                // place.
                if (count > 0)
                {
                    if (Count_Item != count)
                    {
                        Array_Item = null;
                        Array_Item = new ItemData[count];

                    }

                    int now = 0;
                    // The loop ends because exactly count non-null entries exist, so index never
                    // runs past the last one that is set.
                    while (now < count)
                    {
                        if (Array_ItemData_PV[index] != null)
                        {
                            Array_Item[now] = Array_ItemData_PV[index];
                            now++;

                        }
                        index++;
                    }
                }
                else
                {
                    // With no row enabled, Array_Item is null and Count_Item reads 0.
                    Array_Item = null;
                }

                // Raised on every toggle, including when the toggle leaves no row active.
                Flag_Change_Item = true;
            }         //=== MT:CHECK CHANGE

            private void Btn_Close_Click(object sender, EventArgs e)        //=== 終了ボタンのClickイベント
            {
                // Close and Dispose end this form, and Application.Exit then stops the message
                // loop.
                Close();
                Dispose();
                Application.Exit();
            }

            private void Check_Connect_CheckedChanged(object sender, EventArgs e)   //=== プロトコル接続ボタンのChanedイベント
            {
                Flag_Try_Connect = Check_Connect.Checked;

                // Locks the target address, the unit numbers and the adapter choice while a
                // connection is requested, so the values sent to MyDevice match what the form
                // shows.
                TBox_IP_00.Enabled = !Flag_Try_Connect;
                TBox_IP_01.Enabled = !Flag_Try_Connect;
                TBox_IP_02.Enabled = !Flag_Try_Connect;
                TBox_IP_03.Enabled = !Flag_Try_Connect;
                TBox_Port.Enabled = !Flag_Try_Connect;
                TBox_No_PC.Enabled = !Flag_Try_Connect;
                TBox_No_NetWork.Enabled = !Flag_Try_Connect;
                TBox_No_IO_A.Enabled = !Flag_Try_Connect;
                TBox_No_IO_B.Enabled = !Flag_Try_Connect;
                TBox_No_Unit.Enabled = !Flag_Try_Connect;
                CBox_NetAdapter.Enabled = !Flag_Try_Connect;

                // Pads each unit number to two hex digits: "" becomes "00" and "3" becomes "03".
                // Joining IO_A and IO_B therefore always gives four digits.
                if (TBox_No_IO_A.Text == "") { TBox_No_IO_A.Text = "00"; }
                else if (TBox_No_IO_A.Text.Length < 2) { TBox_No_IO_A.Text = "0" + TBox_No_IO_A.Text; }

                if (TBox_No_IO_B.Text == "") { TBox_No_IO_B.Text = "00"; }
                else if (TBox_No_IO_B.Text.Length < 2) { TBox_No_IO_B.Text = "0" + TBox_No_IO_B.Text; }

                if (TBox_No_PC.Text == "") { TBox_No_PC.Text = "00"; }
                else if (TBox_No_PC.Text.Length < 2) { TBox_No_PC.Text = "0" + TBox_No_PC.Text; }

                if (TBox_No_Unit.Text == "") { TBox_No_Unit.Text = "00"; }
                else if (TBox_No_Unit.Text.Length < 2) { TBox_No_Unit.Text = "0" + TBox_No_Unit.Text; }

                if (TBox_No_NetWork.Text == "") { TBox_No_NetWork.Text = "00"; }
                else if (TBox_No_NetWork.Text.Length < 2) { TBox_No_NetWork.Text = "0" + TBox_No_NetWork.Text; }

                if (Flag_Try_Connect)
                {
                    // The button text swaps between "Try Connect" and "Try DisConnect" on two
                    // lines, to show what the next click will do.
                    Check_Connect.Text = "Try\r\nDisConnect";

                    if (MyDevice != null)
                    {
                        int count = 0, now;

                        // Builds Array_Item from the enabled rows in the same way as
                        // Change_Check_Enable, but always makes a new array. With no rows on, the
                        // result is an empty array, not null; Count_Item is 0 in both cases.
                        for (now = 0; now < Array_ItemData_PV.Length; now++)
                        {
                            if (Array_ItemData_PV[now] != null) { count++; }
                        }

                        Array_Item = null;
                        Array_Item = new ItemData[count];

                        count = 0;

                        for (now = 0; now < Array_ItemData_PV.Length; now++)
                        {
                            if (Array_ItemData_PV[now] != null)
                            {
                                Array_Item[count] = Array_ItemData_PV[now];
                                count++;
                            }
                        }

                        //===２．IPアドレスを変換してセット
                        StringBuilder sb = new StringBuilder();
                        sb.Append(TBox_IP_00.Text);
                        sb.Append(".");
                        sb.Append(TBox_IP_01.Text);
                        sb.Append(".");
                        sb.Append(TBox_IP_02.Text);
                        sb.Append(".");
                        sb.Append(TBox_IP_03.Text);

                        MyDevice.Set_IP(sb.ToString());                                  //=== ＩＰアドレスをMyDeviceに転送
                        sb = null;

                        MyDevice.Set_Port(TBox_Port.Text);                               //=== packet転送先Portをセットする

                        // Each number is parsed as base 16, so "FF" gives 255 and "0a" gives 10.
                        MyDevice.Set_NetWork(Convert.ToByte(TBox_No_NetWork.Text, 16));  //=== この装置のNoNetWorkを16進変換してMyDeviceに転送
                        // IO_A and IO_B are joined before parsing, so "03" with "FF" gives "03FF",
                        // which is 0x03FF = 1023.
                        MyDevice.Set_No_IO(Convert.ToInt32(TBox_No_IO_A.Text + TBox_No_IO_B.Text, 16));    //=== この装置のNoIOをMyDevice
                        MyDevice.Set_No_PC(Convert.ToByte(TBox_No_PC.Text, 16));         //=== このPCのNoPCを16進変換してMyDeviceに転送
                        MyDevice.Set_No_Unit(Convert.ToByte(TBox_No_Unit.Text, 16));     //=== この装置のNoUnitを16進変換してMyDeviceに転送

                        // Called only after every setter above, so the connection uses the values
                        // just read from the form.
                        MyDevice.Connect();                                              //＝＝プロトコルクラス内の接続メソッドを呼ぶ
                    }
                }
                else
                {
                   Check_Connect.Text = "Try\r\nConnect";

                    // Called on every uncheck; only the connect path checks MyDevice for null
                    // first.
                    MyDevice.DisConnect();

                }
            }

            private void Btn_Send_Click(object sender, EventArgs e)         //=== Sendボタンの処理
            {
                if (MyDevice != null)
                {
                    //===２．IPアドレスを変換してセット
                    StringBuilder sb = new StringBuilder();
                    sb.Append(TBox_IP_00.Text);
                    sb.Append(".");
                    sb.Append(TBox_IP_01.Text);
                    sb.Append(".");
                    sb.Append(TBox_IP_02.Text);
                    sb.Append(".");
                    sb.Append(TBox_IP_03.Text);

                    // The IP and port are pushed again from the form before every write; the unit
                    // numbers are not, so the values from the last connect still apply to them.
                    MyDevice.Set_IP(sb.ToString());                                  //=== ＩＰアドレスをMyDeviceに転送
                    sb = null;

                    MyDevice.Set_Port(TBox_Port.Text);                               //=== packet転送先Portをセットする

                    // The address type text and the address number text are passed on unparsed.
                    string type_address = CBox_Address_Type_Send.Text;    //=== アドレスタイプをFormから読み取り
                    string no_address = TBox_Address_No_Send.Text;        //=== アドレスNoをFormから読み取り
                    // The index 0 to 5 follows the list order built in Set_Array_Controls.
                    int type_data = CBox_Type_Send.SelectedIndex;              //=== データタイプをFormから読み取り

                    // Defaults are zero or false, so for Bit an entry of "0" leaves value_bool
                    // false.
                    ushort value_ushort = new ushort();
                    short value_short = new short();
                    uint value_uint = new uint();
                    int value_int = new int();
                    float value_float = new float();
                    bool value_bool = new bool();

                    switch (type_data)                                                //=== データ型別
                    {
                        case 0:           //bit

                            // For Bit, any nonzero integer writes true. Text that does not
                            // parse is warned of and nothing is written.
                            try { value_int = int.Parse(TBox_Value_Send.Text); }
                            catch { MessageBox.Show("書き込む値が不正です", "", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
                            // For example "5" and "-1" both write true, and "0" writes false.
                            if (value_int != 0) value_bool = true;

                            MyDevice.Send_Write_Bit(type_address, no_address, value_bool);
                            break;

                        case 1:           //ushort
                            // Each type warns and sends nothing when parsing fails or the value is
                            // out of range for the type.
                            try { value_ushort = ushort.Parse(TBox_Value_Send.Text); }
                            catch { MessageBox.Show("書き込む値が不正です", "", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                            MyDevice.Send_Write_Ushort(type_address, no_address, value_ushort);
                            break;

                        case 2:           //short
                            try { value_short = short.Parse(TBox_Value_Send.Text); }
                            catch { MessageBox.Show("書き込む値が不正です", "", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                            MyDevice.Send_Write_Short(type_address, no_address, value_short);
                            break;

                        case 3:           //uint
                            try { value_uint = uint.Parse(TBox_Value_Send.Text); }
                            catch { MessageBox.Show("書き込む値が不正です", "", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                            MyDevice.Send_Write_Uint(type_address, no_address, value_uint);
                            break;

                        case 4:           //int
                            try { value_int = int.Parse(TBox_Value_Send.Text); }
                            catch { MessageBox.Show("書き込む値が不正です", "", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                            MyDevice.Send_Write_Int(type_address, no_address, value_int);
                            break;

                        case 5:           //float
                            try { value_float = float.Parse(TBox_Value_Send.Text); }
                            catch { MessageBox.Show("書き込む値が不正です", "", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                            MyDevice.Send_Write_Float(type_address, no_address, value_float);
                            break;

                        // An index outside 0 to 5, such as -1 when nothing is selected, returns
                        // without sending anything.
                        default:
                            return;

                    }
             

                }
            }

            private void Timer_Load_Tick(object sender, EventArgs e)
            {
                // Shows the real time between ticks in whole milliseconds; at a 100 ms interval it
                // reads about 100, or more when the UI thread is busy.
                Time_Load_End = DateTime.Now;

                Label_03.Text = (Time_Load_End - Time_Load_Start).TotalMilliseconds.ToString("F0");

                // Reset after the display update, so the next tick measures from this point.
                Time_Load_Start = DateTime.Now;
                //=== スレッド実行時間の表示

                if (Count_Item > 0)
                {
                    // Rows whose entry is null keep their last shown text; any exception while
                    // reading Value_string is swallowed, and the rest of the tick still runs.
                    try
                    {
                        if (Array_ItemData_PV[0] != null)
                        {
                            Label_Value_00.Text = Array_ItemData_PV[0].Value_string;
                        }

                        if (Array_ItemData_PV[1] != null)
                        {
                            Label_Value_01.Text = Array_ItemData_PV[1].Value_string;
                        }

                        if (Array_ItemData_PV[2] != null)
                        {
                            Label_Value_02.Text = Array_ItemData_PV[2].Value_string;
                        }

                        if (Array_ItemData_PV[3] != null)
                        {
                            Label_Value_03.Text = Array_ItemData_PV[3].Value_string;
                        }

                        if (Array_ItemData_PV[4] != null)
                        {
                            Label_Value_04.Text = Array_ItemData_PV[4].Value_string;
                        }
                    }
                    catch { }
                }

                // Shown next to the [Scan] label, rounded to whole units.
                Label_01.Text = MyDevice.Count_Time_Scan.ToString("F0");

                //===プロトコルの状態を表示

                if (Label_Connect.Text != MyDevice.Status)
                {
                    // Assigned only when the status text changes, which avoids repainting the
                    // label on every tick.
                    Label_Connect.Text = MyDevice.Status;
                }

                // Matched against three exact status strings; any other text leaves the previous
                // background colour unchanged.
                if (MyDevice.Status == "△ 処理中")
                {
                    if(Label_Connect.BackColor != System.Drawing.Color.Yellow)
                    {Label_Connect.BackColor = System.Drawing.Color.Yellow;}
                }
                else if (MyDevice.Status == "● 接続中")
                {
                    if (Label_Connect.BackColor != System.Drawing.Color.Lime) 
                    { Label_Connect.BackColor = System.Drawing.Color.Lime; }
                }
                else if (MyDevice.Status == "× 未接続")
                {
                    if (Label_Connect.BackColor != System.Drawing.Color.White) 
                    { Label_Connect.BackColor = System.Drawing.Color.White; }
                }
                



            }

            private void Input_TextBox(object sender, KeyPressEventArgs e)  //=== テキストボックスに入力できる文字を0～9, A～F, a～f, BackSpaceとする
            {
                // Only these letters are allowed besides the digits, so both upper- and lowercase
                // hex can be typed.
                char[] arrayA = { 'A', 'B', 'C', 'D', 'E', 'F', 'a', 'b', 'c', 'd', 'e', 'f' };
                bool result = true;

                // A digit or backspace (0x08) returns early with Handled left false, so the key
                // goes through.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || 0x08 == (byte)e.KeyChar)
                {
                    result = false;
                    return;
                }
                else
                {
                    for (int i = 0; i <= arrayA.Length - 1; i++)
                    {
                        if (e.KeyChar == arrayA[i])
                        {
                            result = false;

                            break;
                        }
                    }
                }
                // Handled = true drops the key; for example 'G' is dropped, while 'c' is kept.
                e.Handled = result;
            }
       
        //＝＝＝　Menuイベント　＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝

            private void connectCToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // Setting Checked raises CheckedChanged, so Check_Connect_CheckedChanged does the
                // work; no event fires if the box is already checked.
                Check_Connect.Checked = true;
            }

            private void disConnectDToolStripMenuItem_Click(object sender, EventArgs e)
            {
                Check_Connect.Checked = false;
            }

            private void exitToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // Ends the message loop directly, without the Close and Dispose calls of the Close
                // button.
                Application.Exit();
            }

            private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // A version window that the user has closed is no longer visible, so it is
                // disposed and replaced with a new one; a window that is still open is just
                // brought to the front.
                if (MyVersion != null)
                {
                    if (MyVersion.Visible)
                    {
                        MyVersion.BringToFront();
                    }
                    else
                    {
                        MyVersion.Dispose();
                        MyVersion = null;
                        MyVersion = new Form_Version();
                        MyVersion.Show();
                    }
                }
                else
                {
                    MyVersion = new Form_Version();
                    MyVersion.Show();
                }
 
            }

        //＝＝＝　Adapterコンボボックス選択　＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝

            private void CBox_NetAdapter_SelectedIndexChanged(object sender, EventArgs e)
            {
                // SelectedIndex is -1 when nothing is selected, and then no label is updated.
                if (CBox_NetAdapter.SelectedIndex >= 0)
                {
                    // Valid because the combo items were added in the same order as
                    // Array_MyNetInterface.
                    MyNetInterface = Array_MyNetInterface[CBox_NetAdapter.SelectedIndex];

                    IPInterfaceProperties prNet = MyNetInterface.GetIPProperties();

                    UnicastIPAddressInformationCollection UnicastIPInfoCol
                                                        = prNet.UnicastAddresses;

                    // Every unicast address overwrites the same labels and MyNetInterface_IP, so
                    // the last address in the collection is the one kept.
                    foreach (UnicastIPAddressInformation UniIPInfo in UnicastIPInfoCol)
                    {
                        MyNetInterface_IP = UniIPInfo.Address;

                        Label_Adapter_IP.Text = UniIPInfo.Address.ToString();
                        Label_Adapter_Subnet.Text = UniIPInfo.IPv4Mask.ToString();

                    }



                    //----------------------------------------------------------//
                    // MACアドレス取得
                    //----------------------------------------------------------//
                    byte[] mac = MyNetInterface.GetPhysicalAddress().GetAddressBytes();
                    // Writes each byte as two uppercase hex digits joined by colons, for example
                    // bytes 0A 1B 2C give "0A:1B:2C"; an empty address gives "".
                    string sMAC = string.Empty;
                    for (int i = 0; i < mac.Length; i++)
                    {
                        if (i < mac.Length - 1) sMAC += mac[i].ToString("X2") + ":";
                        else sMAC += mac[i].ToString("X2");
                    }
                    Label_Adapter_MAC.Text = sMAC;
                    mac = null;
                    sMAC = null;
                    //----------------------------------------------------------//
                    // ゲートウェイ 取得
                    //----------------------------------------------------------//
                    if (prNet.GatewayAddresses.Count > 0) Label_Adapter_Gateway.Text = prNet.GatewayAddresses[0].Address.ToString();
                    else Label_Adapter_Gateway.Text = string.Empty;
                    //----------------------------------------------------------//
                    // DHCPサーバアドレス 取得
                    //----------------------------------------------------------//
                    IPv4InterfaceProperties prIPv4 = prNet.GetIPv4Properties();
                    // Only the first DHCP server address is shown, when DHCP is on and a server is
                    // known.
                    if (prIPv4.IsDhcpEnabled && prNet.DhcpServerAddresses.Count > 0) Label_Adapter_DHCP.Text = prNet.DhcpServerAddresses[0].ToString();
                    else Label_Adapter_DHCP.Text = "無効";
                    //----------------------------------------------------------//
                    // DNSサーバアドレス 取得
                    //----------------------------------------------------------//
                    if (prNet.DnsAddresses.Count > 0) Label_Adapter_DNS.Text = prNet.DnsAddresses[0].ToString();
                    else Label_Adapter_DNS.Text = string.Empty;


                    //----------------------------------------------------------//
                    // NIC速度取得
                    //----------------------------------------------------------//
                    long speed = MyNetInterface.Speed;
                    // The speed is in bits per second and uses the largest unit that fits:
                    // 1000000000 gives "1.0 Gbps" and 100000000 gives "100.0 Mbps".
                    if (speed >= 1000000000) Label_Adapter_Speed.Text = (speed / 1.0e+9).ToString("F1") + " Gbps";
                    else if (speed >= 1000000) Label_Adapter_Speed.Text = (speed / 1.0e+6).ToString("F1") + " Mbps";
                    else if (speed >= 1000) Label_Adapter_Speed.Text = (speed / 1000.0).ToString("F1") + " kbps";
                    else Label_Adapter_Speed.Text = speed.ToString() + " bps";
                    //----------------------------------------------------------//
                    // NIC有効 取得
                    //----------------------------------------------------------//
                    if (MyNetInterface.OperationalStatus == OperationalStatus.Up) Label_Adapter_Enable.Text = "有効";
                    else Label_Adapter_Enable.Text = "無効";
                }
                //----------------------------------------------------------//



            }

        //＝＝＝　表示周期　＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝

            private void MenuItem_Checked(object sender, EventArgs e)
            {
                // Only the four period items are wired to this handler.
                ToolStripMenuItem Item = (ToolStripMenuItem)sender;

                // Acts only when an item becomes checked. Unchecking the other items runs this
                // handler again with Checked false, which does nothing, so the calls do not loop.
                // Clicking the item that is already checked unchecks it through CheckOnClick,
                // which leaves no item checked and the interval unchanged.
                if (Item.Checked)
                {
                    if (Item == MenuItem_025)
                    {
                        MenuItem_050.Checked = false;
                        MenuItem_100.Checked = false;
                        MenuItem_200.Checked = false;

                        // Each item sets the tick interval in milliseconds, which is also how
                        // often the values and status on the form are refreshed.
                        Timer_Load.Interval = 25;
                    }
                    else if (Item == MenuItem_050)
                    {
                        MenuItem_025.Checked = false;
                        MenuItem_100.Checked = false;
                        MenuItem_200.Checked = false;
                        Timer_Load.Interval = 50;
                    }
                    else if (Item == MenuItem_100)
                    {
                        MenuItem_025.Checked = false;
                        MenuItem_050.Checked = false;
                        MenuItem_200.Checked = false;
                        Timer_Load.Interval = 100;
                    }
                    else if (Item == MenuItem_200)
                    {
                        MenuItem_025.Checked = false;
                        MenuItem_050.Checked = false;
                        MenuItem_100.Checked = false;
                        Timer_Load.Interval = 200;
                    }
                }
            }


 
        /* Form_Main内メソッド_End */

        #endregion
    }
}
