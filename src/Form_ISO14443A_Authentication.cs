/*
 * Sends a MIFARE authentication request for one block through the shared ClassLANRELIX_ISO14443A
 * instance and shows the reader's status reply. Run reads the key choice, block number and a
 * 4-byte UID from the controls, and can first copy SaveUID into the UID box. It builds the packet
 * with TYPEMIFARE_A_Authentication_CONVTX and exchanges it with PollingCmd. Transport results go
 * to the shared TextBoxLog, and the card reply goes to richTextBox_Resp.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Authentication : Form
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

          byte[] UIDArray = new byte[4];
          int Pack_Num = 0;
          byte BlockAddress = 0;

          // The box is cleared and repainted before the blocking exchange, so an earlier reply is
          // not left showing meanwhile.
          richTextBox_Resp.Text = "";
          richTextBox_Resp.Refresh();

          //-----------------------------------
          if (checkBox_LoadSavedUID.Checked == true)
             Textbox_SendUID.Text = LANRELIX_ISO14443A.SaveUID;

          // Short input is left-padded to 8 hex digits, so "1A2B" becomes "00001A2B" and fills all
          // 4 UID bytes. Results 0 and -1 end Run with 0 before anything is sent.
          RetValue = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_SendUID.Text.PadLeft(8, '0'), ref UIDArray, ref Pack_Num);
          if (RetValue == 0)
             return 0;
          if (RetValue == -1)
             return 0;
          RetValue = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockAddress);
          if (RetValue != 1)
             return 0;

          // The combo index is cast straight to SelectKey, so the item order ("Key A" at 0, "Key
          // B" at 1) must match the enum values.
          LANRELIX_ISO14443A.TYPEMIFARE_A_Authentication_CONVTX((ClassLANRELIX_ISO14443A.SelectKey)Combobox_SelectKey.SelectedIndex,
                                                            BlockAddress, UIDArray, 
                                                           ref TxCmd, ref TX_Pack, ref TX_PackLength);
          RetValue = LANRELIX_ISO14443A.PollingCmd(TxCmd, TX_Pack, TX_PackLength, ref RxCmd, ref RX_Pack, ref Recv_Length);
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
          // Putting the caret at the end and scrolling to it keeps the newest log line in view.
          LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
          LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
          LANRELIX_ISO14443A.TextBoxLog.Refresh();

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
             ResponseStr = "Response> " + Convert.ToString(RX_Pack[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
             // Bytes after the status byte are shown only when they exist. For example,
             // Recv_Length 3 with {0x05,0xAB,0xCD} gives "Err Data> ABCD".
             if (Recv_Length > 1)
                ResponseStr = ResponseStr + "Err Data> " + (BitConverter.ToString(RX_Pack, 1, Recv_Length - 1)).Replace("-", "") + "\r\n";

             RetValue = 0;
          }
          richTextBox_Resp.Text = ResponseStr;
          richTextBox_Resp.Refresh();

          return RetValue;

       }
       //-----------------------------------
       public Form_ISO14443A_Authentication()
       {
          InitializeComponent();
          // Index 0 selects Key A, so the cast in Run never sees -1 from this form's setup.
          Combobox_SelectKey.SelectedIndex = 0;
          checkBox_LoadSavedUID.Checked = true;
       }
    }
}
