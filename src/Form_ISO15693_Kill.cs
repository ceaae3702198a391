/*
 * Gathers the request flags, operation mode, UID and kill code from the panel, turns them into one
 * Kill packet through the shared ClassLANRELIX_ISO15693 object, polls it and shows the outcome.
 * Run keeps a fixed order: clear the response box, optionally load the saved UID, encode the flag
 * byte, parse both hex fields, build, poll, log the transport result to the shared log box, then
 * decode the first response byte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
/// <summary>
/// Panel that sends a Kill command with a kill code, which disables the tag permanently.
/// SetClassLANRELIX_ISO15693 must be called before Run.
/// </summary>
public class Form_ISO15693_Kill : Form
{
    /// <summary>
    /// Shared helper that supplies the saved UID, the converters, the packet builder, PollingCmd
    /// and the log box; it stays null until SetClassLANRELIX_ISO15693 runs, and Run uses it without
    /// a check.
    /// </summary>
    private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

    public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
    {
        LANRELIX_ISO15693 = myLANRELIX_ISO15693;
    }

    /// <summary>
    /// Returns 1 only when polling returns 1 and the first response byte is 0x01. It returns 0 for
    /// a hex field that fails to convert or for any other status byte, and otherwise passes
    /// PollingCmd's own result through, so a 0 alone does not separate input errors from tag
    /// errors.
    /// </summary>
    public int Run()
    {
        UInt16 TxCmdCode = 0;
        byte[] TxBuff = new Byte[256];
        int TxBuffLen = 0;
        UInt16 RxCmdCode = 0;
        byte[] RxBuff = new Byte[256];
        int RxBuffLen = 0;

        int result = 0;

        byte cmdOpt = 0;
        byte[] str_UID = new Byte[8];
        int str_UIDLen = 0;
        byte[] str_KILLCODE = new Byte[4];
        int str_KILLCODELen = 0;

        //// Clear RxMsg
        richTextBox_Resp.Text = "";
        richTextBox_Resp.Refresh();

        if (checkBox_LoadSavedUID.Checked == true)
        {
            // The saved UID replaces whatever was typed, even while the UID box is disabled, and
            // is then parsed like typed text.
            Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
        }

        //// Convert Non Inventory Mode
        LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, 
                                                    (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref cmdOpt);

        //// Convert UID
        result = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref str_UID, ref str_UIDLen);
        // Conversion results 0 and -1 stop Run with 0 before anything is sent, and any other
        // result goes on. The UID is parsed in every operation mode, so unparseable UID text stops
        // Run even in Non Address Mode.
        if (result == 0) return 0;
        else if (result == -1) return 0;

        //// Convert KILLCODE
        result = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_KILLCODE.Text, ref str_KILLCODE, ref str_KILLCODELen);
        if (result == 0) return 0;
        else if (result == -1) return 0;

        //// Build TxPck
        LANRELIX_ISO15693.TYPESICCus_Kill_CONVTX(cmdOpt, str_UID, str_KILLCODE, ref TxCmdCode, ref TxBuff, ref TxBuffLen);

        //// Polling Data
        result = LANRELIX_ISO15693.PollingCmd(TxCmdCode, TxBuff, TxBuffLen, ref RxCmdCode, ref RxBuff, ref RxBuffLen);

        //// Check Result
        switch (result)
        {
            case 1: LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
            case 0: LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
            case -1: LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n"; break;
            case -2: LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
            case -3: LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
        }
        // Putting the caret at the end of the text and scrolling to it keeps the newest log line
        // in view.
        LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
        LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
        LANRELIX_ISO15693.TextBoxLog.Refresh();

        //// Analysis Resp. Data for polling result = 1
        if (result != 1) return result;

        //// Analysis Resp. Data
        string strTemp = "";
        // A status byte of 0x01 is success. Any other value is shown in hex with the bytes after
        // it; for example RxBuff {0x0F, 0x12} with RxBuffLen 2 gives "Response> 0F - Resp Err" and
        // "Err Data> 12", because ToString(0x0F, 16) yields "f", which is upper-cased and padded
        // to two digits.
        if (RxBuff[0] == 0x01)
        {
            strTemp = "Response> 01 - Resp OK\r\n";
            result = 1;
        }
        else
        {
            strTemp = "Response> " + System.Convert.ToString(RxBuff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
            if (RxBuffLen > 1)
            {
                strTemp += "Err Data> " + BitConverter.ToString(RxBuff, 1, RxBuffLen - 1).Replace("-", "") + "\r\n";
            }
            result = 0;
        }

        //// Show Results
        richTextBox_Resp.Text = strTemp;
        richTextBox_Resp.Refresh();

        return result;
    }

    public Form_ISO15693_Kill()
    {
        InitializeComponent();
        // Setting index 0 after InitializeComponent has wired the handler raises
        // SelectedIndexChanged, so the UID controls start out disabled.
        ComboBox_OptMode.SelectedIndex = 0;
        checkBox_LoadSavedUID.Checked = true;
    }
    #region Event Handler
    /// <summary>
    /// Only index 1 (Address Mode) enables the UID label and box. Run casts the same index to
    /// OperationMode, so the combo items must keep this order.
    /// </summary>
    private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
    {
        //// Address Mode
        if (ComboBox_OptMode.SelectedIndex == 1)
        {
            label_UID.Enabled = true;
            Textbox_SendUID.Enabled = true;
        }
        else
        {
            label_UID.Enabled = false;
            Textbox_SendUID.Enabled = false;
        }
    }
    #endregion

    #region Designer
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBox_Send;
    private System.Windows.Forms.GroupBox groupBox_Resp;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox Textbox_KILLCODE;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.ComboBox ComboBox_OptMode;
    private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
    private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
    private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
    private System.Windows.Forms.TextBox Textbox_SendUID;
    private System.Windows.Forms.Label label_UID;
    private System.Windows.Forms.RichTextBox richTextBox_Resp;
    private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// MaxLength 16 on the UID box and 8 on the kill code box limit input to 8 and 4 bytes of hex,
    /// at two characters per byte.
    /// </summary>
    private void InitializeComponent()
    {
        this.groupBox_Send = new System.Windows.Forms.GroupBox();
        this.label1 = new System.Windows.Forms.Label();
        this.Textbox_KILLCODE = new System.Windows.Forms.TextBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.label20 = new System.Windows.Forms.Label();
        this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
        this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
        this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
        this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
        this.Textbox_SendUID = new System.Windows.Forms.TextBox();
        this.label_UID = new System.Windows.Forms.Label();
        this.groupBox_Resp = new System.Windows.Forms.GroupBox();
        this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
        this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
        this.groupBox_Send.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.groupBox_Resp.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox_Send
        // 
        this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
        this.groupBox_Send.Controls.Add(this.label1);
        this.groupBox_Send.Controls.Add(this.Textbox_KILLCODE);
        this.groupBox_Send.Controls.Add(this.groupBox1);
        this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
        this.groupBox_Send.Controls.Add(this.label_UID);
        this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
        this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
        this.groupBox_Send.Name = "groupBox_Send";
        this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
        this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
        this.groupBox_Send.TabIndex = 52;
        this.groupBox_Send.TabStop = false;
        this.groupBox_Send.Text = "Kill Cmd ";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(16, 152);
        this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(62, 13);
        this.label1.TabIndex = 38;
        this.label1.Text = "KILL CODE";
        // 
        // Textbox_KILLCODE
        // 
        this.Textbox_KILLCODE.Location = new System.Drawing.Point(112, 152);
        this.Textbox_KILLCODE.Margin = new System.Windows.Forms.Padding(2);
        this.Textbox_KILLCODE.MaxLength = 8;
        this.Textbox_KILLCODE.Name = "Textbox_KILLCODE";
        this.Textbox_KILLCODE.Size = new System.Drawing.Size(97, 20);
        this.Textbox_KILLCODE.TabIndex = 37;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.label20);
        this.groupBox1.Controls.Add(this.ComboBox_OptMode);
        this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
        this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
        this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
        this.groupBox1.Location = new System.Drawing.Point(8, 16);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(232, 104);
        this.groupBox1.TabIndex = 36;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Non Inventory Mode";
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.Location = new System.Drawing.Point(8, 80);
        this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(83, 13);
        this.label20.TabIndex = 17;
        this.label20.Text = "Operation Mode";
        // 
        // ComboBox_OptMode
        // 
        this.ComboBox_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ComboBox_OptMode.FormattingEnabled = true;
        this.ComboBox_OptMode.Items.AddRange(new object[] {
            "Non Address Mode",
            "Address Mode",
            "Select Mode"});
        this.ComboBox_OptMode.Location = new System.Drawing.Point(104, 80);
        this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2);
        this.ComboBox_OptMode.Name = "ComboBox_OptMode";
        this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
        this.ComboBox_OptMode.TabIndex = 16;
        this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
        // 
        // Checkbox_ProtoExtFlag
        // 
        this.Checkbox_ProtoExtFlag.AutoSize = true;
        this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
        this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
        this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
        this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
        this.Checkbox_ProtoExtFlag.TabIndex = 15;
        this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
        this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
        // 
        // Checkbox_Option_Flag
        // 
        this.Checkbox_Option_Flag.AutoSize = true;
        this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
        this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
        this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
        this.Checkbox_Option_Flag.Size = new System.Drawing.Size(83, 17);
        this.Checkbox_Option_Flag.TabIndex = 14;
        this.Checkbox_Option_Flag.Text = "Option Flag ";
        this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
        // 
        // Checkbox_RFU_Flag
        // 
        this.Checkbox_RFU_Flag.AutoSize = true;
        this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
        this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
        this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
        this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
        this.Checkbox_RFU_Flag.TabIndex = 13;
        this.Checkbox_RFU_Flag.Text = "RFU Flag";
        this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
        // 
        // Textbox_SendUID
        // 
        this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
        this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
        this.Textbox_SendUID.MaxLength = 16;
        this.Textbox_SendUID.Name = "Textbox_SendUID";
        this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
        this.Textbox_SendUID.TabIndex = 35;
        // 
        // label_UID
        // 
        this.label_UID.AutoSize = true;
        this.label_UID.Location = new System.Drawing.Point(16, 128);
        this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.label_UID.Name = "label_UID";
        this.label_UID.Size = new System.Drawing.Size(26, 13);
        this.label_UID.TabIndex = 34;
        this.label_UID.Text = "UID";
        // 
        // groupBox_Resp
        // 
        this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
        this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
        this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
        this.groupBox_Resp.Name = "groupBox_Resp";
        this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
        this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
        this.groupBox_Resp.TabIndex = 51;
        this.groupBox_Resp.TabStop = false;
        this.groupBox_Resp.Text = "Kill Cmd Response";
        // 
        // richTextBox_Resp
        // 
        this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
        this.richTextBox_Resp.Name = "richTextBox_Resp";
        this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
        this.richTextBox_Resp.TabIndex = 4;
        this.richTextBox_Resp.Text = "";
        this.richTextBox_Resp.WordWrap = false;
        // 
        // checkBox_LoadSavedUID
        // 
        this.checkBox_LoadSavedUID.AutoSize = true;
        this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
        this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 176);
        this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
        this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
        this.checkBox_LoadSavedUID.TabIndex = 53;
        this.checkBox_LoadSavedUID.Text = "Load SavedUID";
        this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
        // 
        // Form_ISO15693_Kill
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(260, 510);
        this.Controls.Add(this.groupBox_Send);
        this.Controls.Add(this.groupBox_Resp);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "Form_ISO15693_Kill";
        this.Text = "Form_ISO15693_Kill";
        this.groupBox_Send.ResumeLayout(false);
        this.groupBox_Send.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox_Resp.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}
} // namespace WindowsApplication1
