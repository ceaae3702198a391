/*
 * Sends an ISO 15693 LockDSFID command through a shared ClassLANRELIX_ISO15693 instance and shows
 * the result. The host must pass that instance to SetClassLANRELIX_ISO15693 before calling Run.
 * Run packs the three flag check boxes and the operation mode into one flags byte, parses the UID,
 * has the instance encode the frame and run PollingCmd, then logs the transport outcome to the
 * instance's TextBoxLog and writes the card status to richTextBox_Resp. The mode combo box decides
 * whether the UID field is visible.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_LockDSFID : Form
    {
        /// <summary>
        /// Run uses this field without a null check, so SetClassLANRELIX_ISO15693 must be called before
        /// Run.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        //----------
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            this.LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }
        //----------
        public int Run()
        {
            // The 256-byte buffers are filled through ref by the encoder and by PollingCmd, and
            // u8UIDArray receives up to eight parsed UID bytes.
            UInt16 TxCode = 0;
            byte[] TxData = new byte[256];
            int TxLen = 0;
            UInt16 RxCode = 0;
            byte[] RxData = new byte[256];
            int RxLen = 0;
            int InvFuncRet;
            byte NonInventoryMode = 0;
            byte[] u8UIDArray = new byte[8]; int RealLen = 0;
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // When checked, the stored UID replaces whatever is typed, and the constructor checks
            // this by default.
            if (checkBox_LoadSavedUID.Checked == true)
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            #region '---- Non Inventory Mode ----
            // Casting SelectedIndex requires the combo items to stay in the same order as the
            // OperationMode values.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(
                            Checkbox_RFU_Flag.Checked,
                            Checkbox_Option_Flag.Checked,
                            Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)this.ComboBox_OptMode.SelectedIndex,
                            ref NonInventoryMode);
            #endregion
            //UID Value
            InvFuncRet = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref u8UIDArray, ref RealLen);
            // The UID is parsed in every mode, so bad hex in the box returns 0 even while the box
            // is hidden.
            if (InvFuncRet == 0) { return 0; }// 0 = data format not correct  
            if (InvFuncRet == -1) { return 0; }// -1 = odd length      
            // The whole eight-byte array is passed and RealLen is not, so a shorter UID keeps its
            // unused bytes as zero.
            LANRELIX_ISO15693.TYPESTD_LockDSFID_CONVTX(NonInventoryMode,
                            u8UIDArray,
                            ref TxCode, ref TxData, ref TxLen);
            InvFuncRet = LANRELIX_ISO15693.PollingCmd(TxCode, TxData, TxLen, ref RxCode, ref RxData, ref RxLen);
            switch (InvFuncRet)
            {
                // Only these five states add a log line; other values add nothing and reach the
                // check below.
                case OprationState.OprationComplete:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case OprationState.OprationTimeOut:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case OprationState.NoRxResponse:
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case OprationState.TxDataPckIsIncorrect:
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case OprationState.RxDataPckIsIncorrect:
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            // A transport failure is returned as the polled state without touching the response
            // box.
            if (InvFuncRet != OprationState.OprationComplete)
            {
                return InvFuncRet;
            }
            string usTmpStr = "";
            // The first received byte is the status, and 0x01 counts as success.
            if (RxData[0] == 0x01)
            {
                usTmpStr = "Response> 01 - Resp OK\r\n";
                InvFuncRet = OprationState.OprationComplete;
            }
            else
            {
                // Status 0x0F prints as "0F", and trailing bytes AB CD print as "Err Data> ABCD".
                usTmpStr = "Response> " + System.Convert.ToString(Convert.ToInt32(RxData[0]), 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxLen > 1) { usTmpStr += "Err Data> " + System.BitConverter.ToString(RxData, 1, RxLen - 1).Replace("-", "") + "\r\n"; }
                InvFuncRet = 0;
            }
            richTextBox_Resp.Text = usTmpStr;
            richTextBox_Resp.Refresh();
            return InvFuncRet;
        }
        //----------------------------------------
        public Form_ISO15693_LockDSFID()
        {
            InitializeComponent();
            // Changing the index from -1 to 0 fires the handler, so the UID label and box start
            // hidden.
            this.ComboBox_OptMode.SelectedIndex = 0;
            this.checkBox_LoadSavedUID.Checked = true;
        }
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Address Mode shows the UID field; Non Address Mode and Select Mode hide it.
            if (ComboBox_OptMode.SelectedIndex == 1)//Addressed Mode
            {
                label_UID.Visible = true;
                Textbox_SendUID.Visible = true;
            }
            else { label_UID.Visible = false; Textbox_SendUID.Visible = false; }
        }

    }
}
