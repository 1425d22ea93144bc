using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// Shown docked in the main window while long work runs.
    /// </summary>
    public partial class wait : UserControl
    {
        public wait()
        {
            InitializeComponent();
        }
    }
}
