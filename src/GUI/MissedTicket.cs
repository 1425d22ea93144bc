using System.Windows.Forms;

namespace GUI
{
    public partial class MissedTicket : Form
    {
        /// <summary>
        /// The caller puts the pack's price and name in label2. OK counts the pack in the current
        /// shift; Cancel treats the scan as misread.
        /// </summary>
        public MissedTicket()
        {
            InitializeComponent();
        }
    }
}
