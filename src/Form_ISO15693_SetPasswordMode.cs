/*
 * Builds and sends one SetPasswordMode command to an ISO15693 tag through a shared
 * ClassLANRELIX_ISO15693 helper, then shows the tag's reply. The helper must be passed in with
 * SetClassLANRELIX_ISO15693 before Run is called. Run reads the form controls and has the helper
 * turn the flags, UID and password mode into bytes. It then polls the reader, logs the outcome to
 * the helper's TextBoxLog and writes the decoded response to richTextBox_Resp. The operation-mode
 * box enables UID entry only for Address Mode.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_SetPasswordMode : Form
    {
        /// <summary>
        /// Null until SetClassLANRELIX_ISO15693 is called, and Run uses it without a check.
        /// </summary>
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_SetPasswordMode()
        {
            //Initialize Form
            InitializeComponent();

            // Setting index 0 fires ComboBox_OptMode_SelectedIndexChanged, which disables the UID
            // box at start. The default selections also keep every SelectedIndex at 0 or above, so
            // the enum casts in Run never get -1.
            ComboBox_OptMode.SelectedIndex = 0;
            ComboBox_PA.SelectedIndex = 0;
            ComboBox_SecMode.SelectedIndex = 0;
            comboBox_AccessPWD.SelectedIndex = 0;
            // While this is checked, Run overwrites the UID box with the helper's SaveUID.
            checkBox_LoadSavedUID.Checked = true;
        }

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        //***********Sub Program****************************
        public int Run()
        {
           
            ushort TX_CmdCode = 0;
            byte[] TX_buff = new byte[256];
            int Data_len = 0;

            ushort RX_CmdCode = 0;
            byte[] RX_buff = new byte[256];
            int RX_Data_len = 0;

            int Res = 0;

            byte Flag_Byte = 0x00;
            byte[] Unique_ID = new byte[8];
            int UID_len = 0;   //for check UID length


            byte PWDMode_Byte = 0x00;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // This runs before the conversion, so the saved UID replaces typed text even when the
            // UID box is disabled.
            if (checkBox_LoadSavedUID.Checked)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }
            
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked,
                                                Checkbox_ProtoExtFlag.Checked,
                                               (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
                                               ref Flag_Byte);

            // The UID is converted in every operation mode. MaxLength 16 limits the text to 16 hex
            // digits, which is 8 bytes and fits Unique_ID. A result of 0 or -1 makes Run return 0
            // without sending or logging anything.
            Res = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref Unique_ID, ref UID_len);
            if (Res == 0)
                return 0;

            if (Res == -1)
                return 0;

                  
             // The access password box is hidden, but its default index 0 still goes into
             // PWDMode_Byte.
             LANRELIX_ISO15693.ASTFUNC_CONV_PasswordMode(checkBox_EnableKill.Checked,
                                                           (ClassLANRELIX_ISO15693.AccessPWD)comboBox_AccessPWD.SelectedIndex,
                                                           (ClassLANRELIX_ISO15693.PasswordAllocation)ComboBox_PA.SelectedIndex,
                                                           (ClassLANRELIX_ISO15693.SecurityMode)ComboBox_SecMode.SelectedIndex,
                                                           ref PWDMode_Byte);

            LANRELIX_ISO15693.TYPESICCus_SetPasswordMode_CONVTX(Flag_Byte, Unique_ID, PWDMode_Byte,
                                                    ref TX_CmdCode, ref TX_buff, ref Data_len);

            // A result code not listed in the switch adds nothing to the log, but it still causes
            // the early return below.
            Res = LANRELIX_ISO15693.PollingCmd(TX_CmdCode, TX_buff, Data_len, ref RX_CmdCode, ref RX_buff, ref RX_Data_len);
            switch (Res)
            {
                case (int)LANRELIX_Class.PCD_RES.COMPLETE:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case (int)LANRELIX_Class.PCD_RES.MI_ERR:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case (int)LANRELIX_Class.PCD_RES.ERR_NO_RESPONSE:
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case (int)LANRELIX_Class.PCD_RES.ERR_INVALID_TX_DATALEN:
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case (int)LANRELIX_Class.PCD_RES.ERR_INVALID_RX_DATALEN:
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            if (Res != (int)LANRELIX_Class.PCD_RES.COMPLETE)
            { 
                return Res; 
            }
           
            //Show Response in RichTextBox(RespBox]
            string StrBuff;
            StrBuff = "";
            // A first byte of 0x01 counts as success. Any other first byte is shown as two
            // uppercase hex digits, so 0x0F appears as "0F".
            if (RX_buff[0] == 0x01)
            {
                StrBuff = "Response> 01 - Resp OK\r\n";
                Res = (int)LANRELIX_Class.PCD_RES.COMPLETE;
            }
            else
            {
                StrBuff = "Response> " + Convert.ToString(RX_buff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                // The remaining RX_Data_len - 1 bytes are printed as hex without dashes. For
                // example, a reply of 0F 12 gives "Err Data> 12".
                if (RX_Data_len > 1)
                {
                    StrBuff += "Err Data> " + BitConverter.ToString(RX_buff, 1, RX_Data_len - 1).Replace("-", "") +
                        "\r\n";
                }
                // Returning MI_ERR lets the caller tell a tag-level error apart from a completed
                // exchange.
                Res = (int)LANRELIX_Class.PCD_RES.MI_ERR;
            }
            richTextBox_Resp.Text = StrBuff;
            richTextBox_Resp.Refresh();

            return Res;
        }
      

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1, "Address Mode", enables the UID label and box.
            if (ComboBox_OptMode.SelectedIndex == 1)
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
