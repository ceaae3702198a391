/*
 * When loaded, this dialog fetches a two-byte firmware version through a caller-supplied delegate,
 * shows it, and copies it into the array the caller passed to the constructor.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_FWVersion : Form
    {
        public delegate int Run_GetFW_Version(ref byte[] FW_Version2Bytes);	//function pointer definition

        private Run_GetFW_Version TempRun_GetFW_Version = null;
        private byte[] SaveFW_Version2Bytes;

        public Form_FWVersion(ref byte[] FW_Version2Bytes)
        {
            InitializeComponent();
            // Keeps the caller's array, so the version written on load is visible to the caller
            // after the dialog closes. The array needs at least two elements.
            this.SaveFW_Version2Bytes = FW_Version2Bytes;

        }
        public void SetRun_GetFW_VersionFunction(Run_GetFW_Version myRun_GetFW_Version)	//function pointer
        {
            this.TempRun_GetFW_Version = myRun_GetFW_Version;
        }

        private void Form_FWVersion_Load(object sender, EventArgs e)
        {
            byte[] temp = new byte[2];
            string temp_str = "";
            this.label_FWVersion.Text = "Communicating ...";
            this.label_FWVersion.Refresh();

            // The delegate must be set with SetRun_GetFW_VersionFunction before the form loads. A
            // result of 1 means success, and bytes {1, 23} display as "  1. 23".
            if (this.TempRun_GetFW_Version(ref temp) == 1)
            {
                temp_str = temp[0].ToString().PadLeft(3, ' ') + "." + temp[1].ToString().PadLeft(3, ' ');
                this.label_FWVersion.Text = temp_str;
                Array.Copy(temp, this.SaveFW_Version2Bytes, temp.Length);
            }
            else
            {
                this.label_FWVersion.Text = "Please\r\nCheck Port";
            }

        }
    }
}
