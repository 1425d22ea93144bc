using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    public class DiscountButton : UserControl
    {
        public Button btn_Next;
        private Container components;

        public DiscountButton()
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
            this.btn_Next = new Button();
            this.SuspendLayout();
            this.btn_Next.AutoSize = true;
            this.btn_Next.BackColor = Color.FromArgb(64, 64, 64);
            this.btn_Next.Dock = DockStyle.Fill;
            this.btn_Next.FlatAppearance.BorderColor = Color.Black;
            this.btn_Next.FlatAppearance.MouseDownBackColor = Color.FromArgb(128, 255, 128);
            this.btn_Next.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 192, 128);
            this.btn_Next.FlatStyle = FlatStyle.Flat;
            this.btn_Next.Font = new Font("Microsoft Sans Serif", 26.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.btn_Next.ForeColor = Color.White;
            this.btn_Next.Location = new Point(0, 0);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new Size(340, 271);
            this.btn_Next.TabIndex = 0;
            this.btn_Next.Text = "Click here for next Pack Discontinue";
            this.btn_Next.UseVisualStyleBackColor = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btn_Next);
            this.Name = "DiscountButton";
            this.Size = new Size(340, 271);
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
