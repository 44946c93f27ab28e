using System.Reflection;
using System.Windows.Forms;

namespace ModularSystem
{
    public partial class fAbout : Form
    {
        public fAbout()
        {
            InitializeComponent();
            AssemblyName n = Assembly.GetExecutingAssembly().GetName();
            lName.Text = n.Name;
            lVersion.Text = "Version " + n.Version.ToString(3);
        }
    }
}
