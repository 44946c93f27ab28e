using System.Windows.Forms;

namespace ModularSystem
{
    /// <summary>
    /// Confirms the write of the offline configuration to the hardware.
    /// </summary>
    public partial class LoadToHWDialog : Form
    {
        public LoadToHWDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Skips the check that the hardware matches the configuration.
        /// </summary>
        public bool ForcedWrite
        {
            get { return cbForced.Checked; }
        }
    }
}
