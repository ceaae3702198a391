/*
 * Sends a MIFARE Plus deselect-virtual-card command that takes no parameters and reports whether
 * the reader accepted it. Run builds the frame through the shared LANRELIX_ISO14443A object and
 * sends it with PollingCmd. It logs the transport result to that object's TextBoxLog and writes
 * the status byte, plus any error bytes, to richTextBox_Resp. SetClassLANRELIX_ISO14443A must have
 * been called first.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_Plus_DeselectVirtualCard : System.Windows.Forms.Form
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
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 229);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 236);
            this.groupBox_Resp.TabIndex = 69;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Request Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 15);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 214);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Location = new System.Drawing.Point(8, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 214);
            this.groupBox_Send.TabIndex = 70;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Request Cmd ";
            // 
            // Form_ISO14443A_Plus_DeselectVirtualCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 471);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Plus_DeselectVirtualCard";
            this.Text = "Form_ISO14443A_Plus_DeselectVirtualCard";
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 1 when the reply's status byte is 0x01 and 0 for any other status byte. If
        /// PollingCmd's result is not 1, that result is returned unchanged.
        /// </summary>
        public int Run()
        {
            UInt16 iTxCmd = 0;
            // Passed by ref, so the builder and PollingCmd may fill or replace these arrays;
            // RxBufByteLen then gives how many reply bytes are used.
            byte[] TypeStdTx_Buf = new byte[256];
            int TypeStdTx_BufLen = 0;
            UInt16 iRxCmd = 0;
            byte[] RxBuf = new byte[256];           // Rx Buffer
            int RxBufByteLen = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // To prepare Command Parameter
            LANRELIX_ISO14443A.TYPEMIFAREPLUS_A_DeselectVirtualCard_CONVTX(
                ref iTxCmd, ref TypeStdTx_Buf, ref TypeStdTx_BufLen);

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

            // Stopping on any non-1 result keeps RxBuf from being read as a reply when the
            // exchange did not complete.
            if (ActiveLoopStatus != 1)
            {
                return ActiveLoopStatus;
            }

            // Cmd Response
            string DisplayResp;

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
                    // Bytes 1 to RxBufByteLen-1 are shown as packed hex, e.g. a reply 05 1F 30 of
                    // length 3 gives "Err Data> 1F30"; a one-byte reply shows only the status
                    // line.
                    DisplayResp += "Err Data> " + BitConverter.ToString(RxBuf, 1, (RxBufByteLen - 1)).Replace("-", "") + "\r\n";
                }
                ActiveLoopStatus = 0;
            }
            richTextBox_Resp.Text = DisplayResp;
            richTextBox_Resp.Refresh();

            return ActiveLoopStatus;
        }

        public Form_ISO14443A_Plus_DeselectVirtualCard()
        {
            InitializeComponent();
        }
    }
}
