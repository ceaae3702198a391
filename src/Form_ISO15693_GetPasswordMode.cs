/*
 * Builds one ISO15693 GetPasswordMode command from the form's settings, sends it through a shared
 * ClassLANRELIX_ISO15693 helper and shows the decoded reply. SetClassLANRELIX_ISO15693 must be
 * called before Run, because Run uses that helper without a null check. Run packs the flag check
 * boxes and operation mode into an option byte and parses the UID hex text. It then has the helper
 * build the command frame, polls the reader and writes the transport result to the helper's log
 * box. Finally it decodes the status byte and payload into richTextBox_Resp. Choosing an operation
 * mode enables UID entry only for Address Mode.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_GetPasswordMode : Form
    {
        /// <summary>
        /// Form_ISO15693_GetPasswordMode
        /// </summary>
        public Form_ISO15693_GetPasswordMode()
        {
            InitializeComponent();
            // The SelectedIndexChanged handler is already wired by InitializeComponent, so this
            // change from -1 to 0 runs it and starts the form with the UID controls disabled.
            this.ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        } // public Form_ISO15693_GetPasswordMode()

        /// <summary>
        /// Stays null until SetClassLANRELIX_ISO15693 runs; Run throws NullReferenceException if it
        /// is called first.
        /// </summary>
        private ClassLANRELIX_ISO15693   LANRELIX_ISO15693;

        /// <summary>
        /// SetClassLANRELIX_ISO15693
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        } // public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)

        /// <summary>
        /// Run
        /// </summary>
        public int Run()
        {
            UInt16 Dcmd_Code = 0;
            // The command and response buffers hold up to 256 bytes; each *_Index variable carries
            // the used length that the helper calls fill in.
            Byte[] Dcmd = new Byte[256];
            int    Dcmd_Index = 0;

            UInt16 Dresp_Code = 0;
            Byte[] Dresp = new Byte[256];
            int    Dresp_Index = 0;

            int    nRet;

            // Others
            Byte   OptFlag = 0;
            // Eight bytes, which matches the 16 hex characters allowed by
            // Textbox_SendUID.MaxLength.
            Byte[] SendUID = new byte[8];
            int    TempBufferLen = 0;

            // Clear Text
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Overwrites whatever was typed with the helper's saved UID, even when the UID box is
            // disabled.
            if(checkBox_LoadSavedUID.Checked == true )
            {
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            } // if(checkBox_LoadSavedUID.Checked == true )

            // 1. Set ISO15693 OptFlags, UID
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(
                this.Checkbox_RFU_Flag.Checked,
                this.Checkbox_Option_Flag.Checked,
                this.Checkbox_ProtoExtFlag.Checked,
                (ClassLANRELIX_ISO15693.OperationMode) this.ComboBox_OptMode.SelectedIndex,
                ref OptFlag);
            // The call above casts the combo index straight to OperationMode, so the order of the
            // combo items must match that enum. The UID text is parsed in every mode, not only
            // Address Mode.
            nRet = LANRELIX_ISO15693.ConvertHexStr2ByteArray(
                Textbox_SendUID.Text,
                ref SendUID,
                ref TempBufferLen);

            // A parser result of 0 or -1 stops Run with 0 and shows no message, so a return of 0
            // also means nothing was sent.
            if (nRet == 0)
            {
                return 0;
            } // if (nRet == 0)
            else if (nRet == -1)
            {
                return 0;
            } // else if (nRet == -1)

            // 2. Get Dcmd
            LANRELIX_ISO15693.TYPESICCus_GetPasswordMode_CONVTX(
                OptFlag, SendUID,
                ref Dcmd_Code, ref Dcmd, ref Dcmd_Index);

            // 3. Transmit
            nRet = LANRELIX_ISO15693.PollingCmd(
                Dcmd_Code, Dcmd, Dcmd_Index,
                ref Dresp_Code, ref Dresp, ref Dresp_Index);
            // Only these five results add a log line; any other value is logged silently and
            // returned at the check below.
            switch (nRet)
            {
                case (int)ClassLANRELIX_ISO15693.RetEnum.CommunCorrect:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO15693.RetEnum.CommunRetError:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO15693.RetEnum.ResponseNull:    
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO15693.RetEnum.TX_DataPckError:
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO15693.RetEnum.RX_DataPckError:
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            } // switch (nRet)
            // Moves the caret to the end and scrolls, so the newest log line stays visible.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            
            // 4. Check TX Response
            if (nRet != (int)ClassLANRELIX_ISO15693.RetEnum.CommunCorrect)
            {
                return nRet;
            } // if (nRet != (int)ClassLANRELIX_ISO15693.RetEnum.CommunCorrect)

            // 5. Get Resp
            String sResp = "";
            // Dresp[0] is the status byte, and the bytes after it are the payload that CONVRX_OK
            // checks and decodes.
            if (Dresp[0] == (int)ClassLANRELIX_ISO15693.ResponseResult.Resp_OK)
            {
                Byte Para_PassWordMode = 0;

                // Check Len
                nRet = LANRELIX_ISO15693.TYPESICCus_GetPasswordMode_CONVRX_OK(
                    Dresp, Dresp_Index,
                    ref Para_PassWordMode);
                if(nRet == (int)ClassLANRELIX_ISO15693.RetEnum.CommunCorrect )
                {
                    sResp += "Response> 01 - Resp OK\r\n";
                    // The mode is shown as two upper-case hex digits, so a value of 5 prints
                    // "PWDMode> 05".
                    sResp += "PWDMode> " + Convert.ToString(Para_PassWordMode, 16).ToUpper().PadLeft(2, '0') + "\r\n";

                    nRet = (int)ClassLANRELIX_ISO15693.RetEnum.CommunCorrect;
                } // if(nRet == (int)ClassLANRELIX_ISO15693.RetEnum.CommunCorrect )
                else
                {
                    sResp += "Response> 01 - Resp OK\r\n";
                    sResp += "But Wrong Data format\r\n";

                    nRet = (int)ClassLANRELIX_ISO15693.RetEnum.CommunRetError;
                } // else
            } // if (Dresp[0] == (int)ClassLANRELIX_ISO15693.ResponseResult.Resp_OK)
            else
            {
                // Even a reply that reports an error turns into CommunRetError for the caller.
                sResp += "Response> " + Convert.ToString(Dresp[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (Dresp_Index > 1)
                {
                    // Dumps bytes 1 to Dresp_Index-1 with no separators; for Dresp_Index 3 with
                    // bytes 02 and 3A this prints "Err Data> 023A".
                    sResp += "Err Data> " + BitConverter.ToString(Dresp, 1, Dresp_Index - 1).Replace("-", "") + "\r\n";
                } // if (Dresp_Index > 1)
                nRet = (int)ClassLANRELIX_ISO15693.RetEnum.CommunRetError;
            } // else

            richTextBox_Resp.Text = sResp;
            richTextBox_Resp.Refresh();
            // Returns CommunCorrect only when both the transport and the OK-payload format check
            // succeed.
            return nRet;
        } // int Run()

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is "Address Mode"; both "Non Address Mode" and "Select Mode" disable the UID
            // label and box.
            if (ComboBox_OptMode.SelectedIndex == 1)
            {
                label_UID.Enabled = true;
                Textbox_SendUID.Enabled = true;
            } // if (ComboBox_OptMode.SelectedIndex == 1)
            else
            {
                label_UID.Enabled = false;
                Textbox_SendUID.Enabled = false;
            } // else
        } // private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
    } // public partial class Form_ISO15693_GetPasswordMode : Form
} // namespace WindowsApplication1
