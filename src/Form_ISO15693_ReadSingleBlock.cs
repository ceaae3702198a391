/*
 * Builds a ReadSingleBlock command from the form's controls, sends it through a shared
 * ClassLANRELIX_ISO15693 object and shows the decoded reply. SetClassLANRELIX_ISO15693 must hand
 * over that object before Run is called. Run reads the flags, operation mode, UID and block
 * address, and turns them into a TX packet. It then polls the reader, writes the outcome to the
 * shared log box and decodes RX into text for richTextBox_Resp. The combo box handler shows the
 * UID field only in Address Mode.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_ReadSingleBlock : Form
    {
        /// <summary>
        /// Run uses this without a check, so SetClassLANRELIX_ISO15693 must be called first.
        /// </summary>
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }


        /// <summary>
        /// Returns 1 only when the reply is decoded. It returns 0 on bad UID or block text, on an
        /// error response or on a wrong data format. Any other non-1 value from PollingCmd is
        /// returned as it is.
        /// </summary>
        public int Run()
        {
            ushort TX_CmdCode = 0, RX_CmdCode = 0;
            byte[] TX = new byte[256];
            byte[] RX = new byte[256];
            int TX_Len = 0, RX_Len = 0;

            int result;
            byte sendOptmode = 0x00;
            byte[] SendUID = new byte[8];
            int HexStrLen = 0;
            byte sendBlkAddr = 0x00;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The UID saved on the shared object overwrites the typed text before parsing, so the
            // box shows what is actually sent.
            if (checkBox_LoadSavedUID.Checked == true)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }


            //----- Non Inventory Mode
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)(ComboBox_OptMode.SelectedIndex), ref sendOptmode);

            // The UID is parsed even when its box is hidden. A result of 0 or -1 stops Run with 0,
            // while any other result goes on.
            result = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref SendUID, ref HexStrLen);
            if (result == 0)
            {
                return 0;
            }
            else
                if (result == -1)
                {
                    return 0;
                }

            // PadLeft turns one digit into two, so "5" becomes "05" and gives 0x05, and empty text
            // gives "00". MaxLength 2 on the textbox keeps the value to one byte.
            result = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref sendBlkAddr);
            if (result != 1)
            {
                return 0;
            }

            // sendOptmode is passed again to the RX decoder below, so it knows which flags were
            // sent.
            LANRELIX_ISO15693.TYPESTD_ReadSingleBlock_CONVTX(sendOptmode, SendUID, sendBlkAddr, ref TX_CmdCode, ref TX, ref TX_Len);

            result = LANRELIX_ISO15693.PollingCmd(TX_CmdCode, TX, TX_Len, ref RX_CmdCode, ref RX, ref RX_Len);

            // A value outside these five cases adds no log line but still returns through the
            // check below.
            switch (result)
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
            // Moves the caret to the end and scrolls, so the newest log line is visible.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();


            if (result != 1)
            {
                return result;
            }

            String record_string;
            record_string = "";
            // Any first byte other than 0x01 is shown as an error code, followed by the remaining
            // RX_Len-1 bytes in hex.
            if (RX[0] == (byte)0x01) //-- Command OK
            {

                bool security_flag = false;
                byte block_security = 0;
                byte[] data = new byte[8];
                byte data_length = 0;


                result = LANRELIX_ISO15693.TYPESTD_ReadSingleBlock_CONVRX_OK(sendOptmode, RX, RX_Len, ref security_flag, ref block_security, ref data, ref data_length);
                if (result == 1)
                {
                    record_string = "Response> 01 - Resp OK\r\n";

                    if (security_flag == true)
                    {
                        // For example, block_security 0x01 prints "01 - Lock". Only bit 0 decides
                        // the lock text.
                        record_string += "Block Security> " + Convert.ToString(block_security, 16).ToUpper().PadLeft(2, '0');

                        if ((block_security & (Byte)0x01) != 0) //--- block locked
                        {
                            record_string += " - Lock\r\n";
                        }
                        else //--- block Not locked
                        {
                            record_string += " - Not Lock\r\n";
                        }
                    }
                    // Prints data_length bytes as hex without dashes, so {0x12, 0xAB} prints
                    // "12AB".
                    record_string += "Block Data> " + BitConverter.ToString(data, 0, (int)data_length).Replace("-", "") + "\r\n";
                    result = 1;
                }
                else
                {
                    record_string = "Response> 01 - Resp OK\r\n";
                    record_string += "But Wrong Data format\r\n";
                    result = 0; //-- return with wrong data format
                }
            }
            else //--- Err
            {
                record_string = "Response> " + Convert.ToString(RX[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";

                if (RX_Len > 1)
                {
                    record_string += "Err Data> " + BitConverter.ToString(RX, 1, RX_Len - 1).Replace("-", "") + "\r\n";
                }
                result = 0;
            }

            richTextBox_Resp.Text = record_string;
            richTextBox_Resp.Refresh();
            return result;
        }

        public Form_ISO15693_ReadSingleBlock()
        {
            InitializeComponent();


            // Selecting index 0 (Non Address Mode) raises SelectedIndexChanged, which hides the
            // UID controls at start.
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
            
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only index 1, Address Mode, makes the UID label and box visible.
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
