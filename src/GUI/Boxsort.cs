using System;
using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// Box-number entry. OK closes the dialog only when BOX holds a whole number from minBox to
    /// maxBox; button2 cancels. The same instance may be shown again with new values.
    /// </summary>
    public partial class Boxsort : Form
    {
        public int minBox;
        public int maxBox;

        public Boxsort()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(BOX.Text, out number) && number >= minBox && number <= maxBox)
            {
                l_message.Text = "";
                DialogResult = DialogResult.OK;
            }
            else
            {
                l_message.Text = "Enter a box number from " + minBox + " to " + maxBox;
                BOX.Focus();
                BOX.SelectAll();
            }
        }
    }
}
