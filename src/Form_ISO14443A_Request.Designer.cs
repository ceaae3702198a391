using System;

namespace WindowsApplication1
{
    partial class Form_ISO14443A_Request
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;



        // 此方法設定 LANRELIX_ISO14443A 類別， 使 Control 與 Class 能同步操作 Reader Dev Functions.
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }


        // 此為 ISO14443A Request Control 的Run 函式
        public int Run()
        {
            // 宣告 Send 與 Receive 所需的部份字串陣列 與 資料長度變數.
            ushort TxCmd = 0x0000;
            byte[] TxDataPck = new byte[256] ;
            int TxDataLen = 0x0000;
            ushort RxCmd = 0x0000;
            byte[] RxDataPck = new byte[256];
            int RxDataLen = 0;

            // 宣告 函式執行時 回傳的變數
            int RetVal;


            // 清空此Control 的 Response 看窗
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.Refresh();


            
            // 建立 ISO14443A Request Command ， 內部沒什麼變數可以改(自動將常態型的命令轉換成 系統型的格式).
            LANRELIX_ISO14443A.TYPESTD_A_Request_CONVTX(ref TxCmd, ref TxDataPck, ref TxDataLen);


            // 將剛剛建立好的 ISO14443A Request 格式命令 送出，並接收到 Response 字串陣列.
            // 也錄下傳送 與 接收 資料的長度
            RetVal = LANRELIX_ISO14443A.PollingCmd(TxCmd, TxDataPck, TxDataLen, ref RxCmd, ref RxDataPck, ref RxDataLen);
            
            // 根據收送的過程，訂出 log string.
            switch(RetVal)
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
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            if (RetVal != 1) // 如果收送方式有錯的話，直接回傳.
            {
                return (RetVal);
            }


            // 分析 response 的結果
            string DataStr2UI;
            DataStr2UI = "";
            if (RxDataPck[0] == 0x01)
            {
                byte[] ATQA;
                ClassLANRELIX_ISO14443A.UIDSize UIDSize;
                byte BitFrameAnti;

                ATQA = new byte[2];

                RetVal = this.LANRELIX_ISO14443A.TYPESTD_A_Request_CONVRX_OK(RxDataPck, RxDataLen, ref ATQA);
                if (RetVal == 1)
                {
                    UIDSize = ClassLANRELIX_ISO14443A.UIDSize.SingleLvl;
                    BitFrameAnti = 0x00;
                    DataStr2UI = "Response> 01 - Resp OK\r\n";
                    DataStr2UI += "ATQA> " + BitConverter.ToString(ATQA, 0, 2).Replace("-", "") + " - ";
                    LANRELIX_ISO14443A.ASTFUNC_CONV_ATQA(ATQA, ref UIDSize, ref BitFrameAnti);
                    DataStr2UI += "UIDSize = " + UIDSize.ToString() + " , ";
                    DataStr2UI += "BitFrameAnti = " + Convert.ToString(BitFrameAnti, 16).ToUpper().PadLeft(2, '0');
                    DataStr2UI += "\r\n";
                    RetVal = 1;
                }
                else
                {
                    DataStr2UI = "Response> 01 - Resp OK\r\n";
                    DataStr2UI += "But Wrong Data format\r\n";
                    RetVal = 0;
                }
            }
            else
            {
                DataStr2UI = "Response> " + Convert.ToString(RxDataPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxDataLen > 1)
                {
                    DataStr2UI += "Err Data> " + BitConverter.ToString(RxDataPck, 1, RxDataLen - 1).Replace("-", "") + "\r\n";
                }
                RetVal = 0;
            }
            this.richTextBox_Resp.Text = DataStr2UI;
            this.richTextBox_Resp.Refresh();

            return (RetVal);
        }


        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置的話為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改此方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox_Resp.SuspendLayout();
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
            this.groupBox_Resp.TabIndex = 69;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Request Cmd Response";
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
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 70;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Request Cmd ";
            // 
            // Form_ISO14443A_Request
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Request";
            this.Text = "Form_ISO14443A_Request";
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
    }
}
