/*
 * Sends one restore-and-transfer command to an ISO 14443A card through a shared
 * ClassLANRELIX_ISO14443A object and shows the card's answer. SetClassLANRELIX_ISO14443A must be
 * called before Run. Run parses the two one-byte hex fields, has the shared object build the TX
 * frame, sends it with PollingCmd, logs the link status to the shared TextBoxLog and writes the
 * decoded reply into richTextBox_Resp. Nothing on the form itself calls Run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    ////////////////////////////////////////////////////////////////////////////////////
    //     Miscellaneous data transfer
    ////////////////////////////////////////////////////////////////////////////////////
    public class Form_ISO14443A_Restore_Transfer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO14443A before Run, which dereferences it.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        /// <summary>
        /// Disposed in Dispose only when it is non-null; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        /// <summary>
        /// Hex text for the transfer block; MaxLength 2 keeps typed input to one byte.
        /// </summary>
        private System.Windows.Forms.TextBox Textbox_TranBlock;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Hex text for the block number; MaxLength 2 keeps typed input to one byte.
        /// </summary>
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        #region Command Handle Function
        public int Run()
        {
            // ret holds the parse result first, then PollingCmd's status, and finally the value
            // Run returns.
            int ret;
            ushort tx_commkeyword = 0;
            // 256-byte buffers passed by ref to the frame builder and to PollingCmd, which fill
            // them and set the matching length.
            byte[] linktx_data = new byte[256];
            int linktx_datalen = 0;
            ushort rx_commkeyword = 0;
            byte[] linkrx_data = new byte[256];
            int linkrx_datalen = 0;
            byte block_num = 0;
            byte trans_block = 0;

            // Clears and repaints the old response first, so stale output is gone even when Run
            // stops early.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // PadLeft turns "5" into "05" and empty text into "00", so a one-digit or blank entry
            // still parses as a full byte. Any converter result other than 1 returns 0 before
            // anything is sent.
            ret = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref block_num);
            if (ret != 1) return 0;

            ret = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_TranBlock.Text.PadLeft(2, '0'), ref trans_block);
            if (ret != 1) return 0;


            // Packs the two bytes into a command keyword and payload, and both go straight into
            // PollingCmd.
            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Restore_Transfer_CONVTX(block_num, trans_block, ref tx_commkeyword, ref linktx_data, ref linktx_datalen);

            // API command function
            ret = LANRELIX_ISO14443A.PollingCmd(tx_commkeyword, linktx_data, linktx_datalen, ref rx_commkeyword, ref linkrx_data, ref linkrx_datalen);
            // Maps the link status to a log line. A status outside 1 to -3 adds no text, but the
            // log still scrolls.
            switch (ret)
            {
                case 1:
                LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
                break;
                case 0:
                LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
                break;
                case -1:
                LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
                break;
                case -2:
                LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                break;
                case -3:
                LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                break;
            }
            // Putting the caret at the end and scrolling keeps the newest log line in view.
            // Refresh repaints now because Run blocks the UI thread.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();


            // A failed exchange returns PollingCmd's own code and leaves the response box empty.
            if (ret != 1)
            {
                return ret;
            }

            // Get RX Response
            string Resp;
            Resp = "";
            // The first RX byte is the card status. 0x01 returns 1 and any other value returns 0.
            if (linkrx_data[0] == 0x01)
            {
                Resp = "Response> 01 - Resp OK\r\n";
                ret = 1;
            }
            else
            {
                // The status is shown as two upper-case hex digits, so 0x0A becomes "0A". With RX
                // bytes 02 AB CD and length 3, the box shows "Response> 02 - Resp Err" and "Err
                // Data> ABCD", because Replace strips BitConverter's dashes.
                Resp = "Response> " + System.Convert.ToString(linkrx_data[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (linkrx_datalen > 1)
                {
                    Resp += "Err Data> " + BitConverter.ToString(linkrx_data, 1, linkrx_datalen - 1).Replace("-", "") + "\r\n";
                }
                ret = 0;
            }
            richTextBox_Resp.Text = Resp;
            richTextBox_Resp.Refresh();

            return ret;
        }
        #endregion

        /// <summary>
        /// Builds the controls only; the converter object must still be supplied before Run.
        /// </summary>
        public Form_ISO14443A_Restore_Transfer()
        {
            InitializeComponent();
        }

        private void Form_ISO14443A_Restore_Transfer_Load(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent method
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_TranBlock = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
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
            this.groupBox_Resp.TabIndex = 85;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Restore_Transfer Cmd Response";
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
            this.groupBox_Send.Controls.Add(this.Textbox_TranBlock);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 86;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Restore_Transfer Cmd ";
            // 
            // Textbox_TranBlock
            // 
            this.Textbox_TranBlock.Location = new System.Drawing.Point(112, 40);
            this.Textbox_TranBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_TranBlock.MaxLength = 2;
            this.Textbox_TranBlock.Name = "Textbox_TranBlock";
            this.Textbox_TranBlock.Size = new System.Drawing.Size(35, 20);
            this.Textbox_TranBlock.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 44);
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
            // Form_ISO14443A_Restore_Transfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Restore_Transfer";
            this.Text = "Form_ISO14443A_Restore_Transfer";
            this.Load += new System.EventHandler(this.Form_ISO14443A_Restore_Transfer_Load);
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
