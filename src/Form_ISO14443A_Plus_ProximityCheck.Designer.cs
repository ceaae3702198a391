namespace WindowsApplication1
{
    partial class Form_ISO14443A_Plus_ProximityCheck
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Combobox_Iteration = new System.Windows.Forms.ComboBox();
            this.checkBox_UseKmac = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_PCKey = new System.Windows.Forms.TextBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Combobox_Iteration);
            this.groupBox_Send.Controls.Add(this.checkBox_UseKmac);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.Textbox_PCKey);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 214);
            this.groupBox_Send.TabIndex = 74;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Plus_ProximityCheck Cmd ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 22);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "Iteration";
            // 
            // Combobox_Iteration
            // 
            this.Combobox_Iteration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_Iteration.FormattingEnabled = true;
            this.Combobox_Iteration.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.Combobox_Iteration.Location = new System.Drawing.Point(112, 18);
            this.Combobox_Iteration.Name = "Combobox_Iteration";
            this.Combobox_Iteration.Size = new System.Drawing.Size(48, 20);
            this.Combobox_Iteration.TabIndex = 29;
            // 
            // checkBox_UseKmac
            // 
            this.checkBox_UseKmac.AutoSize = true;
            this.checkBox_UseKmac.Location = new System.Drawing.Point(18, 44);
            this.checkBox_UseKmac.Name = "checkBox_UseKmac";
            this.checkBox_UseKmac.Size = new System.Drawing.Size(72, 16);
            this.checkBox_UseKmac.TabIndex = 31;
            this.checkBox_UseKmac.Text = "Use Kmac";
            this.checkBox_UseKmac.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 66);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "PCD Key";
            // 
            // Textbox_PCKey
            // 
            this.Textbox_PCKey.Location = new System.Drawing.Point(8, 82);
            this.Textbox_PCKey.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_PCKey.MaxLength = 32;
            this.Textbox_PCKey.Name = "Textbox_PCKey";
            this.Textbox_PCKey.Size = new System.Drawing.Size(224, 22);
            this.Textbox_PCKey.TabIndex = 26;
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 229);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 236);
            this.groupBox_Resp.TabIndex = 73;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Plus_ProximityCheck Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 15);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 214);
            this.richTextBox_Resp.TabIndex = 1;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // Form_ISO14443A_Plus_ProximityCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 471);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Plus_ProximityCheck";
            this.Text = "Form_ISO14443A_Plus_ProximityCheck";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combobox_Iteration;
        private System.Windows.Forms.CheckBox checkBox_UseKmac;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_PCKey;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
    }
}
