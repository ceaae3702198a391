/*
 * Lets the user pick an ISO14443B command, shows that command's subform inside a panel, and sends
 * packets through one shared ClassLANRELIX_ISO14443B object. The constructor builds Al_AstCmd and
 * fills checkedListBox_ListCmd in the same order, so one index addresses both. It also hands the
 * shared reader object to each subform that accepts it. The Send buttons call each subform's
 * public Run method by reflection. The Setup, SET and GET buttons each build a TX packet, send it
 * with PollingCmd and write the result code to the shared log text box.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace WindowsApplication1
{
    public partial class Form_ISO14443B : Form
    {
        /// <summary>
        /// Each subform is created once and lives as long as this form; vForm_blank is reused by
        /// both separator rows.
        /// </summary>
        private Form_blank vForm_blank = new Form_blank();
        private Form_ISO14443B_Request vForm_ISO14443B_Request = new Form_ISO14443B_Request();
        private Form_ISO14443B_WakeUp vForm_ISO14443B_WakeUp = new Form_ISO14443B_WakeUp();
        private Form_ISO14443B_ATTRIB vForm_ISO14443B_ATTRIB = new Form_ISO14443B_ATTRIB();
        private Form_ISO14443B_Halt vForm_ISO14443B_Halt = new Form_ISO14443B_Halt();
        private Form_ISO14443B_Deselect vForm_ISO14443B_Deselect = new Form_ISO14443B_Deselect();
        private Form_ISO14443B_TransparentWithCRC vForm_ISO14443B_TransparentWithCRC = new Form_ISO14443B_TransparentWithCRC();
        private Form_ISO14443B_TransparentWithoutCRC vForm_ISO14443B_TransparentWithoutCRC = new Form_ISO14443B_TransparentWithoutCRC();

        /// <summary>
        /// Holds ClassAstCmd entries; an entry's position must equal its item's position in
        /// checkedListBox_ListCmd, because every handler indexes both with the same number.
        /// </summary>
        private System.Collections.ArrayList Al_AstCmd = new System.Collections.ArrayList();

        /// <summary>
        /// Shared with the subforms; besides sending packets it supplies the log text box and the
        /// RF power combo box used below.
        /// </summary>
        internal ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;

        internal Form_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
            // Must run first, since the rest of the constructor fills and selects designer-created
            // controls.
            this.InitializeComponent();

            LANRELIX_ISO14443B = myLANRELIX_ISO14443B;

            String StringSTDType = "ISO14443B Standard Command";
            String StringSPEType = "ISO14443B Special Command";
            String StringNone = "None Command";

            // Separator rows keep "None Command" as their long text, so selecting one leaves an
            // empty-looking blank form in the panel.
            Al_AstCmd.Add(new ClassAstCmd(StringSTDType, "------Standard Command------", StringNone, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StringSTDType, "B_Request", "B_Request Command", vForm_ISO14443B_Request));
            Al_AstCmd.Add(new ClassAstCmd(StringSTDType, "B_WakeUp", "B_WakeUp Command", vForm_ISO14443B_WakeUp));
            Al_AstCmd.Add(new ClassAstCmd(StringSTDType, "B_ATTRIB", "B_ATTRIB Command", vForm_ISO14443B_ATTRIB));
            Al_AstCmd.Add(new ClassAstCmd(StringSTDType, "B_Halt", "B_Halt Command", vForm_ISO14443B_Halt));
            Al_AstCmd.Add(new ClassAstCmd(StringSTDType, "B_Deselect", "B_Deselect Command", vForm_ISO14443B_Deselect));

            Al_AstCmd.Add(new ClassAstCmd(StringSPEType, "-----Special Command------", StringNone, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StringSPEType, "B_TransparentWithCRC", "B_TransparentWithCRC Command", vForm_ISO14443B_TransparentWithCRC));
            Al_AstCmd.Add(new ClassAstCmd(StringSPEType, "B_TransparentWithoutCRC", "B_TransparentWithoutCRC Command", vForm_ISO14443B_TransparentWithoutCRC));


            // Adds each short name in Al_AstCmd order and clears TopLevel, which WinForms requires
            // before a Form can be added to another control's Controls collection.
            foreach (Object Astcmd in Al_AstCmd)
            {
                checkedListBox_ListCmd.Items.Add(((ClassAstCmd)Astcmd).StringShortCmd);

                ((ClassAstCmd)Astcmd).FormCmd.TopLevel = false;

                Type t = ((ClassAstCmd)Astcmd).FormCmd.GetType();
                // Only command forms that expose a public SetClassLANRELIX_ISO14443B get the shared
                // reader object. Forms without it are skipped, and so is a method whose first
                // parameter has another type.
                System.Reflection.MethodInfo m = t.GetMethod("SetClassLANRELIX_ISO14443B");
                if(m!=null)
                {
                    // A method with this name must declare at least one parameter, because the
                    // first entry is read without a length check.
                    System.Reflection.ParameterInfo[] p = m.GetParameters();
                    if (p[0].ParameterType == typeof(ClassLANRELIX_ISO14443B))
                    {
                        m.Invoke(((ClassAstCmd)Astcmd).FormCmd, new Object[] { myLANRELIX_ISO14443B });
                    }
                    
                }
            }


            // Index 0 is selected before the handler is attached, so at start the panel stays
            // empty and label_Cmd keeps its designer text until the user picks another row.
            checkedListBox_ListCmd.SelectedIndex = 0;
            checkedListBox_ListCmd.SelectedIndexChanged += new EventHandler(this.checkedListBox_ListCmd_SelectedIndexChanged);

            // Gives the SET button a valid index (106 KBits/s) to cast before the user touches
            // these combo boxes.
            comboBox_SpeedTX_WR.SelectedIndex = 0;
            comboBox_SpeedRX_WR.SelectedIndex = 0;
        }

        /// <summary>
        /// Looks up the entry at the selected index, swaps the panel's content for its subform and
        /// copies its long text and type into the labels. Clear only detaches the previous subform,
        /// so it can be shown again later. Example: selecting index 3 shows vForm_ISO14443B_ATTRIB
        /// under "B_ATTRIB Command" and "ISO14443B Standard Command".
        /// </summary>
        private void checkedListBox_ListCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            int checkItem = checkedListBox_ListCmd.SelectedIndex;

            ClassAstCmd curAstCmd = ((ClassAstCmd)Al_AstCmd[checkItem]);

            label_Cmd.Text = curAstCmd.StringLongCmd;

            panel_ISO14443B_cmd.Controls.Clear();

            panel_ISO14443B_cmd.Controls.Add(curAstCmd.FormCmd);
            curAstCmd.FormCmd.Show();

            this.label_Cmd_Type.Text = curAstCmd.StringType;
        }

        /// <summary>
        /// Sets the standard type text no matter which index is passed.
        /// </summary>
        private void FuncSet_label_Cmd_Type(int ListCmdIndex)
        {
            label_Cmd_Type.Text = "ISO14443B Standard Command";
        }



        /// <summary>
        /// Walks the items in list order and runs only the checked ones. Setting SelectedIndex
        /// fires the selection handler, so the running subform is shown in the panel before its Run
        /// is called. Run's return value is cast to int, and any value other than 1 ends the whole
        /// batch. Example: with rows 1, 3 and 4 checked, if row 3 returns 0, row 4 never runs.
        /// </summary>
        private void button_StartSendMultiCmd_Click(object sender, EventArgs e)
        {
            int multiCheckItemCount = checkedListBox_ListCmd.Items.Count;
            int curCheckedIndex = 0;
            int valueReturnRun = 0;

            for (curCheckedIndex = 0; curCheckedIndex < multiCheckItemCount; curCheckedIndex++)
            {
                if (checkedListBox_ListCmd.GetItemChecked(curCheckedIndex) == true)
                {
                    checkedListBox_ListCmd.SelectedIndex = curCheckedIndex;
                    checkedListBox_ListCmd.Refresh();

                    Type t = ((ClassAstCmd)Al_AstCmd[curCheckedIndex]).FormCmd.GetType();
                    System.Reflection.MethodInfo m = t.GetMethod("Run");

                    //叫用上面設計的Run方法
                    valueReturnRun = (int)(m.Invoke(((ClassAstCmd)Al_AstCmd[curCheckedIndex]).FormCmd, null));
                    if (valueReturnRun != 1)
                        return;
                }
            }
        }

        /// <summary>
        /// Runs the selected row's Run once; the returned value is stored but not checked.
        /// </summary>
        private void button_StartSendSingleCmd_Click(object sender, EventArgs e)
        {
            int curCheckedIndex = checkedListBox_ListCmd.SelectedIndex;

            Type t = ((ClassAstCmd)Al_AstCmd[curCheckedIndex]).FormCmd.GetType();
            System.Reflection.MethodInfo m = t.GetMethod("Run");

            //叫用上面設計的Run方法
            int resultReturn = (int)(m.Invoke(((ClassAstCmd)Al_AstCmd[curCheckedIndex]).FormCmd, null));
        }

        /// <summary>
        /// TYPECONFIG_Setup_CONVTX fills the command code, buffer and length, and PollingCmd sends
        /// them and fills the RX values. Result codes 1, 0, -1, -2 and -3 each log a message, and
        /// any other code logs nothing. The RF power combo is set to index 3 afterwards, whatever
        /// the result.
        /// </summary>
        private void button_Setup_Click(object sender, EventArgs e)
        {
            UInt16 TXCmd = 0;
            Byte[] TXCmdBuffer = new Byte[256];
            Int32 TXCount = 0;
            UInt16 RXCmd = 0;
            Byte[] RXDataBuffer = new Byte[256];
            Int32 RXCount = 0;

            Int32 result_func = 0;

            LANRELIX_ISO14443B.TYPECONFIG_Setup_CONVTX(ref TXCmd, ref TXCmdBuffer, ref TXCount);
            result_func = LANRELIX_ISO14443B.PollingCmd(TXCmd, TXCmdBuffer, TXCount, ref RXCmd, ref RXDataBuffer, ref RXCount);

            switch (result_func)
            {
                case 1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }
            // Moving the caret to the end before ScrollToCaret keeps the newest line in view;
            // Refresh repaints at once because the handler is still running on the UI thread.
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            LANRELIX_ISO14443B.ComboBox_RF_Power.SelectedIndex = 3;
        }

        private void button_Set_ConfigSpeed_Click(object sender, EventArgs e)
        {
            UInt16 TXCmd = 0;
            Byte[] TXCmdBuffer = new Byte[256];
            Int32 TXCount = 0;
            UInt16 RXCmd = 0;
            Byte[] RXDataBuffer = new Byte[256];
            Int32 RXCount = 0;

            Int32 result_func = 0;

            Byte TXRXSpeed = 0;

            // The combo indices are cast straight to SpeedTx and SpeedRx, so the item order in the
            // combo boxes must match the enums' numeric values. The two speeds are combined into
            // the single byte TXRXSpeed.
            LANRELIX_ISO14443B.ASTFUNC_CONV_SpeedTXRX(
                (ClassLANRELIX_ISO14443B.SpeedTx)comboBox_SpeedTX_WR.SelectedIndex,
                (ClassLANRELIX_ISO14443B.SpeedRx)comboBox_SpeedRX_WR.SelectedIndex,
                ref TXRXSpeed);

            // Sends the combined speed byte through the same build, PollingCmd and log path as
            // Setup.
            LANRELIX_ISO14443B.TYPECONFIG_SetSpeed_CONVTX(TXRXSpeed, ref TXCmd, ref TXCmdBuffer, ref TXCount);
            result_func = LANRELIX_ISO14443B.PollingCmd(TXCmd, TXCmdBuffer, TXCount, ref RXCmd, ref RXDataBuffer, ref RXCount);

            switch (result_func)
            {
                case 1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();
        }

        /// <summary>
        /// Reads the reader's speed and shows it in the two disabled read-back combo boxes.
        /// </summary>
        private void button_Get_ConfigSpeed_Click(object sender, EventArgs e)
        {
            UInt16 TXCmd = 0;
            Byte[] TXCmdBuffer = new Byte[256];
            Int32 TXCount = 0;
            UInt16 RXCmd = 0;
            Byte[] RXDataBuffer = new Byte[256];
            Int32 RXCount = 0;

            Int32 result_func = 0;

            LANRELIX_ISO14443B.TYPECONFIG_GetSpeed_CONVTX(ref TXCmd, ref TXCmdBuffer, ref TXCount);
            result_func = LANRELIX_ISO14443B.PollingCmd(TXCmd, TXCmdBuffer, TXCount, ref RXCmd, ref RXDataBuffer, ref RXCount);

            switch (result_func)
            {
                case 1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            // On any failure the read-back combo boxes keep their previous values.
            if (result_func != 1)
                return;

            // The reply is decoded only when the first RX byte is 1.
            if (RXDataBuffer[0] == 1)
            {
                Byte TXRXSpeed = 0;
                // The reply is decoded only when TYPECONFIG_GetSpeed_CONVRX_OK also returns 1.
                result_func = LANRELIX_ISO14443B.TYPECONFIG_GetSpeed_CONVRX_OK(RXDataBuffer, RXCount, ref TXRXSpeed);
                if (result_func == 1)
                {
                    // These starting values are 106 Kb, and they are what the combo boxes show if
                    // the revert call leaves them unchanged.
                    ClassLANRELIX_ISO14443B.SpeedTx myspdTX = ClassLANRELIX_ISO14443B.SpeedTx.Spd_106Kb;
                    ClassLANRELIX_ISO14443B.SpeedRx myspdRX = ClassLANRELIX_ISO14443B.SpeedRx.Spd_106Kb;

                    LANRELIX_ISO14443B.ASTFUNC_REVERT_SpeedTXRX(TXRXSpeed, ref myspdTX, ref myspdRX);

                    // The numeric value of each enum becomes the combo index, which is the reverse
                    // of the cast made by the SET handler.
                    comboBox_SpeedTX_RD.SelectedIndex = (Byte)myspdTX;
                    comboBox_SpeedRX_RD.SelectedIndex = (Byte)myspdRX;
                }
            }
        }

        private void checkBox_EnableOnceCheck_CheckedChanged(object sender, EventArgs e)
        {
            // With CheckOnClick on, one click both selects a row and toggles its check; with it
            // off, the first click only selects the row.
            if (((CheckBox)sender).Checked)
                checkedListBox_ListCmd.CheckOnClick = true;
            else
                checkedListBox_ListCmd.CheckOnClick = false;
        }

    }
}
