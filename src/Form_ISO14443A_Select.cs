/*
 * Sends a select command for one UID at a chosen cascade level and shows the SAK the card returns.
 * SetClassLANRELIX_ISO14443A must hand in the shared reader object before Run is called. Run reads
 * the UID text, first copying in the UID saved by the anticollision form when Load SavedUID is
 * ticked. It then converts the UID to bytes, builds and polls the frame, logs the transfer status
 * and decodes the reply. Only the SAK is parsed from a positive reply; a negative reply is shown
 * as raw hex.
 */
using System;
using System.Collections. Generic;
using System.Windows.Forms;



namespace WindowsApplication1
{
    public class Form_ISO14443A_Select : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private ComboBox Combobox_CascadeLevel;
        private Label label2;
        private GroupBox groupBox_Send;
        private GroupBox groupBox_Resp;
        private TextBox Textbox_SendUID;
        private Label label13;
        private RichTextBox richTextBox_Resp;
        private CheckBox checkBox_LoadSavedUID;
        

        /// <summary>
        /// Shared reader object: Run reads its SaveUID, writes its TextBoxLog, and uses it for the
        /// conversion and the transfer.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Combobox_CascadeLevel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // Combobox_CascadeLevel
            // 
            this.Combobox_CascadeLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CascadeLevel.FormattingEnabled = true;
            this.Combobox_CascadeLevel.Items.AddRange(new object[] {
            "Default value",
            "Cascade Level 1",
            "Cascade Level 2",
            "Cascade Level 3"});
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
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Controls.Add(this.Combobox_CascadeLevel);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 74;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Select Cmd ";
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 40);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendUID.MaxLength = 8;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(97, 20);
            this.Textbox_SendUID.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 40);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "UID";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 73;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Select Cmd Response";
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
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 64);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 38;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443A_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Select";
            this.Text = "Form_ISO14443A_Select";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;

        }

        /// <summary>
        /// Returns 0 without sending when the UID text fails conversion, and the polling status
        /// when the transfer fails. Otherwise it returns TXRX_OK on a parsed reply and FAIL for
        /// anything else.
        /// </summary>
        public int Run()
        {
            UInt16  tx_cmd = 0;
            Byte[]  tx_data = new Byte[256];
            Int32   tx_data_leng = 0;

            UInt16  rx_cmd = 0;
            Byte[]  recv_pck = new Byte[256];
            Int32   recv_pck_leng = 0;

            Int32 status = 0;

            // Receives the converted UID bytes, and DataArray_leng receives their count.
            Byte[] DataArray = new Byte[4];
            Int32 DataArray_leng = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The saved UID replaces whatever was typed, so the box shows the text that is
            // converted.
            if (checkBox_LoadSavedUID.Checked)
            {
                Textbox_SendUID.Text = LANRELIX_ISO14443A.SaveUID;
            }

            // Short input is padded on the left with zeros to 8 hex characters, so "1A2B" becomes
            // "00001A2B".
            status = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendUID.Text.PadLeft(8, '0'), ref DataArray, ref DataArray_leng);
            // A conversion status of 0 or -1 ends Run with 0 before any frame is built or anything
            // is logged.
            if (status == 0)
                return 0;
            if (status == -1)
                return 0;


            // Indexes 0 ("Default value") through 3 are cast to CascadeLevel by number, so the
            // item order must match the enum.
            LANRELIX_ISO14443A.TYPESTD_A_Select_CONVTX((ClassLANRELIX_ISO14443A.CascadeLevel)Combobox_CascadeLevel.SelectedIndex, DataArray, 
                                                    ref tx_cmd, ref tx_data, ref tx_data_leng);

            status = LANRELIX_ISO14443A.PollingCmd(tx_cmd, tx_data, tx_data_leng, ref rx_cmd, ref recv_pck, ref recv_pck_leng);
            // Statuses not listed here add no log line, but any status other than TXRX_OK still
            // returns below.
            switch (status)
            {
                case ClassLANRELIX_RD200.TXRX_OK:            LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";     break;
                case ClassLANRELIX_RD200.NO_RESPONSE:        LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";      break;
                case ClassLANRELIX_RD200.TRANSFER_NORESP:    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";          break;
                case ClassLANRELIX_RD200.TXFRAME_ERR:        LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";  break;
                case ClassLANRELIX_RD200.RXFRAME_ERR:        LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";  break;
            }
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            if (status != ClassLANRELIX_RD200.TXRX_OK)
                return status;


            String TextResp;

            TextResp = "";
            if(recv_pck[ClassLANRELIXBus.FIELD_RESP_STX] == ClassLANRELIX_ISO14443A.CMD_ACK)
            {
                Byte SAK;
                SAK = 0;
                // Reuses status: from here on it holds the parse result, not the transfer result.
                status = LANRELIX_ISO14443A.TYPESTD_A_Select_CONVRX_OK(recv_pck, recv_pck_leng, ref SAK);
                if (status == ClassLANRELIX_RD200.TXRX_OK)
                {
                    Boolean UID_Complete;
                    Boolean SAK_Compliant;
                    UID_Complete = false;
                    SAK_Compliant = false;

                    TextResp    = "Response> 01 - Resp OK\r\n";
                    TextResp += "SAK> " + System.Convert.ToString(SAK, 16).ToUpper().PadLeft(2, '0') + " - ";
                    // The compliance text appears only when the SAK marks the UID complete.
                    LANRELIX_ISO14443A.ASTFUNC_CONV_SAK(SAK, ref UID_Complete, ref SAK_Compliant);
                    if (UID_Complete == false)
                    {
                        TextResp += "UID Not Complete";
                    }
                    else
                    {
                        TextResp += "UID Complete ,";
                        if (SAK_Compliant == true)
                        {
                            TextResp += "Compliant Lv4";
                        }
                        else
                        {
                            TextResp += "Not compliant Lv4";
                        }
                    }
                    TextResp += "\r\n";

                    status = ClassLANRELIX_RD200.TXRX_OK;
                }
                else
                {
                    TextResp = "Response> 01 - Resp OK\r\n";
                    TextResp += "But Wrong Data format\r\n";

                    status = ClassLANRELIX_RD200.FAIL;
                }



            }
            else
            {
                // Prints the error byte as two uppercase hex digits, then bytes 1 to
                // recv_pck_leng-1 if there are any.
                TextResp = "Response> " + System.Convert.ToString(recv_pck[ClassLANRELIXBus.FIELD_RESP_STX], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (recv_pck_leng > 1)
                {
                    TextResp += "Err Data> " + BitConverter.ToString(recv_pck, 1, recv_pck_leng - 1).Replace("-", "") + "\r\n";
                }

                status = ClassLANRELIX_RD200.FAIL;
            }

            richTextBox_Resp.Text = TextResp;
            richTextBox_Resp.Refresh();

            return status;
        }

        public Form_ISO14443A_Select()
        {
            InitializeComponent();
            // With "Default value" selected and Load SavedUID ticked, a Run with no user changes
            // sends SaveUID at the default cascade level.
            Combobox_CascadeLevel.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }





    }



}
