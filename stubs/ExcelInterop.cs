// Stand-in for the Excel interop types (Microsoft.Office.Interop.Excel) that CreateExcel uses. Excel
// is a host program that is not available here. The sheet keeps the cells, merges and formats
// written to it, and while the application is Visible it is "shown" by writing it after every
// change as a CSV file DefaultFilePath\Book<n>.csv (cells first, then one line per format).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlHAlign
	{
		xlHAlignCenter = -4108
	}

	public class Application
	{
		internal static int books;

		public Application()
		{
			this.DefaultFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System", "Excel");
			this.Workbooks = new Workbooks(this);
		}

		public bool Visible { get; set; }
		public string DefaultFilePath { get; set; }
		public Workbooks Workbooks { get; private set; }
	}

	public class Workbooks
	{
		private readonly Application app;

		internal Workbooks(Application app)
		{
			this.app = app;
		}

		/// <summary>
		/// Template is ignored in this stub; Excel's Workbooks.Add uses it to choose the new
		/// workbook's template or sheet type.
		/// </summary>
		public Workbook Add(object Template)
		{
			return new Workbook(this.app);
		}
	}

	public class Workbook
	{
		internal readonly Application app;
		internal readonly string name = "Book" + (++Application.books);

		internal Workbook(Application app)
		{
			this.app = app;
			this.ActiveSheet = new Worksheet(this);
		}

		public object ActiveSheet { get; private set; }
	}

	public class Worksheet
	{
		private readonly Workbook book;
		private readonly SortedDictionary<int, SortedDictionary<int, string>> cells = new SortedDictionary<int, SortedDictionary<int, string>>();
		private readonly List<string> formats = new List<string>();

		internal Worksheet(Workbook book)
		{
			this.book = book;
			this.Cells = new Range(this, "Cells");
		}

		public Range Cells { get; private set; }

		public Range get_Range(object Cell1, object Cell2)
		{
			return new Range(this, Cell1 + ":" + Cell2);
		}

		internal void SetCell(int row, int column, object value)
		{
			if (!this.cells.ContainsKey(row))
			{
				this.cells[row] = new SortedDictionary<int, string>();
			}
			this.cells[row][column] = Convert.ToString(value);
			this.Show();
		}

		internal void Format(string range, string what)
		{
			this.formats.Add(range + " " + what);
			this.Show();
		}

		private void Show()
		{
			if (!this.book.app.Visible)
			{
				return;
			}
			int columns = 0;
			foreach (SortedDictionary<int, string> row in this.cells.Values)
			{
				foreach (int column in row.Keys)
				{
					columns = Math.Max(columns, column);
				}
			}
			StringBuilder text = new StringBuilder();
			int last = 0;
			foreach (KeyValuePair<int, SortedDictionary<int, string>> row in this.cells)
			{
				for (; last < row.Key - 1; last++)
				{
					text.Append("\r\n");
				}
				for (int column = 1; column <= columns; column++)
				{
					string value;
					row.Value.TryGetValue(column, out value);
					value = value ?? "";
					if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
					{
						value = "\"" + value.Replace("\"", "\"\"") + "\"";
					}
					text.Append(column > 1 ? "," : "").Append(value);
				}
				text.Append("\r\n");
				last = row.Key;
			}
			text.Append("\r\n");
			foreach (string format in this.formats)
			{
				text.Append(format).Append("\r\n");
			}
			Directory.CreateDirectory(this.book.app.DefaultFilePath);
			File.WriteAllText(Path.Combine(this.book.app.DefaultFilePath, this.book.name + ".csv"), text.ToString(), Encoding.UTF8);
		}
	}

	public class Range
	{
		private readonly Worksheet sheet;
		private readonly string address;

		internal Range(Worksheet sheet, string address)
		{
			this.sheet = sheet;
			this.address = address;
			this.Interior = new Interior(this);
			this.Font = new Font(this);
			this.Borders = new Borders(this);
		}

		/// <summary>
		/// Cells[row, column] = value writes one cell.
		/// </summary>
		public object this[object RowIndex, object ColumnIndex]
		{
			// There is no getter here, unlike Excel's Range indexer, which also returns the
			// addressed cell as a Range that can be read.
			set { this.sheet.SetCell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex), value); }
		}

		public Interior Interior { get; private set; }
		public Font Font { get; private set; }
		public Borders Borders { get; private set; }

		public object ColumnWidth
		{
			set { this.Format("width " + value); }
		}

		public object HorizontalAlignment
		{
			set { this.Format("align " + value); }
		}

		public void Merge(object Across)
		{
			// Across is ignored and one merge is recorded for the whole range; Excel, when Across
			// is true, merges each row of the range separately.
			this.Format("merge");
		}

		internal void Format(string what)
		{
			this.sheet.Format(this.address, what);
		}
	}

	public class Interior
	{
		private readonly Range range;

		internal Interior(Range range)
		{
			this.range = range;
		}

		public object Color
		{
			set { this.range.Format("fill " + value); }
		}
	}

	public class Font
	{
		private readonly Range range;

		internal Font(Range range)
		{
			this.range = range;
		}

		public object Bold
		{
			set { this.range.Format("bold " + value); }
		}

		public object Size
		{
			set { this.range.Format("size " + value); }
		}

		public object Color
		{
			set { this.range.Format("color " + value); }
		}
	}

	public class Borders
	{
		private readonly Range range;

		internal Borders(Range range)
		{
			this.range = range;
		}

		public object Color
		{
			set { this.range.Format("border " + value); }
		}
	}
}
