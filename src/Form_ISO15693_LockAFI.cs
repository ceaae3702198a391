/*
 * Sends an ISO 15693 LockAFI command through a shared ClassLANRELIX_ISO15693 object and shows the
 * card's reply. The constructor selects the first operation mode and ticks Load SavedUID, and
 * changing the mode shows the UID field only for Address Mode. Run needs SetClassLANRELIX_ISO15693
 * called first. It can copy the shared SaveUID into the UID box, folds the three flag checkboxes
 * and the mode into one request-flag byte, and parses the UID. It then builds and sends the frame
 * with PollingCmd, logs the link status to the shared TextBoxLog and decodes the first reply byte
 * as the status.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace WindowsApplication1
{
    public class Form_ISO15693_LockAFI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Disposed in Dispose only when it is non-null; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Item order matters because Run casts SelectedIndex straight to
        /// ClassLANRELIX_ISO15693.OperationMode, so indexes 0, 1 and 2 must line up with that
        /// enum's values.
        /// </summary>
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        /// <summary>
        /// Hex UID text; MaxLength 16 characters is 8 bytes, the size of the uid buffer in Run.
        /// </summary>
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        /// <summary>
        /// When checked, Run overwrites the UID box with the shared saved UID before parsing it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
        #region Windows Form Designer generated code

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent method
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 34;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "LockAFI Cmd ";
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
            this.groupBox1.TabIndex = 21;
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
            this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_OptMode.Name = "ComboBox_OptMode";
            this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_OptMode.TabIndex = 16;
            this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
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
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(83, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag ";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 13;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendUID.MaxLength = 16;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendUID.TabIndex = 20;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 19;
            this.label_UID.Text = "UID";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 33;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "LockAFI Cmd Response";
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
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 54;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO15693_LockAFI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_LockAFI";
            this.Text = "Form_ISO15693_LockAFI";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO15693 before Run, which dereferences it on every
        /// path.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        #region Command Handle Function
        public int Run()
        {
            int ret;
            ushort tx_commkeyword = 0;
            byte[] linktx_data = new byte[256];
            int linktx_datalen = 0;
            ushort rx_commkeyword = 0;
            byte[] linkrx_data = new byte[256];
            int linkrx_datalen = 0;
            // Filled by ASTFUNC_CONV_NoneInventoryMode from the three flag checkboxes and the
            // operation mode.
            byte req_flag = 0;

            // Receives the parsed UID bytes; the converter sets uidlen.
            byte[] uid = new byte[8];
            int uidlen = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The saved UID replaces whatever the user typed, even while the UID box is hidden.
            if (checkBox_LoadSavedUID.Checked == true)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // The constructor selects index 0 and the DropDownList style keeps a selection, so the
            // enum cast gets 0, 1 or 2.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref req_flag);

            // The UID is parsed in every mode, even when its box is hidden. A result of 0 or -1
            // returns 0 before anything is sent.
            ret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref uid, ref uidlen);
            if (ret == 0)
            {
                return 0;
            }
            if (ret == -1)
            {
                return 0;
            }


            // The frame builder receives the whole 8-byte uid buffer together with the
            // request-flag byte.
            LANRELIX_ISO15693.TYPESTD_LockAFI_CONVTX(req_flag, uid, ref tx_commkeyword, ref linktx_data, ref linktx_datalen);

            // 3. API command function
            ret = LANRELIX_ISO15693.PollingCmd(tx_commkeyword, linktx_data, linktx_datalen, ref rx_commkeyword, ref linkrx_data, ref linkrx_datalen);
            // Maps the link status to a log line. A status outside 1 to -3 adds no text, but the
            // log still scrolls.
            switch (ret)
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
            // Putting the caret at the end and scrolling keeps the newest log line visible.
            // Refresh repaints now because Run blocks the UI thread.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();


            // A failed exchange returns PollingCmd's own code and leaves the response box empty.
            if (ret != 1)
            {
                return ret;
            }

            // 11. Get RX Response
            string Resp;
            Resp = "";
            // The first RX byte is the card status. 0x01 returns 1 and any other value returns 0.
            if (linkrx_data[0] == 0x01)
            {
                Resp = "Response> 01 - Resp OK\r\n";
                ret = 1;
            }
            else
            {
                // With RX bytes 0F 02 and length 2, the box shows "Response> 0F - Resp Err" and
                // "Err Data> 02". PadLeft makes a one-digit hex status two digits wide.
                Resp = "Response> " + System.Convert.ToString(linkrx_data[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (linkrx_datalen > 1)
                {
                    Resp += "Err Data> " + BitConverter.ToString(linkrx_data, 1, linkrx_datalen - 1).Replace("-", "") + "\r\n";
                }
                ret = 0;
            }
            richTextBox_Resp.Text = Resp;
            richTextBox_Resp.Refresh();

            return ret;
        }
        #endregion

        /// <summary>
        /// Setting SelectedIndex after InitializeComponent fires
        /// ComboBox_OptMode_SelectedIndexChanged, which hides the UID label and box for index 0.
        /// </summary>
        public Form_ISO15693_LockAFI()
        {
            InitializeComponent();

            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

        // LockAFI
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Address Mode at index 1 shows the UID field. Non Address and Select modes hide
            // it, but Run still reads its text.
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

    }
}
