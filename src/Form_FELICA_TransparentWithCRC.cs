/*
 * Sends arbitrary hex bytes through the reader as a FeliCa transparent command with a chosen
 * timeout and reports the reader's status. SetClassLANRELIX_FELICA must supply the protocol object
 * first. Run parses Textbox_TxRF, has the object encode the frame, and exchanges it via
 * PollingCmd. It then logs the transfer outcome to the shared TextBoxLog and writes the status to
 * richTextBox_Resp.
 */
namespace WindowsApplication1
{
    using System;
    using System.Windows.Forms;







    public partial class Form_FELICA_TransparentWithCRC : Form
    {
        private ClassLANRELIX_FELICA LANRELIX_FELICA = null;

        public void SetClassLANRELIX_FELICA(ClassLANRELIX_FELICA myLANRELIX_FELICA)
        {
            this.LANRELIX_FELICA = myLANRELIX_FELICA;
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

            int iTx_RF_len = 0;
            byte[] pbTx_RF = new byte[100];

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Spaces are stripped first, so "01 02 03" parses as three bytes. A result of 0 or -1
            // aborts with 0 before anything is sent.
            ret = this.LANRELIX_FELICA.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref pbTx_RF, ref iTx_RF_len);
            if (ret == 0) { return 0; }
            if (ret == -1) { return 0; }


            // Timeout index 0 keeps the previous setting, and indexes 1 to 11 run from 1 ms up to
            // 1 s, doubling each step. The cast relies on TimeOutMode following that order, and
            // the constructor preselects index 0.
            this.LANRELIX_FELICA.TYPESPC_TransparentWithCRC_CONVTX((ClassLANRELIX_FELICA.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, pbTx_RF, (byte)iTx_RF_len, ref pusTX_IDcode, ref pbyTXData, ref piTXLen);
            ret = this.LANRELIX_FELICA.PollingCmd(pusTX_IDcode, pbyTXData, piTXLen, ref pusRX_IDcode, ref pbyRXData, ref piRXLen);



            switch (ret)
            {
                case 1:
                    LANRELIX_FELICA.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_FELICA.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_FELICA.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_FELICA.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_FELICA.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
            LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
            LANRELIX_FELICA.TextBoxLog.Refresh();

            // A failed transfer returns its code unchanged and leaves the response box empty.
            if (ret != 1)
            { return ret; }

            temp_str = "";
            // Only the status byte is examined; on 0x01 any further reply bytes are not displayed.
            if (pbyRXData[0] == 0x01)
            {
                temp_str = "Response> 01 - Resp OK\r\n";
                ret = 1;
            }
            else
            {
                temp_str = "Response> " + Convert.ToString(pbyRXData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (piRXLen > 1) { temp_str += "Err Data> " + BitConverter.ToString(pbyRXData, 1, piRXLen - 1).Replace("-", "") + "\r\n"; }
                ret = 0;
            }
            richTextBox_Resp.Text = temp_str;
            richTextBox_Resp.Refresh();
            return ret;
        }

        public Form_FELICA_TransparentWithCRC()
        {
            InitializeComponent();
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

    }
}
