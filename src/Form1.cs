using System.Windows.Forms;

namespace WindowsApplication1
{
	public partial class Form1 : System.Windows.Forms.Form
	{




	}
}
