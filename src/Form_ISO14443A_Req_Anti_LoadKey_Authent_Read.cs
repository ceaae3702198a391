/*
 * Two borderless WinForms panels each run one combined card command through a shared
 * ClassLANRELIX_ISO14443A instance: a read that also authenticates, and an increment followed by a
 * transfer. The caller must call SetClassLANRELIX_ISO14443A before Run, because Run uses that
 * field without a null check. Run turns the text inputs into bytes, has the shared object build a
 * TX packet, sends it with PollingCmd, and appends a status line to the shared log box. It then
 * decodes the reply, whose first byte is 0x01 on success, into the form's response box. Run
 * returns 1 on success, 0 on bad input or an error reply, or PollingCmd's own non-1 code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_Req_Anti_LoadKey_Authent_Read : System.Windows.Forms.Form
    {
        /// <summary>
        /// Index 0 is set on every combo box so the enum casts in Run never receive -1, which is
        /// what SelectedIndex returns when nothing is selected.
        /// </summary>
        public Form_ISO14443A_Req_Anti_LoadKey_Authent_Read()
        {
            InitializeComponent();
            ComboBox_ReqMode.SelectedIndex = 0;
            Combobox_CollMaskVal.SelectedIndex = 0;
            Combobox_SelectKey.SelectedIndex = 0;
            // Checked by default, so the Announce_ calls in Run get true unless the user clears
            // it.
            checkBox_OriginalDetail.Checked = true;
        }
        #region Member Function

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo boxes use DropDownList style, so only the listed items can be chosen and each
        /// SelectedIndex stays 0 or 1. The MaxLength values match the byte sizes Run expects: 12
        /// hex digits give a 6-byte key, and 2 hex digits give a 1-byte block number.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.checkBox_OriginalDetail = new System.Windows.Forms.CheckBox();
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
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.checkBox_OriginalDetail);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 77;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Req_Anti_LoadKey_Authent_Read Cmd Response";
            // 
            // checkBox_OriginalDetail
            // 
            this.checkBox_OriginalDetail.AutoSize = true;
            this.checkBox_OriginalDetail.Location = new System.Drawing.Point(64, 32);
            this.checkBox_OriginalDetail.Name = "checkBox_OriginalDetail";
            this.checkBox_OriginalDetail.Size = new System.Drawing.Size(172, 17);
            this.checkBox_OriginalDetail.TabIndex = 13;
            this.checkBox_OriginalDetail.Text = "Original Detail for Sector Trailer";
            this.checkBox_OriginalDetail.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 56);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 192);
            this.richTextBox_Resp.TabIndex = 3;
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
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 78;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Req_Anti_LoadKey_Authent_Read Cmd ";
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
            // Form_ISO14443A_Req_Anti_LoadKey_Authent_Read
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Req_Anti_LoadKey_Authent_Read";
            this.Text = "Form_ISO14443A_Req_Anti_LoadKey_Authent_Read";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Stores the shared helper that Run uses to convert input, build and send packets, decode
        /// replies and write to the log, so this call must come before Run.
        /// </summary>
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// The steps must run in this order. Both inputs are validated before anything is sent, and
        /// the reply is parsed only when PollingCmd returns 1.
        /// </summary>
        public int Run()
        {
            UInt16 TX_Cmd = 0;
            // Fixed 256-byte buffers; the real packet lengths come back through the Length_Index
            // ref arguments.
            byte[] TX_Pck_Byte = new byte[256];
            int TX_Pck_Byte_Length_Index = 0;

            UInt16 RX_Cmd = 0;
            byte[] RX_Pck_Byte = new byte[256];
            int RX_Pck_Byte_Length_Index = 0;

            int ret;
            
            byte BlockNum_val = 0;
            byte[] Key_Val = new byte[6];
            int Key_Len = 0;
            
            //Clear all text of RichTextBox in Read/Write form
            richTextBox_Resp.Text = "";
            // Refresh repaints at once, so the old response disappears before the exchange with
            // the reader, which can take a while.
            richTextBox_Resp.Refresh();


            //Check Key is exactly or not
            ret = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_Key.Text.PadLeft(12, '0'), ref Key_Val, ref Key_Len);
            // Padding above fills short input with leading zeros, so "A1" becomes "0000000000A1",
            // which is six bytes ending in A1. Any result other than 1 aborts with 0 before
            // anything is sent.
            if (ret != 1)
            {
                //not correct
                return 0; ;
            }


            //Check Block number is exactly or not
            ret = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum_val);
            // The same padding turns "5" into "05", so a single digit is a valid block number.
            if (ret != 1)
            {
                // not correct
                return 0;
            }


            //Build TX packet
            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Read_CONVTX((ClassLANRELIX_ISO14443A.ReqMode)ComboBox_ReqMode.SelectedIndex, (ClassLANRELIX_ISO14443A.CollisionMarkValue)Combobox_CollMaskVal.SelectedIndex, (ClassLANRELIX_ISO14443A.SelectKey)Combobox_SelectKey.SelectedIndex, Key_Val, BlockNum_val,
                ref TX_Cmd, ref TX_Pck_Byte, ref TX_Pck_Byte_Length_Index);


            //Send pck
            ret = LANRELIX_ISO14443A.PollingCmd(TX_Cmd, TX_Pck_Byte, TX_Pck_Byte_Length_Index,
                ref RX_Cmd, ref RX_Pck_Byte, ref RX_Pck_Byte_Length_Index);


            //Show communicate msg in log window
            switch (ret)
            {
                // Only these five codes write to the log. Any other value writes nothing but still
                // scrolls the log and returns below.
                case 1: //Complete Communicate
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;

                case 0: //Can not Communicate!
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;

                case -1: //No RX response
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
                    break;

                case -2: //TX packet not correct
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;

                case -3: //RX packet not correct
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();


            //Parsing response message
            if (ret != 1) return ret;
            
            string ResponseMessage = "";
            // The first reply byte is the reader's status. 0x01 means success, and any other value
            // is shown as an error code.
            if (RX_Pck_Byte[0] == 0x01)
            {
                //UID 
                byte[] UID_Val = new byte[4];
                
                //Data Value of each block
                byte[] BlockData_Val = new byte[16];
                
                // ret is reused here. CONVRX_OK fills the 4-byte UID and the 16 bytes of block
                // data, and any result other than 1 goes to the "Wrong Data format" branch.
                ret = LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Read_CONVRX_OK(RX_Pck_Byte, RX_Pck_Byte_Length_Index, ref UID_Val, ref BlockData_Val);
                if (ret == 1)
                {
                    ResponseMessage += "Response> 01 - Resp OK\r\n";
                    // BitConverter.ToString gives "DE-AD-BE-EF", and removing the dashes leaves
                    // "DEADBEEF".
                    ResponseMessage += "UID> " + BitConverter.ToString(UID_Val, 0, 4).Replace("-", "") + "\r\n";
                    ResponseMessage += "BlockData> " + BitConverter.ToString(BlockData_Val, 0, 16).Replace("-", "") + "\r\n";

                    // Block 0 is only labelled as the manufacturer block. Other blocks are sorted
                    // by their position in a group of four: block 7 gives 7 % 4 = 3 and is parsed
                    // as a sector trailer, while block 5 gives 1 and is parsed as a value block.
                    if ((BlockNum_val != 0))
                    {
                        //Sector Taril
                        if ((BlockNum_val % 4) == 3)
                        {
                            // KeyA[0~5] + KeyB[0~5]
                            byte[] AstFunc_KeyA_Val = new byte[6];
                            byte[] AstFunc_KeyB_Val = new byte[6];
                            
                            //Access Condition[0~3]
                            byte[] AstFunc_AccessCond_Val = new byte[4];
                            
                            //Parsed Access Condition
                            bool AstFunc_AccessCondIsCorrect = false;
                            byte AstFunc_AccCond_SectorTrailer = 0;
                            byte AstFunc_AccCond_Block0 = 0;
                            byte AstFunc_AccCond_Block1 = 0;
                            byte AstFunc_AccCond_Block2 = 0;
                            byte AstFunc_AccessCond_GPB = 0;

                            // First splits the 16 bytes into Key A, the 4 access-condition bytes
                            // and Key B. The access-condition bytes are then decoded into one mode
                            // for the trailer, modes for data blocks 0 to 2 of the sector, and a
                            // GPB byte, and a flag is set when they decode correctly.
                            LANRELIX_ISO14443A.ASTFUNC_REVERT_SectorTrailer(BlockData_Val, ref AstFunc_KeyA_Val, ref AstFunc_AccessCond_Val, ref AstFunc_KeyB_Val);
                            LANRELIX_ISO14443A.ASTFUNC_REVERT_AccessCondition(AstFunc_AccessCond_Val,
                                ref AstFunc_AccessCondIsCorrect,
                                ref AstFunc_AccCond_SectorTrailer, ref AstFunc_AccCond_Block0, ref AstFunc_AccCond_Block1, ref AstFunc_AccCond_Block2,
                                ref AstFunc_AccessCond_GPB);
                            
                            
                            // Keys and access modes are printed only when the access bytes decoded
                            // correctly. The checkbox chooses how much detail each Announce_
                            // string gives, and the 0, 1 and 2 passed to the data-block calls are
                            // block positions inside the sector.
                            if (AstFunc_AccessCondIsCorrect == true)
                            {
                                ResponseMessage += "SectorTrailer Block\r\n";
                                ResponseMessage += "  Key A - " + BitConverter.ToString(AstFunc_KeyA_Val, 0, 6).Replace("-", "") + "\r\n";
                                ResponseMessage += "  Key B - " + BitConverter.ToString(AstFunc_KeyB_Val, 0, 6).Replace("-", "") + "\r\n";
                                ResponseMessage += "==========================================\r\n";
                                ResponseMessage += "Access Conditions\r\n";
                                ResponseMessage += LANRELIX_ISO14443A.Announce_AccCondForSectorTrailerMode(AstFunc_AccCond_SectorTrailer, checkBox_OriginalDetail.Checked);
                                ResponseMessage += "------------------------------------------\r\n";
                                ResponseMessage += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(0, AstFunc_AccCond_Block0, checkBox_OriginalDetail.Checked);
                                ResponseMessage += "\r\n";
                                ResponseMessage += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(1, AstFunc_AccCond_Block1, checkBox_OriginalDetail.Checked);
                                ResponseMessage += "\r\n";
                                ResponseMessage += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(2, AstFunc_AccCond_Block2, checkBox_OriginalDetail.Checked);
                            }
                            else
                            {
                                ResponseMessage += "Not Correct SectorTrailer Block\r\n";
                            }
                        }
                        //Value Block
                        else
                        {
                            // A value block's fields are used only when ASTFUNC_REVERT_ValueBlock
                            // sets AstFunc_ValueBlockCorrc to true.
                            bool AstFunc_ValueBlockCorrc = false;
                            byte AstFunc_ValueBlockAdd = 0;
                            byte[] AstFunc_ValueBlockValueLsb = new byte[4];
                            byte[] AstFunc_ValueBlockValueMsb = new byte[4];

                            LANRELIX_ISO14443A.ASTFUNC_REVERT_ValueBlock(BlockData_Val,
                                ref AstFunc_ValueBlockCorrc, ref AstFunc_ValueBlockAdd, ref AstFunc_ValueBlockValueLsb);
                            
                            if (AstFunc_ValueBlockCorrc == true)
                            {
                                // Reverses the bytes so they print most significant first. For
                                // example, LSB [10,27,00,00] prints as "00002710", and
                                // BitConverter.ToInt32 on the original order gives 10000 on a
                                // little-endian machine.
                                for (int ii = 0; ii < 4; ii++) AstFunc_ValueBlockValueMsb[ii] = AstFunc_ValueBlockValueLsb[3 - ii];

                                ResponseMessage += "Value Block\r\n";
                                // Convert.ToString(10, 16) gives "a", which then becomes "A" and
                                // is padded to "0A".
                                ResponseMessage += "  Address      - " + Convert.ToString(AstFunc_ValueBlockAdd, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                                ResponseMessage += "  DataValueMsb - " + BitConverter.ToString(AstFunc_ValueBlockValueMsb, 0, 4).Replace("-", "") + "\r\n";
                                ResponseMessage += "     DataValueDec  = " + BitConverter.ToInt32(AstFunc_ValueBlockValueLsb, 0) + "\r\n";
                            }
                            else
                            {
                                ResponseMessage += "Not Correct Value Block\r\n";
                            }
                        }
                    }
                    else
                    {
                        //Manufaction Block
                        ResponseMessage += "Manufacturer Block\r\n";
                    }
                    // Returns 1 even when the block turned out not to be a valid trailer or value
                    // block, because the read itself succeeded.
                    ret = 1;
                }
                else
                {
                    // The reader reported OK but the payload could not be decoded, so 0 is
                    // returned.
                    ResponseMessage += "Response> 01 - Resp OK\r\n";
                    ResponseMessage += "But Wrong Data format\r\n";
                    ret = 0;
                }
            }
            else
            {
                // Shows the status byte in hex, so 0x1F appears as "1F". When the reply has more
                // than one byte, bytes 1 through Length-1 are printed as the error data.
                ResponseMessage = "Response> " + Convert.ToString(RX_Pck_Byte[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RX_Pck_Byte_Length_Index > 1)
                {
                    ResponseMessage += "Err Data> " + BitConverter.ToString(RX_Pck_Byte, 1, RX_Pck_Byte_Length_Index - 1).Replace("-", "") + "\r\n";
                }
                ret = 0;
            }

            // The response box is set once at the end, so the user sees the whole message at the
            // same time.
            richTextBox_Resp.Text = ResponseMessage;
            richTextBox_Resp.Refresh();
            return ret;
        }

        #endregion

        #region MyData
        /// <summary>
        /// Shared helper passed in by SetClassLANRELIX_ISO14443A. It also owns the log text box
        /// that both forms write to.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        #endregion

        #region MyUIElement
        private System.ComponentModel.IContainer components;
        #endregion
        private GroupBox groupBox_Resp;
        private GroupBox groupBox_Send;
        private Label label1;
        private TextBox Textbox_BlockNum;
        private Label label3;
        private TextBox Textbox_Key;
        private RichTextBox richTextBox_Resp;
        private Label label5;
        private ComboBox Combobox_SelectKey;
        private ComboBox Combobox_CollMaskVal;
        private Label label4;
        private ComboBox ComboBox_ReqMode;
        private Label label2;
        private CheckBox checkBox_OriginalDetail;
    }


    /// <summary>
    /// Same flow as the read form, but it sends a block number, a positive 32-bit increment and a
    /// transfer block, and the reply only carries a status byte.
    /// </summary>
    public class Form_ISO14443A_Increment_Transfer : System.Windows.Forms.Form
    {
        #region MyData
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        #endregion
        #region MyUIElement
        private System.ComponentModel.IContainer components;
        #endregion

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Reads the source block, the increment in the chosen format and the target block, in that
        /// order, and returns 0 on the first invalid field.
        /// </summary>
        public int Run()
        {
            UInt16 TX_Cmd = 0;
            byte[] TX_Pck_Byte = new byte[256];
            int TX_Pck_Byte_Length_Index = 0;
            
            UInt16 RX_Cmd = 0;
            byte[] RX_Pck_Byte = new byte[256];
            int RX_Pck_Byte_Length_Index = 0;

            int ret;
            byte BlockNum = 0;
            // The MSB array receives the value as typed in hex. The LSB array holds the reversed
            // order that is sent in the packet.
            byte[] IncrementValueMSB = new byte[4];
            int IncrementValueMSBLen = 0;
            byte[] IncrementValueLSB = new byte[4];
            byte TransTo = 0;
            int ii;
            
            //Clear all text of RichTextBox in Read/Write form
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();


            //Check Block number is exactly or not
            ret = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum);
            if (ret != 1)
            {
                // not correct
                return 0;
            }

            //Check Incrementvalue is exactly or not
            if (radioButton_IncrementValueDec.Checked == false)
            {
                // Hex path. PadLeft(8, '0') turns "64" into "00000064", which becomes
                // [00,00,00,64]. Results 0 and -1 abort, and any other result continues.
                ret = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(TextBox_IncrementValueMSB.Text.PadLeft(8, '0'), ref IncrementValueMSB, ref IncrementValueMSBLen);
                if (ret == 0)
                {
                    // not correct
                    return 0;
                }
                if (ret == -1) return 0;
                // A set top bit in the most significant byte means the value is 0x80000000 or
                // more. So "7FFFFFFF" is accepted and "80000000" is rejected.
                if ((IncrementValueMSB[0] & 0x80) != 0)
                {
                    MessageBox.Show("Incrementvalue over 31 bit !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
                // Reverses the bytes into LSB order, so [00,00,00,64] becomes [64,00,00,00].
                for (ii = 0; ii < 4; ii++) IncrementValueLSB[ii] = IncrementValueMSB[3 - ii];
            }
            else
            {
                // Decimal path. The converter writes straight into the LSB array, and index 3 is
                // then checked as the most significant byte.
                ret = LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(TextBox_IncrementValueDec.Text, ref IncrementValueLSB);
                if (ret != 1)
                {
                    // not correct
                    return 0;
                }
                // The top bit of the last byte is the sign, so "-1", stored as FF FF FF FF, is
                // rejected. Zero and all values up to 2147483647 pass.
                if ((IncrementValueLSB[3] & 0x80) != 0)
                {
                    MessageBox.Show("Incrementvalue Cannot Negative !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
            }

            //Check transfer to block is exactly or not
            ret = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_TranBlock.Text.PadLeft(2, '0'), ref TransTo);
            // The transfer target uses the same padded hex parsing as the source block.
            if (ret != 1)
            {
                // not correct
                return 0;
            }
            //Build TX packet 
            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Increment_Transfer_CONVTX(BlockNum, IncrementValueLSB, TransTo, ref TX_Cmd, ref TX_Pck_Byte, ref TX_Pck_Byte_Length_Index);


            //Send pck
            ret = LANRELIX_ISO14443A.PollingCmd(TX_Cmd, TX_Pck_Byte, TX_Pck_Byte_Length_Index,
                ref RX_Cmd, ref RX_Pck_Byte, ref RX_Pck_Byte_Length_Index);


            //Show communicate msg in log window
            switch (ret)
            {
                // The log messages match the read form, so both forms report PollingCmd codes the
                // same way.
                case 1: //Complete Communicate
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;

                case 0: //Can not Communicate!
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;

                case -1: //No RX response
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
                    break;

                case -2: //TX packet not correct
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;

                case -3: //RX packet not correct
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }
            // Scrolls the shared log to its latest line, as the read form does.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();


            //Parsing response message
            if (ret != 1) return ret;
            
            string ResponseMessage = "";
            // Success carries no payload here, so only the status line is shown.
            if (RX_Pck_Byte[0] == 0x01)
            {
                ResponseMessage += "Response> 01 - Resp OK\r\n";
                
                ret = 1;
            }
            else
            {
                ResponseMessage = "Response> " + Convert.ToString(RX_Pck_Byte[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RX_Pck_Byte_Length_Index > 1)
                {
                    ResponseMessage += "Err Data> " + BitConverter.ToString(RX_Pck_Byte, 1, RX_Pck_Byte_Length_Index - 1).Replace("-", "") + "\r\n";
                }
                ret = 0;
            }

            richTextBox_Resp.Text = ResponseMessage;
            richTextBox_Resp.Refresh();
            return ret;
        }

        /// <summary>
        /// Decimal mode is the default. Run checks only the Dec radio button, so hex input is used
        /// only when that button is cleared.
        /// </summary>
        public Form_ISO14443A_Increment_Transfer()
        {
            InitializeComponent();
            radioButton_IncrementValueDec.Checked = true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both radio buttons sit in groupBox_Send, so selecting one clears the other. MaxLength 8
        /// allows up to four hex bytes, and MaxLength 11 fits a signed 32-bit decimal string such
        /// as "-2147483648".
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.radioButton_IncrementValueMSB = new System.Windows.Forms.RadioButton();
            this.TextBox_IncrementValueDec = new System.Windows.Forms.TextBox();
            this.radioButton_IncrementValueDec = new System.Windows.Forms.RadioButton();
            this.TextBox_IncrementValueMSB = new System.Windows.Forms.TextBox();
            this.Textbox_TranBlock = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.groupBox_Resp.TabIndex = 81;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Increment_Transfer Cmd Response";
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
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 16);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 28;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.radioButton_IncrementValueMSB);
            this.groupBox_Send.Controls.Add(this.TextBox_IncrementValueDec);
            this.groupBox_Send.Controls.Add(this.radioButton_IncrementValueDec);
            this.groupBox_Send.Controls.Add(this.TextBox_IncrementValueMSB);
            this.groupBox_Send.Controls.Add(this.Textbox_TranBlock);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 82;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Increment_Transfer Cmd ";
            // 
            // radioButton_IncrementValueMSB
            // 
            this.radioButton_IncrementValueMSB.AutoSize = true;
            this.radioButton_IncrementValueMSB.Location = new System.Drawing.Point(16, 40);
            this.radioButton_IncrementValueMSB.Name = "radioButton_IncrementValueMSB";
            this.radioButton_IncrementValueMSB.Size = new System.Drawing.Size(133, 17);
            this.radioButton_IncrementValueMSB.TabIndex = 51;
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
            this.TextBox_IncrementValueDec.TabIndex = 49;
            // 
            // radioButton_IncrementValueDec
            // 
            this.radioButton_IncrementValueDec.AutoSize = true;
            this.radioButton_IncrementValueDec.Location = new System.Drawing.Point(16, 64);
            this.radioButton_IncrementValueDec.Name = "radioButton_IncrementValueDec";
            this.radioButton_IncrementValueDec.Size = new System.Drawing.Size(133, 17);
            this.radioButton_IncrementValueDec.TabIndex = 50;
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
            this.TextBox_IncrementValueMSB.TabIndex = 48;
            // 
            // Textbox_TranBlock
            // 
            this.Textbox_TranBlock.Location = new System.Drawing.Point(112, 88);
            this.Textbox_TranBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_TranBlock.MaxLength = 2;
            this.Textbox_TranBlock.Name = "Textbox_TranBlock";
            this.Textbox_TranBlock.Size = new System.Drawing.Size(35, 20);
            this.Textbox_TranBlock.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 96);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "TransferBlock";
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
            // Form_ISO14443A_Increment_Transfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Increment_Transfer";
            this.Text = "Form_ISO14443A_Increment_Transfer";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        private GroupBox groupBox_Resp;
        private RichTextBox richTextBox_Resp;
        private TextBox Textbox_BlockNum;
        private GroupBox groupBox_Send;
        private Label label3;
        private Label label2;
        private TextBox Textbox_TranBlock;
        private RadioButton radioButton_IncrementValueMSB;
        private TextBox TextBox_IncrementValueDec;
        private RadioButton radioButton_IncrementValueDec;
        private TextBox TextBox_IncrementValueMSB;
    }
}
