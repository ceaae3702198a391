/*
 * Presents a panel of ISO15693 reader commands, each backed by its own embedded sub-form, and runs
 * them one at a time or as a checked batch. The constructor builds Al_AstCmd, mirrors its entries
 * into the checked list box in the same order, and turns every command form into a child control.
 * Where a command form has a matching setter, the constructor hands it the shared reader object
 * through reflection. Choosing a list item swaps that command's form into the panel; the Send and
 * Multi buttons find each form's Run method by reflection and call it. The Setup, SET and GET
 * buttons build reader configuration frames through the shared object, send them with PollingCmd
 * and append a result line to its log text box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;


namespace WindowsApplication1
{
    /// <summary>
    /// Hosts the command list and the reader configuration controls; it does not talk to the reader
    /// itself but goes through LANRELIX_ISO15693 for every frame.
    /// </summary>
    public class Form_ISO15693 : System.Windows.Forms.Form
    {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_StartSendMultiCmd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_Cmd_Type;
        private System.Windows.Forms.Button button_StartSendSingleCmd;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckedListBox checkedListBox_ListCmd;
        private System.Windows.Forms.Label label_Cmd;
        private System.Windows.Forms.Panel panel_ISO15693_cmd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_WR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_WR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_Setup;
        private System.Windows.Forms.Button button_Get_ConfigSpeed;
        private System.Windows.Forms.Button button_Set_ConfigSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_RD;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_RD;
        private System.Windows.Forms.CheckBox checkBox_EnableOnceCheck;

        /// <summary>
        /// Shared reader object supplied to the constructor; the config buttons use it to build
        /// frames, call PollingCmd and write to its log text box and RF power combo.
        /// </summary>
        internal ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The _WR speed combos are DropDownList, so their SelectedIndex is always one of the
        /// listed items; the _RD combos are disabled and only show what GET reads back. The item
        /// order in each list must match the SpeedTx and SpeedRx enums, because handlers cast
        /// indices directly to and from those enums.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_StartSendMultiCmd = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Setup = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_SpeedRX_RD = new System.Windows.Forms.ComboBox();
            this.comboBox_SpeedTX_RD = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button_Get_ConfigSpeed = new System.Windows.Forms.Button();
            this.button_Set_ConfigSpeed = new System.Windows.Forms.Button();
            this.comboBox_SpeedRX_WR = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_SpeedTX_WR = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Cmd_Type = new System.Windows.Forms.Label();
            this.button_StartSendSingleCmd = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkedListBox_ListCmd = new System.Windows.Forms.CheckedListBox();
            this.label_Cmd = new System.Windows.Forms.Label();
            this.panel_ISO15693_cmd = new System.Windows.Forms.Panel();
            this.checkBox_EnableOnceCheck = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_StartSendMultiCmd
            // 
            this.button_StartSendMultiCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_StartSendMultiCmd.Location = new System.Drawing.Point(8, 8);
            this.button_StartSendMultiCmd.Margin = new System.Windows.Forms.Padding(2);
            this.button_StartSendMultiCmd.Name = "button_StartSendMultiCmd";
            this.button_StartSendMultiCmd.Size = new System.Drawing.Size(210, 44);
            this.button_StartSendMultiCmd.TabIndex = 0;
            this.button_StartSendMultiCmd.Text = "Start Send Multi Cmd";
            this.button_StartSendMultiCmd.UseVisualStyleBackColor = true;
            this.button_StartSendMultiCmd.Click += new System.EventHandler(this.button_StartSendMultiCmd_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_Setup);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(8, 56);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(464, 96);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Config Reader";
            // 
            // button_Setup
            // 
            this.button_Setup.Location = new System.Drawing.Point(8, 24);
            this.button_Setup.Name = "button_Setup";
            this.button_Setup.Size = new System.Drawing.Size(48, 64);
            this.button_Setup.TabIndex = 7;
            this.button_Setup.Text = "Setup";
            this.button_Setup.UseVisualStyleBackColor = true;
            this.button_Setup.Click += new System.EventHandler(this.button_Setup_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_SpeedRX_RD);
            this.groupBox2.Controls.Add(this.comboBox_SpeedTX_RD);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.button_Get_ConfigSpeed);
            this.groupBox2.Controls.Add(this.button_Set_ConfigSpeed);
            this.groupBox2.Controls.Add(this.comboBox_SpeedRX_WR);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBox_SpeedTX_WR);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(56, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 72);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Speed TX,RX for Reader + Speed Rx for Tag add in  RequestFlag of every Cmd";
            // 
            // comboBox_SpeedRX_RD
            // 
            this.comboBox_SpeedRX_RD.Enabled = false;
            this.comboBox_SpeedRX_RD.FormattingEnabled = true;
            this.comboBox_SpeedRX_RD.Items.AddRange(new object[] {
            "1 Sub Low rate ( 6.62 kbits/s )",
            "1 Sub High rate( 26.48 kbits/s )",
            "1 Sub Ultra high rate ( 52.96 kbits/s )",
            "2 Sub Low rate( 6.67 kbits/s )",
            "2 Sub High rate( 26.69 kbits/s )"});
            this.comboBox_SpeedRX_RD.Location = new System.Drawing.Point(200, 40);
            this.comboBox_SpeedRX_RD.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedRX_RD.Name = "comboBox_SpeedRX_RD";
            this.comboBox_SpeedRX_RD.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedRX_RD.TabIndex = 13;
            // 
            // comboBox_SpeedTX_RD
            // 
            this.comboBox_SpeedTX_RD.Enabled = false;
            this.comboBox_SpeedTX_RD.FormattingEnabled = true;
            this.comboBox_SpeedTX_RD.Items.AddRange(new object[] {
            "1 out of 256 ( 1.65 kbits/s )",
            "1 out of 4     ( 26.48 kbits/s )"});
            this.comboBox_SpeedTX_RD.Location = new System.Drawing.Point(32, 40);
            this.comboBox_SpeedTX_RD.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedTX_RD.Name = "comboBox_SpeedTX_RD";
            this.comboBox_SpeedTX_RD.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedTX_RD.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(176, 40);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "RX";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "TX";
            // 
            // button_Get_ConfigSpeed
            // 
            this.button_Get_ConfigSpeed.Location = new System.Drawing.Point(344, 40);
            this.button_Get_ConfigSpeed.Name = "button_Get_ConfigSpeed";
            this.button_Get_ConfigSpeed.Size = new System.Drawing.Size(48, 24);
            this.button_Get_ConfigSpeed.TabIndex = 9;
            this.button_Get_ConfigSpeed.Text = "GET";
            this.button_Get_ConfigSpeed.UseVisualStyleBackColor = true;
            this.button_Get_ConfigSpeed.Click += new System.EventHandler(this.button_Get_ConfigSpeed_Click);
            // 
            // button_Set_ConfigSpeed
            // 
            this.button_Set_ConfigSpeed.Location = new System.Drawing.Point(344, 16);
            this.button_Set_ConfigSpeed.Name = "button_Set_ConfigSpeed";
            this.button_Set_ConfigSpeed.Size = new System.Drawing.Size(48, 24);
            this.button_Set_ConfigSpeed.TabIndex = 8;
            this.button_Set_ConfigSpeed.Text = "SET";
            this.button_Set_ConfigSpeed.UseVisualStyleBackColor = true;
            this.button_Set_ConfigSpeed.Click += new System.EventHandler(this.button_Set_ConfigSpeed_Click);
            // 
            // comboBox_SpeedRX_WR
            // 
            this.comboBox_SpeedRX_WR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedRX_WR.FormattingEnabled = true;
            this.comboBox_SpeedRX_WR.Items.AddRange(new object[] {
            "1 Sub Low rate ( 6.62 kbits/s )",
            "1 Sub High rate( 26.48 kbits/s )",
            "1 Sub Ultra high rate ( 52.96 kbits/s )",
            "2 Sub Low rate( 6.67 kbits/s )",
            "2 Sub High rate( 26.69 kbits/s )"});
            this.comboBox_SpeedRX_WR.Location = new System.Drawing.Point(200, 16);
            this.comboBox_SpeedRX_WR.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedRX_WR.Name = "comboBox_SpeedRX_WR";
            this.comboBox_SpeedRX_WR.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedRX_WR.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(176, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "RX";
            // 
            // comboBox_SpeedTX_WR
            // 
            this.comboBox_SpeedTX_WR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedTX_WR.FormattingEnabled = true;
            this.comboBox_SpeedTX_WR.Items.AddRange(new object[] {
            "1 out of 256 ( 1.65 kbits/s )",
            "1 out of 4     ( 26.48 kbits/s )"});
            this.comboBox_SpeedTX_WR.Location = new System.Drawing.Point(32, 16);
            this.comboBox_SpeedTX_WR.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedTX_WR.Name = "comboBox_SpeedTX_WR";
            this.comboBox_SpeedTX_WR.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedTX_WR.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "TX";
            // 
            // label_Cmd_Type
            // 
            this.label_Cmd_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_Cmd_Type.Location = new System.Drawing.Point(232, 160);
            this.label_Cmd_Type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Cmd_Type.Name = "label_Cmd_Type";
            this.label_Cmd_Type.Size = new System.Drawing.Size(232, 20);
            this.label_Cmd_Type.TabIndex = 3;
            this.label_Cmd_Type.Text = "ISO15693 Standard Command";
            this.label_Cmd_Type.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button_StartSendSingleCmd
            // 
            this.button_StartSendSingleCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_StartSendSingleCmd.Location = new System.Drawing.Point(224, 8);
            this.button_StartSendSingleCmd.Margin = new System.Windows.Forms.Padding(2);
            this.button_StartSendSingleCmd.Name = "button_StartSendSingleCmd";
            this.button_StartSendSingleCmd.Size = new System.Drawing.Size(248, 44);
            this.button_StartSendSingleCmd.TabIndex = 4;
            this.button_StartSendSingleCmd.Text = "Send";
            this.button_StartSendSingleCmd.UseVisualStyleBackColor = true;
            this.button_StartSendSingleCmd.Click += new System.EventHandler(this.button_StartSendSingleCmd_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkedListBox_ListCmd);
            this.groupBox8.Location = new System.Drawing.Point(8, 184);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox8.Size = new System.Drawing.Size(210, 328);
            this.groupBox8.TabIndex = 22;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "List Cmd";
            // 
            // checkedListBox_ListCmd
            // 
            this.checkedListBox_ListCmd.FormattingEnabled = true;
            this.checkedListBox_ListCmd.Location = new System.Drawing.Point(8, 16);
            this.checkedListBox_ListCmd.Margin = new System.Windows.Forms.Padding(2);
            this.checkedListBox_ListCmd.Name = "checkedListBox_ListCmd";
            this.checkedListBox_ListCmd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkedListBox_ListCmd.ScrollAlwaysVisible = true;
            this.checkedListBox_ListCmd.Size = new System.Drawing.Size(192, 304);
            this.checkedListBox_ListCmd.TabIndex = 22;
            // 
            // label_Cmd
            // 
            this.label_Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_Cmd.Location = new System.Drawing.Point(216, 184);
            this.label_Cmd.Name = "label_Cmd";
            this.label_Cmd.Size = new System.Drawing.Size(264, 24);
            this.label_Cmd.TabIndex = 23;
            this.label_Cmd.Text = "None Command";
            this.label_Cmd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel_ISO15693_cmd
            // 
            this.panel_ISO15693_cmd.Location = new System.Drawing.Point(216, 200);
            this.panel_ISO15693_cmd.Name = "panel_ISO15693_cmd";
            this.panel_ISO15693_cmd.Size = new System.Drawing.Size(264, 504);
            this.panel_ISO15693_cmd.TabIndex = 24;
            // 
            // checkBox_EnableOnceCheck
            // 
            this.checkBox_EnableOnceCheck.Location = new System.Drawing.Point(16, 160);
            this.checkBox_EnableOnceCheck.Name = "checkBox_EnableOnceCheck";
            this.checkBox_EnableOnceCheck.Size = new System.Drawing.Size(192, 16);
            this.checkBox_EnableOnceCheck.TabIndex = 25;
            this.checkBox_EnableOnceCheck.Text = "Enable Once Check";
            this.checkBox_EnableOnceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_EnableOnceCheck.UseVisualStyleBackColor = true;
            this.checkBox_EnableOnceCheck.CheckedChanged += new System.EventHandler(this.checkBox_EnableOnceCheck_CheckedChanged);
            // 
            // Form_ISO15693
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 710);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.checkBox_EnableOnceCheck);
            this.Controls.Add(this.panel_ISO15693_cmd);
            this.Controls.Add(this.label_Cmd);
            this.Controls.Add(this.button_StartSendSingleCmd);
            this.Controls.Add(this.label_Cmd_Type);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_StartSendMultiCmd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ISO15693";
            this.Text = "Form_ISO15693";
            this.Load += new System.EventHandler(this.Form_ISO15693_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// A single blank form instance serves as the page for all three separator rows.
        /// </summary>
        Form_blank vForm_blank = new Form_blank();

        /// <summary>
        /// Each command form is created once, with this form, and lives as long as it does, so
        /// whatever the user typed into a command page is kept when switching to another command
        /// and back.
        /// </summary>
        Form_ISO15693_Inventory1Slot vForm_ISO15693_Inventory1Slot = new Form_ISO15693_Inventory1Slot();
        Form_ISO15693_Inventory16Slot vForm_ISO15693_Inventory16Slot = new Form_ISO15693_Inventory16Slot();

        Form_ISO15693_StayQuiet vForm_ISO15693_StayQuiet = new Form_ISO15693_StayQuiet();

        Form_ISO15693_ReadSingleBlock vForm_ISO15693_ReadSingleBlock = new Form_ISO15693_ReadSingleBlock();
        Form_ISO15693_WriteSingleBlock vForm_ISO15693_WriteSingleBlock = new Form_ISO15693_WriteSingleBlock();
        Form_ISO15693_LockBlock vForm_ISO15693_LockBlock = new Form_ISO15693_LockBlock();
        Form_ISO15693_ReadMultipleBlocks vForm_ISO15693_ReadMultipleBlocks = new Form_ISO15693_ReadMultipleBlocks();
        Form_ISO15693_WriteMultipleBlocks vForm_ISO15693_WriteMultipleBlocks = new Form_ISO15693_WriteMultipleBlocks();

        Form_ISO15693_Select vForm_ISO15693_Select = new Form_ISO15693_Select();


        Form_ISO15693_ResetToReady vForm_ISO15693_ResetToReady = new Form_ISO15693_ResetToReady();

        Form_ISO15693_WriteAFI vForm_ISO15693_WriteAFI = new Form_ISO15693_WriteAFI();
        Form_ISO15693_LockAFI vForm_ISO15693_LockAFI = new Form_ISO15693_LockAFI();
        Form_ISO15693_WriteDSFID vForm_ISO15693_WriteDSFID = new Form_ISO15693_WriteDSFID();
        Form_ISO15693_LockDSFID vForm_ISO15693_LockDSFID = new Form_ISO15693_LockDSFID();

        Form_ISO15693_GetSystemInfomation vForm_ISO15693_GetSystemInfomation = new Form_ISO15693_GetSystemInfomation();
        Form_ISO15693_GetMultipleBlockSecurityStatus vForm_ISO15693_GetMultipleBlockSecurityStatus = new Form_ISO15693_GetMultipleBlockSecurityStatus();





        Form_ISO15693_SetEAS vForm_ISO15693_SetEAS = new Form_ISO15693_SetEAS();
        Form_ISO15693_ResetEAS vForm_ISO15693_ResetEAS = new Form_ISO15693_ResetEAS();
        Form_ISO15693_LockEAS vForm_ISO15693_LockEAS = new Form_ISO15693_LockEAS();
        Form_ISO15693_EAS_Alarm vForm_ISO15693_EAS_Alarm = new Form_ISO15693_EAS_Alarm();

        Form_ISO15693_Kill vForm_ISO15693_Kill = new Form_ISO15693_Kill();

        Form_ISO15693_SetPassword vForm_ISO15693_SetPassword = new Form_ISO15693_SetPassword();
        Form_ISO15693_WritePassword vForm_ISO15693_WritePassword = new Form_ISO15693_WritePassword();
        Form_ISO15693_LockPassword vForm_ISO15693_LockPassword = new Form_ISO15693_LockPassword();

        Form_ISO15693_SetPasswordMode vForm_ISO15693_SetPasswordMode = new Form_ISO15693_SetPasswordMode();
        Form_ISO15693_LockPasswordMode vForm_ISO15693_LockPasswordMode = new Form_ISO15693_LockPasswordMode();
        Form_ISO15693_GetPasswordMode vForm_ISO15693_GetPasswordMode = new Form_ISO15693_GetPasswordMode();


        Form_ISO15693_SetOTP vForm_ISO15693_SetOTP = new Form_ISO15693_SetOTP();
        Form_ISO15693_GetOTP vForm_ISO15693_GetOTP = new Form_ISO15693_GetOTP();

        Form_ISO15693_WriteOTP_UID vForm_ISO15693_WriteOTP_UID = new Form_ISO15693_WriteOTP_UID();
        Form_ISO15693_ReadOTP_UID vForm_ISO15693_ReadOTP_UID = new Form_ISO15693_ReadOTP_UID();



        Form_ISO15693_TransparentWithCRC vForm_ISO15693_TransparentWithCRC = new Form_ISO15693_TransparentWithCRC();
        Form_ISO15693_TransparentWithoutCRC vForm_ISO15693_TransparentWithoutCRC = new Form_ISO15693_TransparentWithoutCRC();
        Form_ISO15693_SendEOF vForm_ISO15693_SendEOF = new Form_ISO15693_SendEOF();



        /// <summary>
        /// Holds ClassAstCmd entries in display order; index i here always matches item i of
        /// checkedListBox_ListCmd, because both are filled by the same loop and nothing reorders
        /// either one afterwards.
        /// </summary>
        ArrayList Al_AstCmd = new ArrayList();

        /// <summary>
        /// Sets up the command list and wires each command form to the shared reader object.
        /// </summary>
        internal Form_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Stored before the loop below so the field and the objects given to the command forms
            // are the same reader instance.
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;

            // These strings become StringType on each entry and are copied into label_Cmd_Type
            // when that entry is selected.
            string StringType_Std = "ISO15693 Standard Command";
            string StringType_LANRELIX = "ISO15693 LANRELIX5600 Command";
            string StringType_SpecCmd = "ISO15693 Special Command";
            string StringType_None = "None Command";

            // Command is combination of String Short cmd, string long cmd and class backgorund cmd
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "------Standard Command------", StringType_None, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "Inventory1Slot", "Inventory 1 slot Command", vForm_ISO15693_Inventory1Slot));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "Inventory16Slot", "Inventory 16 slot Command", vForm_ISO15693_Inventory16Slot));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "StayQuiet", "Stay Quiet Command", vForm_ISO15693_StayQuiet));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "ReadSingleBlock", "Read Single Blocks Command", vForm_ISO15693_ReadSingleBlock));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "WriteSingleBlock", "Write Single Blocks Command", vForm_ISO15693_WriteSingleBlock));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "LockBlock", "Lock Block Command", vForm_ISO15693_LockBlock));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "ReadMultipleBlocks", "Read Multiple Blocks Command", vForm_ISO15693_ReadMultipleBlocks));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "WriteMultipleBlocks", "Write Multiple Blocks Command", vForm_ISO15693_WriteMultipleBlocks));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "Select", "Select Command", vForm_ISO15693_Select));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "ResetToReady", "Reset to Ready Command", vForm_ISO15693_ResetToReady));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "WriteAFI", "Write AFI Command", vForm_ISO15693_WriteAFI));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "LockAFI", "Lock AFI Command", vForm_ISO15693_LockAFI));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "WriteDSFID", "Write DSFID Command", vForm_ISO15693_WriteDSFID));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "LockDSFID", "Lock DSFID Command", vForm_ISO15693_LockDSFID));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "GetSystemInformation", "Get System Information Command", vForm_ISO15693_GetSystemInfomation));
            Al_AstCmd.Add(new ClassAstCmd(StringType_Std, "GetMultipleBlockSecurityStatus", "Get Multiple Block Security Status Cmd", vForm_ISO15693_GetMultipleBlockSecurityStatus));


            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "------Custom LANRELIX Command------", StringType_None, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "SetEAS", "Set EAS Command", vForm_ISO15693_SetEAS));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "ResetEAS", "Reset EAS Command", vForm_ISO15693_ResetEAS));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "LockEAS", "Lock EAS Command", vForm_ISO15693_LockEAS));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "EAS_Alarm", "EAS Alarm Command", vForm_ISO15693_EAS_Alarm));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "Kill", "Kill Command", vForm_ISO15693_Kill));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "LoadPassword", "Load Password Command", vForm_ISO15693_SetPassword));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "WritePassword", "Write Password Command", vForm_ISO15693_WritePassword));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "LockPassword", "Lock Password Command", vForm_ISO15693_LockPassword));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "SetPasswordMode", "Set Password Mode Command", vForm_ISO15693_SetPasswordMode));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "LockPasswordMode", "Lock Password Mode Command", vForm_ISO15693_LockPasswordMode));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "GetPasswordMode", "Get Password Mode Command", vForm_ISO15693_GetPasswordMode));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "SetOTP", "Set OTP Command", vForm_ISO15693_SetOTP));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "GetOTP", "Get OTP Command", vForm_ISO15693_GetOTP));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "WriteXUID", "Write XUID Command", vForm_ISO15693_WriteOTP_UID));
            Al_AstCmd.Add(new ClassAstCmd(StringType_LANRELIX, "ReadXUID", "Read XUID Command", vForm_ISO15693_ReadOTP_UID));

            Al_AstCmd.Add(new ClassAstCmd(StringType_SpecCmd, "-----Special Command------", StringType_None, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StringType_SpecCmd, "TransparentWithCRC", "TransparentWithCRC Command", vForm_ISO15693_TransparentWithCRC));
            Al_AstCmd.Add(new ClassAstCmd(StringType_SpecCmd, "TransparentWithoutCRC", "TransparentWithoutCRC Command", vForm_ISO15693_TransparentWithoutCRC));
            Al_AstCmd.Add(new ClassAstCmd(StringType_SpecCmd, "SendEOF", "SendEOF Command", vForm_ISO15693_SendEOF));
            // For each entry, in list order: add its short name to the list box, make its form
            // embeddable, and inject the reader object where supported.
            foreach (ClassAstCmd vClassAstCmd in Al_AstCmd)
            {
                checkedListBox_ListCmd.Items.Add(vClassAstCmd.StringShortCmd);
                // WinForms refuses to add a top-level Form as a child control, so this must be
                // cleared before the selection handler puts the form in the panel.
                vClassAstCmd.FormCmd.TopLevel = false;

                Type vType_FormCmd = vClassAstCmd.FormCmd.GetType();
                // Passing the shared reader object is optional. It happens only for forms that
                // declare SetClassLANRELIX_ISO15693 and whose first parameter is
                // ClassLANRELIX_ISO15693.
                MethodInfo Method_SetClassLANRELIX = vType_FormCmd.GetMethod("SetClassLANRELIX_ISO15693");
                if (Method_SetClassLANRELIX != null)
                {
                    ParameterInfo[] VParam = Method_SetClassLANRELIX.GetParameters();
                    // Only the first parameter's type is checked before invoking with exactly one
                    // argument.
                    if (VParam[0].ParameterType == typeof(ClassLANRELIX_ISO15693))
                    {
                        // Gives the command form the same reader object this form was built with,
                        // so every page sends through one connection and one log.
                        Method_SetClassLANRELIX.Invoke(vClassAstCmd.FormCmd, new object[] { myLANRELIX_ISO15693 });
                    }
                }

            }

            // 預設選項
            this.checkedListBox_ListCmd.SelectedIndex = 0;
            this.checkedListBox_ListCmd.SelectedIndexChanged += new EventHandler(checkedListBox_ListCmd_SelectedIndexChanged);

            // Default speed choice is the first item of each list.
            this.comboBox_SpeedTX_WR.SelectedIndex = 0;
            this.comboBox_SpeedRX_WR.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the selected command's page: looks up the entry by the list index, updates both
        /// labels and makes its form the panel's only child.
        /// </summary>
        private void checkedListBox_ListCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            int vSelectCmd = this.checkedListBox_ListCmd.SelectedIndex;
            ClassAstCmd Temp_ClassAstCmd = (ClassAstCmd)Al_AstCmd[vSelectCmd];

            this.label_Cmd.Text = Temp_ClassAstCmd.StringLongCmd;

            // Clearing first keeps just one command page in the panel; the removed form still
            // lives in Al_AstCmd and is added again when its row is reselected.
            this.panel_ISO15693_cmd.Controls.Clear();
            this.panel_ISO15693_cmd.Controls.Add(Temp_ClassAstCmd.FormCmd);

            Temp_ClassAstCmd.FormCmd.Show();

            this.label_Cmd_Type.Text = Temp_ClassAstCmd.StringType;
        }

        private void FuncSet_label_Cmd_Type(int ListCmdIndex)
        {

        }

        /// <summary>
        /// Runs every checked command from top to bottom and stops the whole batch as soon as one
        /// Run returns anything other than 1. For example, with rows 2, 5 and 9 checked, if row 5's
        /// Run returns 0, row 9 is never run.
        /// </summary>
        private void button_StartSendMultiCmd_Click(object sender, System.EventArgs e)
        {

            int vTotalAstCmd = this.checkedListBox_ListCmd.Items.Count;
            int i = 0;
            int RET = 0;

            for (i = 0; i < vTotalAstCmd; i++)
            {
                // Unchecked rows are skipped entirely, separators included.
                if (this.checkedListBox_ListCmd.GetItemChecked(i))
                {
                    // 選擇指令即時顯示
                    this.checkedListBox_ListCmd.SelectedIndex = i;
                    // Run executes on the UI thread, so the list is repainted now to show which
                    // command is running before the call blocks.
                    this.checkedListBox_ListCmd.Refresh();
                    // 執行指令
                    Type AstCmd_Type;
                    MethodInfo Method_Run;

                    // Selecting the row above also fired the selection handler, so the command's
                    // page is showing while its Run executes.
                    AstCmd_Type = ((ClassAstCmd)Al_AstCmd[i]).FormCmd.GetType();
                    // Every command form, including the blank separator form, must expose a public
                    // parameterless Run that returns an int. Otherwise Method_Run is null and the
                    // Invoke line throws.
                    Method_Run = AstCmd_Type.GetMethod("Run");

                    // Run is called with no arguments, and its result is unboxed as int, so a Run
                    // that returns another type throws here.
                    RET = (int)(Method_Run.Invoke(((ClassAstCmd)Al_AstCmd[i]).FormCmd, new Object[] { }));
                    // if stop send cmd
                    if (RET != 1)
                    {
                        return;
                    }
                }
            }



        }

        /// <summary>
        /// Runs only the currently selected command, once; its return value is not used, so a
        /// failure does not stop anything here.
        /// </summary>
        private void button_StartSendSingleCmd_Click(object sender, System.EventArgs e)
        {
            int vSelectCmd = this.checkedListBox_ListCmd.SelectedIndex;

            Type AstCmd_Type;
            MethodInfo Method_Run;
            int RET;
            AstCmd_Type = ((ClassAstCmd)Al_AstCmd[vSelectCmd]).FormCmd.GetType();
            Method_Run = AstCmd_Type.GetMethod("Run");

            // Invoked on the UI thread, so the window does not respond until Run returns.
            RET = (int)(Method_Run.Invoke(((ClassAstCmd)Al_AstCmd[vSelectCmd]).FormCmd, new Object[] { }));

        }

        /// <summary>
        /// Sends the reader setup frame, logs the outcome and then resets the RF power choice.
        /// </summary>
        private void button_Setup_Click(object sender, System.EventArgs e)
        {

            ushort TXCmdCode = 0;
            // The conversion call writes the frame into this 256-byte buffer and reports how many
            // bytes are used through the count; the RX buffer is filled the same way by
            // PollingCmd.
            byte[] TXCmd = new byte[256];
            int TXData_Count = 0;
            ushort RXCmdCode = 0;
            byte[] RXData = new byte[256];
            int RXData_Count = 0;
            int Ret;

            System.Console.WriteLine("15693 Setup --------------------------------------------");
            // Sets the command code and a payload count of 0.
            this.LANRELIX_ISO15693.TYPECONFIG_Setup_CONVTX(ref TXCmdCode, ref TXCmd, ref TXData_Count);

            // PollingCmd sends the frame and waits for the reply; its return code drives the log
            // text below.
            Ret = this.LANRELIX_ISO15693.PollingCmd(TXCmdCode, TXCmd, TXData_Count,
                                  ref RXCmdCode, ref RXData, ref RXData_Count);

            // Maps PollingCmd codes to log lines: 1 success, 0 no communication, -1 no reply, -2
            // bad TX packet, -3 bad RX packet; any other code adds nothing. The same mapping
            // appears in the SET and GET handlers, so a new code needs adding in all three.
            switch (Ret)
            {
                case 1:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }

            // Moving the caret to the end and scrolling keeps the newest line visible, and Refresh
            // repaints at once because the handler still holds the UI thread.
            this.LANRELIX_ISO15693.TextBoxLog.SelectionStart = this.LANRELIX_ISO15693.TextBoxLog.Text.Length;
            this.LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();

            this.LANRELIX_ISO15693.TextBoxLog.Refresh();
            // 重設 Power
            this.LANRELIX_ISO15693.ComboBox_RF_Power.SelectedIndex = 3;
        }


        /// <summary>
        /// Writes the chosen TX and RX speeds to the reader as one combined speed byte.
        /// </summary>
        private void button_Set_ConfigSpeed_Click(object sender, System.EventArgs e)
        {

            ushort vTXCmdCode = 0;
            byte[] vTXCmd = new byte[256];
            int vTXData_Count = 0;

            ushort vRXCmdCode = 0;
            byte[] vRXData = new byte[256];
            int vRXData_Count = 0;
            int RET;

            byte dSpeed = 0;

            // Each combo's SelectedIndex is cast straight to its enum, so combo item order and
            // enum order must match; ASTFUNC_CONV_SpeedTXRX merges the pair into dSpeed.
            this.LANRELIX_ISO15693.ASTFUNC_CONV_SpeedTXRX((ClassLANRELIX_ISO15693.SpeedTx)this.comboBox_SpeedTX_WR.SelectedIndex,
                                    (ClassLANRELIX_ISO15693.SpeedRx)this.comboBox_SpeedRX_WR.SelectedIndex, ref dSpeed);

            // The speed byte becomes the payload of the set-speed frame.
            this.LANRELIX_ISO15693.TYPECONFIG_SetSpeed_CONVTX(dSpeed, ref vTXCmdCode, ref vTXCmd, ref vTXData_Count);

            RET = this.LANRELIX_ISO15693.PollingCmd(vTXCmdCode, vTXCmd, vTXData_Count,
                                  ref vRXCmdCode, ref vRXData, ref vRXData_Count);

            // Only the communication result is logged; the reply contents are not checked here.
            switch (RET)
            {
                case 1:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }

            this.LANRELIX_ISO15693.TextBoxLog.SelectionStart = this.LANRELIX_ISO15693.TextBoxLog.Text.Length;
            this.LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();

            this.LANRELIX_ISO15693.TextBoxLog.Refresh();


        }

        /// <summary>
        /// Reads the reader's current speed setting and shows it in the read-only TX and RX combos.
        /// </summary>
        private void button_Get_ConfigSpeed_Click(object sender, System.EventArgs e)
        {

            ushort vTXCmdCode = 0;
            byte[] vTXCmd = new byte[256];
            int vTXData_Count = 0;

            ushort vRXCmdCode = 0;
            byte[] vRXData = new byte[256];
            int vRXData_Count = 0;
            int RET;


            this.LANRELIX_ISO15693.TYPECONFIG_GetSpeed_CONVTX(ref vTXCmdCode, ref vTXCmd, ref vTXData_Count);

            RET = this.LANRELIX_ISO15693.PollingCmd(vTXCmdCode, vTXCmd, vTXData_Count,
                                  ref vRXCmdCode, ref vRXData, ref vRXData_Count);

            switch (RET)
            {
                case 1:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    this.LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
                default:
                    break;
            }

            this.LANRELIX_ISO15693.TextBoxLog.SelectionStart = this.LANRELIX_ISO15693.TextBoxLog.Text.Length;
            this.LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();

            this.LANRELIX_ISO15693.TextBoxLog.Refresh();

            // Nothing is decoded unless the exchange fully succeeded.
            if (RET != 1)
            {
                return;
            }

            // The reply must start with the byte 1 before the speed byte is decoded; otherwise the
            // handler returns and leaves the read-only combos unchanged.
            if (vRXData[0] != 1)
            {
                return;
            }

            byte dSpeed = 0;
            // Placeholders only; ASTFUNC_REVERT_SpeedTXRX overwrites both through ref before they
            // are used.
            ClassLANRELIX_ISO15693.SpeedTx eSpdTx = ClassLANRELIX_ISO15693.SpeedTx.Spd_1Out256;
            ClassLANRELIX_ISO15693.SpeedRx eSpdRx = ClassLANRELIX_ISO15693.SpeedRx.Spd_1SubLowRate;

            // vRXData_Count is the value PollingCmd filled in, not the 256-byte array size.
            RET = this.LANRELIX_ISO15693.TYPECONFIG_GetSpeed_CONVRX_OK(vRXData, vRXData_Count, ref dSpeed);
            // A decode result other than 1 leaves the displayed speeds untouched.
            if (RET != 1)
            {
                return;

            }

            // Splits the single speed byte back into separate TX and RX enum values, the reverse
            // of what the SET handler does.
            this.LANRELIX_ISO15693.ASTFUNC_REVERT_SpeedTXRX(dSpeed, ref eSpdTx, ref eSpdRx);

            // The enum values double as item indices, so they must fall within the 2 TX items and
            // 5 RX items of these combos.
            this.comboBox_SpeedTX_RD.SelectedIndex = (int)eSpdTx;
            this.comboBox_SpeedRX_RD.SelectedIndex = (int)eSpdRx;

        }

        /// <summary>
        /// Switches how rows get checked: when CheckOnClick is true a single click toggles the
        /// checkmark, while false, the designer default, needs one click to select the row and
        /// another to toggle it.
        /// </summary>
        private void checkBox_EnableOnceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                // ClickOn
                this.checkedListBox_ListCmd.CheckOnClick = true;
            }
            else
            {
                // DOUBLE ClickOn
                this.checkedListBox_ListCmd.CheckOnClick = false;
            }
        }

        private void Form_ISO15693_Load(object sender, EventArgs e)
        {

        }
    }
}
