namespace WindowsApplication1
{
    partial class Form_ISO14443A_Req_Anti_LoadKey_Authent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Combobox_SelectKey = new System.Windows.Forms.ComboBox();
            this.Combobox_CollMaskVal = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ComboBox_ReqMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_Key = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_SaveUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.checkBox_SaveUID);
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 79;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Req_Anti_LoadKey_Authent Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 48);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 200);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label5);
            this.groupBox_Send.Controls.Add(this.Combobox_SelectKey);
            this.groupBox_Send.Controls.Add(this.Combobox_CollMaskVal);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Controls.Add(this.ComboBox_ReqMode);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.Textbox_Key);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 80;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Req_Anti_LoadKey_Authent Cmd ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 72);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "Select Key";
            // 
            // Combobox_SelectKey
            // 
            this.Combobox_SelectKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_SelectKey.FormattingEnabled = true;
            this.Combobox_SelectKey.Items.AddRange(new object[] {
            "Key A",
            "Key B"});
            this.Combobox_SelectKey.Location = new System.Drawing.Point(112, 64);
            this.Combobox_SelectKey.Name = "Combobox_SelectKey";
            this.Combobox_SelectKey.Size = new System.Drawing.Size(72, 21);
            this.Combobox_SelectKey.TabIndex = 45;
            // 
            // Combobox_CollMaskVal
            // 
            this.Combobox_CollMaskVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_CollMaskVal.FormattingEnabled = true;
            this.Combobox_CollMaskVal.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Combobox_CollMaskVal.Location = new System.Drawing.Point(112, 40);
            this.Combobox_CollMaskVal.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_CollMaskVal.Name = "Combobox_CollMaskVal";
            this.Combobox_CollMaskVal.Size = new System.Drawing.Size(56, 21);
            this.Combobox_CollMaskVal.TabIndex = 44;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 44);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "CollMaskVal";
            // 
            // ComboBox_ReqMode
            // 
            this.ComboBox_ReqMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ReqMode.FormattingEnabled = true;
            this.ComboBox_ReqMode.Items.AddRange(new object[] {
            "Request Cmd",
            "Wakeup Cmd"});
            this.ComboBox_ReqMode.Location = new System.Drawing.Point(112, 16);
            this.ComboBox_ReqMode.Name = "ComboBox_ReqMode";
            this.ComboBox_ReqMode.Size = new System.Drawing.Size(104, 21);
            this.ComboBox_ReqMode.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Req Mode";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 112);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 116);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Block Num";
            // 
            // Textbox_Key
            // 
            this.Textbox_Key.Location = new System.Drawing.Point(112, 88);
            this.Textbox_Key.MaxLength = 12;
            this.Textbox_Key.Name = "Textbox_Key";
            this.Textbox_Key.Size = new System.Drawing.Size(96, 20);
            this.Textbox_Key.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Key";
            // 
            // checkBox_SaveUID
            // 
            this.checkBox_SaveUID.AutoSize = true;
            this.checkBox_SaveUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_SaveUID.Location = new System.Drawing.Point(160, 24);
            this.checkBox_SaveUID.Name = "checkBox_SaveUID";
            this.checkBox_SaveUID.Size = new System.Drawing.Size(73, 17);
            this.checkBox_SaveUID.TabIndex = 9;
            this.checkBox_SaveUID.Text = "Save UID";
            this.checkBox_SaveUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO14443A_Req_Anti_LoadKey_Authent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Req_Anti_LoadKey_Authent";
            this.Text = "Form_ISO14443A_Req_Anti_LoadKey_Authent";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Resp.PerformLayout();
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_SaveUID;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox Combobox_SelectKey;
        private System.Windows.Forms.ComboBox Combobox_CollMaskVal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ComboBox_ReqMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_Key;
        private System.Windows.Forms.Label label1;
    }
}
