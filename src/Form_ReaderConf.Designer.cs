namespace WindowsApplication1
{
    partial class Form_ReaderConf
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_GetDeviceID;
        private System.Windows.Forms.Button button_SetDeviceID;
        private System.Windows.Forms.TextBox textBox_GetDevID;
        private System.Windows.Forms.TextBox textBox_SetDevID;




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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_GetDevID = new System.Windows.Forms.TextBox();
            this.textBox_SetDevID = new System.Windows.Forms.TextBox();
            this.button_GetDeviceID = new System.Windows.Forms.Button();
            this.button_SetDeviceID = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_GetDevID);
            this.groupBox1.Controls.Add(this.textBox_SetDevID);
            this.groupBox1.Controls.Add(this.button_GetDeviceID);
            this.groupBox1.Controls.Add(this.button_SetDeviceID);
            this.groupBox1.Location = new System.Drawing.Point(8, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device ID";
            // 
            // textBox_GetDevID
            // 
            this.textBox_GetDevID.Enabled = false;
            this.textBox_GetDevID.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.textBox_GetDevID.Location = new System.Drawing.Point(240, 15);
            this.textBox_GetDevID.MaxLength = 2;
            this.textBox_GetDevID.Name = "textBox_GetDevID";
            this.textBox_GetDevID.Size = new System.Drawing.Size(112, 31);
            this.textBox_GetDevID.TabIndex = 3;
            this.textBox_GetDevID.Text = "00";
            this.textBox_GetDevID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_SetDevID
            // 
            this.textBox_SetDevID.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.textBox_SetDevID.Location = new System.Drawing.Point(8, 15);
            this.textBox_SetDevID.MaxLength = 2;
            this.textBox_SetDevID.Name = "textBox_SetDevID";
            this.textBox_SetDevID.Size = new System.Drawing.Size(112, 31);
            this.textBox_SetDevID.TabIndex = 2;
            this.textBox_SetDevID.Text = "00";
            this.textBox_SetDevID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_GetDeviceID
            // 
            this.button_GetDeviceID.Location = new System.Drawing.Point(360, 15);
            this.button_GetDeviceID.Name = "button_GetDeviceID";
            this.button_GetDeviceID.Size = new System.Drawing.Size(96, 30);
            this.button_GetDeviceID.TabIndex = 1;
            this.button_GetDeviceID.Text = "Get Device ID";
            this.button_GetDeviceID.UseVisualStyleBackColor = true;
            this.button_GetDeviceID.Click += new System.EventHandler(this.button_GetDeviceID_Click);
            // 
            // button_SetDeviceID
            // 
            this.button_SetDeviceID.Location = new System.Drawing.Point(128, 15);
            this.button_SetDeviceID.Name = "button_SetDeviceID";
            this.button_SetDeviceID.Size = new System.Drawing.Size(104, 30);
            this.button_SetDeviceID.TabIndex = 0;
            this.button_SetDeviceID.Text = "Set Device ID";
            this.button_SetDeviceID.UseVisualStyleBackColor = true;
            this.button_SetDeviceID.Click += new System.EventHandler(this.button_SetDeviceID_Click);
            // 
            // Form_ReaderConf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 659);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ReaderConf";
            this.Text = "Form_ReaderConf";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
