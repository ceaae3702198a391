/*
 * Sends one anticollision command for an ISO 14443 type A card and shows the UID that comes back.
 * Run reads the two combo-box choices and has the shared LANRELIX_ISO14443A object build the
 * command. It sends the command with PollingCmd, logs the transport outcome to that object's
 * TextBoxLog, and decodes the reply into richTextBox_Resp. SetClassLANRELIX_ISO14443A must be
 * called before Run, because Run uses that object to build, send and log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Panel for the A_Anticoll command. It can store the returned UID in LANRELIX_ISO14443A.SaveUID for
    /// later commands.
    /// </summary>
    public class Form_ISO14443A_Anticoll : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;

        private System.Windows.Forms.ComboBox Combobox_CascadeLevel;
        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.ComboBox Combobox_CollMaskVal;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_SaveUID;

        /// <summary>
        /// Set only by SetClassLANRELIX_ISO14443A and null until then; Run uses it without
        /// checking.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Combobox_CollMaskVal = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_CascadeLevel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_SaveUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.checkBox_SaveUID);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 71;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Anticoll Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 40);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 208);
            this.richTextBox_Resp.TabIndex = 0;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.Combobox_CollMaskVal);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Combobox_CascadeLevel);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 72;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Anticoll Cmd ";
            // 
            // Combobox_CollMaskVal
            // 
            this.Combobox_CollMaskVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CollMaskVal.FormattingEnabled = true;
            this.Combobox_CollMaskVal.Items.AddRange(new object[] { "0", "1"});
            this.Combobox_CollMaskVal.Location = new System.Drawing.Point(112, 40);
            this.Combobox_CollMaskVal.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CollMaskVal.Name = "Combobox_CollMaskVal";
            this.Combobox_CollMaskVal.Size = new System.Drawing.Size(56, 21);
            this.Combobox_CollMaskVal.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 44);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "CollMaskVal";
            // 
            // Combobox_CascadeLevel
            // 
            this.Combobox_CascadeLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CascadeLevel.FormattingEnabled = true;
            this.Combobox_CascadeLevel.Items.AddRange(new object[] { "Default value", "Cascade Level 1", "Cascade Level 2", "Cascade Level 3" });
            this.Combobox_CascadeLevel.Location = new System.Drawing.Point(112, 16);
            this.Combobox_CascadeLevel.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CascadeLevel.Name = "Combobox_CascadeLevel";
            this.Combobox_CascadeLevel.Size = new System.Drawing.Size(112, 21);
            this.Combobox_CascadeLevel.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Cascade Level";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(160, 16);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 8;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443A_Anticoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Anticoll";
            this.Text = "Form_ISO14443A_Anticoll";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 1 when a well-formed UID came back. Returns 0 when the reply's status byte is
        /// not 0x01 or the UID data could not be parsed. Any non-1 value from PollingCmd is
        /// returned as is, so 0 can mean either a failed exchange or an error reply.
        /// </summary>
        public int Run()
        {
            UInt16 iTxCmd = 0;
            byte[] TypeStdTx_Buf = new byte[256];
            int TypeStdTx_BufLen = 0;
            UInt16 iRxCmd = 0;
            byte[] RxBuf = new byte[256];           // Rx Buffer
            int RxBufByteLen = 0;

            richTextBox_Resp.Text = "";
            // Refresh repaints the cleared box at once rather than waiting for the message loop,
            // so an old result does not stay on screen while the command runs.
            richTextBox_Resp.Refresh();

            // To prepare Command Parameter
            LANRELIX_ISO14443A.TYPESTD_A_Anticoll_CONVTX(
                    (ClassLANRELIX_ISO14443A.CascadeLevel)Combobox_CascadeLevel.SelectedIndex,
                    (ClassLANRELIX_ISO14443A.CollisionMarkValue)Combobox_CollMaskVal.SelectedIndex,
                    ref iTxCmd, ref TypeStdTx_Buf, ref TypeStdTx_BufLen);

            // The combo-box indexes above are cast straight to the enums, so the item order in
            // InitializeComponent must match the enum numbers; for example, index 0 ("Default
            // value") becomes enum value 0.
            int ActiveLoopStatus = LANRELIX_ISO14443A.PollingCmd(iTxCmd, TypeStdTx_Buf, TypeStdTx_BufLen, ref iRxCmd, ref RxBuf, ref RxBufByteLen);


            // Values other than 1, 0, -1, -2 and -3 add nothing to the log, but the check below
            // still returns them.
            switch (ActiveLoopStatus)
            {
                case 1: LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
                default: break;
            }

            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            if (ActiveLoopStatus != 1)
            {
                return ActiveLoopStatus;
            }

            // Cmd Response
            string DisplayResp;
            int Status;

            // Byte 0 of the reply is treated as a status code, and only 0x01 leads to UID
            // decoding.
            if (RxBuf[0] == 0x01)   //OK
            {
                byte[] UID_Buf = new byte[4];
                Status = LANRELIX_ISO14443A.TYPESTD_A_Anticoll_CONVRX_OK(RxBuf, RxBufByteLen, ref UID_Buf);
                if (Status == 1)
                {
                    if (checkBox_SaveUID.Checked)
                    {
                        // Overwrites any earlier saved UID with 8 uppercase hex digits, e.g. bytes
                        // 88 04 12 34 give "88041234"; a failed or malformed reply saves nothing.
                        LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(UID_Buf, 0, 4).Replace("-", "");
                    }
                    DisplayResp = "Response> 01 - Resp OK\r\n";
                    DisplayResp += "UID> " + BitConverter.ToString(UID_Buf, 0, 4).Replace("-", "") + "\r\n";
                    // 0x88 in the first byte is the cascade tag, so this level held only part of
                    // the UID and another anticollision at the next cascade level is needed.
                    if (UID_Buf[0] == 0x88)      // Have CL (defined by Standard)
                        DisplayResp += "   UID have more Cascade levels\r\n";
                    else
                        DisplayResp += "   UID complete\r\n";
                    Status = 1;
                }
                else
                {
                    DisplayResp = "Response> 01 - Resp OK\r\n";
                    DisplayResp += "But Wrong Data format\r\n";
                    Status = 0;
                }
            }
            else
            {
                // Shows the status byte as two uppercase hex digits, e.g. 0x0A becomes "0A".
                DisplayResp = "Response> " + Convert.ToString(RxBuf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxBufByteLen > 1)
                {
                    DisplayResp += "Err Data> " + BitConverter.ToString(RxBuf, 1, (RxBufByteLen - 1)).Replace("-", "") + "\r\n";
                }
                Status = 0;
            }
            richTextBox_Resp.Text = DisplayResp;
            richTextBox_Resp.Refresh();

            return Status;
        }

        public Form_ISO14443A_Anticoll()
        {
            InitializeComponent();
            // Selecting index 0 keeps SelectedIndex from being -1, which Run would otherwise cast
            // into the enums; DropDownList style limits choices to the listed items.
            Combobox_CascadeLevel.SelectedIndex = 0;
            Combobox_CollMaskVal.SelectedIndex = 0;
            checkBox_SaveUID.Checked = true;
        }
    }
}
