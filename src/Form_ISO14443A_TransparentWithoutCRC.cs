/*
 * Sends one ISO14443A transparent-without-CRC exchange. The hex typed in Textbox_TxRF is parsed
 * into bytes, framed with the chosen timeout by the shared LANRELIX_ISO14443A object, and sent
 * through its PollingCmd. The exchange outcome is appended to that object's TextBoxLog, and the
 * first response byte decides whether richTextBox_Resp shows OK or an error with its trailing
 * bytes.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_TransparentWithoutCRC : Form
    {
        /// <summary>
        /// Assigned by SetClassLANRELIX_ISO14443A. Run dereferences it with no null check, so set it
        /// first.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        #region Initial Form

        public Form_ISO14443A_TransparentWithoutCRC()
        {
            InitializeComponent();
            // Index 0 is "PreviousSetting", so a new form starts on that entry rather than a fixed
            // timeout.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }

        #endregion

        #region FUNCTION

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
                
        /// <summary>
        /// Returns 1 only when PollingCmd returns 1 and the status byte is 0x01; it returns 0 for
        /// rejected hex or an error status, and PollingCmd's own code otherwise, so a parse failure
        /// and a status error both give 0.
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

            // Refresh repaints the cleared box now, before the rest of this call runs.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Spaces are stripped first, so "26 01" and "2601" parse alike; a result of 0 or -1
            // ends Run before anything is sent.
            returnResult = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref RFField, ref RFLength);
            if (returnResult == 0)
            {
                return 0;
            }
            else
                if (returnResult == -1)
                {
                    return 0;
                }

            // The selected index is cast straight to TimeOutMode, so the combo items must stay in
            // the enum's order; the (byte) cast keeps only the low 8 bits of RFLength.
            LANRELIX_ISO14443A.TYPESPC_TransparentWithoutCRC_CONVTX((ClassLANRELIX_ISO14443A.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, RFField, (byte)RFLength, ref txCmd, ref data, ref datalength);

            returnResult = LANRELIX_ISO14443A.PollingCmd(txCmd, data, datalength, ref rxCmd, ref revdata, ref revlength);
            
            switch (returnResult)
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

            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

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
                // Example: revdata {0x05, 0xAB, 0x0C} with revlength 3 gives "Response> 05 - Resp
                // Err" and then "Err Data> AB0C"; PadLeft turns the single digit "5" into "05".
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
        #endregion
    }
}
