/*
 * Builds a MIFARE Plus read-block command from a hex block number and three option check boxes,
 * sends it through a shared ClassLANRELIX_ISO14443A object, and shows the decoded reply. The host
 * must pass that object in through SetClassLANRELIX_ISO14443A before calling Run, because Run uses
 * it to parse hex, build the frame, poll the reader and log. Run adds the link status to the
 * shared object's TextBoxLog. It writes the card reply into the form's own rich text box, read as
 * a manufacturer block, a sector trailer or a value block.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace WindowsApplication1
{
    public class Form_ISO14443A_Plus_ReadBlock : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_OriginalDetail;
        private System.Windows.Forms.CheckBox checkBox_MAConCommand;
        private System.Windows.Forms.CheckBox checkBox_MAConResponae;
        private System.Windows.Forms.CheckBox checkBox_Encryption;

        /// <summary>
        /// Shared communication object supplied by the host. It stays null until
        /// SetClassLANRELIX_ISO14443A runs, and Run needs it set.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.checkBox_MAConCommand = new System.Windows.Forms.CheckBox();
            this.checkBox_MAConResponae = new System.Windows.Forms.CheckBox();
            this.checkBox_Encryption = new System.Windows.Forms.CheckBox();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.checkBox_OriginalDetail = new System.Windows.Forms.CheckBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_MAConCommand);
            this.groupBox_Send.Controls.Add(this.checkBox_MAConResponae);
            this.groupBox_Send.Controls.Add(this.checkBox_Encryption);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 108);
            this.groupBox_Send.TabIndex = 76;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_ReadBlock Cmd ";
            // 
            // checkBox_MAConCommand
            // 
            this.checkBox_MAConCommand.AutoSize = true;
            this.checkBox_MAConCommand.Location = new System.Drawing.Point(16, 59);
            this.checkBox_MAConCommand.Name = "checkBox_MAConCommand";
            this.checkBox_MAConCommand.Size = new System.Drawing.Size(108, 16);
            this.checkBox_MAConCommand.TabIndex = 31;
            this.checkBox_MAConCommand.Text = "Mac on command";
            this.checkBox_MAConCommand.UseVisualStyleBackColor = true;
            // 
            // checkBox_MAConResponae
            // 
            this.checkBox_MAConResponae.AutoSize = true;
            this.checkBox_MAConResponae.Location = new System.Drawing.Point(16, 81);
            this.checkBox_MAConResponae.Name = "checkBox_MAConResponae";
            this.checkBox_MAConResponae.Size = new System.Drawing.Size(102, 16);
            this.checkBox_MAConResponae.TabIndex = 30;
            this.checkBox_MAConResponae.Text = "Mac on response";
            this.checkBox_MAConResponae.UseVisualStyleBackColor = true;
            // 
            // checkBox_Encryption
            // 
            this.checkBox_Encryption.AutoSize = true;
            this.checkBox_Encryption.Location = new System.Drawing.Point(16, 37);
            this.checkBox_Encryption.Name = "checkBox_Encryption";
            this.checkBox_Encryption.Size = new System.Drawing.Size(76, 16);
            this.checkBox_Encryption.TabIndex = 29;
            this.checkBox_Encryption.Text = "Encryption";
            this.checkBox_Encryption.UseVisualStyleBackColor = true;
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 15);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 22);
            this.Textbox_BlockNum.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 18);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.checkBox_OriginalDetail);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 119);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 346);
            this.groupBox_Resp.TabIndex = 75;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_ReadBlock Cmd Response";
            // 
            // checkBox_OriginalDetail
            // 
            this.checkBox_OriginalDetail.AutoSize = true;
            this.checkBox_OriginalDetail.Location = new System.Drawing.Point(64, 15);
            this.checkBox_OriginalDetail.Name = "checkBox_OriginalDetail";
            this.checkBox_OriginalDetail.Size = new System.Drawing.Size(175, 16);
            this.checkBox_OriginalDetail.TabIndex = 12;
            this.checkBox_OriginalDetail.Text = "Original Detail for Sector Trailer";
            this.checkBox_OriginalDetail.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 37);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 304);
            this.richTextBox_Resp.TabIndex = 3;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // Form_ISO14443A_Plus_ReadBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 471);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Plus_ReadBlock";
            this.Text = "Form_ISO14443A_Plus_ReadBlock";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Stores the reference as given. Every later Run call uses whichever object was passed
        /// last.
        /// </summary>
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Reads one block and decodes it by block number. Block 0 is the manufacturer block,
        /// blocks 3, 7, 11 and so on are sector trailers, and any other block is tried as a value
        /// block. Returns 1 only on link success, reply code 1 and a well-formed block. Returns 0
        /// on bad input or a card error, and the link's negative code otherwise.
        /// SetClassLANRELIX_ISO14443A must be called first.
        /// </summary>
        public int Run()
        {
            UInt16 TxCmd = 0;
            // Fixed 256-byte buffers passed by ref. The builder and PollingCmd fill them and
            // report the used length in TxBytes and RxBytes.
            Byte[] TxData = new byte[256];
            int TxBytes = 0;

            UInt16 RxCmd = 0;
            Byte[] RxData = new byte[256];
            int RxBytes = 0;

            int Status;

            Byte BlockNum = 0;
            Byte UlCheckOption;

            // Clear Response
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // PadLeft makes sure the converter sees two hex digits: an empty box becomes "00", and
            // "A" becomes "0A", which is block 10. MaxLength 2 keeps the input from going longer.
            // If parsing fails, Run returns 0 before anything is sent or logged.
            Status = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum);
            if (Status != 1) return 0;

            // Bit 2 is set when the command MAC is off, bit 0 when a response MAC is wanted, and
            // bit 1 when encryption is off. Example: all three boxes unchecked give 4 + 0 + 2 = 6,
            // and all checked give 1.
            if (checkBox_MAConCommand.Checked)
            {
                UlCheckOption = 0;
            }
            else
            {
                UlCheckOption = 4;
            }
            if (checkBox_MAConResponae.Checked) UlCheckOption += 1;
            if (!checkBox_Encryption.Checked) UlCheckOption += 2;

            // Encodes BlockNum and the option byte into TxCmd, TxData and TxBytes. PollingCmd then
            // sends that frame and fills the Rx outputs.
            LANRELIX_ISO14443A.TYPEMIFAREPLUS_A_ReadBlock_CONVTX(BlockNum, UlCheckOption, ref TxCmd, ref TxData, ref TxBytes);
            Status = LANRELIX_ISO14443A.PollingCmd(TxCmd, TxData, TxBytes, ref RxCmd, ref RxData, ref RxBytes);

            // A status outside 1 to -3 adds no log line. Any status other than 1 still returns
            // unchanged below.
            switch (Status)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\n" + "TX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                    break;
            }
            // Moving the caret to the end before ScrollToCaret keeps the newest log line in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            // scroll to the caret (the point where text is inserted)
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // Link failures go straight back to the caller, and the response box stays empty after
            // the earlier clear.
            if (Status != 1)
            {
                return Status;
            }

            //================================
            // Announce Each reference value

            string sLog = "";

            // The first reply byte is the card's result code, and 1 means success.
            if (RxData[0] == 1)
            { // Only be valid for Status == 1
                Byte[] BlockData = new byte[16];

                // Pulls the 16 data bytes out of the reply. A status other than 1 means the reply
                // layout did not match a block read.
                Status = LANRELIX_ISO14443A.TYPEMIFARE_A_ReadBlock_CONVRX_OK(RxData, RxBytes, ref BlockData);
                if (Status == 1)
                {
                    sLog = "Response> " + "01" + " - Resp OK" + "\r\n";
                    // BitConverter.ToString yields "00-11-..." and Replace strips the dashes, so
                    // 16 bytes print as 32 hex characters.
                    sLog = sLog + "BlockData> " + BitConverter.ToString(BlockData, 0, 16).Replace("-", "") + "\r\n";

                    if (BlockNum == 0)
                    {
                        sLog += "Manufacturer Block" + "\r\n";
                    }
                    else if ((BlockNum % 4) == 3)
                    {
                        // This branch runs when BlockNum % 4 == 3. For example, block 7 gives 3
                        // and is read as a trailer, while block 8 gives 0 and falls through to the
                        // value-block path.
                        Byte[] KeyA = new byte[6];
                        Byte[] KeyB = new byte[6];
                        Byte[] AccessConditionArray = new byte[4];
                        bool fAccessConditionIsCorrect = false;
                        Byte AccessCondition = 0;
                        Byte AccCond_Block0 = 0;
                        Byte AccCond_Block1 = 0;
                        Byte AccCond_Block2 = 0;
                        Byte UserByte = 0;
                        // Splits the trailer into 6-byte Key A, the 4 access-condition bytes and
                        // 6-byte Key B.
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_SectorTrailer(BlockData, ref KeyA, ref AccessConditionArray, ref KeyB);
                        // Decodes the access bytes into the trailer's own mode and the modes of
                        // data blocks 0 to 2. If fAccessConditionIsCorrect comes back false, only
                        // the "Not Correct" line is printed.
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_AccessCondition(AccessConditionArray, ref fAccessConditionIsCorrect, ref AccessCondition, ref AccCond_Block0, ref AccCond_Block1, ref AccCond_Block2, ref UserByte);
                        if (fAccessConditionIsCorrect)
                        {
                            sLog += "SectorTrailer Block" + "\r\n";
                            sLog += "  Key A - " + BitConverter.ToString(KeyA, 0, 6).Replace("-", "") + "\r\n";
                            sLog += "  Key B - " + BitConverter.ToString(KeyB, 0, 6).Replace("-", "") + "\r\n";
                            sLog += "==========================================" + "\r\n";
                            sLog += "Access Conditions" + "\r\n";
                            // checkBox_OriginalDetail, which the constructor sets to checked,
                            // picks the detail style for every Announce_ call in this section.
                            sLog += LANRELIX_ISO14443A.Announce_AccCondForSectorTrailerMode(AccessCondition, checkBox_OriginalDetail.Checked);
                            sLog += "------------------------------------------" + "\r\n";
                            sLog += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(0, AccCond_Block0, checkBox_OriginalDetail.Checked);
                            sLog += "\r\n";
                            sLog += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(1, AccCond_Block1, checkBox_OriginalDetail.Checked);
                            sLog += "\r\n";
                            sLog += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(2, AccCond_Block2, checkBox_OriginalDetail.Checked);
                        }
                        else
                        {
                            sLog += "Not Correct SectorTrailer Block" + "\r\n";
                        }
                    }
                    else
                    {
                        // Any block that is neither block 0 nor a trailer is tried as a value
                        // block. Ordinary data that fails the check prints "Not Correct Value
                        // Block".
                        bool fValueBlockIsCorrect = false;
                        Byte ValBlockAddress = 0;
                        Byte[] DataValue = new byte[4];
                        Byte[] DataValueMsb = new byte[4];


                        LANRELIX_ISO14443A.ASTFUNC_REVERT_ValueBlock(BlockData, ref fValueBlockIsCorrect, ref ValBlockAddress, ref DataValue);
                        if (fValueBlockIsCorrect)
                        {
                            // Reverses the bytes so the most significant prints first. For
                            // example, DataValue {10,00,00,00} shows as "00000010", and ToInt32
                            // reads the original order as 16 on a little-endian machine.
                            for (int i = 0; i < 4; i++)
                            {
                                DataValueMsb[i] = DataValue[3 - i];
                            }

                            sLog += "Value Block" + "\r\n";
                            // Convert.ToString with base 16 gives lowercase hex with no padding,
                            // so ToUpper and PadLeft turn 0x5 into "05".
                            sLog = sLog + "  Address      - " + System.Convert.ToString(ValBlockAddress, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                            sLog = sLog + "  DataValueMsb - " + BitConverter.ToString(DataValueMsb, 0, 4).Replace("-", "") + "\r\n";
                            sLog = sLog + "     DataValueDec  = " + System.BitConverter.ToInt32(DataValue, 0) + "\r\n";
                        }
                        else
                        {
                            sLog += "Not Correct Value Block" + "\r\n";
                        }
                    }
                    // Reached whenever the block data parsed. A trailer or value block that fails
                    // its own check still returns 1, and only the displayed text differs.
                    Status = 1;
                }
                else
                {
                    sLog = "Response> " + "01" + " - Resp OK" + "\r\n";
                    sLog += "But Wrong Data format" + "\r\n";
                    // The reply code was 1 but the payload did not parse, so Run reports 0.
                    Status = 0;
                }
            }
            else
            {
                // A result code other than 1 is shown as two uppercase hex digits; for example, 12
                // shows as "0C".
                sLog = "Response> " + System.Convert.ToString(RxData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                // A reply holding only the result byte adds no Err Data line. Otherwise the bytes
                // after the code are dumped.
                if (RxBytes > 1)
                {
                    sLog += "Err Data> " + BitConverter.ToString(RxData, 1, RxBytes - 1).Replace("-", "") + "\r\n";
                }
                Status = 0;
            }

            richTextBox_Resp.Text = sLog;
            richTextBox_Resp.Refresh();
            return Status;
        }

        /// <summary>
        /// The original-detail option starts checked, so trailer output uses that style until the
        /// user clears it.
        /// </summary>
        public Form_ISO14443A_Plus_ReadBlock()
        {
            InitializeComponent();

            // Initialize
            checkBox_OriginalDetail.Checked = true;
        }
    }
}
