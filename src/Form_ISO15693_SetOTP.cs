/*
 * Sends one SetOTP command to a tag through the shared ClassLANRELIX_ISO15693 object, which
 * SetClassLANRELIX_ISO15693 must supply before Run. Run clears the response box, optionally loads
 * the saved UID and turns the flag check boxes and operation mode into a request flag. It then
 * parses the UID, combines the lock check box and lock-mode choice into one lock byte, builds the
 * frame and exchanges it with PollingCmd. The transport result goes to the shared log box, and the
 * tag's status byte with any error bytes goes to richTextBox_Resp.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_SetOTP : Form
    {
        /// <summary>
        /// Run uses this object from its first steps, so it must be stored before Run is called.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        /// <summary>
        /// Returns 1 only when the tag's status byte is 01.
        /// Returns 0 on an unparsable UID or a tag error. Any other PollingCmd result is returned
        /// unchanged.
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
            byte[] Txt_UID = new byte[8];
            int Txt_UID_Len = 0;
            byte OTPLockMByte = 0;

            // Clearing first means an early return leaves the response box empty instead of
            // showing the previous reply.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            if (checkBox_LoadSavedUID.Checked == true)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // ComboBox_OptMode's index is cast directly to OperationMode, so the item order must
            // match that enum.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, ((ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex), ref RequestFlag);

            // The UID must parse in every mode, even when its box is disabled. A result of 0 or -1
            // returns 0 before anything is sent.
            i = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref Txt_UID, ref Txt_UID_Len);
            if (i == 0)
            {
                return 0;
            }
            if (i == -1)
            {
                return 0;
            }

            // The lock check box and lock-mode index are folded into one byte for the frame
            // builder. The index is cast to OTPLockMode, so Not Lock, Lock Page 0 and Lock Page 1
            // must keep that enum's order.
            LANRELIX_ISO15693.ASTFUNC_CONV_OTPMode(Checkbox_LockOTP.Checked, ((ClassLANRELIX_ISO15693.OTPLockMode)Checkbox_SendOTP_MODE.SelectedIndex), ref OTPLockMByte);

            LANRELIX_ISO15693.TYPESICCus_SetOTP_CONVTX(RequestFlag, Txt_UID, OTPLockMByte, ref TxTCmdCode, ref TxTData, ref TxTData_Len);

            i = LANRELIX_ISO15693.PollingCmd(TxTCmdCode,
                                        TxTData,
                                        TxTData_Len,
                                        ref RxTCmdCode,
                                        ref RxTData,
                                        ref RxTData_Len);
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
            // Placing the caret at the end and scrolling keeps the latest log line in view;
            // Refresh paints it while Run is still executing.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            if (i != 1)
            {
                return (i);
            }
            String Response_str;
            Response_str = "";
            // Status 01 means success; no further payload is decoded for this command.
            if (RxTData[0] == (byte)(0x01))
            {

                Response_str = "Response> 01 - Resp OK" + "\r\n";

                i = 1;
            }
            else
            {
                // A status of 0x0F is shown as "0F" through lower-case hex, upper-casing and zero
                // padding. With RxTData_Len 3, bytes 1 and 2 are appended as Err Data.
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


        public Form_ISO15693_SetOTP()
        {
            InitializeComponent();
            ComboBox_OptMode.SelectedIndex = 0;
            // Not Lock is the default lock mode.
            Checkbox_SendOTP_MODE.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

        /// <summary>
        /// Wired to the Option Flag check box but empty; the flag is read only when Run builds the
        /// request flag.
        /// </summary>
        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Address Mode enables the UID label and box; the other two modes disable them.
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
