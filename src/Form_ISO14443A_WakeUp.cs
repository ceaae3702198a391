/*
 * Sends an ISO 14443 type A wake-up command and decodes the ATQA reply into a UID size and an
 * anticollision bit-frame value. Run builds the frame through the shared LANRELIX_ISO14443A
 * object, sends it with PollingCmd, and logs the transport outcome to that object's TextBoxLog. It
 * then parses the two ATQA bytes with TYPESTD_A_WakeUp_CONVRX_OK and reads them with
 * ASTFUNC_CONV_ATQA before writing the text to richTextBox_Resp. SetClassLANRELIX_ISO14443A must
 * be called before Run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_WakeUp : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;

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
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 71;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_WakeUp Cmd Response";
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
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 72;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_WakeUp Cmd ";
            // 
            // Form_ISO14443A_WakeUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_WakeUp";
            this.Text = "Form_ISO14443A_WakeUp";
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 1 only when the status byte is 0x01 and the ATQA parses, and 0 for an error
        /// status or a malformed ATQA. If PollingCmd's result is not 1, that result is returned
        /// instead.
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
            richTextBox_Resp.Refresh();

            // To prepare Command Parameter
            LANRELIX_ISO14443A.TYPESTD_A_WakeUp_CONVTX(ref iTxCmd, ref TypeStdTx_Buf, ref TypeStdTx_BufLen);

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

            // Putting the caret at the end and scrolling to it keeps the newest log line in view,
            // and Refresh repaints the log at once.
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
            if (RxBuf[0] == 0x01)   //OK
            {
                byte[] ATQA_Buf = new byte[2];
                // A status of 1 is the only value treated as a good ATQA; any other value is
                // reported as wrong data format.
                Status = LANRELIX_ISO14443A.TYPESTD_A_WakeUp_CONVRX_OK(RxBuf, RxBufByteLen, ref ATQA_Buf);
                if (Status == 1)
                {
                    // Both are initialised because C# requires ref arguments to be definitely
                    // assigned; ASTFUNC_CONV_ATQA receives them by ref to report its results.
                    ClassLANRELIX_ISO14443A.UIDSize UIDSizeResult = ClassLANRELIX_ISO14443A.UIDSize.SingleLvl;
                    byte BitFrameAntiResult = 0;
                    DisplayResp = "Response> 01 - Resp OK\r\n";
                    // The ATQA is shown as four hex digits in reply order, e.g. bytes 04 00 give
                    // "0400".
                    DisplayResp += "ATQA> " + BitConverter.ToString(ATQA_Buf, 0, 2).Replace("-", "") + " - ";

                    LANRELIX_ISO14443A.ASTFUNC_CONV_ATQA(ATQA_Buf, ref UIDSizeResult, ref BitFrameAntiResult);

                    // Convert UID size
                    DisplayResp += "UIDSize = " + UIDSizeResult.ToString() + " , ";
                    // Convert Bit Frame Anticollision
                    DisplayResp += "BitFrameAnti = " + Convert.ToString(BitFrameAntiResult, 16).ToUpper().PadLeft(2, '0');

                    // UIDSize prints its enum member name, e.g. "SingleLvl", and BitFrameAnti
                    // prints as two hex digits, e.g. 4 becomes "04".
                    DisplayResp += "\r\n";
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
                // An error reply shows its status byte in hex, with any bytes after it listed as
                // packed hex error data.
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

        public Form_ISO14443A_WakeUp()
        {
            InitializeComponent();
        }
    }
}
