/*
 * A fixed help dialog of static text with one closing button.
 */
using System.Windows.Forms;

namespace ModularSystem
{
    public partial class fHelp : Form
    {
        public fHelp()
        {
            InitializeComponent();
        }
    }
}
