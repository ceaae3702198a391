/*
 * Sends a set-EAS command to an ISO15693 tag and shows its reply. The helper's flag builder turns
 * three check boxes and the operation-mode list into the request flag byte. The UID comes from the
 * text box or, when Load SavedUID is ticked, from the helper's SaveUID string. Run must be
 * preceded by SetClassLANRELIX_ISO15693; it then frames, polls, logs the link outcome in the
 * helper's log box and decodes the first reply byte here. The mode list's change handler shows the
 * UID fields only in Address Mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Form_ISO15693_SetEAS 的摘要描述。
	/// </summary>
	public class Form_ISO15693_SetEAS : System.Windows.Forms.Form
	{
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox_Send;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ComboBox ComboBox_OptMode;
		private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
		private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
		private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
		/// <summary>
		/// Limited to 16 characters. It is hidden unless Address Mode is chosen, yet Run converts
		/// its text in every mode.
		/// </summary>
		private System.Windows.Forms.TextBox Textbox_SendUID;
		private System.Windows.Forms.Label label_UID;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		/// <summary>
		/// Ticked by the constructor. While ticked, each Run overwrites the UID text with the
		/// helper's SaveUID before converting it.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;


		public Form_ISO15693_SetEAS()
		{
			// Windows 窗體設計工具支援的必要項。
			InitializeComponent();
            // Setting index 0 after InitializeComponent has wired the handler raises
            // SelectedIndexChanged. That hides the UID label and box for Non Address Mode at
            // start-up.
            ComboBox_OptMode.SelectedIndex = 0;
            this.checkBox_LoadSavedUID.Checked = true;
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
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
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
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // groupBox_Send
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 44;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "SetEAS Cmd ";
            // groupBox1
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.ComboBox_OptMode);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Non Inventory Mode";
            // label20
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 80);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Operation Mode";
            // ComboBox_OptMode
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
            // Checkbox_ProtoExtFlag
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
            this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
            this.Checkbox_ProtoExtFlag.TabIndex = 15;
            this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
            this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
            // Checkbox_Option_Flag
            this.Checkbox_Option_Flag.AutoSize = true;
            this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // Checkbox_RFU_Flag
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 13;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // Textbox_SendUID
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendUID.MaxLength = 16;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendUID.TabIndex = 26;
            // label_UID
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 25;
            this.label_UID.Text = "UID";
            // groupBox_Resp
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 43;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "SetEAS Cmd Response";
            // richTextBox_Resp
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // checkBox_LoadSavedUID
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 65;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // Form_ISO15693_SetEAS
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_SetEAS";
            this.Text = "Form_ISO15693_SetEAS";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
		
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO15693 before Run is called.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;
        public void SetClassLANRELIX_ISO15693( ClassLANRELIX_ISO15693 myLANRELIX_ISO15693 )
        {
            this.LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }
		
        /// <summary>
        /// Returns 1 only when polling succeeds and the reply starts with 0x01. A rejected UID or
        /// an error status returns 0, and any other polling result is passed back unchanged.
        /// </summary>
        public int Run()
        {
            ushort txcmd = 0;
            byte[] txbuff = new byte[256];
            int txcount = 0;
            ushort rxcmd = 0;
            byte[] rxbuff = new byte[256];
            int rxcount = 0;
			
            int result;
            byte Flag_byte = 0;
            byte[] UID = new byte[8];
            int datalen = 0;
			
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            // The copy also updates the text box itself, so after a run it shows the UID string
            // that was converted.
            if ( this.checkBox_LoadSavedUID.Checked == true )
                this.Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            // The cast maps the list position straight to OperationMode. Items at positions 0, 1
            // and 2 must therefore line up with the OperationMode values of the same numbers.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode( this.Checkbox_RFU_Flag.Checked, this.Checkbox_Option_Flag.Checked, this.Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref Flag_byte );
            result = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref UID, ref datalen);
            // Both 0 and -1 end the run with 0 before anything is framed. The flag byte already
            // built is simply dropped.
            if( result == 0 )
                return 0;
            if(result == (-1) )
                return 0;
            // The flag byte and UID buffer go into one frame. txbuff and txcount return the
            // payload and length that PollingCmd sends next.
            LANRELIX_ISO15693.TYPESICCus_SetEAS_CONVTX( Flag_byte, UID, ref txcmd, ref txbuff, ref txcount );	

            result = LANRELIX_ISO15693.PollingCmd(txcmd, txbuff, txcount, ref rxcmd, ref rxbuff, ref rxcount);
            switch(result)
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
            // Moving the caret to the end and scrolling keeps the newest log line visible, even
            // when the result matched no case and nothing was appended.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            if(result != 1)
                return result;

            String TempStr;
            TempStr = "";
            if( rxbuff[0] == 0x01 )
            {
                TempStr = "Response> 01 - Resp OK\r\n";
                result = 1;	
            }
            else
            {
                // The status is shown as two upper-case hex digits. For 0x0F, Convert.ToString
                // gives "f", ToUpper gives "F" and PadLeft gives "0F".
                TempStr = "Response> "+ Convert.ToString(rxbuff[0],16).ToUpper().PadLeft(2, '0')+ " - Resp Err\r\n";	
                // rxcount is taken as the reply length including the status byte, so rxcount 3
                // prints two data bytes.
                if( rxcount > 1)
                    TempStr += "Err Data> "+BitConverter.ToString( rxbuff, 1, rxcount-1).Replace("-","")+ "\r\n";
                result = 0;	
            }
            richTextBox_Resp.Text = TempStr;			
            richTextBox_Resp.Refresh();
            return result;	
        }

        /// <summary>
        /// Only index 1, Address Mode, shows the UID label and text box; Non Address Mode and
        /// Select Mode hide them. Hiding leaves the typed text in place, and Run still reads it.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ComboBox_OptMode.SelectedIndex == 1)
            {
                this.label_UID.Visible = true;
                this.Textbox_SendUID.Visible = true;
            }
            else
            {
                this.label_UID.Visible = false;
                this.Textbox_SendUID.Visible = false;
            }
        }
	}
}
