/*
 * Reads a block number and up to 16 bytes of block data as hex text, has the shared
 * ClassLANRELIX_ISO14443A object build a command frame from them, sends it with PollingCmd and
 * shows the reply. The transport status goes to the shared TextBoxLog, while the card's reply code
 * and any error bytes go to this panel's own response box. SetClassLANRELIX_ISO14443A must be
 * called before Run, which uses that object for parsing, frame building, the exchange and logging.
 */
using System;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Plus_WritePerso : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null until SetClassLANRELIX_ISO14443A is called; Run dereferences it on its first parse,
        /// so calling Run earlier throws NullReferenceException.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_Plus_WritePerso()
        {
            InitializeComponent();
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 0 for unparsable hex input, PollingCmd's own status when that is not 1, and
        /// otherwise 1 for reply code 0x01 and 0 for anything else.
        /// </summary>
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
            System.String BNr;
            System.Byte[] BNrBytes = new System.Byte[2];
            System.Int32 BNrLen = 0;
            System.Byte[] SendBlockData = new System.Byte[16];
            System.Int32 SendBlockDataBytes = 0;

            // The response box is cleared and repainted first, so a failed parse or exchange
            // leaves it empty rather than showing the previous result.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The block number is 2 bytes, padded to 4 hex digits, e.g. "9000" or "4000".
            BNr = Textbox_BNr.Text.PadLeft(4, '0');
            // BNrBytes only proves that the padded text is valid hex; the frame builder receives
            // the padded string BNr, not these bytes.
            Status = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(BNr, ref BNrBytes, ref BNrLen);
            if (Status != 1) return 0;

            // The text box caps input at 32 hex digits, which fills at most the 16-byte buffer;
            // the builder gets the whole buffer, and SendBlockDataBytes is not passed on.
            Status = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendBlockData.Text, ref SendBlockData, ref SendBlockDataBytes);
            if (Status != 1) return 0;

            Layer4Cmd = 0;
            if (checkBox_Layer4Cmd.Checked)
            { Layer4Cmd = 1; }

            LANRELIX_ISO14443A.TYPEMIFAREPLUS_A_WritePerso_CONVTX(BNr, SendBlockData, Layer4Cmd, ref TxCmd, ref TxDataArray, ref TxDataLen);

            Status = LANRELIX_ISO14443A.PollingCmd(TxCmd, TxDataArray, TxDataLen, ref RxCmd, ref RxDataArray, ref RxDataLen);

            // Codes other than the five listed add nothing to the log, but the log still scrolls
            // and Run still returns that code.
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
            // Putting the caret at the end and scrolling to it keeps the newest log line in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh(); 

            if (Status != 1)
            { return Status; }

            StrResp = "";
            if (RxDataArray[0] == 0x01)
            {
                StrResp = "Response> 01 - Resp OK\r\n";
                Status = 1;
            }
            else
            {
                // Example: reply bytes 0A 12 34 with RxDataLen 3 give "Response> 0A - Resp Err"
                // and "Err Data> 1234"; a one-byte reply gets no Err Data line.
                StrResp = "Response> " + Convert.ToString(RxDataArray[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxDataLen > 1)
                {
                    StrResp += "Err Data> " + BitConverter.ToString(RxDataArray, 1, RxDataLen - 1).Replace("-", "") + "\r\n";
                }
                Status = 0;
            }

            richTextBox_Resp.Text = StrResp;
            richTextBox_Resp.Refresh();
            
            return Status;
        }
    }
}
