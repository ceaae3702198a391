namespace WindowsApplication1
{
    partial class Form_ISO14443A_Plus_WritePerso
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
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.checkBox_Layer4Cmd = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_BNr = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Textbox_SendBlockData = new System.Windows.Forms.TextBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 229);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 236);
            this.groupBox_Resp.TabIndex = 69;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Plus_WritePerso Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 15);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 214);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_Layer4Cmd);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.Textbox_BNr);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Controls.Add(this.Textbox_SendBlockData);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 7);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 214);
            this.groupBox_Send.TabIndex = 70;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Plus_WritePerso Cmd ";
            // 
            // checkBox_Layer4Cmd
            // 
            this.checkBox_Layer4Cmd.AutoSize = true;
            this.checkBox_Layer4Cmd.Location = new System.Drawing.Point(16, 22);
            this.checkBox_Layer4Cmd.Name = "checkBox_Layer4Cmd";
            this.checkBox_Layer4Cmd.Size = new System.Drawing.Size(86, 16);
            this.checkBox_Layer4Cmd.TabIndex = 0;
            this.checkBox_Layer4Cmd.Text = "Layer 4 Cmd";
            this.checkBox_Layer4Cmd.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "Block Num";
            // 
            // Textbox_BNr
            // 
            this.Textbox_BNr.Location = new System.Drawing.Point(112, 45);
            this.Textbox_BNr.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BNr.MaxLength = 4;
            this.Textbox_BNr.Name = "Textbox_BNr";
            this.Textbox_BNr.Size = new System.Drawing.Size(48, 22);
            this.Textbox_BNr.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 74);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 12);
            this.label13.TabIndex = 3;
            this.label13.Text = "Block Data";
            // 
            // Textbox_SendBlockData
            // 
            this.Textbox_SendBlockData.Location = new System.Drawing.Point(9, 90);
            this.Textbox_SendBlockData.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendBlockData.MaxLength = 32;
            this.Textbox_SendBlockData.Multiline = true;
            this.Textbox_SendBlockData.Name = "Textbox_SendBlockData";
            this.Textbox_SendBlockData.Size = new System.Drawing.Size(224, 22);
            this.Textbox_SendBlockData.TabIndex = 4;
            // 
            // Form_ISO14443A_Plus_WritePerso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 471);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Plus_WritePerso";
            this.Text = "Form_ISO14443A_Plus_WritePerso";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_Layer4Cmd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_BNr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox Textbox_SendBlockData;
    }
}
