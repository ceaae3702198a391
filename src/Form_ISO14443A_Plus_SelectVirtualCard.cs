/*
 * Sends one select-virtual-card command through the shared ClassLANRELIX_ISO14443A helper and
 * shows the reply. Run reads the UID, PICCaps and key text boxes as hex and has the helper build a
 * TX packet from them. It sends that packet with PollingCmd and logs the link result to the
 * helper's TextBoxLog. It then writes the reply status, and any extra bytes on error, into
 * richTextBox_Resp. The helper does the conversion, packet building and polling, so the setter
 * must run before Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Plus_SelectVirtualCard : Form
    {
        /// <summary>
        /// Must be called before Run. Until then LANRELIX_ISO14443A is null, and Run throws on its first
        /// use of it.
        /// </summary>
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        public int Run()
        {
            UInt16 m_rTxCmd = 0;
            byte[] m_rTxBuff = new byte[256];
            int m_rTxPackLen = 0;

            UInt16 m_rRxCmd = 0;
            byte[] m_rRxBuff = new byte[256];
            int m_rRxPackLen = 0;

            int RetVal;
            byte[] tmpUID = new byte[7];
            int UIDLength = 0;

            byte[] tmpPICCaps = new byte[2];
            int PiccCapsLength = 0;

            byte[] tmpSelectVCKey = new byte[16];
            int SelectVCKeyLength = 0;

            // Clearing and refreshing first keeps an earlier reply from showing while this command
            // runs or after an early return.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Short input is zero-padded on the left to at least 8 hex digits, so "1A2B" becomes
            // "00001A2B". The UIDLength returned here is what the packet builder receives. A
            // result of 0 or -1 ends Run with 0 before anything is sent.
            RetVal = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_UID.Text.PadLeft(8, '0'), ref tmpUID, ref UIDLength);
            if (RetVal == 0) { return 0; }
            if (RetVal == -1) { return 0; }

            // Padded to at least 2 digits, so "5" becomes "05".
            RetVal = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_PICCaps.Text.PadLeft(2, '0'), ref tmpPICCaps, ref PiccCapsLength);
            if (RetVal == 0) { return 0; }
            if (RetVal == -1) { return 0; }

            // Padding only brings the key to 8 digits. Longer text, up to the box's 32-character
            // limit, passes as typed.
            RetVal = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SelectVCKey.Text.PadLeft(8, '0'), ref tmpSelectVCKey, ref SelectVCKeyLength);
            if (RetVal == 0) { return 0; }
            if (RetVal == -1) { return 0; }

            LANRELIX_ISO14443A.TYPEMIFAREPLUS_A_SelectVirtualCard_CONVTX(tmpSelectVCKey, tmpPICCaps, UIDLength, tmpUID, ref m_rTxCmd, ref m_rTxBuff, ref m_rTxPackLen);

            // Result codes 1 down to -3 each get a log line. Any other code logs nothing, but
            // still ends Run below.
            RetVal = LANRELIX_ISO14443A.PollingCmd(m_rTxCmd, m_rTxBuff, m_rTxPackLen, ref m_rRxCmd, ref m_rRxBuff, ref m_rRxPackLen);
            switch (RetVal)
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
                default:
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            if (RetVal != 1) { return RetVal; }//通信沒成功就返回

            string b = "";
            // The first reply byte is the status, and 1 means success. Any other value is shown as
            // two upper-case hex digits, followed by the remaining bytes joined without dashes.
            // For example, bytes 0F 02 with length 2 give "0F - Resp Err" and "Err Data> 02".
            if (m_rRxBuff[0] == 1)
            {
                b += "Response> 01 - Resp OK\r\n";
                RetVal = 1;
            }
            else
            {
                b += "Response> " + Convert.ToString(m_rRxBuff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (m_rRxPackLen > 1)
                {
                    b += "Err Data> " + BitConverter.ToString(m_rRxBuff, 1, m_rRxPackLen - 1).Replace("-", "") + "\r\n";
                }
                RetVal = 0;
            }

            richTextBox_Resp.Text = b;
            richTextBox_Resp.Refresh();

            // A result of 0 can mean bad hex input, a PollingCmd result of 0, or an error status
            // in the reply.
            return RetVal;

        }

        #region Class Init
        public Form_ISO14443A_Plus_SelectVirtualCard()
        {
            InitializeComponent();
        }
        #endregion
       
    }
}
