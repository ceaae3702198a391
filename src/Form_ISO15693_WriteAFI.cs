/*
 * Sends one WriteAFI request through a shared ClassLANRELIX_ISO15693 object and shows the tag's
 * reply. SetClassLANRELIX_ISO15693 must be called before Run, which uses that object with no null
 * check. Run turns the flag, mode, UID and AFI inputs into bytes, has the shared object encode the
 * frame, polls the reader, logs the transport result and decodes the first reply byte.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_WriteAFI : Form
    {
        /// <summary>
        /// Shared reader object; it supplies the saved UID, the encoders, the polling call and the
        /// log box.
        /// </summary>
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }
        
        #region RUNCMD
        //Form Function
        public int Run()
        {
            // Run returns 1 for an OK reply, 0 for bad input or an error reply, and PollingCmd's
            // own code when the exchange fails.
            UInt16 TXCmdCode = 0;
            byte[] TXData = new byte[256];
            int TxLength = 0;

            UInt16 RXCmdCode = 0;
            byte[] RXData = new byte[256];
            int RxLength = 0;

            int retCMD;

            byte Flags = 0;
            byte[] Cmd_UID = new byte[8];
            int L_Cmd_UID = 0;

            byte WR_AFI = 0;


            // Repainting now keeps the old reply off screen while the synchronous poll below
            // blocks the UI thread.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            if (checkBox_LoadSavedUID.Checked)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;//Read UID
            }


            // The combo index is cast straight to OperationMode, so the item order must match that
            // enum's order.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref Flags);

            // The UID is parsed in every mode; a result of 0 or -1 ends Run with 0 before anything
            // is sent.
            retCMD = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref Cmd_UID, ref L_Cmd_UID);
            if (retCMD == 0)
            {
                return 0;
            }
            else if (retCMD == -1)
            {
                return 0;
            }


            // Padding lets a one-digit entry pass: "A" becomes "0A", and empty text becomes "00".
            retCMD = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2, '0'), ref WR_AFI);
            if (retCMD != 1)
            {
                return 0;
            }


            LANRELIX_ISO15693.TYPESTD_WriteAFI_CONVTX(Flags, Cmd_UID, WR_AFI, ref TXCmdCode, ref TXData, ref TxLength);

            retCMD = LANRELIX_ISO15693.PollingCmd(TXCmdCode, TXData, TxLength, ref RXCmdCode, ref RXData, ref RxLength);
            switch (retCMD)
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
            if (retCMD != 1)
            {
                return retCMD;
            }

            string strtemp = "";

            // A first reply byte of 0x01 counts as success; any other value is shown as an error
            // code.
            if (RXData[0] == 0x01)
            {
                strtemp = "Response> 01 - Resp OK\r\n";
                retCMD = 1;
            }
            else
            {
                // Example: byte 0x0F gives "f", then "0F"; with RxLength 3 and bytes 0F 01 02 the
                // error data reads "0102".
                strtemp = "Response> " + Convert.ToString(RXData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxLength > 1)
                {
                    strtemp = strtemp + "Err Data> " + BitConverter.ToString(RXData, 1, RxLength - 1).Replace("-", "") + "\r\n";
                }
                retCMD = 0;
            }

            richTextBox_Resp.Text = strtemp;
            richTextBox_Resp.Refresh();

            return retCMD;


        }
        #endregion

        public Form_ISO15693_WriteAFI()
        {
            InitializeComponent();

            // Setting index 0 raises SelectedIndexChanged, wired in InitializeComponent, so the
            // UID field starts hidden.
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Index 1 is "Address Mode"; only then is the UID field shown.
            if (ComboBox_OptMode.SelectedIndex == 1)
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

    }
}
