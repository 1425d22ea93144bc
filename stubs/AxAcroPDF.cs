// Stand-in for AxAcroPDFLib.AxAcroPDF, the ActiveX wrapper of Adobe Reader's PDF control (a host
// program, not available here). It only shows the path of the PDF it was given.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
	public class AxAcroPDF : Label, ISupportInitialize
	{
		private string file;

		/// <summary>
		/// Path of the PDF to show.
		/// </summary>
		public string src
		{
			get { return this.file; }
			set
			{
				this.file = value;
				this.Text = value;
			}
		}

		/// <summary>
		/// Saved state of the control from the form's resources; kept, not used.
		/// </summary>
		public AxHost.State OcxState { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
