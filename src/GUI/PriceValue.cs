using System.Windows.Forms;

namespace GUI
{
    public partial class PriceValue : Form
    {
        /// <summary>
        /// The caller fills l_barcode, l_ticketname and both lists, and reads cb_price and
        /// cb_value after OK.
        /// </summary>
        public PriceValue()
        {
            InitializeComponent();
        }
    }
}
