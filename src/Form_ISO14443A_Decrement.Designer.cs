namespace WindowsApplication1
{
    partial class Form_ISO14443A_Decrement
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
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.TextBox_DecrementValueDec = new System.Windows.Forms.TextBox();
            this.TextBox_DecrementValueMSB = new System.Windows.Forms.TextBox();
            this.radioButton_DecrementValueMSB = new System.Windows.Forms.RadioButton();
            this.radioButton_DecrementValueDec = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 81;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_Decrement Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 2;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 16);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 28;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.TextBox_DecrementValueDec);
            this.groupBox_Send.Controls.Add(this.TextBox_DecrementValueMSB);
            this.groupBox_Send.Controls.Add(this.radioButton_DecrementValueMSB);
            this.groupBox_Send.Controls.Add(this.radioButton_DecrementValueDec);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 82;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_Decrement Cmd ";
            // 
            // TextBox_DecrementValueDec
            // 
            this.TextBox_DecrementValueDec.Location = new System.Drawing.Point(152, 64);
            this.TextBox_DecrementValueDec.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_DecrementValueDec.MaxLength = 11;
            this.TextBox_DecrementValueDec.Name = "TextBox_DecrementValueDec";
            this.TextBox_DecrementValueDec.Size = new System.Drawing.Size(80, 20);
            this.TextBox_DecrementValueDec.TabIndex = 49;
            // 
            // TextBox_DecrementValueMSB
            // 
            this.TextBox_DecrementValueMSB.Location = new System.Drawing.Point(152, 40);
            this.TextBox_DecrementValueMSB.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_DecrementValueMSB.MaxLength = 8;
            this.TextBox_DecrementValueMSB.Name = "TextBox_DecrementValueMSB";
            this.TextBox_DecrementValueMSB.Size = new System.Drawing.Size(80, 20);
            this.TextBox_DecrementValueMSB.TabIndex = 48;
            // 
            // radioButton_DecrementValueMSB
            // 
            this.radioButton_DecrementValueMSB.AutoSize = true;
            this.radioButton_DecrementValueMSB.Location = new System.Drawing.Point(16, 40);
            this.radioButton_DecrementValueMSB.Name = "radioButton_DecrementValueMSB";
            this.radioButton_DecrementValueMSB.Size = new System.Drawing.Size(138, 17);
            this.radioButton_DecrementValueMSB.TabIndex = 51;
            this.radioButton_DecrementValueMSB.TabStop = true;
            this.radioButton_DecrementValueMSB.Text = "Decrement value (MSB)";
            this.radioButton_DecrementValueMSB.UseVisualStyleBackColor = true;
            // 
            // radioButton_DecrementValueDec
            // 
            this.radioButton_DecrementValueDec.AutoSize = true;
            this.radioButton_DecrementValueDec.Location = new System.Drawing.Point(16, 64);
            this.radioButton_DecrementValueDec.Name = "radioButton_DecrementValueDec";
            this.radioButton_DecrementValueDec.Size = new System.Drawing.Size(138, 17);
            this.radioButton_DecrementValueDec.TabIndex = 50;
            this.radioButton_DecrementValueDec.TabStop = true;
            this.radioButton_DecrementValueDec.Text = "Decrement value  (Dec)";
            this.radioButton_DecrementValueDec.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // 
            // Form_ISO14443A_Decrement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_Decrement";
            this.Text = "Form_ISO14443A_Decrement";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.RadioButton radioButton_DecrementValueMSB;
        private System.Windows.Forms.TextBox TextBox_DecrementValueDec;
        private System.Windows.Forms.RadioButton radioButton_DecrementValueDec;
        private System.Windows.Forms.TextBox TextBox_DecrementValueMSB;
    }
}
