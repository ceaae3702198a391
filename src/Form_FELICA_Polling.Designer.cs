namespace WindowsApplication1
{
    partial class Form_FELICA_Polling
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
            this.Combobox_Time_Slot = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Reserved = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_System_Code = new System.Windows.Forms.TextBox();
            this.label_AFIvalue = new System.Windows.Forms.Label();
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
            this.groupBox_Resp.TabIndex = 20;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "Polling Cmd Response";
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
            this.groupBox_Send.Controls.Add(this.Combobox_Time_Slot);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.textBox_Reserved);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.textBox_System_Code);
            this.groupBox_Send.Controls.Add(this.label_AFIvalue);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(248, 232);
            this.groupBox_Send.TabIndex = 15;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "Polling Cmd ";
            // 
            // Combobox_Time_Slot
            // 
            this.Combobox_Time_Slot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_Time_Slot.FormattingEnabled = true;
            this.Combobox_Time_Slot.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16"});
            this.Combobox_Time_Slot.Location = new System.Drawing.Point(114, 79);
            this.Combobox_Time_Slot.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_Time_Slot.Name = "Combobox_Time_Slot";
            this.Combobox_Time_Slot.Size = new System.Drawing.Size(41, 21);
            this.Combobox_Time_Slot.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(159, 83);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Slot";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 83);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "# Slot";
            // 
            // textBox_Reserved
            // 
            this.textBox_Reserved.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_Reserved.Location = new System.Drawing.Point(114, 54);
            this.textBox_Reserved.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Reserved.MaxLength = 2;
            this.textBox_Reserved.Name = "textBox_Reserved";
            this.textBox_Reserved.Size = new System.Drawing.Size(36, 20);
            this.textBox_Reserved.TabIndex = 6;
            this.textBox_Reserved.Text = "00";
            this.textBox_Reserved.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 57);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Reserved";
            // 
            // textBox_System_Code
            // 
            this.textBox_System_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_System_Code.Location = new System.Drawing.Point(114, 30);
            this.textBox_System_Code.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_System_Code.MaxLength = 4;
            this.textBox_System_Code.Name = "textBox_System_Code";
            this.textBox_System_Code.Size = new System.Drawing.Size(36, 20);
            this.textBox_System_Code.TabIndex = 6;
            this.textBox_System_Code.Text = "FFFF";
            this.textBox_System_Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_AFIvalue
            // 
            this.label_AFIvalue.AutoSize = true;
            this.label_AFIvalue.Location = new System.Drawing.Point(18, 33);
            this.label_AFIvalue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AFIvalue.Name = "label_AFIvalue";
            this.label_AFIvalue.Size = new System.Drawing.Size(69, 13);
            this.label_AFIvalue.TabIndex = 5;
            this.label_AFIvalue.Text = "System Code";
            // 
            // Form_FELICA_Polling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_FELICA_Polling";
            this.Text = "Form_ISO15693_Inventory16Slot";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox textBox_System_Code;
        private System.Windows.Forms.Label label_AFIvalue;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.TextBox textBox_Reserved;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combobox_Time_Slot;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
