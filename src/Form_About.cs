using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Shows the program's name, as the main window's title gives it, and its version.
    /// </summary>
    public partial class Form_About : Form
    {
        public Form_About()
        {
            InitializeComponent();
            foreach (Form form in Application.OpenForms)
                if (form is Form1) label_ProductName.Text = form.Text;
            label_Version.Text = "Version " + typeof(Form_About).Assembly.GetName().Version.ToString(3);
        }
    }
}
