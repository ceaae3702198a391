namespace WindowsApplication1
{
    partial class FormExtendSendCmd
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
            this.label_Tx = new System.Windows.Forms.Label();
            this.textBox_TXCmd = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck = new System.Windows.Forms.TextBox();
            this.button_SendPck = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Tx
            // 
            this.label_Tx.AutoSize = true;
            this.label_Tx.Location = new System.Drawing.Point(16, 31);
            this.label_Tx.Name = "label_Tx";
            this.label_Tx.Size = new System.Drawing.Size(20, 12);
            this.label_Tx.TabIndex = 3;
            this.label_Tx.Text = "TX";
            // 
            // textBox_TXCmd
            // 
            this.textBox_TXCmd.Location = new System.Drawing.Point(48, 28);
            this.textBox_TXCmd.MaxLength = 4;
            this.textBox_TXCmd.Name = "textBox_TXCmd";
            this.textBox_TXCmd.Size = new System.Drawing.Size(40, 22);
            this.textBox_TXCmd.TabIndex = 0;
            // 
            // textBox_TXDataPck
            // 
            this.textBox_TXDataPck.Location = new System.Drawing.Point(96, 28);
            this.textBox_TXDataPck.Name = "textBox_TXDataPck";
            this.textBox_TXDataPck.Size = new System.Drawing.Size(260, 22);
            this.textBox_TXDataPck.TabIndex = 1;
            // 
            // button_SendPck
            // 
            this.button_SendPck.Location = new System.Drawing.Point(364, 27);
            this.button_SendPck.Name = "button_SendPck";
            this.button_SendPck.Size = new System.Drawing.Size(64, 22);
            this.button_SendPck.TabIndex = 2;
            this.button_SendPck.Text = "Send";
            this.button_SendPck.UseVisualStyleBackColor = true;
            this.button_SendPck.Click += new System.EventHandler(this.button_SendPck_Click);
            // 
            // FormExtendSendCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 60);
            this.Controls.Add(this.label_Tx);
            this.Controls.Add(this.textBox_TXCmd);
            this.Controls.Add(this.textBox_TXDataPck);
            this.Controls.Add(this.button_SendPck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormExtendSendCmd";
            this.Text = "FormExtendSendCmd";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Tx;
        private System.Windows.Forms.TextBox textBox_TXCmd;
        private System.Windows.Forms.TextBox textBox_TXDataPck;
        private System.Windows.Forms.Button button_SendPck;
    }
}
