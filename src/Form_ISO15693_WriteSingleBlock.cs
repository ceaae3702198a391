/*
 * Run converts three hex inputs in order: the UID, the block address and the data. It stops with 0
 * at the first one the LANRELIX_ISO15693 helper rejects, and only after all three pass does it
 * build the frame and send it through PollingCmd. Transport outcomes go to the helper's shared
 * TextBoxLog, and the tag's status byte and any error bytes go to richTextBox_Resp. Two handlers
 * shape the input: one limits the data box to 8 or 16 hex characters, and the other shows the UID
 * controls only for Address Mode. The constructor starts in Non Address Mode with Load SavedUID
 * ticked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Panel for the ISO 15693 Write Single Block command. It builds the request from the flag
    /// boxes, UID, block address and hex data, sends it through the shared LANRELIX_ISO15693 object and
    /// shows the tag's status byte.
    /// </summary>
    public class Form_ISO15693_WriteSingleBlock : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is set only through SetClassLANRELIX_ISO15693, and Run uses it for every
        /// conversion, the send, SaveUID and the log.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        /// <summary>
        /// This must be called before Run, because Run dereferences LANRELIX_ISO15693 without a null
        /// check.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        // WriteSingleBlock Command Execute
        public int Run()
        {
            // Run returns 1 only on transport success with status byte 0x01. It returns 0 for any
            // rejected input string or an error status, and otherwise returns PollingCmd's own
            // code.
            ushort iTX_CmdCode = 0;
            Byte[] TX_buf1 = new Byte[256];
            int iTX_len2 = 0;
            ushort iRX_CmdCode = 0;
            Byte[] RX_buf1 = new Byte[256];
            int iRX_len2 = 0;
            int iret;
            Byte vOptionMode = 0;
            // Eight bytes matches the 16 hex characters Textbox_SendUID accepts.
            Byte[] _Send_UID = new Byte[8];
            int UID_Len = 0;
            Byte vSend_BlkAddr = 0;
            // The starting count is half the text length, rounded down: "11223344" gives 4 and
            // "112" gives 1. It sizes _tmpBlkData, and because both are passed by ref below, the
            // count the conversion leaves is the one sent.
            int SendDataBlock_Len = Textbox_SendDataBlock.Text.Length / 2;
            Byte vSend_DataLen = 0;
            Byte[] _tmpBlkData = new Byte[SendDataBlock_Len];
   

            // Reset richTextBox
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            //Load Saved UID
            if (checkBox_LoadSavedUID.Checked == true)
            {
                // This overwrites the typed UID even in Non Address Mode, where the UID box is
                // hidden.
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // Calc Option Mode Head Byte
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref vOptionMode);

            // Cov UID String into ByteArray
            iret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref _Send_UID, ref UID_Len);
            // Both failure codes end Run with 0 before anything is sent and without a log line.
            if (iret == 0)
            {
                return 0;
            }
            if (iret == -1)
            {
                return 0;
            }

            // Cov BlockAddr String into ByteArray
            iret = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref vSend_BlkAddr);
            // PadLeft turns "5" into "05" and empty text into "00" before conversion, and any
            // result other than 1 ends Run with 0.
            if (iret != 1)
            {
                return 0;
            }

            // Cov SendBlockData String into ByteArray
            iret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendDataBlock.Text, ref _tmpBlkData, ref SendDataBlock_Len);
            // A rejected data string ends Run the same way as a rejected UID.
            if (iret == 0)
            {
                return 0;
            }
            if (iret == -1)
            {
                return 0;
            }

            // Cov data byte count
            vSend_DataLen = (Byte)SendDataBlock_Len;

            // Convert to WriteSingleBlock Command String
            LANRELIX_ISO15693.TYPESTD_WriteSingleBlock_CONVTX(vOptionMode, _Send_UID, vSend_BlkAddr, _tmpBlkData, vSend_DataLen, ref iTX_CmdCode, ref TX_buf1, ref iTX_len2);


            // Send Write_Single_Block Command
            iret = LANRELIX_ISO15693.PollingCmd(iTX_CmdCode, TX_buf1, iTX_len2, ref iRX_CmdCode, ref RX_buf1, ref iRX_len2);


            // Only codes 1 to -3 get a log line; any other value is still returned below.
            switch (iret)
            {
                case 1: // PollingCmd OK
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;

                case 0: // port closed, serial write failed or reply unpack failed
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;

                case -1: // no serial reply before timeout
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;

                case -2: // frame to RD220 not built (TX check failed)
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;

                case -3: // frame from RD220 failed its check
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }


            // Display Communication Result
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            // With the caret at the end of the text, ScrollToCaret keeps the newest log line in
            // view.
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Check PollingCmd Result
            if (iret != 1)
            {
                // Transport failures return PollingCmd's code unchanged; code 0 here looks the
                // same to a caller as a tag error.
                return iret;
            }


            string stmpResp = "";

            // The first reply byte is the status. For example, a 2-byte reply 12 A0 gives
            // "Response> 12 - Resp Err" and "Err Data> A0", while a reply starting 01 gives "Resp
            // OK" and Run returns 1.
            switch (RX_buf1[0])
            {
                case 0x01: // Snd_Data Command response Resp_OK
                    stmpResp = "Response> 01 - Resp OK\r\n";
                    iret = 1;
                    break;
                default:
                    stmpResp = "Response> " + Convert.ToString(RX_buf1[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                    // Only bytes after the status byte are listed, so a one-byte error reply shows
                    // just the status line.
                    if (iRX_len2 > 1)
                    {
                        stmpResp += "Err Data> " + BitConverter.ToString(RX_buf1, 1, (iRX_len2 - 1)).Replace("-", "") + "\r\n";
                    }
                    iret = 0;
                    break;
            }


            // 顯示回傳內容
            richTextBox_Resp.Text = stmpResp;
            richTextBox_Resp.Refresh();

            // 回傳執行結果
            return iret;
        }




        public Form_ISO15693_WriteSingleBlock()
        {
            InitializeComponent();

            // Index 0 is Non Address Mode and the combo stays enabled. The change event raised
            // here hides the UID controls.
            ComboBox_OptMode.SelectedIndex = 0;

            checkBox_LoadSavedUID.Checked = true;
        }




        #region Free Used Code...............................

        /// <summary>
        /// Checked allows 16 hex characters (8 bytes), and unchecked goes back to 8 characters (4
        /// bytes). Unchecking also trims existing text, because lowering MaxLength does not shorten
        /// text already in the box: "0011223344556677" becomes "00112233".
        /// </summary>
        private void checkBox_Over4Bytes_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Over4Bytes.Checked)
            {
                Textbox_SendDataBlock.MaxLength = 16;
                return;
            }

            Textbox_SendDataBlock.MaxLength = 8;

            if (Textbox_SendDataBlock.Text.Length >= 8)
            {
                Textbox_SendDataBlock.Text = Textbox_SendDataBlock.Text.Substring(0, 8);
            }
        }

        /// <summary>
        /// The UID controls show only for Address Mode; Non Address and Select Mode both hide them.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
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

        #endregion Free Used Code...............................





        #region Auto-Generated Code...............................

        private IContainer components = null;
        private GroupBox groupBox_Resp;
        private RichTextBox richTextBox_Resp;
        private GroupBox groupBox_Send;
        private GroupBox groupBox1;
        private Label label20;
        /// <summary>
        /// Run casts the selected index to OperationMode, so reordering these items changes the
        /// mode that is sent.
        /// </summary>
        private ComboBox ComboBox_OptMode;
        private CheckBox Checkbox_ProtoExtFlag;
        private CheckBox Checkbox_Option_Flag;
        private CheckBox Checkbox_RFU_Flag;
        /// <summary>
        /// MaxLength 16 limits the UID to 16 hex characters, the eight bytes _Send_UID holds.
        /// </summary>
        private TextBox Textbox_SendUID;
        private Label label_UID;
        private TextBox Textbox_BlockAddr;
        private Label label3;
        private CheckBox checkBox_Over4Bytes;
        /// <summary>
        /// This starts at MaxLength 8, matching the unchecked Over 4 Bytes box.
        /// </summary>
        private TextBox Textbox_SendDataBlock;
        private Label label2;
        private CheckBox checkBox_LoadSavedUID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires both change handlers, so the constructor's settings after this call trigger the
        /// mode handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.checkBox_Over4Bytes = new System.Windows.Forms.CheckBox();
            this.Textbox_SendDataBlock = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 23;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "WriteSingleBlock Cmd Response";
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
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.checkBox_Over4Bytes);
            this.groupBox_Send.Controls.Add(this.Textbox_SendDataBlock);
            this.groupBox_Send.Controls.Add(this.label2);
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
            this.groupBox_Send.Text = "WriteSingleBlock Cmd ";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(152, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 72;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // checkBox_Over4Bytes
            // 
            this.checkBox_Over4Bytes.AutoSize = true;
            this.checkBox_Over4Bytes.Location = new System.Drawing.Point(152, 200);
            this.checkBox_Over4Bytes.Name = "checkBox_Over4Bytes";
            this.checkBox_Over4Bytes.Size = new System.Drawing.Size(87, 17);
            this.checkBox_Over4Bytes.TabIndex = 21;
            this.checkBox_Over4Bytes.Text = "Over 4 Bytes";
            this.checkBox_Over4Bytes.UseVisualStyleBackColor = true;
            this.checkBox_Over4Bytes.CheckedChanged += new System.EventHandler(this.checkBox_Over4Bytes_CheckedChanged);
            // 
            // Textbox_SendDataBlock
            // 
            this.Textbox_SendDataBlock.Location = new System.Drawing.Point(112, 176);
            this.Textbox_SendDataBlock.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Textbox_SendDataBlock.MaxLength = 8;
            this.Textbox_SendDataBlock.Name = "Textbox_SendDataBlock";
            this.Textbox_SendDataBlock.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendDataBlock.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 176);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Data Block";
            // 
            // Textbox_BlockAddr
            // 
            this.Textbox_BlockAddr.Location = new System.Drawing.Point(112, 152);
            this.Textbox_BlockAddr.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Textbox_BlockAddr.MaxLength = 2;
            this.Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            this.Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockAddr.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 152);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 17;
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
            this.groupBox1.TabIndex = 15;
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
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag";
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
            this.Textbox_SendUID.TabIndex = 10;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 9;
            this.label_UID.Text = "UID";
            // 
            // Form_ISO15693_WriteSingleBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_WriteSingleBlock";
            this.Text = "Form_ISO15693_WriteSingleBlock";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Auto-Generated Code...............................
    }
}
