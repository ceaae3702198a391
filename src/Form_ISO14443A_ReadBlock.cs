/*
 * Reads one card block through a shared ISO14443A helper object and shows the result. Run parses
 * the hex block number, has the helper build and send the read command, and writes the transport
 * outcome to the helper's log box. If the reply is good, it decodes the 16 data bytes in one of
 * three ways, chosen by block number: block 0 is only labelled as the manufacturer block, blocks
 * 3, 7, 11 and so on are read as sector trailers, and every other block is read as a value block.
 * The response box is cleared before sending and filled once at the end.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Reads one block from the card and shows it decoded. SetClassLANRELIX_ISO14443A must be called
    /// before Run, because Run uses that field for every step, including the log.
    /// </summary>
    public class Form_ISO14443A_ReadBlock : System.Windows.Forms.Form
    {
        /// <summary>
        /// Helper used for hex conversion, building and sending commands, decoding replies and
        /// logging; it stays null until the setter runs.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_OriginalDetail;


        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 0 if the block number does not parse and PollingCmd's own code if transport
        /// fails. It also returns 0 for an error status or a badly formatted OK reply. It returns 1
        /// for an OK reply that decodes, even if the block then fails its layout check.
        /// </summary>
        public int Run()
        {
            #region local variables
            //  command
            UInt16 TxtypeA = 0;
            // Buffers passed by ref, so the helper fills them and may replace them; their lengths
            // come back in the separate length variables.
            byte[] TxpicA = new byte[256];
            int TxpicA_Len = 0;

            //  response
            UInt16 Rxtype = 0;
            byte[] RxpackData = new byte[256];
            int RxpackLen = 0;

            int Ret;
            byte BlockNum = 0;

            #endregion

            #region TYPEMIFARE_A_ReadBlock Command

            //  Init
            richTextBox_Resp.Text = "";
            // Repaints at once so the box is shown empty during the send instead of still holding
            // the last result.
            richTextBox_Resp.Refresh();

            //  BlockNum
            Ret = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum);
            // PadLeft turns "5" into "05" and empty text into "00", so an empty box reads block 0;
            // a failed conversion returns before anything is sent or logged.
            if (Ret != 1)
                return 0;

            //  Convert to RD220 command
            LANRELIX_ISO14443A.TYPEMIFARE_A_ReadBlock_CONVTX(BlockNum, ref TxtypeA, ref TxpicA, ref TxpicA_Len);

            //  Transmit
            Ret = LANRELIX_ISO14443A.PollingCmd(TxtypeA, TxpicA, TxpicA_Len, ref Rxtype, ref RxpackData, ref RxpackLen);
            // Only these five codes add a log line; any other value from PollingCmd leaves the log
            // unchanged.
            switch (Ret)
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
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();

            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            #endregion

            // On any transport failure the response box stays empty and PollingCmd's code is
            // passed back unchanged.
            if (Ret != 1)
                return Ret;

            #region Response

            string sResp;
            // The first reply byte is a status; 0x01 is the only value treated as success.
            if (RxpackData[0] == 0x01)
            {
                byte[] BlockData = new byte[16];

                Ret = LANRELIX_ISO14443A.TYPEMIFARE_A_ReadBlock_CONVRX_OK(RxpackData, RxpackLen, ref BlockData);

                if (Ret == 1)
                {
                    sResp = "Response> 01 - Resp OK\r\n";
                    // ToString gives "0A-1B-..." and removing the dashes leaves 32 hex characters
                    // for the 16 bytes.
                    sResp += "BlockData> " + BitConverter.ToString(BlockData, 0, 16).Replace("-", "") + "\r\n";

                    #region block Type

                    if (BlockNum == 0)
                    {
                        sResp += "Manufacturer Block\r\n";
                    }
                    else if (((BlockNum + 1) % 4) == 0) //  Sector Trailer
                    {
                        #region A_ReadBlock ( Sector Trailer )

                        byte[] RegKeyA = new byte[6];  // Register Key A
                        byte[] RegKeyB = new byte[6];  // Register Key B
                        byte[] AccCond = new byte[4];  // Access Cond

                        bool Correct = false;

                        byte AccCond_Block0 = 0, AccCond_Block1 = 0, AccessCondition = 0, AccCond_Block2 = 0, UserData = 0;

                        // Splits the 16 bytes into a 6-byte key A, 4 access bytes and a 6-byte key
                        // B.
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_SectorTrailer(BlockData, ref RegKeyA, ref AccCond, ref RegKeyB);

                        // Decodes the access bytes into the trailer's own mode and one code for
                        // each of data blocks 0 to 2; Correct reports whether the bytes were
                        // consistent.
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_AccessCondition(AccCond, ref Correct, ref AccessCondition, ref AccCond_Block0, ref AccCond_Block1, ref AccCond_Block2, ref UserData);

                        if (Correct == true)
                        {
                            sResp += "SectorTrailer Block\r\n";
                            sResp += "  Key A - " + BitConverter.ToString(RegKeyA, 0, 6).Replace("-", "") + "\r\n";
                            sResp += "  Key B - " + BitConverter.ToString(RegKeyB, 0, 6).Replace("-", "") + "\r\n";

                            sResp += "==========================================\r\n";
                            sResp += "Access Conditions\r\n";

                            // The checkbox state is passed to every Announce call so all four
                            // access sections use the same level of detail.
                            sResp += LANRELIX_ISO14443A.Announce_AccCondForSectorTrailerMode(AccessCondition, checkBox_OriginalDetail.Checked);
                            sResp += "------------------------------------------\r\n";
                            sResp += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(0, AccCond_Block0, checkBox_OriginalDetail.Checked);
                            sResp += "\r\n";
                            sResp += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(1, AccCond_Block1, checkBox_OriginalDetail.Checked);
                            sResp += "\r\n";
                            sResp += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(2, AccCond_Block2, checkBox_OriginalDetail.Checked);

                        }
                        else
                        {
                            sResp += "Not Correct SectorTrailer Block\r\n";
                        }

                        #endregion
                    }
                    else
                    {
                        #region A_ReadBlock ( Value Block )

                        bool Correct = false;
                        byte Addr = 0;
                        byte[] DataValue = new byte[4];
                        byte[] DataValueMsb = new byte[4];

                        // Correct reports whether the bytes hold a valid value-block layout; Addr
                        // and the 4-byte value are filled from them.
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_ValueBlock(BlockData, ref Correct, ref Addr, ref DataValue);

                        if (Correct == true)
                        {
                            // Reverses the byte order so the hex reads most significant first,
                            // e.g. {10,00,00,00} displays as 00000010.
                            for (int idx = 0; idx < 4; idx++) DataValueMsb[idx] = DataValue[3 - idx];

                            sResp += "Value Block\r\n";
                            // The address is shown as two upper-case hex digits, e.g. 5 becomes
                            // "05".
                            sResp += "  Address      - " + Convert.ToString(Addr, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                            sResp += "  DataValueMsb - " + BitConverter.ToString(DataValueMsb, 0, 4).Replace("-", "") + "\r\n";
                            // Reads the unreversed bytes in machine byte order; on a little-endian
                            // machine {10,00,00,00} gives 16.
                            sResp += "     DataValueDec  = " + BitConverter.ToInt32(DataValue, 0) + "\r\n";
                        }
                        else
                        {
                            sResp += "Not Correct Value Block\r\n";
                        }

                        #endregion
                    }
                    #endregion

                    // Set after any layout outcome, so a block reported as not correct still
                    // returns 1.
                    Ret = 1;
                }
                else
                {
                    // The reply has OK status, but the helper could not extract 16 block bytes
                    // from it.
                    sResp = "Response> 01 - Resp OK\r\n";
                    sResp += "But Wrong Data format\r\n";
                    Ret = 0;
                }

            }
            else
            {
                // Shows the status byte in hex and, if the reply is longer than one byte, the
                // remaining RxpackLen - 1 bytes as error data.
                sResp = "Response> " + Convert.ToString(RxpackData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxpackLen > 1)
                {
                    sResp += "Err Data> " + BitConverter.ToString(RxpackData, 1, RxpackLen - 1).Replace("-", "") + "\r\n";
                }
                Ret = 0;
            }

            richTextBox_Resp.Text = sResp;
            richTextBox_Resp.Refresh();

            #endregion


            return Ret;
        }
        /// <summary>
        /// The checkbox starts ticked, so sector trailers are described in full detail until the
        /// user clears it.
        /// </summary>
        public Form_ISO14443A_ReadBlock()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            checkBox_OriginalDetail.Checked = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when the finalizer
            // runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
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
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 48);
            this.groupBox_Send.TabIndex = 76;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_ReadBlock Cmd ";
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
            this.groupBox_Resp.Controls.Add(this.checkBox_OriginalDetail);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 64);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 440);
            this.groupBox_Resp.TabIndex = 75;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_ReadBlock Cmd Response";
            // 
            // checkBox_OriginalDetail
            // 
            this.checkBox_OriginalDetail.AutoSize = true;
            this.checkBox_OriginalDetail.Location = new System.Drawing.Point(64, 16);
            this.checkBox_OriginalDetail.Name = "checkBox_OriginalDetail";
            this.checkBox_OriginalDetail.Size = new System.Drawing.Size(172, 17);
            this.checkBox_OriginalDetail.TabIndex = 12;
            this.checkBox_OriginalDetail.Text = "Original Detail for Sector Trailer";
            this.checkBox_OriginalDetail.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 40);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 392);
            this.richTextBox_Resp.TabIndex = 3;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // Form_ISO14443A_ReadBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_ReadBlock";
            this.Text = "Form_ISO14443A_Read_Block";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
