namespace DeviceConnect
{
    partial class Form_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.Check_Connect = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Btn_Send = new System.Windows.Forms.Button();
            this.CBox_Type_00 = new System.Windows.Forms.ComboBox();
            this.CBox_Address_Type_00 = new System.Windows.Forms.ComboBox();
            this.TBox_Value_Send = new System.Windows.Forms.TextBox();
            this.TBox_Address_No_00 = new System.Windows.Forms.TextBox();
            this.CBox_Type_01 = new System.Windows.Forms.ComboBox();
            this.CBox_Address_Type_01 = new System.Windows.Forms.ComboBox();
            this.TBox_No_PC = new System.Windows.Forms.TextBox();
            this.TBox_Address_No_01 = new System.Windows.Forms.TextBox();
            this.CBox_Type_02 = new System.Windows.Forms.ComboBox();
            this.CBox_Address_Type_02 = new System.Windows.Forms.ComboBox();
            this.TBox_No_NetWork = new System.Windows.Forms.TextBox();
            this.TBox_Address_No_02 = new System.Windows.Forms.TextBox();
            this.CBox_Type_03 = new System.Windows.Forms.ComboBox();
            this.CBox_Address_Type_03 = new System.Windows.Forms.ComboBox();
            this.TBox_No_IO_A = new System.Windows.Forms.TextBox();
            this.TBox_Address_No_03 = new System.Windows.Forms.TextBox();
            this.CBox_Type_04 = new System.Windows.Forms.ComboBox();
            this.CBox_Address_Type_04 = new System.Windows.Forms.ComboBox();
            this.TBox_No_Unit = new System.Windows.Forms.TextBox();
            this.TBox_Address_No_04 = new System.Windows.Forms.TextBox();
            this.TBox_IP_03 = new System.Windows.Forms.TextBox();
            this.TBox_IP_02 = new System.Windows.Forms.TextBox();
            this.TBox_IP_01 = new System.Windows.Forms.TextBox();
            this.TBox_IP_00 = new System.Windows.Forms.TextBox();
            this.TBox_Port = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Label_Value_00 = new System.Windows.Forms.Label();
            this.Label_Value_01 = new System.Windows.Forms.Label();
            this.Label_Value_03 = new System.Windows.Forms.Label();
            this.Label_Value_02 = new System.Windows.Forms.Label();
            this.Label_Value_04 = new System.Windows.Forms.Label();
            this.Check_Enable_00 = new System.Windows.Forms.CheckBox();
            this.Check_Enable_02 = new System.Windows.Forms.CheckBox();
            this.Check_Enable_01 = new System.Windows.Forms.CheckBox();
            this.Check_Enable_03 = new System.Windows.Forms.CheckBox();
            this.Check_Enable_04 = new System.Windows.Forms.CheckBox();
            this.CBox_Address_Type_Send = new System.Windows.Forms.ComboBox();
            this.CBox_Type_Send = new System.Windows.Forms.ComboBox();
            this.TBox_Address_No_Send = new System.Windows.Forms.TextBox();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.Group_Read = new System.Windows.Forms.GroupBox();
            this.Group_Write = new System.Windows.Forms.GroupBox();
            this.Group_Device = new System.Windows.Forms.GroupBox();
            this.Timer_Load = new System.Windows.Forms.Timer(this.components);
            this.Label_Connect = new System.Windows.Forms.Label();
            this.Label_01 = new System.Windows.Forms.Label();
            this.Label_03 = new System.Windows.Forms.Label();
            this.Label_04 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.Strip_Main = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disConnectDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示周期VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_025 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_050 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_100 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_200 = new System.Windows.Forms.ToolStripMenuItem();
            this.その他OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Group_Info_PC = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.Label_Adapter_Speed = new System.Windows.Forms.Label();
            this.Label_Adapter_Enable = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.Label_Adapter_DHCP = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.Label_Adapter_DNS = new System.Windows.Forms.Label();
            this.Label_Adapter_Gateway = new System.Windows.Forms.Label();
            this.Label_Adapter_Subnet = new System.Windows.Forms.Label();
            this.Label_Adapter_MAC = new System.Windows.Forms.Label();
            this.Label_Adapter_IP = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.CBox_NetAdapter = new System.Windows.Forms.ComboBox();
            this.Group_Info_Unit = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TBox_No_IO_B = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.Group_Read.SuspendLayout();
            this.Group_Write.SuspendLayout();
            this.Group_Device.SuspendLayout();
            this.Strip_Main.SuspendLayout();
            this.Group_Info_PC.SuspendLayout();
            this.Group_Info_Unit.SuspendLayout();
            this.SuspendLayout();
            // 
            // Check_Connect
            // 
            this.Check_Connect.Appearance = System.Windows.Forms.Appearance.Button;
            this.Check_Connect.Location = new System.Drawing.Point(8, 29);
            this.Check_Connect.Name = "Check_Connect";
            this.Check_Connect.Size = new System.Drawing.Size(120, 36);
            this.Check_Connect.TabIndex = 1;
            this.Check_Connect.Text = "Try\r\nConnect";
            this.Check_Connect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Check_Connect.UseVisualStyleBackColor = true;
            this.Check_Connect.CheckedChanged += new System.EventHandler(this.Check_Connect_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "・IP Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(186, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "・IO";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(66, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "・PC";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(246, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "・Port";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(6, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "・NetWork";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(126, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "・Unit";
            // 
            // Btn_Send
            // 
            this.Btn_Send.Enabled = false;
            this.Btn_Send.Location = new System.Drawing.Point(6, 14);
            this.Btn_Send.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(60, 23);
            this.Btn_Send.TabIndex = 0;
            this.Btn_Send.Text = "Send";
            this.Btn_Send.UseVisualStyleBackColor = true;
            this.Btn_Send.Click += new System.EventHandler(this.Btn_Send_Click);
            // 
            // CBox_Type_00
            // 
            this.CBox_Type_00.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Type_00.FormattingEnabled = true;
            this.CBox_Type_00.Location = new System.Drawing.Point(269, 19);
            this.CBox_Type_00.Name = "CBox_Type_00";
            this.CBox_Type_00.Size = new System.Drawing.Size(170, 20);
            this.CBox_Type_00.TabIndex = 3;
            // 
            // CBox_Address_Type_00
            // 
            this.CBox_Address_Type_00.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Address_Type_00.FormattingEnabled = true;
            this.CBox_Address_Type_00.Location = new System.Drawing.Point(69, 19);
            this.CBox_Address_Type_00.Name = "CBox_Address_Type_00";
            this.CBox_Address_Type_00.Size = new System.Drawing.Size(50, 20);
            this.CBox_Address_Type_00.TabIndex = 1;
            // 
            // TBox_Value_Send
            // 
            this.TBox_Value_Send.Location = new System.Drawing.Point(191, 16);
            this.TBox_Value_Send.Name = "TBox_Value_Send";
            this.TBox_Value_Send.Size = new System.Drawing.Size(72, 19);
            this.TBox_Value_Send.TabIndex = 3;
            this.TBox_Value_Send.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_Address_No_00
            // 
            this.TBox_Address_No_00.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TBox_Address_No_00.Location = new System.Drawing.Point(125, 20);
            this.TBox_Address_No_00.Name = "TBox_Address_No_00";
            this.TBox_Address_No_00.Size = new System.Drawing.Size(60, 19);
            this.TBox_Address_No_00.TabIndex = 2;
            this.TBox_Address_No_00.Text = "123456789";
            this.TBox_Address_No_00.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CBox_Type_01
            // 
            this.CBox_Type_01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Type_01.FormattingEnabled = true;
            this.CBox_Type_01.Location = new System.Drawing.Point(269, 42);
            this.CBox_Type_01.Name = "CBox_Type_01";
            this.CBox_Type_01.Size = new System.Drawing.Size(170, 20);
            this.CBox_Type_01.TabIndex = 13;
            // 
            // CBox_Address_Type_01
            // 
            this.CBox_Address_Type_01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Address_Type_01.FormattingEnabled = true;
            this.CBox_Address_Type_01.Location = new System.Drawing.Point(69, 42);
            this.CBox_Address_Type_01.Name = "CBox_Address_Type_01";
            this.CBox_Address_Type_01.Size = new System.Drawing.Size(50, 20);
            this.CBox_Address_Type_01.TabIndex = 11;
            // 
            // TBox_No_PC
            // 
            this.TBox_No_PC.Location = new System.Drawing.Point(74, 28);
            this.TBox_No_PC.Name = "TBox_No_PC";
            this.TBox_No_PC.Size = new System.Drawing.Size(30, 19);
            this.TBox_No_PC.TabIndex = 6;
            this.TBox_No_PC.Text = "FF";
            this.TBox_No_PC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_Address_No_01
            // 
            this.TBox_Address_No_01.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TBox_Address_No_01.Location = new System.Drawing.Point(125, 43);
            this.TBox_Address_No_01.Name = "TBox_Address_No_01";
            this.TBox_Address_No_01.Size = new System.Drawing.Size(60, 19);
            this.TBox_Address_No_01.TabIndex = 12;
            this.TBox_Address_No_01.Text = "123456789";
            this.TBox_Address_No_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CBox_Type_02
            // 
            this.CBox_Type_02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Type_02.FormattingEnabled = true;
            this.CBox_Type_02.Location = new System.Drawing.Point(269, 65);
            this.CBox_Type_02.Name = "CBox_Type_02";
            this.CBox_Type_02.Size = new System.Drawing.Size(170, 20);
            this.CBox_Type_02.TabIndex = 23;
            // 
            // CBox_Address_Type_02
            // 
            this.CBox_Address_Type_02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Address_Type_02.FormattingEnabled = true;
            this.CBox_Address_Type_02.Location = new System.Drawing.Point(69, 65);
            this.CBox_Address_Type_02.Name = "CBox_Address_Type_02";
            this.CBox_Address_Type_02.Size = new System.Drawing.Size(50, 20);
            this.CBox_Address_Type_02.TabIndex = 21;
            // 
            // TBox_No_NetWork
            // 
            this.TBox_No_NetWork.Location = new System.Drawing.Point(14, 28);
            this.TBox_No_NetWork.Name = "TBox_No_NetWork";
            this.TBox_No_NetWork.Size = new System.Drawing.Size(30, 19);
            this.TBox_No_NetWork.TabIndex = 5;
            this.TBox_No_NetWork.Text = "00";
            this.TBox_No_NetWork.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_Address_No_02
            // 
            this.TBox_Address_No_02.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TBox_Address_No_02.Location = new System.Drawing.Point(125, 66);
            this.TBox_Address_No_02.Name = "TBox_Address_No_02";
            this.TBox_Address_No_02.Size = new System.Drawing.Size(60, 19);
            this.TBox_Address_No_02.TabIndex = 22;
            this.TBox_Address_No_02.Text = "123456789";
            this.TBox_Address_No_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CBox_Type_03
            // 
            this.CBox_Type_03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Type_03.FormattingEnabled = true;
            this.CBox_Type_03.Location = new System.Drawing.Point(269, 88);
            this.CBox_Type_03.Name = "CBox_Type_03";
            this.CBox_Type_03.Size = new System.Drawing.Size(170, 20);
            this.CBox_Type_03.TabIndex = 33;
            // 
            // CBox_Address_Type_03
            // 
            this.CBox_Address_Type_03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Address_Type_03.FormattingEnabled = true;
            this.CBox_Address_Type_03.Location = new System.Drawing.Point(69, 88);
            this.CBox_Address_Type_03.Name = "CBox_Address_Type_03";
            this.CBox_Address_Type_03.Size = new System.Drawing.Size(50, 20);
            this.CBox_Address_Type_03.TabIndex = 31;
            // 
            // TBox_No_IO_A
            // 
            this.TBox_No_IO_A.Location = new System.Drawing.Point(194, 28);
            this.TBox_No_IO_A.Name = "TBox_No_IO_A";
            this.TBox_No_IO_A.Size = new System.Drawing.Size(30, 19);
            this.TBox_No_IO_A.TabIndex = 7;
            this.TBox_No_IO_A.Text = "03";
            this.TBox_No_IO_A.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_Address_No_03
            // 
            this.TBox_Address_No_03.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TBox_Address_No_03.Location = new System.Drawing.Point(125, 89);
            this.TBox_Address_No_03.Name = "TBox_Address_No_03";
            this.TBox_Address_No_03.Size = new System.Drawing.Size(60, 19);
            this.TBox_Address_No_03.TabIndex = 32;
            this.TBox_Address_No_03.Text = "123456789";
            this.TBox_Address_No_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CBox_Type_04
            // 
            this.CBox_Type_04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Type_04.FormattingEnabled = true;
            this.CBox_Type_04.Location = new System.Drawing.Point(269, 111);
            this.CBox_Type_04.Name = "CBox_Type_04";
            this.CBox_Type_04.Size = new System.Drawing.Size(170, 20);
            this.CBox_Type_04.TabIndex = 43;
            // 
            // CBox_Address_Type_04
            // 
            this.CBox_Address_Type_04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Address_Type_04.FormattingEnabled = true;
            this.CBox_Address_Type_04.Location = new System.Drawing.Point(69, 111);
            this.CBox_Address_Type_04.Name = "CBox_Address_Type_04";
            this.CBox_Address_Type_04.Size = new System.Drawing.Size(50, 20);
            this.CBox_Address_Type_04.TabIndex = 41;
            // 
            // TBox_No_Unit
            // 
            this.TBox_No_Unit.Location = new System.Drawing.Point(134, 28);
            this.TBox_No_Unit.Name = "TBox_No_Unit";
            this.TBox_No_Unit.Size = new System.Drawing.Size(30, 19);
            this.TBox_No_Unit.TabIndex = 8;
            this.TBox_No_Unit.Text = "00";
            this.TBox_No_Unit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_Address_No_04
            // 
            this.TBox_Address_No_04.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TBox_Address_No_04.Location = new System.Drawing.Point(125, 112);
            this.TBox_Address_No_04.Name = "TBox_Address_No_04";
            this.TBox_Address_No_04.Size = new System.Drawing.Size(60, 19);
            this.TBox_Address_No_04.TabIndex = 42;
            this.TBox_Address_No_04.Text = "123456789";
            this.TBox_Address_No_04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_IP_03
            // 
            this.TBox_IP_03.Location = new System.Drawing.Point(208, 16);
            this.TBox_IP_03.Name = "TBox_IP_03";
            this.TBox_IP_03.Size = new System.Drawing.Size(30, 19);
            this.TBox_IP_03.TabIndex = 3;
            this.TBox_IP_03.Text = "1";
            this.TBox_IP_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_IP_02
            // 
            this.TBox_IP_02.Location = new System.Drawing.Point(166, 16);
            this.TBox_IP_02.Name = "TBox_IP_02";
            this.TBox_IP_02.Size = new System.Drawing.Size(30, 19);
            this.TBox_IP_02.TabIndex = 2;
            this.TBox_IP_02.Text = "0";
            this.TBox_IP_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_IP_01
            // 
            this.TBox_IP_01.Location = new System.Drawing.Point(124, 16);
            this.TBox_IP_01.Name = "TBox_IP_01";
            this.TBox_IP_01.Size = new System.Drawing.Size(30, 19);
            this.TBox_IP_01.TabIndex = 1;
            this.TBox_IP_01.Text = "168";
            this.TBox_IP_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_IP_00
            // 
            this.TBox_IP_00.Location = new System.Drawing.Point(82, 16);
            this.TBox_IP_00.Name = "TBox_IP_00";
            this.TBox_IP_00.Size = new System.Drawing.Size(30, 19);
            this.TBox_IP_00.TabIndex = 0;
            this.TBox_IP_00.Text = "192";
            this.TBox_IP_00.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_Port
            // 
            this.TBox_Port.Location = new System.Drawing.Point(278, 15);
            this.TBox_Port.Name = "TBox_Port";
            this.TBox_Port.Size = new System.Drawing.Size(40, 19);
            this.TBox_Port.TabIndex = 4;
            this.TBox_Port.Text = "5000";
            this.TBox_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(114, 20);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(7, 12);
            this.label7.TabIndex = 44;
            this.label7.Text = ".";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(156, 20);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(7, 12);
            this.label8.TabIndex = 45;
            this.label8.Text = ".";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(198, 20);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(7, 12);
            this.label9.TabIndex = 46;
            this.label9.Text = ".";
            // 
            // Label_Value_00
            // 
            this.Label_Value_00.BackColor = System.Drawing.Color.Black;
            this.Label_Value_00.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Value_00.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Value_00.ForeColor = System.Drawing.Color.White;
            this.Label_Value_00.Location = new System.Drawing.Point(191, 20);
            this.Label_Value_00.Name = "Label_Value_00";
            this.Label_Value_00.Size = new System.Drawing.Size(72, 19);
            this.Label_Value_00.TabIndex = 47;
            this.Label_Value_00.Text = "0";
            this.Label_Value_00.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_Value_01
            // 
            this.Label_Value_01.BackColor = System.Drawing.Color.Black;
            this.Label_Value_01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Value_01.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Value_01.ForeColor = System.Drawing.Color.White;
            this.Label_Value_01.Location = new System.Drawing.Point(191, 43);
            this.Label_Value_01.Name = "Label_Value_01";
            this.Label_Value_01.Size = new System.Drawing.Size(72, 19);
            this.Label_Value_01.TabIndex = 48;
            this.Label_Value_01.Text = "0";
            this.Label_Value_01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_Value_03
            // 
            this.Label_Value_03.BackColor = System.Drawing.Color.Black;
            this.Label_Value_03.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Value_03.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Value_03.ForeColor = System.Drawing.Color.White;
            this.Label_Value_03.Location = new System.Drawing.Point(191, 89);
            this.Label_Value_03.Name = "Label_Value_03";
            this.Label_Value_03.Size = new System.Drawing.Size(72, 19);
            this.Label_Value_03.TabIndex = 50;
            this.Label_Value_03.Text = "0";
            this.Label_Value_03.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_Value_02
            // 
            this.Label_Value_02.BackColor = System.Drawing.Color.Black;
            this.Label_Value_02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Value_02.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Value_02.ForeColor = System.Drawing.Color.White;
            this.Label_Value_02.Location = new System.Drawing.Point(191, 66);
            this.Label_Value_02.Name = "Label_Value_02";
            this.Label_Value_02.Size = new System.Drawing.Size(72, 19);
            this.Label_Value_02.TabIndex = 49;
            this.Label_Value_02.Text = "0";
            this.Label_Value_02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_Value_04
            // 
            this.Label_Value_04.BackColor = System.Drawing.Color.Black;
            this.Label_Value_04.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Value_04.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Value_04.ForeColor = System.Drawing.Color.White;
            this.Label_Value_04.Location = new System.Drawing.Point(191, 112);
            this.Label_Value_04.Name = "Label_Value_04";
            this.Label_Value_04.Size = new System.Drawing.Size(72, 19);
            this.Label_Value_04.TabIndex = 51;
            this.Label_Value_04.Text = "0";
            this.Label_Value_04.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Check_Enable_00
            // 
            this.Check_Enable_00.Appearance = System.Windows.Forms.Appearance.Button;
            this.Check_Enable_00.BackColor = System.Drawing.Color.Black;
            this.Check_Enable_00.ForeColor = System.Drawing.Color.White;
            this.Check_Enable_00.Location = new System.Drawing.Point(6, 18);
            this.Check_Enable_00.Margin = new System.Windows.Forms.Padding(0);
            this.Check_Enable_00.Name = "Check_Enable_00";
            this.Check_Enable_00.Size = new System.Drawing.Size(60, 22);
            this.Check_Enable_00.TabIndex = 0;
            this.Check_Enable_00.Text = "[OFF]";
            this.Check_Enable_00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Check_Enable_00.UseVisualStyleBackColor = false;
            // 
            // Check_Enable_02
            // 
            this.Check_Enable_02.Appearance = System.Windows.Forms.Appearance.Button;
            this.Check_Enable_02.BackColor = System.Drawing.Color.Black;
            this.Check_Enable_02.ForeColor = System.Drawing.Color.White;
            this.Check_Enable_02.Location = new System.Drawing.Point(6, 64);
            this.Check_Enable_02.Margin = new System.Windows.Forms.Padding(0);
            this.Check_Enable_02.Name = "Check_Enable_02";
            this.Check_Enable_02.Size = new System.Drawing.Size(60, 22);
            this.Check_Enable_02.TabIndex = 20;
            this.Check_Enable_02.Text = "[OFF]";
            this.Check_Enable_02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Check_Enable_02.UseVisualStyleBackColor = false;
            // 
            // Check_Enable_01
            // 
            this.Check_Enable_01.Appearance = System.Windows.Forms.Appearance.Button;
            this.Check_Enable_01.BackColor = System.Drawing.Color.Black;
            this.Check_Enable_01.ForeColor = System.Drawing.Color.White;
            this.Check_Enable_01.Location = new System.Drawing.Point(6, 41);
            this.Check_Enable_01.Margin = new System.Windows.Forms.Padding(0);
            this.Check_Enable_01.Name = "Check_Enable_01";
            this.Check_Enable_01.Size = new System.Drawing.Size(60, 22);
            this.Check_Enable_01.TabIndex = 10;
            this.Check_Enable_01.Text = "[OFF]";
            this.Check_Enable_01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Check_Enable_01.UseVisualStyleBackColor = false;
            // 
            // Check_Enable_03
            // 
            this.Check_Enable_03.Appearance = System.Windows.Forms.Appearance.Button;
            this.Check_Enable_03.BackColor = System.Drawing.Color.Black;
            this.Check_Enable_03.ForeColor = System.Drawing.Color.White;
            this.Check_Enable_03.Location = new System.Drawing.Point(6, 87);
            this.Check_Enable_03.Margin = new System.Windows.Forms.Padding(0);
            this.Check_Enable_03.Name = "Check_Enable_03";
            this.Check_Enable_03.Size = new System.Drawing.Size(60, 22);
            this.Check_Enable_03.TabIndex = 30;
            this.Check_Enable_03.Text = "[OFF]";
            this.Check_Enable_03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Check_Enable_03.UseVisualStyleBackColor = false;
            // 
            // Check_Enable_04
            // 
            this.Check_Enable_04.Appearance = System.Windows.Forms.Appearance.Button;
            this.Check_Enable_04.BackColor = System.Drawing.Color.Black;
            this.Check_Enable_04.ForeColor = System.Drawing.Color.White;
            this.Check_Enable_04.Location = new System.Drawing.Point(6, 110);
            this.Check_Enable_04.Margin = new System.Windows.Forms.Padding(0);
            this.Check_Enable_04.Name = "Check_Enable_04";
            this.Check_Enable_04.Size = new System.Drawing.Size(60, 22);
            this.Check_Enable_04.TabIndex = 40;
            this.Check_Enable_04.Text = "[OFF]";
            this.Check_Enable_04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Check_Enable_04.UseVisualStyleBackColor = false;
            // 
            // CBox_Address_Type_Send
            // 
            this.CBox_Address_Type_Send.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Address_Type_Send.FormattingEnabled = true;
            this.CBox_Address_Type_Send.Location = new System.Drawing.Point(69, 16);
            this.CBox_Address_Type_Send.Name = "CBox_Address_Type_Send";
            this.CBox_Address_Type_Send.Size = new System.Drawing.Size(50, 20);
            this.CBox_Address_Type_Send.TabIndex = 1;
            // 
            // CBox_Type_Send
            // 
            this.CBox_Type_Send.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Type_Send.FormattingEnabled = true;
            this.CBox_Type_Send.Location = new System.Drawing.Point(269, 15);
            this.CBox_Type_Send.Name = "CBox_Type_Send";
            this.CBox_Type_Send.Size = new System.Drawing.Size(170, 20);
            this.CBox_Type_Send.TabIndex = 4;
            // 
            // TBox_Address_No_Send
            // 
            this.TBox_Address_No_Send.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TBox_Address_No_Send.Location = new System.Drawing.Point(125, 17);
            this.TBox_Address_No_Send.Name = "TBox_Address_No_Send";
            this.TBox_Address_No_Send.Size = new System.Drawing.Size(60, 19);
            this.TBox_Address_No_Send.TabIndex = 2;
            this.TBox_Address_No_Send.Text = "123456789";
            this.TBox_Address_No_Send.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Btn_Close
            // 
            this.Btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Close.Location = new System.Drawing.Point(370, 421);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(81, 25);
            this.Btn_Close.TabIndex = 5;
            this.Btn_Close.Text = "Close";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // Group_Read
            // 
            this.Group_Read.Controls.Add(this.Check_Enable_00);
            this.Group_Read.Controls.Add(this.TBox_Address_No_00);
            this.Group_Read.Controls.Add(this.CBox_Address_Type_00);
            this.Group_Read.Controls.Add(this.CBox_Type_00);
            this.Group_Read.Controls.Add(this.TBox_Address_No_01);
            this.Group_Read.Controls.Add(this.Check_Enable_04);
            this.Group_Read.Controls.Add(this.CBox_Address_Type_01);
            this.Group_Read.Controls.Add(this.Check_Enable_03);
            this.Group_Read.Controls.Add(this.CBox_Type_01);
            this.Group_Read.Controls.Add(this.Check_Enable_01);
            this.Group_Read.Controls.Add(this.TBox_Address_No_02);
            this.Group_Read.Controls.Add(this.Check_Enable_02);
            this.Group_Read.Controls.Add(this.CBox_Address_Type_02);
            this.Group_Read.Controls.Add(this.CBox_Type_02);
            this.Group_Read.Controls.Add(this.Label_Value_04);
            this.Group_Read.Controls.Add(this.TBox_Address_No_03);
            this.Group_Read.Controls.Add(this.Label_Value_03);
            this.Group_Read.Controls.Add(this.CBox_Address_Type_03);
            this.Group_Read.Controls.Add(this.Label_Value_02);
            this.Group_Read.Controls.Add(this.CBox_Type_03);
            this.Group_Read.Controls.Add(this.Label_Value_01);
            this.Group_Read.Controls.Add(this.TBox_Address_No_04);
            this.Group_Read.Controls.Add(this.Label_Value_00);
            this.Group_Read.Controls.Add(this.CBox_Address_Type_04);
            this.Group_Read.Controls.Add(this.CBox_Type_04);
            this.Group_Read.Location = new System.Drawing.Point(8, 146);
            this.Group_Read.Name = "Group_Read";
            this.Group_Read.Size = new System.Drawing.Size(450, 136);
            this.Group_Read.TabIndex = 3;
            this.Group_Read.TabStop = false;
            this.Group_Read.Text = "●Read";
            // 
            // Group_Write
            // 
            this.Group_Write.Controls.Add(this.Btn_Send);
            this.Group_Write.Controls.Add(this.TBox_Value_Send);
            this.Group_Write.Controls.Add(this.CBox_Address_Type_Send);
            this.Group_Write.Controls.Add(this.CBox_Type_Send);
            this.Group_Write.Controls.Add(this.TBox_Address_No_Send);
            this.Group_Write.Enabled = false;
            this.Group_Write.Location = new System.Drawing.Point(9, 480);
            this.Group_Write.Name = "Group_Write";
            this.Group_Write.Size = new System.Drawing.Size(450, 40);
            this.Group_Write.TabIndex = 4;
            this.Group_Write.TabStop = false;
            this.Group_Write.Text = "●Write";
            // 
            // Group_Device
            // 
            this.Group_Device.Controls.Add(this.label1);
            this.Group_Device.Controls.Add(this.label4);
            this.Group_Device.Controls.Add(this.TBox_IP_03);
            this.Group_Device.Controls.Add(this.TBox_IP_02);
            this.Group_Device.Controls.Add(this.label9);
            this.Group_Device.Controls.Add(this.TBox_IP_01);
            this.Group_Device.Controls.Add(this.label8);
            this.Group_Device.Controls.Add(this.TBox_IP_00);
            this.Group_Device.Controls.Add(this.label7);
            this.Group_Device.Controls.Add(this.TBox_Port);
            this.Group_Device.Location = new System.Drawing.Point(133, 29);
            this.Group_Device.Name = "Group_Device";
            this.Group_Device.Size = new System.Drawing.Size(325, 40);
            this.Group_Device.TabIndex = 2;
            this.Group_Device.TabStop = false;
            this.Group_Device.Text = "●Target Unit";
            // 
            // Timer_Load
            // 
            this.Timer_Load.Enabled = true;
            this.Timer_Load.Tick += new System.EventHandler(this.Timer_Load_Tick);
            // 
            // Label_Connect
            // 
            this.Label_Connect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Connect.Font = new System.Drawing.Font("MS UI Gothic", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Connect.Location = new System.Drawing.Point(8, 68);
            this.Label_Connect.Name = "Label_Connect";
            this.Label_Connect.Size = new System.Drawing.Size(120, 30);
            this.Label_Connect.TabIndex = 66;
            this.Label_Connect.Text = "接続状態";
            this.Label_Connect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_01
            // 
            this.Label_01.Location = new System.Drawing.Point(65, 119);
            this.Label_01.Margin = new System.Windows.Forms.Padding(0);
            this.Label_01.Name = "Label_01";
            this.Label_01.Size = new System.Drawing.Size(30, 15);
            this.Label_01.TabIndex = 70;
            this.Label_01.Text = "0";
            this.Label_01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_03
            // 
            this.Label_03.Location = new System.Drawing.Point(65, 104);
            this.Label_03.Margin = new System.Windows.Forms.Padding(0);
            this.Label_03.Name = "Label_03";
            this.Label_03.Size = new System.Drawing.Size(30, 15);
            this.Label_03.TabIndex = 71;
            this.Label_03.Text = "999";
            this.Label_03.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_04
            // 
            this.Label_04.AutoSize = true;
            this.Label_04.Location = new System.Drawing.Point(97, 120);
            this.Label_04.Margin = new System.Windows.Forms.Padding(0);
            this.Label_04.Name = "Label_04";
            this.Label_04.Size = new System.Drawing.Size(32, 12);
            this.Label_04.TabIndex = 72;
            this.Label_04.Text = "msec";
            this.Label_04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 105);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 12);
            this.label10.TabIndex = 73;
            this.label10.Text = "[表示周期]\r\n";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Strip_Main
            // 
            this.Strip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.表示周期VToolStripMenuItem,
            this.その他OToolStripMenuItem});
            this.Strip_Main.Location = new System.Drawing.Point(0, 0);
            this.Strip_Main.Name = "Strip_Main";
            this.Strip_Main.Size = new System.Drawing.Size(465, 26);
            this.Strip_Main.TabIndex = 74;
            this.Strip_Main.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectCToolStripMenuItem,
            this.disConnectDToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitXToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(57, 22);
            this.fileFToolStripMenuItem.Text = "File(&F)";
            // 
            // connectCToolStripMenuItem
            // 
            this.connectCToolStripMenuItem.Name = "connectCToolStripMenuItem";
            this.connectCToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C)));
            this.connectCToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.connectCToolStripMenuItem.Text = "Connect(&C)";
            this.connectCToolStripMenuItem.Click += new System.EventHandler(this.connectCToolStripMenuItem_Click);
            // 
            // disConnectDToolStripMenuItem
            // 
            this.disConnectDToolStripMenuItem.Name = "disConnectDToolStripMenuItem";
            this.disConnectDToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
            this.disConnectDToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.disConnectDToolStripMenuItem.Text = "DisConnect(&D)";
            this.disConnectDToolStripMenuItem.Click += new System.EventHandler(this.disConnectDToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(200, 6);
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            this.exitXToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.End)));
            this.exitXToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.exitXToolStripMenuItem.Text = "Exit(&X)";
            this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // 表示周期VToolStripMenuItem
            // 
            this.表示周期VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_025,
            this.MenuItem_050,
            this.MenuItem_100,
            this.MenuItem_200});
            this.表示周期VToolStripMenuItem.Name = "表示周期VToolStripMenuItem";
            this.表示周期VToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
            this.表示周期VToolStripMenuItem.Text = "表示周期(&V)";
            // 
            // MenuItem_025
            // 
            this.MenuItem_025.CheckOnClick = true;
            this.MenuItem_025.Name = "MenuItem_025";
            this.MenuItem_025.Size = new System.Drawing.Size(153, 22);
            this.MenuItem_025.Text = "25 msec (&1)";
            // 
            // MenuItem_050
            // 
            this.MenuItem_050.CheckOnClick = true;
            this.MenuItem_050.Name = "MenuItem_050";
            this.MenuItem_050.Size = new System.Drawing.Size(153, 22);
            this.MenuItem_050.Text = "50 msec (&2)";
            // 
            // MenuItem_100
            // 
            this.MenuItem_100.Checked = true;
            this.MenuItem_100.CheckOnClick = true;
            this.MenuItem_100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_100.Name = "MenuItem_100";
            this.MenuItem_100.Size = new System.Drawing.Size(153, 22);
            this.MenuItem_100.Text = "100 msec (&3)";
            // 
            // MenuItem_200
            // 
            this.MenuItem_200.CheckOnClick = true;
            this.MenuItem_200.Name = "MenuItem_200";
            this.MenuItem_200.Size = new System.Drawing.Size(153, 22);
            this.MenuItem_200.Text = "200 msec (&4)";
            // 
            // その他OToolStripMenuItem
            // 
            this.その他OToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報ToolStripMenuItem});
            this.その他OToolStripMenuItem.Name = "その他OToolStripMenuItem";
            this.その他OToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.その他OToolStripMenuItem.Text = "その他(&O)";
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報(&A)";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // Group_Info_PC
            // 
            this.Group_Info_PC.Controls.Add(this.label23);
            this.Group_Info_PC.Controls.Add(this.Label_Adapter_Speed);
            this.Group_Info_PC.Controls.Add(this.Label_Adapter_Enable);
            this.Group_Info_PC.Controls.Add(this.label21);
            this.Group_Info_PC.Controls.Add(this.Label_Adapter_DHCP);
            this.Group_Info_PC.Controls.Add(this.label22);
            this.Group_Info_PC.Controls.Add(this.Label_Adapter_DNS);
            this.Group_Info_PC.Controls.Add(this.Label_Adapter_Gateway);
            this.Group_Info_PC.Controls.Add(this.Label_Adapter_Subnet);
            this.Group_Info_PC.Controls.Add(this.Label_Adapter_MAC);
            this.Group_Info_PC.Controls.Add(this.Label_Adapter_IP);
            this.Group_Info_PC.Controls.Add(this.label18);
            this.Group_Info_PC.Controls.Add(this.label17);
            this.Group_Info_PC.Controls.Add(this.label16);
            this.Group_Info_PC.Controls.Add(this.label15);
            this.Group_Info_PC.Controls.Add(this.label14);
            this.Group_Info_PC.Controls.Add(this.label13);
            this.Group_Info_PC.Controls.Add(this.label12);
            this.Group_Info_PC.Controls.Add(this.CBox_NetAdapter);
            this.Group_Info_PC.Location = new System.Drawing.Point(8, 288);
            this.Group_Info_PC.Name = "Group_Info_PC";
            this.Group_Info_PC.Size = new System.Drawing.Size(450, 130);
            this.Group_Info_PC.TabIndex = 75;
            this.Group_Info_PC.TabStop = false;
            this.Group_Info_PC.Text = "●Information/PC";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label23.ForeColor = System.Drawing.Color.Green;
            this.label23.Location = new System.Drawing.Point(106, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(290, 12);
            this.label23.TabIndex = 79;
            this.label23.Text = "*通信に使用するNetWorkAdapterを選択して下さい。";
            // 
            // Label_Adapter_Speed
            // 
            this.Label_Adapter_Speed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Adapter_Speed.Location = new System.Drawing.Point(340, 104);
            this.Label_Adapter_Speed.Name = "Label_Adapter_Speed";
            this.Label_Adapter_Speed.Size = new System.Drawing.Size(100, 21);
            this.Label_Adapter_Speed.TabIndex = 18;
            this.Label_Adapter_Speed.Text = "Speed";
            this.Label_Adapter_Speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Adapter_Enable
            // 
            this.Label_Adapter_Enable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Adapter_Enable.Location = new System.Drawing.Point(230, 104);
            this.Label_Adapter_Enable.Name = "Label_Adapter_Enable";
            this.Label_Adapter_Enable.Size = new System.Drawing.Size(100, 21);
            this.Label_Adapter_Enable.TabIndex = 17;
            this.Label_Adapter_Enable.Text = "Enable";
            this.Label_Adapter_Enable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(336, 90);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(36, 12);
            this.label21.TabIndex = 16;
            this.label21.Text = "Speed";
            // 
            // Label_Adapter_DHCP
            // 
            this.Label_Adapter_DHCP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Adapter_DHCP.Location = new System.Drawing.Point(120, 104);
            this.Label_Adapter_DHCP.Name = "Label_Adapter_DHCP";
            this.Label_Adapter_DHCP.Size = new System.Drawing.Size(100, 21);
            this.Label_Adapter_DHCP.TabIndex = 15;
            this.Label_Adapter_DHCP.Text = "DHCP";
            this.Label_Adapter_DHCP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(116, 90);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(36, 12);
            this.label22.TabIndex = 14;
            this.label22.Text = "DHCP";
            // 
            // Label_Adapter_DNS
            // 
            this.Label_Adapter_DNS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Adapter_DNS.Location = new System.Drawing.Point(340, 67);
            this.Label_Adapter_DNS.Name = "Label_Adapter_DNS";
            this.Label_Adapter_DNS.Size = new System.Drawing.Size(100, 21);
            this.Label_Adapter_DNS.TabIndex = 13;
            this.Label_Adapter_DNS.Text = "DNS";
            this.Label_Adapter_DNS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Adapter_Gateway
            // 
            this.Label_Adapter_Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Adapter_Gateway.Location = new System.Drawing.Point(230, 67);
            this.Label_Adapter_Gateway.Name = "Label_Adapter_Gateway";
            this.Label_Adapter_Gateway.Size = new System.Drawing.Size(100, 21);
            this.Label_Adapter_Gateway.TabIndex = 12;
            this.Label_Adapter_Gateway.Text = "Gateway";
            this.Label_Adapter_Gateway.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Adapter_Subnet
            // 
            this.Label_Adapter_Subnet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Adapter_Subnet.Location = new System.Drawing.Point(120, 67);
            this.Label_Adapter_Subnet.Name = "Label_Adapter_Subnet";
            this.Label_Adapter_Subnet.Size = new System.Drawing.Size(100, 21);
            this.Label_Adapter_Subnet.TabIndex = 11;
            this.Label_Adapter_Subnet.Text = "Subnet";
            this.Label_Adapter_Subnet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Adapter_MAC
            // 
            this.Label_Adapter_MAC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Adapter_MAC.Location = new System.Drawing.Point(10, 104);
            this.Label_Adapter_MAC.Name = "Label_Adapter_MAC";
            this.Label_Adapter_MAC.Size = new System.Drawing.Size(100, 21);
            this.Label_Adapter_MAC.TabIndex = 10;
            this.Label_Adapter_MAC.Text = "MAC";
            this.Label_Adapter_MAC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Adapter_IP
            // 
            this.Label_Adapter_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_Adapter_IP.Location = new System.Drawing.Point(10, 67);
            this.Label_Adapter_IP.Name = "Label_Adapter_IP";
            this.Label_Adapter_IP.Size = new System.Drawing.Size(100, 21);
            this.Label_Adapter_IP.TabIndex = 8;
            this.Label_Adapter_IP.Text = "Address";
            this.Label_Adapter_IP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.Location = new System.Drawing.Point(226, 90);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(39, 12);
            this.label18.TabIndex = 7;
            this.label18.Text = "Enable";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(226, 53);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 12);
            this.label17.TabIndex = 6;
            this.label17.Text = "Default Gateway";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.Location = new System.Drawing.Point(336, 53);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(28, 12);
            this.label16.TabIndex = 5;
            this.label16.Text = "DNS";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(116, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 12);
            this.label15.TabIndex = 4;
            this.label15.Text = "Subnet Mask";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(6, 90);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(76, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "MAC Address";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(6, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "IP Address";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(6, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(87, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "NetworkAdapter";
            // 
            // CBox_NetAdapter
            // 
            this.CBox_NetAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_NetAdapter.FormattingEnabled = true;
            this.CBox_NetAdapter.Location = new System.Drawing.Point(6, 30);
            this.CBox_NetAdapter.Name = "CBox_NetAdapter";
            this.CBox_NetAdapter.Size = new System.Drawing.Size(433, 20);
            this.CBox_NetAdapter.TabIndex = 0;
            this.CBox_NetAdapter.SelectedIndexChanged += new System.EventHandler(this.CBox_NetAdapter_SelectedIndexChanged);
            // 
            // Group_Info_Unit
            // 
            this.Group_Info_Unit.Controls.Add(this.label11);
            this.Group_Info_Unit.Controls.Add(this.TBox_No_IO_B);
            this.Group_Info_Unit.Controls.Add(this.label5);
            this.Group_Info_Unit.Controls.Add(this.label3);
            this.Group_Info_Unit.Controls.Add(this.TBox_No_PC);
            this.Group_Info_Unit.Controls.Add(this.label6);
            this.Group_Info_Unit.Controls.Add(this.label2);
            this.Group_Info_Unit.Controls.Add(this.TBox_No_IO_A);
            this.Group_Info_Unit.Controls.Add(this.TBox_No_NetWork);
            this.Group_Info_Unit.Controls.Add(this.TBox_No_Unit);
            this.Group_Info_Unit.Location = new System.Drawing.Point(133, 75);
            this.Group_Info_Unit.Name = "Group_Info_Unit";
            this.Group_Info_Unit.Size = new System.Drawing.Size(325, 65);
            this.Group_Info_Unit.TabIndex = 76;
            this.Group_Info_Unit.TabStop = false;
            this.Group_Info_Unit.Text = "●Information/Unit [16進表記]";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(8, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(305, 12);
            this.label11.TabIndex = 49;
            this.label11.Text = "*Keyence製ユニットのデフォルト値が初期値となってます。";
            // 
            // TBox_No_IO_B
            // 
            this.TBox_No_IO_B.Location = new System.Drawing.Point(228, 28);
            this.TBox_No_IO_B.Name = "TBox_No_IO_B";
            this.TBox_No_IO_B.Size = new System.Drawing.Size(30, 19);
            this.TBox_No_IO_B.TabIndex = 48;
            this.TBox_No_IO_B.Text = "FF";
            this.TBox_No_IO_B.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(29, 120);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(38, 12);
            this.label19.TabIndex = 77;
            this.label19.Text = "[Scan]";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(97, 105);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 12);
            this.label20.TabIndex = 78;
            this.label20.Text = "msec";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 448);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.Group_Info_Unit);
            this.Controls.Add(this.Group_Info_PC);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.Label_04);
            this.Controls.Add(this.Label_03);
            this.Controls.Add(this.Label_01);
            this.Controls.Add(this.Label_Connect);
            this.Controls.Add(this.Group_Device);
            this.Controls.Add(this.Group_Write);
            this.Controls.Add(this.Group_Read);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Check_Connect);
            this.Controls.Add(this.Strip_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.Strip_Main;
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.Text = "DeviceConnector";
            this.Group_Read.ResumeLayout(false);
            this.Group_Read.PerformLayout();
            this.Group_Write.ResumeLayout(false);
            this.Group_Write.PerformLayout();
            this.Group_Device.ResumeLayout(false);
            this.Group_Device.PerformLayout();
            this.Strip_Main.ResumeLayout(false);
            this.Strip_Main.PerformLayout();
            this.Group_Info_PC.ResumeLayout(false);
            this.Group_Info_PC.PerformLayout();
            this.Group_Info_Unit.ResumeLayout(false);
            this.Group_Info_Unit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox Check_Connect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button Btn_Send;
        private System.Windows.Forms.ComboBox CBox_Type_00;
        private System.Windows.Forms.ComboBox CBox_Address_Type_00;
        private System.Windows.Forms.TextBox TBox_Value_Send;
        private System.Windows.Forms.TextBox TBox_Address_No_00;
        private System.Windows.Forms.ComboBox CBox_Type_01;
        private System.Windows.Forms.ComboBox CBox_Address_Type_01;
        private System.Windows.Forms.TextBox TBox_No_PC;
        private System.Windows.Forms.TextBox TBox_Address_No_01;
        private System.Windows.Forms.ComboBox CBox_Type_02;
        private System.Windows.Forms.ComboBox CBox_Address_Type_02;
        private System.Windows.Forms.TextBox TBox_No_NetWork;
        private System.Windows.Forms.TextBox TBox_Address_No_02;
        private System.Windows.Forms.ComboBox CBox_Type_03;
        private System.Windows.Forms.ComboBox CBox_Address_Type_03;
        private System.Windows.Forms.TextBox TBox_No_IO_A;
        private System.Windows.Forms.TextBox TBox_Address_No_03;
        private System.Windows.Forms.ComboBox CBox_Type_04;
        private System.Windows.Forms.ComboBox CBox_Address_Type_04;
        private System.Windows.Forms.TextBox TBox_No_Unit;
        private System.Windows.Forms.TextBox TBox_Address_No_04;
        private System.Windows.Forms.TextBox TBox_IP_03;
        private System.Windows.Forms.TextBox TBox_IP_02;
        private System.Windows.Forms.TextBox TBox_IP_01;
        private System.Windows.Forms.TextBox TBox_IP_00;
        private System.Windows.Forms.TextBox TBox_Port;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label Label_Value_00;
        private System.Windows.Forms.Label Label_Value_01;
        private System.Windows.Forms.Label Label_Value_03;
        private System.Windows.Forms.Label Label_Value_02;
        private System.Windows.Forms.Label Label_Value_04;
        private System.Windows.Forms.CheckBox Check_Enable_00;
        private System.Windows.Forms.CheckBox Check_Enable_02;
        private System.Windows.Forms.CheckBox Check_Enable_01;
        private System.Windows.Forms.CheckBox Check_Enable_03;
        private System.Windows.Forms.CheckBox Check_Enable_04;
        private System.Windows.Forms.ComboBox CBox_Address_Type_Send;
        private System.Windows.Forms.ComboBox CBox_Type_Send;
        private System.Windows.Forms.TextBox TBox_Address_No_Send;
        private System.Windows.Forms.Button Btn_Close;
        private System.Windows.Forms.GroupBox Group_Read;
        private System.Windows.Forms.GroupBox Group_Write;
        private System.Windows.Forms.GroupBox Group_Device;
        private System.Windows.Forms.Timer Timer_Load;
        private System.Windows.Forms.Label Label_Connect;
        private System.Windows.Forms.Label Label_01;
        private System.Windows.Forms.Label Label_03;
        private System.Windows.Forms.Label Label_04;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.MenuStrip Strip_Main;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem その他OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disConnectDToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitXToolStripMenuItem;
        private System.Windows.Forms.GroupBox Group_Info_PC;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox CBox_NetAdapter;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox Group_Info_Unit;
        private System.Windows.Forms.TextBox TBox_No_IO_B;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label Label_Adapter_IP;
        private System.Windows.Forms.Label Label_Adapter_Subnet;
        private System.Windows.Forms.Label Label_Adapter_MAC;
        private System.Windows.Forms.Label Label_Adapter_Gateway;
        private System.Windows.Forms.Label Label_Adapter_DNS;
        private System.Windows.Forms.Label Label_Adapter_DHCP;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label Label_Adapter_Speed;
        private System.Windows.Forms.Label Label_Adapter_Enable;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ToolStripMenuItem 表示周期VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_025;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_050;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_100;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_200;
    }
}
