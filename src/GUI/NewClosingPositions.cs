/*
 * Constructs the form with its designer-built four-column pack list and no other logic.
 */
using System.Windows.Forms;

namespace GUI
{
    public partial class NewClosingPositions : Form
    {
        public NewClosingPositions()
        {
            InitializeComponent();
        }
    }
}
