/*
 * Parses a 6-byte key and a one-byte block number from hex text, combines them with the three
 * drop-down choices into one command frame through the shared ClassLANRELIX_ISO14443A object,
 * sends it with PollingCmd and reports the result. SetClassLANRELIX_ISO14443A must be called
 * before Run. The transport status goes to the shared TextBoxLog, and the reply code plus, on
 * success, the 4-byte UID go to this panel's response box. With Save UID checked, a successful run
 * also stores the UID as hex text in the shared object's SaveUID.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Panel that requests a card, loads a key and authenticates one block, and shows the UID.
    /// </summary>
    public partial class Form_ISO14443A_Req_Anti_LoadKey_Authent : System.Windows.Forms.Form
    {
        /// <summary>
        /// Assigned only through SetClassLANRELIX_ISO14443A; Run dereferences it at once, so Run
        /// throws NullReferenceException if the setter was never called.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        public Form_ISO14443A_Req_Anti_LoadKey_Authent()
        {
            InitializeComponent();
            // Run casts each SelectedIndex straight to an enum, so every list needs a selection.
            ComboBox_ReqMode.SelectedIndex = 0;
            Combobox_CollMaskVal.SelectedIndex = 0;
            Combobox_SelectKey.SelectedIndex = 0;
            // Checked by default, so each successful Run overwrites the shared SaveUID unless the
            // user clears this box.
            checkBox_SaveUID.Checked = true;
        }

        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 1 on success, 0 for bad input or a non-OK reply, and PollingCmd's own code when
        /// the exchange fails.
        /// </summary>
        public int Run()
        {
            ushort Api_tx_cmd = 0;
            byte[] Api_data = new byte[256];
            int Api_send_bytelen = 0;

            ushort Api_rx_cmd = 0;
            byte[] Api_receive_data = new byte[256];
            int Api_receive_bytelen = 0;

            int Api_return;

            byte blockNum = 0;
            byte[] KeyData = new byte[6];
            int KeyLen = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Short keys are left-padded to 12 hex digits, so "FF" becomes "0000000000FF", six
            // bytes; non-hex input returns 0 before anything is sent.
            Api_return = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_Key.Text.PadLeft(12, '0'), ref KeyData, ref KeyLen);
            if (Api_return != 1)
            {
                return 0;
            }

            // The block number is padded to two digits and parsed as one byte, so "4" gives 0x04.
            Api_return = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref blockNum);
            if (Api_return != 1)
            {
                return 0;
            }

            // Each SelectedIndex is cast as it is, so reordering a list's items changes which enum
            // value reaches the frame builder.
            LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVTX(
                (ClassLANRELIX_ISO14443A.ReqMode)ComboBox_ReqMode.SelectedIndex,
                (ClassLANRELIX_ISO14443A.CollisionMarkValue)Combobox_CollMaskVal.SelectedIndex,
                (ClassLANRELIX_ISO14443A.SelectKey)Combobox_SelectKey.SelectedIndex,
                KeyData, blockNum,
                ref Api_tx_cmd, ref Api_data, ref Api_send_bytelen);
            Api_return = LANRELIX_ISO14443A.PollingCmd(Api_tx_cmd, Api_data, Api_send_bytelen, ref Api_rx_cmd, ref Api_receive_data, ref Api_receive_bytelen);

            switch (Api_return)
            {
                case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                // Unlisted codes log nothing, but the log still scrolls and the code is still
                // returned below.
                default:
                    break;
            }
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            // After a failed exchange the response box stays empty from the clear at the start.
            if (Api_return != 1)
            {
                return Api_return;
            }

            string Response = "";
            if (Api_receive_data[0] == 0x01)
            {
                byte[] RecID = new byte[4];

                // The 0x01 reply code is not enough on its own: the UID must also parse from the
                // reply, or the run counts as a failure.
                Api_return = LANRELIX_ISO14443A.TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVRX_OK(Api_receive_data, Api_receive_bytelen, ref RecID);
                if (Api_return == 1)
                {
                    if (checkBox_SaveUID.Checked)
                    {
                        // Stored as eight uppercase hex digits, so UID bytes 04 A1 B2 C3 become
                        // "04A1B2C3".
                        LANRELIX_ISO14443A.SaveUID = BitConverter.ToString(RecID, 0, 4).Replace("-", "");
                    }

                    Response = "Response> 01 - Resp OK\r\n";
                    Response += "UID> " + BitConverter.ToString(RecID, 0, 4).Replace("-", "") + "\r\n";
                    Api_return = 1;
                }
                else
                {
                    Response = "Response> 01 - Resp OK\r\n";
                    Response += "But Wrong Data format\r\n";
                    Api_return = 0;
                }
            }
            else
            {
                // Example: reply code 0x06 prints as "06"; any bytes after the first follow on an
                // "Err Data" line as hex without separators.
                Response = "Response> " + Convert.ToString(Api_receive_data[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (Api_receive_bytelen > 1)
                {
                    Response += "Err Data> " + BitConverter.ToString(Api_receive_data, 1, Api_receive_bytelen - 1).Replace("-", "") + "\r\n";
                }
                Api_return = 0;
            }

            richTextBox_Resp.Text = Response;
            richTextBox_Resp.Refresh();

            return Api_return;
        }
    }
}
