/*
 * A settings dialog whose three tab pages hold check boxes. The apply button closes it with
 * DialogResult.OK, and Enter does the same through AcceptButton. The dismiss button closes it with
 * DialogResult.Cancel, and Escape does the same through CancelButton. Text, sizes and positions
 * come from the form's resource file through ApplyResources. The form owns a cliext.bp instance
 * that is created with it and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace GUI
{
	/// <summary>
	/// Summary for SystemConfiguration
	///
	/// WARNING: If you change the name of this class, you will need to change the
	///          'Resource File Name' property for the managed resource compiler tool
	///          associated with all .resx files this class depends on.  Otherwise,
	///          the designers will not be able to interact properly with localized
	///          resources associated with this form.
	/// </summary>
	public class SystemConfiguration : System.Windows.Forms.Form
	{
		public SystemConfiguration()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// On the disposing path, the nested finally blocks make base.Dispose and then the
			// release of config run even if an earlier step throws.
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						((IDisposable)config).Dispose();
					}
				}
			}
			else
			{
				// The finalizer path releases only the base form and leaves config alone, since
				// other managed objects may already have been finalized.
				base.Dispose(false);
			}
		}

		private System.Windows.Forms.CheckBox askonline;
		private System.Windows.Forms.CheckBox alwayssort;
		private System.Windows.Forms.CheckBox restartcomputer;
		private System.Windows.Forms.Button apply;
		private System.Windows.Forms.Button dismiss;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox6;

		public int numbers;
		public String read;
		/// <summary>
		/// Readonly, so Dispose releases the same instance the form created.
		/// </summary>
		private readonly cliext.bp config = new cliext.bp();
#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemConfiguration));
			this.askonline = new System.Windows.Forms.CheckBox();
			this.alwayssort = new System.Windows.Forms.CheckBox();
			this.restartcomputer = new System.Windows.Forms.CheckBox();
			this.apply = new System.Windows.Forms.Button();
			this.dismiss = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// askonline
			// 
			resources.ApplyResources(this.askonline, "askonline");
			this.askonline.Name = "askonline";
			this.askonline.UseVisualStyleBackColor = true;
			this.askonline.CheckedChanged += new System.EventHandler(this.askonline_CheckedChanged);
			// 
			// alwayssort
			// 
			resources.ApplyResources(this.alwayssort, "alwayssort");
			this.alwayssort.Name = "alwayssort";
			this.alwayssort.UseVisualStyleBackColor = true;
			// 
			// restartcomputer
			// 
			resources.ApplyResources(this.restartcomputer, "restartcomputer");
			this.restartcomputer.Name = "restartcomputer";
			this.restartcomputer.UseVisualStyleBackColor = true;
			// 
			// apply
			// 
			this.apply.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.apply, "apply");
			this.apply.Name = "apply";
			this.apply.UseVisualStyleBackColor = true;
			this.apply.Click += new System.EventHandler(this.apply_Click);
			// 
			// dismiss
			// 
			this.dismiss.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.dismiss, "dismiss");
			this.dismiss.Name = "dismiss";
			this.dismiss.UseVisualStyleBackColor = true;
			// 
			// checkBox1
			// 
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// checkBox2
			// 
			resources.ApplyResources(this.checkBox2, "checkBox2");
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.checkBox6);
			this.tabPage1.Controls.Add(this.checkBox5);
			this.tabPage1.Controls.Add(this.checkBox4);
			this.tabPage1.Controls.Add(this.checkBox3);
			this.tabPage1.Controls.Add(this.askonline);
			this.tabPage1.Controls.Add(this.alwayssort);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			// 
			// checkBox6
			// 
			resources.ApplyResources(this.checkBox6, "checkBox6");
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.UseVisualStyleBackColor = true;
			// 
			// checkBox5
			// 
			resources.ApplyResources(this.checkBox5, "checkBox5");
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.UseVisualStyleBackColor = true;
			// 
			// checkBox4
			// 
			resources.ApplyResources(this.checkBox4, "checkBox4");
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.UseVisualStyleBackColor = true;
			// 
			// checkBox3
			// 
			resources.ApplyResources(this.checkBox3, "checkBox3");
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.checkBox2);
			this.tabPage2.Controls.Add(this.checkBox1);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage3.Controls.Add(this.restartcomputer);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			// 
			// SystemConfiguration
			// 
			this.AcceptButton = this.apply;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.dismiss;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.dismiss);
			this.Controls.Add(this.apply);
			this.Name = "SystemConfiguration";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.ResumeLayout(false);

		}
#endregion
		private void askonline_CheckedChanged(object sender, System.EventArgs e) {
		}

		private void apply_Click(object sender, System.EventArgs e) {
		}
	}
}
