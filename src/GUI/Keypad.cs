using System;
using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// On-screen numeric keypad. With type 2 and a TextB set, the keys type into TextB;
    /// otherwise they type into the keypad's own txt_keypad. button19 is the Enter key; the
    /// host wires its Click and may use it as the form's AcceptButton.
    /// </summary>
    public partial class Keypad : UserControl
    {
        public int MaxLength;
        public bool IsInteger;
        private int keytype;
        private TextBox target;

        /// <summary>
        /// 2 types into TextB; any other value into the keypad's own txt_keypad.
        /// </summary>
        public int type
        {
            get { return keytype; }
            set { keytype = value; txt_keypad.Visible = Target() == txt_keypad; }
        }

        public TextBox TextB
        {
            get { return target; }
            set { target = value; txt_keypad.Visible = Target() == txt_keypad; }
        }

        public Keypad()
        {
            InitializeComponent();
            MaxLength = 10;
        }

        private TextBox Target()
        {
            if (keytype == 2 && target != null)
                return target;
            return txt_keypad;
        }

        private void Digit_Click(object sender, EventArgs e)
        {
            TextBox box = Target();
            string key = ((Button)sender).Text;
            if (box.Text.Length >= MaxLength)
                return;
            if (key == "." && (IsInteger || box.Text.Contains(".")))
                return;
            box.Text += key;
            box.SelectionStart = box.Text.Length;
        }

        private void Back_Click(object sender, EventArgs e)
        {
            TextBox box = Target();
            if (box.Text.Length > 0)
                box.Text = box.Text.Remove(box.Text.Length - 1);
            box.SelectionStart = box.Text.Length;
        }

        private void Clear_Click(object sender, EventArgs e)
        {
            Target().Text = "";
        }
    }
}
