/*
 * Sets the LockEAS form's startup choices and shows the UID field only while Address Mode is
 * selected.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_LockEAS : Form
    {
        public Form_ISO15693_LockEAS()
        {
            InitializeComponent();
            // Index 0 is Non Address Mode, and this change fires the handler below, which hides
            // the UID controls.
            this.ComboBox_OptMode.SelectedIndex = 0;
            this.checkBox_LoadSavedUID.Checked = true;
        }

        // 只有 Address Mode 才需要輸入 UID.
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is Address Mode, the list's second item.
            if (this.ComboBox_OptMode.SelectedIndex == 1)
            {
                this.label_UID.Visible = true;
                this.Textbox_SendUID.Visible = true;
                return;
            }
            this.label_UID.Visible = false;
            this.Textbox_SendUID.Visible = false;
        }
    }
}
