using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO14443A_Request : Form
    {
        /// <summary>
        /// Call SetClassLANRELIX_ISO14443A before Run, which uses that object throughout.
        /// </summary>
        public Form_ISO14443A_Request()
        {
            InitializeComponent();
        }
    }
}
