/*
 * Dialog for picking a new profit rate in a three-decimal spinner and confirming with Change (OK)
 * or Cancel, with Enter and Escape mapped to those buttons; callers read the public Rates control
 * after ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    public class ChangeRate : Form
    {
        private Button button1;

        private Label label1;

        public NumericUpDown Rates;

        private Button button2;

        private Container components = null;

        /// <summary>
        /// Seeds Rates with the given value. The NumericUpDown setter throws when the value lies
        /// outside Minimum–Maximum, in which case the finally block disposes the half-built form
        /// and the exception still reaches the caller.
        /// </summary>
        public ChangeRate(double Value)
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                this.Rates.Value = System.Convert.ToDecimal(Value);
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

        public ChangeRate()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.label1 = new Label();
            this.Rates = new NumericUpDown();
            this.button2 = new Button();
            ((ISupportInitialize)this.Rates).BeginInit();
            base.SuspendLayout();
            this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.button1.BackColor = SystemColors.Highlight;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(326, 162);
            this.button1.Name = "button1";
            this.button1.Size = new Size(111, 38);
            this.button1.TabIndex = 0;
            this.button1.Text = "Change";
            this.button1.UseVisualStyleBackColor = false;
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Calibri", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.FromArgb(64, 64, 64);
            this.label1.Location = new Point(112, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(236, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select new profit rate below";
            this.Rates.Anchor = AnchorStyles.Top;
            this.Rates.DecimalPlaces = 3;
            this.Rates.Font = new Font("Microsoft Sans Serif", 36f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Rates.Increment = new decimal(new int[]
            {
                1,
                0,
                0,
                196608
            });
            this.Rates.Location = new Point(141, 71);
            this.Rates.Maximum = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.Rates.Minimum = new decimal(new int[]
            {
                1,
                0,
                0,
                196608
            });
            this.Rates.Name = "Rates";
            this.Rates.Size = new Size(180, 62);
            this.Rates.TabIndex = 2;
            this.Rates.Value = new decimal(new int[]
            {
                1,
                0,
                0,
                131072
            });
            this.button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.button2.BackColor = Color.FromArgb(255, 128, 128);
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button2.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(209, 162);
            this.button2.Name = "button2";
            this.button2.Size = new Size(111, 38);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = false;
            base.AcceptButton = this.button1;
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 255, 192);
            base.CancelButton = this.button2;
            base.ClientSize = new Size(452, 212);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.Rates);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button1);
            this.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "ChangeRate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change Rate";
            base.Load += new EventHandler(this.ChangeRate_Load);
            ((ISupportInitialize)this.Rates).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void ChangeRate_Load(object sender, EventArgs e)
        {
        }
    }
}
