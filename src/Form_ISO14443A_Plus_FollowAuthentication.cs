using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Plus_FollowAuthentication : Form
    {
        /// <summary>
        /// Run uses this field without a null check, so SetClassLANRELIX_ISO14443A must be called before
        /// Run.
        /// </summary>
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        //----------
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            this.LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }
        //----------
        public int Run()
        {
            UInt16 TxCode = 0;
            byte[] TxData = new byte[256];
            int TxLen = 0;
            UInt16 RxCmd = 0;
            byte[] RxData = new byte[256];
            int RxLen = 0;
            int InvFuncRet;
            byte[] u8Data16 = new byte[16];
            int RealLen16 = 0;
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            //AES key
            InvFuncRet = this.LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendAesKey.Text.PadLeft(8, '0'), ref u8Data16, ref RealLen16);
            if (InvFuncRet == 0) { return 0; }// 0 = data format not correct  
            if (InvFuncRet == -1) { return 0; }// -1 = odd number of hex digits 
            this.LANRELIX_ISO14443A.TYPEMIFAREPLUS_A_FollowAuthentication_CONVTX((string)Combobox_SelectKeyNum.SelectedItem, u8Data16, ref TxCode, ref TxData, ref TxLen);
            InvFuncRet = this.LANRELIX_ISO14443A.PollingCmd(TxCode, TxData, TxLen, ref RxCmd, ref RxData, ref RxLen);
            switch (InvFuncRet)
            {
                case OprationState.OprationComplete:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case OprationState.OprationTimeOut:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case OprationState.NoRxResponse:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case OprationState.TxDataPckIsIncorrect:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case OprationState.RxDataPckIsIncorrect:
                    this.LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            this.LANRELIX_ISO14443A.TextBoxLog.SelectionStart = this.LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            this.LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            this.LANRELIX_ISO14443A.TextBoxLog.Refresh();
            if (InvFuncRet != OprationState.OprationComplete)
            {
                return InvFuncRet;
            }
            string respStr = "";
            if (RxData[0] == 0x01)
            {
                respStr = "Response> 01 - Resp OK\r\n";
                InvFuncRet = OprationState.OprationComplete;
            }
            else
            {
                respStr = "Response> " + System.Convert.ToString(RxData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxLen > 1) { respStr += "Err Data> " + System.BitConverter.ToString(RxData, 1, RxLen - 1).Replace("-", "") + "\r\n"; }
                InvFuncRet = 0;
            }
            richTextBox_Resp.Text = respStr;
            richTextBox_Resp.Refresh();
            return InvFuncRet;
        }
        //--------------------------------------------------------------------
        public Form_ISO14443A_Plus_FollowAuthentication()
        {
            InitializeComponent();
            this.Combobox_SelectKeyNum.SelectedIndex = 0;
        }
    }
}
