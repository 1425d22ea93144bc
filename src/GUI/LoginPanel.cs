using System;
using System.Windows.Forms;

namespace GUI
{
    public partial class LoginPanel : UserControl
    {
        /// <summary>
        /// Both events pass the panel itself as sender, so the host can read txt_name and
        /// txt_password from it.
        /// </summary>
        public event EventHandler Click_OK;
        public event EventHandler Click_Cancel;

        public LoginPanel()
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

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            if (this.Click_Cancel != null)
            {
                this.Click_Cancel(this, null);
            }
        }
    }
}
