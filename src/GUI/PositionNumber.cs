using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// Number entry. The caller sets label1 and the range of nud_position and reads its Value
    /// after OK.
    /// </summary>
    public partial class PositionNumber : Form
    {
        public PositionNumber()
        {
            InitializeComponent();
        }
    }
}
