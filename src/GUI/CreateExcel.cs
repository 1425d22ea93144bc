using System;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace GUI
{
    /// <summary>
    /// Writes a report into a new, visible Excel workbook, one cell or merged range per call.
    /// Cell addresses are given twice: as row and column for the value and as "B1"-style names for
    /// the range that is merged and formatted.
    /// </summary>
    class CreateExcel
    {
        private Excel.Application app;
        private Excel.Workbook workbook;
        private Excel.Worksheet worksheet;
        private Excel.Range workSheet_range;

        public CreateExcel()
        {
            this.app = new Excel.Application();
            this.app.Visible = true;
            this.workbook = this.app.Workbooks.Add(1);
            this.worksheet = (Excel.Worksheet)this.workbook.ActiveSheet;
        }

        /// <summary>
        /// Heading text at row/col, merged over cell1:cell2. backColor and fontColor are colour
        /// names ("GAINSBORO", "Turquoise"); an empty backColor leaves the fill and "n" leaves the
        /// font colour as they are. width is the column width, fontSize the font size.
        /// </summary>
        public void createHeaders(int row, int col, string htext, string cell1, string cell2, int mergeColumns, string backColor, bool bold, int width, string fontColor, int fontSize)
        {
            this.worksheet.Cells[row, col] = htext;
            this.workSheet_range = this.worksheet.get_Range(cell1, cell2);
            this.workSheet_range.Merge(mergeColumns);
            if (backColor.Length > 0)
            {
                this.workSheet_range.Interior.Color = ColorTranslator.ToOle(Color.FromName(backColor));
            }
            this.workSheet_range.Borders.Color = ColorTranslator.ToOle(Color.Black);
            this.workSheet_range.Font.Bold = bold;
            this.workSheet_range.Font.Size = fontSize;
            this.workSheet_range.ColumnWidth = width;
            if (!fontColor.Equals("n"))
            {
                this.workSheet_range.Font.Color = ColorTranslator.ToOle(Color.FromName(fontColor));
            }
        }

        /// <summary>
        /// One value at row/col. format "Center" centres cell1:cell2; any other text is taken as
        /// the font colour name. border draws the cell borders.
        /// </summary>
        public void addData(int row, int col, string data, string cell1, string cell2, string format, bool border)
        {
            this.worksheet.Cells[row, col] = data;
            this.workSheet_range = this.worksheet.get_Range(cell1, cell2);
            if (format.Equals("Center"))
            {
                this.workSheet_range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            }
            else
            {
                this.workSheet_range.Font.Color = ColorTranslator.ToOle(Color.FromName(format));
            }
            if (border)
            {
                this.workSheet_range.Borders.Color = ColorTranslator.ToOle(Color.Black);
            }
        }
    }
}
