using System.Windows.Forms;

namespace GUI
{
    public partial class VendingMachine : Form
    {
        /// <summary>
        /// The caller sets l_Message. YES closes with DialogResult.Yes (box), NO with
        /// DialogResult.No (vending machine).
        /// </summary>
        public VendingMachine()
        {
            InitializeComponent();
        }
    }
}
