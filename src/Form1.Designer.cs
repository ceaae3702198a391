using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel_ReaderConf = new System.Windows.Forms.Panel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel_ISO15693 = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel_ISO14443A = new System.Windows.Forms.Panel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel_ISO14443B = new System.Windows.Forms.Panel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel_Felica = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer_TopRight = new System.Windows.Forms.SplitContainer();
            this.group_General_Reader_Cmd = new System.Windows.Forms.GroupBox();
            this.comboBox_RF_Power_Level = new System.Windows.Forms.ComboBox();
            this.button_RF_Power_Level = new System.Windows.Forms.Button();
            this.button_Off_Field = new System.Windows.Forms.Button();
            this.button_On_Field = new System.Windows.Forms.Button();
            this.button_Reset_Reader = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.button_ClearPck = new System.Windows.Forms.Button();
            this.button_ReturnSize = new System.Windows.Forms.Button();
            this.textBox_TXDataPck = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBox_RXDataPck = new System.Windows.Forms.TextBox();
            this.button_ClearLog = new System.Windows.Forms.Button();
            this.Tx = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_TXCmd = new System.Windows.Forms.TextBox();
            this.checkBox_EncapPck = new System.Windows.Forms.CheckBox();
            this.textBox_RXCmd = new System.Windows.Forms.TextBox();
            this.button_SendPck = new System.Windows.Forms.Button();
            this.label_Cmd = new System.Windows.Forms.Label();
            this.panel_ExtendSendCmd = new System.Windows.Forms.Panel();
            this.button_Zoom = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.richTextBox_CommLog = new System.Windows.Forms.RichTextBox();
            this.button_SendPck_B = new System.Windows.Forms.Button();
            this.textBox_TXDataPck_A = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_A = new System.Windows.Forms.TextBox();
            this.textBox_TXCmd_B = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_TXDataPck_B = new System.Windows.Forms.TextBox();
            this.button_SendPck_A = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_COMPORT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_BaudRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.oPENPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cLOSEPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SET_INIT_SEQNUM_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox_SeqNum = new System.Windows.Forms.ToolStripTextBox();
            this.SET_DEV_ID_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox_DevID = new System.Windows.Forms.ToolStripTextBox();
            this.gETFWVERSIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_TopRight)).BeginInit();
            this.splitContainer_TopRight.Panel1.SuspendLayout();
            this.splitContainer_TopRight.Panel2.SuspendLayout();
            this.splitContainer_TopRight.SuspendLayout();
            this.group_General_Reader_Cmd.SuspendLayout();
            this.panel_ExtendSendCmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1272, 683);
            this.splitContainer1.SplitterDistance = 515;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.TabStop = false;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(513, 681);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel_ReaderConf);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(505, 656);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Reader Configulation";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel_ReaderConf
            // 
            this.panel_ReaderConf.AutoScroll = true;
            this.panel_ReaderConf.BackColor = System.Drawing.SystemColors.Control;
            this.panel_ReaderConf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ReaderConf.Location = new System.Drawing.Point(0, 0);
            this.panel_ReaderConf.Name = "panel_ReaderConf";
            this.panel_ReaderConf.Size = new System.Drawing.Size(505, 656);
            this.panel_ReaderConf.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.panel_ISO15693);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(505, 656);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "ISO15693";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel_ISO15693
            // 
            this.panel_ISO15693.AutoScroll = true;
            this.panel_ISO15693.BackColor = System.Drawing.SystemColors.Control;
            this.panel_ISO15693.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ISO15693.Location = new System.Drawing.Point(0, 0);
            this.panel_ISO15693.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel_ISO15693.Name = "panel_ISO15693";
            this.panel_ISO15693.Size = new System.Drawing.Size(505, 656);
            this.panel_ISO15693.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.panel_ISO14443A);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(505, 656);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "ISO14443A";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel_ISO14443A
            // 
            this.panel_ISO14443A.AutoScroll = true;
            this.panel_ISO14443A.BackColor = System.Drawing.SystemColors.Control;
            this.panel_ISO14443A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ISO14443A.Location = new System.Drawing.Point(0, 0);
            this.panel_ISO14443A.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel_ISO14443A.Name = "panel_ISO14443A";
            this.panel_ISO14443A.Size = new System.Drawing.Size(505, 656);
            this.panel_ISO14443A.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.Transparent;
            this.tabPage3.Controls.Add(this.panel_ISO14443B);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(505, 656);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "ISO14443B";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            // 
            // panel_ISO14443B
            // 
            this.panel_ISO14443B.AutoScroll = true;
            this.panel_ISO14443B.BackColor = System.Drawing.SystemColors.Control;
            this.panel_ISO14443B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ISO14443B.Location = new System.Drawing.Point(0, 0);
            this.panel_ISO14443B.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel_ISO14443B.Name = "panel_ISO14443B";
            this.panel_ISO14443B.Size = new System.Drawing.Size(505, 656);
            this.panel_ISO14443B.TabIndex = 1;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.panel_Felica);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(505, 656);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Felica";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // panel_Felica
            // 
            this.panel_Felica.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Felica.Location = new System.Drawing.Point(0, 0);
            this.panel_Felica.Name = "panel_Felica";
            this.panel_Felica.Size = new System.Drawing.Size(505, 659);
            this.panel_Felica.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer_TopRight);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(751, 681);
            this.splitContainer2.SplitterDistance = 328;
            this.splitContainer2.TabIndex = 14;
            // 
            // splitContainer_TopRight
            // 
            this.splitContainer_TopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_TopRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_TopRight.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_TopRight.Name = "splitContainer_TopRight";
            // 
            // splitContainer_TopRight.Panel1
            // 
            this.splitContainer_TopRight.Panel1.Controls.Add(this.group_General_Reader_Cmd);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.button_ClearPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.button_ReturnSize);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.textBox_TXDataPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.checkBox1);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.textBox_RXDataPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.button_ClearLog);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.Tx);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.label1);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.label2);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.textBox_TXCmd);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.checkBox_EncapPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.textBox_RXCmd);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.button_SendPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.label_Cmd);
            this.splitContainer_TopRight.Panel1MinSize = 0;
            // 
            // splitContainer_TopRight.Panel2
            // 
            this.splitContainer_TopRight.Panel2.Controls.Add(this.panel_ExtendSendCmd);
            this.splitContainer_TopRight.Size = new System.Drawing.Size(751, 328);
            this.splitContainer_TopRight.SplitterDistance = 281;
            this.splitContainer_TopRight.TabIndex = 57;
            // 
            // group_General_Reader_Cmd
            // 
            this.group_General_Reader_Cmd.BackColor = System.Drawing.SystemColors.Control;
            this.group_General_Reader_Cmd.Controls.Add(this.comboBox_RF_Power_Level);
            this.group_General_Reader_Cmd.Controls.Add(this.button_RF_Power_Level);
            this.group_General_Reader_Cmd.Controls.Add(this.button_Off_Field);
            this.group_General_Reader_Cmd.Controls.Add(this.button_On_Field);
            this.group_General_Reader_Cmd.Controls.Add(this.button_Reset_Reader);
            this.group_General_Reader_Cmd.Controls.Add(this.label4);
            this.group_General_Reader_Cmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.group_General_Reader_Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.group_General_Reader_Cmd.Location = new System.Drawing.Point(8, 6);
            this.group_General_Reader_Cmd.Name = "group_General_Reader_Cmd";
            this.group_General_Reader_Cmd.Size = new System.Drawing.Size(263, 125);
            this.group_General_Reader_Cmd.TabIndex = 240;
            this.group_General_Reader_Cmd.TabStop = false;
            this.group_General_Reader_Cmd.Text = "General Reader Command";
            // 
            // comboBox_RF_Power_Level
            // 
            this.comboBox_RF_Power_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RF_Power_Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_RF_Power_Level.FormattingEnabled = true;
            this.comboBox_RF_Power_Level.Items.AddRange(new object[] {
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4"});
            this.comboBox_RF_Power_Level.Location = new System.Drawing.Point(40, 95);
            this.comboBox_RF_Power_Level.Name = "comboBox_RF_Power_Level";
            this.comboBox_RF_Power_Level.Size = new System.Drawing.Size(68, 21);
            this.comboBox_RF_Power_Level.TabIndex = 435;
            // 
            // button_RF_Power_Level
            // 
            this.button_RF_Power_Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_RF_Power_Level.Location = new System.Drawing.Point(134, 86);
            this.button_RF_Power_Level.Name = "button_RF_Power_Level";
            this.button_RF_Power_Level.Size = new System.Drawing.Size(104, 30);
            this.button_RF_Power_Level.TabIndex = 434;
            this.button_RF_Power_Level.Text = "Set up";
            this.button_RF_Power_Level.UseVisualStyleBackColor = true;
            this.button_RF_Power_Level.Click += new System.EventHandler(this.button_RF_Power_Level_Click);
            // 
            // button_Off_Field
            // 
            this.button_Off_Field.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_Off_Field.Location = new System.Drawing.Point(134, 50);
            this.button_Off_Field.Name = "button_Off_Field";
            this.button_Off_Field.Size = new System.Drawing.Size(104, 22);
            this.button_Off_Field.TabIndex = 434;
            this.button_Off_Field.Text = "OFF RF";
            this.button_Off_Field.UseVisualStyleBackColor = true;
            this.button_Off_Field.Click += new System.EventHandler(this.button_Off_Field_Click);
            // 
            // button_On_Field
            // 
            this.button_On_Field.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_On_Field.Location = new System.Drawing.Point(24, 50);
            this.button_On_Field.Name = "button_On_Field";
            this.button_On_Field.Size = new System.Drawing.Size(104, 22);
            this.button_On_Field.TabIndex = 433;
            this.button_On_Field.Text = "ON RF";
            this.button_On_Field.UseVisualStyleBackColor = true;
            this.button_On_Field.Click += new System.EventHandler(this.button_On_Field_Click);
            // 
            // button_Reset_Reader
            // 
            this.button_Reset_Reader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_Reset_Reader.Location = new System.Drawing.Point(24, 20);
            this.button_Reset_Reader.Name = "button_Reset_Reader";
            this.button_Reset_Reader.Size = new System.Drawing.Size(215, 28);
            this.button_Reset_Reader.TabIndex = 432;
            this.button_Reset_Reader.Text = "Reset ASIC";
            this.button_Reset_Reader.UseVisualStyleBackColor = true;
            this.button_Reset_Reader.Click += new System.EventHandler(this.button_Reset_Reader_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(37, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "RF Power Level";
            // 
            // button_ClearPck
            // 
            this.button_ClearPck.Location = new System.Drawing.Point(215, 141);
            this.button_ClearPck.Name = "button_ClearPck";
            this.button_ClearPck.Size = new System.Drawing.Size(56, 52);
            this.button_ClearPck.TabIndex = 23;
            this.button_ClearPck.Text = "Clear";
            this.button_ClearPck.UseVisualStyleBackColor = true;
            this.button_ClearPck.Click += new System.EventHandler(this.button_ClearPck_Click);
            // 
            // button_ReturnSize
            // 
            this.button_ReturnSize.Location = new System.Drawing.Point(7, 141);
            this.button_ReturnSize.Name = "button_ReturnSize";
            this.button_ReturnSize.Size = new System.Drawing.Size(24, 44);
            this.button_ReturnSize.TabIndex = 26;
            this.button_ReturnSize.Text = "<";
            this.button_ReturnSize.UseVisualStyleBackColor = true;
            this.button_ReturnSize.Click += new System.EventHandler(this.button_ReturnSize_Click);
            // 
            // textBox_TXDataPck
            // 
            this.textBox_TXDataPck.Location = new System.Drawing.Point(87, 200);
            this.textBox_TXDataPck.Name = "textBox_TXDataPck";
            this.textBox_TXDataPck.Size = new System.Drawing.Size(184, 22);
            this.textBox_TXDataPck.TabIndex = 13;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(136, 282);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(136, 15);
            this.checkBox1.TabIndex = 25;
            this.checkBox1.Text = "Show Raw Pck";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textBox_RXDataPck
            // 
            this.textBox_RXDataPck.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_RXDataPck.Location = new System.Drawing.Point(87, 222);
            this.textBox_RXDataPck.Name = "textBox_RXDataPck";
            this.textBox_RXDataPck.ReadOnly = true;
            this.textBox_RXDataPck.Size = new System.Drawing.Size(184, 22);
            this.textBox_RXDataPck.TabIndex = 14;
            // 
            // button_ClearLog
            // 
            this.button_ClearLog.Location = new System.Drawing.Point(136, 247);
            this.button_ClearLog.Name = "button_ClearLog";
            this.button_ClearLog.Size = new System.Drawing.Size(136, 29);
            this.button_ClearLog.TabIndex = 24;
            this.button_ClearLog.Text = "Clear Logs";
            this.button_ClearLog.UseVisualStyleBackColor = true;
            this.button_ClearLog.Click += new System.EventHandler(this.button_ClearLog_Click);
            // 
            // Tx
            // 
            this.Tx.AutoSize = true;
            this.Tx.Location = new System.Drawing.Point(15, 200);
            this.Tx.Name = "Tx";
            this.Tx.Size = new System.Drawing.Size(20, 12);
            this.Tx.TabIndex = 15;
            this.Tx.Text = "TX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 222);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "RX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 282);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "Communication Logs";
            // 
            // textBox_TXCmd
            // 
            this.textBox_TXCmd.Location = new System.Drawing.Point(39, 200);
            this.textBox_TXCmd.MaxLength = 4;
            this.textBox_TXCmd.Name = "textBox_TXCmd";
            this.textBox_TXCmd.Size = new System.Drawing.Size(40, 22);
            this.textBox_TXCmd.TabIndex = 17;
            // 
            // checkBox_EncapPck
            // 
            this.checkBox_EncapPck.AutoSize = true;
            this.checkBox_EncapPck.Enabled = false;
            this.checkBox_EncapPck.Location = new System.Drawing.Point(87, 178);
            this.checkBox_EncapPck.Name = "checkBox_EncapPck";
            this.checkBox_EncapPck.Size = new System.Drawing.Size(114, 16);
            this.checkBox_EncapPck.TabIndex = 21;
            this.checkBox_EncapPck.Text = "Enable Encapsulate";
            this.checkBox_EncapPck.UseVisualStyleBackColor = true;
            this.checkBox_EncapPck.Visible = false;
            this.checkBox_EncapPck.CheckedChanged += new System.EventHandler(this.checkBox_EncapPck_CheckedChanged);
            // 
            // textBox_RXCmd
            // 
            this.textBox_RXCmd.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_RXCmd.Location = new System.Drawing.Point(39, 222);
            this.textBox_RXCmd.MaxLength = 4;
            this.textBox_RXCmd.Name = "textBox_RXCmd";
            this.textBox_RXCmd.ReadOnly = true;
            this.textBox_RXCmd.Size = new System.Drawing.Size(40, 22);
            this.textBox_RXCmd.TabIndex = 18;
            // 
            // button_SendPck
            // 
            this.button_SendPck.Location = new System.Drawing.Point(39, 141);
            this.button_SendPck.Name = "button_SendPck";
            this.button_SendPck.Size = new System.Drawing.Size(168, 30);
            this.button_SendPck.TabIndex = 20;
            this.button_SendPck.Text = "Send";
            this.button_SendPck.UseVisualStyleBackColor = true;
            this.button_SendPck.Click += new System.EventHandler(this.button_SendPck_Click);
            // 
            // label_Cmd
            // 
            this.label_Cmd.AutoSize = true;
            this.label_Cmd.Location = new System.Drawing.Point(39, 178);
            this.label_Cmd.Name = "label_Cmd";
            this.label_Cmd.Size = new System.Drawing.Size(28, 12);
            this.label_Cmd.TabIndex = 19;
            this.label_Cmd.Text = "Cmd";
            // 
            // panel_ExtendSendCmd
            // 
            this.panel_ExtendSendCmd.AutoScroll = true;
            this.panel_ExtendSendCmd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ExtendSendCmd.Controls.Add(this.button_Zoom);
            this.panel_ExtendSendCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ExtendSendCmd.Location = new System.Drawing.Point(0, 0);
            this.panel_ExtendSendCmd.Name = "panel_ExtendSendCmd";
            this.panel_ExtendSendCmd.Size = new System.Drawing.Size(466, 328);
            this.panel_ExtendSendCmd.TabIndex = 56;
            // 
            // button_Zoom
            // 
            this.button_Zoom.FlatAppearance.BorderSize = 0;
            this.button_Zoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.button_Zoom.Location = new System.Drawing.Point(8, 1);
            this.button_Zoom.Margin = new System.Windows.Forms.Padding(0);
            this.button_Zoom.Name = "button_Zoom";
            this.button_Zoom.Size = new System.Drawing.Size(32, 18);
            this.button_Zoom.TabIndex = 209;
            this.button_Zoom.Text = "<";
            this.button_Zoom.UseVisualStyleBackColor = true;
            this.button_Zoom.Click += new System.EventHandler(this.button_Zoom_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.richTextBox_CommLog);
            this.splitContainer3.Panel1.Controls.Add(this.button_SendPck_B);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_TXDataPck_A);
            this.splitContainer3.Panel1.Controls.Add(this.label5);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_TXCmd_A);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_TXCmd_B);
            this.splitContainer3.Panel1.Controls.Add(this.label3);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_TXDataPck_B);
            this.splitContainer3.Panel1.Controls.Add(this.button_SendPck_A);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer3.Size = new System.Drawing.Size(751, 349);
            this.splitContainer3.SplitterDistance = 319;
            this.splitContainer3.TabIndex = 16;
            // 
            // richTextBox_CommLog
            // 
            this.richTextBox_CommLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_CommLog.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_CommLog.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_CommLog.Name = "richTextBox_CommLog";
            this.richTextBox_CommLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.richTextBox_CommLog.Size = new System.Drawing.Size(751, 319);
            this.richTextBox_CommLog.TabIndex = 15;
            this.richTextBox_CommLog.Text = "";
            this.richTextBox_CommLog.WordWrap = false;
            // 
            // button_SendPck_B
            // 
            this.button_SendPck_B.Location = new System.Drawing.Point(608, 42);
            this.button_SendPck_B.Name = "button_SendPck_B";
            this.button_SendPck_B.Size = new System.Drawing.Size(64, 22);
            this.button_SendPck_B.TabIndex = 35;
            this.button_SendPck_B.Text = "Send";
            this.button_SendPck_B.UseVisualStyleBackColor = true;
            this.button_SendPck_B.Click += new System.EventHandler(this.button_SendPck_B_Click);
            // 
            // textBox_TXDataPck_A
            // 
            this.textBox_TXDataPck_A.Location = new System.Drawing.Point(424, 22);
            this.textBox_TXDataPck_A.Name = "textBox_TXDataPck_A";
            this.textBox_TXDataPck_A.Size = new System.Drawing.Size(184, 22);
            this.textBox_TXDataPck_A.TabIndex = 27;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(344, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 12);
            this.label5.TabIndex = 34;
            this.label5.Text = "TX B";
            // 
            // textBox_TXCmd_A
            // 
            this.textBox_TXCmd_A.Location = new System.Drawing.Point(376, 22);
            this.textBox_TXCmd_A.MaxLength = 4;
            this.textBox_TXCmd_A.Name = "textBox_TXCmd_A";
            this.textBox_TXCmd_A.Size = new System.Drawing.Size(40, 22);
            this.textBox_TXCmd_A.TabIndex = 28;
            // 
            // textBox_TXCmd_B
            // 
            this.textBox_TXCmd_B.Location = new System.Drawing.Point(376, 44);
            this.textBox_TXCmd_B.MaxLength = 4;
            this.textBox_TXCmd_B.Name = "textBox_TXCmd_B";
            this.textBox_TXCmd_B.Size = new System.Drawing.Size(40, 22);
            this.textBox_TXCmd_B.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(344, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "TX A";
            // 
            // textBox_TXDataPck_B
            // 
            this.textBox_TXDataPck_B.Location = new System.Drawing.Point(424, 44);
            this.textBox_TXDataPck_B.Name = "textBox_TXDataPck_B";
            this.textBox_TXDataPck_B.Size = new System.Drawing.Size(184, 22);
            this.textBox_TXDataPck_B.TabIndex = 32;
            // 
            // button_SendPck_A
            // 
            this.button_SendPck_A.Location = new System.Drawing.Point(608, 20);
            this.button_SendPck_A.Name = "button_SendPck_A";
            this.button_SendPck_A.Size = new System.Drawing.Size(64, 22);
            this.button_SendPck_A.TabIndex = 31;
            this.button_SendPck_A.Text = "Send";
            this.button_SendPck_A.UseVisualStyleBackColor = true;
            this.button_SendPck_A.Click += new System.EventHandler(this.button_SendPck_A_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_COMPORT,
            this.toolStripStatusLabel_BaudRate});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(751, 26);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_COMPORT
            // 
            this.toolStripStatusLabel_COMPORT.Name = "toolStripStatusLabel_COMPORT";
            this.toolStripStatusLabel_COMPORT.Size = new System.Drawing.Size(0, 21);
            // 
            // toolStripStatusLabel_BaudRate
            // 
            this.toolStripStatusLabel_BaudRate.Name = "toolStripStatusLabel_BaudRate";
            this.toolStripStatusLabel_BaudRate.Size = new System.Drawing.Size(0, 21);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oPENPORTToolStripMenuItem,
            this.cLOSEPORTToolStripMenuItem,
            this.SET_INIT_SEQNUM_ToolStripMenuItem,
            this.SET_DEV_ID_ToolStripMenuItem,
            this.gETFWVERSIONToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1272, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // oPENPORTToolStripMenuItem
            // 
            this.oPENPORTToolStripMenuItem.Name = "oPENPORTToolStripMenuItem";
            this.oPENPORTToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.oPENPORTToolStripMenuItem.Text = "OPEN PORT";
            // 
            // cLOSEPORTToolStripMenuItem
            // 
            this.cLOSEPORTToolStripMenuItem.Name = "cLOSEPORTToolStripMenuItem";
            this.cLOSEPORTToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.cLOSEPORTToolStripMenuItem.Text = "CLOSE PORT";
            // 
            // SET_INIT_SEQNUM_ToolStripMenuItem
            // 
            this.SET_INIT_SEQNUM_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox_SeqNum});
            this.SET_INIT_SEQNUM_ToolStripMenuItem.Name = "SET_INIT_SEQNUM_ToolStripMenuItem";
            this.SET_INIT_SEQNUM_ToolStripMenuItem.Size = new System.Drawing.Size(113, 20);
            this.SET_INIT_SEQNUM_ToolStripMenuItem.Text = "SET INIT SEQNUM";
            this.SET_INIT_SEQNUM_ToolStripMenuItem.Click += new System.EventHandler(this.SET_INIT_SEQNUM_ToolStripMenuItem_Click);
            // 
            // toolStripTextBox_SeqNum
            // 
            this.toolStripTextBox_SeqNum.MaxLength = 2;
            this.toolStripTextBox_SeqNum.Name = "toolStripTextBox_SeqNum";
            this.toolStripTextBox_SeqNum.Size = new System.Drawing.Size(25, 22);
            this.toolStripTextBox_SeqNum.Text = "11";
            this.toolStripTextBox_SeqNum.TextChanged += new System.EventHandler(this.toolStripTextBox_SeqNum_TextChanged);
            // 
            // SET_DEV_ID_ToolStripMenuItem
            // 
            this.SET_DEV_ID_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox_DevID});
            this.SET_DEV_ID_ToolStripMenuItem.Name = "SET_DEV_ID_ToolStripMenuItem";
            this.SET_DEV_ID_ToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.SET_DEV_ID_ToolStripMenuItem.Text = "SET DEV ID";
            this.SET_DEV_ID_ToolStripMenuItem.Click += new System.EventHandler(this.SET_DEV_ID_ToolStripMenuItem_Click);
            // 
            // toolStripTextBox_DevID
            // 
            this.toolStripTextBox_DevID.MaxLength = 2;
            this.toolStripTextBox_DevID.Name = "toolStripTextBox_DevID";
            this.toolStripTextBox_DevID.Size = new System.Drawing.Size(25, 22);
            this.toolStripTextBox_DevID.TextChanged += new System.EventHandler(this.toolStripTextBox_DevID_TextChanged);
            // 
            // gETFWVERSIONToolStripMenuItem
            // 
            this.gETFWVERSIONToolStripMenuItem.Name = "gETFWVERSIONToolStripMenuItem";
            this.gETFWVERSIONToolStripMenuItem.Size = new System.Drawing.Size(111, 20);
            this.gETFWVERSIONToolStripMenuItem.Text = "GET FW VERSION";
            this.gETFWVERSIONToolStripMenuItem.Click += new System.EventHandler(this.gETFWVERSIONToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.aboutToolStripMenuItem.Text = "ABOUT";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 707);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "Form1";
            this.Text = "RD220 HF SDK";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer_TopRight.Panel1.ResumeLayout(false);
            this.splitContainer_TopRight.Panel1.PerformLayout();
            this.splitContainer_TopRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_TopRight)).EndInit();
            this.splitContainer_TopRight.ResumeLayout(false);
            this.group_General_Reader_Cmd.ResumeLayout(false);
            this.group_General_Reader_Cmd.PerformLayout();
            this.panel_ExtendSendCmd.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel_ISO15693;
        private System.Windows.Forms.Panel panel_ISO14443A;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem oPENPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cLOSEPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SET_INIT_SEQNUM_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SET_DEV_ID_ToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button button_ClearLog;
        private System.Windows.Forms.Button button_ClearPck;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_EncapPck;
        private System.Windows.Forms.Button button_SendPck;
        private System.Windows.Forms.Label label_Cmd;
        private System.Windows.Forms.TextBox textBox_RXCmd;
        private System.Windows.Forms.TextBox textBox_TXCmd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Tx;
        private System.Windows.Forms.TextBox textBox_RXDataPck;
        private System.Windows.Forms.TextBox textBox_TXDataPck;
        private System.Windows.Forms.Panel panel_ISO14443B;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button_ReturnSize;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.RichTextBox richTextBox_CommLog;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_COMPORT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_BaudRate;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_SeqNum;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_DevID;
        private System.Windows.Forms.Button button_SendPck_A;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_TXCmd_A;
        private System.Windows.Forms.TextBox textBox_TXDataPck_A;
        private System.Windows.Forms.Button button_SendPck_B;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_TXCmd_B;
        private System.Windows.Forms.TextBox textBox_TXDataPck_B;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel_ReaderConf;
        private System.Windows.Forms.ToolStripMenuItem gETFWVERSIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer_TopRight;
        private System.Windows.Forms.GroupBox group_General_Reader_Cmd;
        private System.Windows.Forms.Button button_Off_Field;
        private System.Windows.Forms.Button button_On_Field;
        private System.Windows.Forms.Button button_Reset_Reader;
        private System.Windows.Forms.Panel panel_ExtendSendCmd;
        private System.Windows.Forms.Button button_Zoom;
        private System.Windows.Forms.ComboBox comboBox_RF_Power_Level;
        private System.Windows.Forms.Button button_RF_Power_Level;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel panel_Felica;

        internal ClassSerial Serial1 = new ClassSerial();
        internal ClassCommu Commu1 = new ClassCommu();
        internal ClassComPortDetection ComPortDetection1 = new ClassComPortDetection();
        Form_ISO15693 vForm_ISO15693 = new Form_ISO15693(LANRELIX_ISO15693);
        Form_ISO14443A vForm_ISO14443A = new Form_ISO14443A(LANRELIX_ISO14443A);
        Form_ISO14443B vForm_ISO14443B = new Form_ISO14443B(LANRELIX_ISO14443B);
        Form_FELICA vForm_FELICA = new Form_FELICA(LANRELIX_FELICA);
        Form_ReaderConf vForm_ReaderConf = new Form_ReaderConf(LANRELIX_Device_Fn);
        FormExtendSendCmd vFormExtendSendCmd = new FormExtendSendCmd();
        private System.Collections.ArrayList myAL_MenuPORT = new System.Collections.ArrayList();
        #region Application Interface

        public Form1()
        {
            InitializeComponent();
            this.ResumeLayout(false);
            vForm_ReaderConf.TopLevel = false;
            vForm_ISO15693.TopLevel = false;
            vForm_ISO14443A.TopLevel = false;
            vForm_ISO14443B.TopLevel = false;
            vForm_FELICA.TopLevel = false;
            vFormExtendSendCmd.TopLevel = false;


            tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);

            panel_ReaderConf.Controls.Add(vForm_ReaderConf);
            panel_ISO15693.Controls.Add(vForm_ISO15693);
            panel_ISO14443A.Controls.Add(vForm_ISO14443A);
            panel_ISO14443B.Controls.Add(vForm_ISO14443B);
            panel_Felica.Controls.Add(vForm_FELICA);
            panel_ExtendSendCmd.Controls.Add(vFormExtendSendCmd);

            vForm_ReaderConf.Show();
            vForm_ISO15693.Show();
            vForm_ISO14443A.Show();
            vForm_ISO14443B.Show();
            vForm_FELICA.Show();
            vFormExtendSendCmd.Show();

            oPENPORTToolStripMenuItem.Click += new System.EventHandler(this.oPENPORTToolStripMenuItem_Clicked);
            oPENPORTToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.oPENPORTToolStripMenuItem_DropDownItemClicked);

            cLOSEPORTToolStripMenuItem.Click += new System.EventHandler(this.cLOSEPORTToolStripMenuItem_Clicked);

            checkBox_EncapPck.Checked = true;

            Commu1.DisplayLogMode = ClassCommu.DisplayMode.CmdMode;
            Commu1.setTextboxLog(richTextBox_CommLog);
            Commu1.setTextboxCmd(textBox_TXCmd, textBox_RXCmd);
            Commu1.setTextboxDataPck(textBox_TXDataPck, textBox_RXDataPck);

            string port_name_last = "";
            string[] PortsName_temp = Serial1.CheckAvaliablePort();
            int Ports_length = PortsName_temp.Length;
            int Port_idx = 0;
            for (int i = 0; i < Ports_length; i++)
            {
                if (port_name_last.CompareTo(PortsName_temp[i]) != 0)
                {
                    myAL_MenuPORT.Add(new System.Windows.Forms.ToolStripMenuItem());
                    ((System.Windows.Forms.ToolStripMenuItem)myAL_MenuPORT[Port_idx]).Size = new System.Drawing.Size(76, 20);
                    ((System.Windows.Forms.ToolStripMenuItem)myAL_MenuPORT[Port_idx]).Text = PortsName_temp[i];
                    oPENPORTToolStripMenuItem.DropDownItems.Add((System.Windows.Forms.ToolStripMenuItem)myAL_MenuPORT[Port_idx]);
                    port_name_last = PortsName_temp[i];
                    Port_idx++;
                }
            }

            Commu1.SetRawPollingFunction(new ClassCommu.RawPolling(Serial1.Polling));
            LANRELIX_ISO15693.SetPollingCmdFunction(new ClassLANRELIX_ISO15693.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX_ISO14443A.SetPollingCmdFunction(new ClassLANRELIX_ISO14443A.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX_ISO14443B.SetPollingCmdFunction(new ClassLANRELIX_ISO14443B.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX_FELICA.SetPollingCmdFunction(new ClassLANRELIX_FELICA.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX_Device_Fn.SetPollingCmdFunction(new ClassLANRELIX_Device_Fn.PollingCmdFunction(Commu1.PollingCmd));
            ASIC_Fn.SetPollingCmdFunction(new ClassASIC_Fn.PollingCmdFunction(Commu1.PollingCmd));

            LANRELIX_ISO14443A.TextBoxLog = richTextBox_CommLog;
            LANRELIX_ISO14443B.TextBoxLog = richTextBox_CommLog;
            LANRELIX_ISO15693.TextBoxLog = richTextBox_CommLog;
            LANRELIX_FELICA.TextBoxLog = richTextBox_CommLog;
            LANRELIX_Device_Fn.TextBoxLog = richTextBox_CommLog;
            ASIC_Fn.TextBoxLog = richTextBox_CommLog;

            LANRELIX_ISO14443A.ComboBox_RF_Power = comboBox_RF_Power_Level;
            LANRELIX_ISO14443B.ComboBox_RF_Power = comboBox_RF_Power_Level;
            LANRELIX_ISO15693.ComboBox_RF_Power = comboBox_RF_Power_Level;
            LANRELIX_FELICA.ComboBox_RF_Power = comboBox_RF_Power_Level;

            vFormExtendSendCmd.SetInit(Commu1, textBox_RXCmd, textBox_RXDataPck, richTextBox_CommLog);

            comboBox_RF_Power_Level.SelectedIndex = 3;


        }

        internal static ClassLANRELIX_ISO15693 LANRELIX_ISO15693 = new ClassLANRELIX_ISO15693();
        internal static ClassLANRELIX_ISO14443A LANRELIX_ISO14443A = new ClassLANRELIX_ISO14443A();
        internal static ClassLANRELIX_ISO14443B LANRELIX_ISO14443B = new ClassLANRELIX_ISO14443B();
        internal static ClassLANRELIX_FELICA LANRELIX_FELICA = new ClassLANRELIX_FELICA();
        internal static ClassLANRELIX_Device_Fn LANRELIX_Device_Fn = new ClassLANRELIX_Device_Fn();
        internal static ClassASIC_Fn ASIC_Fn = new ClassASIC_Fn();

        internal static string strComPortSelected = "";
        internal static bool Flg_Check_Removed_ComPort = false;

        #endregion

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (Flg_Check_Removed_ComPort == true)
                if (false == ComPortDetection1.Check_WndProc_Message(strComPortSelected, ref m))
                {
                    int status = Serial1.close();
                    toolStripStatusLabel_COMPORT.Text = ""; toolStripStatusLabel_BaudRate.Text = "";
                    Flg_Check_Removed_ComPort = false;
                    if (status == (-1)) System.Windows.Forms.MessageBox.Show("Cannot Close Serial Port!", "Warning!");
                }

            base.WndProc(ref m);
        }



        private void tableLayoutPanel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void button1_Click(object sender, System.EventArgs e)
        {

        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            toolStripTextBox_SeqNum.Text = Convert.ToString(Commu1.SeqNum_Tx, 16).ToUpper().PadLeft(2, '0');
            toolStripTextBox_DevID.Text = Convert.ToString(Commu1.DevID_Tx, 16).ToUpper().PadLeft(2, '0');
            // The port detection calls Windows' user32/setupapi, which Mono lacks.
            if (Type.GetType("Mono.Runtime") == null) ComPortDetection1.RegisterComPortNotification(this.Handle);
        }

        private void sERIALPORTToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }
        private const int WHEEL_DELTA = 100;
        private int _wheelVPos;

        private void panel1_ISO15693_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _wheelVPos += e.Delta;
            while (_wheelVPos >= WHEEL_DELTA)
            {
                panel1_ISO15693_ScrollVertical(3);
                _wheelVPos -= WHEEL_DELTA;
            }
            while (_wheelVPos <= -120)
            {
                panel1_ISO15693_ScrollVertical(-3);
                _wheelVPos += WHEEL_DELTA;
            }
            this.Refresh();
        }

        private void panel1_ISO15693_ScrollVertical(int amount)
        {
            panel_ISO15693.VerticalScroll.Value = Math.Max(panel_ISO15693.VerticalScroll.Minimum, Math.Min(panel_ISO15693.VerticalScroll.Maximum - panel_ISO15693.Height, panel_ISO15693.VerticalScroll.Value + amount));
        }

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    panel_ReaderConf.Select();
                    break;
                case 1:
                    panel_ISO15693.Select();
                    break;
                case 2:
                    panel_ISO14443A.Select();
                    break;
                case 3:
                    panel_ISO14443B.Select();
                    break;
                default:
                    panel_ISO14443B.Select();
                    break;
            }
        }


        private void oPENPORTToolStripMenuItem_Clicked(System.Object sender, System.EventArgs e)
        {
            oPENPORTToolStripMenuItem.DropDownItems.Clear();
            myAL_MenuPORT.Clear();
            string port_name_last = "";
            string[] PortsName_temp = Serial1.CheckAvaliablePort();
            int Ports_length = PortsName_temp.Length;
            int Port_idx = 0;
            for (int i = 0; i < Ports_length; i++)
            {
                if (port_name_last.CompareTo(PortsName_temp[i]) != 0)
                {
                    myAL_MenuPORT.Add(new System.Windows.Forms.ToolStripMenuItem());
                    ((System.Windows.Forms.ToolStripMenuItem)myAL_MenuPORT[Port_idx]).Size = new System.Drawing.Size(76, 20);
                    ((System.Windows.Forms.ToolStripMenuItem)myAL_MenuPORT[Port_idx]).Text = PortsName_temp[i];
                    oPENPORTToolStripMenuItem.DropDownItems.Add((System.Windows.Forms.ToolStripMenuItem)myAL_MenuPORT[Port_idx]);
                    oPENPORTToolStripMenuItem.DropDown.SetBounds(0, 0, 0, 0);
                    port_name_last = PortsName_temp[i];
                    Port_idx++;
                }
            }
        }

        private void oPENPORTToolStripMenuItem_DropDownItemClicked(object sender, System.EventArgs e)
        {
            int status;
            string strCom = ((System.Windows.Forms.ToolStripItemClickedEventArgs)e).ClickedItem.Text;
            status = Serial1.Open(strCom);
            toolStripStatusLabel_COMPORT.Text = ""; toolStripStatusLabel_BaudRate.Text = "";
            if (status != 1)
            {
                System.Windows.Forms.MessageBox.Show("Cannot Open Serial Port!", "Warning!");
            }
            else if (status == 1)
            {
                strComPortSelected = strCom;
                toolStripStatusLabel_COMPORT.Text = "Open " + strCom;
                toolStripStatusLabel_BaudRate.Text = "115200";
                Flg_Check_Removed_ComPort = Type.GetType("Mono.Runtime") == null && ComPortDetection1.Device_Check_Matched_ComPort(strComPortSelected);
            }
        }

        private void cLOSEPORTToolStripMenuItem_Clicked(System.Object sender, System.EventArgs e)
        {
            int status = Serial1.close();
            toolStripStatusLabel_COMPORT.Text = ""; toolStripStatusLabel_BaudRate.Text = "";
            Flg_Check_Removed_ComPort = false;
            if (status == (-1)) System.Windows.Forms.MessageBox.Show("Cannot Close Serial Port!", "Warning!");
        }

        private void tabPage3_Click(object sender, System.EventArgs e)
        {

        }

        private void splitContainer1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {

        }


        private void button_SendPck_Click(object sender, System.EventArgs e)
        {
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";

            if (checkBox_EncapPck.Checked == true)
            {
                int resStatus;
                string strTextTemp;

                UInt16 Cmd_Temp = 0x0000;
                UInt16 RxCmd_Temp = 0x00;
                Byte[] TxPCK_Temp;
                Byte[] RxPCK_Temp = new Byte[256];
                int count = 0;
                int RxCount = 0;

                resStatus = Commu1.ConvertHexStr2Ushort(textBox_TXCmd.Text, ref Cmd_Temp);
                if (resStatus == 0 && textBox_TXCmd.Text.Length > 0)
                {
                    MessageBox.Show("Tx Cmd must be Hex Number!", "Warning!"); return;
                }

                if (textBox_TXCmd.Text.Length != 4)
                {
                    MessageBox.Show("Tx Cmd must have 4 digit!", "Warning!"); return;
                }

                strTextTemp = textBox_TXDataPck.Text.Replace(" ", "");
                TxPCK_Temp = new Byte[textBox_TXDataPck.Text.Length / 2];
                resStatus = Commu1.ConvertHexStr2ByteArray(strTextTemp, ref TxPCK_Temp, ref count);

                if (resStatus == 0) { MessageBox.Show("Tx Data must be Hex Number!", "Warning!"); return; }
                if (resStatus == -1) { MessageBox.Show("Tx Data must have even digit!", "Warning!"); return; }

                resStatus = Commu1.PollingCmd(Cmd_Temp, TxPCK_Temp, count, ref RxCmd_Temp, ref RxPCK_Temp, ref RxCount);
                switch (resStatus)
                {
                    case 1: richTextBox_CommLog.Text += "Complete Communicate!\r\n"; break;
                    case 0: richTextBox_CommLog.Text += "Can not Communicate!\r\n"; break;
                    case -1: richTextBox_CommLog.Text += "No RX response!\r\n"; break;
                    case -2: richTextBox_CommLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                    case -3: richTextBox_CommLog.Text += "RX Data Pck not correct!\r\n"; break;
                }

                richTextBox_CommLog.SelectionStart = richTextBox_CommLog.Text.Length;
                richTextBox_CommLog.ScrollToCaret();
                richTextBox_CommLog.Refresh();
            }
            else
            {
                Byte[] RxPCK_Temp = new Byte[256];
                int count = 0;
                int RxCount = 0;
                string strTextTemp;
                Byte[] TxPCK_Temp;

                strTextTemp = textBox_TXDataPck.Text.Replace(" ", "");
                TxPCK_Temp = new Byte[textBox_TXDataPck.Text.Length / 2];

                int resStatus = Commu1.ConvertHexStr2ByteArray(strTextTemp, ref TxPCK_Temp, ref count);
                if (resStatus == 0) { MessageBox.Show("Tx Pck must be Hex Number!", "Warning!"); return; }
                if (resStatus == -1) { MessageBox.Show("Tx Pck must have even digit!", "Warning!"); return; }

                resStatus = Commu1.Polling(TxPCK_Temp, count, ref RxPCK_Temp, ref RxCount);
                switch (resStatus)
                {
                    case 1: richTextBox_CommLog.Text += "Complete Communicate!\r\n"; break;
                    case 0: richTextBox_CommLog.Text += "Can not Communicate!\r\n"; break;
                    case -1: richTextBox_CommLog.Text += "No RX response!\r\n"; break;
                    case -2: richTextBox_CommLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                    case -3: richTextBox_CommLog.Text += "RX Data Pck not correct!\r\n"; break;
                }

                richTextBox_CommLog.SelectionStart = richTextBox_CommLog.Text.Length;
                richTextBox_CommLog.ScrollToCaret();
                richTextBox_CommLog.Refresh();
            }
        }

        private void button_ClearPck_Click(object sender, System.EventArgs e)
        {
            textBox_TXCmd.Text = "";
            textBox_TXDataPck.Text = "";
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
        }

        private void button_ClearLog_Click(object sender, System.EventArgs e)
        {
            richTextBox_CommLog.Clear();
        }

        private void checkBox_EncapPck_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((System.Windows.Forms.CheckBox)sender).Checked == true)
            {
                textBox_TXCmd.Visible = true;
                textBox_RXCmd.Visible = true;
                label_Cmd.Visible = true;
            }
            else
            {
                textBox_TXCmd.Text = "";
                textBox_RXCmd.Text = "";
                textBox_TXCmd.Visible = false;
                textBox_RXCmd.Visible = false;
                label_Cmd.Visible = false;
            }
        }

        private void button_ReturnSize_Click(object sender, System.EventArgs e)
        {
            splitContainer1.SplitterDistance = 515;
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((System.Windows.Forms.CheckBox)sender).Checked == true)
            {
                Commu1.DisplayLogMode = ClassCommu.DisplayMode.RawMode;
            }
            else
            {
                Commu1.DisplayLogMode = ClassCommu.DisplayMode.CmdMode;
            }
        }

        private void SET_INIT_SEQNUM_ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            toolStripTextBox_SeqNum.Text = Convert.ToString(Commu1.SeqNum_Tx, 16).ToUpper().PadLeft(2, '0');
        }

        private void SET_DEV_ID_ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            toolStripTextBox_DevID.Text = Convert.ToString(Commu1.DevID_Tx, 16).ToUpper().PadLeft(2, '0');
        }

        private void toolStripTextBox_SeqNum_TextChanged(object sender, System.EventArgs e)
        {
            Byte SeqNum_Tx_Temp = 0;
            int ret = LANRELIX_ISO14443A.ConvertHexStr2Byte(toolStripTextBox_SeqNum.Text.PadLeft(2, '0'), ref SeqNum_Tx_Temp);
            if (ret != 1)
            {
                MessageBox.Show("SeqNum not correct !", "Warnning", MessageBoxButtons.OK);
                return;
            }

            Commu1.SeqNum_Tx = SeqNum_Tx_Temp;
        }

        private void toolStripTextBox_DevID_TextChanged(object sender, System.EventArgs e)
        {
            Byte DevID_Tx_Temp = 0;
            int ret = LANRELIX_ISO14443A.ConvertHexStr2Byte(toolStripTextBox_DevID.Text.PadLeft(2, '0'), ref DevID_Tx_Temp);
            if (ret != 1)
            {
                MessageBox.Show("DevID not correct !", "Warnning", MessageBoxButtons.OK);
                return;
            }

            Commu1.DevID_Tx = DevID_Tx_Temp;
        }

        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Form_About From_About_new = new Form_About();
            From_About_new.ShowDialog();
        }

        private void button_SendPck_A_Click(object sender, System.EventArgs e)
        {
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
            if (checkBox_EncapPck.Checked == true)
            {
                int resStatus;
                string strTextTemp;

                UInt16 Cmd_Temp = 0x0000;
                UInt16 RxCmd_Temp = 0x00;
                Byte[] TxPCK_Temp;
                Byte[] RxPCK_Temp = new Byte[256];
                int count = 0;
                int RxCount = 0;

                resStatus = Commu1.ConvertHexStr2Ushort(textBox_TXCmd_A.Text, ref Cmd_Temp);
                if (resStatus == 0 && textBox_TXCmd_A.Text.Length > 0)
                {
                    MessageBox.Show("Tx Cmd must be Hex Number!", "Warning!"); return;
                }

                if (textBox_TXCmd_A.Text.Length != 4)
                {
                    MessageBox.Show("Tx Cmd must have 4 digit!", "Warning!"); return;
                }

                strTextTemp = textBox_TXDataPck_A.Text.Replace(" ", "");
                TxPCK_Temp = new Byte[textBox_TXDataPck_A.Text.Length / 2];
                resStatus = Commu1.ConvertHexStr2ByteArray(strTextTemp, ref TxPCK_Temp, ref count);

                if (resStatus == 0) { MessageBox.Show("Tx Data must be Hex Number!", "Warning!"); return; }
                if (resStatus == -1) { MessageBox.Show("Tx Data must have even digit!", "Warning!"); return; }

                resStatus = Commu1.PollingCmd(Cmd_Temp, TxPCK_Temp, count, ref RxCmd_Temp, ref RxPCK_Temp, ref RxCount);
                switch (resStatus)
                {
                    case 1: richTextBox_CommLog.Text += "Complete Communicate!\r\n"; break;
                    case 0: richTextBox_CommLog.Text += "Can not Communicate!\r\n"; break;
                    case -1: richTextBox_CommLog.Text += "No RX response!\r\n"; break;
                    case -2: richTextBox_CommLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                    case -3: richTextBox_CommLog.Text += "RX Data Pck not correct!\r\n"; break;
                }

                richTextBox_CommLog.SelectionStart = richTextBox_CommLog.Text.Length;
                richTextBox_CommLog.ScrollToCaret();
                richTextBox_CommLog.Refresh();
            }
        }

        private void button_SendPck_B_Click(object sender, System.EventArgs e)
        {
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
            if (checkBox_EncapPck.Checked == true)
            {
                int resStatus;
                string strTextTemp;

                UInt16 Cmd_Temp = 0x0000;
                UInt16 RxCmd_Temp = 0x00;
                Byte[] TxPCK_Temp;
                Byte[] RxPCK_Temp = new Byte[256];
                int count = 0;
                int RxCount = 0;

                resStatus = Commu1.ConvertHexStr2Ushort(textBox_TXCmd_B.Text, ref Cmd_Temp);
                if (resStatus == 0 && textBox_TXCmd_B.Text.Length > 0)
                {
                    MessageBox.Show("Tx Cmd must be Hex Number!", "Warning!"); return;
                }

                if (textBox_TXCmd_B.Text.Length != 4)
                {
                    MessageBox.Show("Tx Cmd must have 4 digit!", "Warning!"); return;
                }

                strTextTemp = textBox_TXDataPck_B.Text.Replace(" ", "");
                TxPCK_Temp = new Byte[textBox_TXDataPck_B.Text.Length / 2];
                resStatus = Commu1.ConvertHexStr2ByteArray(strTextTemp, ref TxPCK_Temp, ref count);

                if (resStatus == 0) { MessageBox.Show("Tx Data must be Hex Number!", "Warning!"); return; }
                if (resStatus == -1) { MessageBox.Show("Tx Data must have even digit!", "Warning!"); return; }

                resStatus = Commu1.PollingCmd(Cmd_Temp, TxPCK_Temp, count, ref RxCmd_Temp, ref RxPCK_Temp, ref RxCount);
                switch (resStatus)
                {
                    case 1: richTextBox_CommLog.Text += "Complete Communicate!\r\n"; break;
                    case 0: richTextBox_CommLog.Text += "Can not Communicate!\r\n"; break;
                    case -1: richTextBox_CommLog.Text += "No RX response!\r\n"; break;
                    case -2: richTextBox_CommLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                    case -3: richTextBox_CommLog.Text += "RX Data Pck not correct!\r\n"; break;
                }

                richTextBox_CommLog.SelectionStart = richTextBox_CommLog.Text.Length;
                richTextBox_CommLog.ScrollToCaret();
                richTextBox_CommLog.Refresh();
            }
        }


        private void gETFWVERSIONToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Byte[] FW_Version2Byte;
            FW_Version2Byte = new Byte[2];

            Form_FWVersion From_FWVersion1 = new Form_FWVersion(ref FW_Version2Byte);
            From_FWVersion1.SetRun_GetFW_VersionFunction(new Form_FWVersion.Run_GetFW_Version(Run_GetFW_Version));
            From_FWVersion1.ShowDialog();
        }

        public int Run_GetFW_Version(ref Byte[] FW_Version2Bytes)
        {
            UInt16 Cmd_Temp = 0x0000;
            Byte[] TxPCK_Temp = new Byte[256];
            UInt16 RxCmd_Temp = 0x0000;
            Byte[] RxPCK_Temp = new Byte[256];
            int count = 0;
            int RxCount = 0;

            LANRELIX_Device_Fn.GetFirmwareVersion_CONVTX(ref Cmd_Temp, ref TxPCK_Temp, ref count);

            int resStatus = LANRELIX_Device_Fn.PollingCmd(Cmd_Temp, TxPCK_Temp, count, ref RxCmd_Temp, ref RxPCK_Temp, ref RxCount);
            switch (resStatus)
            {
                case 1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            LANRELIX_Device_Fn.TextBoxLog.SelectionStart = LANRELIX_Device_Fn.TextBoxLog.Text.Length;
            LANRELIX_Device_Fn.TextBoxLog.ScrollToCaret();
            LANRELIX_Device_Fn.TextBoxLog.Refresh();

            if (resStatus != 1) return resStatus;

            if (RxPCK_Temp[0] == 0x01)
            {
                if (LANRELIX_Device_Fn.GetFirmwareVersion_CONVRX(RxPCK_Temp, RxCount, ref FW_Version2Bytes) == 1) resStatus = 1;
                else resStatus = 0;
            }
            else resStatus = 0;

            return resStatus;
        }

        private void button_Reset_Reader_Click(object sender, System.EventArgs e)
        {
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";

            if (checkBox_EncapPck.Checked == true)
            {
                UInt16 Cmd_Temp = 0x0000;
                Byte[] TxPCK_Temp = new Byte[256];
                UInt16 RxCmd_Temp = 0x0000;
                Byte[] RxPCK_Temp = new Byte[256];
                int count = 0;
                int RxCount = 0;

                ASIC_Fn.TYPEASIC_Reset_CONVTX(ref Cmd_Temp, ref TxPCK_Temp, ref count);

                int resStatus = ASIC_Fn.PollingCmd(Cmd_Temp, TxPCK_Temp, count, ref RxCmd_Temp, ref RxPCK_Temp, ref RxCount);
                switch (resStatus)
                {
                    case 1: ASIC_Fn.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                    case 0: ASIC_Fn.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                    case -1: ASIC_Fn.TextBoxLog.Text += "No RX response!\r\n"; break;
                    case -2: ASIC_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                    case -3: ASIC_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
                }
                ASIC_Fn.TextBoxLog.SelectionStart = ASIC_Fn.TextBoxLog.Text.Length;
                ASIC_Fn.TextBoxLog.ScrollToCaret();
                ASIC_Fn.TextBoxLog.Refresh();

                comboBox_RF_Power_Level.SelectedIndex = 3;
            }
        }

        private void button_On_Field_Click(object sender, System.EventArgs e)
        {
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";

            if (checkBox_EncapPck.Checked == true)
            {
                UInt16 Cmd_Temp = 0x0000;
                Byte[] TxPCK_Temp = new Byte[256];
                UInt16 RxCmd_Temp = 0x0000;
                Byte[] RxPCK_Temp = new Byte[256];
                int count = 0;
                int RxCount = 0;

                ASIC_Fn.TYPEASIC_ON_Field_CONVTX(ref Cmd_Temp, ref TxPCK_Temp, ref count);

                int resStatus = ASIC_Fn.PollingCmd(Cmd_Temp, TxPCK_Temp, count, ref RxCmd_Temp, ref RxPCK_Temp, ref RxCount);
                switch (resStatus)
                {
                    case 1: ASIC_Fn.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                    case 0: ASIC_Fn.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                    case -1: ASIC_Fn.TextBoxLog.Text += "No RX response!\r\n"; break;
                    case -2: ASIC_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                    case -3: ASIC_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
                }
                ASIC_Fn.TextBoxLog.SelectionStart = ASIC_Fn.TextBoxLog.Text.Length;
                ASIC_Fn.TextBoxLog.ScrollToCaret();
                ASIC_Fn.TextBoxLog.Refresh();
            }
        }

        private void button_Off_Field_Click(object sender, System.EventArgs e)
        {
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";

            if (checkBox_EncapPck.Checked == true)
            {
                UInt16 Cmd_Temp = 0x0000;
                Byte[] TxPCK_Temp = new Byte[256];
                UInt16 RxCmd_Temp = 0x0000;
                Byte[] RxPCK_Temp = new Byte[256];
                int count = 0;
                int RxCount = 0;

                ASIC_Fn.TYPEASIC_OFF_Field_CONVTX(ref Cmd_Temp, ref TxPCK_Temp, ref count);

                int resStatus = ASIC_Fn.PollingCmd(Cmd_Temp, TxPCK_Temp, count, ref RxCmd_Temp, ref RxPCK_Temp, ref RxCount);
                switch (resStatus)
                {
                    case 1: ASIC_Fn.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                    case 0: ASIC_Fn.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                    case -1: ASIC_Fn.TextBoxLog.Text += "No RX response!\r\n"; break;
                    case -2: ASIC_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                    case -3: ASIC_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
                }
                ASIC_Fn.TextBoxLog.SelectionStart = ASIC_Fn.TextBoxLog.Text.Length;
                ASIC_Fn.TextBoxLog.ScrollToCaret();
                ASIC_Fn.TextBoxLog.Refresh();
            }
        }

        private void button_Zoom_Click(object sender, System.EventArgs e)
        {
            if (button_Zoom.Text == "<")
            {
                button_Zoom.Text = ">";
                splitContainer_TopRight.SplitterDistance = 0;

            }
            else
            {
                button_Zoom.Text = "<";
                splitContainer_TopRight.SplitterDistance = 281;
            }
        }

        private void button_RF_Power_Level_Click(object sender, System.EventArgs e)
        {
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";

            if (checkBox_EncapPck.Checked == true)
            {
                UInt16 Cmd_Temp = 0x0000;
                Byte[] TxPCK_Temp = new Byte[256];
                UInt16 RxCmd_Temp = 0x0000;
                Byte[] RxPCK_Temp = new Byte[256];
                int count = 0;
                int RxCount = 0;

                ASIC_Fn.TYPEASIC_RF_Power_Level_CONVTX((ClassASIC_Fn.RFPower)comboBox_RF_Power_Level.SelectedIndex, ref Cmd_Temp, ref TxPCK_Temp, ref count);

                int resStatus = ASIC_Fn.PollingCmd(Cmd_Temp, TxPCK_Temp, count, ref RxCmd_Temp, ref RxPCK_Temp, ref RxCount);
                switch (resStatus)
                {
                    case 1: ASIC_Fn.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                    case 0: ASIC_Fn.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                    case -1: ASIC_Fn.TextBoxLog.Text += "No RX response!\r\n"; break;
                    case -2: ASIC_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                    case -3: ASIC_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
                }
                ASIC_Fn.TextBoxLog.SelectionStart = ASIC_Fn.TextBoxLog.Text.Length;
                ASIC_Fn.TextBoxLog.ScrollToCaret();
                ASIC_Fn.TextBoxLog.Refresh();
            }
        }
    }
}
