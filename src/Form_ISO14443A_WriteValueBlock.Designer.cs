namespace WindowsApplication1
{
    partial class Form_ISO14443A_WriteValueBlock
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label13 = new System.Windows.Forms.Label();
            this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_SendBlockData = new System.Windows.Forms.TextBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.TextBox_DataValueDec = new System.Windows.Forms.TextBox();
            this.radioButton_DataValueDec = new System.Windows.Forms.RadioButton();
            this.TextBox_DataValue = new System.Windows.Forms.TextBox();
            this.radioButton_DataValueMSB = new System.Windows.Forms.RadioButton();
            this.textBox_Address = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 136);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 29;
            this.label13.Text = "Block Data";
            // 
            // Textbox_BlockNum
            // 
            this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 112);
            this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockNum.MaxLength = 2;
            this.Textbox_BlockNum.Name = "Textbox_BlockNum";
            this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockNum.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 116);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Block Num";
            // 
            // Textbox_SendBlockData
            // 
            this.Textbox_SendBlockData.Location = new System.Drawing.Point(16, 152);
            this.Textbox_SendBlockData.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendBlockData.MaxLength = 32;
            this.Textbox_SendBlockData.Multiline = true;
            this.Textbox_SendBlockData.Name = "Textbox_SendBlockData";
            this.Textbox_SendBlockData.ReadOnly = true;
            this.Textbox_SendBlockData.Size = new System.Drawing.Size(216, 24);
            this.Textbox_SendBlockData.TabIndex = 30;
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(7, 247);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 79;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "A_WriteValueBlock Cmd Response";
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
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.TextBox_DataValueDec);
            this.groupBox_Send.Controls.Add(this.radioButton_DataValueDec);
            this.groupBox_Send.Controls.Add(this.TextBox_DataValue);
            this.groupBox_Send.Controls.Add(this.radioButton_DataValueMSB);
            this.groupBox_Send.Controls.Add(this.textBox_Address);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.label9);
            this.groupBox_Send.Controls.Add(this.Textbox_SendBlockData);
            this.groupBox_Send.Controls.Add(this.label13);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 80;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "A_WriteValueBlock Cmd ";
            // 
            // TextBox_DataValueDec
            // 
            this.TextBox_DataValueDec.Location = new System.Drawing.Point(112, 64);
            this.TextBox_DataValueDec.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_DataValueDec.MaxLength = 11;
            this.TextBox_DataValueDec.Name = "TextBox_DataValueDec";
            this.TextBox_DataValueDec.Size = new System.Drawing.Size(96, 20);
            this.TextBox_DataValueDec.TabIndex = 43;
            // 
            // radioButton_DataValueDec
            // 
            this.radioButton_DataValueDec.AutoSize = true;
            this.radioButton_DataValueDec.Location = new System.Drawing.Point(8, 64);
            this.radioButton_DataValueDec.Name = "radioButton_DataValueDec";
            this.radioButton_DataValueDec.Size = new System.Drawing.Size(107, 17);
            this.radioButton_DataValueDec.TabIndex = 44;
            this.radioButton_DataValueDec.TabStop = true;
            this.radioButton_DataValueDec.Text = "Data Value (Dec)";
            this.radioButton_DataValueDec.UseVisualStyleBackColor = true;
            // 
            // TextBox_DataValue
            // 
            this.TextBox_DataValue.Location = new System.Drawing.Point(112, 40);
            this.TextBox_DataValue.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_DataValue.MaxLength = 8;
            this.TextBox_DataValue.Name = "TextBox_DataValue";
            this.TextBox_DataValue.Size = new System.Drawing.Size(96, 20);
            this.TextBox_DataValue.TabIndex = 41;
            // 
            // radioButton_DataValueMSB
            // 
            this.radioButton_DataValueMSB.AutoSize = true;
            this.radioButton_DataValueMSB.Location = new System.Drawing.Point(8, 40);
            this.radioButton_DataValueMSB.Name = "radioButton_DataValueMSB";
            this.radioButton_DataValueMSB.Size = new System.Drawing.Size(110, 17);
            this.radioButton_DataValueMSB.TabIndex = 42;
            this.radioButton_DataValueMSB.TabStop = true;
            this.radioButton_DataValueMSB.Text = "Data Value (MSB)";
            this.radioButton_DataValueMSB.UseVisualStyleBackColor = true;
            // 
            // textBox_Address
            // 
            this.textBox_Address.Location = new System.Drawing.Point(112, 16);
            this.textBox_Address.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Address.MaxLength = 2;
            this.textBox_Address.Name = "textBox_Address";
            this.textBox_Address.Size = new System.Drawing.Size(35, 20);
            this.textBox_Address.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Address";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(232, 13);
            this.label9.TabIndex = 37;
            this.label9.Text = "------------------ Convert To Block Data ------------------";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_ISO14443A_WriteValueBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO14443A_WriteValueBlock";
            this.Text = "Form_ISO14443A_WriteValueBlock";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox Textbox_BlockNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_SendBlockData;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox TextBox_DataValue;
        private System.Windows.Forms.TextBox textBox_Address;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TextBox_DataValueDec;
        private System.Windows.Forms.RadioButton radioButton_DataValueDec;
        private System.Windows.Forms.RadioButton radioButton_DataValueMSB;
    }
}
