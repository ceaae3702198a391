/*
 * An empty borderless form with the same SetClass and Run members as the command forms. The
 * setters ignore their argument, and Run reports success (1) without sending anything.
 */
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_blank : Form
    {
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {
        }
        public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
        }
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
        }
        public int Run()
        {
            return 1;
        }

        public Form_blank()
        {
            InitializeComponent();
        }
    }
}
