using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// Progress window for the backup download. FTPServer.DownloadDirectory updates the bars and
    /// labels from the download thread, and the caller closes the window when it ends.
    /// </summary>
    public partial class WaitBar : Form
    {
        public WaitBar()
        {
            InitializeComponent();
        }
    }
}
