using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// Asks for the sender e-mail account. On OK the caller reads txt_email, txt_password and
    /// txt_smtp and stores them.
    /// </summary>
    public partial class EmailSetup : Form
    {
        public EmailSetup()
        {
            InitializeComponent();
        }
    }
}
