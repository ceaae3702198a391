/*
 * Lets the user pick a request mode and a collision-mask value, sends one combined request,
 * anticollision and select command to the reader, and shows the decoded answer. The host passes in
 * the shared ClassLANRELIX_ISO14443A object through SetClassLANRELIX_ISO14443A. Run then builds
 * the frame, polls the reader, logs the transfer status to that object's TextBoxLog and fills the
 * response box. On a good reply Run prints the cascade level, the SAK flags and the UID. When Save
 * UID is ticked it also stores the UID hex string in the shared object's SaveUID, which the select
 * form can load.
 */
using System;
using System.Collections. Generic;
using System.Windows.Forms;



namespace WindowsApplication1
{
    public class Form_ISO14443A_Req_Anti_Select : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_Resp;
        private GroupBox groupBox_Send;
        private RichTextBox richTextBox_Resp;
        private ComboBox ComboBox_ReqMode;
        private Label label2;
        private ComboBox Combobox_CollMaskVal;
        private Label label4;
        private CheckBox checkBox_SaveUID;
        /// <summary>
        /// Shared reader object: it builds and parses frames, performs the transfer, and owns both
        /// the log box and SaveUID. Run dereferences it, so it has to be set before Run is called.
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
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.checkBox_SaveUID = new System.Windows.Forms.CheckBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Combobox_CollMaskVal = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ComboBox_ReqMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.groupBox_Resp.TabIndex = 75;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Req_Anti_Select_Cmd Response";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(160, 16);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 9;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 40);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 208);
            this.richTextBox_Resp.TabIndex = 3;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.Combobox_CollMaskVal);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Controls.Add(this.ComboBox_ReqMode);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 76;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Req_Anti_Select_Cmd";
            // 
            // Combobox_CollMaskVal
            // 
            this.Combobox_CollMaskVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CollMaskVal.FormattingEnabled = true;
            this.Combobox_CollMaskVal.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Combobox_CollMaskVal.Location = new System.Drawing.Point(112, 46);
            this.Combobox_CollMaskVal.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CollMaskVal.Name = "Combobox_CollMaskVal";
            this.Combobox_CollMaskVal.Size = new System.Drawing.Size(56, 21);
            this.Combobox_CollMaskVal.TabIndex = 34;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 50);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 33;
            this.label4.Text = "CollMaskVal";
            // 
            // ComboBox_ReqMode
            // 
            this.ComboBox_ReqMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ReqMode.FormattingEnabled = true;
            this.ComboBox_ReqMode.Items.AddRange(new object[] {
            "Request Cmd",
            "Wakeup Cmd"});
            this.ComboBox_ReqMode.Location = new System.Drawing.Point(112, 19);
            this.ComboBox_ReqMode.Name = "ComboBox_ReqMode";
            this.ComboBox_ReqMode.Size = new System.Drawing.Size(104, 21);
            this.ComboBox_ReqMode.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 19);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Req Mode";
            // 
            // Form_ISO14443A_Req_Anti_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Req_Anti_Select";
            this.Text = "Form_ISO14443A_Req_Anti_LoadKey_Authent";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;

        }

        /// <summary>
        /// Returns the polling status when the transfer fails. Otherwise it returns TXRX_OK after a
        /// fully parsed reply, and FAIL for a negative reply or for a reply the parser rejects.
        /// </summary>
        public int Run()
        {
            UInt16  tx_cmd = 0;
            Byte[]  tx_data = new Byte[256];
            Int32   tx_data_leng = 0;

            UInt16  rx_cmd = 0;
            Byte[]  recv_pck = new Byte[256];
            Int32   recv_pck_leng = 0;

            // Clears and repaints the previous result so it is gone before the transfer starts.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The selected indexes are cast straight to the enums, so index 0 maps to enum value 0
            // and so on; the combo item order has to follow the enum numbering.
            LANRELIX_ISO14443A.TYPESTDCombo_A_Req_Anti_Select_CONVTX((ClassLANRELIX_ISO14443A.ReqMode)ComboBox_ReqMode.SelectedIndex, 
                                                            (ClassLANRELIX_ISO14443A.CollisionMarkValue)Combobox_CollMaskVal.SelectedIndex, 
                                                            ref tx_cmd, ref tx_data, ref tx_data_leng);

            // The buffers go in by ref, and recv_pck_leng tells how many bytes of recv_pck are
            // valid afterwards.
            int status = LANRELIX_ISO14443A.PollingCmd(tx_cmd, tx_data, tx_data_leng, ref rx_cmd, ref recv_pck, ref recv_pck_leng);
            // Statuses not listed here add no log line, but any status other than TXRX_OK still
            // ends Run below.
            switch (status)
            {
                case ClassLANRELIX_RD200.TXRX_OK:            LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";     break;
                case ClassLANRELIX_RD200.NO_RESPONSE:        LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";      break;
                case ClassLANRELIX_RD200.TRANSFER_NORESP:    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";          break;
                case ClassLANRELIX_RD200.TXFRAME_ERR:        LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";  break;
                case ClassLANRELIX_RD200.RXFRAME_ERR:        LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";  break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            if (status != ClassLANRELIX_RD200.TXRX_OK)
                return status;



            String TextResp;

            TextResp = "";
            // The byte at FIELD_RESP_STX decides between a positive reply, which is parsed below,
            // and an error reply, which is dumped in hex.
            if (recv_pck[ClassLANRELIXBus.FIELD_RESP_STX] == ClassLANRELIX_ISO14443A.CMD_ACK)
            {
                // Sized for the longest UID, 10 bytes at cascade level 3; the parser fills it.
                Byte[] UID_BCC = new Byte[10];

                Byte UID_Cascade_Level;
                Byte SAK;
                int status2 = 0;

                UID_Cascade_Level = 0;
                SAK = 0;

                // status2 keeps the parse result apart from the transfer status. Only TXRX_OK from
                // the parser lets the level, SAK and UID be used.
                status2 = LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_Select_CONVRX_OK(recv_pck, recv_pck_leng, ref UID_Cascade_Level, ref SAK, ref UID_BCC);
                if (status2 == ClassLANRELIX_RD200.TXRX_OK)
                {
                    Boolean UID_Complete;
                    Boolean SAK_Compliant;
                    UID_Complete = false;
                    SAK_Compliant = false;


                    TextResp = "Response> 01 - Resp OK\r\n";

                    // A level other than 1, 2 or 3 gets no size note here, and further down it
                    // gets no UID line and no saved UID.
                    TextResp += "UID Cascade> " + System.Convert.ToString(UID_Cascade_Level, 16).ToUpper().PadLeft(1, '0') + " Level - ";
                    if (UID_Cascade_Level == 1) TextResp += "(UID 4 Bytes)";
                    else if (UID_Cascade_Level == 2) TextResp += "(UID 7 Bytes)";
                    else if (UID_Cascade_Level == 3) TextResp += "(UID 10 Bytes)";
                    TextResp += "\r\n";


                    TextResp += "SAK> " + System.Convert.ToString(SAK, 16).ToUpper().PadLeft(2, '0') + " - ";
                    // Sets the two flags from the SAK; the compliance text is shown only when the
                    // UID is complete.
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


                    // The number of bytes taken from UID_BCC follows the cascade level: 4, 7 or
                    // 10. For example, bytes 04 A1 2B 3C at level 1 give "04A12B3C" once
                    // BitConverter's dashes are removed.
                    if (UID_Cascade_Level == 1)
                    {
                        if (checkBox_SaveUID.Checked)
                        {
                            // Overwrites the shared saved UID, which the select form reads when
                            // its Load SavedUID box is ticked.
                            LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(UID_BCC, 0, 4).Replace("-", "");
                        }

                        TextResp += "UID> " + BitConverter.ToString(UID_BCC, 0, 4).Replace("-", "") + "\r\n";
                    }
                    else if (UID_Cascade_Level == 2)
                    {
                        if (checkBox_SaveUID.Checked)
                        {
                            LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(UID_BCC, 0, 7).Replace("-", "");
                        }

                        TextResp += "UID> " + BitConverter.ToString(UID_BCC, 0, 7).Replace("-", "") + "\r\n";
                    }
                    else if (UID_Cascade_Level == 3)
                    {
                        if (checkBox_SaveUID.Checked)
                        {
                            LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(UID_BCC, 0, 10).Replace("-", "");
                        }

                        TextResp += "UID> " + BitConverter.ToString(UID_BCC, 0, 10).Replace("-", "") + "\r\n";
                    }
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
                // Shows the first byte as two uppercase hex digits and, if more bytes came, the
                // rest from index 1. With recv_pck_leng 3 and bytes 12 34 after the first, the
                // second line is "Err Data> 1234".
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

        public Form_ISO14443A_Req_Anti_Select()
        {
            InitializeComponent();
            // Preselecting index 0 means Run casts 0 rather than -1 when the user changes nothing;
            // Save UID starts ticked.
            ComboBox_ReqMode.SelectedIndex = 0;
            Combobox_CollMaskVal.SelectedIndex = 0;
            checkBox_SaveUID.Checked = true;   
        }





    }



}
