/*
 * Sends a MIFARE restore command for one block number entered in hex and shows the reader's status
 * reply. Run parses Textbox_BlockNum and has the shared LANRELIX_ISO14443A object build the frame.
 * It sends the frame with PollingCmd, logs the transport outcome to that object's TextBoxLog, and
 * writes the status byte and any error bytes to richTextBox_Resp. SetClassLANRELIX_ISO14443A has
 * to run before Run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_Restore : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only by SetClassLANRELIX_ISO14443A; Run uses it directly, so it must be assigned
        /// first.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        public int Run()
        {
            UInt16 iTxCmd = 0;
            byte[] TypeStdTx_Buf = new byte[256];
            int TypeStdTx_BufLen = 0;
            UInt16 iRxCmd = 0;
            byte[] RxBuf = new byte[256];           // Rx Buffer
            int RxBufByteLen = 0;
            Int32 Status;
            byte BlockNumVal = 0;


            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // To Check Parameter
            Status = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNumVal);
            // PadLeft turns a single digit into two, e.g. "5" becomes "05" and an empty box
            // becomes "00", and MaxLength 2 keeps the input to one byte. A parse failure returns 0
            // before anything is sent or logged, the same value PollingCmd's "Can not Communicate"
            // case gives.
            if (Status != 1)
                return 0;

            // To prepare Command Parameter
            LANRELIX_ISO14443A.TYPEMIFARE_A_Restore_CONVTX(BlockNumVal, ref iTxCmd, ref TypeStdTx_Buf, ref TypeStdTx_BufLen);

            int ActiveLoopStatus = LANRELIX_ISO14443A.PollingCmd(iTxCmd, TypeStdTx_Buf, TypeStdTx_BufLen, ref iRxCmd, ref RxBuf, ref RxBufByteLen);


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

            // Non-1 results from PollingCmd are returned unchanged, so callers see 0, -1, -2 or -3
            // as the transport outcome.
            if (ActiveLoopStatus != 1)
            {
                return ActiveLoopStatus;
            }

            // Cmd Response
            string DisplayResp;

            // Any status byte other than 0x01 counts as an error and makes Run return 0.
            if (RxBuf[0] == 0x01)   //OK
            {
                DisplayResp = "Response> 01 - Resp OK\r\n";
                ActiveLoopStatus = 1;
            }
            else
            {
                DisplayResp = "Response> " + Convert.ToString(RxBuf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxBufByteLen > 1)
                {
                    DisplayResp += "Err Data> " + BitConverter.ToString(RxBuf, 1, (RxBufByteLen - 1)).Replace("-", "") + "\r\n";
                }
                ActiveLoopStatus = 0;
            }
            richTextBox_Resp.Text = DisplayResp;
            richTextBox_Resp.Refresh();

            return ActiveLoopStatus;
        }

        public Form_ISO14443A_Restore()
        {
            InitializeComponent();
        }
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
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 84;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Restore Cmd ";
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
            this.groupBox_Resp.Text = "A_Restore Cmd Response";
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
            // Form_ISO14443A_Restore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Restore";
            this.Text = "Form_ISO14443A_Restore";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
