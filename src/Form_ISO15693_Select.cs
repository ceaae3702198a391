/*
 * Sends one Select command for a tag UID and shows whether the reader accepted it. Run reads the
 * flag check boxes, the fixed operation mode and the UID text, which may first be replaced by the
 * shared object's SaveUID. It then builds the command through the shared ClassLANRELIX_ISO15693
 * object and sends it with PollingCmd. The link status goes to that object's log box, and the
 * reply status goes to this form's response box. SetClassLANRELIX_ISO15693 must be called before
 * Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_Select : Form
    {
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_Select()
        {
            InitializeComponent();
            // Setting the index from -1 to 1 raises SelectedIndexChanged, which shows the UID
            // label and text box. Disabling the combo box then keeps the mode fixed at index 1.
            ComboBox_OptMode.SelectedIndex = 1;
            ComboBox_OptMode.Enabled = false;
            checkBox_LoadSavedUID.Checked = true;
        }

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        public int Run()
        {      
            UInt16 cmdCF_code = 0;
            Byte[] cmdCF_dat = new Byte[256];
            int cmdCF_dat_len = 0;

            UInt16 respCF_code = 0;
            Byte[] respCF_dat = new Byte[256];
            int respCF_dat_len = 0;

            int status;

            // for non inventory mode
            Byte nonInvMode = 0x00;

            // for address mode
            Byte[] uid = new Byte[8];
            int uid_len = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // While checked, each run overwrites whatever the user typed with the shared SaveUID
            // value.
            if (checkBox_LoadSavedUID.Checked)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // get the value of non inventory mode
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked,
                                                        Checkbox_Option_Flag.Checked,
                                                        Checkbox_ProtoExtFlag.Checked,
                                                        (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
                                                        ref nonInvMode);

            // resolve the UID
            status = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref uid, ref uid_len);
            // Both 0 and -1 from the parser stop the run with 0 before anything is sent.
            if (status == 0)
            {
                return 0;
            }
            if (status == -1)
            {
                return 0;
            }


            // make protcal       
            LANRELIX_ISO15693.TYPESTD_Select_CONVTX(nonInvMode,
                                               uid,
                                               ref cmdCF_code, ref cmdCF_dat, ref cmdCF_dat_len);

            // send cmd & show response
            status = LANRELIX_ISO15693.PollingCmd(cmdCF_code, cmdCF_dat, cmdCF_dat_len, ref respCF_code, ref respCF_dat, ref respCF_dat_len);
            switch (status)
            {

                case 1: LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            // A link failure returns PollingCmd's own status, and the response box stays empty.
            if (status != 1)
            {
                return status;
            }

            // resolve response
            string text = "";
            // Only the first reply byte is inspected; 0x01 counts as success. Any other value is
            // shown as hex, followed by the remaining bytes as one hex string.
            if (respCF_dat[0] == 0x01)
            {
                text = "Response> 01 - Resp OK\r\n";
                status = 1;
            }
            else
            {
                text = "Response> " + Convert.ToString(respCF_dat[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (respCF_dat_len > 1)
                {
                    text += "Err Data> " + BitConverter.ToString(respCF_dat, 1, respCF_dat_len - 1).Replace("-", "") + "\r\n";
                }
                status = 0;
            }
            richTextBox_Resp.Text = text;
            richTextBox_Resp.Refresh();

            return status;
        }

        /// <summary>
        /// The UID input is shown only for index 1. Because the combo box is disabled in the
        /// constructor, this handler normally runs only once, during construction.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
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
