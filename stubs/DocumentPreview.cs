// Stand-in for MigraDoc.Rendering.Forms.DocumentPreview (and its Zoom enum), the WinForms page
// preview of MigraDoc's GDI build, which MigraDocCore does not have. It holds the document (set as
// a Document or as DDL text) and its prepared MigraDocCore DocumentRenderer, and keeps the page
// number and zoom; it draws no page.
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel;
using Color = System.Drawing.Color;
using MigraDocCore.DocumentObjectModel.IO;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;

namespace MigraDoc.Rendering.Forms
{
	public enum Zoom
	{
		BestFit = -1,
		FullPage = -2
	}

	public class DocumentPreview : UserControl
	{
		private string ddl;
		private Document document;
		private DocumentRenderer renderer;

		/// <summary>
		/// The document as DDL text; setting it parses the text into Document.
		/// </summary>
		public string Ddl
		{
			get { return this.ddl; }
			set
			{
				this.ddl = value;
				if (value != null)
				{
					this.Document = ReadDdl(value);
				}
			}
		}

		/// <summary>
		/// MigraDocCore's DDL reader fails on "MergeRight = n" and "MergeDown = n" (it cannot
		/// assign those nullable values), so those lines are taken out before reading and their
		/// values are set again on the table cells afterwards, matched by the order of the \cell
		/// entries.
		/// </summary>
		private static Document ReadDdl(string text)
		{
			List<int[]> merges = new List<int[]>();
			StringBuilder ddl = new StringBuilder();
			foreach (string line in text.Split('\n'))
			{
				string code = line.Trim();
				if (code.StartsWith("\\cell"))
				{
					merges.Add(new int[2]);
				}
				else if ((code.StartsWith("MergeRight = ") || code.StartsWith("MergeDown = ")) && merges.Count > 0)
				{
					merges[merges.Count - 1][code.StartsWith("MergeRight") ? 0 : 1] = int.Parse(code.Substring(code.IndexOf('=') + 2));
					continue;
				}
				ddl.Append(line).Append('\n');
			}
			Document document = DdlReader.DocumentFromString(ddl.ToString());
			int index = 0;
			foreach (Section section in document.Sections)
			{
				foreach (DocumentObject element in section.Elements)
				{
					Table table = element as Table;
					if (table == null)
					{
						continue;
					}
					foreach (Row row in table.Rows)
					{
						for (int i = 0; i < row.Cells.Count && index < merges.Count; i++, index++)
						{
							if (merges[index][0] > 0)
							{
								row.Cells[i].MergeRight = merges[index][0];
							}
							if (merges[index][1] > 0)
							{
								row.Cells[i].MergeDown = merges[index][1];
							}
						}
					}
				}
			}
			return document;
		}

		/// <summary>
		/// Setting a document lays it out (DocumentRenderer.PrepareDocument) and goes to page 1.
		/// </summary>
		public Document Document
		{
			get { return this.document; }
			set
			{
				this.document = value;
				this.renderer = null;
				if (value != null)
				{
					this.renderer = new DocumentRenderer(value);
					this.renderer.PrepareDocument();
					this.Page = 1;
				}
			}
		}

		public DocumentRenderer Renderer
		{
			get { return this.renderer; }
		}

		/// <summary>
		/// Shown page, 1-based.
		/// </summary>
		public int Page { get; set; }

		public Color DesktopColor { get; set; }
		public Color PageColor { get; set; }
		public Size PageSize { get; set; }
		public Zoom Zoom { get; set; }
		public int ZoomPercent { get; set; }

		private int PageCount
		{
			get { return this.renderer == null ? 0 : this.renderer.FormattedDocument.PageCount; }
		}

		public void FirstPage()
		{
			if (this.PageCount > 0)
			{
				this.Page = 1;
			}
		}

		public void PrevPage()
		{
			if (this.Page > 1)
			{
				this.Page--;
			}
		}

		public void NextPage()
		{
			if (this.Page < this.PageCount)
			{
				this.Page++;
			}
		}

		public void LastPage()
		{
			if (this.PageCount > 0)
			{
				this.Page = this.PageCount;
			}
		}
	}
}
