/*
 * Builds and sends one single-slot inventory request from the values entered on this panel, then
 * shows the decoded reply. Run reads the flag check boxes, the AFI, mask length and mask value
 * text boxes. It passes them to the shared protocol object to build the transmit packet, then
 * sends that packet through the object's PollingCmd. The link status is appended to the shared
 * object's TextBoxLog, and the parsed reply goes to richTextBox_Resp. SetClassLANRELIX_ISO15693
 * must be called before Run, because Run uses the field with no null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO15693_Inventory1Slot : Form
    {
        //Class
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        /// <summary>
        /// Returns 1 only when the exchange completed and the reply decoded. It returns 0 when
        /// input parsing fails, when the mask-length check fails, on an error reply, or on a badly
        /// formatted reply. PollingCmd codes -1, -2 and -3 are returned unchanged, because the
        /// reply block is skipped whenever the code is not 1.
        /// </summary>
        public int Run()
        {
            UInt16 TXCmdCode = 0;
            byte[] TX = new byte[256];

            Int32 TXpckLen = 0;
            UInt16 RXCmdCode = 0;
            byte[] RX = new byte[256];
            Int32 RXpckLen = 0;

            int TYPESTD_CHK;

            //Variable for response data
            byte Flag = 0;
            byte AFI = 0;
            byte MaskLen = 0;
            byte[] MaskValue = new byte[8];
            // Set by ConvertHexStr2ByteArray to the count of bytes actually parsed from the mask
            // text; the mask-length check depends on it.
            int MaskValueValidLen = 0;

            // Clear previous Response
            richTextBox_Resp.Text = "";
            // Repaints the cleared box at once, before the blocking exchange below holds the UI
            // thread.
            richTextBox_Resp.Refresh();

            // Create Inventory Mode Flag byte
            LANRELIX_ISO15693.ASTFUNC_CONV_InventoryMode(this.Checkbox_RFU_Flag.Checked,
                                                this.Checkbox_Option_Flag.Checked,
                                                this.Checkbox_ProtoExtFlag.Checked,
                                                this.Checkbox_AFI.Checked,
                                                ref Flag);

            // Create AFI byte
            TYPESTD_CHK = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2, '0'), ref AFI);
            // PadLeft turns "5" into "05" and empty text into "00". The AFI is parsed even when
            // Enable AFI is unchecked and its box is hidden, so bad text there still aborts the
            // run silently.
            if (TYPESTD_CHK != 1)
            {
                return 0;
            }

            // Create MaskLen byte
            TYPESTD_CHK = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_MarkLen.Text.PadLeft(2, '0'), ref MaskLen);
            if (TYPESTD_CHK != 1)
            {
                return 0;
            }

            // Create MaskValue bytes array
            TYPESTD_CHK = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_MarkValue.Text, ref MaskValue, ref MaskValueValidLen);
            // Result codes 0 and -1 both abort without a message; any other code continues.
            if (TYPESTD_CHK == 0)
            {
                return 0;
            }
            if (TYPESTD_CHK == -1)
            {
                return 0;
            }

            //  warning if MaskLen is over length of MaskValue
            if ((MaskLen > (MaskValueValidLen * 8)))
            {
                MessageBox.Show("MaskLen over length of MaskValue!", "Warnning", MessageBoxButtons.OK);
                return 0;
            }


            // Create TX bytes array
            LANRELIX_ISO15693.TYPESTD_Inventory1Slot_CONVTX(Flag, AFI, MaskLen, MaskValue, ref TXCmdCode, ref TX, ref TXpckLen);

            // Performance Command
            TYPESTD_CHK = LANRELIX_ISO15693.PollingCmd(TXCmdCode, TX, TXpckLen, ref RXCmdCode, ref RX, ref RXpckLen);
            // Any code not listed here adds nothing to the log.
            switch (TYPESTD_CHK)
            {
                case 1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }

            // Moves the caret to the end so the newest log line scrolls into view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            if (TYPESTD_CHK == 1)
            {
                string StrTemp = "";
                // A first reply byte of 0x01 is treated as success; any other value is shown as
                // the error code.
                if (RX[0] == 0x01)
                {
                    //Cmd succes
                    byte DsfId = 0;
                    byte[] UID = new byte[8];

                    // Extracts the DSFID and the 8-byte UID from the reply, using RXpckLen to
                    // check the format.
                    TYPESTD_CHK = LANRELIX_ISO15693.TYPESTD_Inventory1Slot_CONVRX_OK(RX, RXpckLen, ref DsfId, ref UID);
                    if (TYPESTD_CHK == 1)
                    {
                        StrTemp = "Response> 01 - Resp OK\r\n";
                        StrTemp += "DSFID> " + Convert.ToString(DsfId, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                        // Bytes are printed in array order as hex with the dashes removed, so
                        // {0x01, 0xAB, ...} prints as "01AB...".
                        StrTemp += "UID> " + BitConverter.ToString(UID, 0, 8).Replace("-", "") + "\r\n";
                        TYPESTD_CHK = 1;

                        if (checkBox_SaveUID.Checked)
                        {
                            // The UID is stored as 16 hex characters and replaces any earlier
                            // value, only while Save UID is checked.
                            LANRELIX_ISO15693.SaveUID = BitConverter.ToString(UID, 0, 8).Replace("-", "");
                        }
                    }
                    else
                    {
                        StrTemp = "Response> 01 - Resp OK\r\n";
                        StrTemp = StrTemp + "But Wrong Data format\r\n";
                        TYPESTD_CHK = 0;
                    }
                }
                else
                {
                    //Cmd Error
                    StrTemp = "Response> " + Convert.ToString(RX[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                    // Any bytes after the code are dumped as error detail; a one-byte reply shows
                    // only the code.
                    if (RXpckLen > 1)
                    {
                        StrTemp = StrTemp + "Err Data> " + BitConverter.ToString(RX, 1, RXpckLen - 1).Replace("-", "") + "\r\n";
                    }
                    TYPESTD_CHK = 0;
                }

                richTextBox_Resp.Text = StrTemp;
                richTextBox_Resp.Refresh();
            }

            return TYPESTD_CHK;
        }

        private GroupBox groupBox_Resp;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox_Send;
        private TextBox Textbox_MarkValue;
        private Label label7;
        private TextBox Textbox_MarkLen;
        private Label label6;
        private TextBox Textbox_AFI;
        private Label label_AFIvalue;
        private GroupBox groupBox1;
        private CheckBox Checkbox_AFI;
        private CheckBox Checkbox_ProtoExtFlag;
        private CheckBox Checkbox_Option_Flag;
        private CheckBox Checkbox_RFU_Flag;
        private CheckBox checkBox_SaveUID;
        private RichTextBox richTextBox_Resp;

        /// <summary>
        /// The handler is called directly because setting Checked to false on a box that is already
        /// unchecked raises no CheckedChanged event. This call hides the AFI entry so it matches
        /// the unchecked state. Save UID starts checked.
        /// </summary>
        public Form_ISO15693_Inventory1Slot()
        {
            InitializeComponent();
            Checkbox_AFI.Checked = false;
            Checkbox_AFI_CheckedChanged(null, null);
            checkBox_SaveUID.Checked = true;
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changes only visibility; Run still reads Textbox_AFI whatever this box shows.
        /// </summary>
        private void Checkbox_AFI_CheckedChanged(object sender, EventArgs e)
        {
            if (Checkbox_AFI.Checked)
            {
                label_AFIvalue.Visible = true;
                Textbox_AFI.Visible = true;
            }
            else
            {
                label_AFIvalue.Visible = false;
                Textbox_AFI.Visible = false;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not during finalization.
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
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.checkBox_SaveUID = new System.Windows.Forms.CheckBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Checkbox_AFI = new System.Windows.Forms.CheckBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_MarkValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Textbox_MarkLen = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Textbox_AFI = new System.Windows.Forms.TextBox();
            this.label_AFIvalue = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.groupBox_Resp.TabIndex = 8;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "Inventory1slot Cmd Response";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(152, 16);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 7;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 40);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 208);
            this.richTextBox_Resp.TabIndex = 6;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_MarkValue);
            this.groupBox_Send.Controls.Add(this.label7);
            this.groupBox_Send.Controls.Add(this.Textbox_MarkLen);
            this.groupBox_Send.Controls.Add(this.label6);
            this.groupBox_Send.Controls.Add(this.Textbox_AFI);
            this.groupBox_Send.Controls.Add(this.label_AFIvalue);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(248, 232);
            this.groupBox_Send.TabIndex = 7;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "Inventory1slot Cmd ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Checkbox_AFI);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Inventory Mode";
            // 
            // Checkbox_AFI
            // 
            this.Checkbox_AFI.AutoSize = true;
            this.Checkbox_AFI.Location = new System.Drawing.Point(8, 82);
            this.Checkbox_AFI.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_AFI.Name = "Checkbox_AFI";
            this.Checkbox_AFI.Size = new System.Drawing.Size(78, 17);
            this.Checkbox_AFI.TabIndex = 8;
            this.Checkbox_AFI.Text = "Enable AFI";
            this.Checkbox_AFI.UseVisualStyleBackColor = true;
            this.Checkbox_AFI.CheckedChanged += new System.EventHandler(this.Checkbox_AFI_CheckedChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
            this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
            this.Checkbox_ProtoExtFlag.TabIndex = 7;
            this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
            this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_Option_Flag
            // 
            this.Checkbox_Option_Flag.AutoSize = true;
            this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
            this.Checkbox_Option_Flag.TabIndex = 6;
            this.Checkbox_Option_Flag.Text = "Option Flag";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 5;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_MarkValue
            // 
            this.Textbox_MarkValue.Location = new System.Drawing.Point(112, 176);
            this.Textbox_MarkValue.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_MarkValue.MaxLength = 16;
            this.Textbox_MarkValue.Name = "Textbox_MarkValue";
            this.Textbox_MarkValue.Size = new System.Drawing.Size(120, 20);
            this.Textbox_MarkValue.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 176);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Mask Value";
            // 
            // Textbox_MarkLen
            // 
            this.Textbox_MarkLen.Location = new System.Drawing.Point(112, 152);
            this.Textbox_MarkLen.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_MarkLen.MaxLength = 2;
            this.Textbox_MarkLen.Name = "Textbox_MarkLen";
            this.Textbox_MarkLen.Size = new System.Drawing.Size(35, 20);
            this.Textbox_MarkLen.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 152);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Mask Len";
            // 
            // Textbox_AFI
            // 
            this.Textbox_AFI.Location = new System.Drawing.Point(112, 125);
            this.Textbox_AFI.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_AFI.MaxLength = 2;
            this.Textbox_AFI.Name = "Textbox_AFI";
            this.Textbox_AFI.Size = new System.Drawing.Size(35, 20);
            this.Textbox_AFI.TabIndex = 6;
            // 
            // label_AFIvalue
            // 
            this.label_AFIvalue.AutoSize = true;
            this.label_AFIvalue.Location = new System.Drawing.Point(16, 128);
            this.label_AFIvalue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AFIvalue.Name = "label_AFIvalue";
            this.label_AFIvalue.Size = new System.Drawing.Size(52, 13);
            this.label_AFIvalue.TabIndex = 5;
            this.label_AFIvalue.Text = "AFI value";
            // 
            // Form_ISO15693_Inventory1Slot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_Inventory1Slot";
            this.Text = "Form_ISO15693_Inventory1slot";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
