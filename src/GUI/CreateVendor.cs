/*
 * A dialog asking for a vendor name of up to 25 characters and a department choice. It closes with
 * OK from Create or Enter, or with Cancel from Cancel or Escape. Both inputs are public, and the
 * combo box starts empty, so the caller fills it and reads the values after the dialog returns.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    public class CreateVendor : Form
    {
        private Button button2;
        private Button button1;
        private Label label1;
        private Label label2;
        public TextBox txt_vendorName;
        public ComboBox txt_department;
        private Container components = null;

        public CreateVendor()
        {
            this.InitializeComponent();
        }

        private void DisposeComponents()
        {
            if (this.components == null)
                return;
            this.components.Dispose();
        }

        private void InitializeComponent()
        {
            this.button2 = new Button();
            this.button1 = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txt_vendorName = new TextBox();
            this.txt_department = new ComboBox();
            this.SuspendLayout();
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button2.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.ImeMode = ImeMode.NoControl;
            this.button2.Location = new Point(354, 212);
            this.button2.Margin = new Padding(4, 5, 4, 5);
            this.button2.Name = "button2";
            this.button2.Size = new Size(121, 56);
            this.button2.TabIndex = 13;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ImeMode = ImeMode.NoControl;
            this.button1.Location = new Point(483, 212);
            this.button1.Margin = new Padding(4, 5, 4, 5);
            this.button1.Name = "button1";
            this.button1.Size = new Size(121, 56);
            this.button1.TabIndex = 12;
            this.button1.Text = "Create";
            this.button1.UseVisualStyleBackColor = true;
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(37, 62);
            this.label1.Name = "label1";
            this.label1.Size = new Size(196, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "Enter unique vendor name";
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(37, 120);
            this.label2.Name = "label2";
            this.label2.Size = new Size(140, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "Select department";
            this.txt_vendorName.Anchor = AnchorStyles.Left;
            this.txt_vendorName.BackColor = Color.FromArgb(255, 255, 192);
            this.txt_vendorName.Location = new Point(41, 85);
            this.txt_vendorName.MaxLength = 25;
            this.txt_vendorName.Name = "txt_vendorName";
            this.txt_vendorName.Size = new Size(366, 26);
            this.txt_vendorName.TabIndex = 16;
            this.txt_department.Anchor = AnchorStyles.Left;
            this.txt_department.BackColor = Color.FromArgb(255, 255, 192);
            this.txt_department.FormattingEnabled = true;
            this.txt_department.Location = new Point(41, 143);
            this.txt_department.Name = "txt_department";
            this.txt_department.Size = new Size(366, 28);
            this.txt_department.TabIndex = 17;
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(9f, 20f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(621, 287);
            this.Controls.Add(this.txt_department);
            this.Controls.Add(this.txt_vendorName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.Margin = new Padding(4, 5, 4, 5);
            this.MinimizeBox = false;
            this.Name = "CreateVendor";
            this.ShowIcon = false;
            this.Text = "Create Vendor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
