using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Plus_ProximityCheck : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO14443A before Run is called.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_Plus_ProximityCheck()
        {
            InitializeComponent();
            Combobox_Iteration.SelectedIndex = 0;
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 1 when the card answers 01, and 0 on bad input or an error reply. Otherwise it
        /// returns the failing PollingCmd code.
        /// </summary>
        public int Run()
        {
            ushort txCmd = 0;
            byte[] txbuff = new byte[256];
            int index = 0;
            ushort rxCmd = 0;
            byte[] rxbuff = new byte[256];
            int rxDataLen = 0;

            int result;
            byte[] PCKey = new byte[16];
            int len = 0;
            byte UseKmac = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            result = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_PCKey.Text.PadLeft(8, '0'), ref PCKey, ref len);
            if (result == 0)
                return 0;
            if (result == (-1))
                return 0;

            // 0x01 uses the Kmac of the authentication, 0x00 the PCD key typed here.
            if (checkBox_UseKmac.Checked)
                UseKmac = 1;

            LANRELIX_ISO14443A.TYPEMIFAREPLUS_A_ProximityCheck_CONVTX((string)Combobox_Iteration.SelectedItem, UseKmac, PCKey, ref txCmd, ref txbuff, ref index);

            result = LANRELIX_ISO14443A.PollingCmd(txCmd, txbuff, index, ref rxCmd, ref rxbuff, ref rxDataLen);
            switch (result)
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
            if (result != 1)
                return result;

            String Temp;
            Temp = "";
            if (rxbuff[0] == 0x01)
            {
                Temp = "Response> 01 - Resp OK\r\n";
                result = 1;
            }
            else
            {
                Temp = "Response> " + Convert.ToString(rxbuff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (rxDataLen > 1)
                    Temp += "Err Data> " + BitConverter.ToString(rxbuff, 1, rxDataLen - 1).Replace("-", "") + "\r\n";
                result = 0;
            }
            richTextBox_Resp.Text = Temp;
            richTextBox_Resp.Refresh();
            return result;
        }
    }
}
