/*
 * Sends one LockPasswordMode command through a shared ClassLANRELIX_ISO15693 instance and shows
 * the tag's reply. SetClassLANRELIX_ISO15693 must be called before Run, because Run reads SaveUID
 * and TextBoxLog from that instance and sends through it. Run turns the flag checkboxes and
 * operation mode into a flags byte, converts the UID text to bytes, builds and sends the frame,
 * logs the link status, then decodes the first reply byte.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
	public partial class Form_ISO15693_LockPasswordMode : Form
	{
		//************************************
		//Initialize Class
		//************************************
		public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
		{
			LANRELIX_ISO15693 = myLANRELIX_ISO15693;
		}

		//************************************
		//Execute Command
		//************************************
		public int Run()
		{
			//Tx Process Data
			UInt16 SndCmdCode = 0;
			byte[] SndCmd = new byte[256];
			int SndCmdLen = 0;

			//Rx Process Data
			UInt16 RcvCmdCode = 0;
			byte[] RcvData = new byte[256];
			int RcvStsLen = 0;
			int RetStatus;

			//Request Flags
			byte TmpFlags = 0x00;

			//Convert String2ByteArray
			byte[] TxLANRELIX_UID = new byte[8] {
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00
			};
			int ConvLen = 0;

			//Clear Text & Display
			richTextBox_Resp.Text = "";
			// Refresh repaints the cleared box at once, since the exchange that follows blocks the
			// UI thread.
			richTextBox_Resp.Refresh();

			//---------------------------------------------------
			//Load Saved UID
			//---------------------------------------------------
			if (checkBox_LoadSavedUID.Checked == true) {
				Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
			}

			// The combo index is cast straight to OperationMode, so the item order must match that
			// enum's numbering.
			LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode (Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, ((ClassLANRELIX_ISO15693.OperationMode)(ComboBox_OptMode.SelectedIndex)), ref TmpFlags);

			//Transfer UID String to Byte Array
			RetStatus = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref TxLANRELIX_UID, ref ConvLen);
			// A non-hex or odd-length UID returns 0 before anything is sent, the same value PollingCmd
			// gives for "Can not Communicate".
			if ((RetStatus == 0)) {
				return 0;
			} else if ((RetStatus == -1)) {
				return 0;
			}

			LANRELIX_ISO15693.TYPESICCus_LockPasswordMode_CONVTX(TmpFlags, TxLANRELIX_UID, ref SndCmdCode, ref SndCmd, ref SndCmdLen);

			RetStatus = LANRELIX_ISO15693.PollingCmd(SndCmdCode, SndCmd, SndCmdLen, ref RcvCmdCode, ref RcvData, ref RcvStsLen);
			switch (RetStatus) {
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
			// Moving the caret to the end and scrolling keeps the newest status line in view.
			LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
			LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO15693.TextBoxLog.Refresh();

			//Error Communication
			if ((RetStatus != 1)) {
				// Link failures return their own code (-1 to -3), so the caller can tell them
				// apart from a tag error, which returns 0.
				return RetStatus;
			}

			string TmpStr = "";
			//Show Command Result
			if ((RcvData[0] == 0x01)) {
				//LANRELIX protocol encapsulation
				TmpStr = "Response> 01 - Resp OK\r\n";
				RetStatus = 1;
			} else {
				// For example, a first byte of 0x0F gives "Response> 0F - Resp Err".
				TmpStr = "Response> " + Convert.ToString(RcvData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
				if ((RcvStsLen > 1)) {
					// Bytes after the status are printed as hex with the dashes removed, so 01 A2
					// shows as "01A2".
					TmpStr = TmpStr + "Err Data> " + BitConverter.ToString(RcvData, 1, RcvStsLen - 1).Replace("-", "") + "\r\n";
				}

				//LANRELIX protocol encapsulation
				RetStatus = 0;
			}

			//Display Response String
			richTextBox_Resp.Text = TmpStr;
			richTextBox_Resp.Refresh();

			//Return Result
			return RetStatus;
		}
		public Form_ISO15693_LockPasswordMode()
		{
			InitializeComponent();

			//Initialize
			ComboBox_OptMode.SelectedIndex = 0;
			checkBox_LoadSavedUID.Checked = true;
		}

		private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only index 1, "Address Mode", takes a user-typed UID.
			if ((ComboBox_OptMode.SelectedIndex == 1)) {
				label_UID.Enabled = true;
				Textbox_SendUID.Enabled = true;
			} else {
				label_UID.Enabled = false;
				Textbox_SendUID.Enabled = false;
			}
		}
	}
}
