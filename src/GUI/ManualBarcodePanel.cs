using System;
using System.Windows.Forms;

namespace GUI
{
    public partial class ManualBarcodePanel : UserControl
    {
        /// <summary>
        /// Raised by the OK button with the panel as sender; the host reads barcode,
        /// Packnumber and Position.
        /// </summary>
        public event EventHandler Click_OK;

        public ManualBarcodePanel()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (this.Click_OK != null)
            {
                this.Click_OK(this, null);
            }
        }
    }
}
