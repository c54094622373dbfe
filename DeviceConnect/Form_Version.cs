/*
 * Shows a fixed-size about dialog with an icon, two text labels and a button that opens a web
 * page. Constructing the form calls InitializeComponent, which creates, positions and attaches the
 * controls and wires the button's click handler. The Dispose override releases the components
 * container before the base form cleans up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceConnect
{
    public class Form_Version : Form
    {
        #region フィールド
        /// <summary>
        /// 再利用可能なコンポーネントのリストを保持します。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Btn_Site;
        private System.Windows.Forms.Label Label_Info_00;
        private System.Windows.Forms.Label Label_Info_01;
        private System.Windows.Forms.PictureBox PBox_001;
        #endregion

        #region 初期化
        /// <summary>
        /// 初期化
        /// </summary>
        public Form_Version()
        {
            InitializeComponent();
        }
        #endregion

        #region フォームイベント
        /// <summary>
        /// フォームイベント：リンクボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Site_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address asks the shell to open it in the default browser,
            // so nothing waits on it here.
            System.Diagnostics.Process.Start("http://tool-workshop.example/");
        }

        /// <summary>
        /// フォームイベント：閉じるボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events first, then Dispose frees the window handle
            // and child controls.
            this.Close();
            this.Dispose();
        }
        #endregion

        #region リソース使用中のクリーンアップ
        /// <summary>
        /// リソース使用中のクリーンアップを行います。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region

        /// <summary>
        /// フォームコンポーネントを宣言します。
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_Site = new System.Windows.Forms.Button();
            this.Label_Info_00 = new System.Windows.Forms.Label();
            this.Label_Info_01 = new System.Windows.Forms.Label();
            this.PBox_001 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_001)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Site
            // 
            this.Btn_Site.Location = new System.Drawing.Point(78, 49);
            this.Btn_Site.Name = "Btn_Site";
            this.Btn_Site.Size = new System.Drawing.Size(146, 23);
            this.Btn_Site.TabIndex = 1;
            this.Btn_Site.Text = "http://tool-workshop.example/";
            this.Btn_Site.UseVisualStyleBackColor = true;
            this.Btn_Site.Click += new System.EventHandler(this.Btn_Site_Click);
            // 
            // Label_Info_00
            // 
            this.Label_Info_00.AutoSize = true;
            this.Label_Info_00.Location = new System.Drawing.Point(78, 12);
            this.Label_Info_00.Name = "Label_Info_00";
            this.Label_Info_00.Size = new System.Drawing.Size(169, 12);
            this.Label_Info_00.TabIndex = 2;
            this.Label_Info_00.Text = "DeviceConnector Version 1.3.1.0";
            // 
            // Label_Info_01
            // 
            this.Label_Info_01.AutoSize = true;
            this.Label_Info_01.Location = new System.Drawing.Point(76, 34);
            this.Label_Info_01.Name = "Label_Info_01";
            this.Label_Info_01.Size = new System.Drawing.Size(154, 12);
            this.Label_Info_01.TabIndex = 3;
            this.Label_Info_01.Text = "Copyright (C) 2016 Example Studio";
            // 
            // PBox_001
            // 
            this.PBox_001.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PBox_001.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PBox_001.Image = global::DeviceConnect.Properties.Resources.x160;
            this.PBox_001.Location = new System.Drawing.Point(12, 12);
            this.PBox_001.Name = "PBox_001";
            this.PBox_001.Size = new System.Drawing.Size(60, 60);
            this.PBox_001.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBox_001.TabIndex = 4;
            this.PBox_001.TabStop = false;
            // 
            // Form_Version
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 77);
            this.Controls.Add(this.PBox_001);
            this.Controls.Add(this.Label_Info_01);
            this.Controls.Add(this.Label_Info_00);
            this.Controls.Add(this.Btn_Site);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Version";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "バージョン情報 - DeviceConnector";
            ((System.ComponentModel.ISupportInitialize)(this.PBox_001)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
