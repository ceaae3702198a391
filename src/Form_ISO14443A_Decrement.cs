/*
 * Sends a decrement command for one block, built from the form's inputs, and shows the reader's
 * reply. Run parses the block number as hex and takes the amount either as 8 hex digits (most
 * significant byte first) or as a decimal string. It then passes the block and a
 * least-significant-first 4-byte amount to the shared ISO14443A object, which builds the frame and
 * polls the reader. The exchange status goes to that object's log box, and the reply's first byte
 * decides what is shown here. SetClassLANRELIX_ISO14443A must be called before Run, because Run
 * uses that object for every step.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Decrement : Form
    {
        /// <summary>
        /// Must be set through SetClassLANRELIX_ISO14443A before Run is called.
        /// </summary>
        ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
        }

        /// <summary>
        /// Returns 1 when the reader answers with first byte 0x01, 0 on rejected input or an error
        /// reply, and PollingCmd's status whenever that status is not 1.
        /// </summary>
        public int Run() 
        {
            UInt16 TxCmd = 0;
            byte[] TX_Data = new byte[256];
            int TX_DataLen = 0;
            UInt16 RxCmd = 0;
            byte[] ReceiveData = new byte[256];
            int RX_DataPck_Len = 0;
            int state;

            string my_string;
            byte m_BlockNum = 0x00;

            byte[] m_DecrementValueMSB = new byte[4];
            int m_DecrementValueMSB_Len = 0;
            byte[] m_DecrementValueLSB_First = new byte[4];
 
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Padding turns a single digit such as "5" into "05" before parsing; any result other
            // than 1 aborts with 0.
            state = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref m_BlockNum);
            if (state != 1) 
            {
                return 0;
            }

            if (radioButton_DecrementValueDec.Checked == false) // Decrement value is MSB
            {
                state = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(TextBox_DecrementValueMSB.Text.PadLeft(8, '0'), ref m_DecrementValueMSB, ref m_DecrementValueMSB_Len);
                if (state == 0)
                {
                    return 0;
                }
                else if (state == -1)
                {
                    return 0;
                }                  

                // The top bit of the most significant byte must be clear so the amount fits in 31
                // bits, e.g. "80000000" is rejected while "7FFFFFFF" passes.
                if ((m_DecrementValueMSB[0] & 0x80) != 0)
                {
                    MessageBox.Show("Decrementvalue over 31 bit !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }

                // Reverses the byte order, e.g. hex "00000102" gives 00 00 01 02 and becomes 02 01
                // 00 00.
                for (int i = 0; i < 4; i++)
                {
                    m_DecrementValueLSB_First[i] = m_DecrementValueMSB[3 - i];
                }
            }
            else   // Decrement value is Decimal
            {
                state = LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(TextBox_DecrementValueDec.Text, ref m_DecrementValueLSB_First);
                if (state != 1)
                {
                    return 0;
                }

                // Index 3 holds the top byte in this least-significant-first array, so a set top
                // bit there marks a negative number.
                if ((m_DecrementValueLSB_First[3] & 0x80) != 0)
                {
                    MessageBox.Show("Decrementvalue Cannot Negative !", "Warnning", MessageBoxButtons.OK);
                    return 0;
                }
            }

            LANRELIX_ISO14443A.TYPEMIFARE_A_Decrement_CONVTX(m_BlockNum, m_DecrementValueLSB_First, ref TxCmd, ref TX_Data, ref TX_DataLen);

            state = LANRELIX_ISO14443A.PollingCmd(TxCmd, TX_Data, TX_DataLen, ref RxCmd, ref ReceiveData, ref RX_DataPck_Len);

            // Every status is logged to the shared log box, which is then scrolled to its end;
            // only status 1 goes on to read the reply.
            switch (state)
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
            }
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();

            if (state != 1)
            {
                return state;
            }

            my_string = "";
            // Any first byte other than 0x01 is shown in hex, and the remaining bytes up to
            // RX_DataPck_Len are listed, e.g. reply 05 A1 B2 with length 3 shows "05 - Resp Err"
            // and "Err Data> A1B2".
            if (ReceiveData[0] == 0x01)
            {
                my_string = "Response> 01 - Resp OK\r\n";
                state = 1;
            }
            else
            {
                my_string = "Response> " + Convert.ToString(ReceiveData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RX_DataPck_Len > 1)
                {
                    my_string += "Err Data> " + BitConverter.ToString(ReceiveData, 1, RX_DataPck_Len - 1).Replace("-", "") + "\r\n";
                }
                state = 0;
            }
            richTextBox_Resp.Text = my_string;
            richTextBox_Resp.Refresh();

            return state;
        }

        public Form_ISO14443A_Decrement()
        {
            InitializeComponent();

            // Decimal entry is the default mode.
            radioButton_DecrementValueDec.Checked = true;
        }
    }
}
