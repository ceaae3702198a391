/*
 * Sends a deselect command that takes no user input, through the shared ClassLANRELIX_ISO14443A
 * instance. Run builds the packet with TYPESTD_A_Deselect_CONVTX and exchanges it with PollingCmd.
 * It logs the transport result to the shared TextBoxLog and writes the card's status byte to
 * richTextBox_Resp. It returns 1 only when the exchange succeeds and the status byte is 0x01.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Deselect : Form
    {
       /// <summary>
       /// Must be set through SetClassLANRELIX_ISO14443A before Run, which uses it without a null check.
       /// </summary>
       private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
       //--------------------------------------------------
       public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
       {
          LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
       }
       //-----------------------------------
       public int Run()
       {
          UInt16 TxCmd;
          TxCmd = 0;
          byte[] TX_Pack = new byte[256];
          int TX_PackLength = 0;

          UInt16 RxCmd;
          RxCmd = 0;
          byte[] RX_Pack = new byte[256];
          int Recv_Length = 0;
          int RetValue;

          // Clearing first means a failed exchange leaves the response box empty rather than
          // showing the previous reply.
          richTextBox_Resp.Text = "";
          richTextBox_Resp.Refresh();

          LANRELIX_ISO14443A.TYPESTD_A_Deselect_CONVTX(ref TxCmd, ref TX_Pack, ref TX_PackLength);
          RetValue = LANRELIX_ISO14443A.PollingCmd(TxCmd, TX_Pack, TX_PackLength, ref RxCmd, ref RX_Pack, ref Recv_Length);
          // PollingCmd codes 1, 0, -1, -2 and -3 each add one log line. Any other code adds no
          // line but is still returned below.
          switch (RetValue)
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

          // Transport failures return PollingCmd's own code, while a card error after a good
          // exchange returns 0. Callers therefore cannot tell a card error from code 0, "Can not
          // Communicate".
          if (RetValue != 1)
          {
             return RetValue;
          }

          string ResponseStr;
          ResponseStr = "";
          if (RX_Pack[0] == 0x01)
          {
             ResponseStr = "Response> 01 - Resp OK\r\n";
             RetValue = 1;
          }
          else
          {
             // A status byte of 0x0A is printed as "0A": the hex text is upper-cased and padded to
             // two digits.
             ResponseStr = "Response> " + Convert.ToString(RX_Pack[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
             if (Recv_Length > 1)
                ResponseStr = ResponseStr + "Err Data> " + (BitConverter.ToString(RX_Pack, 1, Recv_Length - 1)).Replace("-", "") + "\r\n";

             RetValue = 0;
          }
          richTextBox_Resp.Text = ResponseStr;
          richTextBox_Resp.Refresh();

          return RetValue;

       }
       //-----------------------------------
       public Form_ISO14443A_Deselect()
       {
          InitializeComponent();
       }
    }
}
