/*
 * Writes one data block to an ISO14443A card from a typed block number and block data, and shows
 * the card's reply. Run needs the shared helper set through SetClassLANRELIX_ISO14443A first. It
 * parses both fields and has the helper frame the write. It then polls the reader, logs the link
 * outcome in the helper's log box, and decodes the first reply byte into this form's response box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Form_ISO14443A_WriteBlock 的摘要描述。
	/// </summary>
	public class Form_ISO14443A_WriteBlock : System.Windows.Forms.Form
	{
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		/// <summary>
		/// Accepts up to 32 characters and, unlike the block number, is converted with no padding.
		/// </summary>
		private System.Windows.Forms.TextBox Textbox_SendBlockData;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// Two characters at most. Run left-pads to two, so "5" becomes "05" before it is converted
		/// to a single byte.
		/// </summary>
		private System.Windows.Forms.TextBox Textbox_BlockNum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;


		public Form_ISO14443A_WriteBlock()
		{
			// Windows 窗體設計工具支援的必要項。
			InitializeComponent();
		}

		/// <summary>
		/// 清除任何使用中的資源。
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_SendBlockData = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // groupBox_Resp
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 77;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_WriteBlock Cmd Response";
            // richTextBox_Resp
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // groupBox_Send
            this.groupBox_Send.Controls.Add(this.Textbox_SendBlockData);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 78;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_WriteBlock Cmd ";
            // Textbox_SendBlockData
            this.Textbox_SendBlockData.Location = new System.Drawing.Point(16, 56);
            this.Textbox_SendBlockData.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendBlockData.MaxLength = 32;
            this.Textbox_SendBlockData.Multiline = true;
            this.Textbox_SendBlockData.Name = "Textbox_SendBlockData";
            this.Textbox_SendBlockData.Size = new System.Drawing.Size(216, 24);
            this.Textbox_SendBlockData.TabIndex = 30;
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 40);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 29;
            this.label13.Text = "Block Data";
            // Textbox_BlockNum
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 16);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 28;
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // Form_ISO14443A_WriteBlock
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_WriteBlock";
            this.Text = "Form_ISO14443A_Write_Block";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
		
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO14443A before Run is called.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        public void SetClassLANRELIX_ISO14443A( ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A )
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
		
        /// <summary>
        /// Returns 1 only when the link succeeds and the reply starts with 0x01. A parse failure or
        /// an error status returns 0, and any other polling result is returned as is, so 0 does not
        /// tell which of these happened.
        /// </summary>
        public int Run()
        {
            ushort txCmd = 0;
            byte[] txbuff = new byte[256];
            int index = 0;
            ushort rxCmd = 0;
            byte[] rxbuff = new byte[256];
            int rxDataLen = 0;
			
            int result;
            byte BlockNum = 0;
            byte[] BlockData = new byte[16];
            int len = 0;
			
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            result = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum);
            // Both parses must return exactly 1. Any other value, including -1, stops the run with
            // 0 before anything is sent.
            if(result != 1)
                return 0;
            result = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendBlockData.Text, ref BlockData, ref len);
            if(result != 1)
                return 0;
            // txbuff and index come back as the framed payload and its length, which PollingCmd
            // then takes as its send data and count.
            LANRELIX_ISO14443A.TYPEMIFARE_A_WriteBlock_CONVTX(BlockNum, BlockData, ref txCmd, ref txbuff, ref index);
			
			
            result = LANRELIX_ISO14443A.PollingCmd(txCmd, txbuff, index, ref rxCmd, ref rxbuff, ref rxDataLen);
            switch(result)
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
            // Moving the caret to the end and scrolling keeps the newest log line visible. Refresh
            // paints it before the reply is decoded.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            if(result != 1)
                return result;
			
			
            String Temp;
            Temp = "";
            if( rxbuff[0] == 0x01 )
            {
                Temp = "Response> 01 - Resp OK\r\n";
                result = 1;	
            }
            else
            {
                // For example, status 0x05 with rxDataLen 1 prints only "Response> 05 - Resp Err",
                // because there are no bytes after the status for an Err Data line.
                Temp = "Response> "+ Convert.ToString(rxbuff[0],16).ToUpper().PadLeft(2, '0')+ " - Resp Err\r\n";	
                if( rxDataLen > 1)
                    Temp += "Err Data> "+BitConverter.ToString( rxbuff, 1, rxDataLen-1).Replace("-","")+ "\r\n";
                result = 0;	
            }
            richTextBox_Resp.Text = Temp;			
            richTextBox_Resp.Refresh();
            return result;
        }
	}
}
