/*
 * Modal value picker with no control box that stays on top and centers on its parent: a list box
 * above a Cancel/OK row whose DialogResult values close the dialog; callers fill and read the
 * public lb_values.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace GUI
{
	public class SelectValues : Form
	{
		public SelectValues()
		{
			this.InitializeComponent();
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					this.DisposeComponents();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.lb_values = new ListBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lb_values, 0, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(6, 6, 6, 6);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 85f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15f));
			this.tableLayoutPanel1.Size = new Size(271, 348);
			this.tableLayoutPanel1.TabIndex = 0;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.Controls.Add(this.button2, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.button1, 1, 0);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(6, 301);
			this.tableLayoutPanel2.Margin = new global::System.Windows.Forms.Padding(6, 6, 6, 6);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.Size = new Size(259, 41);
			this.tableLayoutPanel2.TabIndex = 0;
			this.lb_values.Dock = DockStyle.Fill;
			this.lb_values.FormattingEnabled = true;
			this.lb_values.ItemHeight = 24;
			this.lb_values.Location = new Point(6, 6);
			this.lb_values.Margin = new global::System.Windows.Forms.Padding(6, 6, 6, 6);
			this.lb_values.Name = "lb_values";
			this.lb_values.Size = new Size(259, 283);
			this.lb_values.TabIndex = 1;
			this.button1.BackColor = SystemColors.Highlight;
			this.button1.DialogResult = DialogResult.OK;
			this.button1.Dock = DockStyle.Fill;
			this.button1.FlatAppearance.BorderColor = Color.Black;
			this.button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
			this.button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 192, 128);
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.ForeColor = Color.White;
			this.button1.Location = new Point(132, 3);
			this.button1.Name = "button1";
			this.button1.Size = new Size(124, 35);
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = false;
			this.button2.BackColor = Color.LightPink;
			this.button2.DialogResult = DialogResult.Cancel;
			this.button2.Dock = DockStyle.Fill;
			this.button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
			this.button2.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 192, 128);
			this.button2.FlatStyle = FlatStyle.Flat;
			this.button2.ForeColor = Color.Black;
			this.button2.Location = new Point(3, 3);
			this.button2.Name = "button2";
			this.button2.Size = new Size(123, 35);
			this.button2.TabIndex = 1;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = false;
			base.AutoScaleDimensions = new SizeF(11f, 24f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(271, 348);
			base.ControlBox = false;
			base.Controls.Add(this.tableLayoutPanel1);
			this.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Margin = new global::System.Windows.Forms.Padding(6, 6, 6, 6);
			base.Name = "SelectValues";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Value";
			base.TopMost = true;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		public ListBox lb_values;

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel2;

		private Button button2;

		private Button button1;

		private IContainer components;
	}
}
