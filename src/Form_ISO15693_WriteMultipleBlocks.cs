/*
 * Builds a WriteMultipleBlocks command from the form's fields, sends it through a shared
 * ClassLANRELIX_ISO15693 instance and shows the reply. SetClassLANRELIX_ISO15693 must be called
 * before Run, because Run uses that instance for the saved UID, every conversion and PollingCmd.
 * Run folds the flags and mode into one option byte, parses the UID, block address, count and size
 * as hex, sizes the data buffer from count and size, then trims the typed data to fit. Transport
 * status goes to the instance's log box and the reply status to richTextBox_Resp. Run returns 1 on
 * an OK reply, 0 on bad input or an error reply, and PollingCmd's own code when sending fails.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_WriteMultipleBlocks : Form
    {
        /// <summary>
        /// Null until SetClassLANRELIX_ISO15693 is called; Run uses it without a check.
        /// </summary>
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        public int Run()
        {
            UInt16 TxCmdCode = 0;
            byte[] TxPck = new byte[256];
            int TxCount = 0;
            UInt16 RxCmdCode = 0;
            byte[] RxPck = new byte[256];
            int RxCount = 0;

            int iResult;
            byte byOptMode = 0;

            byte[] byUID = new byte[8];
            int iTempLen = 0;
            byte byBlockAddr = 0;
            byte byNumOfBlocks = 0;
            byte byBlockSize = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // The saved UID replaces whatever is typed, even while the UID box is hidden.
            if (checkBox_LoadSavedUID.Checked)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            // The combo index is cast straight to OperationMode, so the item order must match that
            // enum's values.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked
                , Checkbox_Option_Flag.Checked
                , Checkbox_ProtoExtFlag.Checked
                , (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex
                , ref byOptMode);

            // The UID is parsed in every mode, and either failing code ends Run with 0 before
            // anything is sent.
            iResult = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text
                    , ref byUID
                    , ref iTempLen);
            if (iResult == 0)
            {
                return 0;
            }
            if (iResult == -1)
            {
                return 0;
            }
            // PadLeft turns a single digit such as "5" into "05" and an empty box into "00".
            iResult = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0')
                , ref byBlockAddr);
            if (iResult != 1)
            {
                return 0;
            }
            iResult = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_NumOfBlock.Text.PadLeft(2, '0')
                , ref byNumOfBlocks);
            if (iResult != 1)
            {
                return 0;
            }
            iResult = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockSize.Text.PadLeft(2, '0')
                , ref byBlockSize);
            if (iResult != 1)
            {
                return 0;
            }
            int iDataMultiBlockLen;
            // The count field holds one less than the blocks written (the "+ 1" label), so
            // NumOfBlock "01" with BlockSize "04" gives (1+1)*4 = 8 bytes, or 16 hex characters.
            iDataMultiBlockLen = (byNumOfBlocks + 1) * byBlockSize;
            byte[] byDataMultiBlock = new byte[iDataMultiBlockLen];
            String TempStr;
            TempStr = "";
            TempStr = Textbox_SendDataMultiBlock.Text;
            // Longer text is cut to two characters per byte; shorter text is passed as is, and the
            // length goes by ref so the converter can change it.
            if (TempStr.Length > iDataMultiBlockLen * 2)
            {
                TempStr = TempStr.Substring(0, iDataMultiBlockLen * 2);
            }
            iResult = LANRELIX_ISO15693.ConvertHexStr2ByteArray(TempStr
                    , ref byDataMultiBlock
                    , ref iDataMultiBlockLen);
            if (iResult == 0)
            {
                return 0;
            }
            if (iResult == -1)
            {
                return 0;
            }

            //Form TX data packet
            LANRELIX_ISO15693.TYPESTD_WriteMultipleBlocks_CONVTX(byOptMode
                , byUID
                , byBlockAddr
                , byNumOfBlocks
                , byBlockSize
                , byDataMultiBlock
                , ref TxCmdCode
                , ref TxPck
                , ref TxCount);

            iResult = LANRELIX_ISO15693.PollingCmd(TxCmdCode
                    , TxPck
                    , TxCount
                    , ref RxCmdCode
                    , ref RxPck
                    , ref RxCount);
            // Only 1 goes on to read the reply; a code outside these cases logs nothing but is
            // still returned.
            switch (iResult)
            {
                case 1:
                    LANRELIX_ISO15693.TextBoxLog.Text
                                    += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO15693.TextBoxLog.Text
                                    += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO15693.TextBoxLog.Text
                                    += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO15693.TextBoxLog.Text
                                    += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO15693.TextBoxLog.Text
                                    += "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            if (iResult != 1)
            {
                return (iResult);
            }

            String SubStr;
            SubStr = "";
            // A first reply byte of 0x01 counts as success; any other value is shown in hex, with
            // the remaining RxCount-1 bytes as error data, so a reply 03 0F shows "03 - Resp Err"
            // and "Err Data> 0F".
            if (RxPck[0] == 0x01)
            {
                SubStr = "Response> 01 - Resp OK\r\n";
                iResult = 1;
            }
            else
            {
                SubStr = "Response> " + Convert.ToString(RxPck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxCount > 1)
                {
                    SubStr = SubStr + "Err Data> " + BitConverter.ToString(RxPck, 1, (RxCount - 1)).Replace("-", "") + "\r\n";
                }
                iResult = 0;
            }

            richTextBox_Resp.Text = SubStr;
            richTextBox_Resp.Refresh();

            return (iResult);
        }

        public Form_ISO15693_WriteMultipleBlocks()
        {
            InitializeComponent();
            // Setting the index fires SelectedIndexChanged, which hides the UID field for Non
            // Address Mode.
            ComboBox_OptMode.SelectedIndex = 0;

            checkBox_LoadSavedUID.Checked = true;
        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The UID field is shown only for Address Mode; Select Mode hides it too.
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
