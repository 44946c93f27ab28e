using System.Reflection;
using System.Windows.Forms;

namespace ModularSystem
{
    public partial class fAbout : Form
    {
        public fAbout()
        {
            InitializeComponent();
            lName.Text = Assembly.GetExecutingAssembly().GetName().Name;
            lVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }
    }
}
