/*
 * Turns ListView contents into a DataTable, and writes DataView contents into a spreadsheet
 * through CreateExcel. The sheet output is either a header row followed by one sheet row per
 * record, or name/value pairs laid down the sheet. Column positions are passed as 1-based numbers
 * and turned into spreadsheet letters by GetColumnName. Both writers return the next sheet row, so
 * a caller can place sections one under another.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace GUI
{
    class TableConverter
    {
        /// <summary>
        /// Builds a table from a ListView. A column joins only when its index is above Start and
        /// its index text is not in skips. Each row takes its cells from the same columns, in order.
        /// </summary>
        public static DataTable ListViewToDatatable(ListView lv, int TableLength, int Start, int End, List<string> skips)
        {
            int sub;
            int col;
            DataTable table = new DataTable();
            IEnumerator enumerator = lv.Columns.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    ColumnHeader column = (ColumnHeader)enumerator.Current;
                    if (column.Index > Start)
                    {
                        int index = column.Index;
                        if (!skips.Contains(index.ToString()))
                        {
                            table.Columns.Add(column.Text);
                        }
                    }
                    // The index test comes after the add, so the first column past End is still
                    // included: with Start=0 and End=3, columns 1 through 4 qualify.
                    if (column.Index > End)
                    {
                        break;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            int rowIndex = 0;
            col = 0;
            IEnumerator enumerator2 = lv.Items.GetEnumerator();
            try
            {
                while (enumerator2.MoveNext())
                {
                    ListViewItem listItem = (ListViewItem)enumerator2.Current;
                    // The row is created with one initial value so it exists before its cells are
                    // set by position below, and that first value is overwritten once a sub-item
                    // qualifies.
                    table.Rows.Add(new object[] { listItem });
                    for (sub = 0; sub < listItem.SubItems.Count; sub++)
                    {
                        // col counts the cells filled so far, and filling stops once it passes
                        // TableLength, so at most TableLength+1 cells are written per row.
                        if (col > TableLength)
                        {
                            break;
                        }
                        // Mirrors the header filter by taking sub-items Start+1 through End+1,
                        // minus skips. With Start=0, End=3 and skips {"2"}, cells come from
                        // sub-items 1, 3 and 4 and go into columns 0, 1 and 2.
                        if ((sub <= Start) || (sub > (End + 1)) || skips.Contains(sub.ToString()))
                        {
                            continue;
                        }
                        table.Rows[rowIndex][col] = listItem.SubItems[sub].Text;
                        col++;
                    }
                    col = 0;
                    rowIndex++;
                }
            }
            finally
            {
                IDisposable disposable2 = enumerator2 as IDisposable;
                if (disposable2 != null)
                {
                    disposable2.Dispose();
                }
            }
            return table;
        }
  
        public static int Get_dgv_Data(CreateExcel excell_app, DataView table, int row, string tablename, int add, int start, int startcol)
        {
            // The title spans sheet columns B to D on the current row, for example B5:D5 when row
            // is 5.
            excell_app.createHeaders(row, 2, tablename, GetColumnName(2) + row, GetColumnName(4) + row, 3, "GAINSBORO", true, 10, "n", 14);
            row++;
            int index = start;
            if (start < (table.Table.Columns.Count + 1))
            {
                // Data column start (1-based) lands on sheet column add+start+startcol. With
                // add=0, start=1 and startcol=1, the first data column goes to B, and later ones
                // follow to the right.
                int sindex = add + start + startcol;
                do
                {
                    excell_app.createHeaders(row, sindex, table.Table.Columns[index - 1].ColumnName, GetColumnName(sindex) + row, GetColumnName(sindex) + row, 1, "GAINSBORO", true, 16, "n", 14);
                    index++;
                    sindex++;
                }
                while (index < (table.Table.Columns.Count + 1));
            }
            row++;
            int viewRow = 0;
            // Writes one sheet row per view row in the view's order, so any sort or filter on the
            // DataView shapes the output.
            if (0 < table.Count)
            {
                do
                {
                    index = start;
                    if (start < (table.Table.Columns.Count + 1))
                    {
                        int sindex = add + start + startcol;
                        do
                        {
                            excell_app.addData(row, sindex, table[viewRow].Row[index - 1].ToString(), GetColumnName(sindex) + row, GetColumnName(sindex) + row, "Center", true);
                            index++;
                            sindex++;
                        }
                        while (index < (table.Table.Columns.Count + 1));
                    }
                    row++;
                    viewRow++;
                }
                while (viewRow < table.Count);
            }
            // row now points just past the last record written.
            return row;
        }

        public static int Get_dgv_DataByCol(CreateExcel excell_app, DataView table, int row, object tablename, int add, int start, int startcol)
        {
            row++;
            if (start < (table.Table.Columns.Count + 1))
            {
                // index is 0-based here, so start=1 begins with the first column, and each column
                // gets its own sheet row.
                int index = start - 1;
                do
                {
                    int valueCol = add + 3;
                    int viewRow = 0;
                    if (0 < table.Count)
                    {
                        do
                        {
                            // The column name spans sheet columns add+1 and add+2 and the value
                            // goes in add+3, and every view row writes to this same sheet row.
                            excell_app.createHeaders(row, add + 1, table.Table.Columns[index].ColumnName, GetColumnName(add + 1) + row, GetColumnName(add + 2) + row, 2, "LightGRAY", true, 16, "Black", 12);
                            excell_app.addData(row, valueCol, table[viewRow].Row[index].ToString(), GetColumnName(valueCol) + row, GetColumnName(valueCol) + row, "Center", true);
                            viewRow++;
                        }
                        while (viewRow < table.Count);
                    }
                    row++;
                    index++;
                }
                while (index < table.Table.Columns.Count);
            }
            return row;
        }

        /// <summary>
        /// Converts a 1-based column number to spreadsheet letters: 1 gives "A", 26 gives "Z", 27
        /// gives "AA" (prefix=1, then 27-26=1), and 53 gives "BA" (prefix=2, then 53-52=1).
        /// </summary>
        public static string GetColumnName(int index)
        {
            if (index > 26)
            {
                int prefix = (index - 1) / 26;
                return (GetColumnName(prefix) + GetColumnName(index - (prefix * 26)));
            }
            // 64 is the code just before 'A', so 1..26 map onto 'A'..'Z'.
            return Char.ConvertFromUtf32(index + 64);
        }
    }


}
