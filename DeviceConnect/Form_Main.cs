/*
 * Connects the window's controls to a shared Device object for polling and writing values. The
 * constructor first groups the five read rows into index-aligned control arrays. It then builds
 * MyDevice from the starting field texts, lists the Ethernet adapters and hooks the handlers.
 * Turning a row's enable button on or off rebuilds that row's ItemData in Array_ItemData_PV, packs
 * the non-null slots into Array_Item, hands them to MyDevice.Set_Item and raises Flag_Change_Item.
 * The connect toggle pushes the adapter, address, port and hex station numbers into MyDevice and
 * sets its Flag_Try_Connect. A UI timer then copies scan time, status text, the connection flag
 * and each row's Value_string back to the screen at the period picked from the menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using System.Windows.Forms;
using System.Drawing;
using System.Net.NetworkInformation;

namespace DeviceConnect    
{    
    public partial class Form_Main : Form    
    {        
        //*****//
        private const string Name_Soft = "DeviceConnector";
        private const string Name_Ver = "Ver 1.3.1.0";
        private const string Name_Other = "Basic";
        //*****//
        public static ItemData[] Array_Item;
        //*****//
        public static Device MyDevice;
        public static object Lock_Base;
        public static int Count_Base = 1;
        //*****//
        public static bool Flag_Initial = false;
        /// <summary>
        /// Set to true at the end of every enable-button change, after Array_Item has been rebuilt;
        /// this class never sets it back to false.
        /// </summary>
        public static bool Flag_Change_Item = false;
        /// <summary>
        /// Mirrors Check_Connect.Checked; it is copied here before the address fields are read, and
        /// the same value goes to MyDevice.Flag_Try_Connect.
        /// </summary>
        public static bool Flag_Try_Connect = false;
        //*****//
        public static string[] Array_FolderPass;
        //*****//
        public static string[] Array_Name;
        //*****//
        public static int Count_Item
        {
            // Returns 0 while Array_Item is null, so callers such as the timer can test Count_Item
            // > 0 without a separate null check; an empty array also gives 0.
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
        //*****//
        private static ItemData[] Array_ItemData_PV;
        /// <summary>
        /// These five-element arrays are index-aligned with Array_ItemData_PV: slot i of each holds
        /// read row i's value type, address kind, address number, value label and enable button, so
        /// one index found from a sender reaches the whole row.
        /// </summary>
        private static ComboBox[] Array_CBox_Type;
        private static ComboBox[] Array_CBox_Address_Type;
        private static TextBox[] Array_TBox_Address_No;
        private static Label[] Array_Label_Value;
        private static CheckBox[] Array_Check_Enable;
        //*****//
        private static DateTime Time_Load_Start = DateTime.Now;
        /// <summary>
        /// With Time_Load_Start, measures the real time between two timer ticks, which is shown in
        /// Label_03 next to the chosen period.
        /// </summary>
        private static DateTime Time_Load_End = DateTime.Now;
        //*****//
        private NetworkInterface[] Array_MyNetInterface;
        /// <summary>
        /// Starts as the first Ethernet adapter found, is replaced whenever another adapter is
        /// picked in CBox_NetAdapter, and is handed to MyDevice when a connection is tried; it
        /// stays null if no Ethernet adapter exists.
        /// </summary>
        public static NetworkInterface MyNetInterface;
        /// <summary>
        /// Holds the last unicast address listed for the selected adapter, because the selection
        /// handler overwrites it on every pass of its loop.
        /// </summary>
        public static System.Net.IPAddress MyNetInterface_IP;
        //*****//
        private Form_Version MyVersion;

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before Set_Array_Controls
        /// groups them and before the device arguments are read from the text boxes. MyDevice is
        /// therefore built from the starting texts only; what the operator types later reaches it
        /// through the connect handler.
        /// </summary>
        public Form_Main()            
        {                
            InitializeComponent();
            //*****//
            this.Text = Name_Soft + " " + Name_Ver + " " + Name_Other;

            //*****//
            Set_Array_Controls();
            //*****//            
            Lock_Base = new object();
            //*****//
            String[] String_Argument = new String[9];
            //*****//
            String_Argument[0] = "0";
            String_Argument[1] = "Keyence";
            // Slots 0 to 2 are fixed strings; slots 3 to 8 are filled from the text boxes in the
            // order address, port, network, PC, IO_A and unit, still as raw hex text at this
            // point.
            String_Argument[2] = "0";
            //*****//
            StringBuilder IP_SB = new StringBuilder();
            IP_SB.Append(TBox_IP_00.Text);
            IP_SB.Append(".");
            IP_SB.Append(TBox_IP_01.Text);
            IP_SB.Append(".");
            IP_SB.Append(TBox_IP_02.Text);
            IP_SB.Append(".");
            IP_SB.Append(TBox_IP_03.Text);
            String_Argument[3] = IP_SB.ToString();
            IP_SB = null;
            //*****//
            String_Argument[4] = TBox_Port.Text;
            //*****//
            String_Argument[5] = TBox_No_NetWork.Text;                            
            String_Argument[6] = TBox_No_PC.Text;                            
            String_Argument[7] = TBox_No_IO_A.Text;                            
            String_Argument[8] = TBox_No_Unit.Text;                                         
            //*****//
            MyDevice = new Device(String_Argument);
            String_Argument = null;
            //*****//
            TBox_No_PC.KeyPress += new KeyPressEventHandler(Input_TextBox);
            // Routes typed characters in the five station boxes through Input_TextBox, which lets
            // only hex digits and backspace through.
            TBox_No_IO_A.KeyPress += new KeyPressEventHandler(Input_TextBox);
            TBox_No_IO_B.KeyPress += new KeyPressEventHandler(Input_TextBox);
            TBox_No_Unit.KeyPress += new KeyPressEventHandler(Input_TextBox);
            TBox_No_NetWork.KeyPress += new KeyPressEventHandler(Input_TextBox);                     
            //*****//
            TBox_No_PC.MaxLength = 2;
            // Combined with the hex-only key filter, each station box holds at most two hex
            // digits, so it always fits one byte (00 to FF) when converted on connect.
            TBox_No_IO_A.MaxLength = 2;
            TBox_No_IO_B.MaxLength = 2;
            TBox_No_Unit.MaxLength = 2;
            TBox_No_NetWork.MaxLength = 2;                       
            //*****//
            Array_MyNetInterface = GetNetInterface();
            //***// 
            if (Array_MyNetInterface != null)
            {         
                // Each entry gets the prefix "[i]:" in the same order as Array_MyNetInterface, so
                // the combo's SelectedIndex can be used directly as an index into that array.
                for (int i = 0; i < Array_MyNetInterface.Length; i++)
                {
                    CBox_NetAdapter.Items.Add("[" + i.ToString() + "]:" + Array_MyNetInterface[i].Description);
                }
                MyNetInterface = Array_MyNetInterface[0];                    
                // Setting SelectedIndex raises SelectedIndexChanged, which fills the adapter
                // information labels right away; when no Ethernet adapter exists this block is
                // skipped, the combo stays empty and MyNetInterface stays null.
                CBox_NetAdapter.SelectedIndex = 0;
            }            
            //*****//
            MenuItem_025.CheckedChanged += new EventHandler(MenuItem_Checked);
            // All four period items share MenuItem_Checked, which makes them behave as one
            // exclusive group.
            MenuItem_050.CheckedChanged += new EventHandler(MenuItem_Checked);
            MenuItem_100.CheckedChanged += new EventHandler(MenuItem_Checked);
            MenuItem_200.CheckedChanged += new EventHandler(MenuItem_Checked);
        }            
        //*****//
        private NetworkInterface[] GetNetInterface()
        {
            // GetAllNetworkInterfaces returns every adapter; only those of type Ethernet are kept,
            // so wireless and loopback interfaces never appear in the list.
            NetworkInterface[] NetInterface = NetworkInterface.GetAllNetworkInterfaces();
            List<NetworkInterface> NetInterface_List = new List<NetworkInterface>();

            for (int i = 0; i < NetInterface.Length ; i++)
            {
                if (NetInterface[i].NetworkInterfaceType
                    == NetworkInterfaceType.Ethernet)
                {
                    NetInterface_List.Add(NetInterface[i]);
                }
            }
            NetInterface = null;

            // Returns null instead of an empty array when nothing matches; the constructor tests
            // for null before filling the combo.
            if (NetInterface_List.Count > 0)
            {
                return NetInterface_List.ToArray();
            }
            else
            {
                return null;
            }
        }

        //*****//
        private void Set_Array_Controls()
        {
            //*****//
            Array_ItemData_PV = new ItemData[5];
            //*****//
            Array_CBox_Type = new ComboBox[5];
            // Fixes the row order: the control named _00 is row 0 and so on, and every later loop
            // relies on this mapping.
            Array_CBox_Type[0] = CBox_Type_00;
            Array_CBox_Type[1] = CBox_Type_01;
            Array_CBox_Type[2] = CBox_Type_02;
            Array_CBox_Type[3] = CBox_Type_03;
            Array_CBox_Type[4] = CBox_Type_04;
            //*****//
            int Count = Array_CBox_Type.Length;
            //*****//
            for (int i = 0; i < Count; i++)
            {
                // The order of these entries is significant: SelectedIndex is used as the value
                // type code stored in ItemData, so index 0 is Bit up to index 5 for
                // single-precision float.
                Array_CBox_Type[i].Items.Add("[0]:Bit");
                Array_CBox_Type[i].Items.Add("[1]:16Bit 整数/符号無");
                Array_CBox_Type[i].Items.Add("[2]:16Bit 整数/符号有");
                Array_CBox_Type[i].Items.Add("[3]:32Bit 整数/符号無");
                Array_CBox_Type[i].Items.Add("[4]:32Bit 整数/符号有");
                Array_CBox_Type[i].Items.Add("[5]:32Bit 単精度浮動小数点");
                //*****//
                Array_CBox_Type[i].SelectedIndex = 0;
            }
            //*****//
            CBox_Type_Send.Items.Add("[0]:Bit");
            // Kept in the same order as the read rows because Btn_Send_Click chooses its byte
            // encoding by switching on this combo's SelectedIndex.
            CBox_Type_Send.Items.Add("[1]:16Bit 整数/符号無");
            CBox_Type_Send.Items.Add("[2]:16Bit 整数/符号有");
            CBox_Type_Send.Items.Add("[3]:32Bit 整数/符号無");
            CBox_Type_Send.Items.Add("[4]:32Bit 整数/符号有");
            CBox_Type_Send.Items.Add("[5]:32Bit 単精度浮動小数点");
            //*****//
            CBox_Type_Send.SelectedIndex = 0;
            //*****//
            Array_CBox_Address_Type = new ComboBox[5];
            Array_CBox_Address_Type[0] = CBox_Address_Type_00;
            Array_CBox_Address_Type[1] = CBox_Address_Type_01;
            Array_CBox_Address_Type[2] = CBox_Address_Type_02;
            Array_CBox_Address_Type[3] = CBox_Address_Type_03;
            Array_CBox_Address_Type[4] = CBox_Address_Type_04;
            //*****//
            Count = Array_CBox_Address_Type.Length;
            //*****//
            for (int i = 0; i < Count; i++)
            {
                // Only the item text, not its index, is read back later: ComboBox.Text goes to
                // DataChange.Change and to ItemData as the address kind.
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
                //*****//
                Array_CBox_Address_Type[i].SelectedIndex = 0;
            }
            //*****//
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
            //*****//
            CBox_Address_Type_Send.SelectedIndex = 0;
            //*****//
            Array_TBox_Address_No = new TextBox[5];
            Array_TBox_Address_No[0] = TBox_Address_No_00;
            Array_TBox_Address_No[1] = TBox_Address_No_01;
            Array_TBox_Address_No[2] = TBox_Address_No_02;
            Array_TBox_Address_No[3] = TBox_Address_No_03;
            Array_TBox_Address_No[4] = TBox_Address_No_04;
            //*****//
            Count = Array_TBox_Address_No.Length;
            //*****//
            for (int i = 0; i < Count; i++)
            {
                // Replaces the "123456789" placeholder text of every address-number box with "0"
                // before the form is shown.
                Array_TBox_Address_No[i].Text = "0";
            }
            //*****//
            TBox_Address_No_Send.Text = "0";
            //*****//
            TBox_Value_Send.Text = "0";            
            //*****//
            Array_Label_Value = new Label[5];
            Array_Label_Value[0] = Label_Value_00;
            Array_Label_Value[1] = Label_Value_01;
            Array_Label_Value[2] = Label_Value_02;
            Array_Label_Value[3] = Label_Value_03;
            Array_Label_Value[4] = Label_Value_04;            
            //*****//
            Array_Check_Enable = new CheckBox[5];
            Array_Check_Enable[0] = Check_Enable_00;
            Array_Check_Enable[1] = Check_Enable_01;
            Array_Check_Enable[2] = Check_Enable_02;
            Array_Check_Enable[3] = Check_Enable_03;
            Array_Check_Enable[4] = Check_Enable_04;
            //*****//
            Count = Array_Check_Enable.Length;
            //*****//
            for(int i = 0 ; i < Count ; i ++)
            {
                // All five enable buttons share one handler, which works out the row by finding
                // the sender in Array_Check_Enable.
                Array_Check_Enable[i].CheckedChanged += new EventHandler(Change_Check_Enable);
            }
        }
        //*****//
        private void Change_Check_Enable(object sender , EventArgs e)
        {
            //*****//
            CheckBox MySender = (CheckBox)sender;
            //*****//
            int Index = 0;
            // Index starts at 0 and is then set by searching Array_Check_Enable for the sender.
            // Because this handler is attached only to those five buttons, a match is always
            // found.
            int Count = Array_Check_Enable.Length;
            bool Check = MySender.Checked;
            //*****//
            for (int i = 0; i < Count; i++)
            {
                if (MySender == Array_Check_Enable[i])
                {
                    Index = i;
                    break;
                }
            }
            //*****//
            if (Check == true)
            {              
                // A null result from DataChange.Change is treated as an address that cannot be
                // used. Setting Checked back to false raises CheckedChanged again, so a nested
                // call runs the OFF branch and the full rebuild before this call returns.
                if (DataChange.Change(Array_CBox_Address_Type[Index].Text , Array_TBox_Address_No[Index].Text) == null)
                {                  
                    MessageBox.Show(""
                        , "" , MessageBoxButtons.OK 
                        , MessageBoxIcon.Exclamation);
                    //*****//
                    MySender.Checked = false;
                    return;
                }
                else
                {
                    // The orange "[ON]" style and lime value text mark a row that is being polled;
                    // the OFF branch restores the black and white style.
                    MySender.BackColor = Color.Orange;                    
                    MySender.ForeColor = Color.Black;                    
                    MySender.Text = "[ON]";
                    Array_Label_Value[Index].ForeColor = Color.Lime;
                }                              
                              
            }
            else
            {
                MySender.BackColor = Color.Black;
                MySender.ForeColor = Color.White;
                MySender.Text = "[OFF]";
                Array_Label_Value[Index].ForeColor = Color.White;
            }
            //*****//
            for (int i = 0; i < Array_Check_Enable.Length; i++)
            {
                // Walks all five rows, not only the one that changed. A ticked row that already
                // has an ItemData gets its type and address refreshed in place, keeping the same
                // object in its slot. A ticked row without one gets a new ItemData, and an
                // unticked row's slot is cleared.
                if (Array_Check_Enable[i].Checked == true)
                {
                    if (Array_ItemData_PV[i] != null)
                    {
                        Array_ItemData_PV[i].Type_Value = (byte)Array_CBox_Type[i].SelectedIndex;
                        Array_ItemData_PV[i].Set_Adress(Array_CBox_Address_Type[i].Text, Array_TBox_Address_No[i].Text);
                        
                    }
                    else
                    {
                        // The arguments are the address kind text, the address number text, the
                        // value type code (the combo index), 0 and 1f.
                        Array_ItemData_PV[i] = new ItemData(
                            Array_CBox_Address_Type[i].Text,
                            Array_TBox_Address_No[i].Text,
                            Array_CBox_Type[i].SelectedIndex,
                            0,
                            1f);
                    }
                }
                else
                {
                    Array_ItemData_PV[i] = null;
                }
            }
            // While a row is enabled its type, address kind and address number controls are
            // locked, so the ItemData in its slot cannot drift from what the row shows.
            Array_CBox_Type[Index].Enabled = !Check;
            Array_CBox_Address_Type[Index].Enabled = !Check;
            Array_TBox_Address_No[Index].Enabled = !Check;



            //*****//
            Count = 0;
            // Count is reused to count the filled slots and Index as the read cursor into
            // Array_ItemData_PV for the packing loop.
            Index = 0;
            //*****//
            for (int i = 0; i < Array_ItemData_PV.Length; i++)
            {
                if (Array_ItemData_PV[i] != null)
                {
                    Count++;
                }
            }
            //*****//
            if (Count > 0)
            {
                //*****//
                if (Count_Item != Count)
                {
                    // The array is reallocated only when the number of active rows changes;
                    // otherwise the existing Array_Item is overwritten in place.
                    Array_Item = null;
                    Array_Item = new ItemData[Count];
                }
                //*****//
                for (int i = 0; i < Count; )
                {                    
                    // Packs the filled slots in row order. For example, with rows 0 and 3 ticked,
                    // Count is 2: Index 0 fills entry 0, Index 1 and 2 are skipped, and Index 3
                    // fills entry 1 and ends the loop. Since Count equals the number of filled
                    // slots, Index never passes 4.
                    if (Array_ItemData_PV[Index] != null)
                    {
                        Array_Item[i] = Array_ItemData_PV[Index];
                        i++;
                    }
                    //*****//
                    Index++;
                }
                //*****//
                MyDevice.Set_Item(Array_Item);
            }
            else
            {
                // With no rows ticked, Array_Item becomes null and MyDevice.Set_Item is not called
                // in this case.
                Array_Item = null;
            }
            //*****//
            Flag_Change_Item = true;
        }
        //*****//
        private void Btn_Close_Click(object sender, EventArgs e)            
        {                
            // Closes and disposes the form, then asks the application to end its message loop.
            Close();
            Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Runs for both directions of the toggle and for the menu items, which only set
        /// Check_Connect.Checked. The address, port, station boxes and adapter combo are locked
        /// while a connection is wanted and unlocked otherwise.
        /// </summary>
        private void Check_Connect_CheckedChanged(object sender, EventArgs e)            
        {
            //*****//            
            Flag_Try_Connect = Check_Connect.Checked;
            //*****//
            TBox_IP_00.Enabled = !Flag_Try_Connect;
            TBox_IP_01.Enabled = !Flag_Try_Connect;
            TBox_IP_02.Enabled = !Flag_Try_Connect;
            TBox_IP_03.Enabled = !Flag_Try_Connect;
            TBox_Port.Enabled = !Flag_Try_Connect;
            //*****//
            TBox_No_PC.Enabled = !Flag_Try_Connect;            
            TBox_No_NetWork.Enabled = !Flag_Try_Connect;
            TBox_No_IO_A.Enabled = !Flag_Try_Connect;
            TBox_No_IO_B.Enabled = !Flag_Try_Connect;
            TBox_No_Unit.Enabled = !Flag_Try_Connect;
            //*****//
            CBox_NetAdapter.Enabled = !Flag_Try_Connect;
            //*****//
            #region

            if (TBox_No_IO_A.Text == "")
            {
                // Each station box is normalised to exactly two hex digits: empty becomes "00" and
                // "5" becomes "05". This matters most for IO_B, which is appended to IO_A: IO_A
                // "03" with IO_B "F" pads to "030F" (0x030F = 783), while the unpadded "03F" would
                // give 63.
                TBox_No_IO_A.Text = "00";
            }
            else if (TBox_No_IO_A.Text.Length < 2)
            {
                TBox_No_IO_A.Text = "0" + TBox_No_IO_A.Text;
            }
            //*****//
            if (TBox_No_IO_B.Text == "")
            {
                TBox_No_IO_B.Text = "00";
            }
            else if (TBox_No_IO_B.Text.Length < 2)
            {
                TBox_No_IO_B.Text = "0" + TBox_No_IO_B.Text;
            }
            //*****//
            if (TBox_No_PC.Text == "")
            {
                TBox_No_PC.Text = "00";
            }
            else if (TBox_No_PC.Text.Length < 2)
            {
                TBox_No_PC.Text = "0" + TBox_No_PC.Text;
            }
            //*****//
            if (TBox_No_Unit.Text == "")
            {
                TBox_No_Unit.Text = "00";
            }
            else if (TBox_No_Unit.Text.Length < 2)
            {
                TBox_No_Unit.Text = "0" + TBox_No_Unit.Text;
            }
            //*****//
            if (TBox_No_NetWork.Text == "")
            {
                TBox_No_NetWork.Text = "00";
            }
            else if (TBox_No_NetWork.Text.Length < 2)
            {
                TBox_No_NetWork.Text = "0" + TBox_No_NetWork.Text;
            }
            #endregion
            //*****//
            if (Flag_Try_Connect == true)
            {                
                // The button text now offers the opposite action; the settings below are only
                // pushed while a connection is being requested.
                Check_Connect.Text = "Try\r\nDisConnect";
                //*****//
                if (MyDevice != null)
                {
                    #region
                    //*****//
                    int Count = 0;
                    // Rebuilds Array_Item from the filled slots in row order, always as a fresh
                    // array; with no rows ticked it becomes an empty array rather than null, so
                    // Count_Item reads 0.
                    int Index;
                    for (Index = 0; Index < Array_ItemData_PV.Length;Index++)
                    {
                        if (Array_ItemData_PV[Index] != null)
                        {
                            Count++;
                        }
                    }
                    //*****//
                    Array_Item = null;
                    Array_Item = new ItemData[Count];
                    //*****//
                    Count = 0;
                    //*****//
                    for (Index = 0; Index < Array_ItemData_PV.Length; Index++)
                    {
                        if (Array_ItemData_PV[Index] != null)
                        {
                            Array_Item[Count] = Array_ItemData_PV[Index];
                            Count++;
                        }
                    }
                    //*****//
                    MyDevice.Set_NetworkInterface(MyNetInterface);
                    //*****//
                    StringBuilder IP_SB = new StringBuilder();
                    // The octet texts are joined again here, so any edits made after start-up
                    // reach MyDevice through Set_Address together with the port. A port that is
                    // not a number, or an address that Set_Address refuses, is warned of and the
                    // toggle goes back off, which unlocks the fields again.
                    IP_SB.Append(TBox_IP_00.Text);
                    IP_SB.Append(".");
                    IP_SB.Append(TBox_IP_01.Text);
                    IP_SB.Append(".");
                    IP_SB.Append(TBox_IP_02.Text);
                    IP_SB.Append(".");
                    IP_SB.Append(TBox_IP_03.Text);
                    //*****//
                    int Port;
                    if (!int.TryParse(TBox_Port.Text, out Port) || MyDevice.Set_Address(IP_SB.ToString(), Port) != 0)
                    {
                        MessageBox.Show("IPアドレスまたはポート番号が不正です", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Check_Connect.Checked = false;
                        return;
                    }
                    IP_SB = null;
                    //*****//
                    MyDevice.Set_NetWork(Convert.ToByte(TBox_No_NetWork.Text, 16));                    
                    // The IO number is two bytes written as one hex string, with IO_A as the high
                    // byte and IO_B as the low byte: the starting texts "03" and "FF" give 0x03FF
                    // = 1023. The other fields convert as single hex bytes, so "FF" becomes 255.
                    MyDevice.Set_No_IO(Convert.ToInt32(TBox_No_IO_A.Text + TBox_No_IO_B.Text, 16));
                    MyDevice.Set_No_PC(Convert.ToByte(TBox_No_PC.Text, 16));
                    MyDevice.Set_No_Unit(Convert.ToByte(TBox_No_Unit.Text, 16));
                    //*****//
                    MyDevice.Flag_Try_Connect = true;
                    #endregion
                }
            }                
            //*****//
            else
            {
                //*****//
                Check_Connect.Text = "Try\r\nConnect";                                
                // Disconnecting only clears the device's flag; the fields were already unlocked
                // and padded above.
                MyDevice.Flag_Try_Connect = false;                
            }            
        }

        /// <summary>
        /// Builds a single write from the write row. The Send button is enabled only while
        /// MyDevice.Flag_Connect is true, as set in Timer_Load_Tick, and the port is passed here as
        /// unparsed text to a Set_Address overload that takes a string.
        /// </summary>
        private void Btn_Send_Click(object sender, EventArgs e)            
        {
            //*****//
            if (MyDevice != null)
            {
                #region
                //*****//
                StringBuilder IP_SB = new StringBuilder();
                IP_SB.Append(TBox_IP_00.Text);
                IP_SB.Append(".");
                IP_SB.Append(TBox_IP_01.Text);
                IP_SB.Append(".");
                IP_SB.Append(TBox_IP_02.Text);
                IP_SB.Append(".");
                IP_SB.Append(TBox_IP_03.Text);
                //*****//
                MyDevice.Set_Address(IP_SB.ToString() , TBox_Port.Text);
                IP_SB = null;
                //*****//
                String No_Address = TBox_Address_No_Send.Text;
                String Type_Address = CBox_Address_Type_Send.Text;                
                //*****//
                int Type_Value = CBox_Type_Send.SelectedIndex;
                //*****//
                byte[] Value = null;
                //*****//
                try
                {
                    // Encodes the typed value by the selected type code. BitConverter uses the
                    // machine's byte order, which is little-endian on usual Windows hardware: type
                    // 1 with "1000" gives 0x03E8 as the bytes E8, 03, and type 4 with "-1" gives
                    // four bytes FF.
                    switch (Type_Value)
                    {
                        // Bit writes one byte: any nonzero integer, such as "2", becomes 1 and "0"
                        // becomes 0.
                        case 0:
                            Value = new byte[1];
                            if (int.Parse(TBox_Value_Send.Text) != 0)
                            {
                                Value[0] = 1;
                            }
                            else
                            {
                                Value[0] = 0;
                            }
                            break;
                        case 1:
                            // A parse failure in any case, such as "70000" for the 16-bit unsigned
                            // type, throws before ItemData is built, so control reaches the catch
                            // below, which warns, and nothing is sent.
                            Value = BitConverter.GetBytes(ushort.Parse(TBox_Value_Send.Text));
                            break;
                        case 2:
                            Value = BitConverter.GetBytes(short.Parse(TBox_Value_Send.Text));
                            break;
                        case 3:
                            Value = BitConverter.GetBytes(uint.Parse(TBox_Value_Send.Text));
                            break;
                        case 4:
                            Value = BitConverter.GetBytes(int.Parse(TBox_Value_Send.Text));
                            break;
                        case 5:
                            Value = BitConverter.GetBytes(float.Parse(TBox_Value_Send.Text));
                            break;

                    }

                    // This ItemData carries only the address kind and number; the encoded bytes
                    // travel separately to Send_Write.
                    ItemData IData = new ItemData(Type_Address, No_Address);
                    // Send_Write returns 0 only when the controller answered the write.
                    if (MyDevice.Send_Write(IData, Value) != 0)
                    {
                        MessageBox.Show("書き込みに失敗しました", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    //*****//
                    IData = null;
                    Value = null;


                }
                catch
                {
                    MessageBox.Show("書き込む値が不正です", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                #endregion
            }
        }
        //*****//

        private void Timer_Load_Tick(object sender, EventArgs e)
        {

            //*****//
            Time_Load_End = DateTime.Now;
            //*****//
            Label_03.Text = (Time_Load_End - Time_Load_Start).TotalMilliseconds.ToString("F0");
            //*****//
            Time_Load_Start = DateTime.Now;
            // Label_03 received the wall time since the previous tick, about 100 at the 100 msec
            // setting, and Time_Load_Start is reset right after so each tick measures exactly one
            // interval. Label_01 shows MyDevice.TimeCount_Scan to one decimal place.
            Label_01.Text = MyDevice.TimeCount_Scan.ToString("F1");
            //*****//
            if (Count_Item > 0)
            {
                // Values are read per row from Array_ItemData_PV rather than from the packed
                // Array_Item, so each label follows its own row. A row that was turned off has a
                // null slot and keeps the last text it showed.
                try
                {

                    if (Array_ItemData_PV[0] != null)
                    {
                        Label_Value_00.Text = Array_ItemData_PV[0].Value_string;
                    }
                    //*****//
                    if (Array_ItemData_PV[1] != null)
                    {
                        Label_Value_01.Text = Array_ItemData_PV[1].Value_string;
                    }
                    //*****//
                    if (Array_ItemData_PV[2] != null)
                    {
                        Label_Value_02.Text = Array_ItemData_PV[2].Value_string;
                    }
                    //*****//
                    if (Array_ItemData_PV[3] != null)
                    {
                        Label_Value_03.Text = Array_ItemData_PV[3].Value_string;

                    }
                    //*****//
                    if (Array_ItemData_PV[4] != null)
                    {
                        Label_Value_04.Text = Array_ItemData_PV[4].Value_string;
                    }
                    //*****//


                }
                catch
                {

                }

            }
            //*****//
            if (Label_Connect.Text != MyDevice.Status)
            {
                // The label is assigned only when the status text differs from the current text,
                // so an unchanged status leaves the label untouched on each tick.
                Label_Connect.Text = MyDevice.Status;
            }
            //*****//
            if (MyDevice.Status.StartsWith("△処理中"))
            {
                // Status strings are matched by their leading state: processing turns the label yellow,
                // connected turns it lime and not connected turns it white. Any other text keeps
                // the previous colour.
                if (Label_Connect.BackColor != Color.Yellow)
                {
                    Label_Connect.BackColor = Color.Yellow;
                }
            }
            else if(MyDevice.Status.StartsWith("●接続中"))
            {
                if (Label_Connect.BackColor != Color.Lime)
                {
                    Label_Connect.BackColor = Color.Lime;
                }
            }
            else if (MyDevice.Status.StartsWith("×未接続"))
            {
                if (Label_Connect.BackColor != Color.White)
                {
                    Label_Connect.BackColor = Color.White;
                }
            }
            //*****//
            if (MyDevice.Flag_Connect == true)
            {
                // Ties writing to the device's own connection flag rather than to the connect
                // toggle, so Send stays disabled until MyDevice reports that it is connected.
                if (Btn_Send.Enabled != true)
                {
                    Btn_Send.Enabled = true;
                }
            }
            else
            {
                if (Btn_Send.Enabled != false)
                {
                    Btn_Send.Enabled = false;
                }
            }
        }
        //*****//
        private void Input_TextBox(object sender, KeyPressEventArgs e)
        {
            #region
            // Lets through 0 to 9, backspace (0x08) and hex letters in either case; setting
            // Handled to true discards any other key before it reaches the box. Lowercase letters
            // are fine because the hex conversions on connect accept them.
            char[] HexChar = new char[] { 'A', 'B' ,'C' ,'D' ,'E' ,'F' ,
            'a','b','c','d','e','f'};
            //*****//
            bool bChar;
            //*****//
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 0x08))
            {
                //***// 
                bChar = false;                    
            }
            else
            {    
                //*****//             
                bChar = true;
                //*****//
                for (int i = 0; i <= HexChar.Length - 1; i++)
                {
                    if (e.KeyChar == HexChar[i])
                    {
                        bChar = false;
                        break;
                    }
                }
            }
            e.Handled = bChar;
            #endregion
        }

        private void connectCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting Checked raises Check_Connect_CheckedChanged, so the menu follows the same
            // path as the button; setting the value it already has raises no event.
            Check_Connect.Checked = true;
        }

        private void disConnectDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Check_Connect.Checked = false;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the Close button, this ends the application without closing or disposing the
            // form first.
            Application.Exit();
        }

        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ///*****//
            if (MyVersion != null)
            {
                // A visible version window is brought to the front instead of opening a second
                // one. A hidden or closed instance is disposed and replaced, because a modeless
                // form cannot be shown again once it has been closed.
                if (MyVersion.Visible == true)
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

        /// <summary>
        /// SelectedIndex maps straight into Array_MyNetInterface because the combo was filled in
        /// the same order; the &gt;= 0 check skips the event raised when the selection is cleared.
        /// </summary>
        private void CBox_NetAdapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBox_NetAdapter.SelectedIndex >= 0)
            {
                MyNetInterface = Array_MyNetInterface[CBox_NetAdapter.SelectedIndex];
                //*****//
                IPInterfaceProperties NetInterface_Prop = MyNetInterface.GetIPProperties();
                UnicastIPAddressInformationCollection NetInterface_Uni = NetInterface_Prop.UnicastAddresses;
                //*****//
                foreach (UnicastIPAddressInformation NetInterface in NetInterface_Uni)
                {
                    // Every unicast address overwrites MyNetInterface_IP and both labels, so the
                    // last entry in the collection is the one that stays, whichever address family
                    // it belongs to.
                    MyNetInterface_IP = NetInterface.Address;

                    Label_Adapter_IP.Text = NetInterface.Address.ToString();
                    Label_Adapter_Subnet.Text = NetInterface.IPv4Mask.ToString();
                }
                //*****//
                byte[] MAC_Array = MyNetInterface.GetPhysicalAddress().GetAddressBytes();
                string MAC_String = string.Empty;

                //*****//
                for (int i = 0 ; i < MAC_Array.Length ; i++)
                {
                    if (i < MAC_Array.Length - 1)
                    {
                        // Joins the bytes as two-digit uppercase hex separated by colons, with no
                        // colon after the last one; for example, the bytes 00 1A 2B become
                        // "00:1A:2B".
                        MAC_String += MAC_Array[i].ToString("X2") + ":";
                    }
                    else
                    {
                        MAC_String += MAC_Array[i].ToString("X2");
                    }
                }
                Label_Adapter_MAC.Text = MAC_String;
                MAC_Array = null;
                MAC_String = null;

                // Only the first gateway is shown; with none, the label is cleared.
                if (NetInterface_Prop.GatewayAddresses.Count > 0)
                {
                    Label_Adapter_Gateway.Text = NetInterface_Prop.GatewayAddresses[0].Address.ToString();
                }
                else
                {
                    Label_Adapter_Gateway.Text = string.Empty;
                }
                
                // Shows the first DHCP server only when DHCP is on and a server is known;
                // otherwise the label reads "無効".
                if (NetInterface_Prop.GetIPv4Properties().IsDhcpEnabled == true
                    && NetInterface_Prop.DhcpServerAddresses.Count > 0)
                {
                    Label_Adapter_DHCP.Text = NetInterface_Prop.DhcpServerAddresses[0].ToString();
                }
                else
                {
                    Label_Adapter_DHCP.Text = "無効";
                }

                if (NetInterface_Prop.DnsAddresses.Count > 0)
                {
                    Label_Adapter_DNS.Text = NetInterface_Prop.DnsAddresses[0].ToString();
                }
                else
                {
                    Label_Adapter_DNS.Text = string.Empty;
                }

                //*****//
                long Speed = MyNetInterface.Speed;

                // Speed is in bits per second and is scaled to the largest fitting unit with one
                // decimal: 100000000 shows "100.0 Mbps" and 1000000000 shows "1.0 Gbps".
                if (Speed >= 1000000000)
                {
                    Label_Adapter_Speed.Text = (Speed / 1000000000.0).ToString("F1") + " Gbps";
                }
                else if (Speed >= 1000000)
                {
                    Label_Adapter_Speed.Text = (Speed / 1000000.0).ToString("F1") + " Mbps";
                }
                else if (Speed >= 1000)
                {
                    Label_Adapter_Speed.Text = (Speed / 1000.0).ToString("F1") + " kbps";
                }
                else
                {
                    Label_Adapter_Speed.Text = Speed.ToString() + " bps";
                }

                // Only OperationalStatus.Up counts as "有効"; every other state, such as Down or
                // Testing, shows "無効".
                if (MyNetInterface.OperationalStatus == OperationalStatus.Up)
                {
                    Label_Adapter_Enable.Text = "有効";
                }
                else
                {
                    Label_Adapter_Enable.Text = "無効";
                }

            }
        }

        /// <summary>
        /// Gives the four period items exclusive behaviour. Checking one unchecks the other three,
        /// and each of those unchecks raises this handler again, which does nothing when Checked is
        /// false. Clicking the checked item clears it, leaving none checked and the interval
        /// unchanged.
        /// </summary>
        private void MenuItem_Checked(object sender, EventArgs e)
        {
            ToolStripMenuItem Checked = (ToolStripMenuItem)sender;

            if (Checked.Checked == true)
            {
                if (Checked == MenuItem_025)
                {
                    MenuItem_050.Checked = false;
                    MenuItem_100.Checked = false;
                    MenuItem_200.Checked = false;
                    // Timer intervals are in milliseconds; the timer starts at the Windows Forms
                    // default of 100, which matches the item checked at start-up.
                    Timer_Load.Interval = 25;
                }
                else if (Checked == MenuItem_050)
                {
                    MenuItem_025.Checked = false;
                    MenuItem_100.Checked = false;
                    MenuItem_200.Checked = false;
                    Timer_Load.Interval = 50;
                }
                else if (Checked == MenuItem_100)
                {
                    MenuItem_025.Checked = false;
                    MenuItem_050.Checked = false;
                    MenuItem_200.Checked = false;
                    Timer_Load.Interval = 100;
                }
                else if (Checked == MenuItem_200)
                {
                    MenuItem_025.Checked = false;
                    MenuItem_050.Checked = false;
                    MenuItem_100.Checked = false;
                    Timer_Load.Interval = 200;
                }
            }
        }

        /// <summary>
        /// Each click opens a new, separate Form_GL window.
        /// </summary>
        private void Btn_GL_Click(object sender, EventArgs e)
        {
            new Form_GL().Show();
        }
    }        
}
