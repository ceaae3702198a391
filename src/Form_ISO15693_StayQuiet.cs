/*
 * Sends one ISO 15693 Stay Quiet request to a tag and reports the outcome. Run folds the flag
 * boxes and the operation mode into one option byte and turns the hex UID into bytes. It then has
 * the shared LANRELIX_ISO15693 object frame and send the request. Last, it writes a transport line
 * to that object's TextBoxLog and the tag's status byte to richTextBox_Resp.
 * SetClassLANRELIX_ISO15693 must supply that object first, because Run also reads SaveUID from it,
 * and SaveUID replaces the typed UID while Load SavedUID is ticked, which the constructor ticks by
 * default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO15693_StayQuiet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Run uses this for the option byte, hex conversion, framing, sending, SaveUID and the log
        /// box, and it stays null until the setter runs.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        /// <summary>
        /// This must be called before Run, because Run dereferences LANRELIX_ISO15693 without a null
        /// check.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        // StayQuiet Command Execute
        public int Run()
        {
            // Run returns 1 only when the transport succeeds and the tag's first reply byte is
            // 0x01. It returns 0 for a rejected UID string or an error status, and otherwise
            // passes on PollingCmd's own code, such as -1 to -3.
            ushort iTX_CmdCode = 0;
            // Both 256-byte buffers are passed by ref to the helpers, which report the bytes used
            // through iTX_len2 and iRX_len2.
            Byte[] TX_buf1 = new Byte[256];
            int iTX_len2 = 0;
            ushort iRX_CmdCode = 0;
            Byte[] RX_buf1 = new Byte[256];
            int iRX_len2 = 0;
            int iret;
            Byte vOptionMode = 0;
            // Eight bytes matches the 16 hex characters Textbox_SendUID accepts.
            Byte[] _Send_UID = new Byte[8];
            int UID_Len = 0;


            // Reset richTextBox
            richTextBox_Resp.Text = "";
            // Refresh repaints now, so the old response is off screen while the command is in
            // progress.
            richTextBox_Resp.Refresh();

            //Load Saved UID
            if (checkBox_LoadSavedUID.Checked == true)
            {
                // This overwrites whatever the user typed in the UID box.
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // Calc Option Mode Head Byte
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref vOptionMode);

 
            // Cov UID String into ByteArray
            iret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref _Send_UID, ref UID_Len);
            // Both conversion failure codes end Run with 0 before anything is sent and without a
            // log line, the same value a tag error status gives.
            if (iret == 0)
            {
                return 0;
            }
            if (iret == -1)
            {
                return 0;
            }


            // Convert to StayQuiet Command String
            LANRELIX_ISO15693.TYPESTD_StayQuiet_CONVTX(vOptionMode, _Send_UID, ref iTX_CmdCode, ref TX_buf1, ref iTX_len2);


            // Send StayQuiet Command
            iret = LANRELIX_ISO15693.PollingCmd(iTX_CmdCode, TX_buf1, iTX_len2, ref iRX_CmdCode, ref RX_buf1, ref iRX_len2);


            // Only codes 1 to -3 get a log line; any other value is still returned below.
            switch (iret)
            {
                case 1: // PollingCmd OK
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;

                case 0: // port closed, serial write failed or reply unpack failed
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;

                case -1: // no serial reply before timeout
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;

                case -2: // frame to RD220 not built (TX check failed)
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;

                case -3: // frame from RD220 failed its check
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }


            // Display Communication Result
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            // With the caret moved to the end of the text, ScrollToCaret keeps the newest log line
            // in view.
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Check PollingCmd Result
            if (iret != 1)
            {
                // Transport failures return PollingCmd's code unchanged; a code 0 here looks the
                // same to a caller as a tag error.
                return iret;
            }


            string stmpResp = "";

            // The first reply byte is read as the status. For example, a 3-byte reply 0F 0A 0B
            // gives "Response> 0F - Resp Err" and "Err Data> 0A0B": Convert.ToString(0x0F, 16)
            // yields "f", which ToUpper and PadLeft turn into "0F".
            switch (RX_buf1[0])
            {
                case 0x01: // Snd_Data Command response Resp_OK
                    stmpResp = "Response> 01 - Resp OK\r\n";
                    iret = 1;
                    break;
                default:
                    stmpResp = "Response> " + Convert.ToString(RX_buf1[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                    // Only bytes after the status byte are listed, so a one-byte reply shows the
                    // status line alone.
                    if (iRX_len2 > 1)
                    {
                        stmpResp += "Err Data> " + BitConverter.ToString(RX_buf1, 1, (iRX_len2 - 1)).Replace("-", "") + "\r\n";
                    }
                    iret = 0;
                    break;
            }


            // 顯示回傳內容
            richTextBox_Resp.Text = stmpResp;
            richTextBox_Resp.Refresh();

            // 回傳執行結果
            return iret;
        }




        public Form_ISO15693_StayQuiet()
        {
            InitializeComponent();

            // Index 1 is Address Mode, and disabling the box keeps this form on that mode. Setting
            // the index also raises SelectedIndexChanged, which shows the UID controls.
            ComboBox_OptMode.SelectedIndex = 1;
            ComboBox_OptMode.Enabled = false;

            checkBox_LoadSavedUID.Checked = true;
        }




        #region Free Used Code...............................

        /// <summary>
        /// Shows the UID label and box only for Address Mode; the other two modes hide them.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComboBox_OptMode.SelectedIndex == 1)
            {
                label_UID.Visible = true;
                Textbox_SendUID.Visible = true;
            }
            else
            {
                label_UID.Visible = false;
                Textbox_SendUID.Visible = false;
            }
        }

        #endregion Free Used Code...............................






        #region Auto-Generated Code...............................

        private IContainer components = null;
        private GroupBox groupBox_Resp;
        private RichTextBox richTextBox_Resp;
        private GroupBox groupBox_Send;
        private GroupBox groupBox1;
        private Label label20;
        /// <summary>
        /// Run casts the selected index to OperationMode, so reordering these items changes the
        /// mode that is sent.
        /// </summary>
        private ComboBox ComboBox_OptMode;
        private CheckBox Checkbox_ProtoExtFlag;
        private CheckBox Checkbox_Option_Flag;
        private CheckBox Checkbox_RFU_Flag;
        /// <summary>
        /// MaxLength 16 limits the UID to 16 hex characters, the eight bytes _Send_UID holds.
        /// </summary>
        private TextBox Textbox_SendUID;
        private Label label_UID;
        private CheckBox checkBox_LoadSavedUID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the combo's change handler, so the constructor's index setting after this call
        /// triggers it.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 21;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "StayQuiet Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Send.Size = new System.Drawing.Size(248, 232);
            this.groupBox_Send.TabIndex = 22;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "StayQuiet Cmd ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.ComboBox_OptMode);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Non Inventory Mode";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 80);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Operation Mode";
            // 
            // ComboBox_OptMode
            // 
            this.ComboBox_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_OptMode.FormattingEnabled = true;
            this.ComboBox_OptMode.Items.AddRange(new object[] {
            "Non Address Mode",
            "Address Mode",
            "Select Mode"});
            this.ComboBox_OptMode.Location = new System.Drawing.Point(104, 80);
            this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ComboBox_OptMode.Name = "ComboBox_OptMode";
            this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_OptMode.TabIndex = 16;
            this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
            this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
            this.Checkbox_ProtoExtFlag.TabIndex = 15;
            this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
            this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_Option_Flag
            // 
            this.Checkbox_Option_Flag.AutoSize = true;
            this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 13;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Textbox_SendUID.MaxLength = 16;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendUID.TabIndex = 10;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 9;
            this.label_UID.Text = "UID";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 68;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO15693_StayQuiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_StayQuiet";
            this.Text = "Form_ISO15693_StayQuiet";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Auto-Generated Code...............................

    }
}
