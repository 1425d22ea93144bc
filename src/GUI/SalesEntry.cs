/*
 * Constructs a top-most form with no controls from its designer layout.
 */
using System.Windows.Forms;

namespace GUI
{
    public partial class SalesEntry : Form
    {
        public SalesEntry()
        {
            InitializeComponent();
        }
    }
}
