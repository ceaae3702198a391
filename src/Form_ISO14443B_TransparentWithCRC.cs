/*
 * Sends one hex frame typed by the user through the shared ISO14443B helper and reports the
 * result. Run parses the text into bytes, has the helper build the command with the chosen
 * timeout, polls the reader, logs the polling code, and then judges the reply by its first byte.
 * SetClassLANRELIX_ISO14443B must be called before Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443B_TransparentWithCRC : Form
    {
        /// <summary>
        /// Supplies conversion, polling and the log box; it stays null until
        /// SetClassLANRELIX_ISO14443B runs.
        /// </summary>
        private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;

        public Form_ISO14443B_TransparentWithCRC()
        {
            InitializeComponent();
            // Index 0 is "PreviousSetting", and Run casts this index straight to TimeOutMode, so
            // the list order must match that enum.
            Combobox_TimeoutMode.SelectedIndex = 0;
        }
        public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
            LANRELIX_ISO14443B = myLANRELIX_ISO14443B;
        }
        public int Run()
        {
            ushort TX_Cmd = 0;
            byte[] TX_RF_Frame = new byte[256];
            int i32TX_Frame_length = 0;

            ushort RX_Cmd = 0;
            byte[] RX_RF_Frame = new byte[256];
            int i32RX_Frame_length = 0;
            int i32Message;

            byte[] Textbox_TxRF_data = new byte[100];
            int Textbox_TxRF_len = 0;

            string str;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Spaces are removed first, so "01 A0" and "01A0" give the same bytes.
            i32Message = LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_TxRF.Text.Replace(" ", ""), ref Textbox_TxRF_data, ref Textbox_TxRF_len);

            // A conversion result of 0 or -1 ends Run with 0 before anything is sent.
            if (i32Message == 0)
            {
                return 0;
            }
            else if (i32Message == -1)
            {
                return 0;
            }

            LANRELIX_ISO14443B.TYPESPC_TransparentWithCRC_CONVTX((ClassLANRELIX_ISO14443B.TimeOutMode)Combobox_TimeoutMode.SelectedIndex, Textbox_TxRF_data, (byte)Textbox_TxRF_len, ref TX_Cmd, ref TX_RF_Frame, ref i32TX_Frame_length);

            //Operate RD220
            i32Message = LANRELIX_ISO14443B.PollingCmd(TX_Cmd, TX_RF_Frame, i32TX_Frame_length, ref RX_Cmd, ref RX_RF_Frame, ref i32RX_Frame_length);


            // Codes other than 1 to -3 add no log line, but the log is still scrolled to its end.
            switch (i32Message)
            {
                case 1: LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            // A failed poll returns its code unchanged and leaves the response box empty.
            if (i32Message != 1) return i32Message;

            //Response code is checked first byte. It is 0x01 Resp OK. Another Resp Err!
            str = "";

            if (RX_RF_Frame[0] == 0x01)
            {
                str = "Response> 01 - Resp OK\r\n";
                i32Message = 1;
            }
            else
            {
                // Example: a reply of 05 AB CD with length 3 shows "Response> 05 - Resp Err" and
                // "Err Data> ABCD", and Run returns 0.
                str = "Response> " + Convert.ToString(RX_RF_Frame[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (i32RX_Frame_length > 1) str = str + "Err Data> " + BitConverter.ToString(RX_RF_Frame, 1, i32RX_Frame_length - 1).Replace("-", "") + "\r\n";

                i32Message = 0;
            }

            richTextBox_Resp.Text = str;
            richTextBox_Resp.Refresh();


            return i32Message;
        }
    }
}
