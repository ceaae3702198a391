/*
 * Windows Forms panel that builds an ISO/IEC 14443 Type B ATTRIB command from user input, sends it
 * through a shared helper object and shows the card's reply. The caller first passes in the helper
 * with SetClassLANRELIX_ISO14443B and then calls Run. Run reads the PUPI and builds four parameter
 * bytes, either from the drop-downs and check boxes or from typed hex, then adds any higher-layer
 * bytes. It logs the transport outcome to the helper's log box and decodes a reply into the
 * response box. The Direct Input check box chooses which of the two parameter sources is used and
 * editable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443B_ATTRIB : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_SendHighLayer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox Textbox_SendPUPI;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox Checkbox_DisableSOF;
        private System.Windows.Forms.CheckBox Checkbox_DisableEOF;
        private System.Windows.Forms.ComboBox Combobox_TR1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox Combobox_TR0;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Combobox_MaxFrameSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox Checkbox_Compliant4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox comboBox_SendCID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_Param4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_Param3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_Param2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_Param1;
        private System.Windows.Forms.CheckBox checkBox_DirectInput;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedPUPI;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Helper that does the hex parsing, parameter packing, frame building and sending, and
        /// owns the log text box. It stays null until SetClassLANRELIX_ISO14443B is called.
        /// </summary>
        ClassLANRELIX_ISO14443B LANRELIX_ISO14443B = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of items in each drop-down list matters, because Run casts SelectedIndex
        /// straight to the matching helper enum.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.checkBox_DirectInput = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_Param4 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_Param3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_Param2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_Param1 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboBox_SendCID = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Checkbox_Compliant4 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_SpeedRX = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_SpeedTX = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Combobox_MaxFrameSize = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox_LoadSavedPUPI = new System.Windows.Forms.CheckBox();
            this.Checkbox_DisableSOF = new System.Windows.Forms.CheckBox();
            this.Checkbox_DisableEOF = new System.Windows.Forms.CheckBox();
            this.Combobox_TR1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Combobox_TR0 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Textbox_SendHighLayer = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Textbox_SendPUPI = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 424);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 80);
            this.groupBox_Resp.TabIndex = 53;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "B_ATTRIB Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 56);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_DirectInput);
            this.groupBox_Send.Controls.Add(this.label12);
            this.groupBox_Send.Controls.Add(this.textBox_Param4);
            this.groupBox_Send.Controls.Add(this.label11);
            this.groupBox_Send.Controls.Add(this.textBox_Param3);
            this.groupBox_Send.Controls.Add(this.label10);
            this.groupBox_Send.Controls.Add(this.textBox_Param2);
            this.groupBox_Send.Controls.Add(this.label9);
            this.groupBox_Send.Controls.Add(this.textBox_Param1);
            this.groupBox_Send.Controls.Add(this.groupBox5);
            this.groupBox_Send.Controls.Add(this.groupBox3);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.groupBox4);
            this.groupBox_Send.Controls.Add(this.Textbox_SendHighLayer);
            this.groupBox_Send.Controls.Add(this.label8);
            this.groupBox_Send.Controls.Add(this.Textbox_SendPUPI);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 408);
            this.groupBox_Send.TabIndex = 59;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "B_ATTRIB Cmd ";
            // 
            // checkBox_DirectInput
            // 
            this.checkBox_DirectInput.Location = new System.Drawing.Point(8, 336);
            this.checkBox_DirectInput.Name = "checkBox_DirectInput";
            this.checkBox_DirectInput.Size = new System.Drawing.Size(64, 32);
            this.checkBox_DirectInput.TabIndex = 65;
            this.checkBox_DirectInput.Text = "Direct Input";
            this.checkBox_DirectInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_DirectInput.UseVisualStyleBackColor = true;
            this.checkBox_DirectInput.CheckedChanged += new System.EventHandler(this.checkBox_ManualInput_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(192, 328);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 13);
            this.label12.TabIndex = 64;
            this.label12.Text = "Param4";
            // 
            // textBox_Param4
            // 
            this.textBox_Param4.Location = new System.Drawing.Point(192, 344);
            this.textBox_Param4.MaxLength = 2;
            this.textBox_Param4.Name = "textBox_Param4";
            this.textBox_Param4.ReadOnly = true;
            this.textBox_Param4.Size = new System.Drawing.Size(40, 20);
            this.textBox_Param4.TabIndex = 63;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(152, 328);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 13);
            this.label11.TabIndex = 62;
            this.label11.Text = "Param3";
            // 
            // textBox_Param3
            // 
            this.textBox_Param3.Location = new System.Drawing.Point(152, 344);
            this.textBox_Param3.MaxLength = 2;
            this.textBox_Param3.Name = "textBox_Param3";
            this.textBox_Param3.ReadOnly = true;
            this.textBox_Param3.Size = new System.Drawing.Size(40, 20);
            this.textBox_Param3.TabIndex = 61;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(112, 328);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 60;
            this.label10.Text = "Param2";
            // 
            // textBox_Param2
            // 
            this.textBox_Param2.Location = new System.Drawing.Point(112, 344);
            this.textBox_Param2.MaxLength = 2;
            this.textBox_Param2.Name = "textBox_Param2";
            this.textBox_Param2.ReadOnly = true;
            this.textBox_Param2.Size = new System.Drawing.Size(40, 20);
            this.textBox_Param2.TabIndex = 59;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(72, 328);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 58;
            this.label9.Text = "Param1";
            // 
            // textBox_Param1
            // 
            this.textBox_Param1.Location = new System.Drawing.Point(72, 344);
            this.textBox_Param1.MaxLength = 2;
            this.textBox_Param1.Name = "textBox_Param1";
            this.textBox_Param1.ReadOnly = true;
            this.textBox_Param1.Size = new System.Drawing.Size(40, 20);
            this.textBox_Param1.TabIndex = 57;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBox_SendCID);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Location = new System.Drawing.Point(8, 272);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(232, 48);
            this.groupBox5.TabIndex = 56;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Param4";
            // 
            // comboBox_SendCID
            // 
            this.comboBox_SendCID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SendCID.FormattingEnabled = true;
            this.comboBox_SendCID.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14"});
            this.comboBox_SendCID.Location = new System.Drawing.Point(104, 16);
            this.comboBox_SendCID.Name = "comboBox_SendCID";
            this.comboBox_SendCID.Size = new System.Drawing.Size(72, 21);
            this.comboBox_SendCID.TabIndex = 52;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 16);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 13);
            this.label7.TabIndex = 51;
            this.label7.Text = "CID";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Checkbox_Compliant4);
            this.groupBox3.Location = new System.Drawing.Point(8, 232);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(232, 40);
            this.groupBox3.TabIndex = 55;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Param3";
            // 
            // Checkbox_Compliant4
            // 
            this.Checkbox_Compliant4.AutoSize = true;
            this.Checkbox_Compliant4.Checked = true;
            this.Checkbox_Compliant4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Checkbox_Compliant4.Location = new System.Drawing.Point(16, 16);
            this.Checkbox_Compliant4.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_Compliant4.Name = "Checkbox_Compliant4";
            this.Checkbox_Compliant4.Size = new System.Drawing.Size(205, 17);
            this.Checkbox_Compliant4.TabIndex = 49;
            this.Checkbox_Compliant4.Text = "PICC compliant with ISO/IEC 14443-4";
            this.Checkbox_Compliant4.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.Combobox_MaxFrameSize);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Param2";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_SpeedRX);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBox_SpeedTX);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(8, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(216, 48);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Speed TX/RX for Tag";
            // 
            // comboBox_SpeedRX
            // 
            this.comboBox_SpeedRX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedRX.FormattingEnabled = true;
            this.comboBox_SpeedRX.Items.AddRange(new object[] {
            "106 KBits/s",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
            this.comboBox_SpeedRX.Location = new System.Drawing.Point(136, 16);
            this.comboBox_SpeedRX.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedRX.Name = "comboBox_SpeedRX";
            this.comboBox_SpeedRX.Size = new System.Drawing.Size(72, 21);
            this.comboBox_SpeedRX.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(112, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "RX";
            // 
            // comboBox_SpeedTX
            // 
            this.comboBox_SpeedTX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedTX.FormattingEnabled = true;
            this.comboBox_SpeedTX.Items.AddRange(new object[] {
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
            this.comboBox_SpeedTX.Location = new System.Drawing.Point(32, 16);
            this.comboBox_SpeedTX.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedTX.Name = "comboBox_SpeedTX";
            this.comboBox_SpeedTX.Size = new System.Drawing.Size(72, 21);
            this.comboBox_SpeedTX.TabIndex = 5;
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
            // Combobox_MaxFrameSize
            // 
            this.Combobox_MaxFrameSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_MaxFrameSize.FormattingEnabled = true;
            this.Combobox_MaxFrameSize.Items.AddRange(new object[] {
            "16",
            "24",
            "32",
            "40",
            "48",
            "64",
            "96",
            "128",
            "256",
            "> 256"});
            this.Combobox_MaxFrameSize.Location = new System.Drawing.Point(104, 72);
            this.Combobox_MaxFrameSize.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_MaxFrameSize.Name = "Combobox_MaxFrameSize";
            this.Combobox_MaxFrameSize.Size = new System.Drawing.Size(72, 21);
            this.Combobox_MaxFrameSize.TabIndex = 49;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 72);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Max Frame Size";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox_LoadSavedPUPI);
            this.groupBox4.Controls.Add(this.Checkbox_DisableSOF);
            this.groupBox4.Controls.Add(this.Checkbox_DisableEOF);
            this.groupBox4.Controls.Add(this.Combobox_TR1);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.Combobox_TR0);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Location = new System.Drawing.Point(8, 40);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(232, 88);
            this.groupBox4.TabIndex = 53;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Param1";
            // 
            // checkBox_LoadSavedPUPI
            // 
            this.checkBox_LoadSavedPUPI.AutoSize = true;
            this.checkBox_LoadSavedPUPI.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedPUPI.Location = new System.Drawing.Point(120, 0);
            this.checkBox_LoadSavedPUPI.Name = "checkBox_LoadSavedPUPI";
            this.checkBox_LoadSavedPUPI.Size = new System.Drawing.Size(109, 17);
            this.checkBox_LoadSavedPUPI.TabIndex = 70;
            this.checkBox_LoadSavedPUPI.Text = "Load SavedPUPI";
            this.checkBox_LoadSavedPUPI.UseVisualStyleBackColor = true;
            // 
            // Checkbox_DisableSOF
            // 
            this.Checkbox_DisableSOF.AutoSize = true;
            this.Checkbox_DisableSOF.Location = new System.Drawing.Point(104, 64);
            this.Checkbox_DisableSOF.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_DisableSOF.Name = "Checkbox_DisableSOF";
            this.Checkbox_DisableSOF.Size = new System.Drawing.Size(85, 17);
            this.Checkbox_DisableSOF.TabIndex = 48;
            this.Checkbox_DisableSOF.Text = "Disable SOF";
            this.Checkbox_DisableSOF.UseVisualStyleBackColor = true;
            // 
            // Checkbox_DisableEOF
            // 
            this.Checkbox_DisableEOF.AutoSize = true;
            this.Checkbox_DisableEOF.Location = new System.Drawing.Point(8, 64);
            this.Checkbox_DisableEOF.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_DisableEOF.Name = "Checkbox_DisableEOF";
            this.Checkbox_DisableEOF.Size = new System.Drawing.Size(85, 17);
            this.Checkbox_DisableEOF.TabIndex = 47;
            this.Checkbox_DisableEOF.Text = "Disable EOF";
            this.Checkbox_DisableEOF.UseVisualStyleBackColor = true;
            // 
            // Combobox_TR1
            // 
            this.Combobox_TR1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_TR1.FormattingEnabled = true;
            this.Combobox_TR1.Items.AddRange(new object[] {
            "Default Value",
            "64/fs",
            "16/fs"});
            this.Combobox_TR1.Location = new System.Drawing.Point(152, 40);
            this.Combobox_TR1.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_TR1.Name = "Combobox_TR1";
            this.Combobox_TR1.Size = new System.Drawing.Size(72, 21);
            this.Combobox_TR1.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "TR1 ( Synchronization Time )";
            // 
            // Combobox_TR0
            // 
            this.Combobox_TR0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_TR0.FormattingEnabled = true;
            this.Combobox_TR0.Items.AddRange(new object[] {
            "Default Value",
            "48/fs",
            "16/fs"});
            this.Combobox_TR0.Location = new System.Drawing.Point(152, 16);
            this.Combobox_TR0.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_TR0.Name = "Combobox_TR0";
            this.Combobox_TR0.Size = new System.Drawing.Size(72, 21);
            this.Combobox_TR0.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 14);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "TR0 ( Guard Time )";
            // 
            // Textbox_SendHighLayer
            // 
            this.Textbox_SendHighLayer.Location = new System.Drawing.Point(72, 368);
            this.Textbox_SendHighLayer.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendHighLayer.MaxLength = 100;
            this.Textbox_SendHighLayer.Multiline = true;
            this.Textbox_SendHighLayer.Name = "Textbox_SendHighLayer";
            this.Textbox_SendHighLayer.Size = new System.Drawing.Size(160, 32);
            this.Textbox_SendHighLayer.TabIndex = 52;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 368);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 16);
            this.label8.TabIndex = 51;
            this.label8.Text = "Higher layer";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Textbox_SendPUPI
            // 
            this.Textbox_SendPUPI.Location = new System.Drawing.Point(112, 16);
            this.Textbox_SendPUPI.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendPUPI.MaxLength = 8;
            this.Textbox_SendPUPI.Name = "Textbox_SendPUPI";
            this.Textbox_SendPUPI.Size = new System.Drawing.Size(88, 20);
            this.Textbox_SendPUPI.TabIndex = 41;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "PUPI";
            // 
            // Form_ISO14443B_ATTRIB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443B_ATTRIB";
            this.Text = "Form_ISO14443B_ATTRIB";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Run uses this field with no null check, so this must be called before Run.
        /// </summary>
        public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
            LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
        }

        /// <summary>
        /// Returns 1 when the card answers with status 0x01 and the reply parses. It returns 0 on
        /// any input, parse or error-status failure. Any other non-1 transport code from PollingCmd
        /// is passed back unchanged.
        /// </summary>
        public int Run()
        {
            UInt16 tx_Cmd = 0;
            byte[] tx_Data = new byte[256];
            int tx_Data_Len = 0;
            UInt16 rx_Cmd = 0;
            byte[] rx_Data = new byte[256];
            int rx_Data_Len = 0;
            int rtnval;
            byte[] pupi_byteArray = new byte[4];
            int byteLen = 0;
            byte TR0TR1_EOF_SOF_param = 0x0;
            byte Speed_MaxFS_param = 0x0;
            byte Compliant_param = 0x0;
            byte CID_param = 0x0;
            byte HigherLayer_Len = 0;
            int HigherLayer_byteLen = 0;
            // Two hex characters make one byte, so an odd length drops the last character. For
            // example, "ABC" gives 1 byte, and empty text gives a zero-length array.
            HigherLayer_byteLen = Textbox_SendHighLayer.Text.Length / 2;
            byte[] HigherLayer_byteArray = new byte[HigherLayer_byteLen];
            // The old response is cleared first, so an early return leaves the box empty instead
            // of showing a stale reply.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            // The saved PUPI overwrites whatever was typed, and this happens before parsing.
            if (checkBox_LoadSavedPUPI.Checked)
            {
                Textbox_SendPUPI.Text = LANRELIX_ISO14443B.SavePUPI;
            }
            // Short input is left-padded to eight hex digits, so "1234" becomes "00001234" (four
            // bytes).
            rtnval = LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_SendPUPI.Text.PadLeft(8,'0'), ref pupi_byteArray, ref byteLen);

            // A result of 0 or -1 both abort silently, with nothing written to the log.
            if (rtnval == 0)
            {
                return 0;
            }
            else if (rtnval == -1)
            {
                return 0;
            }

            // The drop-downs and check boxes are packed into the four bytes by the helper. The
            // constructor selects index 0 in every list, so the casts never see -1 unless a
            // selection is cleared.
            if (!checkBox_DirectInput.Checked)
            {
                LANRELIX_ISO14443B.ASTFUNC_CONV_Param1((ClassLANRELIX_ISO14443B.TR0)Combobox_TR0.SelectedIndex, (ClassLANRELIX_ISO14443B.TR1)Combobox_TR1.SelectedIndex, Checkbox_DisableEOF.Checked, Checkbox_DisableSOF.Checked, ref TR0TR1_EOF_SOF_param);
                LANRELIX_ISO14443B.ASTFUNC_CONV_Param2((ClassLANRELIX_ISO14443B.SpeedTx)comboBox_SpeedTX.SelectedIndex, (ClassLANRELIX_ISO14443B.SpeedRx)comboBox_SpeedRX.SelectedIndex, (ClassLANRELIX_ISO14443B.MaxFrameSize)Combobox_MaxFrameSize.SelectedIndex, ref Speed_MaxFS_param);
                LANRELIX_ISO14443B.ASTFUNC_CONV_Param3(Checkbox_Compliant4.Checked, ref Compliant_param);
                LANRELIX_ISO14443B.ASTFUNC_CONV_Param4((ClassLANRELIX_ISO14443B.CID)comboBox_SendCID.SelectedIndex, ref CID_param);
            }
            else
            {
                // In direct mode each field holds one hex byte, and "5" is padded to "05". Any
                // result other than 1 stops the send.
                rtnval = LANRELIX_ISO14443B.ConvertHexStr2Byte(textBox_Param1.Text.PadLeft(2, '0'), ref TR0TR1_EOF_SOF_param);
                if (rtnval != 1)
                {
                    return 0;
                }
                rtnval = LANRELIX_ISO14443B.ConvertHexStr2Byte(textBox_Param2.Text.PadLeft(2, '0'), ref Speed_MaxFS_param);
                if (rtnval != 1)
                {
                    return 0;
                }
                rtnval = LANRELIX_ISO14443B.ConvertHexStr2Byte(textBox_Param3.Text.PadLeft(2, '0'), ref Compliant_param);
                if (rtnval != 1)
                {
                    return 0;
                }
                rtnval = LANRELIX_ISO14443B.ConvertHexStr2Byte(textBox_Param4.Text.PadLeft(2, '0'), ref CID_param);
                if (rtnval != 1)
                {
                    return 0;
                }
            }
            // Writing the bytes back means the fields always show what is actually sent, in both
            // modes. For example, 10 becomes "a", then "A", then "0A".
            textBox_Param1.Text = Convert.ToString(TR0TR1_EOF_SOF_param, 16).ToUpper().PadLeft(2, '0');
            textBox_Param2.Text = Convert.ToString(Speed_MaxFS_param, 16).ToUpper().PadLeft(2, '0');
            textBox_Param3.Text = Convert.ToString(Compliant_param, 16).ToUpper().PadLeft(2, '0');
            textBox_Param4.Text = Convert.ToString(CID_param, 16).ToUpper().PadLeft(2, '0');

            rtnval = LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_SendHighLayer.Text, ref HigherLayer_byteArray, ref HigherLayer_byteLen);
            if (rtnval == 0)
            {
                return 0;
            }
            else if (rtnval == -1)
            {
                return 0;
            }
            // Typing in the text box is limited to 100 characters, so typed input gives at most 50
            // bytes and fits in a byte.
            HigherLayer_Len = (byte)HigherLayer_byteLen;

            // The helper frames the command into tx_Cmd/tx_Data, and PollingCmd exchanges it and
            // fills the rx buffers.
            LANRELIX_ISO14443B.TYPESTD_B_ATTRIB_CONVTX(pupi_byteArray, TR0TR1_EOF_SOF_param, Speed_MaxFS_param, Compliant_param, CID_param, HigherLayer_byteArray, HigherLayer_Len, ref tx_Cmd, ref tx_Data, ref tx_Data_Len);
            rtnval = LANRELIX_ISO14443B.PollingCmd(tx_Cmd, tx_Data, tx_Data_Len, ref rx_Cmd, ref rx_Data, ref rx_Data_Len);
            // Only the five known codes are logged; any other value adds no log line.
            switch (rtnval)
            {
                case 1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moves the caret to the end and scrolls there, so the newest log line is visible.
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            // On a transport failure the rx buffers are not read at all.
            if (rtnval != 1)
            {
                return rtnval;
            }

            string RespStr = "";

            // The first reply byte is a status byte, and 0x01 means success.
            if (rx_Data[0] == 0x01)
            {
                byte MBLI_CID_byte = 0;
                // Ten-byte buffer that receives the higher-layer bytes decoded from the reply.
                byte[] HigherLyr_Data = new byte[10];
                byte HigherLyr_Data_Len = 0;
                ClassLANRELIX_ISO14443B.MBL MBLI = ClassLANRELIX_ISO14443B.MBL.No_Information;
                ClassLANRELIX_ISO14443B.CID CID_value = ClassLANRELIX_ISO14443B.CID.ID0;

                rtnval = LANRELIX_ISO14443B.TYPESTD_B_ATTRIB_CONVRX_OK(rx_Data, rx_Data_Len, ref MBLI_CID_byte, ref HigherLyr_Data, ref HigherLyr_Data_Len);
                // If the reply has status 0x01 but cannot be parsed, Run returns 0 and the
                // response box stays empty.
                if (rtnval != 1)
                {
                    return 0;
                }    
                RespStr = "Response> 01 - Resp OK" + "\r\n";
                RespStr += "MBLI_CID> " + (MBLI_CID_byte).ToString("X").PadLeft(2, '0') + "\r\n";
                // Splits the single MBLI_CID byte into its buffer-length code and card identifier.
                LANRELIX_ISO14443B.ASTFUNC_CONV_MBLI_CID(MBLI_CID_byte, ref MBLI, ref CID_value);
                RespStr += "    Maximum Buffer length = " + MBLI.ToString() + "\r\n";
                // The CID is shown as the hex of the enum's underlying byte, not as its name.
                RespStr += "    Card Identifier = " + ((byte)CID_value).ToString("X") + "\r\n";
                // Only the first HigherLyr_Data_Len bytes are shown, as continuous hex with the
                // dashes removed.
                RespStr += "Higher Layer Information> " + BitConverter.ToString(HigherLyr_Data, 0, HigherLyr_Data_Len).Replace("-", "") + "\r\n";
                rtnval = 1;
            }
            else
            {
                RespStr = "Response> " + rx_Data[0].ToString("X").PadLeft(2, '0') + " - Resp Err" + "\r\n";
                // Any bytes after the status byte are shown as error data, and a one-byte reply
                // shows only the status.
                if (rx_Data_Len > 1)
                {
                    RespStr += "Err Data> " + BitConverter.ToString(rx_Data, 1, rx_Data_Len - 1).Replace("-", "") + "\r\n";
                }
                rtnval = 0;
            }
            richTextBox_Resp.Text = RespStr;
            richTextBox_Resp.Refresh();

            return rtnval;
        }

        /// <summary>
        /// Selecting index 0 in every list gives Run valid enum casts from the start. Checking Load
        /// SavedPUPI makes Run use the helper's saved PUPI by default.
        /// </summary>
        public Form_ISO14443B_ATTRIB()
        {
            InitializeComponent();
            comboBox_SpeedTX.SelectedIndex = 0;
            comboBox_SpeedRX.SelectedIndex = 0;
            Combobox_TR0.SelectedIndex = 0;
            Combobox_TR1.SelectedIndex = 0;
            Combobox_MaxFrameSize.SelectedIndex = 0;
            comboBox_SendCID.SelectedIndex = 0;
            checkBox_LoadSavedPUPI.Checked = true;
        }

        /// <summary>
        /// The four hex fields are editable only in direct mode. Otherwise they are read-only and
        /// Run refills them from the packed values.
        /// </summary>
        private void checkBox_ManualInput_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DirectInput.Checked == true)
            {
                textBox_Param1.ReadOnly = false;
                textBox_Param2.ReadOnly = false;
                textBox_Param3.ReadOnly = false;
                textBox_Param4.ReadOnly = false;
            }
            else
            {
                textBox_Param1.ReadOnly = true;
                textBox_Param2.ReadOnly = true;
                textBox_Param3.ReadOnly = true;
                textBox_Param4.ReadOnly = true;
            }
        }
    }
}
