/*
 * Collects a block number, a decrement amount and a transfer block, builds a combined
 * decrement-and-transfer command through the shared ISO14443A helper object, sends it with
 * PollingCmd and shows the reply. SetClassLANRELIX_ISO14443A must be called before Run, because
 * Run uses the helper for parsing, framing, sending and writing to its log box. Run returns 1 only
 * when the exchange succeeds and the first reply byte is 0x01. Input errors and error replies
 * return 0, and failed exchanges pass through PollingCmd's code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_Decrement_Transfer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared helper object; it stays null until SetClassLANRELIX_ISO14443A assigns it.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        private System.ComponentModel.IContainer components;
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A) { 
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        public int Run()
        {
            ushort SendLen = 0;
            byte[] SendData = new byte[256];

            int SendIndex = 0;
            ushort RecLen = 0;
            byte[] RecData = new byte[256];
            int RecIndex = 0;

            int ReturnCode;

            byte B_BlockNum = 0;
            byte[] B_DecrementValue = new byte[4];
            int B_DecrementValueLen = 0;
            byte[] B_DecrementValueSend = new byte[4];

            byte B_TranBlock = 0;

            richTextBox_Resp.Text = ""; 
            richTextBox_Resp.Refresh();

            // BlockNum
            ReturnCode = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref B_BlockNum);
            // The text is read as hex and left-padded, so "5" becomes "05". A parse failure
            // returns 0 with no message.
            if (ReturnCode != 1) return 0;
            if (radioButton_DecrementValueDec.Checked == false)
            {
                // Hex mode: up to 8 hex digits, left-padded to a full 4 bytes, so "1F4" becomes
                // "000001F4".
                ReturnCode = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(TextBox_DecrementValueMSB.Text.PadLeft(8, '0'), ref B_DecrementValue, ref B_DecrementValueLen);
                // Both 0 and -1 count as a parse failure.
                if (ReturnCode == 0) return 0;
                if (ReturnCode == -1) return 0;

                // The top bit of byte 0 must be clear, which keeps the amount within 31 bits.
                if ((B_DecrementValue[0] & 0x80) != 0)
                {
                    MessageBox.Show("Decrementvalue over 31 bit !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
                // Reverses the byte order, so [00,01,02,03] is sent as [03,02,01,00]. This matches
                // the decimal path, whose sign byte sits at index 3.
                for (int i = 0; i < 4; i++) B_DecrementValueSend[i] = B_DecrementValue[3 - i];
            }
            else
            {
                // Decimal mode fills the send buffer directly; its top byte is at index 3.
                ReturnCode = LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(TextBox_DecrementValueDec.Text, ref B_DecrementValueSend);
                if (ReturnCode != 1) return 0;

                // A set bit 7 in the last byte marks a negative entry, which is rejected.
                if ((B_DecrementValueSend[3] & 0x80) != 0)
                {
                    MessageBox.Show("Decrementvalue Cannot Negative !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
            }
            // TranBlock
            ReturnCode = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_TranBlock.Text.PadLeft(2, '0'), ref B_TranBlock);
            if (ReturnCode != 1) return 0;

            // Builds the command frame into SendData and reports the frame size through SendLen
            // and SendIndex.
            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Decrement_Transfer_CONVTX(B_BlockNum, B_DecrementValueSend, B_TranBlock, ref SendLen, ref SendData, ref SendIndex);

            ReturnCode = LANRELIX_ISO14443A.PollingCmd(SendLen, SendData, SendIndex, ref RecLen, ref RecData, ref RecIndex);

            // Return codes other than the five listed here add nothing to the log.
            switch (ReturnCode)
            {
                case 1: LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            // Moves the caret to the end so the newest log line stays in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            if (ReturnCode == 1)
            {
                string resp = "";

                // Byte 0 of the reply is a status byte; only 0x01 counts as success.
                if (RecData[0] == 0x01)
                {
                    resp = "Response> 01 - Resp OK\r\n";
                    ReturnCode = 1;
                }
                else
                { 
                    resp = "Response> " + Convert.ToString(RecData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                    // The bytes after the status are shown as unbroken hex. For example, reply 02
                    // AB CD with RecIndex 3 gives "Err Data> ABCD".
                    if (RecIndex > 1) resp += "Err Data> " + BitConverter.ToString(RecData, 1, RecIndex - 1).Replace("-","") + "\r\n";
                    ReturnCode = 0;
                }
                richTextBox_Resp.Text = resp;
                richTextBox_Resp.Refresh();
            }
            return ReturnCode;
        }

        public Form_ISO14443A_Decrement_Transfer()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Decimal entry is selected by default.
            radioButton_DecrementValueDec.Checked = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.Textbox_TranBlock = new System.Windows.Forms.TextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.TextBox_DecrementValueDec = new System.Windows.Forms.TextBox();
            this.TextBox_DecrementValueMSB = new System.Windows.Forms.TextBox();
            this.radioButton_DecrementValueMSB = new System.Windows.Forms.RadioButton();
            this.radioButton_DecrementValueDec = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // Textbox_TranBlock
            // 
            this.Textbox_TranBlock.Location = new System.Drawing.Point(112, 88);
            this.Textbox_TranBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_TranBlock.MaxLength = 2;
            this.Textbox_TranBlock.Name = "Textbox_TranBlock";
            this.Textbox_TranBlock.Size = new System.Drawing.Size(35, 20);
            this.Textbox_TranBlock.TabIndex = 32;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.TextBox_DecrementValueDec);
            this.groupBox_Send.Controls.Add(this.TextBox_DecrementValueMSB);
            this.groupBox_Send.Controls.Add(this.radioButton_DecrementValueMSB);
            this.groupBox_Send.Controls.Add(this.radioButton_DecrementValueDec);
            this.groupBox_Send.Controls.Add(this.Textbox_TranBlock);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 84;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Decrement_Transfer Cmd ";
            // 
            // TextBox_DecrementValueDec
            // 
            this.TextBox_DecrementValueDec.Location = new System.Drawing.Point(152, 64);
            this.TextBox_DecrementValueDec.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_DecrementValueDec.MaxLength = 11;
            this.TextBox_DecrementValueDec.Name = "TextBox_DecrementValueDec";
            this.TextBox_DecrementValueDec.Size = new System.Drawing.Size(80, 20);
            this.TextBox_DecrementValueDec.TabIndex = 53;
            // 
            // TextBox_DecrementValueMSB
            // 
            this.TextBox_DecrementValueMSB.Location = new System.Drawing.Point(152, 40);
            this.TextBox_DecrementValueMSB.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_DecrementValueMSB.MaxLength = 8;
            this.TextBox_DecrementValueMSB.Name = "TextBox_DecrementValueMSB";
            this.TextBox_DecrementValueMSB.Size = new System.Drawing.Size(80, 20);
            this.TextBox_DecrementValueMSB.TabIndex = 52;
            // 
            // radioButton_DecrementValueMSB
            // 
            this.radioButton_DecrementValueMSB.AutoSize = true;
            this.radioButton_DecrementValueMSB.Location = new System.Drawing.Point(16, 40);
            this.radioButton_DecrementValueMSB.Name = "radioButton_DecrementValueMSB";
            this.radioButton_DecrementValueMSB.Size = new System.Drawing.Size(138, 17);
            this.radioButton_DecrementValueMSB.TabIndex = 55;
            this.radioButton_DecrementValueMSB.TabStop = true;
            this.radioButton_DecrementValueMSB.Text = "Decrement value (MSB)";
            this.radioButton_DecrementValueMSB.UseVisualStyleBackColor = true;
            // 
            // radioButton_DecrementValueDec
            // 
            this.radioButton_DecrementValueDec.AutoSize = true;
            this.radioButton_DecrementValueDec.Location = new System.Drawing.Point(16, 64);
            this.radioButton_DecrementValueDec.Name = "radioButton_DecrementValueDec";
            this.radioButton_DecrementValueDec.Size = new System.Drawing.Size(138, 17);
            this.radioButton_DecrementValueDec.TabIndex = 54;
            this.radioButton_DecrementValueDec.TabStop = true;
            this.radioButton_DecrementValueDec.Text = "Decrement value  (Dec)";
            this.radioButton_DecrementValueDec.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 96);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "TransferBlock";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 16);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 83;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Decrement_Transfer Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 3;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // Form_ISO14443A_Decrement_Transfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Decrement_Transfer";
            this.Text = "Form_ISO14443A_Decrement_Transfer";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private System.Windows.Forms.TextBox Textbox_TranBlock;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.TextBox TextBox_DecrementValueDec;
        private System.Windows.Forms.TextBox TextBox_DecrementValueMSB;
        private System.Windows.Forms.RadioButton radioButton_DecrementValueMSB;
        private System.Windows.Forms.RadioButton radioButton_DecrementValueDec;
    }
}
