using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// Entry of the online game figures for the report. The caller reads onlinesale, onlinecash
    /// and scratchoffcash after OK.
    /// </summary>
    public partial class onlinegames : Form
    {
        public onlinegames()
        {
            InitializeComponent();
        }
    }
}
