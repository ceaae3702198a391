namespace WindowsApplication1
{
    partial class Form_ISO14443A_Plus_SelectVirtualCard
    {
        private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_UID;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;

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
            this.Textbox_SelectVCKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_UID = new System.Windows.Forms.TextBox();
            this.Textbox_PICCaps = new System.Windows.Forms.TextBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Textbox_SelectVCKey);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_UID);
            this.groupBox_Send.Controls.Add(this.Textbox_PICCaps);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 214);
            this.groupBox_Send.TabIndex = 74;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Plus_SelectVirtualCard Cmd ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 68);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 12);
            this.label1.TabIndex = 31;
            this.label1.Text = "Select Virtual Card Key";
            // 
            // Textbox_SelectVCKey
            // 
            this.Textbox_SelectVCKey.Location = new System.Drawing.Point(8, 82);
            this.Textbox_SelectVCKey.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SelectVCKey.MaxLength = 32;
            this.Textbox_SelectVCKey.Name = "Textbox_SelectVCKey";
            this.Textbox_SelectVCKey.Size = new System.Drawing.Size(224, 22);
            this.Textbox_SelectVCKey.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "UID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 41);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "PICCaps";
            // 
            // Textbox_UID
            // 
            this.Textbox_UID.Location = new System.Drawing.Point(112, 15);
            this.Textbox_UID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_UID.MaxLength = 14;
            this.Textbox_UID.Name = "Textbox_UID";
            this.Textbox_UID.Size = new System.Drawing.Size(97, 22);
            this.Textbox_UID.TabIndex = 26;
            // 
            // Textbox_PICCaps
            // 
            this.Textbox_PICCaps.Location = new System.Drawing.Point(112, 38);
            this.Textbox_PICCaps.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_PICCaps.MaxLength = 4;
            this.Textbox_PICCaps.Name = "Textbox_PICCaps";
            this.Textbox_PICCaps.Size = new System.Drawing.Size(35, 22);
            this.Textbox_PICCaps.TabIndex = 28;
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
            this.groupBox_Resp.Text = "A_Plus_SelectVirtualCard Cmd Response";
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
            // Form_ISO14443A_Plus_SelectVirtualCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 471);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Plus_SelectVirtualCard";
            this.Text = "Form_ISO14443A_Plus_SelectVirtualCard";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Textbox_SelectVCKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Textbox_PICCaps;

    }
}
