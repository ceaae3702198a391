/*
 * Builds a 16-byte sector trailer from two six-byte hex keys and four access-mode selections,
 * shows it as hex, and sends it as a block write to the entered block number through a
 * ClassLANRELIX_ISO14443A instance. SetClassLANRELIX_ISO14443A hands that instance in, and Run and
 * every detail handler share it; until it is set, the handlers return without output. Run
 * refreshes the detail text, parses and converts the inputs, sends the command, then reports the
 * outcome to the instance's log box and to this form's response box. The same four combo indexes
 * feed both the detail text and the access bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_ISO14443A_WriteSectorTrailerBlock : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by SetClassLANRELIX_ISO14443A, which replaces any earlier instance. Run dereferences
        /// it without a null check, while the handlers skip their work when it is null.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        /// <summary>
        /// 傳遞參數到各個Function裡面
        /// </summary>
        /// <param name="myLANRELIX_ISO14443A"></param>
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
        /// <summary>
        /// Needs SetClassLANRELIX_ISO14443A first. Steps run in order: parse the block number and both
        /// keys, build the access bytes, pack them with the keys into one 16-byte block, show it,
        /// then send. Any parse failure returns 0 before sending or logging, the same code as a
        /// card error.
        /// </summary>
        public int Run()
        {
            // The send buffers are allocated on every call and passed by ref to
            // TYPEMIFARE_A_WriteBlock_CONVTX and PollingCmd, which may fill or replace them.
            ushort SndCmd = 0;
            Byte[] SndBuffer = new byte[256];
            int SndCount = 0;

            // Passed by ref to PollingCmd. Only RcvBuffer and RcvCount are read afterwards, to
            // build the response text.
            ushort RcvCmd = 0;
            Byte[] RcvBuffer = new byte[256];
            int RcvCount = 0;

            // Holds each parse result in turn, then the PollingCmd code, and finally the outcome
            // derived from the card's status byte.
            int rtCode = 0;

            Byte mBlkNum = 0;//要Write寫的Block Number
            Byte[] mBlkDat = new byte[16];//要Write寫的Block

            // mKeyA, mAccCond and mKeyB are sized 6, 4 and 6 bytes, which add up to the 16 bytes
            // of mBlkDat. mKeyACount and mKeyBCount receive a count from the parser but are not
            // read again in Run.
            Byte[] mKeyA = new Byte[6];
            int mKeyACount = 0;
            Byte[] mKeyB = new Byte[6];
            int mKeyBCount = 0;

            byte[] mAccCond = new Byte[4];
            // mUserByte is never changed here, so 0 is always passed along with the four mode indexes.
            byte mUserByte = 0;


            // 清記錄欄
            this.richTextBox_Resp.Text = "";
            // Refresh repaints at once, so the box shows empty while the rest of Run executes on
            // the UI thread.
            this.richTextBox_Resp.Refresh();

            // 重新確認存取設定
            this.button_ListAllDetail_Click(null, null);

            //先轉成數字Block Num
            rtCode = LANRELIX_ISO14443A.ConvertHexStr2Byte(this.Textbox_BlockNum.Text.PadLeft(2, '0'), ref mBlkNum);
            // The preceding button_ListAllDetail_Click call ignores its sender and e, so null
            // arguments are fine there. PadLeft turns a single digit such as "5" into "05" and
            // empty text into "00". Any parser result other than 1 ends Run here.
            if (rtCode != 1)
            {
                return 0;
            }

            //先轉成數字Key A陣列
            rtCode = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(this.Textbox_KeyA.Text.PadLeft(12, '0'), ref mKeyA, ref mKeyACount);
            // Key text is left-padded to 12 hex digits, so "FFFF" becomes "00000000FFFF". The
            // box's MaxLength of 12 limits typed input to that width.
            if (rtCode != 1)
            {
                return 0;
            }

            //先轉成數字Key B陣列
            rtCode = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(this.Textbox_KeyB.Text.PadLeft(12, '0'), ref mKeyB, ref mKeyBCount);
            // A failure here also ends Run with nothing sent or logged, even though Key A already
            // parsed.
            if (rtCode != 1)
            {
                return 0;
            }

            //轉成Access Condition
            LANRELIX_ISO14443A.ASTFUNC_CONV_AccessCondition(
                (byte)this.comboBox_SectorTrailer.SelectedIndex,
                (byte)this.comboBox_DataBlock0Mode.SelectedIndex,
                (byte)this.comboBox_DataBlock1Mode.SelectedIndex,
                (byte)this.comboBox_DataBlock2Mode.SelectedIndex,
                mUserByte,
                ref mAccCond);

            //轉成BlockData DataBlock[0]~DataBlock[2],SectorTrailer[3]
            LANRELIX_ISO14443A.ASTFUNC_CONV_SectorTrailer(
                mKeyA,
                mAccCond,
                mKeyB,
                ref mBlkDat);

            //顯示資料塊的數值
            this.Textbox_SendBlockData.Text = System.BitConverter.ToString(mBlkDat, 0, 16).Replace("-", "");


            // 準備Tx Data
            LANRELIX_ISO14443A.TYPEMIFARE_A_WriteBlock_CONVTX(mBlkNum, mBlkDat, ref SndCmd, ref SndBuffer, ref SndCount);

            // 傳送接收處理
            rtCode = LANRELIX_ISO14443A.PollingCmd(SndCmd, SndBuffer, SndCount, ref RcvCmd, ref RcvBuffer, ref RcvCount);


            // Each of the five known PollingCmd codes appends one line to the log box. Any other
            // value appends nothing but still reaches the scroll below.
            switch (rtCode)
            {
                case 1://成功
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0://Reader Response> Reader could not communicate with Tag / Card
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1://Can not Read Response
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2://Tx Data Pck not correct
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3://Rx Data Pck not correct
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view. Refresh
            // repaints the box immediately.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // Only a completed transfer goes on to read RcvBuffer. Any other code is returned
            // exactly as PollingCmd gave it.
            if (rtCode != 1)
                return rtCode;

            string ResoinseStr = "";
            // Status byte 01 is the only value treated as success.
            if (RcvBuffer[0] == 0x01)
            {
                ResoinseStr = "Response> 01 - Resp OK\r\n";
                rtCode = 1;
            }
            else
            {
                // Convert.ToString with base 16 gives lowercase with no leading zero, so status
                // 0x0A becomes "a", then "A", then "0A".
                ResoinseStr = "Response> " + System.Convert.ToString(RcvBuffer[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                // Bytes 1 up to RcvCount - 1 follow the status byte. A count of 1 or less
                // shows the status alone.
                if (RcvCount > 1)
                    ResoinseStr += "Err Data> " + System.BitConverter.ToString(RcvBuffer, 1, RcvCount - 1).Replace("-", "") + "\r\n";
                // A card-side error is reported as 0, the same value as the "Can not Communicate"
                // case.
                rtCode = 0;
            }
            this.richTextBox_Resp.Text = ResoinseStr;
            this.richTextBox_Resp.Refresh();

            return rtCode;
        }
        /// <summary>
        /// Setting these selections fires SelectedIndexChanged while LANRELIX_ISO14443A is still null,
        /// so the handlers return without output. The defaults also ensure Run never casts an index
        /// of -1, which would become byte 255.
        /// </summary>
        public Form_ISO14443A_WriteSectorTrailerBlock()
        {
            InitializeComponent();
            // The sector trailer starts at index 1 and the three data blocks start at 0.
            this.comboBox_SectorTrailer.SelectedIndex = 1;
            this.comboBox_DataBlock0Mode.SelectedIndex = 0;
            this.comboBox_DataBlock1Mode.SelectedIndex = 0;
            this.comboBox_DataBlock2Mode.SelectedIndex = 0;
            // No CheckedChanged handler is wired, so toggling this checkbox only affects the next
            // detail text produced.
            this.checkBox_OriginalDetail.Checked = true;
        }
        /// <summary>
        /// Also wired to the combo box's DropDown event, so opening the list shows this selection's
        /// detail even when the index does not change. The result replaces the whole detail box.
        /// </summary>
        private void comboBox_SectorTrailer_SelectedIndexChanged(object sender, EventArgs e)
        {
            string myStr = "";
            // Selection changes fire during construction, before SetClassLANRELIX_ISO14443A has been
            // called.
            if (LANRELIX_ISO14443A == null)
                return;

            myStr = LANRELIX_ISO14443A.Announce_AccCondForSectorTrailerMode(
                        (byte)this.comboBox_SectorTrailer.SelectedIndex,
                        checkBox_OriginalDetail.Checked);
            this.textBox_Detail.Text = myStr;
        }
        /// <summary>
        /// Passes 0 as the data-block number. The handlers for blocks 1 and 2 differ only in that
        /// number and their combo box.
        /// </summary>
        private void comboBox_DataBlock0Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string myStr = "";
            if (LANRELIX_ISO14443A == null)
                return;

            myStr = LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(
                        0,//DataBlock0
                        (byte)this.comboBox_DataBlock0Mode.SelectedIndex,
                        checkBox_OriginalDetail.Checked);
            this.textBox_Detail.Text = myStr;
        }
        private void comboBox_DataBlock1Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string myStr = "";
            if (LANRELIX_ISO14443A == null)
                return;

            myStr = LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(
                        1,//DataBlock1
                        (byte)this.comboBox_DataBlock1Mode.SelectedIndex,
                        checkBox_OriginalDetail.Checked);
            this.textBox_Detail.Text = myStr;
        }
        private void comboBox_DataBlock2Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string myStr = "";
            if (LANRELIX_ISO14443A == null)
                return;

            myStr = LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(
                        2,//DataBlock2
                        (byte)this.comboBox_DataBlock2Mode.SelectedIndex,
                        checkBox_OriginalDetail.Checked);
            this.textBox_Detail.Text = myStr;
        }
        /// <summary>
        /// Concatenates the trailer detail, a dashed separator and the three data-block details,
        /// with CRLF after each block detail except the last. Run calls this with null arguments,
        /// which are never read.
        /// </summary>
        private void button_ListAllDetail_Click(object sender, EventArgs e)
        {
            string myStr = "";
            if (LANRELIX_ISO14443A == null)
                return;


            myStr += LANRELIX_ISO14443A.Announce_AccCondForSectorTrailerMode(
                        (byte)this.comboBox_SectorTrailer.SelectedIndex,
                        checkBox_OriginalDetail.Checked);

            myStr += "------------------------------------------\r\n";

            myStr += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(
                        0,//DataBlock0
                        (byte)this.comboBox_DataBlock0Mode.SelectedIndex,
                        checkBox_OriginalDetail.Checked);
            myStr += "\r\n";

            myStr += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(
                        1,//DataBlock1
                        (byte)this.comboBox_DataBlock1Mode.SelectedIndex,
                        checkBox_OriginalDetail.Checked);
            myStr += "\r\n";

            myStr += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(
                        2,//DataBlock2
                        (byte)this.comboBox_DataBlock2Mode.SelectedIndex,
                        checkBox_OriginalDetail.Checked);

            this.textBox_Detail.Text = myStr;
        }

		#region Windows Form Designer generated code
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_SendBlockData;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;

        #endregion
        /// <summary>
        /// 必需的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 丟了一個基本的清理變數。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is not assigned in InitializeComponent, so this check keeps disposal from
            // dereferencing null. The child controls are disposed through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


		#region 程式碼產生的 Designer 設計
        /// <summary>
        /// SuspendLayout and ResumeLayout bracket the setup so layout is applied once at the end.
        /// PerformLayout runs only for the two group boxes that contain further controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.label13 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_SendBlockData = new System.Windows.Forms.TextBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox_AccessCondition = new System.Windows.Forms.GroupBox();
            this.checkBox_OriginalDetail = new System.Windows.Forms.CheckBox();
            this.button_ListAllDetail = new System.Windows.Forms.Button();
            this.textBox_Detail = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_DataBlock2Mode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_DataBlock1Mode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_DataBlock0Mode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_SectorTrailer = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Textbox_KeyB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_KeyA = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_AccessCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 384);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 29;
            this.label13.Text = "Block Data";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 368);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 368);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // 
            // Textbox_SendBlockData
            // 
            this.Textbox_SendBlockData.Location = new System.Drawing.Point(16, 400);
            this.Textbox_SendBlockData.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendBlockData.MaxLength = 32;
            this.Textbox_SendBlockData.Multiline = true;
            this.Textbox_SendBlockData.Name = "Textbox_SendBlockData";
            this.Textbox_SendBlockData.ReadOnly = true;
            this.Textbox_SendBlockData.Size = new System.Drawing.Size(224, 24);
            this.Textbox_SendBlockData.TabIndex = 30;
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 440);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 63);
            this.groupBox_Resp.TabIndex = 79;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_WriteSectorTrailerBlock Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 40);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Controls.Add(this.label9);
            this.groupBox_Send.Controls.Add(this.groupBox_AccessCondition);
            this.groupBox_Send.Controls.Add(this.Textbox_KeyB);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_KeyA);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendBlockData);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 432);
            this.groupBox_Send.TabIndex = 80;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_WriteSectorTrailerBlock Cmd ";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 352);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(232, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "------------------ Convert To Block Data ------------------";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_AccessCondition
            // 
            this.groupBox_AccessCondition.Controls.Add(this.checkBox_OriginalDetail);
            this.groupBox_AccessCondition.Controls.Add(this.button_ListAllDetail);
            this.groupBox_AccessCondition.Controls.Add(this.textBox_Detail);
            this.groupBox_AccessCondition.Controls.Add(this.label8);
            this.groupBox_AccessCondition.Controls.Add(this.comboBox_DataBlock2Mode);
            this.groupBox_AccessCondition.Controls.Add(this.label7);
            this.groupBox_AccessCondition.Controls.Add(this.comboBox_DataBlock1Mode);
            this.groupBox_AccessCondition.Controls.Add(this.label6);
            this.groupBox_AccessCondition.Controls.Add(this.comboBox_DataBlock0Mode);
            this.groupBox_AccessCondition.Controls.Add(this.label5);
            this.groupBox_AccessCondition.Controls.Add(this.comboBox_SectorTrailer);
            this.groupBox_AccessCondition.Controls.Add(this.label4);
            this.groupBox_AccessCondition.Location = new System.Drawing.Point(8, 64);
            this.groupBox_AccessCondition.Name = "groupBox_AccessCondition";
            this.groupBox_AccessCondition.Size = new System.Drawing.Size(232, 288);
            this.groupBox_AccessCondition.TabIndex = 35;
            this.groupBox_AccessCondition.TabStop = false;
            this.groupBox_AccessCondition.Text = "Access Condition";
            // 
            // checkBox_OriginalDetail
            // 
            this.checkBox_OriginalDetail.AutoSize = true;
            this.checkBox_OriginalDetail.Location = new System.Drawing.Point(72, 112);
            this.checkBox_OriginalDetail.Name = "checkBox_OriginalDetail";
            this.checkBox_OriginalDetail.Size = new System.Drawing.Size(61, 17);
            this.checkBox_OriginalDetail.TabIndex = 11;
            this.checkBox_OriginalDetail.Text = "Original";
            this.checkBox_OriginalDetail.UseVisualStyleBackColor = true;
            // 
            // button_ListAllDetail
            // 
            this.button_ListAllDetail.Location = new System.Drawing.Point(136, 112);
            this.button_ListAllDetail.Name = "button_ListAllDetail";
            this.button_ListAllDetail.Size = new System.Drawing.Size(80, 24);
            this.button_ListAllDetail.TabIndex = 10;
            this.button_ListAllDetail.Text = "List All Detail";
            this.button_ListAllDetail.UseVisualStyleBackColor = true;
            this.button_ListAllDetail.Click += new System.EventHandler(this.button_ListAllDetail_Click);
            // 
            // textBox_Detail
            // 
            this.textBox_Detail.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Detail.Location = new System.Drawing.Point(8, 136);
            this.textBox_Detail.Multiline = true;
            this.textBox_Detail.Name = "textBox_Detail";
            this.textBox_Detail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Detail.Size = new System.Drawing.Size(216, 144);
            this.textBox_Detail.TabIndex = 9;
            this.textBox_Detail.WordWrap = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Detail";
            // 
            // comboBox_DataBlock2Mode
            // 
            this.comboBox_DataBlock2Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataBlock2Mode.FormattingEnabled = true;
            this.comboBox_DataBlock2Mode.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.comboBox_DataBlock2Mode.Location = new System.Drawing.Point(168, 88);
            this.comboBox_DataBlock2Mode.Name = "comboBox_DataBlock2Mode";
            this.comboBox_DataBlock2Mode.Size = new System.Drawing.Size(48, 21);
            this.comboBox_DataBlock2Mode.TabIndex = 6;
            this.comboBox_DataBlock2Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataBlock2Mode_SelectedIndexChanged);
            this.comboBox_DataBlock2Mode.DropDown += new System.EventHandler(this.comboBox_DataBlock2Mode_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "For DataBlock 2";
            // 
            // comboBox_DataBlock1Mode
            // 
            this.comboBox_DataBlock1Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataBlock1Mode.FormattingEnabled = true;
            this.comboBox_DataBlock1Mode.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.comboBox_DataBlock1Mode.Location = new System.Drawing.Point(168, 64);
            this.comboBox_DataBlock1Mode.Name = "comboBox_DataBlock1Mode";
            this.comboBox_DataBlock1Mode.Size = new System.Drawing.Size(48, 21);
            this.comboBox_DataBlock1Mode.TabIndex = 4;
            this.comboBox_DataBlock1Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataBlock1Mode_SelectedIndexChanged);
            this.comboBox_DataBlock1Mode.DropDown += new System.EventHandler(this.comboBox_DataBlock1Mode_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "For DataBlock 1";
            // 
            // comboBox_DataBlock0Mode
            // 
            this.comboBox_DataBlock0Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataBlock0Mode.FormattingEnabled = true;
            this.comboBox_DataBlock0Mode.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.comboBox_DataBlock0Mode.Location = new System.Drawing.Point(168, 40);
            this.comboBox_DataBlock0Mode.Name = "comboBox_DataBlock0Mode";
            this.comboBox_DataBlock0Mode.Size = new System.Drawing.Size(48, 21);
            this.comboBox_DataBlock0Mode.TabIndex = 2;
            this.comboBox_DataBlock0Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataBlock0Mode_SelectedIndexChanged);
            this.comboBox_DataBlock0Mode.DropDown += new System.EventHandler(this.comboBox_DataBlock0Mode_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "For DataBlock 0";
            // 
            // comboBox_SectorTrailer
            // 
            this.comboBox_SectorTrailer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SectorTrailer.FormattingEnabled = true;
            this.comboBox_SectorTrailer.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.comboBox_SectorTrailer.Location = new System.Drawing.Point(168, 16);
            this.comboBox_SectorTrailer.Name = "comboBox_SectorTrailer";
            this.comboBox_SectorTrailer.Size = new System.Drawing.Size(48, 21);
            this.comboBox_SectorTrailer.TabIndex = 0;
            this.comboBox_SectorTrailer.SelectedIndexChanged += new System.EventHandler(this.comboBox_SectorTrailer_SelectedIndexChanged);
            this.comboBox_SectorTrailer.DropDown += new System.EventHandler(this.comboBox_SectorTrailer_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "For Sector Trailer (DataBlock3)";
            // 
            // Textbox_KeyB
            // 
            this.Textbox_KeyB.Location = new System.Drawing.Point(112, 40);
            this.Textbox_KeyB.MaxLength = 12;
            this.Textbox_KeyB.Name = "Textbox_KeyB";
            this.Textbox_KeyB.Size = new System.Drawing.Size(96, 20);
            this.Textbox_KeyB.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Key B";
            // 
            // Textbox_KeyA
            // 
            this.Textbox_KeyA.Location = new System.Drawing.Point(112, 16);
            this.Textbox_KeyA.MaxLength = 12;
            this.Textbox_KeyA.Name = "Textbox_KeyA";
            this.Textbox_KeyA.Size = new System.Drawing.Size(96, 20);
            this.Textbox_KeyA.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Key A";
            // 
            // Form_ISO14443A_WriteSectorTrailerBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_WriteSectorTrailerBlock";
            this.Text = "Form_ISO14443A_WriteSectorTrailerBlock";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_AccessCondition.ResumeLayout(false);
            this.groupBox_AccessCondition.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        private System.Windows.Forms.GroupBox groupBox_AccessCondition;
        private System.Windows.Forms.TextBox Textbox_KeyB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Textbox_KeyA;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Each of the four combo boxes holds the items "0" to "7" in DropDownList style.
        /// SelectedIndex therefore matches the shown digit and, once set, stays within 0 to 7,
        /// which keeps the byte casts in range.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SectorTrailer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_DataBlock2Mode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_DataBlock1Mode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_DataBlock0Mode;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Shared by all four combo handlers and the List All Detail button, so whichever ran last
        /// decides its content.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Detail;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button_ListAllDetail;
        /// <summary>
        /// Its Checked value is read at every detail call and passed as the last argument.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_OriginalDetail;
    }
}
