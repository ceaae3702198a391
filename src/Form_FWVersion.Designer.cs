namespace WindowsApplication1
{
    partial class Form_FWVersion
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
            this.label_FWVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_FWVersion
            // 
            this.label_FWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_FWVersion.Location = new System.Drawing.Point(12, 9);
            this.label_FWVersion.Name = "label_FWVersion";
            this.label_FWVersion.Size = new System.Drawing.Size(160, 52);
            this.label_FWVersion.TabIndex = 1;
            this.label_FWVersion.Text = "00.00.00.00";
            this.label_FWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form_FWVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(182, 72);
            this.Controls.Add(this.label_FWVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FWVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RD220 HF Firmware Version";
            this.Load += new System.EventHandler(this.Form_FWVersion_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_FWVersion;
    }
}
