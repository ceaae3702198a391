/*
 * Sends a hex frame typed by the user as an ISO 15693 transparent command without CRC and shows
 * the status byte that comes back. Run parses the TxRF text into bytes, has the shared
 * LANRELIX_ISO15693 object build a command from them and the chosen timeout, polls the device,
 * logs the transport result, then decodes the response. SetClassLANRELIX_ISO15693 must be called
 * before Run, because Run uses that object throughout.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_TransparentWithoutCRC : System.Windows.Forms.Form
    {
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            this.LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        public int Run()
        {
            ushort usCmdCode = 0;
            byte[] CmdData = new byte[256];
            int iCmdLen = 0;
            ushort usRespCode = 0;
            byte[] RespData2 = new byte[256];
            int iRespLen = 0;

            int iret;

            byte[] TxBuffer = new byte[100];
            int TxLen = 0;

            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.Refresh();

            // Spaces are removed first, so "01 02" and "0102" parse the same way. A result of 0 or
            // -1 makes Run return 0 before anything is sent.
            iret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(this.Textbox_TxRF.Text.Replace(" ", ""), ref TxBuffer, ref TxLen);
            if (0 == iret)
            {
                return 0;
            }
            else if (-1 == iret)
            {
                return 0;
            }

            // The combo box index is cast straight to TimeOutMode, so the item order must match
            // that enum; index 0 is "PreviousSetting".
            LANRELIX_ISO15693.TYPESPC_TransparentWithoutCRC_CONVTX((ClassLANRELIX_ISO15693.TimeOutMode)this.Combobox_TimeoutMode.SelectedIndex,
                TxBuffer, (byte)TxLen, ref usCmdCode, ref CmdData, ref iCmdLen);

            iret = LANRELIX_ISO15693.PollingCmd(usCmdCode, CmdData, iCmdLen, ref usRespCode, ref RespData2, ref iRespLen);
            switch (iret)
            {
                case 1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                    break;
                case -1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                    break;
            }
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Any result other than 1 is returned unchanged, so callers see the negative transport
            // codes as well.
            if (iret != 1)
            {
                return iret;
            }

            string strTemp = "";

            if (RespData2[0] == 0x01)
            {
                strTemp = "Response> 01 - Resp OK" + "\r\n";
                iret = 1;
            }
            else
            {
                // For example, a status byte of 0x0A is shown as "0A", and any bytes after it are
                // printed as one unbroken hex run.
                strTemp = "Response> " + Convert.ToString(RespData2[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                if (iRespLen > 1)
                {
                    strTemp += "Err Data> " + BitConverter.ToString(RespData2, 1, iRespLen - 1).Replace("-", "") + "\r\n";
                }
                iret = 0;
            }

            this.richTextBox_Resp.Text = strTemp;
            this.richTextBox_Resp.Refresh();

            return iret;
        }

        public Form_ISO15693_TransparentWithoutCRC()
        {
            InitializeComponent();

            // Preselects "PreviousSetting" so that Run never casts an index of -1.
            this.Combobox_TimeoutMode.SelectedIndex = 0;
        }
    }
}
