/*
 * Sends one ISO 15693 lock-password command through the shared ClassLANRELIX_ISO15693 helper and
 * shows the reply. Run can load the helper's saved UID into the UID box, and it packs the three
 * flag check boxes and the operation mode into one option byte. It then parses the UID from hex,
 * builds the TX packet for the chosen password slot and sends it with PollingCmd. Finally it logs
 * the link result and shows the reply status. The mode combo box enables UID entry only in address
 * mode, and the constructor's defaults trigger that handler once.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_LockPassword : Form
    {
        /// <summary>
        /// Must be called before Run. Until then LANRELIX_ISO15693 is null, and Run throws on its first
        /// use of it.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        public int Run()
        {
            UInt16 m_rTxCmdCode = 0;
            byte[] m_rTxBuff = new byte[256];
            int m_rTxPackLen = 0;

            UInt16 m_rRxCmdCode = 0;
            byte[] m_rRxBuff = new byte[256];
            int m_rRxPackLen = 0;

            int RetVal;

            byte tmpOptFlag = 0;

            byte[] tmpSendUID = new byte[8];
            int tmpSendUIDLength = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // When checked, which is the default, the saved UID replaces whatever is typed, even
            // while the box is disabled.
            if (checkBox_LoadSavedUID.Checked)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // The combo box index is cast straight to OperationMode, so the order of the list
            // items must match that enum's values.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)this.ComboBox_OptMode.SelectedIndex, ref tmpOptFlag);

            #region 轉換SendUID
            // The UID is parsed in every mode, with no padding. A result of 0 or -1 ends Run with
            // 0 before anything is sent.
            RetVal = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref tmpSendUID, ref tmpSendUIDLength);
            if (RetVal == 0) { return 0; }
            if (RetVal == -1) { return 0; }
            #endregion

            // The slot index is shifted by one, so "Password 0" (index 0) becomes PasswordAddr 1
            // and "Kill Code" (index 2) becomes 3.
            LANRELIX_ISO15693.TYPESICCus_LockPassword_CONVTX(tmpOptFlag, tmpSendUID, (ClassLANRELIX_ISO15693.PasswordAddr)(ComboBox_SelectPWDaddr.SelectedIndex + 1), ref m_rTxCmdCode, ref m_rTxBuff, ref m_rTxPackLen);

            RetVal = LANRELIX_ISO15693.PollingCmd(m_rTxCmdCode, m_rTxBuff, m_rTxPackLen, ref m_rRxCmdCode, ref m_rRxBuff, ref m_rRxPackLen);
            // Result codes 1 down to -3 each get a log line. Any other code logs nothing, but
            // still ends Run below.
            switch (RetVal)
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
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            if (RetVal != 1) { return RetVal; }//沒有通信成功就返回RetVal

            string b = "";
            // The first reply byte is the status, and 1 means success. Any other value is shown as
            // two upper-case hex digits, followed by the remaining bytes without dashes. For
            // example, bytes 0F 02 with length 2 give "0F - Resp Err" and "Err Data> 02".
            if (m_rRxBuff[0] == 1)
            {
                b = "Response> 01 - Resp OK\r\n";
                RetVal = 1;
            }
            else
            {
                b = "Response> " + Convert.ToString(m_rRxBuff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (m_rRxPackLen > 1)
                {
                    b += "Err Data> " + BitConverter.ToString(m_rRxBuff, 1, m_rRxPackLen - 1).Replace("-", "") + "\r\n";
                }
                RetVal = 0;
            }

            richTextBox_Resp.Text = b;
            richTextBox_Resp.Refresh();

            // A result of 0 can mean bad hex input, a PollingCmd result of 0, or an error status
            // in the reply.
            return RetVal;

        }
        
        #region Class Init
        
        public Form_ISO15693_LockPassword()
        {
            InitializeComponent();

            // Moving the index from -1 to 0 fires ComboBox_OptMode_SelectedIndexChanged, which
            // leaves the UID box disabled at start. Setting both lists to 0 also keeps -1 out of
            // the casts in Run.
            this.ComboBox_OptMode.SelectedIndex = 0;
            this.ComboBox_SelectPWDaddr.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }
        #endregion

        #region UI
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is "Address Mode", the only mode in which the UID can be typed. The other
            // modes disable the box, but Run still reads its text.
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
        #endregion
    }
}
