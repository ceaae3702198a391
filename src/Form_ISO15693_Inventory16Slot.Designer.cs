namespace WindowsApplication1
{
    partial class Form_ISO15693_Inventory16Slot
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Checkbox_AFI = new System.Windows.Forms.CheckBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_MarkValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Textbox_MarkLen = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Textbox_AFI = new System.Windows.Forms.TextBox();
            this.label_AFIvalue = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.groupBox_Resp.Text = "Inventory16slot Cmd Response";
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
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_MarkValue);
            this.groupBox_Send.Controls.Add(this.label7);
            this.groupBox_Send.Controls.Add(this.Textbox_MarkLen);
            this.groupBox_Send.Controls.Add(this.label6);
            this.groupBox_Send.Controls.Add(this.Textbox_AFI);
            this.groupBox_Send.Controls.Add(this.label_AFIvalue);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(248, 232);
            this.groupBox_Send.TabIndex = 15;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "Inventory16slot Cmd ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Checkbox_AFI);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Inventory Mode";
            // 
            // Checkbox_AFI
            // 
            this.Checkbox_AFI.AutoSize = true;
            this.Checkbox_AFI.Location = new System.Drawing.Point(8, 82);
            this.Checkbox_AFI.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_AFI.Name = "Checkbox_AFI";
            this.Checkbox_AFI.Size = new System.Drawing.Size(78, 17);
            this.Checkbox_AFI.TabIndex = 8;
            this.Checkbox_AFI.Text = "Enable AFI";
            this.Checkbox_AFI.UseVisualStyleBackColor = true;
            this.Checkbox_AFI.CheckedChanged += new System.EventHandler(this.Checkbox_AFI_CheckedChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
            this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
            this.Checkbox_ProtoExtFlag.TabIndex = 7;
            this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
            this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_Option_Flag
            // 
            this.Checkbox_Option_Flag.AutoSize = true;
            this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
            this.Checkbox_Option_Flag.TabIndex = 6;
            this.Checkbox_Option_Flag.Text = "Option Flag";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 5;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_MarkValue
            // 
            this.Textbox_MarkValue.Location = new System.Drawing.Point(112, 176);
            this.Textbox_MarkValue.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_MarkValue.MaxLength = 16;
            this.Textbox_MarkValue.Name = "Textbox_MarkValue";
            this.Textbox_MarkValue.Size = new System.Drawing.Size(120, 20);
            this.Textbox_MarkValue.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 176);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Mask Value";
            // 
            // Textbox_MarkLen
            // 
            this.Textbox_MarkLen.Location = new System.Drawing.Point(112, 152);
            this.Textbox_MarkLen.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_MarkLen.MaxLength = 2;
            this.Textbox_MarkLen.Name = "Textbox_MarkLen";
            this.Textbox_MarkLen.Size = new System.Drawing.Size(35, 20);
            this.Textbox_MarkLen.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 152);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Mask Len";
            // 
            // Textbox_AFI
            // 
            this.Textbox_AFI.Location = new System.Drawing.Point(112, 125);
            this.Textbox_AFI.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_AFI.MaxLength = 2;
            this.Textbox_AFI.Name = "Textbox_AFI";
            this.Textbox_AFI.Size = new System.Drawing.Size(35, 20);
            this.Textbox_AFI.TabIndex = 6;
            // 
            // label_AFIvalue
            // 
            this.label_AFIvalue.AutoSize = true;
            this.label_AFIvalue.Location = new System.Drawing.Point(16, 128);
            this.label_AFIvalue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AFIvalue.Name = "label_AFIvalue";
            this.label_AFIvalue.Size = new System.Drawing.Size(52, 13);
            this.label_AFIvalue.TabIndex = 5;
            this.label_AFIvalue.Text = "AFI value";
            // 
            // Form_ISO15693_Inventory16Slot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_Inventory16Slot";
            this.Text = "Form_ISO15693_Inventory16Slot";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox Checkbox_AFI;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.TextBox Textbox_MarkValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Textbox_MarkLen;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Textbox_AFI;
        private System.Windows.Forms.Label label_AFIvalue;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
    }
}
