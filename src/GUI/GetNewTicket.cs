using System;
using System.Windows.Forms;

namespace GUI
{
    public partial class GetNewTicket : Form
    {
        /// <summary>
        /// True only when the user picked a ticket and pressed Select.
        /// </summary>
        public bool TicketSelected;

        /// <summary>
        /// Number of catalogue matches listed.
        /// </summary>
        public int TotalTickets;

        public string PackName;
        public string PackPrice;
        public string PackValue;

        /// <summary>
        /// tickets holds the online catalogue matches joined by ':', four fields per match:
        /// name, price, rate and pack value (the same layout as a single online reply).
        /// </summary>
        public GetNewTicket(string tickets)
        {
            InitializeComponent();
            TicketSelected = false;
            TotalTickets = 0;
            string[] fields = tickets.Split(':');
            for (int i = 0; i + 3 < fields.Length; i = i + 4)
            {
                ListViewItem item = new ListViewItem(fields[i].Trim());
                item.SubItems.Add(fields[i + 1].Trim());
                item.SubItems.Add(fields[i + 2].Trim());
                item.SubItems.Add(fields[i + 3].Trim());
                listView1.Items.Add(item);
                TotalTickets++;
            }
            if (listView1.Items.Count > 0)
            {
                listView1.Items[0].Selected = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                ListViewItem item = listView1.SelectedItems[0];
                PackName = item.SubItems[0].Text;
                PackPrice = item.SubItems[1].Text;
                PackValue = item.SubItems[3].Text;
                TicketSelected = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
