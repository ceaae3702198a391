/*
 * Writes a value into a MIFARE block through the shared ClassLANRELIX_ISO14443A instance. Run
 * parses the hex address, a 4-byte value and the hex block number, returning 0 before sending if
 * any parse fails. The value is entered either as MSB-first hex or as decimal.
 * ASTFUNC_CONV_ValueBlock packs the address and the LSB-ordered value into 16 bytes, which are
 * displayed and then sent with TYPEMIFARE_A_WriteBlock_CONVTX and PollingCmd. The transport result
 * goes to TextBoxLog, and the status reply goes to richTextBox_Resp.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_WriteValueBlock : Form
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

          byte Address = 0;
          byte BlockNum = 0;
          byte[] SendDataArray = new byte[16];
          byte[] DataArray = new byte[4];
          byte[] DataArrayLSB = new byte[4];

          int i;
          int Pack_Num = 0;

          richTextBox_Resp.Text = "";
          richTextBox_Resp.Refresh();          

          // The address is padded to two hex digits, so "3" becomes "03"; a non-1 result stops
          // before anything is built or sent.
          RetValue = LANRELIX_ISO14443A.ConvertHexStr2Byte(textBox_Address.Text.PadLeft(2, '0'), ref Address);
          if (RetValue != 1)
             return 0;

          // The hex path is used whenever the decimal button is unchecked, including when neither
          // radio button is checked.
          if (radioButton_DataValueDec.Checked == false)
          {
             // Hex entry "1234" pads to "00001234", giving DataArray {0x00,0x00,0x12,0x34}.
             RetValue = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(TextBox_DataValue.Text.PadLeft(8, '0'), ref DataArray, ref Pack_Num);
             if (RetValue != 1)
                return 0;

             // Byte order is reversed: {0x12,0x34,0x56,0x78} becomes {0x78,0x56,0x34,0x12}. The
             // decimal branch fills DataArrayLSB directly.
             for (i = 0; i < 4; i++)
             {
                DataArrayLSB[i] = DataArray[3 - i];
             }
          }
          else
          {
             // The decimal text is not padded here; the converter is given it unchanged and fills
             // DataArrayLSB itself.
             RetValue = LANRELIX_ISO14443A.ConvertInt32Str2ByteArray(TextBox_DataValueDec.Text, ref DataArrayLSB);
             if (RetValue != 1)
                return 0;
          }

          // The block number is parsed after the value, so an invalid block number still returns 0
          // before anything is sent.
          RetValue = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2, '0'), ref BlockNum);
          if (RetValue != 1)
             return 0;

          LANRELIX_ISO14443A.ASTFUNC_CONV_ValueBlock(Address, DataArrayLSB, ref SendDataArray);
          // The 16 packed bytes appear as 32 hex characters in the read-only box before sending,
          // so they stay visible even if the exchange then fails.
          Textbox_SendBlockData.Text = (BitConverter.ToString(SendDataArray, 0, 16)).Replace("-", "");

          LANRELIX_ISO14443A.TYPEMIFARE_A_WriteBlock_CONVTX(BlockNum, SendDataArray, ref TxCmd, ref TX_Pack, ref TX_PackLength);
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
          LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
          LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
          LANRELIX_ISO14443A.TextBoxLog.Refresh();
          // Transport failures return PollingCmd's code unchanged, and a non-0x01 status byte
          // returns 0.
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
             if (Recv_Length > 1)
                ResponseStr = ResponseStr + "Err Data> " + (BitConverter.ToString(RX_Pack, 1, Recv_Length - 1)).Replace("-", "") + "\r\n";

             RetValue = 0;
          }
          richTextBox_Resp.Text = ResponseStr;
          richTextBox_Resp.Refresh();

          return RetValue;

       }
       //-----------------------------------
       public Form_ISO14443A_WriteValueBlock()
       {
          InitializeComponent();
          // Decimal entry is the default, so the hex value box is ignored until the MSB button is
          // chosen.
          radioButton_DataValueDec.Checked = true;
       }
    }
}
