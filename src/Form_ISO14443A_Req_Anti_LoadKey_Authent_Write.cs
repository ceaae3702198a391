/*
 * Builds one combined frame from a request mode, a collision mask value, a key choice, a 6-byte
 * key, a block number and 16 bytes of block data, and sends it through a shared
 * ClassLANRELIX_ISO14443A object. SetClassLANRELIX_ISO14443A must be called before Run. Run parses
 * the hex inputs, polls the reader, and logs the link status to the shared log box. On a 0x01
 * reply status it extracts a 4-byte UID and shows it. If Save UID is checked, it also stores that
 * UID in the shared object's SaveUID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443A_Req_Anti_LoadKey_Authent_Write.
	/// </summary>
    public class Form_ISO14443A_Req_Anti_LoadKey_Authent_Write : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		/// <summary>
		/// MaxLength 32 hex digits, so at most 16 bytes; unlike the key and block number, this text
		/// is not padded before parsing.
		/// </summary>
		private System.Windows.Forms.TextBox Textbox_SendBlockData;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Index 0 is Key A and index 1 is Key B; Run casts SelectedIndex straight to SelectKey, so
		/// the item order must follow that enum.
		/// </summary>
		private System.Windows.Forms.ComboBox Combobox_SelectKey;
		private System.Windows.Forms.ComboBox Combobox_CollMaskVal;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Run casts the selected index directly to ClassLANRELIX_ISO14443A.ReqMode, so these items
		/// must keep that enum's order.
		/// </summary>
		private System.Windows.Forms.ComboBox ComboBox_ReqMode;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Textbox_BlockNum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Textbox_Key;
		private System.Windows.Forms.Label label1;
        /// <summary>
        /// When checked, the UID from a successful reply is copied into the shared object's
        /// SaveUID.
        /// </summary>
        private CheckBox checkBox_SaveUID;
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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

			byte blockNum=0;
			byte[] KeyData = new byte[6];
			int KeyLen=0;
			byte[] sendBlock= new byte[16];
			int sendLen=0;			

			richTextBox_Resp.Text = "";
			richTextBox_Resp.Refresh();


            // Padding to 12 digits yields the 6-byte key: "FF" becomes "0000000000FF".
            Api_return = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_Key.Text.PadLeft(12, '0'), ref KeyData, ref KeyLen);
			if(Api_return != 1)
			{
				return 0;
			}


            Api_return = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref blockNum);
			if(Api_return != 1)
			{
				return 0;
			}

            // This text is not padded; any conversion result other than 1 makes Run return 0.
            Api_return = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendBlockData.Text, ref sendBlock, ref sendLen);
			if(Api_return != 1)
			{
				return 0;
			}

            // The casts rely on the constructor having set each combo box to index 0; with no
            // selection, SelectedIndex would be -1.
            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Write_CONVTX(
                (ClassLANRELIX_ISO14443A.ReqMode)ComboBox_ReqMode.SelectedIndex, 
                (ClassLANRELIX_ISO14443A.CollisionMarkValue)Combobox_CollMaskVal.SelectedIndex, 
                (ClassLANRELIX_ISO14443A.SelectKey)Combobox_SelectKey.SelectedIndex, 
                KeyData, blockNum,sendBlock,
                ref Api_tx_cmd, ref Api_data, ref Api_send_bytelen);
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
			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
			
			// On a link failure the PollingCmd code is returned unchanged, and the response box
			// stays empty after the clear at the start.
			if(Api_return != 1)
			{
				return Api_return;
			}
			
			string Response = "";
			if(Api_receive_data[0] == 0x01)
			{
                byte[] RecID = new byte[4];
				
                // RecID receives the 4 UID bytes; a result other than 1 means the 0x01 reply could
                // not be decoded, and Run then returns 0 although the status was OK.
                Api_return = LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVRX_OK(Api_receive_data, Api_receive_bytelen, ref RecID);
				if ( Api_return == 1 )
				{
                    if(checkBox_SaveUID.Checked)
                    {
                        // The bytes {0x12,0xAB,0x03,0x4C} become "12-AB-03-4C" and then
                        // "12AB034C".
                        LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(RecID,0,4).Replace("-","");
                    }
				
					Response = "Response> 01 - Resp OK\r\n";
					Response +=  "UID> " + BitConverter.ToString(RecID,0,4).Replace("-","") + "\r\n";
					Api_return = 1;
				}
				else
				{
					Response = "Response> 01 - Resp OK\r\n";
					Response +=  "But Wrong Data format\r\n";
					Api_return = 0;
				}
				
			}
			else
			{
				// A status other than 0x01 is shown as two uppercase hex digits, followed by any
				// remaining bytes as error data; Run then returns 0.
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
		// Constructor and Initialize and Dispose
		//=============================================================
		public Form_ISO14443A_Req_Anti_LoadKey_Authent_Write()
		{
			InitializeComponent();
			// Selecting index 0 in each list gives Run a valid enum value even if the user never
			// changes the lists.
			ComboBox_ReqMode.SelectedIndex = 0;
			Combobox_CollMaskVal.SelectedIndex=0;
			Combobox_SelectKey.SelectedIndex=0;
            checkBox_SaveUID.Checked = true;
		}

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
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Combobox_SelectKey = new System.Windows.Forms.ComboBox();
            this.Combobox_CollMaskVal = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ComboBox_ReqMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_Key = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Textbox_SendBlockData = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBox_SaveUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.checkBox_SaveUID);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 79;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Req_Anti_LoadKey_Authent_Write Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 48);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 200);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label5);
            this.groupBox_Send.Controls.Add(this.Combobox_SelectKey);
            this.groupBox_Send.Controls.Add(this.Combobox_CollMaskVal);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Controls.Add(this.ComboBox_ReqMode);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.Textbox_Key);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendBlockData);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 80;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Req_Anti_LoadKey_Authent_Write Cmd ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 72);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "Select Key";
            // 
            // Combobox_SelectKey
            // 
            this.Combobox_SelectKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_SelectKey.FormattingEnabled = true;
            this.Combobox_SelectKey.Items.AddRange(new object[] {
            "Key A",
            "Key B"});
            this.Combobox_SelectKey.Location = new System.Drawing.Point(112, 64);
            this.Combobox_SelectKey.Name = "Combobox_SelectKey";
            this.Combobox_SelectKey.Size = new System.Drawing.Size(72, 21);
            this.Combobox_SelectKey.TabIndex = 45;
            // 
            // Combobox_CollMaskVal
            // 
            this.Combobox_CollMaskVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CollMaskVal.FormattingEnabled = true;
            this.Combobox_CollMaskVal.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Combobox_CollMaskVal.Location = new System.Drawing.Point(112, 40);
            this.Combobox_CollMaskVal.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CollMaskVal.Name = "Combobox_CollMaskVal";
            this.Combobox_CollMaskVal.Size = new System.Drawing.Size(56, 21);
            this.Combobox_CollMaskVal.TabIndex = 44;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 44);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "CollMaskVal";
            // 
            // ComboBox_ReqMode
            // 
            this.ComboBox_ReqMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ReqMode.FormattingEnabled = true;
            this.ComboBox_ReqMode.Items.AddRange(new object[] {
            "Request Cmd",
            "Wakeup Cmd"});
            this.ComboBox_ReqMode.Location = new System.Drawing.Point(112, 16);
            this.ComboBox_ReqMode.Name = "ComboBox_ReqMode";
            this.ComboBox_ReqMode.Size = new System.Drawing.Size(104, 21);
            this.ComboBox_ReqMode.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Req Mode";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 112);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 116);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Block Num";
            // 
            // Textbox_Key
            // 
            this.Textbox_Key.Location = new System.Drawing.Point(112, 88);
            this.Textbox_Key.MaxLength = 12;
            this.Textbox_Key.Name = "Textbox_Key";
            this.Textbox_Key.Size = new System.Drawing.Size(96, 20);
            this.Textbox_Key.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Key";
            // 
            // Textbox_SendBlockData
            // 
            this.Textbox_SendBlockData.Location = new System.Drawing.Point(16, 152);
            this.Textbox_SendBlockData.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendBlockData.MaxLength = 32;
            this.Textbox_SendBlockData.Multiline = true;
            this.Textbox_SendBlockData.Name = "Textbox_SendBlockData";
            this.Textbox_SendBlockData.Size = new System.Drawing.Size(216, 24);
            this.Textbox_SendBlockData.TabIndex = 34;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 136);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 33;
            this.label13.Text = "Block Data";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(160, 24);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 9;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443A_Req_Anti_LoadKey_Authent_Write
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Req_Anti_LoadKey_Authent_Write";
            this.Text = "Form_ISO14443A_Req_Anti_LoadKey_Authent_Write";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
