/*
 * Sends the command built by TYPESTD_B_Deselect_CONVTX through a ClassLANRELIX_ISO14443B instance,
 * which must be handed in with SetClassLANRELIX_ISO14443B before Run is called. Run clears the
 * response box, sends the frame with PollingCmd and logs the transfer outcome to the instance's
 * log box. It then shows the card's status byte and any error bytes in this form. The send group
 * box holds no input controls, since the command takes no parameters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443B_Deselect : System.Windows.Forms.Form
    {
        /// <summary>
        /// 設計工具需要這個建構函式!不能刪除或修改它。
        /// </summary>
        public Form_ISO14443B_Deselect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Not assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;

        /// <summary>
        /// 丟了一個基本的清理變數。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


		#region 程式碼產生的 Designer 設計
		////////////////////////////////////////////////////////////////////////
		// Windows Form Designer 需要這個方法，請不要修改其中的內容。
		////////////////////////////////////////////////////////////////////////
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
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 75;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "B_Deselect Cmd Response";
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
            // groupBox_Send
            // 
            this.groupBox_Send.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 76;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "B_Deselect Cmd ";
            // 
            // Form_ISO14443B_Deselect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443B_Deselect";
            this.Text = "Form_ISO14443B_Deselect";
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion



        /// <summary>
        /// Set by SetClassLANRELIX_ISO14443B, which replaces any earlier instance. Run uses it to
        /// build and send the frame and to reach the log box.
        /// </summary>
        ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;
        /// <summary>
        /// 傳遞參數到各個Function裡面
        /// </summary>
        /// <param name="myLANRELIX_ISO14443B"></param>
        public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
            this.LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
        }

        /// <summary>
        /// Needs SetClassLANRELIX_ISO14443B first, as the field is used without a null check. Returns 1
        /// only when the transfer succeeds and the card status is 01. A card error gives 0, the
        /// same as "Can not Communicate", and negative PollingCmd codes are passed through.
        /// </summary>
        public int Run()
        {
            // The buffers are allocated on every call and passed by ref, so
            // TYPESTD_B_Deselect_CONVTX and PollingCmd may fill or replace them.
            ushort SndCmd = 0;
            Byte[] SndBuffer = new byte[256];
            int SndCount = 0;

            ushort RcvCmd = 0;
            Byte[] RcvBuffer = new byte[256];
            int RcvCount = 0;

            int rtCode = 0;

            // 清記錄欄
            this.richTextBox_Resp.Text = "";
            // Refresh repaints the cleared box at once, before the send runs on the same thread.
            this.richTextBox_Resp.Refresh();
            // 準備Tx Data
            LANRELIX_ISO14443B.TYPESTD_B_Deselect_CONVTX(ref SndCmd, ref SndBuffer, ref SndCount);

            // 傳送接收處理
            rtCode = LANRELIX_ISO14443B.PollingCmd(SndCmd, SndBuffer, SndCount, ref RcvCmd, ref RcvBuffer, ref RcvCount);

            // The log lines match the Type A form's. A code outside 1 to -3 adds no line, but the
            // log still scrolls to the end.
            switch (rtCode)
            {
                case 1://成功
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0://Reader Response> Reader could not communicate with Tag / Card
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1://Can not Read Response
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2://Tx Data Pck not correct
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3://Rx Data Pck not correct
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            // RcvBuffer[0] is read as the card's status byte only after a completed transfer.
            if (rtCode != 1)
                return rtCode;

            string ResoinseStr = "";
            if (RcvBuffer[0] == 0x01)
            {
                ResoinseStr = "Response> 01 - Resp OK\r\n";
                rtCode = 1;
            }
            else
            {
                // The status is written as two uppercase hex digits, so 0x5 appears as "05".
                ResoinseStr = "Response> " + System.Convert.ToString(RcvBuffer[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                // The bytes after the status byte are shown, so RcvCount 3 prints bytes 1 and 2.
                if (RcvCount > 1)
                    ResoinseStr += "Err Data> " + System.BitConverter.ToString(RcvBuffer, 1, RcvCount - 1).Replace("-", "") + "\r\n";
                rtCode = 0;
            }
            this.richTextBox_Resp.Text = ResoinseStr;
            this.richTextBox_Resp.Refresh();

            return rtCode;
        }
    }
}
