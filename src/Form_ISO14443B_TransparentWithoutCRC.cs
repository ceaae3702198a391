/*
 * Performs one ISO14443B transparent-without-CRC exchange using the ClassLANRELIX_ISO14443B object
 * given through SetClassLANRELIX_ISO14443B. Run turns the space-free hex from Textbox_TxRF into
 * bytes, has that object build a command frame with the chosen timeout, sends it with PollingCmd,
 * and logs the outcome to the object's TextBoxLog. If the exchange succeeds, the first reply byte
 * is shown in richTextBox_Resp as OK (0x01) or as an error followed by any remaining bytes.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443B_TransparentWithoutCRC : Form
    {
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO14443B before Run, which uses it with no null check.
        /// </summary>
        private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;

        public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
            LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
        }

        /// <summary>
        /// Result is 1 for a completed exchange with status 0x01, 0 for unparsable input or any
        /// other status byte, and the nonzero PollingCmd code when the exchange itself fails.
        /// </summary>
        public int Run()
        {
            UInt16 txCmd = 0;
            byte[] data = new byte[256];
            int datalength = 0;
            UInt16 rxCmd = 0;
            byte[] revdata = new byte[256];
            int revlength = 0;
            int returnResult;
            byte[] RFField = new byte[100];
            int RFLength = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Any result other than 0 or -1 counts as parsed; those two values stop Run with 0 and
            // send nothing.
            returnResult = LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref RFField, ref RFLength);
            if (returnResult == 0)
            {
                return 0;
            }
            else
                if (returnResult == -1)
                {
                    return 0;
                }

            // The timeout combo's index becomes the TimeOutMode value unchanged, so reordering its
            // items changes what is sent.
            LANRELIX_ISO14443B.TYPESPC_TransparentWithoutCRC_CONVTX((ClassLANRELIX_ISO14443B.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, RFField, (byte)RFLength, ref txCmd, ref data, ref datalength);

            returnResult = LANRELIX_ISO14443B.PollingCmd(txCmd, data, datalength, ref rxCmd, ref revdata, ref revlength);

            switch (returnResult)
            {
                case 1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }

            // Moving the caret to the end and scrolling keeps the latest log line visible.
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            // Codes with no case above, such as 2, are still returned here without a log line.
            if (returnResult != 1)
            {
                return returnResult;
            }

            string s;

            s = "";

            if (revdata[0] == 0x01) //response ok
            {
                s = "Response> 01 - Resp OK\r\n";
                returnResult = 1;
            }
            else //response error
            {
                // With revlength 1 only the status line appears; e.g. status 0x1F yields
                // "Response> 1F - Resp Err".
                s = "Response> " + Convert.ToString(revdata[0], 16).ToUpper().PadLeft(2, '0') + " - " + "Resp Err\r\n";

                if (revlength > 1)
                {
                    s += "Err Data> " + BitConverter.ToString(revdata, 1, revlength - 1).Replace("-", "") + "\r\n";
                }

                returnResult = 0;
            }

            richTextBox_Resp.Text = s;
            richTextBox_Resp.Refresh();

            return returnResult;
        }

        public Form_ISO14443B_TransparentWithoutCRC()
        {
            InitializeComponent();
            Combobox_TimeoutMode.SelectedIndex = 0;
        }
    }
}
