/*
 * Sends user-typed hex bytes to the card through the reader's transparent-with-CRC command with a
 * chosen timeout setting, and reports whether the reader acknowledged. Run strips spaces from the
 * text, converts it to bytes and builds the frame through the shared reader object. It then polls,
 * logs the transfer status and writes a one- or two-line result. No data from a positive reply is
 * decoded.
 */
using System;
using System.Collections. Generic;
using System.Windows.Forms;



namespace WindowsApplication1
{
    public class Form_ISO14443A_TransparentWithCRC : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared reader object that holds the log box and provides the frame conversion and
        /// transfer calls.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        private System.ComponentModel.IContainer components;

        private GroupBox groupBox_Send;
        private Label label1;
        private ComboBox Combobox_TimeoutMode;
        private TextBox Textbox_TxRF;
        private Label label13;
        private GroupBox groupBox_Resp;
        private RichTextBox richTextBox_Resp;
        
        /// <summary>
        /// Must be called before Run. Run uses LANRELIX_ISO14443A with no null check.
        /// </summary>
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
            
        }

        /// <summary>
        /// Returns 0 if the hex text cannot be converted, and the polling status if the transfer
        /// fails. Otherwise it returns TXRX_OK when the first reply byte equals CMD_ACK, and FAIL
        /// when it does not.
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

            // Receives the converted bytes, and DataArray_leng receives their count.
            Byte[] DataArray = new Byte[100];
            Int32 DataArray_leng = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Only spaces are removed first, so "12 34 AB" is converted as "1234AB"; line breaks
            // typed in the multiline box stay in the text.
            status = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref DataArray, ref DataArray_leng);
            // A conversion status of 0 or -1 ends Run with 0 before anything is sent or logged.
            if (status == 0)
                return 0;
            if (status == -1)
                return 0;


            // The combo index is cast to TimeOutMode by number, so 0 ("PreviousSetting") maps to
            // enum value 0. The byte count is narrowed to Byte for the call.
            LANRELIX_ISO14443A.TYPESPC_TransparentWithCRC_CONVTX((ClassLANRELIX_ISO14443A.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, DataArray, (Byte)DataArray_leng,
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
            // On an ACK only the status line is shown; any bytes after the first are not
            // displayed.
            if (recv_pck[ClassLANRELIXBus.FIELD_RESP_STX] == ClassLANRELIX_ISO14443A.CMD_ACK)
            {
                TextResp = "Response> 01 - Resp OK\r\n";
                status = ClassLANRELIX_RD200.TXRX_OK;
            }
            else
            {
                // For a negative reply, shows the first byte as two uppercase hex digits, then the
                // remaining bytes in hex if there are any.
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

        public Form_ISO14443A_TransparentWithCRC()
        {
            InitializeComponent();
            // Index 0 is preselected so Run casts 0 rather than -1 when the user changes nothing.
            Combobox_TimeoutMode.SelectedIndex = 0;
              
        }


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
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_TimeoutMode = new System.Windows.Forms.ComboBox();
            this.Textbox_TxRF = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Combobox_TimeoutMode);
            this.groupBox_Send.Controls.Add(this.Textbox_TxRF);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 76;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_TransparentWithCRC Cmd ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Timeout";
            // 
            // Combobox_TimeoutMode
            // 
            this.Combobox_TimeoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_TimeoutMode.FormattingEnabled = true;
            this.Combobox_TimeoutMode.Items.AddRange(new object[] {
            "PreviousSetting",
            "1 ms",
            "2 ms",
            "4 ms",
            "8 ms",
            "16 ms",
            "32 ms",
            "64 ms",
            "128 ms",
            "256 ms",
            "512ms",
            "1 s"});
            this.Combobox_TimeoutMode.Location = new System.Drawing.Point(112, 24);
            this.Combobox_TimeoutMode.Name = "Combobox_TimeoutMode";
            this.Combobox_TimeoutMode.Size = new System.Drawing.Size(96, 21);
            this.Combobox_TimeoutMode.TabIndex = 29;
            // 
            // Textbox_TxRF
            // 
            this.Textbox_TxRF.Location = new System.Drawing.Point(16, 64);
            this.Textbox_TxRF.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_TxRF.MaxLength = 100;
            this.Textbox_TxRF.Multiline = true;
            this.Textbox_TxRF.Name = "Textbox_TxRF";
            this.Textbox_TxRF.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Textbox_TxRF.Size = new System.Drawing.Size(216, 160);
            this.Textbox_TxRF.TabIndex = 26;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 48);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "TxRF";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 75;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_TransparentWithCRC Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 1;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // Form_ISO14443A_TransparentWithCRC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_TransparentWithCRC";
            this.Text = "Form_ISO14443A_TransparentWithCRC";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion





    }



}
