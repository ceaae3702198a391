/*
 * Builds a PPS request from the CID, PPS1 check box and DSI/DRI choices on this form, sends it
 * through the shared reader object and shows the decoded reply. SetClassLANRELIX_ISO14443A must
 * supply that object before Run is called. Run packs the three PPS bytes, converts them into a
 * transmit frame and polls. It then logs the link status to the shared log box and checks both the
 * first reply byte and the reply format.
 */
using System;
using System.Net.Sockets;


using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_PPS : Form
    {
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_PPS()
        {
            InitializeComponent();

            // Each drop-down list starts at index 0 so that Run never casts the no-selection index
            // -1 into an enum.
            Combobox_CID.SelectedIndex = 0;
            Combobox_DSI.SelectedIndex = 0;
            Combobox_DRI.SelectedIndex = 0;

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


            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            var PPSS = new byte();
            var PPS0 = new byte();
            var PPS1 = new byte();

            // Each selected index is cast straight to its enum, so the order of the list items
            // decides which value is packed; PPS1 is computed here whatever the check box state,
            // which only goes into PPS0.
            LANRELIX_ISO14443A.ASTFUNC_CONV_PPSS((ClassLANRELIX_ISO14443A.CID)(Combobox_CID.SelectedIndex), ref PPSS);
            LANRELIX_ISO14443A.ASTFUNC_CONV_PPS0(Checkbox_TransmitPPS1.Checked, ref PPS0);
            LANRELIX_ISO14443A.ASTFUNC_CONV_PPS1((ClassLANRELIX_ISO14443A.DSI)(Combobox_DSI.SelectedIndex), (ClassLANRELIX_ISO14443A.DRI)(Combobox_DRI.SelectedIndex), ref PPS1);

            LANRELIX_ISO14443A.TYPESTD_A_PPS_CONVTX(PPSS, PPS0, PPS1, ref tx_cmd, ref tx_data, ref tx_data_length);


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

            // Any link status other than 1 is returned unchanged before the reply is read.
            if (func_status != 1)
            {
                return func_status;
            }


            


            string str;

            var RespPPSS = new byte();

            if (rx_data[0] == 1)
            {
                ClassLANRELIX_ISO14443A.CID ret_CID;

                
                // A success byte alone is not enough: the reply must also pass this format check,
                // which fills RespPPSS, or the result becomes 0.
                func_status = LANRELIX_ISO14443A.TYPESTD_A_PPS_CONVRX_OK(rx_data, rx_data_length, ref RespPPSS);

                if (func_status == 1)
                {
                    // ret_CID needs a value before it can be passed by ref; the PPSS line below
                    // decodes the PPSS byte built before sending, through the byte-to-CID
                    // overload.
                    ret_CID = ClassLANRELIX_ISO14443A.CID.ID0;

                    str = "Response> 01 - Resp OK" + "\r\n";
                    str += "PPSS> " + Convert.ToString(PPSS, 16).ToUpper().PadLeft(2, '0') + " - ";
                    LANRELIX_ISO14443A.ASTFUNC_CONV_PPSS(PPSS, ref ret_CID);
                    str += "CID = " + ret_CID.ToString();
                    str += "\r\n";


                    func_status = 1;
                }
                else
                {
                    str = "Response> 01 - Resp OK" + "\r\n";
                    str += "But Wrong Data format" + "\r\n";
                    func_status = 0;

                }
            }
            else
            {
                // Error replies show the status byte as two hex digits, e.g. 0x0A as 0A, followed
                // by any remaining bytes as one hex string.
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
