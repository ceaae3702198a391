/*
 * Reads a tag's OTP UID through the shared ClassLANRELIX_ISO15693 object, which
 * SetClassLANRELIX_ISO15693 must supply before Run is called. Run turns the flag check boxes and
 * operation mode into a request flag and parses the UID text. It then builds the transmit frame,
 * exchanges it with PollingCmd and logs the transport outcome to the shared log box. After a good
 * exchange it decodes the reply into richTextBox_Resp. Address Mode is the only combo box choice
 * that enables the UID field.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_ReadOTP_UID : Form
    {
        /// <summary>
        /// Stores the shared reader object. Run uses it from its first step, so it has to be set
        /// before Run.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        /// <summary>
        /// Returns 1 only when the reply status byte is 01 and the UID decodes. Returns 0 when the
        /// UID text fails to parse, the reply fails to decode or the tag reports an error. Any
        /// other PollingCmd result is passed back unchanged.
        /// </summary>
        public int Run()
        {
            UInt16 TxTCmdCode = 0;
            byte[] TxTData = new byte[256];
            int TxTData_Len = 0;
            UInt16 RxTCmdCode = 0;
            byte[] RxTData = new byte[256];
            int RxTData_Len = 0;

            int i;
            byte RequestFlag = 0;

            // Holds up to 8 bytes; the UID text box accepts at most 16 characters.
            byte[] Txt_UID = new byte[8];
            int Txt_UID_Len = 0;

            // Replaces the typed UID with the UID last saved on the shared object, before it is
            // parsed.
            if (checkBox_LoadSavedUID.Checked == true)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // The combo box index is cast straight to OperationMode, so its item order must stay
            // aligned with that enum.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, ((ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex), ref RequestFlag);

            // The UID is parsed in every operation mode, even while its text box is disabled. A
            // result of 0 or -1 ends Run with 0 before any frame is sent.
            i = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref Txt_UID, ref Txt_UID_Len);
            if (i == 0)
            {
                return 0;
            }
            if (i == -1)
            {
                return 0;
            }
            LANRELIX_ISO15693.TYPESICCus_ReadOTP_UID_CONVTX(RequestFlag, Txt_UID, ref TxTCmdCode, ref TxTData, ref TxTData_Len);

            i = LANRELIX_ISO15693.PollingCmd(TxTCmdCode,
                                        TxTData,
                                        TxTData_Len,
                                        ref RxTCmdCode,
                                        ref RxTData,
                                        ref RxTData_Len);
            // Only the transport result is logged here; the tag's own status byte is judged after
            // the exchange.
            switch (i)
            {
                case 1:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                        break;
                    }
                case 0:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                        break;
                    }
                case -1:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                        break;
                    }
                case -2:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                        break;
                    }
                case -3:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // Moving the caret to the end and scrolling keeps the newest log line visible; Refresh
            // repaints it while Run is still executing.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            if (i != 1)
            {
                return (i);
            }
            String Response_str;
            Response_str = "";
            // Byte 0 of the reply is the status. 01 is the only value that leads to decoding a
            // UID.
            if (RxTData[0] == (byte)(0x01))
            {
                byte[] UID;
                // CONVRX_OK fills the first 6 bytes of this array, which are printed below.
                UID = new byte[6];
                i = LANRELIX_ISO15693.TYPESICCus_ReadOTP_UID_CONVRX_OK(RxTData, RxTData_Len, ref UID);
                if (i == 1)
                {


                    Response_str = "Response> 01 - Resp OK" + "\r\n";
                    Response_str = Response_str + "OTPUID> " + BitConverter.ToString(UID, 0, 6).Replace("-", "") + "\r\n";
                    i = 1;
                }

                else
                {
                    Response_str = "Response> 01 - Resp OK" + "\r\n";
                    Response_str = Response_str + "But Wrong Data format" + "\r\n";
                    i = 0;
                }
            }
            else
            {
                // A status of 0x0F becomes "0F": Convert gives "f", ToUpper gives "F" and PadLeft
                // keeps it two characters. With RxTData_Len 3, bytes 1 and 2 follow as Err Data.
                Response_str = "Response> " + Convert.ToString(RxTData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
                if (RxTData_Len > 1)
                {
                    Response_str = Response_str + "Err Data> " + BitConverter.ToString(RxTData, 1, RxTData_Len - 1).Replace("-", "") + "\r\n";
                }

                i = 0;
            }
            richTextBox_Resp.Text = Response_str;
            richTextBox_Resp.Refresh();
            return (i);
        }


        public Form_ISO15693_ReadOTP_UID()
        {
            InitializeComponent();
            // Setting the index runs ComboBox_OptMode_SelectedIndexChanged, so the UID field
            // starts with the enabled state for Non Address Mode.
            ComboBox_OptMode.SelectedIndex = 0;
            // Loading the saved UID starts switched on, so Run uses SaveUID unless the user clears
            // this box.
            checkBox_LoadSavedUID.Checked = true;
        }

        private void Textbox_RespOTP_UID_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only Address Mode enables the UID label and box. Non Address and Select Mode disable
        /// both, yet Run still parses whatever text the box holds.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComboBox_OptMode.SelectedIndex == ((int)ClassLANRELIX_ISO15693.OperationMode.AddrMode))
            {
                label_UID.Enabled = true;
                Textbox_SendUID.Enabled = true;
            }
            else
            {
                label_UID.Enabled = false;
                Textbox_SendUID.Enabled = false;
            }
        }
    }
}
