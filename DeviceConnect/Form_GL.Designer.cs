namespace DeviceConnect
{
    partial class Form_GL
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Group_TCP = new System.Windows.Forms.GroupBox();
            this.Group_UDP = new System.Windows.Forms.GroupBox();
            this.Btn_UDP_03 = new System.Windows.Forms.Button();
            this.Btn_UDP_02 = new System.Windows.Forms.Button();
            this.Btn_UDP_NOP = new System.Windows.Forms.Button();
            this.Group_Device = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TBox_IP_03 = new System.Windows.Forms.TextBox();
            this.TBox_IP_02 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TBox_IP_01 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TBox_IP_00 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TBox_Port = new System.Windows.Forms.TextBox();
            this.RTBox_GL = new System.Windows.Forms.RichTextBox();
            this.Group_UDP.SuspendLayout();
            this.Group_Device.SuspendLayout();
            this.SuspendLayout();
            // 
            // Group_TCP
            // 
            this.Group_TCP.Location = new System.Drawing.Point(12, 58);
            this.Group_TCP.Name = "Group_TCP";
            this.Group_TCP.Size = new System.Drawing.Size(325, 100);
            this.Group_TCP.TabIndex = 0;
            this.Group_TCP.TabStop = false;
            this.Group_TCP.Text = "●TCP接続";
            // 
            // Group_UDP
            // 
            this.Group_UDP.Controls.Add(this.Btn_UDP_03);
            this.Group_UDP.Controls.Add(this.Btn_UDP_02);
            this.Group_UDP.Controls.Add(this.Btn_UDP_NOP);
            this.Group_UDP.Location = new System.Drawing.Point(12, 164);
            this.Group_UDP.Name = "Group_UDP";
            this.Group_UDP.Size = new System.Drawing.Size(325, 99);
            this.Group_UDP.TabIndex = 1;
            this.Group_UDP.TabStop = false;
            this.Group_UDP.Text = "●UDP接続";
            // 
            // Btn_UDP_03
            // 
            this.Btn_UDP_03.Location = new System.Drawing.Point(170, 18);
            this.Btn_UDP_03.Name = "Btn_UDP_03";
            this.Btn_UDP_03.Size = new System.Drawing.Size(75, 23);
            this.Btn_UDP_03.TabIndex = 2;
            this.Btn_UDP_03.Text = "検索";
            this.Btn_UDP_03.UseVisualStyleBackColor = true;
            this.Btn_UDP_03.Click += new System.EventHandler(this.Btn_UDP_03_Click);
            // 
            // Btn_UDP_02
            // 
            this.Btn_UDP_02.Location = new System.Drawing.Point(89, 18);
            this.Btn_UDP_02.Name = "Btn_UDP_02";
            this.Btn_UDP_02.Size = new System.Drawing.Size(75, 23);
            this.Btn_UDP_02.TabIndex = 1;
            this.Btn_UDP_02.Text = "再起動";
            this.Btn_UDP_02.UseVisualStyleBackColor = true;
            this.Btn_UDP_02.Click += new System.EventHandler(this.Btn_UDP_02_Click);
            // 
            // Btn_UDP_NOP
            // 
            this.Btn_UDP_NOP.Location = new System.Drawing.Point(8, 18);
            this.Btn_UDP_NOP.Name = "Btn_UDP_NOP";
            this.Btn_UDP_NOP.Size = new System.Drawing.Size(75, 23);
            this.Btn_UDP_NOP.TabIndex = 0;
            this.Btn_UDP_NOP.Text = "NOP";
            this.Btn_UDP_NOP.UseVisualStyleBackColor = true;
            this.Btn_UDP_NOP.Click += new System.EventHandler(this.Btn_UDP_NOP_Click);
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
            this.Group_Device.Location = new System.Drawing.Point(12, 12);
            this.Group_Device.Name = "Group_Device";
            this.Group_Device.Size = new System.Drawing.Size(325, 40);
            this.Group_Device.TabIndex = 3;
            this.Group_Device.TabStop = false;
            this.Group_Device.Text = "●Target Unit";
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(246, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "・Port";
            // 
            // TBox_IP_03
            // 
            this.TBox_IP_03.Location = new System.Drawing.Point(208, 16);
            this.TBox_IP_03.Name = "TBox_IP_03";
            this.TBox_IP_03.Size = new System.Drawing.Size(30, 19);
            this.TBox_IP_03.TabIndex = 3;
            this.TBox_IP_03.Text = "200";
            this.TBox_IP_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBox_IP_02
            // 
            this.TBox_IP_02.Location = new System.Drawing.Point(166, 16);
            this.TBox_IP_02.Name = "TBox_IP_02";
            this.TBox_IP_02.Size = new System.Drawing.Size(30, 19);
            this.TBox_IP_02.TabIndex = 2;
            this.TBox_IP_02.Text = "1";
            this.TBox_IP_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            // TBox_IP_01
            // 
            this.TBox_IP_01.Location = new System.Drawing.Point(124, 16);
            this.TBox_IP_01.Name = "TBox_IP_01";
            this.TBox_IP_01.Size = new System.Drawing.Size(30, 19);
            this.TBox_IP_01.TabIndex = 1;
            this.TBox_IP_01.Text = "168";
            this.TBox_IP_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            // TBox_IP_00
            // 
            this.TBox_IP_00.Location = new System.Drawing.Point(82, 16);
            this.TBox_IP_00.Name = "TBox_IP_00";
            this.TBox_IP_00.Size = new System.Drawing.Size(30, 19);
            this.TBox_IP_00.TabIndex = 0;
            this.TBox_IP_00.Text = "192";
            this.TBox_IP_00.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            // TBox_Port
            // 
            this.TBox_Port.Location = new System.Drawing.Point(278, 15);
            this.TBox_Port.Name = "TBox_Port";
            this.TBox_Port.Size = new System.Drawing.Size(40, 19);
            this.TBox_Port.TabIndex = 4;
            this.TBox_Port.Text = "8023";
            this.TBox_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RTBox_GL
            // 
            this.RTBox_GL.Location = new System.Drawing.Point(12, 269);
            this.RTBox_GL.Name = "RTBox_GL";
            this.RTBox_GL.Size = new System.Drawing.Size(325, 310);
            this.RTBox_GL.TabIndex = 4;
            this.RTBox_GL.Text = "";
            // 
            // Form_GL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 591);
            this.Controls.Add(this.RTBox_GL);
            this.Controls.Add(this.Group_Device);
            this.Controls.Add(this.Group_UDP);
            this.Controls.Add(this.Group_TCP);
            this.Name = "Form_GL";
            this.Text = "GL操作用Form";
            this.Group_UDP.ResumeLayout(false);
            this.Group_Device.ResumeLayout(false);
            this.Group_Device.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox Group_TCP;
        private System.Windows.Forms.GroupBox Group_UDP;
        private System.Windows.Forms.GroupBox Group_Device;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TBox_IP_03;
        private System.Windows.Forms.TextBox TBox_IP_02;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TBox_IP_01;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TBox_IP_00;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TBox_Port;
        private System.Windows.Forms.RichTextBox RTBox_GL;
        private System.Windows.Forms.Button Btn_UDP_03;
        private System.Windows.Forms.Button Btn_UDP_02;
        private System.Windows.Forms.Button Btn_UDP_NOP;
    }
}
