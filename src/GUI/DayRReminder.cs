/*
 * A panel asking "Run Day Report?" with YES and NO buttons. When one is clicked, its DialogResult
 * goes to the form that contains the control: YES gives Yes, NO gives Cancel. Both buttons are
 * public so the host can also attach its own handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    public class DayRReminder : UserControl
    {
        public Button button2;
        public Button btn_done;
        private Label label1;
        private Container components;

        public DayRReminder()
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
            this.btn_done = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            this.button2.Anchor = AnchorStyles.None;
            this.button2.BackColor = Color.FromArgb(255, 192, 192);
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button2.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.button2.ForeColor = Color.Black;
            this.button2.Location = new Point(258, 184);
            this.button2.Margin = new Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new Size(121, 39);
            this.button2.TabIndex = 10;
            this.button2.Text = "NO";
            this.button2.UseVisualStyleBackColor = false;
            this.btn_done.Anchor = AnchorStyles.None;
            this.btn_done.BackColor = SystemColors.Highlight;
            this.btn_done.DialogResult = DialogResult.Yes;
            this.btn_done.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.btn_done.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.btn_done.FlatStyle = FlatStyle.Flat;
            this.btn_done.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.btn_done.ForeColor = Color.Black;
            this.btn_done.Location = new Point(382, 184);
            this.btn_done.Margin = new Padding(2);
            this.btn_done.Name = "btn_done";
            this.btn_done.Size = new Size(121, 39);
            this.btn_done.TabIndex = 9;
            this.btn_done.Text = "YES";
            this.btn_done.UseVisualStyleBackColor = false;
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.label1.Location = new Point(255, 86);
            this.label1.Name = "label1";
            this.label1.Size = new Size(239, 31);
            this.label1.TabIndex = 11;
            this.label1.Text = "Run Day Report?";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btn_done);
            this.Name = "DayRReminder";
            this.Size = new Size(760, 349);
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
