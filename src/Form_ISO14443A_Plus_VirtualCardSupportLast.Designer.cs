namespace WindowsApplication1
{
    partial class Form_ISO14443A_Plus_VirtualCardSupportLast
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_IID = new System.Windows.Forms.TextBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Textbox_VCMacKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_VCEncKey = new System.Windows.Forms.TextBox();
            this.checkBox_UsePcdCaps = new System.Windows.Forms.CheckBox();
            this.Textbox_PcdCaps = new System.Windows.Forms.TextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_UsePcdCaps);
            this.groupBox_Send.Controls.Add(this.Textbox_PcdCaps);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Textbox_VCEncKey);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_IID);
            this.groupBox_Send.Controls.Add(this.Textbox_VCMacKey);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 214);
            this.groupBox_Send.TabIndex = 74;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Plus_VirtualCardSupport Cmd ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "Installation Identifier";
            // 
            // Textbox_IID
            // 
            this.Textbox_IID.Location = new System.Drawing.Point(8, 36);
            this.Textbox_IID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_IID.MaxLength = 32;
            this.Textbox_IID.Name = "Textbox_IID";
            this.Textbox_IID.Size = new System.Drawing.Size(224, 22);
            this.Textbox_IID.TabIndex = 26;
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
            this.groupBox_Resp.Text = "A_Plus_VirtualCardSupport Cmd Response";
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 100);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 12);
            this.label1.TabIndex = 31;
            this.label1.Text = "Virtual Card Polling ENC Key";
            // 
            // Textbox_VCMacKey
            // 
            this.Textbox_VCMacKey.Location = new System.Drawing.Point(8, 74);
            this.Textbox_VCMacKey.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_VCMacKey.MaxLength = 32;
            this.Textbox_VCMacKey.Name = "Textbox_VCMacKey";
            this.Textbox_VCMacKey.Size = new System.Drawing.Size(224, 22);
            this.Textbox_VCMacKey.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 60);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "Virtual Card Polling MAC Key";
            // 
            // Textbox_VCEncKey
            // 
            this.Textbox_VCEncKey.Location = new System.Drawing.Point(8, 114);
            this.Textbox_VCEncKey.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_VCEncKey.MaxLength = 32;
            this.Textbox_VCEncKey.Name = "Textbox_VCEncKey";
            this.Textbox_VCEncKey.Size = new System.Drawing.Size(224, 22);
            this.Textbox_VCEncKey.TabIndex = 30;
            // 
            // checkBox_UsePcdCaps
            // 
            this.checkBox_UsePcdCaps.AutoSize = true;
            this.checkBox_UsePcdCaps.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_UsePcdCaps.Location = new System.Drawing.Point(8, 152);
            this.checkBox_UsePcdCaps.Name = "checkBox_UsePcdCaps";
            this.checkBox_UsePcdCaps.Size = new System.Drawing.Size(84, 16);
            this.checkBox_UsePcdCaps.TabIndex = 41;
            this.checkBox_UsePcdCaps.Text = "Use PcdCaps";
            this.checkBox_UsePcdCaps.UseVisualStyleBackColor = true;
            this.checkBox_UsePcdCaps.CheckedChanged += new System.EventHandler(this.checkBox_UsePcdCaps_CheckedChanged);
            // 
            // Textbox_PcdCaps
            // 
            this.Textbox_PcdCaps.Location = new System.Drawing.Point(112, 150);
            this.Textbox_PcdCaps.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_PcdCaps.MaxLength = 6;
            this.Textbox_PcdCaps.Name = "Textbox_PcdCaps";
            this.Textbox_PcdCaps.Size = new System.Drawing.Size(97, 22);
            this.Textbox_PcdCaps.TabIndex = 40;
            // 
            // Form_ISO14443A_Plus_VirtualCardSupportLast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 471);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Plus_VirtualCardSupportLast";
            this.Text = "Form_ISO14443A_Plus_VirtualCardSupportLast";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_IID;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Textbox_VCEncKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Textbox_VCMacKey;
        private System.Windows.Forms.CheckBox checkBox_UsePcdCaps;
        private System.Windows.Forms.TextBox Textbox_PcdCaps;


    }
}
