/*
 * Builds a modal dialog that asks where an email should go, and stores the choice in the public
 * value field for the caller to read after the form closes. The combo box lists one configured
 * address. The Send button beside the primary-account label sets 2 and closes with OK. The Send
 * button under the combo box sets 1 and closes with Yes. Cancel leaves value at 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    public class SendEmail : Form
    {
        private Button button1;
        private Button button2;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Stays 0 unless a Send button is clicked, so Cancel or closing the window keeps it at 0.
        /// </summary>
        public int value;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button button3;
        public ComboBox txt_email;

        public SendEmail()
        {
            // If InitializeComponent throws, the finally block releases the half-built form before
            // the exception leaves the constructor.
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                this.value = 0;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.button3 = new Button();
            this.txt_email = new ComboBox();
            this.SuspendLayout();
            this.button1.BackColor = SystemColors.MenuHighlight;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(339, 57);
            this.button1.Name = "button1";
            this.button1.Size = new Size(204, 36);
            this.button1.TabIndex = 8;
            this.button1.Text = "Send";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(button1_Click);
            this.button2.BackColor = SystemColors.MenuHighlight;
            this.button2.DialogResult = DialogResult.Yes;
            this.button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button2.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(339, 147);
            this.button2.Name = "button2";
            this.button2.Size = new Size(204, 36);
            this.button2.TabIndex = 9;
            this.button2.Text = "Send";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(button2_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(31, 62);
            this.label1.Name = "label1";
            this.label1.Size = new Size(264, 24);
            this.label1.TabIndex = 11;
            this.label1.Text = "Send email to primary account";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(29, 129);
            this.label2.Name = "label2";
            this.label2.Size = new Size(266, 24);
            this.label2.TabIndex = 12;
            this.label2.Text = "Send email to another account";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(398, 25);
            this.label3.TabIndex = 13;
            this.label3.Text = "Select where you want email to be sent?";
            this.button3.BackColor = Color.FromArgb(255, 128, 128);
            this.button3.DialogResult = DialogResult.Cancel;
            this.button3.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button3.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button3.ForeColor = Color.White;
            this.button3.Location = new Point(415, 205);
            this.button3.Name = "button3";
            this.button3.Size = new Size(141, 36);
            this.button3.TabIndex = 14;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = false;
            this.txt_email.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txt_email.FormattingEnabled = true;
            this.txt_email.Location = new Point(33, 156);
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new Size(262, 28);
            this.txt_email.TabIndex = 15;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(568, 247);
            this.Controls.Add(this.txt_email);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendEmail";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Send Email";
            this.Load += new EventHandler(SendEmail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SendEmail_Load(object sender, EventArgs e)
        {
            // Only this one address is listed, but the combo box keeps its default editable style,
            // so the user can still type a different one.
            this.txt_email.Items.Add(ConfigValue.Get_SecEmail());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.value = 1;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.value = 2;
        }
    }
}
