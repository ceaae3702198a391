/*
 * Hosts a set of ISO14443A command forms inside one panel and drives them from a checked list of
 * command names. The constructor builds Al_AstCmd as an ordered list of entries (category text,
 * short name, long name, embedded form), fills checkedListBox_ListCmd from it in the same order,
 * and passes the shared reader object to each form that accepts it. Picking a row swaps that row's
 * form into panel_ISO14443A_cmd, while the Send buttons call a Run method on the selected form or
 * on every checked form in list order. The Config Reader buttons build setup and speed frames
 * through the reader object, send them with PollingCmd, and report the status in the reader's log
 * text box.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;

namespace WindowsApplication1
{
	public partial class Form_ISO14443A : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reader object received by the constructor and handed to every command form; its
		/// TextBoxLog and ComboBox_RF_Power are also written by this form.
		/// </summary>
		internal ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

		/// <summary>
		/// One blank form instance is shared by every separator row, so all those rows embed the
		/// same control.
		/// </summary>
		private Form_blank vForm_blank = new Form_blank();

		/// <summary>
		/// Each command form is created once with this form and reused, so values typed into it
		/// stay put while the user switches between rows.
		/// </summary>
		private Form_ISO14443A_Request vForm_ISO14443A_Request = new Form_ISO14443A_Request();
		private Form_ISO14443A_WakeUp vForm_ISO14443A_WakeUp = new Form_ISO14443A_WakeUp();
		private Form_ISO14443A_Anticoll vForm_ISO14443A_Anticoll = new Form_ISO14443A_Anticoll();
		private Form_ISO14443A_Select vForm_ISO14443A_Select = new Form_ISO14443A_Select();
		private Form_ISO14443A_Halt vForm_ISO14443A_Halt = new Form_ISO14443A_Halt();
		private Form_ISO14443A_RATS vForm_ISO14443A_RATS = new Form_ISO14443A_RATS();
		private Form_ISO14443A_PPS vForm_ISO14443A_PPS = new Form_ISO14443A_PPS();
		private Form_ISO14443A_Deselect vForm_ISO14443A_Deselect = new Form_ISO14443A_Deselect();
		private Form_ISO14443A_Loadkey vForm_ISO14443A_Loadkey = new Form_ISO14443A_Loadkey();
		private Form_ISO14443A_Authentication vForm_ISO14443A_Authentication = new Form_ISO14443A_Authentication();
		private Form_ISO14443A_Plus_FirstAuthentication vForm_ISO14443A_Plus_FirstAuthentication = new Form_ISO14443A_Plus_FirstAuthentication();
		private Form_ISO14443A_Plus_FollowAuthentication vForm_ISO14443A_Plus_FollowAuthentication = new Form_ISO14443A_Plus_FollowAuthentication();
		private Form_ISO14443A_Plus_ReadBlock vForm_ISO14443A_Plus_ReadBlock = new Form_ISO14443A_Plus_ReadBlock();
		private Form_ISO14443A_Plus_WriteBlock vForm_ISO14443A_Plus_WriteBlock = new Form_ISO14443A_Plus_WriteBlock();
		private Form_ISO14443A_Plus_WritePerso vForm_ISO14443A_Plus_WritePerso = new Form_ISO14443A_Plus_WritePerso();
		private Form_ISO14443A_Plus_CommitPerso vForm_ISO14443A_Plus_CommitPerso = new Form_ISO14443A_Plus_CommitPerso();
		private Form_ISO14443A_Plus_ProximityCheck vForm_ISO14443A_Plus_ProximityCheck = new Form_ISO14443A_Plus_ProximityCheck();
		private Form_ISO14443A_Plus_VirtualCardSupport vForm_ISO14443A_Plus_VirtualCardSupport = new Form_ISO14443A_Plus_VirtualCardSupport();
		private Form_ISO14443A_Plus_VirtualCardSupportLast vForm_ISO14443A_Plus_VirtualCardSupportLast = new Form_ISO14443A_Plus_VirtualCardSupportLast();
		private Form_ISO14443A_Plus_SelectVirtualCard vForm_ISO14443A_Plus_SelectVirtualCard = new Form_ISO14443A_Plus_SelectVirtualCard();
		private Form_ISO14443A_Plus_DeselectVirtualCard vForm_ISO14443A_Plus_DeselectVirtualCard = new Form_ISO14443A_Plus_DeselectVirtualCard();
		private Form_ISO14443A_ReadBlock vForm_ISO14443A_ReadBlock = new Form_ISO14443A_ReadBlock();
		private Form_ISO14443A_WriteBlock vForm_ISO14443A_WriteBlock = new Form_ISO14443A_WriteBlock();
		private Form_ISO14443A_WriteSectorTrailerBlock vForm_ISO14443A_WriteSectorTrailerBlock = new Form_ISO14443A_WriteSectorTrailerBlock();
		private Form_ISO14443A_WriteValueBlock vForm_ISO14443A_WriteValueBlock = new Form_ISO14443A_WriteValueBlock();
		private Form_ISO14443A_Increment vForm_ISO14443A_Increment = new Form_ISO14443A_Increment();
		private Form_ISO14443A_Decrement vForm_ISO14443A_Decrement = new Form_ISO14443A_Decrement();
		private Form_ISO14443A_Restore vForm_ISO14443A_Restore = new Form_ISO14443A_Restore();
		private Form_ISO14443A_Transfer vForm_ISO14443A_Transfer = new Form_ISO14443A_Transfer();
		private Form_ISO14443A_Req_Anti_Select vForm_ISO14443A_Req_Anti_Select = new Form_ISO14443A_Req_Anti_Select();
		private Form_ISO14443A_Req_Anti_LoadKey_Authent vForm_ISO14443A_Req_Anti_LoadKey_Authent = new Form_ISO14443A_Req_Anti_LoadKey_Authent();
		private Form_ISO14443A_Req_Anti_LoadKey_Authent_Read vForm_ISO14443A_Req_Anti_LoadKey_Authent_Read = new Form_ISO14443A_Req_Anti_LoadKey_Authent_Read();
		private Form_ISO14443A_Req_Anti_LoadKey_Authent_Write vForm_ISO14443A_Req_Anti_LoadKey_Authent_Write = new Form_ISO14443A_Req_Anti_LoadKey_Authent_Write();
		private Form_ISO14443A_Increment_Transfer vForm_ISO14443A_Increment_Transfer = new Form_ISO14443A_Increment_Transfer();
		private Form_ISO14443A_Decrement_Transfer vForm_ISO14443A_Decrement_Transfer = new Form_ISO14443A_Decrement_Transfer();
		private Form_ISO14443A_Restore_Transfer vForm_ISO14443A_Restore_Transfer = new Form_ISO14443A_Restore_Transfer();
		private Form_ISO14443A_TransparentWithCRC vForm_ISO14443A_TransparentWithCRC = new Form_ISO14443A_TransparentWithCRC();
		private Form_ISO14443A_TransparentWithoutCRC vForm_ISO14443A_TransparentWithoutCRC = new Form_ISO14443A_TransparentWithoutCRC();

		/// <summary>
		/// Entries of type ClassAstCmd whose positions match the rows of checkedListBox_ListCmd one
		/// to one; handlers look entries up by the list's row index, so the two must be filled in
		/// the same order.
		/// </summary>
		private ArrayList Al_AstCmd = new ArrayList();

		/// <summary>
		/// Rows of checkedListBox_ListCmd by their index in the order the constructor adds them.
		/// </summary>
		private enum TypeISO14443ACmdList
		{
			/// <summary>
			/// A_Select is the fifth row (index 4): separator 0, A_Request 1, A_WakeUp 2,
			/// A_AntiColl 3, A_Select 4.
			/// </summary>
			A_Select = 4,
			/// <summary>
			/// Index 21 is the A_Transfer row, the last row before the Mifare Combo separator.
			/// </summary>
			A_Transfer = 21
		}

		internal Form_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
		{
			// InitializeComponent must run first, because the loop below fills
			// checkedListBox_ListCmd and the end of the constructor sets the speed combo boxes.
			InitializeComponent();
			LANRELIX_ISO14443A = myLANRELIX_ISO14443A;

			string StrStandardCmd = "ISO14443A Standard Command";
			string StrMifareCmd = "ISO14443A Mifare Command";
			string StrMifareComboCmd = "ISO14443A Mifare Combo Command";
			string StrSpecialCmd = "ISO14443A Special Command";
			string StrComboCmd = "ISO14443A Combo Command";

			string StrNoneCmd = "None Command";



			// Each section starts with a separator row that shows the blank form and the "None
			// Command" label; the order of these Add calls is the order of the list rows.
			Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd, "------Standard Command------", StrNoneCmd, vForm_blank));
			Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd, "A_Request", "A_Request Command", vForm_ISO14443A_Request));
			Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd, "A_WakeUp", "A_WakeUp Command", vForm_ISO14443A_WakeUp));
			Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd, "A_AntiColl", "A_AntiColl Command", vForm_ISO14443A_Anticoll));
			Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd, "A_Select", "A_Select Command", vForm_ISO14443A_Select));
			Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd, "A_Halt", "A_Halt Command", vForm_ISO14443A_Halt));
			Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd, "A_RATS", "A_RATS Command", vForm_ISO14443A_RATS));
			Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd, "A_PPS", "A_PPS Command", vForm_ISO14443A_PPS));
			Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd, "A_Deselect", "A_Deselect Command", vForm_ISO14443A_Deselect));

			Al_AstCmd.Add(new ClassAstCmd(StrComboCmd, "--ISO1443A Combo Command--", StrNoneCmd, vForm_blank));
			Al_AstCmd.Add(new ClassAstCmd(StrComboCmd, "A_Req_Anti_Select", "A_Req_Anti_Select Command", vForm_ISO14443A_Req_Anti_Select));


			
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "--------Mifare Command-------", StrNoneCmd, vForm_blank));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_LoadKey", "A_LoadKey Command", vForm_ISO14443A_Loadkey));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Authentication", "A_Authentication Command", vForm_ISO14443A_Authentication));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_ReadBlock", "A_ReadBlock Command", vForm_ISO14443A_ReadBlock));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_WriteBlock", "A_WriteBlock Command", vForm_ISO14443A_WriteBlock));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_WriteValueBlock", "A_WriteValueBlock Command", vForm_ISO14443A_WriteValueBlock));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_WriteSectorTrailerBlock", "A_WriteSectorTrailerBlock Command", vForm_ISO14443A_WriteSectorTrailerBlock));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Increment", "A_Increment Command", vForm_ISO14443A_Increment));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Decrement", "A_Decrement Command", vForm_ISO14443A_Decrement));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Restore", "A_Restore Command", vForm_ISO14443A_Restore));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Transfer", "A_Transfer Command", vForm_ISO14443A_Transfer));

			Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd, "---Mifare Combo Command---", StrNoneCmd, vForm_blank));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd, "A_Req_Anti_LoadKey_Authent", "A_Req_Anti_LoadKey_Authent Command", vForm_ISO14443A_Req_Anti_LoadKey_Authent));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd, "A_Req_Anti_LoadKey_Authent_Read", "A_Req_Anti_LoadKey_Authent_Read Command", vForm_ISO14443A_Req_Anti_LoadKey_Authent_Read));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd, "A_Req_Anti_LoadKey_Authent_Write", "A_Req_Anti_LoadKey_Authent_Write Command", vForm_ISO14443A_Req_Anti_LoadKey_Authent_Write));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd, "A_Increment_Transfer", "A_Increment_Transfer Command", vForm_ISO14443A_Increment_Transfer));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd, "A_Decrement_Transfer", "A_Decrement_Transfer Command", vForm_ISO14443A_Decrement_Transfer));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd, "A_Restore_Transfer", "A_Restore_Transfer Command", vForm_ISO14443A_Restore_Transfer));

			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "------Mifare Plus Command-----", StrNoneCmd, vForm_blank));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_WritePerso", "A_Plus_WritePerso Command", vForm_ISO14443A_Plus_WritePerso));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_CommitPerso", "A_Plus_CommitPerso Command", vForm_ISO14443A_Plus_CommitPerso));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_FirstAuthentication", "A_Plus_FirstAuthentication Command", vForm_ISO14443A_Plus_FirstAuthentication));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_FollowAuthentication", "A_Plus_FollowAuthentication Command", vForm_ISO14443A_Plus_FollowAuthentication));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_ReadBlock", "A_Plus_ReadBlock Command", vForm_ISO14443A_Plus_ReadBlock));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_WriteBlock", "A_Plus_WriteBlock Command", vForm_ISO14443A_Plus_WriteBlock));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_ProximityCheck", "A_Plus_ProximityCheck Command", vForm_ISO14443A_Plus_ProximityCheck));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_VirtualCardSupport", "A_Plus_VirtualCardSupport Command", vForm_ISO14443A_Plus_VirtualCardSupport));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_VirtualCardSupportLast", "A_Plus_VirtualCardSupportLast Command", vForm_ISO14443A_Plus_VirtualCardSupportLast));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_SelectVirtualCard", "A_Plus_SelectVirtualCard Command", vForm_ISO14443A_Plus_SelectVirtualCard));
			Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd, "A_Plus_DeselectVirtualCard", "A_Plus_DeselectVirtualCard Command", vForm_ISO14443A_Plus_DeselectVirtualCard));

			Al_AstCmd.Add(new ClassAstCmd(StrSpecialCmd, "-----Special Command------", StrNoneCmd, vForm_blank));
			Al_AstCmd.Add(new ClassAstCmd(StrSpecialCmd, "A_TransparentWithCRC", "A_TransparentWithCRC Command", vForm_ISO14443A_TransparentWithCRC));
			Al_AstCmd.Add(new ClassAstCmd(StrSpecialCmd, "A_TransparentWithoutCRC", "A_TransparentWithoutCRC Command", vForm_ISO14443A_TransparentWithoutCRC));


			// For each entry, adds its short name as a list row and turns its form into a child
			// control, since a form can only be placed inside a panel when TopLevel is false.
			foreach (object ast in Al_AstCmd)
			{
				// Row text is only the short name; the long name and category are read back from
				// the entry when the row is selected.
				checkedListBox_ListCmd.Items.Add(((ClassAstCmd)ast).StringShortCmd);

				((ClassAstCmd)ast).FormCmd.TopLevel = false;

				Type obj = ((ClassAstCmd)ast).FormCmd.GetType();
				// A command form gets the reader object only if it has a public
				// SetClassLANRELIX_ISO14443A whose first parameter is of that type. Forms without
				// the method, such as separators, are skipped.
				MethodInfo obj_member = obj.GetMethod("SetClassLANRELIX_ISO14443A");

				if (obj_member != null)
				{
					ParameterInfo[] parameterInfo = obj_member.GetParameters();
					// Only the first parameter's type is compared, so the method is invoked with
					// exactly one argument, the reader object.
					if (parameterInfo[0].ParameterType == typeof(ClassLANRELIX_ISO14443A))
					{
						obj_member.Invoke(((ClassAstCmd)ast).FormCmd, new object[] { myLANRELIX_ISO14443A });
					}
				}
			}

			// The initial selection is set before the handler is attached, so no form is put into
			// the panel at start-up and label_Cmd keeps its designer text until the user picks a
			// row.
			checkedListBox_ListCmd.SelectedIndex = 0;
			checkedListBox_ListCmd.SelectedIndexChanged += new EventHandler(checkedListBox_ListCmd_SelectedIndexChanged);


			// Both write-speed combo boxes start on their first item, the 106 KBits/s entry, so
			// the SET button always has a valid index to convert.
			comboBox_SpeedTX_WR.SelectedIndex = 0;
			comboBox_SpeedRX_WR.SelectedIndex = 0;

		}
		/// <summary>
		/// Shows the selected row's form: the row index is used directly as an index into
		/// Al_AstCmd, the panel is emptied, and the entry's form is added and shown, with both
		/// labels updated from the same entry.
		/// </summary>
		private void checkedListBox_ListCmd_SelectedIndexChanged(object sender, EventArgs e)
		{
			int indexAst = checkedListBox_ListCmd.SelectedIndex;
			ClassAstCmd varAst = (ClassAstCmd)Al_AstCmd[indexAst];
			label_Cmd.Text = varAst.StringLongCmd;
			// Clearing removes the previously shown form from the panel so that only one command
			// form is visible; the removed form stays referenced by its field and Al_AstCmd.
			panel_ISO14443A_cmd.Controls.Clear();
			panel_ISO14443A_cmd.Controls.Add(varAst.FormCmd);
			varAst.FormCmd.Show();
			label_Cmd_Type.Text = varAst.StringType;
		}
		/// <summary>
		/// Sets the category label from a row index using the two enum bounds: for example index 3
		/// gives "Standard", index 12 gives "Mifare", and index 25 gives "Mifare Combo".
		/// </summary>
		private void FuncSet_label_Cmd_Type(int ListCmdIndex)
		{
			if (ListCmdIndex <= (int)TypeISO14443ACmdList.A_Select)
			{
				label_Cmd_Type.Text = "ISO14443A Standard Command";
			}
			else if (ListCmdIndex <= (int)TypeISO14443ACmdList.A_Transfer)
			{
				label_Cmd_Type.Text = "ISO14443A Mifare Command";
			}
			else
			{
				label_Cmd_Type.Text = "ISO14443A Mifare Combo Command";
			}
		}
		/// <summary>
		/// Runs every checked row from top to bottom and stops at the first command whose Run
		/// result is not 1. For example, with rows 1, 3 and 4 checked, if row 3 returns 0 then row
		/// 4 is never run.
		/// </summary>
		private void button_StartSendMultiCmd_Click(object sender, System.EventArgs e)
		{
			int ListCount;
			int iStatus = 0;
			ListCount = checkedListBox_ListCmd.Items.Count;
			for (int index = 0; index < ListCount; index++)
			{
				if (checkedListBox_ListCmd.GetItemChecked(index) == true)
				{
					// Selecting the row fires checkedListBox_ListCmd_SelectedIndexChanged, which
					// puts this command's form in the panel before it runs.
					checkedListBox_ListCmd.SelectedIndex = index;
					// Repaints the list at once so the highlighted row matches the command being
					// sent, since Run blocks the UI thread until it returns.
					checkedListBox_ListCmd.Refresh();

					// Run is looked up by name on the concrete form type and its return value is
					// cast to int.
					Type obj = ((ClassAstCmd)Al_AstCmd[index]).FormCmd.GetType();
					MethodInfo obj_member = obj.GetMethod("Run");
					iStatus = (int)obj_member.Invoke(((ClassAstCmd)Al_AstCmd[index]).FormCmd, null); // NULL means there is no parameter
					// A status of 1 is treated as success, and any other value ends the whole
					// batch.
					if (iStatus != 1)
					{
						return;
					}
				}
			}
		}

		/// <summary>
		/// Runs only the currently selected row's form through its Run method; the returned status
		/// is stored but not checked here.
		/// </summary>
		private void button_StartSendSingleCmd_Click(object sender, System.EventArgs e)
		{
			int indexAst = checkedListBox_ListCmd.SelectedIndex;
			Type obj = ((ClassAstCmd)Al_AstCmd[indexAst]).FormCmd.GetType();
			MethodInfo obj_member = obj.GetMethod("Run");
			int iStatus = (int)obj_member.Invoke(((ClassAstCmd)Al_AstCmd[indexAst]).FormCmd, null); // NULL means there is no parameter
		}

		/// <summary>
		/// Sends the reader setup frame: TYPECONFIG_Setup_CONVTX fills the TX buffer, length and
		/// index, then PollingCmd sends it and fills the RX side.
		/// </summary>
		private void button_Setup_Click(object sender, System.EventArgs e)
		{
			UInt16 u16_TXFrameLength = 0;
			// Both buffers hold 256 bytes and are passed by ref, so the called methods may fill or
			// replace them.
			byte[] u8_TXFrameBuffer = new byte[256];
			int i_TXBufferIndex = 0;

			UInt16 u16_RXFrameLength = 0;
			byte[] u8_RXFrameBuffer = new byte[256];
			int i_RXBufferIndex = 0;

			int istatus = 0;
			LANRELIX_ISO14443A.TYPECONFIG_Setup_CONVTX(ref u16_TXFrameLength, ref u8_TXFrameBuffer, ref i_TXBufferIndex);

			istatus = LANRELIX_ISO14443A.PollingCmd(u16_TXFrameLength, u8_TXFrameBuffer, i_TXBufferIndex, ref u16_RXFrameLength, ref u8_RXFrameBuffer, ref i_RXBufferIndex);

			// Maps PollingCmd's status to a log line: 1 complete, 0 cannot communicate, -1 no
			// response, -2 bad TX packet, -3 bad RX packet. Any other value adds nothing to the
			// log.
			switch (istatus)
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
				default:
					break;
			}

			// Moves the caret to the end of the log and scrolls to it so the newest line is
			// visible, then repaints at once.
			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
			// The RF power combo box on the reader object is set to its fourth item after every
			// setup attempt, whatever the status was.
			LANRELIX_ISO14443A.ComboBox_RF_Power.SelectedIndex = 3;

		}
		/// <summary>
		/// Sends the chosen TX and RX speeds to the reader as one packed byte built by
		/// ASTFUNC_CONV_SpeedTXRX, using the same send-and-log sequence as setup.
		/// </summary>
		private void button_Set_ConfigSpeed_Click(object sender, System.EventArgs e)
		{
			UInt16 u16_TXFrameLength = 0;
			byte[] u8_TXFrameBuffer = new byte[256];
			int i_TXBufferIndex = 0;

			UInt16 u16_RXFrameLength = 0;
			byte[] u8_RXFrameBuffer = new byte[256];
			int i_RXBufferIndex = 0;

			int istatus = 0;
			byte u8_SpeedTRX = 0;
			// Each combo box row index is cast straight to the SpeedTx or SpeedRx enum, so the row
			// order (106, 212, 424, 848 KBits/s) must match the enum numbering; for example, row 2
			// becomes enum value 2.
			LANRELIX_ISO14443A.ASTFUNC_CONV_SpeedTXRX((ClassLANRELIX_ISO14443A.SpeedTx)(comboBox_SpeedTX_WR.SelectedIndex), (ClassLANRELIX_ISO14443A.SpeedRx)(comboBox_SpeedRX_WR.SelectedIndex), ref u8_SpeedTRX);
			LANRELIX_ISO14443A.TYPECONFIG_SetSpeed_CONVTX(u8_SpeedTRX, ref u16_TXFrameLength, ref u8_TXFrameBuffer, ref i_TXBufferIndex);

			istatus = LANRELIX_ISO14443A.PollingCmd(u16_TXFrameLength, u8_TXFrameBuffer, i_TXBufferIndex, ref u16_RXFrameLength, ref u8_RXFrameBuffer, ref i_RXBufferIndex);

			switch (istatus)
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
				default:
					break;
			}

			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
			if (istatus != 1)
			{
				return;
			}
		}
		/// <summary>
		/// Reads the reader's current speeds and shows them in the read-only RD combo boxes, which
		/// the designer leaves disabled so they serve as display only.
		/// </summary>
		private void button_Get_ConfigSpeed_Click(object sender, System.EventArgs e)
		{
			UInt16 u16_TXFrameLength = 0;
			byte[] u8_TXFrameBuffer = new byte[256];
			int i_TXBufferIndex = 0;

			UInt16 u16_RXFrameLength = 0;
			byte[] u8_RXFrameBuffer = new byte[256];
			int i_RXBufferIndex = 0;

			int istatus = 0;
			LANRELIX_ISO14443A.TYPECONFIG_GetSpeed_CONVTX(ref u16_TXFrameLength, ref u8_TXFrameBuffer, ref i_TXBufferIndex);

			istatus = LANRELIX_ISO14443A.PollingCmd(u16_TXFrameLength, u8_TXFrameBuffer, i_TXBufferIndex, ref u16_RXFrameLength, ref u8_RXFrameBuffer, ref i_RXBufferIndex);

			switch (istatus)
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
				default:
					break;
			}

			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
			// Parsing is attempted only after PollingCmd returns 1, so a failed exchange leaves
			// the RD combo boxes unchanged.
			if (istatus != 1)
			{
				return;
			}
			// The first RX byte must equal 1 before the rest of the response is decoded; any other
			// value skips decoding and leaves the displayed speeds as they were.
			if (u8_RXFrameBuffer[0] == 1)
			{
				byte u8_SpeedTRX = 0;
				// Extracts the packed speed byte from the response, and only a return of 1 lets it
				// be unpacked.
				istatus = LANRELIX_ISO14443A.TYPECONFIG_GetSpeed_CONVRX_OK(u8_RXFrameBuffer, i_RXBufferIndex, ref u8_SpeedTRX);
				if (istatus == 1)
				{
					// Both speeds start at 106 Kb before ASTFUNC_REVERT_SpeedTXRX unpacks the byte
					// into separate TX and RX enum values.
					ClassLANRELIX_ISO14443A.SpeedTx u8_SpeedTX = ClassLANRELIX_ISO14443A.SpeedTx.Spd_106Kb;
					ClassLANRELIX_ISO14443A.SpeedRx u8_SpeedRX=ClassLANRELIX_ISO14443A.SpeedRx.Spd_106Kb;
					LANRELIX_ISO14443A.ASTFUNC_REVERT_SpeedTXRX(u8_SpeedTRX,ref u8_SpeedTX,ref u8_SpeedRX);
					// The enum values are used as combo box row indexes, the reverse of the cast
					// in button_Set_ConfigSpeed_Click.
					comboBox_SpeedTX_RD.SelectedIndex = (byte)u8_SpeedTX;
					comboBox_SpeedRX_RD.SelectedIndex = (byte)u8_SpeedRX;
				}
			}
		}
		/// <summary>
		/// Changes how rows are checked: when the box is checked, a single click on a row toggles
		/// its check mark; when it is cleared, the first click only selects the row and a further
		/// click toggles it.
		/// </summary>
		private void checkBox_EnableOnceCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// The sender is cast to CheckBox, so this handler expects to be wired only to
			// checkBox_EnableOnceCheck.
			if (((CheckBox)(sender)).Checked == true)
			{
				checkedListBox_ListCmd.CheckOnClick = true;
			}
			else
			{
				checkedListBox_ListCmd.CheckOnClick = false;
			}

		}
	}
}
