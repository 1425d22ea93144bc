using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// On-screen keyboard. It opens with the caller's text and length limit, and on OK the caller
    /// reads the edited text from txt_keytext.
    /// </summary>
    public partial class KeyBoard : Form
    {
        private static readonly string[] Rows = { "1234567890-", "QWERTYUIOP", "ASDFGHJKL'", "ZXCVBNM,./" };

        public KeyBoard(int maxLength, string text)
        {
            InitializeComponent();
            txt_keytext.MaxLength = maxLength;
            txt_keytext.Text = text;
            txt_keytext.SelectionStart = txt_keytext.Text.Length;

            foreach (string row in Rows)
            {
                Button last = null;
                foreach (char c in row)
                {
                    last = AddKey(c.ToString(), 50);
                }
                flp_keys.SetFlowBreak(last, true);
            }
            AddKey("Space", 340);
            AddKey("<-", 110);
        }

        private Button AddKey(string text, int width)
        {
            Button key = new Button();
            key.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            key.Size = new Size(width, 46);
            key.Text = text;
            key.TabStop = false;
            key.UseVisualStyleBackColor = true;
            key.Click += new EventHandler(Key_Click);
            flp_keys.Controls.Add(key);
            return key;
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            int at = txt_keytext.SelectionStart;
            if (key == "<-")
            {
                if (at > 0)
                {
                    txt_keytext.Text = txt_keytext.Text.Remove(at - 1, 1);
                    txt_keytext.SelectionStart = at - 1;
                }
            }
            else
            {
                if (key == "Space")
                    key = " ";
                if (txt_keytext.Text.Length < txt_keytext.MaxLength)
                {
                    txt_keytext.Text = txt_keytext.Text.Insert(at, key);
                    txt_keytext.SelectionStart = at + 1;
                }
            }
            txt_keytext.Focus();
        }
    }
}
