/*
 * Sends the ISO15693 ResetEAS command through the ClassLANRELIX_ISO15693 object set by
 * SetClassLANRELIX_ISO15693. Run builds a request-flag byte from the three flag check boxes and
 * the operation mode, parses the UID text into bytes, and passes both to
 * TYPESICCus_ResetEAS_CONVTX to form the frame. The frame is sent with PollingCmd, and the result
 * is logged to the shared TextBoxLog. A completed exchange is then decoded from its first reply
 * byte into richTextBox_Resp. The mode combo's handler shows the UID label and box only in Address
 * Mode.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_ResetEAS : Form
    {
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO15693 before Run, which uses it with no null check.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_ResetEAS()
        {
            InitializeComponent();
            // Changing the index from none to 0 raises SelectedIndexChanged, which hides the UID
            // label and box at start.
            ComboBox_OptMode.SelectedIndex = 0;
            // Checked by default, so each Run overwrites the UID box with the shared SaveUID
            // string unless the user clears it.
            checkBox_LoadSavedUID.Checked = true;
        }


        #region FUNCTION
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        /// <summary>
        /// Returns 1 on status 0x01, 0 on an unparsable UID or any other status, and PollingCmd's
        /// code when the exchange fails.
        /// </summary>
        public int Run()
        {
            UInt16 txCmdCode = 0;
            byte[] data = new byte[256];
            int datalength = 0;
            UInt16 rxCmdCode = 0;
            byte[] revdata = new byte[256];
            int revlength = 0;
            int returnResult;
            byte ReqFlag = 0;
            byte[] UID = new byte[8];
            int UIDLen = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // This happens before parsing, so the saved UID, not the typed one, is what gets sent.
            if (checkBox_LoadSavedUID.Checked)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // ReqFlag is filled by reference; the mode index is cast unchanged to OperationMode,
            // matching the combo order Non Address, Address, Select.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref ReqFlag);
            // The UID is parsed in every mode, even when its box is hidden; 16 hex characters, the
            // box's MaxLength, make 8 bytes, the size of UID. A result of 0 or -1 ends Run with 0.
            returnResult = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref UID, ref UIDLen);
            if (returnResult == 0)
            {
                return 0;
            }
            else
                if (returnResult == -1)
                {
                    return 0;
                }

            // Only ReqFlag and UID feed the frame; UIDLen is not passed on.
            LANRELIX_ISO15693.TYPESICCus_ResetEAS_CONVTX(ReqFlag, UID, ref txCmdCode, ref data, ref datalength);

            returnResult = LANRELIX_ISO15693.PollingCmd(txCmdCode, data, datalength, ref rxCmdCode, ref revdata, ref revlength);

            switch (returnResult)
            {
                case 1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }

            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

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
                // Example: revdata {0x0F, 0x03} with revlength 2 shows "Response> 0F - Resp Err"
                // and "Err Data> 03".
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

        #region EVENT Handler
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1, Address Mode, shows the UID controls; Non Address and Select Mode hide
            // them.
            if (ComboBox_OptMode.SelectedIndex == 1) //UID mode
            {
                label_UID.Visible = true;
                Textbox_SendUID.Visible = true;
            }
            else
            {
                label_UID.Visible = false;
                Textbox_SendUID.Visible = false;
            }

        }
        #endregion
    }
}
