/*
 * Sends an ISO 14443A halt command, which takes no user input, and reports the outcome. Run has
 * the ClassLANRELIX_ISO14443A object build the frame, exchanges it with PollingCmd, and appends
 * the transfer result to that object's TextBoxLog. It then writes the reader's status byte, plus
 * any trailing error bytes, to richTextBox_Resp. It returns 1 only for a good transfer with status
 * 0x01.
 */
using System;
using System.Windows.Forms;


namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Halt : Form
    {
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A = null;

        /// <summary>
        /// Must be called before Run, which uses LANRELIX_ISO14443A without a null check.
        /// </summary>
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
        public int Run()
        {
            ushort pusTX_IDcode = 0;
            byte[] pbyTXData = new byte[256];
            int piTXLen = 0;

            ushort pusRX_IDcode = 0;
            byte[] pbyRXData = new byte[256];
            int piRXLen = 0;
            int ret = 1;
            string temp_str;

            // Cleared and repainted immediately so an old reply does not stay visible during the
            // blocking exchange.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            this.LANRELIX_ISO14443A.TYPESTD_A_Halt_CONVTX(ref pusTX_IDcode, ref pbyTXData, ref piTXLen);
            ret = this.LANRELIX_ISO14443A.PollingCmd(pusTX_IDcode, pbyTXData, piTXLen, ref pusRX_IDcode, ref pbyRXData, ref piRXLen);
            // Codes other than 1, 0, -1, -2 and -3 log nothing but are still returned.
            switch (ret)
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

            // On a failed transfer the code is returned directly and the response box stays empty.
            if (ret != 1)
            { return ret; }
            temp_str = "";
            if (pbyRXData[0] == 0x01)
            {
                temp_str = "Response> 01 - Resp OK\r\n";
                ret = 1;
            }
            else
            {
                // Two uppercase hex digits, so 0x0A prints "0A". Bytes 1 to piRXLen-1 follow as
                // error data.
                temp_str = "Response> " + Convert.ToString(pbyRXData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (piRXLen > 1) { temp_str += "Err Data> " + BitConverter.ToString(pbyRXData, 1, piRXLen - 1).Replace("-", "") + "\r\n"; }
                ret = 0;
            }
            richTextBox_Resp.Text = temp_str;
            richTextBox_Resp.Refresh();
            return ret;
        }

        public Form_ISO14443A_Halt()
        {
            InitializeComponent();
        }

    }
}
