/*
 * Sends a MIFARE Plus write-block command built from a hex block number, up to 32 hex characters
 * of block data and two option check boxes, through a shared ClassLANRELIX_ISO14443A object. The
 * host must call SetClassLANRELIX_ISO14443A before Run. Run parses the input, builds and polls the
 * frame, and adds the link status to the shared TextBoxLog. Only the card's result code, plus any
 * error bytes, goes into the form's response box.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace WindowsApplication1
{
    public class Form_ISO14443A_Plus_WriteBlock : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_SendBlockData;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_MAConResponae;
        private System.Windows.Forms.CheckBox checkBox_Encryption;

        /// <summary>
        /// Shared communication object, null until SetClassLANRELIX_ISO14443A stores it. Run uses
        /// it for parsing, sending and logging.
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_SendBlockData = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox_MAConResponae = new System.Windows.Forms.CheckBox();
            this.checkBox_Encryption = new System.Windows.Forms.CheckBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 141);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 323);
            this.groupBox_Resp.TabIndex = 77;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Plus_WriteBlock Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(10, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 304);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_MAConResponae);
            this.groupBox_Send.Controls.Add(this.checkBox_Encryption);
            this.groupBox_Send.Controls.Add(this.Textbox_SendBlockData);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 130);
            this.groupBox_Send.TabIndex = 78;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Plus_WriteBlock Cmd ";
            // 
            // Textbox_SendBlockData
            // 
            this.Textbox_SendBlockData.Location = new System.Drawing.Point(9, 51);
            this.Textbox_SendBlockData.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendBlockData.MaxLength = 32;
            this.Textbox_SendBlockData.Multiline = true;
            this.Textbox_SendBlockData.Name = "Textbox_SendBlockData";
            this.Textbox_SendBlockData.Size = new System.Drawing.Size(224, 22);
            this.Textbox_SendBlockData.TabIndex = 30;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 37);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 12);
            this.label13.TabIndex = 29;
            this.label13.Text = "Block Data";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 15);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 22);
            this.Textbox_BlockNum.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 18);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // 
            // checkBox_MAConResponae
            // 
            this.checkBox_MAConResponae.AutoSize = true;
            this.checkBox_MAConResponae.Location = new System.Drawing.Point(18, 103);
            this.checkBox_MAConResponae.Name = "checkBox_MAConResponae";
            this.checkBox_MAConResponae.Size = new System.Drawing.Size(102, 16);
            this.checkBox_MAConResponae.TabIndex = 32;
            this.checkBox_MAConResponae.Text = "Mac on response";
            this.checkBox_MAConResponae.UseVisualStyleBackColor = true;
            // 
            // checkBox_Encryption
            // 
            this.checkBox_Encryption.AutoSize = true;
            this.checkBox_Encryption.Location = new System.Drawing.Point(18, 81);
            this.checkBox_Encryption.Name = "checkBox_Encryption";
            this.checkBox_Encryption.Size = new System.Drawing.Size(76, 16);
            this.checkBox_Encryption.TabIndex = 31;
            this.checkBox_Encryption.Text = "Encryption";
            this.checkBox_Encryption.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443A_Plus_WriteBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 471);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Plus_WriteBlock";
            this.Text = "Form_ISO14443A_Plus_WriteBlock";
            this.groupBox_Resp.ResumeLayout(false);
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
        /// Sends one write-block command and shows the card's reply. Returns 1 only when the link
        /// succeeds and the first reply byte is 1. Returns 0 on unparsable hex input, on a card
        /// error, or when the link reports 0, and the link's negative code otherwise.
        /// SetClassLANRELIX_ISO14443A must be called first.
        /// </summary>
        public int Run()
        {
            UInt16 TxCmd = 0;
            Byte[] TxData = new byte[256];
            int TxBytes = 0;

            UInt16 RxCmd = 0;
            Byte[] RxData = new byte[256];
            int RxBytes = 0;

            int Status;

            Byte BlockNum = 0;
            Byte UlCheckOption;
            // Sized for one 16-byte block. The data box's MaxLength of 32 limits input to 32 hex
            // characters, which is 16 bytes.
            Byte[] SendBlockData = new byte[16];
            int SendBlockDataBytes = 0;

            // Clear Response
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // PadLeft turns "" into "00" and "7" into "07". A parse failure returns 0 before
            // anything is sent.
            Status = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum);
            if (Status != 1) return 0;

            // The data text is passed unpadded. Whatever ConvertHexStr2ByteArray rejects makes Run
            // return 0 without sending.
            Status = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendBlockData.Text, ref SendBlockData, ref SendBlockDataBytes);
            if (Status != 1) return 0;

            // There is no command-MAC option here, so bit 2 is never set and the value stays
            // within 0 to 3. Both boxes unchecked give 0 + 2 = 2, and both checked give 1.
            UlCheckOption = 0;
            if (checkBox_MAConResponae.Checked) UlCheckOption += 1;
            if (!checkBox_Encryption.Checked) UlCheckOption += 2;

            // Only the array goes to the builder. The parsed byte count in SendBlockDataBytes is
            // not passed on.
            LANRELIX_ISO14443A.TYPEMIFAREPLUS_A_WriteBlock_CONVTX(BlockNum, UlCheckOption, SendBlockData, ref TxCmd, ref TxData, ref TxBytes);
            Status = LANRELIX_ISO14443A.PollingCmd(TxCmd, TxData, TxBytes, ref RxCmd, ref RxData, ref RxBytes);

            switch (Status)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\n" + "TX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                    break;
            }
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            // scroll to the caret (the point where text is inserted)
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // Link failures return their status unchanged, and the response box stays empty.
            if (Status != 1)
            {
                return Status;
            }

            //================================
            // Announce Each reference value

            string sLog = "";

            // A first reply byte of 1 is the card's success code. No further payload is read for a
            // write.
            if (RxData[0] == 1)
            { // Only be valid for Status == 1
                sLog = "Response> " + "01" + " - Resp OK" + "\r\n";

                Status = 1;
            }
            else
            {
                // Any other code prints as two uppercase hex digits. If more than one byte came
                // back, the bytes after the code follow as Err Data.
                sLog = "Response> " + System.Convert.ToString(RxData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                if (RxBytes > 1)
                {
                    sLog += "Err Data> " + BitConverter.ToString(RxData, 1, RxBytes - 1).Replace("-", "") + "\r\n";
                }
                Status = 0;
            }

            richTextBox_Resp.Text = sLog;
            richTextBox_Resp.Refresh();
            return Status;
        }

        public Form_ISO14443A_Plus_WriteBlock()
        {
            InitializeComponent();
        }

    }
}
