/*
 * Collects a block number and a 32-bit increment amount, entered either as hex with the most
 * significant byte first or as a decimal integer, and sends them as one increment command through
 * a shared ClassLANRELIX_ISO14443A object. SetClassLANRELIX_ISO14443A must be called before Run,
 * because Run uses that object for parsing, building the frame, polling and logging. Run writes
 * the link status to the object's log box and the card's reply status to this form's response box,
 * and returns 1 only when the reply status byte is 0x01.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443A_Increment.
	/// </summary>
    public class Form_ISO14443A_Increment : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		
		private System.Windows.Forms.TextBox Textbox_BlockNum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		/// <summary>
		/// Holds up to 8 hex digits, which is 4 bytes written most significant first; Run reads it
		/// only when the decimal radio button is not checked.
		/// </summary>
		private System.Windows.Forms.TextBox TextBox_IncrementValueMSB;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
        /// <summary>
        /// MaxLength 11 fits the longest Int32 text, "-2147483648"; Run still rejects negative
        /// values.
        /// </summary>
        private TextBox TextBox_IncrementValueDec;
        private RadioButton radioButton_IncrementValueDec;
        private RadioButton radioButton_IncrementValueMSB;
        /// <summary>
        /// Null until SetClassLANRELIX_ISO14443A runs; Run dereferences it without a check.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

		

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
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.radioButton_IncrementValueMSB = new System.Windows.Forms.RadioButton();
            this.TextBox_IncrementValueDec = new System.Windows.Forms.TextBox();
            this.radioButton_IncrementValueDec = new System.Windows.Forms.RadioButton();
            this.TextBox_IncrementValueMSB = new System.Windows.Forms.TextBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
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
            this.groupBox_Resp.TabIndex = 79;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Increment Cmd Response";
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
            this.groupBox_Send.Controls.Add(this.radioButton_IncrementValueMSB);
            this.groupBox_Send.Controls.Add(this.TextBox_IncrementValueDec);
            this.groupBox_Send.Controls.Add(this.radioButton_IncrementValueDec);
            this.groupBox_Send.Controls.Add(this.TextBox_IncrementValueMSB);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 80;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Increment Cmd ";
            // 
            // radioButton_IncrementValueMSB
            // 
            this.radioButton_IncrementValueMSB.AutoSize = true;
            this.radioButton_IncrementValueMSB.Location = new System.Drawing.Point(16, 40);
            this.radioButton_IncrementValueMSB.Name = "radioButton_IncrementValueMSB";
            this.radioButton_IncrementValueMSB.Size = new System.Drawing.Size(133, 17);
            this.radioButton_IncrementValueMSB.TabIndex = 47;
            this.radioButton_IncrementValueMSB.TabStop = true;
            this.radioButton_IncrementValueMSB.Text = "Increment value (MSB)";
            this.radioButton_IncrementValueMSB.UseVisualStyleBackColor = true;
            // 
            // TextBox_IncrementValueDec
            // 
            this.TextBox_IncrementValueDec.Location = new System.Drawing.Point(152, 64);
            this.TextBox_IncrementValueDec.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_IncrementValueDec.MaxLength = 11;
            this.TextBox_IncrementValueDec.Name = "TextBox_IncrementValueDec";
            this.TextBox_IncrementValueDec.Size = new System.Drawing.Size(80, 20);
            this.TextBox_IncrementValueDec.TabIndex = 45;
            // 
            // radioButton_IncrementValueDec
            // 
            this.radioButton_IncrementValueDec.AutoSize = true;
            this.radioButton_IncrementValueDec.Location = new System.Drawing.Point(16, 64);
            this.radioButton_IncrementValueDec.Name = "radioButton_IncrementValueDec";
            this.radioButton_IncrementValueDec.Size = new System.Drawing.Size(133, 17);
            this.radioButton_IncrementValueDec.TabIndex = 46;
            this.radioButton_IncrementValueDec.TabStop = true;
            this.radioButton_IncrementValueDec.Text = "Increment value  (Dec)";
            this.radioButton_IncrementValueDec.UseVisualStyleBackColor = true;
            // 
            // TextBox_IncrementValueMSB
            // 
            this.TextBox_IncrementValueMSB.Location = new System.Drawing.Point(152, 40);
            this.TextBox_IncrementValueMSB.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_IncrementValueMSB.MaxLength = 8;
            this.TextBox_IncrementValueMSB.Name = "TextBox_IncrementValueMSB";
            this.TextBox_IncrementValueMSB.Size = new System.Drawing.Size(80, 20);
            this.TextBox_IncrementValueMSB.TabIndex = 30;
            // 
            // Form_ISO14443A_Increment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Increment";
            this.Text = "Form_ISO14443A_Increment";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

		//=============================================================
		// Calss ClassLANRELIX_ISO14443A SDK
		//=============================================================
		public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
		{
			LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
		}
	
		public int Run()
		{
			ushort Api_tx_cmd = 0;
			byte[] Api_data = new byte[256];
			int Api_send_bytelen = 0;
			
			ushort Api_rx_cmd = 0;
			byte[] Api_receive_data = new byte[256];
			int Api_receive_bytelen=0;

			int Api_return;

            byte readBlockNum = 0;
            byte[] IncVal = new byte[4];
            int IncValLen = 0;
            byte[] IncNewVal = new byte[4];

			richTextBox_Resp.Text = "";
			richTextBox_Resp.Refresh();
			

            // Left padding turns a one-digit entry such as "5" into "05"; Run returns 0 without a
            // message if the conversion result is not 1.
            Api_return = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref readBlockNum);
			if(Api_return != 1)
			{
				return 0;
			}

            if(!radioButton_IncrementValueDec.Checked)
            {
                // Padding to 8 digits gives a full 4-byte value: "12C" becomes "0000012C", parsed
                // as {00,00,01,2C}.
                Api_return = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(TextBox_IncrementValueMSB.Text.PadLeft(8, '0'), ref IncVal, ref IncValLen);
                if (Api_return == 0)
                {
                    return 0;
                }
                if (Api_return == -1)
                {
                    return 0;
                }

                // IncVal[0] is the most significant byte here, so a set top bit means a value of
                // 0x80000000 or more, which does not fit in 31 bits.
                if ((IncVal[0] & 0x80) != 0)
                {
                    MessageBox.Show ("Incrementvalue over 31 bit !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }

                // Reverses to least significant first: {00,00,01,2C} becomes {2C,01,00,00}, the
                // layout the decimal branch tests at index 3.
                for (int i = 0; i < 4; i++)
                    IncNewVal[i] = IncVal[3 - i];
            }
            else
            {
                Api_return = LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(TextBox_IncrementValueDec.Text, ref IncNewVal);
                if (Api_return != 1)
                {
                    return 0;
                }


                // In this layout index 3 is the most significant byte, so a set top bit marks a
                // negative Int32.
                if ((IncNewVal[3] & 0x80) != 0)
                {
                    MessageBox.Show ("Incrementvalue Cannot Negative !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
            }

            LANRELIX_ISO14443A.TYPEMIFARE_A_Increment_CONVTX(readBlockNum, IncNewVal, 
                ref Api_tx_cmd, ref Api_data, ref Api_send_bytelen);
			// Any result other than 1 is logged when known and then returned unchanged, so callers
			// can see 0, -1, -2, -3 or any other code PollingCmd gives.
			Api_return = LANRELIX_ISO14443A.PollingCmd(Api_tx_cmd, Api_data, Api_send_bytelen, ref Api_rx_cmd, ref Api_receive_data, ref Api_receive_bytelen);

			switch (Api_return)
			{
				case 1: //Comm Okay
					LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case 0: //Comm Fail
					LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case -1: //Comm Fail
					LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case -2: //Comm Fail
					LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case -3: //Comm Fail
					LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
				default:
					break;
			}
			// Moving the caret to the end makes the shared log scroll to its newest line.
			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
			
			if(Api_return != 1)
			{
				return Api_return;
			}
			
			string Response = "";
			// The first received byte is the reply status; 0x01 means success, and any further
			// bytes are not shown.
			if(Api_receive_data[0] == 0x01)
			{
				Response = "Response> 01 - Resp OK\r\n";
				
				Api_return = 1;
			}
			else
			{
				// A status of 0x0A, for example, prints as "0A"; any further bytes follow as one
				// hex string without dashes.
				Response = "Response> " + Convert.ToString(Api_receive_data[0],16).ToUpper().PadLeft(2,'0') + " - Resp Err\r\n";
				if(Api_receive_bytelen > 1)
				{
					Response += "Err Data> " + BitConverter.ToString(Api_receive_data,1,Api_receive_bytelen - 1).Replace("-","") + "\r\n";
				}
			
				Api_return = 0;
			}

			richTextBox_Resp.Text = Response;
			richTextBox_Resp.Refresh();
			
			return Api_return;
		}
		//=============================================================
		// Constructor, initialize & destructor
		//=============================================================

		public Form_ISO14443A_Increment()
		{
			InitializeComponent();
            radioButton_IncrementValueDec.Checked = true;

		}
	}
}
