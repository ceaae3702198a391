/*
 * Builds and sends a set-password command to an ISO 15693 tag through a shared
 * ClassLANRELIX_ISO15693 instance, then shows the reply. Run reads the UID, random value and
 * password as hex text, converts each to bytes, and encodes the flags and password-mode bytes from
 * the form's controls. It then has the wrapper build the frame with TYPESICCus_SetPassword_CONVTX
 * and send it with PollingCmd. The link outcome goes to the wrapper's shared log box, and the
 * tag's status byte and any error data go to this form's own response box.
 * SetClassLANRELIX_ISO15693 must be called before Run, because Run uses the field without a null
 * check.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_SetPassword : Form
    {
        /// <summary>
        /// Set from outside and null until then. Besides sending commands, it supplies SaveUID and
        /// the shared TextBoxLog that Run writes to.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_SetPassword()
        {
            InitializeComponent();

            // Each combo starts at index 0, so Run always has a selection to cast to its enum.
            this.ComboBox_OptMode.SelectedIndex = 0;
            comboBox_AccessPWD.SelectedIndex = 0;
            ComboBox_PA.SelectedIndex = 0;
            // While this is checked, every Run replaces whatever is typed in the UID box with the
            // wrapper's SaveUID.
            checkBox_LoadSavedUID.Checked = true;
        }
        
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }
        /// <summary>
        /// Needs SetClassLANRELIX_ISO15693 first. Returns 1 on an OK reply, 0 on a parse failure, failed
        /// link or error reply, and the negative PollingCmd codes as they are.
        /// </summary>
        public int Run()
        {
            UInt16 sendcmdcode = 0;
            byte[] sendcmd = new byte[256];
            int TxLen = 0;
            UInt16 respcmdcode = 0;
            byte[] resp = new byte[256];
            int RxLen = 0;

            richTextBox_Resp.Text = "";

            // Refresh repaints the cleared box now, within this handler call, so an old reply is
            // not left showing while the command runs.
            richTextBox_Resp.Refresh();
            
            int iret;
           
            byte flags = 0;
             
             byte[] ByteArrayUID = new byte[8]; 
             int ByteArrayUIDLen = 0;
             
             // Eight bytes match the 16 hex digit limit on Textbox_PWD and Textbox_Random, as the
             // 64-bit allocation sends 8 bytes of each; the other allocations send 4.
             byte[] MemVal = new byte[8];
             int MemValLen = 0;
             byte[] RandomVal = new byte[8];
             int RandomValLen = 0;
             byte PWDMode = 0;


             if (checkBox_LoadSavedUID.Checked)
             {
                 this.Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;            
             }

            // Packs the three check boxes and the operation-mode index into flags. The same byte
            // later goes first into the frame builder.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(
                Checkbox_RFU_Flag.Checked,
                Checkbox_Option_Flag.Checked,
               Checkbox_ProtoExtFlag.Checked,
                (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
                ref flags);

            // The converter's 0 and -1 results are both treated as bad input, and Run returns 0
            // without sending or logging. The conversions run in order (UID, random, password),
            // and the first failure stops the rest.
            iret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref ByteArrayUID, ref ByteArrayUIDLen);
            if (iret == 0)
            {
                return 0;
            }
            if (iret == -1)
            {
                return 0;
            }

            iret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_Random.Text, ref RandomVal, ref RandomValLen);
            if (iret == 0)
            {
                return 0;
            }
            if (iret == -1)
            {
                return 0;
            }

            iret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_PWD.Text, ref MemVal, ref MemValLen);
            if (iret == 0)
            {
                return 0;
            }
            if (iret == -1)
            {
                return 0;
            }


            // The combo indexes are cast straight to the enums, so the item order must match them.
            LANRELIX_ISO15693.ASTFUNC_CONV_PasswordMode(false,
                (ClassLANRELIX_ISO15693.AccessPWD)comboBox_AccessPWD.SelectedIndex,
                (ClassLANRELIX_ISO15693.PasswordAllocation)ComboBox_PA.SelectedIndex,
                ClassLANRELIX_ISO15693.SecurityMode.NormalMode,
                ref PWDMode);

            // Only the arrays are passed, not the lengths from the conversions. The builder fills
            // sendcmdcode, sendcmd and TxLen for PollingCmd.
            LANRELIX_ISO15693.TYPESICCus_SetPassword_CONVTX(
                flags,
                ByteArrayUID,
                PWDMode,
                RandomVal,
                MemVal,
                ref sendcmdcode,
                ref sendcmd,
                ref TxLen);

            iret = LANRELIX_ISO15693.PollingCmd(sendcmdcode, sendcmd,
                TxLen, ref respcmdcode, ref resp,
                ref RxLen);

            // A result outside 1 to -3 logs nothing but still reaches the return below.
            switch (iret)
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
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Any link result other than 1 is returned as it is, and the response box stays empty.
            if (iret != 1)
            {
                return iret;
            }

            String respstring;
            respstring = "";

            // The first reply byte is the tag status, and 1 means OK. For example, resp {0x0F,
            // 0x12, 0x34} with RxLen 3 gives "Response> 0F - Resp Err" then "Err Data> 1234", and
            // Run returns 0.
            if (resp[0] == 1)
            {
                respstring = "Response> 01 - Resp OK\r\n";
                iret = 1;
            }
            else
            {
                respstring = "Response> " + Convert.ToString(resp[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                // Error data is printed only when bytes arrived after the status byte.
                if (RxLen > 1)
                {
                    respstring += "Err Data> " + BitConverter.ToString(resp, 1, RxLen - 1).Replace("-", "") + "\r\n";
                }
                iret = 0;
            }
            richTextBox_Resp.Text = respstring;
            richTextBox_Resp.Refresh();
          
            return iret;
        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The UID box and its label are enabled only for mode index 1. Run still parses
            // Textbox_SendUID in every mode.
            if (ComboBox_OptMode.SelectedIndex == 1)
            {
                Textbox_SendUID.Enabled = true;
                label_UID.Enabled = true;
            }
            else
            {
                Textbox_SendUID.Enabled = false;
                label_UID.Enabled = false;
            }
        }
    }
}
