using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// One more TX row in the main window: sends a command and its data through the main
    /// window's ClassCommu, which shows the reply in the main window's RX boxes and log.
    /// </summary>
    public partial class FormExtendSendCmd : Form
    {
        private ClassCommu Commu1;
        private TextBox textBox_RXCmd;
        private TextBox textBox_RXDataPck;
        private RichTextBox richTextBox_CommLog;

        public FormExtendSendCmd()
        {
            InitializeComponent();
        }

        public void SetInit(ClassCommu myCommu, TextBox myTextBoxRxCmd, TextBox myTextBoxRxDataPck, RichTextBox myTextBoxLog)
        {
            Commu1 = myCommu;
            textBox_RXCmd = myTextBoxRxCmd;
            textBox_RXDataPck = myTextBoxRxDataPck;
            richTextBox_CommLog = myTextBoxLog;
        }

        private void button_SendPck_Click(object sender, EventArgs e)
        {
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";

            int resStatus;
            string strTextTemp;

            UInt16 Cmd_Temp = 0x0000;
            UInt16 RxCmd_Temp = 0x00;
            Byte[] TxPCK_Temp;
            Byte[] RxPCK_Temp = new Byte[256];
            int count = 0;
            int RxCount = 0;

            resStatus = Commu1.ConvertHexStr2Ushort(textBox_TXCmd.Text, ref Cmd_Temp);
            if (resStatus == 0 && textBox_TXCmd.Text.Length > 0)
            {
                MessageBox.Show("Tx Cmd must be Hex Number!", "Warning!"); return;
            }

            if (textBox_TXCmd.Text.Length != 4)
            {
                MessageBox.Show("Tx Cmd must have 4 digit!", "Warning!"); return;
            }

            strTextTemp = textBox_TXDataPck.Text.Replace(" ", "");
            TxPCK_Temp = new Byte[textBox_TXDataPck.Text.Length / 2];
            resStatus = Commu1.ConvertHexStr2ByteArray(strTextTemp, ref TxPCK_Temp, ref count);

            if (resStatus == 0) { MessageBox.Show("Tx Data must be Hex Number!", "Warning!"); return; }
            if (resStatus == -1) { MessageBox.Show("Tx Data must have even digit!", "Warning!"); return; }

            resStatus = Commu1.PollingCmd(Cmd_Temp, TxPCK_Temp, count, ref RxCmd_Temp, ref RxPCK_Temp, ref RxCount);
            switch (resStatus)
            {
                case 1: richTextBox_CommLog.Text += "Complete Communicate!\r\n"; break;
                case 0: richTextBox_CommLog.Text += "Can not Communicate!\r\n"; break;
                case -1: richTextBox_CommLog.Text += "No RX response!\r\n"; break;
                case -2: richTextBox_CommLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: richTextBox_CommLog.Text += "RX Data Pck not correct!\r\n"; break;
            }

            richTextBox_CommLog.SelectionStart = richTextBox_CommLog.Text.Length;
            richTextBox_CommLog.ScrollToCaret();
            richTextBox_CommLog.Refresh();
        }
    }
}
