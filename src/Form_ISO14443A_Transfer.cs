/*
 * Sends one block-numbered command to an ISO14443A card through a shared helper object and shows
 * the card's reply in the response box. The helper must be set with SetClassLANRELIX_ISO14443A
 * before Run is called. Run parses the block number, has the helper build and poll the frame, logs
 * the link outcome to the helper's log box, then decodes the reply's first byte.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Transfer : Form
    {
        /// <summary>
        /// Supplies hex parsing, frame building, polling and the log text box; it stays null until
        /// the setter runs.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_Transfer()
        {
            InitializeComponent();
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }


        /// <summary>
        /// Returns 0 if the block number does not parse, the polling result if the link failed,
        /// else 1 when the card accepted and 0 when it rejected. SetClassLANRELIX_ISO14443A must be
        /// called first.
        /// </summary>
        public int Run()
        {
            ushort CxSend = 0;
            byte[] TxData = new byte[256];
            int TxDataLen = 0;

            ushort CxReceive = 0;
            byte[] RxData = new byte[256];
            int RxDataLen = 0;

            Int32 Result = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            byte BlockNum = 0x00;
            // PadLeft turns "A" into "0A" and empty text into "00"; the box's MaxLength of 2 keeps
            // input to one byte.
            Result = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum);
            if (Result != 1)
            {
                return 0;
            }

            LANRELIX_ISO14443A.TYPEMIFARE_A_Transfer_CONVTX(BlockNum, ref CxSend, ref TxData, ref TxDataLen);

            Result = LANRELIX_ISO14443A.PollingCmd(CxSend, TxData, TxDataLen,
                ref CxReceive, ref RxData, ref RxDataLen);
            // Values not listed add no log line, but they still end Run below because they are not
            // 1.
            switch (Result)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            // Moving the caret to the end scrolls the newest log line into view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            if (Result != 1)
            {
                return Result;
            }

            string DisplayMessage = "";

            // The first reply byte is the status. For example, reply {0x04, 0xAB} with RxDataLen 2
            // shows "04 - Resp Err" and then "Err Data> AB".
            if (RxData[0] == 0x01)
            {
                DisplayMessage += "Response> 01 - Resp OK\r\n";
                Result = 1;
            }
            else
            {
                DisplayMessage += "Response> " + Convert.ToString(RxData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxDataLen > 1)
                {
                    // Bytes after the status are printed as hex with the dashes removed.
                    DisplayMessage += "Err Data> " + BitConverter.ToString(RxData, 1, RxDataLen - 1).Replace("-", "") + "\r\n";
                }
                Result = 0;
            }


            richTextBox_Resp.Text = DisplayMessage;
            richTextBox_Resp.Refresh();

            return Result;
        }
    }
}
