/*
 * Builds, sends and decodes an ISO 15693 Get Multiple Block Security Status command on a
 * borderless form that a host embeds with a shared ClassLANRELIX_ISO15693 helper.
 * SetClassLANRELIX_ISO15693 must run before Run. Run collects the flag checkboxes, operation mode,
 * UID, block address and block count, and the helper turns them into a flag byte and a command
 * frame. It then polls the reader, logs the transfer outcome to the helper's TextBoxLog, and on a
 * 0x01 response decodes one security byte per block into lock or not-lock lines. The mode combo
 * box controls whether the UID field is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO15693_GetMultipleBlockSecurityStatus.
	/// </summary>
	public class Form_ISO15693_GetMultipleBlockSecurityStatus : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
		private System.Windows.Forms.TextBox Textbox_SendUID;
		private System.Windows.Forms.Label label_UID;
		private System.Windows.Forms.TextBox Textbox_NumOfBlock;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox Textbox_BlockAddr;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
		/// <summary>
		/// Helper shared with the host, used for flag building, hex conversion, command encoding
		/// and decoding, polling and the log box; it stays null until SetClassLANRELIX_ISO15693
		/// runs.
		/// </summary>
		private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;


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
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Textbox_NumOfBlock = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Textbox_BlockAddr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Controls.Add(this.Textbox_NumOfBlock);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockAddr);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 42;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "GetMultipleBlockSecurityStatus Cmd ";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(152, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 40;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(152, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "+ 1";
            // 
            // Textbox_NumOfBlock
            // 
            this.Textbox_NumOfBlock.Location = new System.Drawing.Point(112, 176);
            this.Textbox_NumOfBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_NumOfBlock.MaxLength = 2;
            this.Textbox_NumOfBlock.Name = "Textbox_NumOfBlock";
            this.Textbox_NumOfBlock.Size = new System.Drawing.Size(35, 20);
            this.Textbox_NumOfBlock.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 176);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Num Of Blocks";
            // 
            // Textbox_BlockAddr
            // 
            this.Textbox_BlockAddr.Location = new System.Drawing.Point(112, 152);
            this.Textbox_BlockAddr.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockAddr.MaxLength = 2;
            this.Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            this.Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockAddr.TabIndex = 36;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 152);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "Block Address";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.ComboBox_OptMode);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Non Inventory Mode";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 80);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Operation Mode";
            // 
            // ComboBox_OptMode
            // 
            this.ComboBox_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_OptMode.FormattingEnabled = true;
            this.ComboBox_OptMode.Items.AddRange(new object[] {
            "Non Address Mode",
            "Address Mode",
            "Select Mode"});
            this.ComboBox_OptMode.Location = new System.Drawing.Point(104, 80);
            this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_OptMode.Name = "ComboBox_OptMode";
            this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_OptMode.TabIndex = 16;
            this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
            this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
            this.Checkbox_ProtoExtFlag.TabIndex = 15;
            this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
            this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_Option_Flag
            // 
            this.Checkbox_Option_Flag.AutoSize = true;
            this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(83, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag ";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 13;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendUID.MaxLength = 16;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendUID.TabIndex = 23;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 22;
            this.label_UID.Text = "UID";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 41;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "GetMultipleBlockSecurityStatus Cmd Response";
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
            // Form_ISO15693_GetMultipleBlockSecurityStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_GetMultipleBlockSecurityStatus";
            this.Text = "Form_ISO15693_GetMultipleBlockSecurityStatus";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region User added functions
		public void SetClassLANRELIX_ISO15693( ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
		{
			LANRELIX_ISO15693 = myLANRELIX_ISO15693;
		}

		/// <summary>
		/// Returns 1 only when the reply is 0x01 and its block data decodes. It returns 0 on
		/// unparsable input, an error byte or badly formatted data, and passes any other PollingCmd
		/// status through unchanged.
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
			byte			InvReqFlag = 0;
			byte[]			sUID_Buffer = new byte[8];
			int				sUID_len = 0;
			byte			BlockAddr = 0;
			byte			NumOfBlocks = 0;

			richTextBox_Resp.Text = "";
			richTextBox_Resp.Refresh();

			if(checkBox_LoadSavedUID.Checked)
			{
				Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
			}
			// The three flag checkboxes and the combo box index, cast to OperationMode, are folded
			// into InvReqFlag, which the encoder uses below.
			LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode) ComboBox_OptMode.SelectedIndex, ref InvReqFlag);
			

			// Unlike the block fields, the UID is not left padded, and it is converted even when
			// its text box is hidden by the mode choice; a status of 0 or -1 aborts with 0.
			status = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref sUID_Buffer, ref sUID_len);
			if(status ==0)
				return 0;
			if(status == -1)
				return 0;
			
			// A single digit such as "5" is padded to "05" before conversion, and any status other
			// than 1 aborts with 0.
			status = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref BlockAddr);
			if(status != 1)
				return 0;

			// The field holds the block count minus one, as the "+ 1" label shows, so entering
			// "03" asks for 4 blocks.
			status = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_NumOfBlock.Text.PadLeft(2, '0'), ref NumOfBlocks);
			if(status != 1)
				return 0;

			LANRELIX_ISO15693.TYPESTD_GetMultipleBlockSecurityStatus_CONVTX(InvReqFlag, sUID_Buffer, BlockAddr, NumOfBlocks, ref I_code_cmd, ref I_data_buf, ref I_data_len);


			status = LANRELIX_ISO15693.PollingCmd(I_code_cmd, I_data_buf, I_data_len, ref O_code_cmd, ref O_data_buf, ref O_data_len);
			switch(status)
			{
				case 1:
					LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case 0:
					LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case -1:
					LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case -2:
					LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case -3:
					LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}

			LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
			LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO15693.TextBoxLog.Refresh();
			
			// Only a completed exchange leaves a response in O_data_buf worth decoding.
			if(status !=1)
				return status;

			string		result;
			int			i;
			byte[]		sBlockSecurityStatus;
			byte		sBlockSecurityStatus_len;
			result = ""; 
			if(O_data_buf[0] == 0x01)
			{
				//RES OK
				i = 0;
				// The buffer gets one status byte per requested block. NumOfBlocks is a byte, so
				// the largest request, 0xFF, needs 256 entries.
				sBlockSecurityStatus = new byte[NumOfBlocks+1];
				sBlockSecurityStatus_len = 0;
				// The decoder fills sBlockSecurityStatus and reports its count in
				// sBlockSecurityStatus_len; a status other than 1 is shown as a format error
				// below.
				status = LANRELIX_ISO15693.TYPESTD_GetMultipleBlockSecurityStatus_CONVRX_OK(O_data_buf, O_data_len, ref sBlockSecurityStatus, ref sBlockSecurityStatus_len);
				if(status ==1)
				{
					result = "Response> 01 - Resp OK\r\n";

					// The tag returned fewer status bytes than requested, for example 2 bytes when
					// NumOfBlocks is 3 (4 requested). The loop still prints only the bytes that
					// came back.
					if((NumOfBlocks+1) > sBlockSecurityStatus_len)
					{
						result += "Num of blocks Over Total Block had !\r\n";
					}

					for(i = 0; i < sBlockSecurityStatus_len; i++)
					{
                        result += "-------------------------------------------\r\n";
                        result = result + "order " + i.ToString() + "\r\n";

                        result = result + "Block Security> " + Convert.ToString(sBlockSecurityStatus[i], 16).ToUpper().PadLeft(2, '0');
						// Only bit 0 decides the lock text, so 0x01 and 0x03 both print "Lock",
						// while 0x00 and 0x02 print "Not Lock".
						if((sBlockSecurityStatus[i]&0x01) != 0x00)
						{
							result += " - Lock\r\n";
						}
						else
						{
							result += " - Not Lock\r\n";
						}
					}
					
					status = 1;
				}
				else
				{
					// The status byte was OK but the payload did not decode, so Run still returns
					// 0.
					result = "Response> 01 - Resp OK\r\n";
					result += "But Wrong Data format\r\n";
					status = 0;
				}
			}
			else
			{
				result = "Response> " + Convert.ToString(O_data_buf[0],16).ToUpper().PadLeft(2,'0') + " - Resp Err\r\n";
				if(O_data_len > 1)
				{
                    // The bytes after the error code are printed as one hex run, for example
                    // {0x0F} gives "0F".
                    result = result + "Err Data> " + System.BitConverter.ToString(O_data_buf, 1, O_data_len - 1).Replace("-", "") + "\r\n";
				}
				status = 0;
			}
			
			richTextBox_Resp.Text = result;
			richTextBox_Resp.Refresh();
			return status;
		}

		#endregion

		public Form_ISO15693_GetMultipleBlockSecurityStatus()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Setting index 0 here fires SelectedIndexChanged, which hides the UID field, and it
			// gives Run a valid index to cast.
			ComboBox_OptMode.SelectedIndex = 0;
			checkBox_LoadSavedUID.Checked = true;
		}
        /// <summary>
        /// The UID label and box are shown only for index 1, "Address Mode"; Non Address and Select
        /// modes hide them.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ComboBox_OptMode.SelectedIndex == 1)
            {
                label_UID.Visible = true;
                Textbox_SendUID.Visible = true;
            }
            else
            {
                label_UID.Visible = false;
                Textbox_SendUID.Visible = false;
            }
        }

	}
}
