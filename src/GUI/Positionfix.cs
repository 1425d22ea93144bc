/*
 * Modal dialog that shows a scanned position and name and takes a corrected position of up to
 * three digits, typed or entered on the embedded Keypad. Fix and Cancel close it with OK or Cancel
 * through their DialogResult, and the keypad's button19 acts as Fix. The caller reads textBox1
 * afterwards.
 */
namespace GUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Positionfix : Form
    {
        public Label label1;
        public Label position;
        public Label label2;
        private Label label3;
        public Label Ticketname;
        private Label label4;
        public TextBox textBox1;
        private Button button1;
        private Button button2;
        private Keypad keypad1;
        private Container components;

        public Positionfix()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Positionfix));
            this.label1 = new Label();
            this.position = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.Ticketname = new Label();
            this.label4 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.keypad1 = new Keypad();
            base.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(32, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(280, 96);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // position
            // 
            this.position.AutoSize = true;
            this.position.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.position.ForeColor = Color.Black;
            this.position.Location = new Point(190, 48);
            this.position.Name = "position";
            this.position.Size = new Size(19, 20);
            this.position.TabIndex = 1;
            this.position.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(31, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(153, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Scanned position:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(31, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(60, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Name:";
            // 
            // Ticketname
            // 
            this.Ticketname.AutoSize = true;
            this.Ticketname.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Ticketname.ForeColor = Color.Black;
            this.Ticketname.Location = new Point(97, 9);
            this.Ticketname.Name = "Ticketname";
            this.Ticketname.Size = new Size(106, 20);
            this.Ticketname.TabIndex = 4;
            this.Ticketname.Text = "Ticket name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(32, 207);
            this.label4.Name = "label4";
            this.label4.Size = new Size(241, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "Enter correct Ticket Position:";
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBox1.Location = new Point(289, 191);
            this.textBox1.MaxLength = 3;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(115, 44);
            this.textBox1.TabIndex = 6;
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // button1
            // 
            this.button1.BackColor = SystemColors.Highlight;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(250, 277);
            this.button1.Name = "button1";
            this.button1.Size = new Size(154, 41);
            this.button1.TabIndex = 7;
            this.button1.Text = "Fix";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = Color.FromArgb(255, 128, 128);
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button2.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(90, 277);
            this.button2.Name = "button2";
            this.button2.Size = new Size(154, 41);
            this.button2.TabIndex = 8;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // keypad1
            // 
            this.keypad1.Location = new Point(423, 5);
            this.keypad1.Name = "keypad1";
            this.keypad1.Size = new Size(282, 313);
            this.keypad1.TabIndex = 9;
            this.keypad1.button19.Click += new EventHandler(this.Enter_Click);
            // 
            // Positionfix
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.FromArgb(255, 255, 192);
            base.ClientSize = new Size(717, 330);
            base.ControlBox = false;
            base.Controls.Add(this.keypad1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.Ticketname);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.position);
            base.Controls.Add(this.label1);
            base.Name = "Positionfix";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Fix Ticket Position";
            base.TopMost = true;
            base.Load += new EventHandler(this.Positionfix_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            // Only digits and backspace get through; anything else is swallowed by setting
            // Handled, so the position stays a whole number as on the integer keypad.
            if (key != '\b' && (key < '0' || key > '9'))
            {
                e.Handled = true;
            }
        }

        private void Positionfix_Load(object sender, EventArgs e)
        {
            // Runs at Load, once controls exist, tying the keypad to textBox1 with the same
            // three-digit, integer-only limits the box enforces itself.
            this.keypad1.type = 2;
            this.keypad1.TextB = this.textBox1;
            this.keypad1.MaxLength = 3;
            this.keypad1.IsInteger = true;
        }

        /// <summary>
        /// PerformClick applies button1's DialogResult.OK, so keypad Enter closes a modally shown
        /// dialog exactly like pressing Fix.
        /// </summary>
        private void Enter_Click(object sender, EventArgs e)
        {
            this.button1.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
    }
}
