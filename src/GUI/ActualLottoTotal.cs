/*
 * A dialog for entering an amount: a text box paired with a Keypad control that writes into it
 * through TextB. The keypad's Enter button (button19, also the form's AcceptButton) closes the
 * form once the box holds non-blank text. The chosen constructor sets the keypad's length limit
 * and integer mode, or allows a signed amount, and the KeyPress handlers filter typed characters
 * to match. Callers read the result from the public txt_amount.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    public class ActualLottoTotal : Form
    {
        public Label label1;
        public TextBox txt_amount;
        private Keypad keypad1;
        private bool Allownegative;
        private Container components;

        /// <summary>
        /// Applies MaxLength to both the keypad and its inner text box; in integer mode
        /// NoDec_KeyPress is added as a second KeyPress handler after the one that
        /// InitializeComponent attached.
        /// </summary>
        public ActualLottoTotal(int MaxLength, bool Integer)
        {
            InitializeComponent();
            keypad1.MaxLength = MaxLength;
            keypad1.txt_keypad.MaxLength = MaxLength;
            keypad1.IsInteger = Integer;
            Allownegative = false;
            if (Integer)
                txt_amount.KeyPress += new KeyPressEventHandler(NoDec_KeyPress);
        }

        /// <summary>
        /// Integer-only entry, titled "Enter Pack Data".
        /// </summary>
        public ActualLottoTotal(int MaxLength)
        {
            InitializeComponent();
            keypad1.MaxLength = MaxLength;
            keypad1.txt_keypad.MaxLength = MaxLength;
            keypad1.IsInteger = true;
            Allownegative = false;
            Text = "Enter Pack Data";
        }

        /// <summary>
        /// Signed entry: only this constructor can set Allownegative, and the length limits stay at
        /// the designer value of 10.
        /// </summary>
        public ActualLottoTotal(bool Negative)
        {
            Allownegative = Negative;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            txt_amount = new TextBox();
            keypad1 = new Keypad();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(21, 26);
            label1.Name = "label1";
            label1.Size = new Size(267, 20);
            label1.TabIndex = 0;
            label1.Text = "Enter Actual Lotto Drop Amount";
            // 
            // txt_amount
            // 
            txt_amount.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txt_amount.Location = new Point(21, 66);
            txt_amount.MaxLength = 10;
            txt_amount.Name = "txt_amount";
            txt_amount.Size = new Size(274, 38);
            txt_amount.TabIndex = 1;
            txt_amount.KeyPress += new KeyPressEventHandler(txt_amount_KeyPress);
            txt_amount.TextChanged += new EventHandler(keypadtext);
            // 
            // keypad1
            // 
            keypad1.Location = new Point(21, 121);
            keypad1.Margin = new Padding(4, 5, 4, 5);
            keypad1.Name = "keypad1";
            keypad1.Size = new Size(274, 265);
            keypad1.TabIndex = 2;
            keypad1.type = 2;
            keypad1.MaxLength = 10;
            keypad1.TextB = txt_amount;
            keypad1.button19.Click += new EventHandler(EnterPress_Click);
            // 
            // ActualLottoTotal
            // 
            AcceptButton = keypad1.button19;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 398);
            Controls.Add(keypad1);
            Controls.Add(txt_amount);
            Controls.Add(label1);
            Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4, 5, 4, 5);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActualLottoTotal";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Enter Total";
            ResumeLayout(false);
            PerformLayout();
        }

        private void keypadtext(object sender, EventArgs e)
        {
        }

        private void txt_amount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Allownegative)
            {
                // One decimal point is taken unless the keypad is in integer mode, as on the keypad.
                if (!"1234567890\r\b".Contains(e.KeyChar.ToString()) && (keypad1.IsInteger || e.KeyChar != '.' || txt_amount.Text.Contains(".")))
                    e.Handled = true;
            }
            else
            {
                // Signed mode accepts digits, sign keys, one decimal point, Enter and Backspace.
                // Sign keys never reach the box; they edit a leading minus instead, so "12"
                // followed by '-' gives "-12", and '+' then gives "12" again.
                if (!"1234567890+-.\r\b".Contains(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
                else if (txt_amount.Text.Contains(".") && e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
                else if (e.KeyChar.Equals('-'))
                {
                    if (!txt_amount.Text.Contains("-"))
                    {
                        txt_amount.Text = txt_amount.Text.Insert(0, "-");
                        txt_amount.SelectionStart = txt_amount.Text.Length;
                    }
                    e.Handled = true;
                }
                else if (e.KeyChar.Equals('+'))
                {
                    if (txt_amount.Text.Contains("-"))
                    {
                        txt_amount.Text = txt_amount.Text.Remove(0, 1);
                        txt_amount.SelectionStart = txt_amount.Text.Length;
                    }
                    e.Handled = true;
                }

                // Keeps the minus at index 0: a minus found elsewhere is moved to the front, and a
                // caret at 0 is pushed past it so digits cannot be typed before the sign.
                if (txt_amount.Text.Contains("-"))
                {
                    if (txt_amount.Text.IndexOf("-") != 0)
                    {
                        txt_amount.Text = txt_amount.Text.Remove(txt_amount.Text.IndexOf("-"), 1);
                        txt_amount.Text = txt_amount.Text.Insert(0, "-");
                        txt_amount.SelectionStart = txt_amount.Text.Length;
                    }
                    else if (txt_amount.SelectionStart == 0)
                    {
                        txt_amount.SelectionStart = txt_amount.Text.IndexOf("-") + 1;
                    }
                }
            }
        }

        private void NoDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Of the characters it tests, only '.' is suppressed; digits, Backspace, Enter and
            // other keys are left to the other handler.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar.Equals('.') && !e.KeyChar.Equals('\b') && !e.KeyChar.Equals('\r'))
                e.Handled = true;
        }

        /// <summary>
        /// Closes only on non-blank input, so Enter on an empty or spaces-only box keeps the dialog
        /// open.
        /// </summary>
        private void EnterPress_Click(object sender, EventArgs e)
        {
            if (txt_amount.Text.Trim().Length > 0)
                Close();
        }
    }
}
