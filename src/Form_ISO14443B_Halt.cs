/*
 * Builds, sends and reports an ISO 14443B halt command for one PUPI through a shared
 * ClassLANRELIX_ISO14443B helper, on a borderless form that a host embeds. The host must hand over
 * the helper with SetClassLANRELIX_ISO14443B before calling Run, because Run dereferences it
 * without a check. Run gets the PUPI, optionally from the helper's SavePUPI, and turns it into
 * bytes. The helper then encodes and polls the command, and Run logs the transfer outcome to the
 * helper's TextBoxLog. Only after a completed exchange does Run decode the first response byte
 * into this form's rich text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443B_Halt.
	/// </summary>
	public class Form_ISO14443B_Halt : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.TextBox Textbox_SendPUPI;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedPUPI;
		/// <summary>
		/// Helper shared with the host, used for hex conversion, command encoding, polling and the
		/// log box; it stays null until SetClassLANRELIX_ISO14443B runs.
		/// </summary>
		private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.Textbox_SendPUPI = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.checkBox_LoadSavedPUPI = new System.Windows.Forms.CheckBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedPUPI);
            this.groupBox_Send.Controls.Add(this.Textbox_SendPUPI);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 58;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "B_Halt Cmd ";
            // 
            // Textbox_SendPUPI
            // 
            this.Textbox_SendPUPI.Location = new System.Drawing.Point(112, 16);
            this.Textbox_SendPUPI.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendPUPI.MaxLength = 8;
            this.Textbox_SendPUPI.Name = "Textbox_SendPUPI";
            this.Textbox_SendPUPI.Size = new System.Drawing.Size(88, 20);
            this.Textbox_SendPUPI.TabIndex = 43;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 42;
            this.label4.Text = "PUPI";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 57;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "B_Halt Cmd Response";
            this.groupBox_Resp.Enter += new System.EventHandler(this.groupBox_Resp_Enter);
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
            // checkBox_LoadSavedPUPI
            // 
            this.checkBox_LoadSavedPUPI.AutoSize = true;
            this.checkBox_LoadSavedPUPI.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedPUPI.Location = new System.Drawing.Point(128, 40);
            this.checkBox_LoadSavedPUPI.Name = "checkBox_LoadSavedPUPI";
            this.checkBox_LoadSavedPUPI.Size = new System.Drawing.Size(109, 17);
            this.checkBox_LoadSavedPUPI.TabIndex = 71;
            this.checkBox_LoadSavedPUPI.Text = "Load SavedPUPI";
            this.checkBox_LoadSavedPUPI.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443B_Halt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443B_Halt";
            this.Text = "Form_ISO14443B_Halt";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region User added functions
		public void SetClassLANRELIX_ISO14443B( ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
		{
			LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
		}

		/// <summary>
		/// Returns 1 when the card answers 0x01 and 0 on unparsable input or an error response
		/// byte; any other PollingCmd result, such as -1 to -3, is passed back unchanged.
		/// </summary>
		public int Run()
		{
			ushort			I_code_cmd = 0;
			byte[]			I_data_buf = new byte[256];
			int			    I_data_len = 0;
			ushort			O_code_cmd = 0;
			byte[]			O_data_buf = new byte[256];
			int			    O_data_len = 0;
			int			status;
			byte[]			Send_PUPI = new byte[4];
			int				Send_PUPI_len = 0;

			richTextBox_Resp.Text = "";
			richTextBox_Resp.Refresh();

			if(checkBox_LoadSavedPUPI.Checked)
			{
				// The saved value is copied into the text box, so what the user sees is what gets
				// sent.
				Textbox_SendPUPI.Text = LANRELIX_ISO14443B.SavePUPI;
			}

			// Left padding to 8 hex digits turns short input like "1A2B" into "00001A2B", which
			// gives 4 bytes; on a conversion status of 0 or -1, Run returns 0 without logging
			// anything.
			status = LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_SendPUPI.Text.PadLeft(8, '0'), ref Send_PUPI, ref Send_PUPI_len);
			if(status ==0)
				return 0;
			if(status == -1)
				return 0;

			LANRELIX_ISO14443B.TYPESTD_B_Halt_CONVTX(Send_PUPI, ref I_code_cmd, ref I_data_buf, ref I_data_len);



			status = LANRELIX_ISO14443B.PollingCmd(I_code_cmd, I_data_buf, I_data_len, ref O_code_cmd, ref O_data_buf, ref O_data_len);
			switch(status)
			{
				case 1:
					LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case 0:
					LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case -1:
					LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case -2:
					LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case -3:
					LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}

			// The caret moves to the end of the log and the box scrolls, so the line just appended
			// is visible.
			LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
			LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443B.TextBoxLog.Refresh();
			
			// Only a completed exchange leaves a response in O_data_buf worth decoding.
			if(status !=1)
				return status;

			string		result;
			result = "";
			if(O_data_buf[0] == 0x01)
			{
				result = "Response> 01 - Resp OK\r\n";

				status = 1;
			}
			else
			{
				// Any status byte other than 0x01 is shown as two uppercase hex digits, for
				// example 0x0A gives "0A".
				result = "Response> " + Convert.ToString(O_data_buf[0],16).ToUpper().PadLeft(2,'0') + " - Resp Err\r\n";
				if(O_data_len > 1)
				{
                    // The bytes after the status byte are printed as one hex run, for example
                    // {0x12, 0x34} gives "1234".
                    result = result + "Err Data> " + System.BitConverter.ToString(O_data_buf, 1, O_data_len - 1).Replace("-", "") + "\r\n";
				}
				status = 0;
			}
			
			richTextBox_Resp.Text = result;
			richTextBox_Resp.Refresh();
			return status;
		}

		#endregion

		public Form_ISO14443B_Halt()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The box starts checked, so by default each Run resends the helper's saved PUPI.
			checkBox_LoadSavedPUPI.Checked = true;
		}

        private void groupBox_Resp_Enter(object sender, EventArgs e)
        {

        }
	}
}
