/*
 * Windows form that sends one SendEOF command through a shared ISO15693 reader object and shows
 * the card's reply. The reader must be handed in with SetClassLANRELIX_ISO15693 before Run is
 * called. Run builds the command frame with the Use128ms timeout mode and polls the reader. It
 * writes the transport outcome to the reader's log text box, and only when polling returns 1 does
 * it decode the reply into the form's own response box.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO15693_SendEOF : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        /// <summary>
        /// Borrowed reader object; Run uses it directly, so it must be set first.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;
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
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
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
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 71;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "SendEOF Cmd Response";
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 72;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "SendEOF Cmd ";
            // 
            // Form_ISO15693_SendEOF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_SendEOF";
            this.Text = "Form_ISO15693_SendEOF";
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Stores the reference; later Run calls use whichever object was passed last.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }
        /// <summary>
        /// Needs SetClassLANRELIX_ISO15693 first. Returns PollingCmd's code when it is not 1; otherwise
        /// 1 if the card's first reply byte is 0x01, else 0.
        /// </summary>
        public int Run()
        {
            // Filled by reference in TYPESPC_SendEOF_CONVTX, then handed unchanged to PollingCmd.
            ushort TxCmdCode = 0;
            byte[] Data = new byte[256];
            int iDatalen = 0;

            ushort RxCmdCode = 0;
            byte[] RespData = new byte[256];
            int iResplen = 0;

            // Cleared first so a failed run leaves no earlier reply on screen.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            LANRELIX_ISO15693.TYPESPC_SendEOF_CONVTX(ClassLANRELIX_ISO15693.TimeOutMode.Use128ms, ref TxCmdCode, ref Data, ref iDatalen);
            int iResult = LANRELIX_ISO15693.PollingCmd(TxCmdCode, Data, iDatalen, ref RxCmdCode, ref RespData, ref iResplen);

            // Only these five codes add a log line; any other code logs nothing but is still
            // returned.
            switch (iResult)
            {
                case 1:
                    LANRELIX_ISO15693.TextBoxLog.Text = LANRELIX_ISO15693.TextBoxLog.Text + "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO15693.TextBoxLog.Text = LANRELIX_ISO15693.TextBoxLog.Text + "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO15693.TextBoxLog.Text = LANRELIX_ISO15693.TextBoxLog.Text + "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO15693.TextBoxLog.Text = LANRELIX_ISO15693.TextBoxLog.Text + "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO15693.TextBoxLog.Text = LANRELIX_ISO15693.TextBoxLog.Text + "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moves the caret to the end so the newest log line scrolls into view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            if (iResult != 1)
            {
                return iResult;
            }

            string szResp;
            szResp = "";

            // Example: a first byte of 01 shows "Response> 01 - Resp OK" and returns 1.
            if (RespData[0] == 0x01)
            {
                szResp = "Response> 01 - Resp OK\r\n";
                iResult = 1;
            }
            else
            {
                // The byte shows as two uppercase hex digits, so 0x0F gives "0F"; with iResplen 3,
                // bytes 1 and 2 follow as undashed hex.
                szResp = "Response> " + Convert.ToString(RespData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (iResplen > 1)
                {
                    szResp = szResp + "Err Data> " + BitConverter.ToString(RespData, 1, iResplen - 1).Replace("-", "") + "\r\n";
                }
                iResult = 0;
            }
            richTextBox_Resp.Text = szResp;
            richTextBox_Resp.Refresh();

            return iResult;
        }
        public Form_ISO15693_SendEOF()
        {
            InitializeComponent();
        }
    }
}
