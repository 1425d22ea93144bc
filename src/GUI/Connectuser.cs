using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// Account sign-in against the licensing server. connect_toserver runs the same checks as
    /// SystemConfigPanel's connection test and sets connection only when all of them pass; the
    /// dialog lets the user correct the name and password and try again.
    /// </summary>
    public partial class Connectuser : Form
    {
        public bool connection;

        public Connectuser()
        {
            InitializeComponent();
            connection = false;
        }

        public void connect_toserver()
        {
            connection = false;
            Connection server = new Connection();

            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                l_message.ForeColor = Color.Red;
                l_message.Text = "Not connected to internet";
                return;
            }

            String query = "username=" + Uri.EscapeDataString(txt_username.Text) +
                "&password=" + Uri.EscapeDataString(txt_password.Text);
            String usertype = server["http://licensing.example/validation.asp?" + query];
            if (!usertype.Equals("Active") && !usertype.Equals("Monthly") && !usertype.Equals("Server"))
            {
                l_message.ForeColor = Color.Red;
                l_message.Text = "This user name is not active";
                return;
            }

            l_message.Text = server["http://licensing.example/checkpassword.asp?" + query];
            if (!l_message.Text.Equals("Connection Successful"))
            {
                l_message.ForeColor = Color.Red;
                return;
            }

            String result = server["http://licensing.example/checkmacid.asp?" + query];
            if (result.Length == 0)
            {
                _ = server["http://licensing.example/updatemacid.asp?" + query + "&macid=" + Uri.EscapeDataString(server.system_macid) + "&creationdate=" + Uri.EscapeDataString(DateTime.Now.ToShortDateString())];
            }
            else if (!result.Equals(server.system_macid))
            {
                l_message.ForeColor = Color.Red;
                l_message.Text = "This user name has been used";
                return;
            }

            // The licence type is left for Form1's start-up, which reads dataset2.txt once.
            File.WriteAllText(FilePath.Get("dataset2.txt"), usertype);
            l_message.ForeColor = Color.Green;
            l_message.Text = "Connection Successful";
            connection = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            l_message.ForeColor = Color.Black;
            l_message.Text = "Please Wait";
            Refresh();
            connect_toserver();
            if (connection)
                Close();
        }
    }
}
