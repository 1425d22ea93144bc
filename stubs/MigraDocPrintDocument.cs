// Stand-in for MigraDoc.Rendering.Printing.MigraDocPrintDocument, the PrintDocument of MigraDoc's
// GDI build, which MigraDocCore does not have. MigraDocCore renders pages only through PDFsharp
// (no GDI), so each page is drawn here from the renderer's layout: every paragraph's text at its
// place on the page, and tables as ruled rows of cell text. Pages go through System.Drawing.Printing
// one by one.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;

namespace MigraDoc.Rendering.Printing
{
	public class MigraDocPrintDocument : PrintDocument
	{
		private int page;
		private int lastPage;
		private Dictionary<Table, int> nextRow;

		/// <summary>
		/// Page printed when PrinterSettings.PrintRange is Selection (1-based).
		/// </summary>
		public int SelectedPage { get; set; }

		public DocumentRenderer Renderer { get; set; }

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			int pageCount = this.Renderer.FormattedDocument.PageCount;
			this.page = 1;
			this.lastPage = pageCount;
			if (this.PrinterSettings.PrintRange == PrintRange.SomePages)
			{
				this.page = Math.Max(1, this.PrinterSettings.FromPage);
				this.lastPage = Math.Min(pageCount, this.PrinterSettings.ToPage);
			}
			else if (this.PrinterSettings.PrintRange == PrintRange.Selection)
			{
				this.page = this.SelectedPage;
				this.lastPage = this.SelectedPage;
			}
			this.nextRow = new Dictionary<Table, int>();
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Graphics graphics = e.Graphics;
			graphics.PageUnit = GraphicsUnit.Point;
			foreach (RenderInfo info in this.Renderer.GetRenderInfoFromPage(this.page))
			{
				Area area = info.LayoutInfo.ContentArea;
				RectangleF bounds = new RectangleF((float)area.X.Point, (float)area.Y.Point, (float)area.Width.Point, (float)area.Height.Point);
				if (info.DocumentObject is Paragraph)
				{
					Paragraph paragraph = (Paragraph)info.DocumentObject;
					using (System.Drawing.Font font = GetFont(paragraph.Format.Font, 10.0))
					{
						graphics.DrawString(GetText(paragraph.Elements), font, Brushes.Black, bounds);
					}
				}
				else if (info.DocumentObject is Table)
				{
					this.DrawTable(graphics, (Table)info.DocumentObject, bounds);
				}
			}
			this.page++;
			e.HasMorePages = this.page <= this.lastPage;
		}

		/// <summary>
		/// Rows from where the table stopped on the previous page, about one text line high each,
		/// as many as fit into the table's area on this page; those rows share the area evenly.
		/// </summary>
		private void DrawTable(Graphics graphics, Table table, RectangleF bounds)
		{
			int index;
			this.nextRow.TryGetValue(table, out index);
			float y = bounds.Y;
			using (System.Drawing.Font font = GetFont(table.Format.Font, 10.0))
			{
				int rows = Math.Min(table.Rows.Count - index, Math.Max(1, (int)(bounds.Height / (font.SizeInPoints * 1.15f))));
				float height = bounds.Height / rows;
				for (int last = index + rows; index < last; index++)
				{
					Row row = table.Rows[index];
					float x = bounds.X;
					for (int i = 0; i < table.Columns.Count; i++)
					{
						Cell cell = row.Cells[i];
						float width = 0f;
						for (int j = i; j <= Math.Min(i + cell.MergeRight, table.Columns.Count - 1); j++)
						{
							width += (float)table.Columns[j].Width.Point;
						}
						RectangleF box = new RectangleF(x, y, width, height);
						graphics.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
						StringBuilder text = new StringBuilder();
						foreach (DocumentObject element in cell.Elements)
						{
							if (element is Paragraph)
							{
								text.Append(GetText(((Paragraph)element).Elements));
							}
						}
						graphics.DrawString(text.ToString(), font, Brushes.Black, box);
						x += width;
						i += cell.MergeRight;
					}
					y += height;
				}
			}
			this.nextRow[table] = index;
		}

		private static System.Drawing.Font GetFont(MigraDocCore.DocumentObjectModel.Font font, double size)
		{
			if (!font.Size.IsEmpty)
			{
				size = font.Size.Point;
			}
			return new System.Drawing.Font(FontFamily.GenericSansSerif, (float)size, font.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
		}

		private static string GetText(DocumentObjectCollection elements)
		{
			StringBuilder text = new StringBuilder();
			foreach (DocumentObject element in elements)
			{
				if (element is Text)
				{
					text.Append(((Text)element).Content);
				}
				else if (element is Character)
				{
					text.Append(' ');
				}
				else if (element is FormattedText)
				{
					text.Append(GetText(((FormattedText)element).Elements));
				}
			}
			return text.ToString();
		}
	}
}
