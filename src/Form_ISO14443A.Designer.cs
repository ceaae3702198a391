using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	partial class Form_ISO14443A
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button_StartSendSingleCmd;
		private System.Windows.Forms.Button button_StartSendMultiCmd;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.CheckedListBox checkedListBox_ListCmd;
		private System.Windows.Forms.Panel panel_ISO14443A_cmd;
		private System.Windows.Forms.Label label_Cmd;
		private System.Windows.Forms.Label label_Cmd_Type;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button_Setup;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox comboBox_SpeedRX_RD;
		private System.Windows.Forms.ComboBox comboBox_SpeedTX_RD;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button_Get_ConfigSpeed;
		private System.Windows.Forms.Button button_Set_ConfigSpeed;
		private System.Windows.Forms.ComboBox comboBox_SpeedRX_WR;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox_SpeedTX_WR;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBox_EnableOnceCheck;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_StartSendSingleCmd = new System.Windows.Forms.Button();
			this.button_StartSendMultiCmd = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.checkedListBox_ListCmd = new System.Windows.Forms.CheckedListBox();
			this.panel_ISO14443A_cmd = new System.Windows.Forms.Panel();
			this.label_Cmd = new System.Windows.Forms.Label();
			this.label_Cmd_Type = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_Setup = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBox_SpeedRX_RD = new System.Windows.Forms.ComboBox();
			this.comboBox_SpeedTX_RD = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.button_Get_ConfigSpeed = new System.Windows.Forms.Button();
			this.button_Set_ConfigSpeed = new System.Windows.Forms.Button();
			this.comboBox_SpeedRX_WR = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox_SpeedTX_WR = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBox_EnableOnceCheck = new System.Windows.Forms.CheckBox();
			this.groupBox8.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_StartSendSingleCmd
			// 
			this.button_StartSendSingleCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.button_StartSendSingleCmd.Location = new System.Drawing.Point(224, 8);
			this.button_StartSendSingleCmd.Margin = new System.Windows.Forms.Padding(2);
			this.button_StartSendSingleCmd.Name = "button_StartSendSingleCmd";
			this.button_StartSendSingleCmd.Size = new System.Drawing.Size(248, 44);
			this.button_StartSendSingleCmd.TabIndex = 6;
			this.button_StartSendSingleCmd.Text = "Send";
			this.button_StartSendSingleCmd.UseVisualStyleBackColor = true;
			this.button_StartSendSingleCmd.Click += new System.EventHandler(this.button_StartSendSingleCmd_Click);
			// 
			// button_StartSendMultiCmd
			// 
			this.button_StartSendMultiCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.button_StartSendMultiCmd.Location = new System.Drawing.Point(8, 8);
			this.button_StartSendMultiCmd.Margin = new System.Windows.Forms.Padding(2);
			this.button_StartSendMultiCmd.Name = "button_StartSendMultiCmd";
			this.button_StartSendMultiCmd.Size = new System.Drawing.Size(210, 44);
			this.button_StartSendMultiCmd.TabIndex = 5;
			this.button_StartSendMultiCmd.Text = "Start Send Multi Cmd";
			this.button_StartSendMultiCmd.UseVisualStyleBackColor = true;
			this.button_StartSendMultiCmd.Click += new System.EventHandler(this.button_StartSendMultiCmd_Click);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.checkedListBox_ListCmd);
			this.groupBox8.Location = new System.Drawing.Point(8, 184);
			this.groupBox8.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox8.Size = new System.Drawing.Size(210, 328);
			this.groupBox8.TabIndex = 23;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "List Cmd";
			// 
			// checkedListBox_ListCmd
			// 
			this.checkedListBox_ListCmd.FormattingEnabled = true;
			this.checkedListBox_ListCmd.Location = new System.Drawing.Point(8, 16);
			this.checkedListBox_ListCmd.Margin = new System.Windows.Forms.Padding(2);
			this.checkedListBox_ListCmd.Name = "checkedListBox_ListCmd";
			this.checkedListBox_ListCmd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkedListBox_ListCmd.ScrollAlwaysVisible = true;
			this.checkedListBox_ListCmd.Size = new System.Drawing.Size(192, 304);
			this.checkedListBox_ListCmd.TabIndex = 22;
			// 
			// panel_ISO14443A_cmd
			// 
			this.panel_ISO14443A_cmd.Location = new System.Drawing.Point(216, 200);
			this.panel_ISO14443A_cmd.Name = "panel_ISO14443A_cmd";
			this.panel_ISO14443A_cmd.Size = new System.Drawing.Size(264, 504);
			this.panel_ISO14443A_cmd.TabIndex = 27;
			// 
			// label_Cmd
			// 
			this.label_Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label_Cmd.Location = new System.Drawing.Point(216, 184);
			this.label_Cmd.Name = "label_Cmd";
			this.label_Cmd.Size = new System.Drawing.Size(264, 24);
			this.label_Cmd.TabIndex = 26;
			this.label_Cmd.Text = "None Command";
			this.label_Cmd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_Cmd_Type
			// 
			this.label_Cmd_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label_Cmd_Type.Location = new System.Drawing.Point(232, 160);
			this.label_Cmd_Type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_Cmd_Type.Name = "label_Cmd_Type";
			this.label_Cmd_Type.Size = new System.Drawing.Size(232, 20);
			this.label_Cmd_Type.TabIndex = 25;
			this.label_Cmd_Type.Text = "ISO14443A Standard Command";
			this.label_Cmd_Type.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_Setup);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new System.Drawing.Point(8, 56);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(464, 96);
			this.groupBox1.TabIndex = 28;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Config Reader";
			// 
			// button_Setup
			// 
			this.button_Setup.Location = new System.Drawing.Point(8, 24);
			this.button_Setup.Name = "button_Setup";
			this.button_Setup.Size = new System.Drawing.Size(48, 64);
			this.button_Setup.TabIndex = 7;
			this.button_Setup.Text = "Setup";
			this.button_Setup.UseVisualStyleBackColor = true;
			this.button_Setup.Click += new System.EventHandler(this.button_Setup_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.comboBox_SpeedRX_RD);
			this.groupBox2.Controls.Add(this.comboBox_SpeedTX_RD);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.button_Get_ConfigSpeed);
			this.groupBox2.Controls.Add(this.button_Set_ConfigSpeed);
			this.groupBox2.Controls.Add(this.comboBox_SpeedRX_WR);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.comboBox_SpeedTX_WR);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Location = new System.Drawing.Point(56, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(400, 72);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Speed TX,RX for Reader";
			// 
			// comboBox_SpeedRX_RD
			// 
			this.comboBox_SpeedRX_RD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SpeedRX_RD.Enabled = false;
			this.comboBox_SpeedRX_RD.FormattingEnabled = true;
			this.comboBox_SpeedRX_RD.Items.AddRange(new object[] {
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
			this.comboBox_SpeedRX_RD.Location = new System.Drawing.Point(200, 40);
			this.comboBox_SpeedRX_RD.Margin = new System.Windows.Forms.Padding(2);
			this.comboBox_SpeedRX_RD.Name = "comboBox_SpeedRX_RD";
			this.comboBox_SpeedRX_RD.Size = new System.Drawing.Size(144, 21);
			this.comboBox_SpeedRX_RD.TabIndex = 13;
			// 
			// comboBox_SpeedTX_RD
			// 
			this.comboBox_SpeedTX_RD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SpeedTX_RD.Enabled = false;
			this.comboBox_SpeedTX_RD.FormattingEnabled = true;
			this.comboBox_SpeedTX_RD.Items.AddRange(new object[] {
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
			this.comboBox_SpeedTX_RD.Location = new System.Drawing.Point(32, 40);
			this.comboBox_SpeedTX_RD.Margin = new System.Windows.Forms.Padding(2);
			this.comboBox_SpeedTX_RD.Name = "comboBox_SpeedTX_RD";
			this.comboBox_SpeedTX_RD.Size = new System.Drawing.Size(144, 21);
			this.comboBox_SpeedTX_RD.TabIndex = 12;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(176, 40);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(22, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "RX";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 40);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(21, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "TX";
			// 
			// button_Get_ConfigSpeed
			// 
			this.button_Get_ConfigSpeed.Location = new System.Drawing.Point(344, 40);
			this.button_Get_ConfigSpeed.Name = "button_Get_ConfigSpeed";
			this.button_Get_ConfigSpeed.Size = new System.Drawing.Size(48, 24);
			this.button_Get_ConfigSpeed.TabIndex = 9;
			this.button_Get_ConfigSpeed.Text = "GET";
			this.button_Get_ConfigSpeed.UseVisualStyleBackColor = true;
			this.button_Get_ConfigSpeed.Click += new System.EventHandler(this.button_Get_ConfigSpeed_Click);
			// 
			// button_Set_ConfigSpeed
			// 
			this.button_Set_ConfigSpeed.Location = new System.Drawing.Point(344, 16);
			this.button_Set_ConfigSpeed.Name = "button_Set_ConfigSpeed";
			this.button_Set_ConfigSpeed.Size = new System.Drawing.Size(48, 24);
			this.button_Set_ConfigSpeed.TabIndex = 8;
			this.button_Set_ConfigSpeed.Text = "SET";
			this.button_Set_ConfigSpeed.UseVisualStyleBackColor = true;
			this.button_Set_ConfigSpeed.Click += new System.EventHandler(this.button_Set_ConfigSpeed_Click);
			// 
			// comboBox_SpeedRX_WR
			// 
			this.comboBox_SpeedRX_WR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SpeedRX_WR.FormattingEnabled = true;
			this.comboBox_SpeedRX_WR.Items.AddRange(new object[] {
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
			this.comboBox_SpeedRX_WR.Location = new System.Drawing.Point(200, 16);
			this.comboBox_SpeedRX_WR.Margin = new System.Windows.Forms.Padding(2);
			this.comboBox_SpeedRX_WR.Name = "comboBox_SpeedRX_WR";
			this.comboBox_SpeedRX_WR.Size = new System.Drawing.Size(144, 21);
			this.comboBox_SpeedRX_WR.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(176, 16);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(22, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "RX";
			// 
			// comboBox_SpeedTX_WR
			// 
			this.comboBox_SpeedTX_WR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SpeedTX_WR.FormattingEnabled = true;
			this.comboBox_SpeedTX_WR.Items.AddRange(new object[] {
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
			this.comboBox_SpeedTX_WR.Location = new System.Drawing.Point(32, 16);
			this.comboBox_SpeedTX_WR.Margin = new System.Windows.Forms.Padding(2);
			this.comboBox_SpeedTX_WR.Name = "comboBox_SpeedTX_WR";
			this.comboBox_SpeedTX_WR.Size = new System.Drawing.Size(144, 21);
			this.comboBox_SpeedTX_WR.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(21, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "TX";
			// 
			// checkBox_EnableOnceCheck
			// 
			this.checkBox_EnableOnceCheck.Location = new System.Drawing.Point(16, 160);
			this.checkBox_EnableOnceCheck.Name = "checkBox_EnableOnceCheck";
			this.checkBox_EnableOnceCheck.Size = new System.Drawing.Size(192, 16);
			this.checkBox_EnableOnceCheck.TabIndex = 29;
			this.checkBox_EnableOnceCheck.Text = "Enable Once Check";
			this.checkBox_EnableOnceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBox_EnableOnceCheck.UseVisualStyleBackColor = true;
			this.checkBox_EnableOnceCheck.CheckedChanged += new System.EventHandler(this.checkBox_EnableOnceCheck_CheckedChanged);
			// 
			// Form_ISO14443A
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(505, 711);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.checkBox_EnableOnceCheck);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel_ISO14443A_cmd);
			this.Controls.Add(this.label_Cmd);
			this.Controls.Add(this.button_StartSendSingleCmd);
			this.Controls.Add(this.label_Cmd_Type);
			this.Controls.Add(this.button_StartSendMultiCmd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "Form_ISO14443A";
			this.Text = "Form_ISO14443A";
			this.groupBox8.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
