/*
 * Sends a ResetToReady request through the shared ISO15693 helper and reports the reply. Run
 * builds the flag byte from the three check boxes and the operation mode, and takes the UID from
 * the text box. When Load SavedUID is ticked, the text box is first refreshed from the helper's
 * SaveUID. Run then has the helper build and poll the frame, logs the polling code, and judges the
 * reply by its first byte. SetClassLANRELIX_ISO15693 must be called before Run.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_ResetToReady : Form
    {
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;
        public Form_ISO15693_ResetToReady()
        {
            InitializeComponent();

            // Moving from no selection to index 0 raises SelectedIndexChanged, so the UID label
            // and box start hidden.
            ComboBox_OptMode.SelectedIndex = 0;

            checkBox_LoadSavedUID.Checked = true;
        }

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        public int Run()
        {
            ushort TX_RF_CmdCode = 0;
            byte[] TX_RF_Frame = new byte[256];
            int i32TX_Frame_length = 0;

            ushort RX_RF_CmdCode = 0;
            byte[] RX_RF_Frame = new byte[256];
            int i32RX_Frame_length = 0;
            int i32Message;
            byte byCMD_Option_Flag = 0;

            byte[] byUID = new byte[8];
            int i32UIDLen = 0;

            string str;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            if (checkBox_LoadSavedUID.Checked == true) 
            {
                // This replaces any typed UID, so while the box is ticked the UID sent is always
                // the helper's SaveUID.
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            //Byte 0 - Flag
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref byCMD_Option_Flag);

            //UID
            i32Message = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref byUID, ref i32UIDLen);


            // UID conversion runs in every mode, even while the UID box is hidden; a result of 0
            // or -1 ends Run with 0 before anything is sent.
            if (i32Message == 0)
            {
                return 0;
            }
            else if (i32Message == -1)
            {
                return 0;
            }

            // The whole 8-byte buffer is passed; i32UIDLen is not passed on.
            LANRELIX_ISO15693.TYPESTD_ResetToReady_CONVTX(byCMD_Option_Flag, byUID, ref TX_RF_CmdCode, ref TX_RF_Frame, ref i32TX_Frame_length);

            //Operate RD220
            i32Message = LANRELIX_ISO15693.PollingCmd(TX_RF_CmdCode, TX_RF_Frame, i32TX_Frame_length, ref RX_RF_CmdCode, ref RX_RF_Frame, ref i32RX_Frame_length);

            // Only codes 1 to -3 add a log line, and the log is scrolled to its end either way.
            switch (i32Message)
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

            // A failed poll returns its code unchanged and leaves the response box empty.
            if (i32Message != 1) return i32Message;

            //Response code is checked first byte. It is 0x01 Resp OK. Another Resp Err!
            str = "";

            if (RX_RF_Frame[0] == 0x01)
            {
                str = "Response> 01 - Resp OK\r\n";
                i32Message = 1;
            }
            else
            {
                // Example: a reply of 0F 03 with length 2 shows "Response> 0F - Resp Err" and "Err
                // Data> 03", and Run returns 0.
                str = "Response> " + Convert.ToString(RX_RF_Frame[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (i32RX_Frame_length > 1) str = str + "Err Data> " + BitConverter.ToString(RX_RF_Frame, 1, i32RX_Frame_length - 1).Replace("-", "") + "\r\n";

                i32Message = 0;
            }

            richTextBox_Resp.Text = str;
            richTextBox_Resp.Refresh();


            return i32Message;
        }

        /// <summary>
        /// Only index 1, "Address Mode", shows the UID fields; this changes visibility only and
        /// does not change what Run converts.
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
