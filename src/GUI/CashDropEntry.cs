/*
 * Defines a fixed-size, centered, topmost white window titled "Cash Drops" with no control box and
 * no child controls, which disposes its component container when disposed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

namespace GUI
{ 
	public class CashDropEntry : Form
	{
		private Container components;

		
		
		public CashDropEntry()
		{
			InitializeComponent();
		}

		
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeComponents();
			}
			base.Dispose(disposing);
		}
		
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			AutoScaleDimensions = new SizeF(9f, 20f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			base.ClientSize = new Size(697, 279);
			ControlBox = false;
			Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Margin = new Padding(4, 5, 4, 5);
			base.Name = "CashDropEntry";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Cash Drops";
			TopMost = true;
			ResumeLayout(false);
		}
	}
}
