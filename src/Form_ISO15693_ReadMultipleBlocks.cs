/*
 * Windows Forms panel that reads several consecutive blocks from a tag through a shared
 * LANRELIX_ISO15693 helper. Run reads the flag boxes, operation mode, UID, start address and block
 * count from the controls. The helper turns these into an option byte and a TX frame, which Run
 * sends with PollingCmd. The poll result is appended to the helper's shared log box. A reply whose
 * first byte is 0x01 is split into blocks using the block size typed by the user, and any other
 * reply is shown as an error code with its trailing bytes. The helper must be handed in through
 * SetClassLANRELIX_ISO15693 before Run is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1 {
	public class Form_ISO15693_ReadMultipleBlocks : Form {
		/// <summary>
		/// Shared helper that builds frames, talks to the reader and owns the log box and saved
		/// UID; Run dereferences it on every call, so it must be set first.
		/// </summary>
		private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_Resp;
        private GroupBox groupBox_Send;
        private TextBox Textbox_NumOfBlock;
        private Label label1;
        private TextBox Textbox_BlockAddr;
        private Label label3;
        private GroupBox groupBox1;
        private Label label20;
        private ComboBox ComboBox_OptMode;
        private CheckBox Checkbox_ProtoExtFlag;
        private CheckBox Checkbox_Option_Flag;
        private CheckBox Checkbox_RFU_Flag;
        /// <summary>
        /// MaxLength 16 allows at most 16 hex characters, which is enough to fill the eight-byte
        /// Send_UID buffer in Run.
        /// </summary>
        private TextBox Textbox_SendUID;
        private Label label_UID;
        private RichTextBox richTextBox_Resp;
        /// <summary>
        /// Per-block byte count used to split the reply; the designer default is "4", and MaxLength
        /// 2 limits it to two hex digits.
        /// </summary>
        private TextBox textBox_BlockSize;
        private Label label2;
        private Label label4;
        private CheckBox checkBox_LoadSavedUID;

        //==== API main table setup ====
		public void SetClassLANRELIX_ISO15693( ClassLANRELIX_ISO15693 myLANRELIX_ISO15693) {
			this.LANRELIX_ISO15693 = myLANRELIX_ISO15693;
		}
        //==============================

        //==============================
        public int Run() {
            //---- send frame -----
			//Header 
			ushort			TX_Header = 0;
			// The helper fills these 256-byte buffers, and the matching length variables say how
			// many bytes are valid.
			byte[]			TX_Data = new byte[256];
			int				TX_DataLen = 0;

			//---- resp frame -----
			ushort			RX_RetCode = 0;
			byte[]			RX_Data = new byte[256];
			int				RX_DataLen = 0;

            int             retval;

            //--- Header Parameter flag ---
            byte            Opt_mode = 0;
            //--- Parameter variable for all mode ---
            byte[]          Send_UID = new byte[8];//save eight bytes
            int             SendUID_len = 0;
            byte            Block_address = 0;
            byte            Num_of_block = 0;

            // Clearing and repainting first keeps an earlier reply from staying visible while the
            // poll below runs.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // When checked, the helper's saved UID replaces whatever is in the UID box, even when
            // the chosen mode hides that box.
            if (checkBox_LoadSavedUID.Checked == true)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }


            //===========================
            //      Make New Header
            //===========================
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref Opt_mode);

            // The UID is converted in every mode. A non-hex or odd-length string stops Run with 0
            // before anything is sent, and nothing is logged.
            retval = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref Send_UID, ref SendUID_len);
            if (retval == 0)//Error
            {
                return 0;
            }
            else if (retval == -1)//odd length
            {
                return 0;
            }
            
            //Block Address
            retval = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref Block_address);
            // PadLeft turns a one-digit entry into two, e.g. "5" becomes "05", and an empty box is
            // converted as "00". Any result other than 1 ends Run with 0.
            if (retval != 1)
            {
                return 0;
            }
            //Num_of_block
            retval = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_NumOfBlock.Text.PadLeft(2, '0'), ref Num_of_block);
            // The count is padded the same way as the address. The value means blocks minus one,
            // as the "+ 1" label and the check further down show, so "0" asks for one block.
            if (retval != 1)
            {
                return 0;
            }

            //Call convert tx sub fnction
            //---- ISO15693 工作模式 TX 組成 函數C-Sharp API ----
            LANRELIX_ISO15693.TYPESTD_ReadMultipleBlocks_CONVTX(Opt_mode, Send_UID, Block_address, Num_of_block, ref TX_Header, ref TX_Data, ref TX_DataLen);

            //===============================
			// Polling Card
			//===============================
			retval = LANRELIX_ISO15693.PollingCmd( TX_Header, TX_Data, TX_DataLen, ref RX_RetCode, ref RX_Data, ref RX_DataLen);

            // Only the five listed codes add a log line; any other value logs nothing but is still
            // returned as a failure below.
            switch (retval)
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
            }   //switch (retval)

            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // A failed poll returns the PollingCmd code unchanged, so negative codes reach the
            // caller as they are.
            if (retval != 1)//fail
            {
                return retval;
            }

            //===========================
            //  Define Return value
            //===========================
            string responseInformation;

			// The first reply byte is the status: 0x01 means block data follows, and anything else
			// is shown as an error.
			if( RX_Data[0] == 0x01 ) {
                Byte temp_blocksize;
				// Block size is read as hex from a two-character box, so its range is 0 to FF. An
				// empty or non-hex entry is reported in the response box and Run returns 0.
				if (!Byte.TryParse(textBox_BlockSize.Text, System.Globalization.NumberStyles.HexNumber, null, out temp_blocksize))
				{
                    richTextBox_Resp.Text = "Response> 01 - Resp OK\r\nBlock Size not correct!\r\n";
                    richTextBox_Resp.Refresh();
                    return 0;
				}
                SubPck_ReadMultipleBlocks[] ReadMultipleBlocks_Sub;
                // Thirty-two entries are made ready before parsing, and the helper reports through
                // validsub_num how many it filled.
                ReadMultipleBlocks_Sub = new SubPck_ReadMultipleBlocks[32];
                for (int idx = 0; idx < 32; idx++)
                {
                    ReadMultipleBlocks_Sub[idx] = new SubPck_ReadMultipleBlocks();
                }

                bool haveblocksecurity = new bool();
                byte validsub_num = 0;

                // The parser gets the option byte and block size, fills the entries and sets
                // haveblocksecurity and validsub_num; only a result of 1 is treated as parsed.
                retval = LANRELIX_ISO15693.TYPESTD_ReadMultipleBlocks_CONVRX_OK(Opt_mode, temp_blocksize, RX_Data, RX_DataLen, ref haveblocksecurity, ref ReadMultipleBlocks_Sub, ref validsub_num);

                if (retval == 1)//OK
                {
                    responseInformation = "Response> 01 - Resp OK\r\n";
                    // Compares blocks asked for with blocks returned. For example, a count of 3
                    // asks for 4 blocks, so 2 parsed entries adds the warning. The int arithmetic
                    // makes 255 + 1 give 256 rather than wrap.
                    if (((int)Num_of_block + 1) > (int)validsub_num)
                    {
                        responseInformation += "Num of blocks Over Total Block had!\r\n";
                    }
                    for (int sub_idx = 0; sub_idx < validsub_num; sub_idx++)
                    {
                        responseInformation += "-------------------------------------------\r\n";
                        responseInformation += "order " + sub_idx.ToString() + "\r\n";
                        if (haveblocksecurity == true)
                        {
                            responseInformation += "Block Security> " + System.Convert.ToString(ReadMultipleBlocks_Sub[sub_idx].BlockSecurity, 16).ToUpper().PadLeft(2, '0');
                            // Bit 0 of the security byte decides the text, e.g. 0x01 prints "01 -
                            // Lock" and 0x02 prints "02 - Not Lock".
                            if ((ReadMultipleBlocks_Sub[sub_idx].BlockSecurity & 0x01) != 0)
                            {
                                responseInformation += " - Lock\r\n";
                            }
                            else
                            {
                                responseInformation += " - Not Lock\r\n";
                            }
                        }
                        // Only the first BlockDataLen bytes are printed. BitConverter joins them
                        // with dashes, which are then removed, e.g. AA-BB-CC-DD becomes AABBCCDD.
                        responseInformation += "Block Data> " + BitConverter.ToString(ReadMultipleBlocks_Sub[sub_idx].BlockData, 0, ReadMultipleBlocks_Sub[sub_idx].BlockDataLen).Replace("-", "") + "\r\n";
                    }

					// General function return 1 = Success
                    retval = 1;
                }
                else //data format wrong
                {
                    responseInformation = "Response> 01 - Resp OK\r\n";
                    responseInformation += "But Wrong Data format\r\n";
                    retval = 0;     //Failure
                }
			}
			else {
                // The status is printed as two uppercase hex digits, e.g. 0x0F gives "0F". When
                // more than one byte came back, the rest follow as Err Data.
                responseInformation = "Response> " + System.Convert.ToString(RX_Data[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
				if( RX_DataLen > 1 ) {
                    responseInformation += "Err Data> " + BitConverter.ToString(RX_Data, 1, RX_DataLen - 1).Replace("-", "") + "\r\n";
				}
                retval = 0;     //Failure
			}   //if( RX_Data[0] == 0x01 )

            // Every path that reaches here has built responseInformation, so the box shows the
            // outcome of the completed poll.
            richTextBox_Resp.Text = responseInformation;
            richTextBox_Resp.Refresh();

			// This is 1 only after a 0x01 reply parsed successfully, and 0 for an error status or
			// unparsable data.
			return retval;
        }

        //==============================
        public Form_ISO15693_ReadMultipleBlocks() {
			InitializeComponent();

            // Setting the index fires the handler wired in InitializeComponent, so the UID
            // controls start hidden for Non Address Mode.
            ComboBox_OptMode.SelectedIndex = 0;
            // Saved UID loading is on by default, so Run takes the UID from the helper unless the
            // user unchecks this box.
            checkBox_LoadSavedUID.Checked = true;
        }

        //==== Command UI process ====
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e) {
            // Only index 1, Address Mode, shows the UID controls. Non Address Mode and Select Mode
            // hide them, yet Run still converts the box's text.
            if (ComboBox_OptMode.SelectedIndex == 1) {
                label_UID.Visible = true;
                Textbox_SendUID.Visible = true;
            }
            else {
                label_UID.Visible = false;
                Textbox_SendUID.Visible = false;
            }
        }

        //IMPORTANT Generate code
        #region Windows Form Init Function
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.textBox_BlockSize = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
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
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.textBox_BlockSize);
            this.groupBox_Resp.Controls.Add(this.label2);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 23;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "ReadMultipleBlocks Cmd Response";
            // 
            // textBox_BlockSize
            // 
            this.textBox_BlockSize.Location = new System.Drawing.Point(112, 16);
            this.textBox_BlockSize.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox_BlockSize.MaxLength = 2;
            this.textBox_BlockSize.Name = "textBox_BlockSize";
            this.textBox_BlockSize.Size = new System.Drawing.Size(35, 20);
            this.textBox_BlockSize.TabIndex = 20;
            this.textBox_BlockSize.Text = "4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Block Size";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 40);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 208);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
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
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 24;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "ReadMultipleBlocks Cmd ";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(152, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 60;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(152, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "+ 1";
            // 
            // Textbox_NumOfBlock
            // 
            this.Textbox_NumOfBlock.Location = new System.Drawing.Point(112, 176);
            this.Textbox_NumOfBlock.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Textbox_NumOfBlock.MaxLength = 2;
            this.Textbox_NumOfBlock.Name = "Textbox_NumOfBlock";
            this.Textbox_NumOfBlock.Size = new System.Drawing.Size(35, 20);
            this.Textbox_NumOfBlock.TabIndex = 27;
            this.Textbox_NumOfBlock.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 176);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Num Of Blocks";
            // 
            // Textbox_BlockAddr
            // 
            this.Textbox_BlockAddr.Location = new System.Drawing.Point(112, 152);
            this.Textbox_BlockAddr.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Textbox_BlockAddr.MaxLength = 2;
            this.Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            this.Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockAddr.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 152);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 24;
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
            this.groupBox1.TabIndex = 23;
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
            this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ComboBox_OptMode.Name = "ComboBox_OptMode";
            this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_OptMode.TabIndex = 16;
            this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(192, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag ( Block security status )";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 13;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Textbox_SendUID.MaxLength = 16;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendUID.TabIndex = 22;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 21;
            this.label_UID.Text = "UID";
            // 
            // Form_ISO15693_ReadMultipleBlocks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_ReadMultipleBlocks";
            this.Text = "Form_ISO15693_ReadMultipleBlocks";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
