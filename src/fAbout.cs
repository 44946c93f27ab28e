using System.Reflection;
using System.Windows.Forms;

namespace ModularSystem
{
    public partial class fAbout : Form
    {
        public fAbout()
        {
            InitializeComponent();
            lVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }
    }
}
