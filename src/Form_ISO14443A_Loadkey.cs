/*
 * Sends a key-loading command built from the hex digits in the key text box through a shared
 * reader object and shows the reply. SetClassLANRELIX_ISO14443A must supply that object before Run
 * is called. Run converts the key, builds the transmit frame and polls. It then writes the link
 * status to the shared log box and decodes the first reply byte into this form's response box.
 */
using System;
using System.Net.Sockets;


using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Loadkey : Form
    {

        /// <summary>
        /// Shared reader object that provides the conversion, polling and log members; it stays
        /// null until SetClassLANRELIX_ISO14443A is called, so Run would throw before then.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        public Form_ISO14443A_Loadkey()
        {
            InitializeComponent();

        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {

            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;

        }

        public int Run()
        {


            var tx_cmd = new ushort();
            var tx_data = new byte[256];
            var tx_data_length = 0;

            var rx_cmd = new ushort();
            var rx_data = new byte[256];
            var rx_data_length = 0;

            var func_status = 0;



            byte[] Key_array = new byte[6];
            int Key_array_length = 0;

            

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();


            // The text is padded on the left to twelve hex digits, the text box's MaxLength, so a
            // short entry such as ABC becomes 000000000ABC before being converted into the
            // six-byte key.
            func_status = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_Key.Text.PadLeft(12, '0'), ref Key_array, ref Key_array_length);

            // Conversion statuses 0 and -1 both stop here and return 0 without sending anything;
            // any other status goes on.
            if (func_status == 0)
            {
                return 0;
            }
            else if (func_status == -1)
            {
                return 0;
            }



            LANRELIX_ISO14443A.TYPEMIFARE_A_Loadkey_CONVTX(Key_array, ref tx_cmd, ref tx_data, ref tx_data_length);


            func_status = LANRELIX_ISO14443A.PollingCmd(tx_cmd, tx_data, tx_data_length, ref rx_cmd, ref rx_data, ref rx_data_length);

            switch (func_status)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += ("Complete Communicate!" + "\r\n");
                    break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += ("Can not Communicate!" + "\r\n");
                    break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += ("No RX response!" + "\r\n");
                    break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += ("\r\n" + "TX Data Pck not correct!" + "\r\n");
                    break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += ("RX Data Pck not correct!" + "\r\n");
                    break;

                default:

                    break;
            }
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();


            // Link failures return PollingCmd's own status unchanged, so only a completed exchange
            // reaches the reply decoding.
            if (func_status != 1)
            {
                return func_status;
            }


            string str = "";


            // A first reply byte of 1 yields 1; any other byte yields 0 and is shown in hex with
            // the remaining bytes, e.g. reply 02 AB CD of length 3 shows 02 and Err Data ABCD.
            if (rx_data[0] == 1)
            {
                str = "Response> 01 - Resp OK" + "\r\n";

                func_status = 1;

            }
            else
            {
                str = "Response> " + Convert.ToString(rx_data[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";

                if (rx_data_length > 1)
                {
                    str += "Err Data> " + BitConverter.ToString(rx_data, 1, rx_data_length - 1).Replace("-", "") + "\r\n";
                }

                func_status = 0;

            }

            richTextBox_Resp.Text = str;
            richTextBox_Resp.Refresh();


            return func_status;

        }

 

    }
}
