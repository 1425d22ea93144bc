using System.Windows.Forms;

namespace GUI
{
    public partial class Wizard : Form
    {
        /// <summary>
        /// First-run terms. The caller selects tabPage_2, shows the form and then reads
        /// cb_agree.Checked; the form is shown again while the user declines.
        /// </summary>
        public Wizard()
        {
            InitializeComponent();
        }
    }
}
