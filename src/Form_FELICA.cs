/*
 * Presents a FeliCa command window: a checked list of command entries, each tied to its own
 * sub-form that is shown in a panel when selected, plus buttons that send reader configuration
 * frames. The constructor fills Al_AstCmd and the list box in the same order, so a list index also
 * indexes Al_AstCmd. Sub-forms are reached only through reflection: SetClassLANRELIX_FELICA is
 * called on each at construction, and Run is called when sending. The three config buttons share
 * one pattern: build a frame with a TYPECONFIG_*_CONVTX call, send it with PollingCmd, append a
 * message for the result code to the shared log, then scroll the log to its end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace WindowsApplication1
{
	/// <summary>
	/// Hosts the FeliCa command panels. Each list entry swaps its own form into the panel, and
	/// every exchange is logged to the log box shared through LANRELIX_FELICA.
	/// </summary>
	public class Form_FELICA : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set once in the constructor and handed to each command form that has a
		/// SetClassLANRELIX_FELICA method, so all panels talk to the reader through this one object.
		/// </summary>
		internal ClassLANRELIX_FELICA LANRELIX_FELICA;

		private IContainer components;

		private Button button_StartSendSingleCmd;

		private Button button_StartSendMultiCmd;

		private GroupBox groupBox8;

		private CheckedListBox checkedListBox_ListCmd;

		private Panel panel_Felica_cmd;

		private Label label_Cmd;

		private Label label_Cmd_Type;

		private GroupBox groupBox1;

		private Button button_Setup;

		private GroupBox groupBox2;

		private ComboBox comboBox_SpeedRX_RD;

		private ComboBox comboBox_SpeedTX_RD;

		private Label label4;

		private Label label5;

		private Button button_Get_ConfigSpeed;

		private Button button_Set_ConfigSpeed;

		private ComboBox comboBox_SpeedRX_WR;

		private Label label3;

		private ComboBox comboBox_SpeedTX_WR;

		private Label label2;

		private CheckBox checkBox_EnableOnceCheck;

		//插入一個基底form進去了

		private Form_blank vForm_blank = new Form_blank();

		//列表command 01
		private Form_FELICA_Polling vForm_FELICA_Polling = new Form_FELICA_Polling();

		//列表command 02
		private Form_FELICA_TransparentWithCRC vForm_FELICA_TransparentWithCRC = new Form_FELICA_TransparentWithCRC();

		/// <summary>
		/// Holds ClassAstCmd entries in list-box order; both divider entries share vForm_blank, so
		/// one form object can back more than one list row.
		/// </summary>
		private System.Collections.ArrayList Al_AstCmd = new System.Collections.ArrayList();

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the controls. Layout is suspended on the group boxes and the form
		/// until every child is added, so positions are computed once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			button_StartSendSingleCmd = new Button();
			button_StartSendMultiCmd = new Button();
			groupBox8 = new GroupBox();
			checkedListBox_ListCmd = new CheckedListBox();
			panel_Felica_cmd = new Panel();
			label_Cmd = new Label();
			label_Cmd_Type = new Label();
			groupBox1 = new GroupBox();
			button_Setup = new Button();
			groupBox2 = new GroupBox();
			comboBox_SpeedRX_RD = new ComboBox();
			comboBox_SpeedTX_RD = new ComboBox();
			label4 = new Label();
			label5 = new Label();
			button_Get_ConfigSpeed = new Button();
			button_Set_ConfigSpeed = new Button();
			comboBox_SpeedRX_WR = new ComboBox();
			label3 = new Label();
			comboBox_SpeedTX_WR = new ComboBox();
			label2 = new Label();
			checkBox_EnableOnceCheck = new CheckBox();
			groupBox8.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			SuspendLayout();
			//
			// button_StartSendSingleCmd
			//
			button_StartSendSingleCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			button_StartSendSingleCmd.Location = new System.Drawing.Point(224, 8);
			button_StartSendSingleCmd.Margin = new System.Windows.Forms.Padding(2);
			button_StartSendSingleCmd.Name = "button_StartSendSingleCmd";
			button_StartSendSingleCmd.Size = new System.Drawing.Size(248, 44);
			button_StartSendSingleCmd.TabIndex = 6;
			button_StartSendSingleCmd.Text = "Send";
			button_StartSendSingleCmd.UseVisualStyleBackColor = true;
			button_StartSendSingleCmd.Click += new System.EventHandler(this.button_StartSendSingleCmd_Click);
			//
			// button_StartSendMultiCmd
			//
			button_StartSendMultiCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 222);
			button_StartSendMultiCmd.Location = new System.Drawing.Point(8, 8);
			button_StartSendMultiCmd.Margin = new System.Windows.Forms.Padding(2);
			button_StartSendMultiCmd.Name = "button_StartSendMultiCmd";
			button_StartSendMultiCmd.Size = new System.Drawing.Size(210, 44);
			button_StartSendMultiCmd.TabIndex = 5;
			button_StartSendMultiCmd.Text = "Start Send Multi Cmd";
			button_StartSendMultiCmd.UseVisualStyleBackColor = true;
			button_StartSendMultiCmd.Click += new System.EventHandler(this.button_StartSendMultiCmd_Click);
			//
			// groupBox8
			//
			groupBox8.Controls.Add(checkedListBox_ListCmd);
			groupBox8.Location = new System.Drawing.Point(8, 184);
			groupBox8.Margin = new System.Windows.Forms.Padding(2);
			groupBox8.Name = "groupBox8";
			groupBox8.Padding = new System.Windows.Forms.Padding(2);
			groupBox8.Size = new System.Drawing.Size(210, 328);
			groupBox8.TabIndex = 23;
			groupBox8.TabStop = false;
			groupBox8.Text = "List Cmd";
			//
			// checkedListBox_ListCmd
			//
			checkedListBox_ListCmd.FormattingEnabled = true;
			checkedListBox_ListCmd.Location = new System.Drawing.Point(8, 16);
			checkedListBox_ListCmd.Margin = new System.Windows.Forms.Padding(2);
			checkedListBox_ListCmd.Name = "checkedListBox_ListCmd";
			checkedListBox_ListCmd.RightToLeft = RightToLeft.No;
			checkedListBox_ListCmd.ScrollAlwaysVisible = true;
			checkedListBox_ListCmd.Size = new System.Drawing.Size(192, 304);
			checkedListBox_ListCmd.TabIndex = 22;
			//
			// panel_Felica_cmd
			//
			panel_Felica_cmd.Location = new System.Drawing.Point(216, 200);
			panel_Felica_cmd.Name = "panel_Felica_cmd";
			panel_Felica_cmd.Size = new System.Drawing.Size(264, 504);
			panel_Felica_cmd.TabIndex = 30;
			//
			// label_Cmd
			//
			label_Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
			label_Cmd.Location = new System.Drawing.Point(216, 184);
			label_Cmd.Name = "label_Cmd";
			label_Cmd.Size = new System.Drawing.Size(264, 24);
			label_Cmd.TabIndex = 29;
			label_Cmd.Text = "None Command";
			label_Cmd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// label_Cmd_Type
			//
			label_Cmd_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
			label_Cmd_Type.Location = new System.Drawing.Point(232, 160);
			label_Cmd_Type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label_Cmd_Type.Name = "label_Cmd_Type";
			label_Cmd_Type.Size = new System.Drawing.Size(232, 20);
			label_Cmd_Type.TabIndex = 28;
			label_Cmd_Type.Text = "Felica Command";
			label_Cmd_Type.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// groupBox1
			//
			groupBox1.Controls.Add(button_Setup);
			groupBox1.Controls.Add(groupBox2);
			groupBox1.Location = new System.Drawing.Point(8, 56);
			groupBox1.Margin = new System.Windows.Forms.Padding(2);
			groupBox1.Name = "groupBox1";
			groupBox1.Padding = new System.Windows.Forms.Padding(2);
			groupBox1.Size = new System.Drawing.Size(464, 96);
			groupBox1.TabIndex = 31;
			groupBox1.TabStop = false;
			groupBox1.Text = "Config Reader";
			//
			// button_Setup
			//
			button_Setup.Location = new System.Drawing.Point(8, 24);
			button_Setup.Name = "button_Setup";
			button_Setup.Size = new System.Drawing.Size(48, 64);
			button_Setup.TabIndex = 7;
			button_Setup.Text = "Setup";
			button_Setup.UseVisualStyleBackColor = true;
			button_Setup.Click += new System.EventHandler(this.button_Setup_Click);
			//
			// groupBox2
			//
			groupBox2.Controls.Add(comboBox_SpeedRX_RD);
			groupBox2.Controls.Add(comboBox_SpeedTX_RD);
			groupBox2.Controls.Add(label4);
			groupBox2.Controls.Add(label5);
			groupBox2.Controls.Add(button_Get_ConfigSpeed);
			groupBox2.Controls.Add(button_Set_ConfigSpeed);
			groupBox2.Controls.Add(comboBox_SpeedRX_WR);
			groupBox2.Controls.Add(label3);
			groupBox2.Controls.Add(comboBox_SpeedTX_WR);
			groupBox2.Controls.Add(label2);
			groupBox2.Location = new System.Drawing.Point(56, 16);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(400, 72);
			groupBox2.TabIndex = 6;
			groupBox2.TabStop = false;
			groupBox2.Text = "Speed TX,RX for Reader";
			//
			// comboBox_SpeedRX_RD
			//
			comboBox_SpeedRX_RD.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_SpeedRX_RD.Enabled = false;
			comboBox_SpeedRX_RD.FormattingEnabled = true;
			comboBox_SpeedRX_RD.Items.AddRange(new object[] { "212 KBits/s" });
			comboBox_SpeedRX_RD.Location = new System.Drawing.Point(200, 40);
			comboBox_SpeedRX_RD.Margin = new System.Windows.Forms.Padding(2);
			comboBox_SpeedRX_RD.Name = "comboBox_SpeedRX_RD";
			comboBox_SpeedRX_RD.Size = new System.Drawing.Size(144, 21);
			comboBox_SpeedRX_RD.TabIndex = 13;
			//
			// comboBox_SpeedTX_RD
			//
			comboBox_SpeedTX_RD.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_SpeedTX_RD.Enabled = false;
			comboBox_SpeedTX_RD.FormattingEnabled = true;
			comboBox_SpeedTX_RD.Items.AddRange(new object[] { "212 KBits/s" });
			comboBox_SpeedTX_RD.Location = new System.Drawing.Point(32, 40);
			comboBox_SpeedTX_RD.Margin = new System.Windows.Forms.Padding(2);
			comboBox_SpeedTX_RD.Name = "comboBox_SpeedTX_RD";
			comboBox_SpeedTX_RD.Size = new System.Drawing.Size(144, 21);
			comboBox_SpeedTX_RD.TabIndex = 12;
			//
			// label4
			//
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(176, 40);
			label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(22, 13);
			label4.TabIndex = 11;
			label4.Text = "RX";
			//
			// label5
			//
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(8, 40);
			label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(21, 13);
			label5.TabIndex = 10;
			label5.Text = "TX";
			//
			// button_Get_ConfigSpeed
			//
			button_Get_ConfigSpeed.Location = new System.Drawing.Point(344, 40);
			button_Get_ConfigSpeed.Name = "button_Get_ConfigSpeed";
			button_Get_ConfigSpeed.Size = new System.Drawing.Size(48, 24);
			button_Get_ConfigSpeed.TabIndex = 9;
			button_Get_ConfigSpeed.Text = "GET";
			button_Get_ConfigSpeed.UseVisualStyleBackColor = true;
			button_Get_ConfigSpeed.Click += new System.EventHandler(this.button_Get_ConfigSpeed_Click);
			//
			// button_Set_ConfigSpeed
			//
			button_Set_ConfigSpeed.Location = new System.Drawing.Point(344, 16);
			button_Set_ConfigSpeed.Name = "button_Set_ConfigSpeed";
			button_Set_ConfigSpeed.Size = new System.Drawing.Size(48, 24);
			button_Set_ConfigSpeed.TabIndex = 8;
			button_Set_ConfigSpeed.Text = "SET";
			button_Set_ConfigSpeed.UseVisualStyleBackColor = true;
			button_Set_ConfigSpeed.Click += new System.EventHandler(this.button_Set_ConfigSpeed_Click);
			//
			// comboBox_SpeedRX_WR
			//
			comboBox_SpeedRX_WR.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_SpeedRX_WR.FormattingEnabled = true;
			comboBox_SpeedRX_WR.Items.AddRange(new object[] { "212 KBits/s" });
			comboBox_SpeedRX_WR.Location = new System.Drawing.Point(200, 16);
			comboBox_SpeedRX_WR.Margin = new System.Windows.Forms.Padding(2);
			comboBox_SpeedRX_WR.Name = "comboBox_SpeedRX_WR";
			comboBox_SpeedRX_WR.Size = new System.Drawing.Size(144, 21);
			comboBox_SpeedRX_WR.TabIndex = 7;
			comboBox_SpeedRX_WR.SelectedIndexChanged += new System.EventHandler(this.comboBox_SpeedRX_WR_SelectedIndexChanged);
			//
			// label3
			//
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(176, 16);
			label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(22, 13);
			label3.TabIndex = 6;
			label3.Text = "RX";
			//
			// comboBox_SpeedTX_WR
			//
			comboBox_SpeedTX_WR.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_SpeedTX_WR.FormattingEnabled = true;
			comboBox_SpeedTX_WR.Items.AddRange(new object[] { "212 KBits/s" });
			comboBox_SpeedTX_WR.Location = new System.Drawing.Point(32, 16);
			comboBox_SpeedTX_WR.Margin = new System.Windows.Forms.Padding(2);
			comboBox_SpeedTX_WR.Name = "comboBox_SpeedTX_WR";
			comboBox_SpeedTX_WR.Size = new System.Drawing.Size(144, 21);
			comboBox_SpeedTX_WR.TabIndex = 5;
			comboBox_SpeedTX_WR.SelectedIndexChanged += new System.EventHandler(this.comboBox_SpeedTX_WR_SelectedIndexChanged);
			//
			// label2
			//
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(8, 16);
			label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(21, 13);
			label2.TabIndex = 4;
			label2.Text = "TX";
			//
			// checkBox_EnableOnceCheck
			//
			checkBox_EnableOnceCheck.Location = new System.Drawing.Point(16, 160);
			checkBox_EnableOnceCheck.Name = "checkBox_EnableOnceCheck";
			checkBox_EnableOnceCheck.Size = new System.Drawing.Size(192, 16);
			checkBox_EnableOnceCheck.TabIndex = 32;
			checkBox_EnableOnceCheck.Text = "Enable Once Check";
			checkBox_EnableOnceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			checkBox_EnableOnceCheck.UseVisualStyleBackColor = true;
			checkBox_EnableOnceCheck.CheckedChanged += new System.EventHandler(this.checkBox_EnableOnceCheck_CheckedChanged);
			//
			// Form_FELICA
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(505, 711);
			Controls.Add(groupBox8);
			Controls.Add(checkBox_EnableOnceCheck);
			Controls.Add(groupBox1);
			Controls.Add(panel_Felica_cmd);
			Controls.Add(label_Cmd);
			Controls.Add(label_Cmd_Type);
			Controls.Add(button_StartSendSingleCmd);
			Controls.Add(button_StartSendMultiCmd);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Margin = new System.Windows.Forms.Padding(2);
			Name = "Form_FELICA";
			Text = "Form_ISO14443B";
			groupBox8.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
		}

		internal Form_FELICA(ClassLANRELIX_FELICA myLANRELIX_FELICA)
        {
			this.InitializeComponent();
			this.LANRELIX_FELICA = myLANRELIX_FELICA;
			// These strings feed the type label and long-name label shown when an entry is
			// selected.
			string st_type_felica = "Felica Command";
			string st_type_special_felica = "Felica Special Command";
			string str_none_cmd    = "None Command";
			//outline for list 
			Al_AstCmd.Add(new ClassAstCmd(st_type_felica, "---------Command---------", str_none_cmd, vForm_blank));
			//list command 01
			Al_AstCmd.Add(new ClassAstCmd(st_type_felica, "C_Polling", "C_Polling Command", vForm_FELICA_Polling));
			//spcial command -01
			Al_AstCmd.Add(new ClassAstCmd(st_type_special_felica, "-----Special Command------", str_none_cmd, vForm_blank));
			//special command 02
			Al_AstCmd.Add(new ClassAstCmd(st_type_special_felica, "C_TransparentWithCRC", "C_TransparentWithCRC Command", vForm_FELICA_TransparentWithCRC));
			/////Add thecommand
			foreach (ClassAstCmd myAstCmd in Al_AstCmd)
			{
				//進列表當中
				this.checkedListBox_ListCmd.Items.Add(myAstCmd.StringShortCmd);
				//將panel跟list command一併加入
				myAstCmd.FormCmd.TopLevel = false;
				//進form當中
				Type MTypeModForm = myAstCmd.FormCmd.GetType();
				// Looked up by name on the runtime type of each sub-form, so it binds to whatever
				// public method of that name the form declares.
				MethodInfo MMethodInfoSetClassLANRELIX_FELICA = MTypeModForm.GetMethod("SetClassLANRELIX_FELICA");
				if (MMethodInfoSetClassLANRELIX_FELICA != null)
				{
					ParameterInfo[] MParameterInfo = MMethodInfoSetClassLANRELIX_FELICA.GetParameters();
					// Only a method whose first parameter is ClassLANRELIX_FELICA is called. Forms
					// without a method of that name are skipped.
					if (MParameterInfo[0].ParameterType == typeof(ClassLANRELIX_FELICA))
					{
						object[] myInvokObj = { myLANRELIX_FELICA };

						MMethodInfoSetClassLANRELIX_FELICA.Invoke(myAstCmd.FormCmd, myInvokObj);
					}
				}
			}
			// Index 0 is set before the handler is attached, so this first selection does not swap
			// a form into the panel; the panel stays empty and label_Cmd keeps its designer text
			// until the selection changes.
			this.checkedListBox_ListCmd.SelectedIndex = 0;
			this.checkedListBox_ListCmd.SelectedIndexChanged += new EventHandler(this.checkedListBox_ListCmd_SelectedIndexChanged);

			// Each write-speed combo holds one item, so index 0 is the only choice at start.
			this.comboBox_SpeedTX_WR.SelectedIndex = 0;
			this.comboBox_SpeedRX_WR.SelectedIndex = 0;
		}

		
		
		/// <summary>
		/// Maps the selected row straight to Al_AstCmd by index. The panel is cleared first, so
		/// only one sub-form is hosted at a time; the form was made non-top-level in the
		/// constructor, which lets it be added as a child control.
		/// </summary>
		private void checkedListBox_ListCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
			int nIndex = this.checkedListBox_ListCmd.SelectedIndex;
			ClassAstCmd vClassAstCmd = (ClassAstCmd)Al_AstCmd[nIndex];
			this.label_Cmd.Text = vClassAstCmd.StringLongCmd;

			//關掉見面
			this.panel_Felica_cmd.Controls.Clear();
			//帶出來api
			this.panel_Felica_cmd.Controls.Add(vClassAstCmd.FormCmd);
			//顯示form
			vClassAstCmd.FormCmd.Show();
			this.label_Cmd_Type.Text = vClassAstCmd.StringType;
		}

		/// <summary>
		/// Ignores its index argument and always writes the same fixed text.
		/// </summary>
		private void FuncSet_label_Cmd_Type(int ListCmdIndex)
        {
			this.label_Cmd_Type.Text = "Felica Command";
		}

		/// <summary>
		/// Walks every row in order and runs only the checked ones, stopping at the first whose Run
		/// returns anything other than 1. Example: rows 1 and 3 checked, row 1 returns 0, so row 3
		/// is never run.
		/// </summary>
		private void button_StartSendMultiCmd_Click(object sender, EventArgs e)
        {
			//計算list commnad總數
			int k = this.checkedListBox_ListCmd.Items.Count;
            int i = 0;
			int reV = 0;
            //檢查
            for (i = 0; i <= k - 1; i++)
            {
				if (this.checkedListBox_ListCmd.GetItemChecked(i))
				{
					// Selecting the row raises SelectedIndexChanged, which puts that row's form
					// into the panel before it runs; Refresh repaints the list so the current row
					// shows during a long run.
					this.checkedListBox_ListCmd.SelectedIndex = i;
					this.checkedListBox_ListCmd.Refresh();
					//執行
					//取得指定form的method
					Type MTypeModForm = ((ClassAstCmd)Al_AstCmd[i]).FormCmd.GetType();
					MethodInfo MMethodInfoRun = MTypeModForm.GetMethod("Run");
					object myRunObj = ((ClassAstCmd)Al_AstCmd[i]).FormCmd;
					// Run is invoked with no arguments and its result is unboxed as int.
					reV = (int)MMethodInfoRun.Invoke(myRunObj, null);
					if (reV != 1)
						break;
				}
				
            }
		}

        /// <summary>
        /// Runs the Run method of the form for the currently selected row once; its result is not
        /// used.
        /// </summary>
        private void button_StartSendSingleCmd_Click(object sender, EventArgs e)
        {
			int k = this.checkedListBox_ListCmd.SelectedIndex;
			//執行
			//取得指定form的method
			Type MTypeModForm = ((ClassAstCmd)Al_AstCmd[k]).FormCmd.GetType();
			MethodInfo MMethodInfoRun = MTypeModForm.GetMethod("Run");
			object myRunObj = ((ClassAstCmd)Al_AstCmd[k]).FormCmd;
			int reV = (int)MMethodInfoRun.Invoke(myRunObj, null);
		}

        /// <summary>
        /// Sends the setup frame to the reader and logs the outcome. Result codes outside the five
        /// listed cases add nothing to the log.
        /// </summary>
        private void button_Setup_Click(object sender, EventArgs e)
        {
			UInt16 txCmd = 0;
			byte[] cmd = new byte[256];
			int txDataLen = 0;
			UInt16 rspCmd = 0;
			byte[] Rsp = new byte[256];
			int RspDataLen = 0;
			int comret = 0;
			LANRELIX_FELICA.TYPECONFIG_Setup_CONVTX(ref txCmd, ref cmd, ref txDataLen);

			comret = LANRELIX_FELICA.PollingCmd(txCmd, cmd, txDataLen, ref rspCmd, ref Rsp, ref RspDataLen);
			switch (comret)
			{
				case (int)ENUM_FUN_Return.RetCom_Success:
					LANRELIX_FELICA.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_Polling_Fail:
					LANRELIX_FELICA.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_No_Response:
					LANRELIX_FELICA.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_TxPck_Fail:
					LANRELIX_FELICA.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_RxPck_Fail:
					LANRELIX_FELICA.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}

			// Moving the caret to the end and scrolling keeps the newest log line visible; Refresh
			// repaints at once instead of waiting for the message loop.
			LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
			LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
			//Update the log
			LANRELIX_FELICA.TextBoxLog.Refresh();

			// Runs after the exchange whatever its result, changing the shared RF power selection.
			LANRELIX_FELICA.ComboBox_RF_Power.SelectedIndex = 3;
		}

        /// <summary>
        /// Packs the chosen TX and RX speeds into one byte, wraps it in a set-speed frame and sends
        /// it. Combo indices are cast directly to the SpeedTx and SpeedRx enums, so item order must
        /// match the enum values.
        /// </summary>
        private void button_Set_ConfigSpeed_Click(object sender, EventArgs e)
        {
			UInt16 txCmd = 0;
			byte[] cmd = new byte[256];
			int txDataLen = 0;
			UInt16 rspCmd = 0;
			byte[] Rsp = new byte[256];
			int RspDataLen = 0;
			int comret = 0;
			byte nSpeedTXRX = 0;
			// Both combos must have a selection here; an index of -1 would be cast into the enum
			// as is.
			LANRELIX_FELICA.ASTFUNC_CONV_SpeedTXRX((ClassLANRELIX_FELICA.SpeedTx)comboBox_SpeedTX_WR.SelectedIndex,
															 (ClassLANRELIX_FELICA.SpeedRx)comboBox_SpeedRX_WR.SelectedIndex,
															 ref nSpeedTXRX);
			LANRELIX_FELICA.TYPECONFIG_SetSpeed_CONVTX(nSpeedTXRX, ref txCmd, ref cmd, ref txDataLen);
			comret = LANRELIX_FELICA.PollingCmd(txCmd, cmd, txDataLen, ref rspCmd, ref Rsp, ref RspDataLen);
			switch (comret)
			{
				case (int)ENUM_FUN_Return.RetCom_Success:
					LANRELIX_FELICA.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_Polling_Fail:
					LANRELIX_FELICA.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_No_Response:
					LANRELIX_FELICA.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_TxPck_Fail:
					LANRELIX_FELICA.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_RxPck_Fail:
					LANRELIX_FELICA.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}

			LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
			LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
			//Update the log
			LANRELIX_FELICA.TextBoxLog.Refresh();
		}

        /// <summary>
        /// Asks the reader for its current speed and, on success, shows the decoded values in the
        /// read-only combos.
        /// </summary>
        private void button_Get_ConfigSpeed_Click(object sender, EventArgs e)
        {
			UInt16 txCmd = 0;
			byte[] cmd = new byte[256];
			int txDataLen = 0;
			UInt16 rspCmd = 0;
			byte[] Rsp = new byte[256];
			int RspDataLen = 0;
			int comret = 0;
			LANRELIX_FELICA.TYPECONFIG_GetSpeed_CONVTX(ref txCmd, ref cmd, ref txDataLen);
			comret = LANRELIX_FELICA.PollingCmd(txCmd, cmd, txDataLen, ref rspCmd, ref Rsp, ref RspDataLen);
			switch (comret)
			{
				case (int)ENUM_FUN_Return.RetCom_Success:
					LANRELIX_FELICA.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_Polling_Fail:
					LANRELIX_FELICA.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_No_Response:
					LANRELIX_FELICA.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_TxPck_Fail:
					LANRELIX_FELICA.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case (int)ENUM_FUN_Return.RetCom_RxPck_Fail:
					LANRELIX_FELICA.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}

			LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
			LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
			//Update the log
			LANRELIX_FELICA.TextBoxLog.Refresh();
			if (comret == (int)ENUM_FUN_Return.RetCom_Success)
			{
				// Decoding is tried only when PollingCmd succeeded and the first response byte is
				// 1.
				if (Rsp[0] == 1)
				{
					byte myRspSpeedTXRX = 0;
					// A second result check follows because decoding the response can fail even
					// after a successful exchange.
					comret = LANRELIX_FELICA.TYPECONFIG_GetSpeed_CONVRX_OK(Rsp, RspDataLen, ref myRspSpeedTXRX);

					if (comret == (int)ENUM_FUN_Return.RetCom_Success)
					{
						// Defaults are overwritten by ASTFUNC_REVERT_SpeedTXRX; the enum values
						// are then used as combo indices, the reverse of the cast done when
						// setting.
						ClassLANRELIX_FELICA.SpeedTx nSpeedTX = ClassLANRELIX_FELICA.SpeedTx.Spd_212Kb;
						ClassLANRELIX_FELICA.SpeedRx nSpeedRX = ClassLANRELIX_FELICA.SpeedRx.Spd_212Kb;
						LANRELIX_FELICA.ASTFUNC_REVERT_SpeedTXRX(myRspSpeedTXRX, ref nSpeedTX, ref nSpeedRX);
						comboBox_SpeedTX_RD.SelectedIndex = (byte)nSpeedTX;
						comboBox_SpeedRX_RD.SelectedIndex = (byte)nSpeedRX;
					}
				}
			}
		}

        /// <summary>
        /// With CheckOnClick on, one click both selects and toggles a row's check; off, the first
        /// click only selects and a second click toggles.
        /// </summary>
        private void checkBox_EnableOnceCheck_CheckedChanged(object sender, EventArgs e)
        {
			CheckBox vCheckBox = (CheckBox)sender;
			if(vCheckBox.Checked)
            {
				this.checkedListBox_ListCmd.CheckOnClick = true;
            }
            else
            {
				this.checkedListBox_ListCmd.CheckOnClick = false;
			}
		}

        /// <summary>
        /// Keeps the RX choice in step with the TX choice: index 0 maps to 0, any other index to 1.
        /// </summary>
        private void comboBox_SpeedTX_WR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_SpeedTX_WR.SelectedIndex == 0)
                comboBox_SpeedRX_WR.SelectedIndex = 0;
            else
                comboBox_SpeedRX_WR.SelectedIndex = 1;
        }

        /// <summary>
        /// Mirror of the TX handler, so whichever combo changes, the other is set to match.
        /// </summary>
        private void comboBox_SpeedRX_WR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_SpeedRX_WR.SelectedIndex == 0)
                comboBox_SpeedTX_WR.SelectedIndex = 0;
            else
                comboBox_SpeedTX_WR.SelectedIndex = 1;
        }
    }
}
