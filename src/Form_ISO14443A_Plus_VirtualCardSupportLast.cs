/*
 * Lets the user enter an installation identifier, two virtual-card polling keys and optional
 * PcdCaps as hex text, then sends them in one command and shows the parsed reply. The caller must
 * first hand over the shared ClassLANRELIX_ISO14443A object with SetClassLANRELIX_ISO14443A, since
 * Run relies on it for hex conversion, frame building, the exchange and the shared log box. Run
 * returns 1 on an OK reply, 0 on bad input or an error reply, and other transport codes unchanged.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Plus_VirtualCardSupportLast : Form
    {
        public Form_ISO14443A_Plus_VirtualCardSupportLast()
        {
            InitializeComponent();

            // Starts in the same state the CheckedChanged handler gives an unchecked box, so the
            // PcdCaps field is locked until the user opts in.
            checkBox_UsePcdCaps.Checked = false;
            Textbox_PcdCaps.Enabled = false; 
        }

        /// <summary>
        /// Stays null until SetClassLANRELIX_ISO14443A is called, so calling Run earlier would fail
        /// on the first conversion.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;

        }

        public int Run()
        {
            ushort Send_Cmd = 0;
            // Receives the frame built by TYPEMIFAREPLUS_A_VirtualCardSupportLast_CONVTX, which
            // PollingCmd then sends with its length.
            byte[] Send_Byte = new byte[256];
            int Send_Byte_Length = 0;

            ushort Recv_Cmd = 0;
            byte[] Recv_Byte = new byte[256];
            int Recv_Byte_Length = 0;

            int nRet;

            byte[] IID_Byte = new byte[16];
            int IID_Byte_Length = 0;

            byte[] SCKENC_Byte = new byte[16];
            int SCKENC_Byte_Length = 0;

            byte[] SCKMAC_Byte = new byte[16];
            int SCKMAC_Byte_Length = 0;

            // Filled only when PcdCaps is checked; otherwise its length stays 0 and that zero
            // length is passed to the frame builder.
            byte[] PcdCaps_Byte = new byte[3];
            int PcdCaps_Byte_Length = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();


            // PadLeft only lengthens short text, so "1" becomes "00000001" while 32 hex characters
            // pass unchanged; a result of 0 or -1 from the conversion quietly ends Run with 0.
            nRet = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_IID.Text.PadLeft(8, '0'), ref IID_Byte, ref IID_Byte_Length);
            if (nRet == 0) return (0);
            if (nRet == -1) return (0);

            nRet = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_VCMacKey.Text.PadLeft(8, '0'), ref SCKMAC_Byte, ref SCKMAC_Byte_Length);
            if (nRet == 0) return (0);
            if (nRet == -1) return (0);

            nRet = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_VCEncKey.Text.PadLeft(8, '0'), ref SCKENC_Byte, ref SCKENC_Byte_Length);
            if (nRet == 0) return (0);
            if (nRet == -1) return (0);

            if (checkBox_UsePcdCaps.Checked)
            {
                Textbox_PcdCaps.Enabled = false;
                nRet = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_PcdCaps.Text.PadLeft(6, '0'), ref PcdCaps_Byte, ref PcdCaps_Byte_Length);
                if (nRet == 0) return (0);
                if (nRet == -1) return (0);

            }

            // The ENC key comes before the MAC key here, although the fields are read in the
            // opposite order.
            LANRELIX_ISO14443A.TYPEMIFAREPLUS_A_VirtualCardSupportLast_CONVTX(
                IID_Byte, SCKENC_Byte, SCKMAC_Byte, PcdCaps_Byte_Length , PcdCaps_Byte, 
                ref Send_Cmd, ref Send_Byte, ref Send_Byte_Length);
            nRet = LANRELIX_ISO14443A.PollingCmd(Send_Cmd, Send_Byte, Send_Byte_Length, ref Recv_Cmd, ref Recv_Byte, ref Recv_Byte_Length);


            // Results outside these five codes add nothing to the log but are still returned
            // below.
            switch (nRet)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!" + "\r\n"; ;
                    break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                    break;

            }
            // Moves the caret to the end of the shared log and scrolls to it, so the newest line
            // stays visible.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            if (nRet != 1)
            {
                return (nRet);
            }

            string strResp;

            strResp = "";
            // An OK reply is laid out as status byte, two capability bytes, then the UID starting
            // at offset 3.
            if (Recv_Byte[0] == 0x01) //RespOK
            {
                strResp = "Response" + "> " + "01" + " - Resp OK" + "\r\n";


                strResp = strResp + "PICC capabilities" + "> " + BitConverter.ToString(Recv_Byte, 1, 2).Replace("-", "") + "\r\n";
                // 7 bytes is 1 + 2 + 4, a 4-byte UID, and 10 bytes is 1 + 2 + 7, a 7-byte UID; any
                // other length shows every byte after offset 2.
                if (Recv_Byte_Length == 7)
                {
                    strResp = strResp + "(UID 4 Bytes)" + "\r\n";
                    strResp = strResp + "UID" + "> " + BitConverter.ToString(Recv_Byte, 3, 4).Replace("-", "") + "\r\n";
                }
                else if (Recv_Byte_Length == 10)
                {
                    strResp = strResp + "(UID 7 Bytes)" + "\r\n";
                    strResp = strResp + "UID" + "> " + BitConverter.ToString(Recv_Byte, 3, 7).Replace("-", "") + "\r\n";
                }
                else
                {
                    strResp = strResp + "(Indefinite UID length " + ")" + "\r\n";
                    strResp = strResp + "UID" + "> " + BitConverter.ToString(Recv_Byte, 3, Recv_Byte_Length - 3).Replace("-", "") + "\r\n";
                }
                nRet = 1;
            }
            else //RespErr
            {
                // Prints the status as two uppercase hex digits, so 0x0A shows as "0A".
                strResp = "Response" + "> " + Convert.ToString(Recv_Byte[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";

                if (Recv_Byte_Length > 1)
                {
                    strResp = strResp + "Err Data" + "> " + BitConverter.ToString(Recv_Byte, 1, Recv_Byte_Length - 1).Replace("-", "") + "\r\n";
                }
                nRet = 0;
            }

            richTextBox_Resp.Text = strResp;
            richTextBox_Resp.Refresh();

            return (nRet);
        }

        private void checkBox_UsePcdCaps_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_UsePcdCaps.Checked)
            {
                Textbox_PcdCaps.Enabled = true; 
            }
            else
            {
                Textbox_PcdCaps.Enabled = false; 
            }
        }


    }

}
