/*
 * Sends one command built by TYPEMIFAREPLUS_A_CommitPerso_CONVTX and shows the reader's answer.
 * SetClassLANRELIX_ISO14443A must be called before Run, which then builds the frame, exchanges it
 * with PollingCmd, logs the link status to the shared log box and decodes the first response byte
 * into the local rich text box.
 */
using System;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Plus_CommitPerso : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null until SetClassLANRELIX_ISO14443A assigns it. Run dereferences it without a check,
        /// so calling Run first throws.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_Plus_CommitPerso()
        {
            InitializeComponent();
        }
        
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
        
        public int Run()
        {
            System.UInt16 TxCmd = 0x0000;
            System.Byte[] TxDataArray = new System.Byte[256];
            System.Int32 TxDataLen = 0;

            System.UInt16 RxCmd = 0x0000;
            System.Byte[] RxDataArray = new System.Byte[256];
            System.Int32 RxDataLen = 0;

            System.Int32 Status;
            System.String StrResp;
            System.Byte Layer4Cmd;

            // full clear 
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The check box becomes a 0/1 flag for the frame builder.
            Layer4Cmd = 0;
            if (checkBox_Layer4Cmd.Checked)
            { Layer4Cmd = 1; }

            // The builder fills TxCmd, TxDataArray and TxDataLen through ref.
            LANRELIX_ISO14443A.TYPEMIFAREPLUS_A_CommitPerso_CONVTX(Layer4Cmd, ref TxCmd, ref TxDataArray, ref TxDataLen);

            Status = LANRELIX_ISO14443A.PollingCmd(TxCmd, TxDataArray, TxDataLen, ref RxCmd, ref RxDataArray, ref RxDataLen);

            // Only the codes 1 to -3 are logged. Any other status adds nothing to the log but
            // still ends the run below.
            switch (Status)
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
            // Moving the caret to the end and scrolling keeps the newest log line visible.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh(); 

            // On a failed exchange the PollingCmd status is returned as is, and the rich text box
            // stays cleared.
            if (Status != 1)
            { return Status; }

            StrResp = "";
            // The first byte 0x01 means success. For RxDataArray {0x0A, 0x12, 0x34} with RxDataLen
            // 3, the box shows "Response> 0A - Resp Err" and then "Err Data> 1234".
            if (RxDataArray[0] == 0x01)
            {
                StrResp = "Response> 01 - Resp OK\r\n";
                Status = 1;
            }
            else
            {
                StrResp = "Response> " + Convert.ToString(RxDataArray[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxDataLen > 1)
                {
                    StrResp += "Err Data> " + BitConverter.ToString(RxDataArray, 1, RxDataLen - 1).Replace("-", "") + "\r\n";
                }
                Status = 0;
            }

            richTextBox_Resp.Text = StrResp;
            richTextBox_Resp.Refresh();
            
            // The value is 1 or 0 from the response byte, or a PollingCmd failure code returned
            // earlier.
            return Status;
        }
    }
}
