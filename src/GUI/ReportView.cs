/*
 * Builds printable reports from the Reports database and from grids passed in by callers, then
 * shows, prints, saves or emails them. Each public LoadView overload re-reads display settings and
 * picks an output folder. It then does one of three things: points the embedded PDF viewer at a
 * file, writes a spreadsheet through CreateExcel, or calls a CreateReportView overload. That
 * overload builds a MigraDoc Document and hands it to the hidden DocumentPreview as DDL text.
 * RenderPdf, Print and Print2 read the preview's Document and Renderer, so a CreateReportView call
 * has to come first. RenderPdf returns the path it actually wrote, which is kept in reportAddress
 * or create_pdf for viewing and emailing.
 */
namespace GUI
{
    using AxAcroPDFLib;
    using MigraDocCore.DocumentObjectModel;
    using MigraDocCore.DocumentObjectModel.IO;
    using MigraDocCore.DocumentObjectModel.Tables;
    using MigraDocCore.Rendering;
    using MigraDoc.Rendering.Forms;
    using MigraDoc.Rendering.Printing;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Net;
    using System.Net.Mail;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// A form whose only visible control is the PDF viewer; the MigraDoc preview stays hidden and
    /// holds the built document and its renderer for printing and PDF output.
    /// </summary>
    public class ReportView : Form
    {
        /// <summary>
        /// Shared by the print dialogs and the print documents, so choices made in a dialog carry
        /// over to later prints; most LoadView overloads replace it with fresh default settings.
        /// </summary>
        private PrinterSettings printerSettings;
        /// <summary>
        /// Report whose rows the per-report queries read; it is set by the int LoadView overloads,
        /// and the queries use this field rather than the rpid parameters.
        /// </summary>
        private int reportId;
        /// <summary>
        /// Zoom percent tracked by the zoom buttons; stepping keeps it between 10 and 800.
        /// </summary>
        private int zoom;
        /// <summary>
        /// Folder that rendered PDFs, emailed copies and saved reports go into; the single-int
        /// LoadView points it at the Excel folder instead.
        /// </summary>
        private string FileLocation;
        /// <summary>
        /// When true, pack rows are laid out by box, with empty-slot rows and merged box cells, and
        /// the first column is headed Box instead of #.
        /// </summary>
        private bool BoxSort;
        /// <summary>
        /// Upper bound on the box number up to which empty-slot rows are filled.
        /// </summary>
        private int SlotCount;
        /// <summary>
        /// DDL text of the last per-report document built by the parameterless CreateReportView.
        /// </summary>
        private string reportDdl;
        /// <summary>
        /// Path of the PDF that SetupEmail attaches; SendEmail sets it before calling SetupEmail.
        /// </summary>
        private string create_pdf;
        /// <summary>
        /// Always the PDF folder under the base path resolved in the constructor; each LoadView
        /// recreates it if it has been removed.
        /// </summary>
        private DirectoryInfo dir;
        /// <summary>
        /// Position-change text from the report stats; non-empty text adds a Position Changed block
        /// at the end of the report.
        /// </summary>
        private string Badpos;
        /// <summary>
        /// Connection built from the name Reports; every query in the class goes through it.
        /// </summary>
        private SqlConnection mycon;
        /// <summary>
        /// Last Document built; each builder replaces it and returns it.
        /// </summary>
        private Document document;
        /// <summary>
        /// Hidden preview control; setting its Ddl is how a built document reaches RenderPdf and
        /// the print methods.
        /// </summary>
        private DocumentPreview pagePreview;
        /// <summary>
        /// Visible viewer that shows the PDF whose path is assigned to its src.
        /// </summary>
        private AxAcroPDF axAcroPDF1;
        /// <summary>
        /// Path of the last PDF shown or rendered, left public so callers can pick it up after a
        /// LoadView.
        /// </summary>
        public string reportAddress;
        private Container components;

        /// <summary>
        /// Disposes the designer components before the base form; the finally makes sure the base
        /// disposal still runs if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Reads display settings and makes sure the PDF folder exists, so RenderPdf has a folder
        /// to write to even before any LoadView.
        /// </summary>
        public ReportView()
        {
            this.InitializeComponent();
            this.mycon = new SqlConnection("Reports");
            // These settings are read again by every LoadView, so changes made while the form is
            // open take effect on the next load.
            this.BoxSort = ConfigValue.Get_BoxSort();
            this.SlotCount = ConfigValue.Get_SlotCount();
            this.printerSettings = new PrinterSettings();
            this.zoom = 100;
            // GetPath gives the batch address or the common application data folder, and the PDF
            // subfolder is appended to it.
            this.dir = new DirectoryInfo(Path.Combine(this.GetPath(), @"LT System\PDF"));
            if (!this.dir.Exists)
            {
                this.dir.Create();
            }
            this.FileLocation = Path.Combine(this.GetPath(), @"LT System\PDF");
        }

        private void DisposeComponents()
        {
            IContainer components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Builds the multi-day summary. It holds a date-range table of the first grid with a
        /// totals row, a stats table of the second grid, and a profit sum read from the database. A
        /// grid with no rows is left out entirely.
        /// </summary>
        private Document createReport(DataGridView dgv, DataGridView dgv2, string date1, string date2)
        {
            // Right-aligned bold 0.6 cm style for the report title.
            ParagraphFormat titleFormat = new ParagraphFormat {
                Font = { 
                    Bold = true,
                    Color = Colors.Black,
                    Size = "0.6cm"
                },
                Alignment = ParagraphAlignment.Right
            };
            ParagraphFormat centeredFormat = new ParagraphFormat();
            centeredFormat.Alignment = ParagraphAlignment.Center;
            // Each builder starts a fresh Document and stores it in the field, replacing whatever
            // an earlier call built.
            this.document = new Document();
            this.document.FootnoteStartingNumber = 1;
            this.document.FootnoteLocation = FootnoteLocation.BottomOfPage;
            this.document.FootnoteNumberStyle = FootnoteNumberStyle.LowercaseLetter;
            Section item = this.document.AddSection();
            // The primary footer prints Page: followed by the running page number on every page.
            Paragraph paragraph2 = item.Footers.Primary.AddParagraph();
            paragraph2.Format.Alignment = ParagraphAlignment.Center;
            paragraph2.AddText("Page: ");
            paragraph2.AddPageField();
            PageSetup pageSetup = new PageSetup {
                PageFormat = PageFormat.Letter,
                TopMargin = Unit.FromInch(0.5),
                BottomMargin = Unit.FromInch(1.0)
            };
            item.PageSetup = pageSetup;
            Paragraph paragraph3 = item.AddParagraph();
            paragraph3.Format = titleFormat;
            paragraph3.AddText("Report");
            Paragraph paragraph4 = item.AddParagraph();
            paragraph4.Format.Font.Bold = true;
            paragraph4.Format.Font.Size = "0.5cm";
            if (ConfigValue.Get_ShowAddress())
            {
                paragraph4.Format.Font.Color = Colors.Black;
                paragraph4.AddText(ConfigValue.Get_Address(1));
                paragraph4 = item.AddParagraph(ConfigValue.Get_Address(2));
                paragraph4.AddText(ConfigValue.Get_Address(3));
                item.AddParagraph();
            }
            if (dgv.Rows.Count > 0)
            {
                item.AddParagraph();
                // Type 2 leaves out the grid's first column and adds a Totals row; the title reads
                // date1, the word to, then date2.
                this.createDataGridTable(dgv, item, date1 + " to " + date2, 2);
            }
            if (dgv2.Rows.Count > 0)
            {
                item.AddParagraph();
                // Type 1 prints the grid without title or header rows, as bold cells with only
                // bottom borders, so the Report Stats name does not appear.
                this.createDataGridTable(dgv2, item, "Report Stats", 1);
            }
            // Dates are parsed in the current culture and written back in the sortable s format.
            // Its first 10 characters are the yyyy-MM-dd part used as the inclusive BETWEEN
            // bounds.
            DateTime time = Convert.ToDateTime(date2);
            DateTime time2 = Convert.ToDateTime(date1);
            DataTable table = this.mycon.Sql_datagrid("Select SUM(Rp_Profit) AS 'Scratch Profit' From Reports Where Rp_Type = 'Day' AND Rp_Date BETWEEN '" + time2.ToString("s").Substring(0, 10) + "' AND '" + time.ToString("s").Substring(0, 10) + "'");
            // An aggregate query without GROUP BY returns one row even when no Day reports fall in
            // the range; its null sum then prints as - through createDataRowTable.
            if(table.Rows.Count > 0)
            {
                item.AddParagraph();
                // Type 1 indents the one-row list to the right and prints the sum as a dollar
                // amount.
                this.createDataRowTable(table, item, 1);
            }
            if (titleFormat is IDisposable)
            {
                (titleFormat as IDisposable).Dispose();
            }
            if (centeredFormat is IDisposable)
            {
                (centeredFormat as IDisposable).Dispose();
            }
            if (pageSetup is IDisposable)
            {
                (pageSetup as IDisposable).Dispose();
            }
            if (table != null)
            {
                table.Dispose();
            }
            return this.document;
        }

        /// <summary>
        /// Builds the per-report document. All queries run first, keyed by the reportId field. Then
        /// the layout goes in a fixed order: title, address, user and date, pack list, ticket
        /// values, totals, inventory stats, the per-category pack tables, and the position-change
        /// note.
        /// </summary>
        private Document createReport(int rpid)
        {
            DataTable vending = new DataTable();
            DataTable ticketValues = new DataTable();
            this.Badpos = "";
            if (ConfigValue.Get_ShowTicketValueT())
            {
                // Groups the report's rows by price and sums each price's totals with a correlated
                // subquery, giving one Price and Total row per distinct price.
                ticketValues = this.mycon.Sql_datagrid(("Select " + "P.Rtda_Price AS 'Price'" + ",(Select SUM(Rtda_Total) From Reportdata Where P.Rtda_Price = Rtda_Price AND Rtda_ReportID = " + this.reportId.ToString()) + ") AS 'Total'" + " From Reportdata AS P Where Rtda_ReportID = " + this.reportId.ToString() + " GROUP BY Rtda_Price");
            }
            // Columns come back as date, time, user and type, and later code reads them by index 0
            // to 3. The date is rebuilt from the stored text as month/day/year.
            DataTable reportInfo = this.mycon.Sql_datagrid("Select Case(Length(Rp_Date > 0)) WHEN 1 THEN (SubStr(Rp_Date,6,2) || '/' || SubStr(Rp_Date,9,2) || '/' || SubStr(Rp_Date,0,5)) END AS 'Rp Date'" + ",Rp_Time,Rp_User,Rp_Type" + " From Reports Where Rp_Id = " + this.reportId);
            // Every column is a $-prefixed string except Over/Short. getDropValue and
            // getProfitValue splice in optional columns, which shifts the positions
            // createDataRowTable uses for its alternating style.
            DataTable totals = this.mycon.Sql_datagrid("Select " + "('$' || Rp_ScratchSale) AS 'Total',('$' || Rp_ScratchCash) AS 'Cashes',('$' || Rp_OnlineSale) AS 'Online',('$' || Rp_OnlineCash) AS 'Online Cashes'" + ",('$' || ((SUM(Rp_ScratchSale)+SUM(Rp_OnlineSale)))) AS 'Total Sales'" + ",('$' || ((SUM(Rp_ScratchCash)+SUM(Rp_OnlineCash)))) AS 'Total Cashes'" + this.getDropValue() + this.getProfitValue() + " From Reports Where Rp_Id = " + this.reportId);
            // Eight columns, with the type code last; createReportDataView uses that last column
            // for row colour and does not print it.
            DataTable packs = this.mycon.Sql_datagrid("Select " + ("Rtda_BoxNumber AS '" + this.GetBoxOrNum()) + "'" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Name AS 'Name'" + ",Rtda_Open AS 'Open'" + ",Rtda_Close AS 'Close'" + ",Rtda_Price AS 'Price'" + ",Rtda_Total AS 'Total'" + ",Rtda_Type AS 'Type'" + " From Reportdata Where Rtda_ReportID = " + this.reportId);
            string countQuery = "(Select COUNT(Rtda_Id) From Reportdata Where Rtda_ReportID = ";
            // One stats row holds the opening and ending counts and counts of rows by type group:
            // activations 1, 3, 4, 5, 6; sold 2, 3, 8; discontinued 5, 7, 10. It also holds
            // distinct removed packs, back and total inventory, and active value. A type can count
            // in two groups, e.g. type 3 as both activated and sold.
            DataTable stats = this.mycon.Sql_datagrid("Select " + "Rpst_startcount AS 'Opening Count'," + "Rpst_endcount AS 'Ending Count'," + countQuery + this.reportId.ToString() + " AND (Rtda_Type = 1 OR Rtda_Type = 4 OR Rtda_Type = 5 OR Rtda_Type = 6 OR Rtda_Type = 3)) AS 'Activations'," + countQuery + this.reportId.ToString() + " AND (Rtda_Type = 8 OR Rtda_Type = 2 OR Rtda_Type = 3)) AS 'Sold'," + countQuery + this.reportId.ToString() + " AND (Rtda_Type = 5 OR Rtda_Type = 7 OR Rtda_Type = 10)) AS 'Discontinued'," + "(Select COUNT(DISTINCT Rd_PackID ||'-'|| Rd_PackNumber) From Removed,Reports Where (Rp_rpid = " + this.reportId.ToString() + " AND Rd_rpid = Rp_Id) OR (Rd_rpid = " + this.reportId.ToString() + " AND Rp_Id = Rd_rpid)) AS 'Removed'," + "Rpst_inactive AS 'Back Inventory'," + "Rpst_inventcount AS 'Total Inventory'," + "Rpst_activevalue AS 'Active Value'" + " From ReportStats Where Rpst_rpid = " + this.reportId.ToString());
            // Activation time comes from the Activation row for the same pack id and number;
            // getVendingString leaves out type 4 when a vending machine is configured, since those
            // rows get their own table.
            DataTable activations = this.mycon.Sql_datagrid("Select " + "Rtda_BoxNumber AS '" + this.GetBoxOrNum() + "'" + ",(Select Active_Time From Activation Where Active_packid = P.Rtda_PackID AND Active_packnumber = P.Rtda_PackNumber ) AS Time" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata AS P" + " Where Rtda_ReportID = " + this.reportId + this.getVendingString());
            if (ConfigValue.Get_vendingMachine())
            {
                // Only type 4 rows; the box column shows - for box 1 and is empty for any other
                // box.
                vending = this.mycon.Sql_datagrid("Select " + "Case(Rtda_BoxNumber=1) WHEN 1 THEN '-' END AS '" + this.GetBoxOrNum() + "'" + ",(Select Active_Time From Activation Where Active_packid = P.Rtda_PackID AND Active_packnumber = P.Rtda_PackNumber ) AS Time" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata AS P" + " Where Rtda_ReportID = " + this.reportId + " AND Rtda_Type = 4");
            }
            // Sold packs are types 2, 3 and 8.
            DataTable sold = this.mycon.Sql_datagrid("Select " + "Rtda_BoxNumber AS '" + this.GetBoxOrNum() + "'" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata" + " Where Rtda_ReportID = " + this.reportId + " AND (Rtda_Type = 8 OR Rtda_Type = 2 OR Rtda_Type = 3)");
            // Discontinued packs are types 5, 7 and 10.
            DataTable discontinued = this.mycon.Sql_datagrid("Select " + "Rtda_BoxNumber AS '" + this.GetBoxOrNum() + "'" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata" + " Where Rtda_ReportID = " + this.reportId + " AND (Rtda_Type = 5 OR Rtda_Type = 7 OR Rtda_Type = 10)");
            // Grouped by pack id and number so each removed pack appears once. A row counts when
            // its report's Rp_rpid is this report, or when its own report id is this one.
            DataTable removed = this.mycon.Sql_datagrid("Select (Rd_PackID ||'-'|| Rd_PackNumber) AS 'Pack Number',Rd_Price AS 'Price',Rd_Name AS 'Name' " + "From Removed,Reports Where (Rp_rpid = " + this.reportId.ToString() + " AND Rd_rpid = Rp_Id) OR (Rd_rpid = " + this.reportId.ToString() + " AND Rp_Id = Rd_rpid) GROUP BY Rd_PackID,Rd_PackNumber");
            // Missed packs are types 8, 9 and 10, so a type 8 pack also shows under Sold and a
            // type 10 pack under Discontinued.
            DataTable missed = this.mycon.Sql_datagrid("Select " + "Rtda_BoxNumber AS '" + this.GetBoxOrNum() + "'" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata" + " Where Rtda_ReportID = " + this.reportId + " AND (Rtda_Type = 8 OR Rtda_Type = 9 OR Rtda_Type = 10)");
            // Scalar lookup; its text is printed verbatim under Position Changed.
            this.Badpos = this.mycon.Sql_calculate(("Select Rpst_badpos" + " From ReportStats Where Rpst_rpid = ") + this.reportId);
            ParagraphFormat titleFormat = new ParagraphFormat {
                Font = { 
                    Bold = true,
                    Color = Colors.Black,
                    Size = "0.6cm"
                },
                Alignment = ParagraphAlignment.Right
            };
            ParagraphFormat centeredFormat = new ParagraphFormat();
            centeredFormat.Alignment = ParagraphAlignment.Center;
            this.document = new Document();
            this.document.FootnoteStartingNumber = 1;
            this.document.FootnoteLocation = FootnoteLocation.BottomOfPage;
            this.document.FootnoteNumberStyle = FootnoteNumberStyle.LowercaseLetter;
            // One section holds the whole report, and tables print in the order they are added to
            // it.
            Section item = this.document.AddSection();
            Paragraph paragraph2 = item.Footers.Primary.AddParagraph();
            paragraph2.Format.Alignment = ParagraphAlignment.Center;
            paragraph2.AddText("Page: ");
            paragraph2.AddPageField();
            PageSetup pageSetup = new PageSetup {
                PageFormat = PageFormat.Letter,
                TopMargin = Unit.FromInch(0.5),
                BottomMargin = Unit.FromInch(1.0)
            };
            item.PageSetup = pageSetup;
            // The title is the report type followed by Report, e.g. a type of Day gives Day
            // Report; with no report row there is no title.
            if (reportInfo.Rows.Count > 0)
            {
                paragraph2 = item.AddParagraph();
                paragraph2.Format = titleFormat;
                paragraph2.AddText(reportInfo.Rows[0][3].ToString() + " Report");
            }
            Paragraph paragraph3 = item.AddParagraph();
            paragraph3.Format.Font.Bold = true;
            paragraph3.Format.Font.Size = "0.5cm";
            if (ConfigValue.Get_ShowAddress())
            {
                paragraph3.Format.Font.Color = Colors.Black;
                paragraph3.AddText(ConfigValue.Get_Address(1));
                paragraph3 = item.AddParagraph(ConfigValue.Get_Address(2));
                paragraph3.AddText(ConfigValue.Get_Address(3));
                item.AddParagraph();
            }
            // User ID line first, then the date and time centred with a tab between them.
            paragraph3 = item.AddParagraph();
            if (reportInfo.Rows.Count > 0)
            {
                paragraph3.AddText("User ID: " + reportInfo.Rows[0][2].ToString());
                paragraph3 = item.AddParagraph();
                paragraph3.Format = centeredFormat;
                paragraph3.AddText(reportInfo.Rows[0][0].ToString());
                paragraph3.AddTab();
                paragraph3.AddText(reportInfo.Rows[0][1].ToString());
                item.AddParagraph();
            }
            item.AddParagraph();
            // The full pack list is printed only when the summary setting is off.
            if (!ConfigValue.Get_ShowSummary())
            {
                this.createReportDataView(packs, item, 1);
            }
            // The ticket value query ran under the same setting, so the table is built only when
            // ticketValues was actually filled.
            if (ConfigValue.Get_ShowTicketValueT())
            {
                item.AddParagraph();
                this.createTicketValueTable(ticketValues, item);
            }
            item.AddParagraph();
            // Type 1 indents the totals list to the right and formats every value as money.
            this.createDataRowTable(totals, item, 1);
            paragraph3 = item.AddParagraph();
            paragraph3.Format.Font.Bold = true;
            paragraph3.Format.Font.Size = "0.45cm";
            paragraph3.AddText("Inventory Stats");
            item.AddParagraph();
            // Type 2 uses wider columns and prints values as stored, except columns whose names
            // contain Value.
            this.createDataRowTable(stats, item, 2);
            // Each category table is printed only when its query returned rows, each after a blank
            // spacing paragraph.
            if (activations.Rows.Count > 0)
            {
                item.AddParagraph();
                // Report types other than Day get the slots title when a vending machine is
                // configured.
                if (ConfigValue.Get_vendingMachine() && !reportInfo.Rows[0][3].ToString().Equals("Day"))
                {
                    this.createDataTable(activations, item, "Activations for Slots");
                }
                else
                {
                    this.createDataTable(activations, item, "Activations");
                }
            }
            if (vending.Rows.Count > 0)
            {
                item.AddParagraph();
                this.createDataTable(vending, item, "Vending Machine");
            }
            if (sold.Rows.Count > 0)
            {
                item.AddParagraph();
                this.createDataTable(sold, item, "Sold");
            }
            if (discontinued.Rows.Count > 0)
            {
                item.AddParagraph();
                this.createDataTable(discontinued, item, "Discontinued");
            }
            if (removed.Rows.Count > 0)
            {
                item.AddParagraph();
                this.createDataTable(removed, item, "Removed Packs");
            }
            if (missed.Rows.Count > 0)
            {
                item.AddParagraph();
                this.createDataTable(missed, item, "Missed");
            }
            // The note block appears only when the stats lookup returned non-empty text.
            if (this.Badpos.Length > 0)
            {
                paragraph2 = item.AddParagraph();
                paragraph2.Format.Font.Bold = true;
                paragraph2.Format.Font.Size = "0.45cm";
                paragraph2.AddText("Position Changed");
                paragraph2 = item.AddParagraph();
                paragraph2.AddText(this.Badpos);
            }
            if (titleFormat is IDisposable)
            {
                (titleFormat as IDisposable).Dispose();
            }
            if (centeredFormat is IDisposable)
            {
                (centeredFormat as IDisposable).Dispose();
            }
            if (pageSetup is IDisposable)
            {
                (pageSetup as IDisposable).Dispose();
            }
            return this.document;
        }

        /// <summary>
        /// Lays out a DataTable as a titled grid: a title row spanning the first two columns, a
        /// header row of column names, and one text row per data row. The table gets exactly
        /// dgv.Columns.Count columns.
        /// </summary>
        private void createDataTable(DataTable dgv, Section section, string dgv_name)
        {
            Table table = section.AddTable();
            table.Style = "Table";
            table.Borders.Color = Colors.Black;
            table.Borders.Width = "0.25";
            table.Borders.Left.Width = 0.5;
            table.Borders.Right.Width = 0.5;
            table.Rows.LeftIndent = 0.0;
            table.KeepTogether = false;
            table.Format.Font.Size = 8.5;
            Column column = null;
            // Each column gets a share of 16.51 cm. With 3 or more columns the first gets half a
            // share and the last one and a half, so the total stays 16.51. E.g. 5 columns give
            // 3.302 cm each, with the first at 1.651 and the last at 4.953; with fewer than 3 all
            // are equal.
            double share = 16.51 / dgv.Columns.Count;
            int index = 0;
            if (0 < dgv.Columns.Count)
            {
                do
                {
                    if ((index == 0) && (dgv.Columns.Count >= 3))
                    {
                        column = table.AddColumn(Unit.FromCentimeter(share * 0.5));
                    }
                    else if ((index == (dgv.Columns.Count - 1)) && (dgv.Columns.Count >= 3))
                    {
                        column = table.AddColumn(Unit.FromCentimeter(share * 1.5));
                    }
                    else
                    {
                        column = table.AddColumn(Unit.FromCentimeter(share));
                    }
                    column.Format.Alignment = ParagraphAlignment.Left;
                    index++;
                }
                while (index < dgv.Columns.Count);
            }
            // HeadingFormat makes this title row and the header row below repeat at the top of
            // each page the table spans.
            Row row = table.AddRow();
            row.HeadingFormat = true;
            row.Format.Alignment = ParagraphAlignment.Center;
            row.Format.Font.Bold = true;
            row.Shading.Color = Colors.White;
            row.Cells[0].AddParagraph(dgv_name);
            row.Cells[0].Format.Font.Bold = true;
            row.Cells[0].Shading.Color = Colors.LightGray;
            row.Cells[0].Format.Font.Size = 11.0;
            row.Cells[0].Format.Alignment = ParagraphAlignment.Center;
            row.Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // MergeRight 1 spans the title over the first two cells; borders of cells from index 2
            // on are hidden so the title row has no outline past the merged cell.
            row.Cells[0].MergeRight = 1;
            int titleCol = 0;
            if (0 < dgv.Columns.Count)
            {
                do
                {
                    if (titleCol > 1)
                    {
                        row.Cells[titleCol].Borders.Visible = false;
                    }
                    titleCol++;
                }
                while (titleCol < dgv.Columns.Count);
            }
            // Column names form the second heading row, bold and shaded grey.
            Row targetRow = table.AddRow();
            targetRow.HeadingFormat = true;
            targetRow.Format.Alignment = ParagraphAlignment.Center;
            targetRow.Format.Font.Bold = true;
            targetRow.Format.Font.Size = 10.0;
            targetRow.Shading.Color = Colors.White;
            int headerCol = 0;
            if (0 < dgv.Columns.Count)
            {
                do
                {
                    targetRow.Cells[headerCol].AddParagraph(dgv.Columns[headerCol].ColumnName);
                    targetRow.Cells[headerCol].Format.Font.Bold = true;
                    targetRow.Cells[headerCol].Format.Alignment = ParagraphAlignment.Center;
                    targetRow.Cells[headerCol].Shading.Color = Colors.LightGray;
                    headerCol++;
                }
                while (headerCol < dgv.Columns.Count);
            }
            int rowIndex = 0;
            if (0 < dgv.Rows.Count)
            {
                do
                {
                    targetRow = table.AddRow();
                    targetRow.HeadingFormat = false;
                    targetRow.Format.Alignment = ParagraphAlignment.Center;
                    targetRow.Format.Font.Bold = false;
                    targetRow.Shading.Color = Colors.White;
                    // Data rows show all their borders, unlike the title row.
                    targetRow.Borders.Visible = true;
                    int dataCol = 0;
                    if (0 < dgv.Columns.Count)
                    {
                        do
                        {
                            // Each value prints as its ToString text, so a database null prints
                            // empty.
                            targetRow.Cells[dataCol].AddParagraph(dgv.Rows[rowIndex][dataCol].ToString());
                            targetRow.Cells[dataCol].Format.Alignment = ParagraphAlignment.Center;
                            targetRow.Cells[dataCol].Format.Alignment = ParagraphAlignment.Center;
                            dataCol++;
                        }
                        while (dataCol < dgv.Columns.Count);
                    }
                    rowIndex++;
                }
                while (rowIndex < dgv.Rows.Count);
            }
            targetRow.HeadingFormat = false;
            if (table is IDisposable)
            {
                (table as IDisposable).Dispose();
            }
            if (column is IDisposable)
            {
                (column as IDisposable).Dispose();
            }
            if (targetRow is IDisposable)
            {
                (targetRow as IDisposable).Dispose();
            }
        }

        /// <summary>
        /// Turns the first row of a DataTable into a two-column list, one output row per source
        /// column, with the name on the left and the value on the right. Only Rows[0] is read; an
        /// empty table still yields the name rows, with blank values.
        /// </summary>
        private void createDataRowTable(DataTable dgv, Section section, int type)
        {
            Table table = section.AddTable();
            table.Style = "List";
            table.Borders.Color = Colors.Black;
            table.Borders.Width = "0.25";
            table.Borders.Left.Width = 0.5;
            table.Borders.Right.Width = 0.5;
            // Type 1 shifts the list right by 227 points; type 2 then uses 6.255 cm columns where
            // other types use 4.255.
            if (type == 1)
            {
                table.Rows.LeftIndent = 227.0;
            }
            table.KeepTogether = false;
            table.Format.Font.Size = 10.0;
            double columnWidth = 0.0;
            if (type == 2)
            {
                columnWidth = 6.255;
            }
            else
            {
                columnWidth = 4.255;
            }
            Column column = null;
            // Always exactly two columns: name and value.
            uint columnsLeft = 2;
            do
            {
                column = table.AddColumn(Unit.FromCentimeter(columnWidth));
                column.Format.Alignment = ParagraphAlignment.Right;
                columnsLeft--;
            }
            while (columnsLeft > 0);
            // One output row per source column, so the totals query with both optional parts gives
            // ten rows: six base columns, three drop columns and the profit.
            Row row = null;
            int index = 0;
            while (index < dgv.Columns.Count)
            {
                row = table.AddRow();
                row.HeadingFormat = false;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Format.Font.Bold = false;
                row.Shading.Color = Colors.White;
                row.Cells[0].AddParagraph(dgv.Columns[index].ColumnName);
                try
                {
                    // Empty values print as -. Type 2 prints values as text unless the column name
                    // contains Value. Type 1 and Value columns are parsed as numbers after
                    // removing $ and reprinted with $, two decimals and digit grouping, e.g.
                    // $1234.5 becomes $1,234.50 in a culture that groups with commas.
                    if (dgv.Rows[0][index].ToString().Length > 0)
                    {
                        if ((type != 1) && !dgv.Columns[index].ColumnName.Contains("Value"))
                        {
                            row.Cells[1].AddParagraph(dgv.Rows[0][index].ToString());
                        }
                        else
                        {
                            double amount = Convert.ToDouble(dgv.Rows[0][index].ToString().Replace("$", ""));
                            row.Cells[1].AddParagraph("$" + amount.ToString("N2"));
                        }
                    }
                    else
                    {
                        row.Cells[1].AddParagraph("-");
                    }
                }
                catch (Exception)
                {
                    // A value that will not parse prints as raw text; with no row 0 this second
                    // attempt also throws, and the value cell stays empty.
                    try
                    {
                        row.Cells[1].AddParagraph(dgv.Rows[0][index].ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
                row.Cells[0].Format.Alignment = ParagraphAlignment.Left;
                row.Cells[1].Format.Alignment = ParagraphAlignment.Center;
                // Odd positions keep only their bottom border, while even ones show none. In type
                // 1, odd values print red unless the name contains Profit, and even rows are bold.
                // E.g. with drop columns off, Cashes, Online Cashes and Total Cashes are red, and
                // Scratch Profit at position 6 is bold.
                if ((index % 2) == 1)
                {
                    row.Borders.Top.Visible = false;
                    row.Borders.Left.Visible = false;
                    row.Borders.Right.Visible = false;
                    if ((type == 1) && !dgv.Columns[index].ColumnName.Contains("Profit"))
                    {
                        row.Cells[1].Format.Font.Color = Colors.Red;
                    }
                }
                else
                {
                    if (type == 1)
                    {
                        row.Format.Font.Bold = true;
                    }
                    row.Borders.Visible = false;
                }
                index++;
            }
            row.HeadingFormat = false;
            if (table is IDisposable)
            {
                (table as IDisposable).Dispose();
            }
            if (column is IDisposable)
            {
                (column as IDisposable).Dispose();
            }
            if (row is IDisposable)
            {
                (row as IDisposable).Dispose();
            }
        }

        /// <summary>
        /// Adds one placeholder row for a box with no pack. The box number goes in the first cell,
        /// and a grey spaced-out EMPTY SLOT text is merged across cells 1 to 6, the rest of the
        /// seven printed pack columns. The new row is returned for the caller to keep as its
        /// current row.
        /// </summary>
        private Row ShowEmptySlots(Table table, Row row, string box)
        {
            Row targetRow = table.AddRow();
            targetRow.HeadingFormat = false;
            targetRow.Format.Alignment = ParagraphAlignment.Center;
            targetRow.Format.Font.Bold = false;
            targetRow.Shading.Color = Colors.White;
            targetRow.Cells[0].AddParagraph(box);
            targetRow.Cells[1].MergeRight = 5;
            targetRow.Cells[1].Format.Font.Color = Colors.DarkGray;
            targetRow.Cells[1].AddParagraph("E    M    P    T    Y        " + "\tS" + "    L    O    T");
            targetRow.Cells[0].Format.Alignment = ParagraphAlignment.Center;
            return targetRow;
        }

        /// <summary>
        /// Builds the inventory document from a grid: title, optional address, a date-range table
        /// of the grid without its first column, and a closing Count line with Anum printed as
        /// given.
        /// </summary>
        private Document Inventory(DataGridView dgv, string date1, string date2, string Anum)
        {
            ParagraphFormat titleFormat = new ParagraphFormat {
                Font = { 
                    Bold = true,
                    Color = Colors.Black,
                    Size = "0.6cm"
                },
                Alignment = ParagraphAlignment.Right
            };
            ParagraphFormat centeredFormat = new ParagraphFormat();
            centeredFormat.Alignment = ParagraphAlignment.Center;
            this.document = new Document();
            this.document.FootnoteStartingNumber = 1;
            this.document.FootnoteLocation = FootnoteLocation.BottomOfPage;
            this.document.FootnoteNumberStyle = FootnoteNumberStyle.LowercaseLetter;
            Section item = this.document.AddSection();
            Paragraph paragraph2 = item.Footers.Primary.AddParagraph();
            paragraph2.Format.Alignment = ParagraphAlignment.Center;
            paragraph2.AddText("Page: ");
            paragraph2.AddPageField();
            PageSetup pageSetup = new PageSetup {
                PageFormat = PageFormat.Letter,
                TopMargin = Unit.FromInch(0.5),
                BottomMargin = Unit.FromInch(1.0)
            };
            item.PageSetup = pageSetup;
            Paragraph paragraph3 = item.AddParagraph();
            paragraph3.Format = titleFormat;
            paragraph3.AddText("Inventory");
            Paragraph paragraph4 = item.AddParagraph();
            paragraph4.Format.Font.Bold = true;
            paragraph4.Format.Font.Size = "0.5cm";
            if (ConfigValue.Get_ShowAddress())
            {
                paragraph4.Format.Font.Color = Colors.Black;
                paragraph4.AddText(ConfigValue.Get_Address(1));
                paragraph4 = item.AddParagraph(ConfigValue.Get_Address(2));
                paragraph4.AddText(ConfigValue.Get_Address(3));
                item.AddParagraph();
            }
            if (dgv.Rows.Count > 0)
            {
                item.AddParagraph();
                // Type 4 lays out like type 2 but has no Totals row.
                this.createDataGridTable(dgv, item, date1 + " to " + date2, 4);
            }
            // The count line follows the table, or the address when the grid is empty.
            Paragraph paragraph5 = item.AddParagraph();
            paragraph5.Format.Font.Bold = true;
            paragraph5.Format.Font.Size = "0.45cm";
            paragraph5.AddText("Count: " + Anum);
            if (titleFormat is IDisposable)
            {
                (titleFormat as IDisposable).Dispose();
            }
            if (centeredFormat is IDisposable)
            {
                (centeredFormat as IDisposable).Dispose();
            }
            if (pageSetup is IDisposable)
            {
                (pageSetup as IDisposable).Dispose();
            }
            return this.document;
        }

        /// <summary>
        /// Same layout as Inventory, titled Activations, ending with the activation count and the
        /// EFT amount exactly as passed in.
        /// </summary>
        private Document Activations(DataGridView dgv, string date1, string date2, string Anum, string Eftnum)
        {
            ParagraphFormat titleFormat = new ParagraphFormat {
                Font = { 
                    Bold = true,
                    Color = Colors.Black,
                    Size = "0.6cm"
                },
                Alignment = ParagraphAlignment.Right
            };
            ParagraphFormat centeredFormat = new ParagraphFormat();
            centeredFormat.Alignment = ParagraphAlignment.Center;
            this.document = new Document();
            this.document.FootnoteStartingNumber = 1;
            this.document.FootnoteLocation = FootnoteLocation.BottomOfPage;
            this.document.FootnoteNumberStyle = FootnoteNumberStyle.LowercaseLetter;
            Section item = this.document.AddSection();
            Paragraph paragraph2 = item.Footers.Primary.AddParagraph();
            paragraph2.Format.Alignment = ParagraphAlignment.Center;
            paragraph2.AddText("Page: ");
            paragraph2.AddPageField();
            PageSetup pageSetup = new PageSetup {
                PageFormat = PageFormat.Letter,
                TopMargin = Unit.FromInch(0.5),
                BottomMargin = Unit.FromInch(1.0)
            };
            item.PageSetup = pageSetup;
            Paragraph paragraph3 = item.AddParagraph();
            paragraph3.Format = titleFormat;
            paragraph3.AddText("Activations");
            Paragraph paragraph4 = item.AddParagraph();
            paragraph4.Format.Font.Bold = true;
            paragraph4.Format.Font.Size = "0.5cm";
            if (ConfigValue.Get_ShowAddress())
            {
                paragraph4.Format.Font.Color = Colors.Black;
                paragraph4.AddText(ConfigValue.Get_Address(1));
                paragraph4 = item.AddParagraph(ConfigValue.Get_Address(2));
                paragraph4.AddText(ConfigValue.Get_Address(3));
                item.AddParagraph();
            }
            if (dgv.Rows.Count > 0)
            {
                item.AddParagraph();
                this.createDataGridTable(dgv, item, date1 + " to " + date2, 4);
            }
            Paragraph paragraph5 = item.AddParagraph();
            paragraph5.Format.Font.Bold = true;
            paragraph5.Format.Font.Size = "0.45cm";
            paragraph5.AddText("Activations: " + Anum);
            // The EFT amount goes in its own plain paragraph under the bold count line.
            item.AddParagraph().AddText("EFT Amount : " + Eftnum);
            if (titleFormat is IDisposable)
            {
                (titleFormat as IDisposable).Dispose();
            }
            if (centeredFormat is IDisposable)
            {
                (centeredFormat as IDisposable).Dispose();
            }
            if (pageSetup is IDisposable)
            {
                (pageSetup as IDisposable).Dispose();
            }
            return this.document;
        }

        /// <summary>
        /// Prints the pack list. The last source column holds the type code, which is not printed
        /// but picks each row's shading. With BoxSort on, gaps in the box sequence are filled with
        /// empty-slot rows, and runs of rows in the same box share one merged box cell. nextBox
        /// tracks the box number expected next, so the box column must hold integer text, and
        /// filling only moves forward through ascending boxes.
        /// </summary>
        private void createReportDataView(DataTable dgv, Section section, int type)
        {
            // Expected next box, counted from 1.
            int nextBox = 1;
            // Set on entering a merge run and cleared once nextBox has been raised back to the
            // run's box.
            bool merged = false;
            Table table = section.AddTable();
            table.Style = "Table";
            table.Borders.Color = Colors.Black;
            table.Borders.Width = "0.25";
            table.Borders.Left.Width = 0.5;
            table.Borders.Right.Width = 0.5;
            table.Rows.LeftIndent = 0.0;
            table.KeepTogether = false;
            table.Format.Font.Size = 8.5;
            Column column = null;
            // 16.45 cm is shared among all columns except the last; the eight-column pack table
            // gives 2.35 cm each. Type 1 then scales columns 0 and 5 by 0.65, 3 and 4 by 0.75, and
            // 1 and 2 by 1.5, while column 6 keeps a full share.
            double share = 16.45 / (dgv.Columns.Count - 1);
            int index = 0;
            // The type column is excluded here and in every later loop; with only one source
            // column no column is added.
            if (0 < (dgv.Columns.Count - 1))
            {
                do
                {
                    if (type == 1)
                    {
                        switch (index)
                        {
                            case 0:
                            case 5:
                                column = table.AddColumn(Unit.FromCentimeter(share * 0.65));
                                break;

                            case 3:
                            case 4:
                                column = table.AddColumn(Unit.FromCentimeter(share * 0.75));
                                break;

                            case 1:
                            case 2:
                                column = table.AddColumn(Unit.FromCentimeter(share * 1.5));
                                break;

                            default:
                                column = table.AddColumn(Unit.FromCentimeter(share));
                                break;
                        }
                    }
                    else
                    {
                        column = table.AddColumn(Unit.FromCentimeter(share));
                    }
                    column.Format.Alignment = ParagraphAlignment.Left;
                    index++;
                }
                while (index < (dgv.Columns.Count - 1));
            }
            // A single heading row of column names, repeated on each page.
            Row row = table.AddRow();
            row.HeadingFormat = true;
            row.Format.Alignment = ParagraphAlignment.Center;
            row.Format.Font.Bold = true;
            row.Format.Font.Size = 10.0;
            row.Shading.Color = Colors.White;
            int headerCol = 0;
            if (0 < (dgv.Columns.Count - 1))
            {
                do
                {
                    if ((type == 1) && (headerCol == 1))
                    {
                        row.Cells[1].Format.Alignment = ParagraphAlignment.Center;
                    }
                    row.Cells[headerCol].AddParagraph(dgv.Columns[headerCol].ColumnName);
                    row.Cells[headerCol].Format.Font.Bold = true;
                    row.Cells[headerCol].Shading.Color = Colors.LightGray;
                    row.Cells[headerCol].Format.Alignment = ParagraphAlignment.Center;
                    headerCol++;
                }
                while (headerCol < (dgv.Columns.Count - 1));
            }
            int rowIndex = 0;
            if (0 < dgv.Rows.Count)
            {
                do
                {
                    // Empty-slot rows are only added in box mode.
                    if (this.BoxSort)
                    {
                        // First row: if its box is not 1, empty-slot rows run from nextBox up to
                        // the box before it, stopping once nextBox passes SlotCount. E.g. a first
                        // box of 3 adds empty rows 1 and 2 and leaves nextBox at 3.
                        if (!dgv.Rows[rowIndex][0].ToString().Equals("1") && (rowIndex == 0))
                        {
                            if (nextBox < Convert.ToInt32(dgv.Rows[0][0].ToString()))
                            {
                                do
                                {
                                    row = this.ShowEmptySlots(table, row, nextBox.ToString());
                                    nextBox++;
                                }
                                while (!nextBox.ToString().Equals(dgv.Rows[0][0].ToString()) && (this.SlotCount >= nextBox) && (nextBox < Convert.ToInt32(dgv.Rows[0][0].ToString())));
                            }
                        }
                        else if (((((rowIndex + 1) < dgv.Rows.Count) && (rowIndex != 0)) || (rowIndex == (dgv.Rows.Count - 1))) && !nextBox.ToString().Equals(dgv.Rows[rowIndex][0].ToString()) && (nextBox < Convert.ToInt32(dgv.Rows[rowIndex][0].ToString())))
                        {
                            // Middle rows and the last row fill the gap from nextBox up to their
                            // own box the same way. E.g. after box 4 prints nextBox is 5, so a row
                            // for box 7 adds empty rows 5 and 6.
                            do
                            {
                                row = this.ShowEmptySlots(table, row, nextBox.ToString());
                                nextBox++;
                            }
                            while (!nextBox.ToString().Equals(dgv.Rows[rowIndex][0].ToString()) && (this.SlotCount >= nextBox) && (nextBox < Convert.ToInt32(dgv.Rows[rowIndex][0].ToString())));
                        }
                    }
                    // The pack row itself, added after any empty-slot rows so the boxes stay in
                    // order.
                    row = table.AddRow();
                    row.HeadingFormat = false;
                    row.Format.Alignment = ParagraphAlignment.Center;
                    row.Format.Font.Bold = false;
                    row.Shading.Color = Colors.White;
                    // nextBox advances once per printed pack. The merge block below undoes that
                    // advance for each further row with the same box.
                    nextBox++;
                    // Type 0 hides all row borders; every other type shows them.
                    if (type == 0)
                    {
                        row.Borders.Visible = false;
                    }
                    else
                    {
                        row.Borders.Visible = true;
                    }
                    int mergeDown = 0;
                    // When the next row has the same box, this row's first cell is merged down
                    // over each following row with that box, e.g. three rows in box 3 give
                    // MergeDown 2.
                    if ((this.BoxSort && (rowIndex < (dgv.Rows.Count - 1))) && dgv.Rows[rowIndex + 1][0].ToString().Equals(dgv.Rows[rowIndex][0].ToString()))
                    {
                        merged = true;
                        int nextRow = rowIndex + 1;
                        do
                        {
                            mergeDown++;
                            nextRow++;
                            row.Cells[0].VerticalAlignment = VerticalAlignment.Center;
                            nextBox--;
                        }
                        while ((nextRow <= (dgv.Rows.Count - 1)) && dgv.Rows[nextRow][0].ToString().Equals(dgv.Rows[rowIndex][0].ToString()));
                        // After a run, nextBox is set to the run's box value if it fell below it. The
                        // next pass then compares against the box that follows instead of
                        // refilling slots.
                        if ((nextBox < Convert.ToInt32(dgv.Rows[rowIndex][0].ToString())) && merged)
                        {
                            merged = false;
                            // E.g. three rows in box 3 entered with nextBox 3: the row raises it
                            // to 4, the loop lowers it to 2, and this resets it to 3.
                            nextBox = Convert.ToInt32(dgv.Rows[rowIndex][0].ToString());
                        }
                        row.Cells[0].MergeDown = mergeDown;
                    }
                    int dataCol = 0;
                    if (0 < (dgv.Columns.Count - 1))
                    {
                        do
                        {
                            // Cells take the row's values in column order; the type code in the
                            // last column is never printed.
                            row.Cells[dataCol].AddParagraph(dgv.Rows[rowIndex][dataCol].ToString());
                            row.Cells[dataCol].Format.Alignment = ParagraphAlignment.Center;
                            // Shading by the type code in the last column: 8 or 2 pink; 4, 5, 1 or
                            // 6 light green; 3 gold; any other code unshaded. In each shaded case
                            // the box cell is kept white.
                            if (!(dgv.Rows[rowIndex][dgv.Columns.Count - 1].ToString().Equals("8") ? true : dgv.Rows[rowIndex][dgv.Columns.Count - 1].ToString().Equals("2")))
                            {
                                if (dgv.Rows[rowIndex][dgv.Columns.Count - 1].ToString().Equals("4") || dgv.Rows[rowIndex][dgv.Columns.Count - 1].ToString().Equals("5"))
                                {
                                    row.Format.Shading.Color = Colors.LightGreen;
                                    row.Cells[0].Format.Shading.Color = Colors.White;
                                }
                                else if (dgv.Rows[rowIndex][dgv.Columns.Count - 1].ToString().Equals("1") || dgv.Rows[rowIndex][dgv.Columns.Count - 1].ToString().Equals("6"))
                                {
                                    row.Format.Shading.Color = Colors.LightGreen;
                                    row.Cells[0].Format.Shading.Color = Colors.White;
                                }
                                else if (dgv.Rows[rowIndex][dgv.Columns.Count - 1].ToString().Equals("3"))
                                {
                                    row.Format.Shading.Color = Colors.Gold;
                                    row.Cells[0].Format.Shading.Color = Colors.White;
                                }
                            }
                            else
                            {
                                row.Format.Shading.Color = Colors.LightPink;
                                row.Cells[0].Format.Shading.Color = Colors.White;
                            }
                            if ((type == 1) && (dataCol == 1))
                            {
                                row.Cells[1].Format.Alignment = ParagraphAlignment.Center;
                            }
                            dataCol++;
                        }
                        while (dataCol < (dgv.Columns.Count - 1));
                    }
                    rowIndex++;
                }
                while (rowIndex < dgv.Rows.Count);
            }
            row.HeadingFormat = false;
            if (table is IDisposable)
            {
                (table as IDisposable).Dispose();
            }
            if (column is IDisposable)
            {
                (column as IDisposable).Dispose();
            }
            if (row is IDisposable)
            {
                (row as IDisposable).Dispose();
            }
        }

        /// <summary>
        /// Optional totals columns, each starting with a comma: expected drop as sales minus
        /// cashes, the entered actual drop, and Over/Short as actual minus expected. E.g. sales 500
        /// and 100, cashes 150 and 50, and actual 390 give a drop of $400 and an Over/Short of -10.
        /// </summary>
        private string getDropValue()
        {
            if (ConfigValue.Get_ShowDropValue())
            {
                return (",('$' || ((Rp_ScratchSale+Rp_OnlineSale)-(Rp_ScratchCash+Rp_OnlineCash))) AS 'Total Drop'" + ",('$' || Rp_Actual) AS 'Actual Drop',(Rp_Actual - ((Rp_ScratchSale+Rp_OnlineSale)-(Rp_ScratchCash+Rp_OnlineCash))) AS 'Over/Short'");
            }
            return "";
        }

        /// <summary>
        /// Header text for the box column, placed directly inside the quoted SQL alias.
        /// </summary>
        private string GetBoxOrNum()
        {
            if (this.BoxSort)
            {
                return "Box";
            }
            return "#";
        }

        /// <summary>
        /// WHERE fragment for the activations query; with a vending machine configured, type 4 is
        /// left out so those rows appear only in the Vending Machine table.
        /// </summary>
        private string getVendingString()
        {
            if (ConfigValue.Get_vendingMachine())
            {
                return " AND (Rtda_Type = 1 OR Rtda_Type = 5 OR Rtda_Type = 6 OR Rtda_Type = 3)";
            }
            return " AND (Rtda_Type = 1 OR Rtda_Type = 4 OR Rtda_Type = 5 OR Rtda_Type = 6 OR Rtda_Type = 3)";
        }

        /// <summary>
        /// Optional profit column for the totals query; the empty string leaves the SELECT
        /// unchanged.
        /// </summary>
        private string getProfitValue()
        {
            if (ConfigValue.Get_ShowProfit())
            {
                return ",('$' || Rp_Profit) AS 'Scratch Profit'";
            }
            return "";
        }

        /// <summary>
        /// Shows an existing PDF from the PDF folder without building anything; file is a name
        /// inside that folder.
        /// </summary>
        public void LoadView(string file)
        {
            this.BoxSort = ConfigValue.Get_BoxSort();
            this.SlotCount = ConfigValue.Get_SlotCount();
            if (!this.dir.Exists)
            {
                this.dir.Create();
            }
            string folderName = Path.Combine(this.GetPath(), @"LT System\PDF");
            this.FileLocation = folderName;
            this.axAcroPDF1.src = folderName + @"\" + file;
            this.reportAddress = this.FileLocation + @"\" + file;
        }

        /// <summary>
        /// Writes the report as a spreadsheet instead of a PDF; nothing is rendered or loaded into
        /// the viewer.
        /// </summary>
        public void LoadView(int Id)
        {
            this.BoxSort = ConfigValue.Get_BoxSort();
            this.SlotCount = ConfigValue.Get_SlotCount();
            this.reportId = Id;
            if (!this.dir.Exists)
            {
                this.dir.Create();
            }
            // dir still names the PDF folder, so the existence check above covers that folder and
            // not this Excel one.
            this.FileLocation = Path.Combine(this.GetPath(), @"LT System\Excel");
            this.CreateExcelReport(Id);
        }

        /// <summary>
        /// Builds and shows the inventory document, rendered to viewer.pdf or its fallback name.
        /// </summary>
        public void LoadView(DataGridView dgv, string date1, string date2, string Anum)
        {
            this.BoxSort = ConfigValue.Get_BoxSort();
            this.SlotCount = ConfigValue.Get_SlotCount();
            // Fresh default printer settings discard choices made in an earlier print dialog.
            this.printerSettings = new PrinterSettings();
            this.zoom = 100;
            if (!this.dir.Exists)
            {
                this.dir.Create();
            }
            this.FileLocation = Path.Combine(this.GetPath(), @"LT System\PDF");
            this.CreateReportView(dgv, date1, date2, Anum);
            // RenderPdf may write viewer1.pdf instead, so the returned path is used rather than
            // the requested one.
            string fileName = this.RenderPdf(this.FileLocation + @"\" + "viewer.pdf");
            this.axAcroPDF1.src = fileName;
            this.reportAddress = fileName;
        }

        /// <summary>
        /// Same as the inventory overload, but builds the activations document with its EFT amount.
        /// </summary>
        public void LoadView(DataGridView dgv, string date1, string date2, string Anum, string Eftnum)
        {
            this.BoxSort = ConfigValue.Get_BoxSort();
            this.SlotCount = ConfigValue.Get_SlotCount();
            this.printerSettings = new PrinterSettings();
            this.zoom = 100;
            if (!this.dir.Exists)
            {
                this.dir.Create();
            }
            this.FileLocation = Path.Combine(this.GetPath(), @"LT System\PDF");
            this.CreateReportView(dgv, date1, date2, Anum, Eftnum);
            string fileName = this.RenderPdf(this.FileLocation + @"\" + "viewer.pdf");
            this.axAcroPDF1.src = fileName;
            this.reportAddress = fileName;
        }

        /// <summary>
        /// Builds and renders the summary report; unlike the other overloads it leaves the viewer
        /// alone and only stores the path in reportAddress.
        /// </summary>
        public void LoadView(DataGridView dgv, DataGridView dgv2, string date1, string date2)
        {
            this.BoxSort = ConfigValue.Get_BoxSort();
            this.SlotCount = ConfigValue.Get_SlotCount();
            this.printerSettings = new PrinterSettings();
            this.zoom = 100;
            if (!this.dir.Exists)
            {
                this.dir.Create();
            }
            this.FileLocation = Path.Combine(this.GetPath(), @"LT System\PDF");
            this.CreateReportView(dgv, dgv2, date1, date2);
            this.reportAddress = this.RenderPdf(this.FileLocation + @"\" + "viewer.pdf");
        }

        /// <summary>
        /// Builds the per-report document for rpId. Type 10 keeps the existing printer settings.
        /// Type 1 renders to viewer.pdf, and type 2 renders to viewer1.pdf, falling back to
        /// viewer.pdf. Any other type only builds the preview and leaves rendering to a later call
        /// such as SavePDF_File or CreatePDF_File.
        /// </summary>
        public void LoadView(int rpId, int type)
        {
            this.BoxSort = ConfigValue.Get_BoxSort();
            this.SlotCount = ConfigValue.Get_SlotCount();
            this.reportId = rpId;
            if (type != 10)
            {
                this.printerSettings = new PrinterSettings();
            }
            this.zoom = 100;
            if (!this.dir.Exists)
            {
                this.dir.Create();
            }
            this.FileLocation = Path.Combine(this.GetPath(), @"LT System\PDF");
            this.CreateReportView();
            if (type == 1)
            {
                try
                {
                    // Render failures are swallowed, and the viewer and reportAddress keep their
                    // previous values.
                    string fileName = this.RenderPdf(this.FileLocation + @"\" + "viewer.pdf");
                    this.axAcroPDF1.src = fileName;
                    this.reportAddress = fileName;
                }
                catch (Exception)
                {
                }
            }
            else if (type == 2)
            {
                try
                {
                    string fileName = this.RenderPdf(this.FileLocation + @"\" + "viewer1.pdf");
                    this.axAcroPDF1.src = fileName;
                    this.reportAddress = fileName;
                }
                catch (Exception)
                {
                    // Second attempt under the other name; RenderPdf already swaps names once on
                    // its own when saving fails.
                    try
                    {
                        string fileName = this.RenderPdf(this.FileLocation + @"\" + "viewer.pdf");
                        this.axAcroPDF1.src = fileName;
                        this.reportAddress = fileName;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Emails a report as an attachment. With a plausible sender configured (over two
        /// characters, containing @ and .), a dialog asks where to send. Otherwise the user is led
        /// through email setup and the method calls itself again. address is an existing PDF path,
        /// or empty to render the current preview to a new date-stamped file first.
        /// </summary>
        public void SendEmail(string address)
        {
            try
            {
                // Trimmed configured sender, which is also the default recipient.
                string emailuser = ConfigValue.Get_PriEmail().Trim();
                string toAdress = emailuser;
                if (((emailuser.Length > 2) && emailuser.Contains("@")) && emailuser.Contains("."))
                {
                    SendEmail email = new SendEmail();
                    // Dialog value 0 sends nothing, 1 sends to the address typed in the dialog,
                    // and any other value sends to the configured sender itself.
                    email.ShowDialog();
                    if (email.value == 1)
                    {
                        toAdress = email.txt_email.Text;
                    }
                    if (email.value != 0)
                    {
                        if (email is IDisposable)
                        {
                            (email as IDisposable).Dispose();
                        }
                        // The recipient must contain @ and ., and be over two characters after
                        // trimming.
                        if ((toAdress.Contains("@") && toAdress.Contains(".")) && (toAdress.Trim().Length > 2))
                        {
                            if (address.Length == 0)
                            {
                                // Random.Next excludes its upper bound, so the suffix runs from
                                // 10000 to 99998. The name is the yyyy-MM-dd date, a dash, the
                                // suffix and .pdf.
                                int suffix = new Random().Next(10000, 99999);
                                this.create_pdf = this.FileLocation + @"\" + DateTime.Now.ToString("s").Substring(0, 10) + "-" + suffix.ToString() + ".pdf";
                                this.create_pdf = this.RenderPdf(this.create_pdf);
                            }
                            else
                            {
                                this.create_pdf = address;
                            }
                            try
                            {
                                // Mode 0 sends through the user's configured server. On any
                                // failure mode 1 retries through the server named in the assembly
                                // resources, and only when both fail are both messages shown.
                                this.SetupEmail(emailuser, toAdress, 0);
                            }
                            catch (Exception exception)
                            {
                                try
                                {
                                    this.SetupEmail(emailuser, toAdress, 1);
                                }
                                catch (Exception retryException)
                                {
                                    MessageBox.Show(exception.Message + "\nAttempt 2:" + retryException.Message + "\nReport emailing failed!");
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Send -> to email address is not valid", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    email.Dispose();
                }
                else
                {
                    MessageBox.Show("Email Address is not set!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Settings are saved and sending restarts only when OK was chosen and the
                    // entered address contains @.
                    EmailSetup setup = new EmailSetup();
                    if (setup.ShowDialog() == DialogResult.OK)
                    {
                        if ((setup.txt_email.Text.Length > 0) && setup.txt_email.Text.Contains("@"))
                        {
                            ConfigValue.Set_PriEmail(setup.txt_email.Text);
                            ConfigValue.Set_PriPass(setup.txt_password.Text);
                            ConfigValue.Set_smtp(setup.txt_smtp.Text);
                            // The restart passes an empty address, so the preview is rendered
                            // afresh even when the caller supplied a file.
                            this.SendEmail("");
                        }
                        else
                        {
                            MessageBox.Show("Email still not set\nEmail Cancelled", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Email Cancelled", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    setup.Dispose();
                }
            }
            catch (Exception exception)
            {
                // Any other failure, including one raised in the dialogs, ends in a cancelled
                // message.
                MessageBox.Show(exception.Message + "\nEmail Cancelled", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Sends the file at create_pdf as an attachment. Type 0 signs in with the configured
        /// address and password over port 587 with SSL. Any other type uses the host and account
        /// from the GUI.GlobalResources resources over port 26 without SSL. The message is sent
        /// only when address is non-empty.
        /// </summary>
        public void SetupEmail(string address, string SendTo, int type)
        {
            // A new client and message are built for each attempt, so a retry starts clean.
            SmtpClient client = new SmtpClient();
            MailMessage message = new MailMessage();
            // create_pdf must already be set by SendEmail; the attachment is read from that path.
            Attachment attachment = new Attachment(this.create_pdf);
            message.Attachments.Add(attachment);
            client.UseDefaultCredentials = false;
            if (type == 0)
            {
                client.Credentials = new NetworkCredential(address, ConfigValue.Get_PriPass());
                client.Host = ConfigValue.Get_smtpserver();
                client.Port = 587;
                client.EnableSsl = true;
                // Line breaks in stored values are turned into spaces so the sender, recipient and
                // subject each stay on one line.
                address = address.Replace('\r', ' ').Replace('\n', ' ');
                message.From = new MailAddress(address);
            }
            else
            {
                // The resource names priemail, emailpass and prihost supply the fallback account
                // and host.
                ResourceManager manager = new ResourceManager("GUI.GlobalResources", Assembly.GetExecutingAssembly());
                client.Credentials = new NetworkCredential(manager.GetString("priemail"), manager.GetString("emailpass"));
                client.Host = manager.GetString("prihost");
                client.Port = 26;
                client.EnableSsl = false;
                message.From = new MailAddress(manager.GetString("priemail"));
            }
            // In type 1, address only serves this emptiness check; the sender comes from the
            // resources.
            if (address.Length != 0)
            {
                SendTo = SendTo.Replace('\r', ' ').Replace('\n', ' ');
                message.To.Add(SendTo);
                message.Subject = "LT System report for " + ConfigValue.Get_Address(1).Replace('\r', ' ').Replace('\n', ' ');
                // The body lists the three configured address lines, each on its own line, before
                // the closing text.
                message.Body = ConfigValue.Get_Address(1) + "\n" + ConfigValue.Get_Address(2) + "\n" + ConfigValue.Get_Address(3) + "\n\nThank you for using LT System Software... \n\nYour report is in the attachment.";
                client.Send(message);
                message.Dispose();
                MessageBox.Show("Email sent succuessfully", "Email", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Email address is empty!\nReport emailing failed!");
            }
        }

        /// <summary>
        /// Designer layout: the viewer fills the form, while the preview is hidden and only carries
        /// the document and renderer for printing and PDF output.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportView));
            this.axAcroPDF1 = new AxAcroPDF();
            this.pagePreview = new DocumentPreview();
            ((ISupportInitialize) this.axAcroPDF1).BeginInit();
            base.SuspendLayout();
            this.axAcroPDF1.Dock = DockStyle.Fill;
            this.axAcroPDF1.Enabled = true;
            this.axAcroPDF1.Location = new Point(0, 0);
            this.axAcroPDF1.Name = "axAcroPDF1";
            this.axAcroPDF1.OcxState = (AxHost.State) resources.GetObject("axAcroPDF1.OcxState");
            this.axAcroPDF1.Size = new Size(284, 262);
            this.axAcroPDF1.TabIndex = 0;
            this.pagePreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pagePreview.Ddl = null;
            this.pagePreview.DesktopColor = SystemColors.ControlDark;
            this.pagePreview.Document = null;
            this.pagePreview.Location = new Point(602, 313);
            this.pagePreview.Name = "pagePreview";
            this.pagePreview.Page = 0;
            this.pagePreview.PageColor = System.Drawing.Color.GhostWhite;
            this.pagePreview.PageSize = new Size(595, 842);
            this.pagePreview.Size = new Size(290, 175);
            this.pagePreview.TabIndex = 7;
            this.pagePreview.Visible = false;
            this.pagePreview.Zoom = Zoom.FullPage;
            this.pagePreview.ZoomPercent = 13;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(892, 488);
            base.Controls.Add(this.axAcroPDF1);
            base.Controls.Add(this.pagePreview);
            this.DoubleBuffered = true;
            base.MinimizeBox = false;
            base.Name = "ReportView";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report View";
            base.Load += new EventHandler(this.ReportView_Load);
            ((ISupportInitialize) this.axAcroPDF1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Base folder for all output: the trimmed batch address when batching is on, otherwise the
        /// machine-wide application data folder, which is also used if reading the batch address
        /// throws.
        /// </summary>
        private string GetPath()
        {
            if (ConfigValue.Batched())
            {
                try
                {
                    return ConfigValue.BatchAddress().Trim();
                }
                catch (Exception)
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                }
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        /// <summary>
        /// Inventory overload; the preview receives the built document only as DDL text.
        /// </summary>
        public void CreateReportView(DataGridView dgv, string date1, string date2, string Anum)
        {
            this.pagePreview.Ddl = DdlWriter.WriteToString(this.Inventory(dgv, date1, date2, Anum));
        }

        /// <summary>
        /// Activations overload, stored in the preview the same way.
        /// </summary>
        public void CreateReportView(DataGridView dgv, string date1, string date2, string Anum, string Eftnum)
        {
            this.pagePreview.Ddl = DdlWriter.WriteToString(this.Activations(dgv, date1, date2, Anum, Eftnum));
        }

        /// <summary>
        /// Summary overload for the two grids and the date range, stored in the preview the same
        /// way.
        /// </summary>
        public void CreateReportView(DataGridView dgv, DataGridView dgv2, string date1, string date2)
        {
            this.pagePreview.Ddl = DdlWriter.WriteToString(this.createReport(dgv, dgv2, date1, date2));
        }

        /// <summary>
        /// The document is kept as DDL text both in reportDdl and in the preview control. A failed
        /// build is swallowed and leaves the previous preview in place.
        /// </summary>
        public void CreateReportView()
        {
            try
            {
                // createReport returns the same object it stored in document; its DDL text feeds
                // both the field and the preview.
                string ddl = DdlWriter.WriteToString(this.createReport(this.reportId));
                this.reportDdl = ddl;
                this.pagePreview.Ddl = ddl;
            }
            catch (Exception)
            {
            }
        }

        private void ReportView_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sums a grid column, skipping null, empty and non-numeric cells, e.g. 1.50, empty, abc
        /// and 2 give 3.5. Numbers are parsed in the current culture.
        /// </summary>
        private double GetColumnTotal(DataGridView dgv, int Col)
        {
            double total = 0.0;
            int rowIndex = 0;
            while (rowIndex < dgv.Rows.Count)
            {
                if ((dgv.Rows[rowIndex].Cells[Col].Value != null) && (dgv.Rows[rowIndex].Cells[Col].Value.ToString().Length > 0))
                {
                    try
                    {
                        total = Convert.ToDouble(dgv.Rows[rowIndex].Cells[Col].Value.ToString()) + total;
                    }
                    catch (Exception)
                    {
                    }
                }
                rowIndex++;
            }
            return total;
        }

        /// <summary>
        /// Runs the same queries as the per-report PDF builder and writes the results through
        /// CreateExcel. Address and user go in rows 1 to 4 and the title in row 6, then the pack
        /// list, then totals and stats side by side. Each non-empty category table goes below the
        /// previous one, and disrow carries the row to continue from.
        /// </summary>
        private void CreateExcelReport(int rpid)
        {
            DataTable vending = new DataTable();
            DataTable ticketValues = new DataTable();
            this.Badpos = "";
            // Each query matches its PDF counterpart, so both outputs show the same groups of type
            // codes.
            if (ConfigValue.Get_ShowTicketValueT())
            {
                ticketValues = this.mycon.Sql_datagrid(("Select " + "P.Rtda_Price AS 'Price'" + ",(Select SUM(Rtda_Total) From Reportdata Where P.Rtda_Price = Rtda_Price AND Rtda_ReportID = " + this.reportId.ToString()) + ") AS 'Total'" + " From Reportdata AS P Where Rtda_ReportID = " + this.reportId.ToString() + " GROUP BY Rtda_Price");
            }
            DataTable reportInfo = this.mycon.Sql_datagrid("Select Case(Length(Rp_Date > 0)) WHEN 1 THEN (SubStr(Rp_Date,6,2) || '/' || SubStr(Rp_Date,9,2) || '/' || SubStr(Rp_Date,0,5)) END AS 'Rp Date'" + ",Rp_Time,Rp_User,Rp_Type" + " From Reports Where Rp_Id = " + this.reportId);
            DataTable totals = this.mycon.Sql_datagrid("Select " + "('$' || Rp_ScratchSale) AS 'Total',('$' || Rp_ScratchCash) AS 'Cashes',('$' || Rp_OnlineSale) AS 'Online',('$' || Rp_OnlineCash) AS 'Online Cashes'" + ",('$' || ((SUM(Rp_ScratchSale)+SUM(Rp_OnlineSale)))) AS 'Total Sales'" + ",('$' || ((SUM(Rp_ScratchCash)+SUM(Rp_OnlineCash)))) AS 'Total Cashes'" + this.getDropValue() + this.getProfitValue() + " From Reports Where Rp_Id = " + this.reportId);
            DataTable packs = this.mycon.Sql_datagrid("Select " + ("Rtda_BoxNumber AS '" + this.GetBoxOrNum()) + "'" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Name AS 'Name'" + ",Rtda_Open AS 'Open'" + ",Rtda_Close AS 'Close'" + ",Rtda_Price AS 'Price'" + ",Rtda_Total AS 'Total'" + ",Rtda_Type AS 'Type'" + " From Reportdata Where Rtda_ReportID = " + this.reportId);
            string countQuery = "(Select COUNT(Rtda_Id) From Reportdata Where Rtda_ReportID = ";
            DataTable stats = this.mycon.Sql_datagrid("Select " + "Rpst_startcount AS 'Opening Count'," + "Rpst_endcount AS 'Ending Count'," + countQuery + this.reportId.ToString() + " AND (Rtda_Type = 1 OR Rtda_Type = 4 OR Rtda_Type = 5 OR Rtda_Type = 6 OR Rtda_Type = 3)) AS 'Activations'," + countQuery + this.reportId.ToString() + " AND (Rtda_Type = 8 OR Rtda_Type = 2 OR Rtda_Type = 3)) AS 'Sold'," + countQuery + this.reportId.ToString() + " AND (Rtda_Type = 5 OR Rtda_Type = 7 OR Rtda_Type = 10)) AS 'Discontinued'," + "(Select COUNT(DISTINCT Rd_PackID ||'-'|| Rd_PackNumber) From Removed,Reports Where (Rp_rpid = " + this.reportId.ToString() + " AND Rd_rpid = Rp_Id) OR (Rd_rpid = " + this.reportId.ToString() + " AND Rp_Id = Rd_rpid)) AS 'Removed'," + "Rpst_inactive AS 'Back Inventory'," + "Rpst_inventcount AS 'Total Inventory'," + "Rpst_activevalue AS 'Active Value'" + " From ReportStats Where Rpst_rpid = " + this.reportId.ToString());
            DataTable activations = this.mycon.Sql_datagrid("Select " + "Rtda_BoxNumber AS '" + this.GetBoxOrNum() + "'" + ",(Select Active_Time From Activation Where Active_packid = P.Rtda_PackID AND Active_packnumber = P.Rtda_PackNumber ) AS Time" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata AS P" + " Where Rtda_ReportID = " + this.reportId + this.getVendingString());
            if (ConfigValue.Get_vendingMachine())
            {
                vending = this.mycon.Sql_datagrid("Select " + "Case(Rtda_BoxNumber=1) WHEN 1 THEN '-' END AS '" + this.GetBoxOrNum() + "'" + ",(Select Active_Time From Activation Where Active_packid = P.Rtda_PackID AND Active_packnumber = P.Rtda_PackNumber ) AS Time" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata AS P" + " Where Rtda_ReportID = " + this.reportId + " AND Rtda_Type = 4");
            }
            DataTable sold = this.mycon.Sql_datagrid("Select " + "Rtda_BoxNumber AS '" + this.GetBoxOrNum() + "'" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata" + " Where Rtda_ReportID = " + this.reportId + " AND (Rtda_Type = 8 OR Rtda_Type = 2 OR Rtda_Type = 3)");
            DataTable discontinued = this.mycon.Sql_datagrid("Select " + "Rtda_BoxNumber AS '" + this.GetBoxOrNum() + "'" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata" + " Where Rtda_ReportID = " + this.reportId + " AND (Rtda_Type = 5 OR Rtda_Type = 7 OR Rtda_Type = 10)");
            DataTable removed = this.mycon.Sql_datagrid("Select (Rd_PackID ||'-'|| Rd_PackNumber) AS 'Pack Number',Rd_Price AS 'Price',Rd_Name AS 'Name' " + "From Removed,Reports Where (Rp_rpid = " + this.reportId.ToString() + " AND Rd_rpid = Rp_Id) OR (Rd_rpid = " + this.reportId.ToString() + " AND Rp_Id = Rd_rpid) GROUP BY Rd_PackID,Rd_PackNumber");
            DataTable missed = this.mycon.Sql_datagrid("Select " + "Rtda_BoxNumber AS '" + this.GetBoxOrNum() + "'" + ",(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number'" + ",Rtda_Price As 'Price'" + ",Rtda_Name As 'Name'" + " From Reportdata" + " Where Rtda_ReportID = " + this.reportId + " AND (Rtda_Type = 8 OR Rtda_Type = 9 OR Rtda_Type = 10)");
            this.Badpos = this.mycon.Sql_calculate(("Select Rpst_badpos" + " From ReportStats Where Rpst_rpid = ") + this.reportId);
            CreateExcel excel = new CreateExcel();
            // Address lines fill rows 1 to 3 from column 2, each spanning B to D.
            excel.createHeaders(1, 2, ConfigValue.Get_Address(1), "B1", "D1", 2, "GAINSBORO", true, 12, "Black", 12);
            excel.createHeaders(2, 2, ConfigValue.Get_Address(2), "B2", "D2", 2, "GAINSBORO", true, 12, "Black", 12);
            excel.createHeaders(3, 2, ConfigValue.Get_Address(3), "B3", "D3", 2, "GAINSBORO", true, 12, "Black", 12);
            // User ID goes in row 4 across B to D, read from the report row.
            excel.addData(4, 2, "User ID: " + reportInfo.Rows[0][2].ToString(), "B4", "D4", "Black", false);
            if (reportInfo.Rows.Count > 0)
            {
                // Report title in row 6 across C to E, and the date and time in G1 to H1.
                excel.createHeaders(6, 3, reportInfo.Rows[0][3].ToString() + " Report", "C6", "E6", 3, "Turquoise", true, 12, "Black", 12);
                excel.createHeaders(1, 7, reportInfo.Rows[0][0].ToString() + "  " + reportInfo.Rows[0][1].ToString(), "G1", "H1", 2, "", false, 12, "Black", 1);
            }
            // The offsets pull the next block up toward the previous one. showOnExcel and
            // showOnExcel2 add 3 again, so the totals and, beside them, the stats start on the row
            // after the last pack; the next block follows the longer of the two.
            int disrow = this.showOnExcel(excel, 6, rpid.ToString(), packs, "Report") - 4;
            // E.g. if the pack list returns 30, disrow becomes 26 and both side tables start at
            // 29. If they return 40 and 45, disrow becomes 42 and the next table starts at 45.
            disrow = Math.Max(this.showOnExcel2(excel, disrow, rpid.ToString(), totals, 5, "Center"),
                this.showOnExcel2(excel, disrow, rpid.ToString(), stats, 1, "Center")) - 3;
            // Category tables follow in the same order and under the same titles as the PDF, each
            // written three rows below the previous one's returned row.
            if (activations.Rows.Count > 0)
            {
                if (ConfigValue.Get_vendingMachine() && !reportInfo.Rows[0][3].ToString().Equals("Day"))
                {
                    disrow = this.showOnExcel(excel, disrow, rpid.ToString(), activations, "Activations for Slots");
                }
                else
                {
                    disrow = this.showOnExcel(excel, disrow, rpid.ToString(), activations, "Activations");
                }
            }
            if (vending.Rows.Count > 0)
            {
                disrow = this.showOnExcel(excel, disrow, rpid.ToString(), vending, "Vending Machine");
            }
            if (sold.Rows.Count > 0)
            {
                disrow = this.showOnExcel(excel, disrow, rpid.ToString(), sold, "Sold");
            }
            if (discontinued.Rows.Count > 0)
            {
                disrow = this.showOnExcel(excel, disrow, rpid.ToString(), discontinued, "Discontinued");
            }
            if (removed.Rows.Count > 0)
            {
                disrow = this.showOnExcel(excel, disrow, rpid.ToString(), removed, "Removed Packs");
            }
            if (missed.Rows.Count > 0)
            {
                disrow = this.showOnExcel(excel, disrow, rpid.ToString(), missed, "Missed");
            }
            // The Position Changed header spans columns 2 to 3, and its text on the next row spans
            // columns 2 to 6.
            if (this.Badpos.Length > 0)
            {
                excel.createHeaders(disrow, 2, "Position Changed", TableConverter.GetColumnName(2) + disrow, TableConverter.GetColumnName(3) + disrow, 2, "GAINSBORO", true, 12, "Black", 12);
                disrow++;
                excel.createHeaders(disrow, 2, this.Badpos, TableConverter.GetColumnName(2) + disrow, TableConverter.GetColumnName(6) + disrow, 4, "Turquoise", true, 12, "Black", 12);
            }
            if (excel is IDisposable)
            {
                (excel as IDisposable).Dispose();
            }
            if (reportInfo != null)
            {
                reportInfo.Dispose();
            }
            if (packs != null)
            {
                packs.Dispose();
            }
            if (stats != null)
            {
                stats.Dispose();
            }
            if (totals != null)
            {
                totals.Dispose();
            }
            if (activations != null)
            {
                activations.Dispose();
            }
            if (vending != null)
            {
                vending.Dispose();
            }
            if (sold != null)
            {
                sold.Dispose();
            }
            if (discontinued != null)
            {
                discontinued.Dispose();
            }
            if (removed != null)
            {
                removed.Dispose();
            }
            if (missed != null)
            {
                missed.Dispose();
            }
            if (ticketValues != null)
            {
                ticketValues.Dispose();
            }
        }

        /// <summary>
        /// Block writer: the table goes three rows below disrow under the given name, and the
        /// helper's return value becomes the caller's next disrow.
        /// </summary>
        private int showOnExcel(CreateExcel excell_app, int disrow, string custtext, DataTable dt, string name)
        {
            return TableConverter.Get_dgv_Data(excell_app, dt.DefaultView, disrow + 3, name, 1, 1, 0);
        }

        /// <summary>
        /// Column-wise writer used for the totals and stats, also three rows below disrow; gap and
        /// format are passed straight through.
        /// </summary>
        private int showOnExcel2(CreateExcel excell_app, int disrow, string custtext, DataTable dt, int gap, string format)
        {
            return TableConverter.Get_dgv_DataByCol(excell_app, dt.DefaultView, disrow + 3, format, gap, 1, 0);
        }

        /// <summary>
        /// Lays out a grid in one of two styles. Types 2 and 4 leave out the grid's first column
        /// and add a title row and a header of column names; type 2 also closes with a Totals row.
        /// Any other type prints every column as bold data rows with only bottom borders, and no
        /// title or header.
        /// </summary>
        private void createDataGridTable(DataGridView dgv, Section section, string dgv_name, int type)
        {
            Table table = section.AddTable();
            table.Style = "Table";
            table.Borders.Color = Colors.Black;
            table.Borders.Width = "0.25";
            table.Borders.Left.Width = 0.5;
            table.Borders.Right.Width = 0.5;
            table.Rows.LeftIndent = 0.0;
            table.KeepTogether = false;
            table.Format.Font.Size = 10.0;
            if ((type == 2) || (type == 4))
            {
                table.Format.Font.Size = 7.0;
            }
            Column column = null;
            double columnWidth = 0.0;
            if ((type == 2) || (type == 4))
            {
                // E.g. an 8-column grid under type 2 or 4 shows 7 columns of 16.51 / 7, about
                // 2.359 cm each. Other types split 8.51 cm across all columns, e.g. 2 columns of
                // 4.255 cm.
                columnWidth = 16.51 / (dgv.Columns.Count - 1);
            }
            else
            {
                columnWidth = 8.51 / dgv.Columns.Count;
            }
            if ((type == 2) || (type == 4))
            {
                int index = 0;
                if (0 < (dgv.Columns.Count - 1))
                {
                    do
                    {
                        column = table.AddColumn(Unit.FromCentimeter(columnWidth));
                        column.Format.Alignment = ParagraphAlignment.Left;
                        index++;
                    }
                    while (index < (dgv.Columns.Count - 1));
                }
            }
            else
            {
                int index = 0;
                if (0 < dgv.Columns.Count)
                {
                    do
                    {
                        column = table.AddColumn(Unit.FromCentimeter(columnWidth));
                        column.Format.Alignment = ParagraphAlignment.Left;
                        index++;
                    }
                    while (index < dgv.Columns.Count);
                }
            }
            Row row = null;
            if ((type == 2) || (type == 4))
            {
                row = table.AddRow();
                row.HeadingFormat = true;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Format.Font.Bold = true;
                row.Shading.Color = Colors.White;
                row.Cells[0].AddParagraph(dgv_name);
                row.Cells[0].Format.Font.Bold = true;
                row.Cells[0].Shading.Color = Colors.LightGray;
                row.Cells[0].Format.Font.Size = 11.0;
                row.Cells[0].Format.Alignment = ParagraphAlignment.Center;
                row.Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // MergeRight 4 spans the title over the first five cells; borders from index 2 on
                // are hidden as in createDataTable.
                row.Cells[0].MergeRight = 4;
                int index = 0;
                if (0 < (dgv.Columns.Count - 1))
                {
                    do
                    {
                        if (index > 1)
                        {
                            row.Cells[index].Borders.Visible = false;
                        }
                        index++;
                    }
                    while (index < (dgv.Columns.Count - 1));
                }
                row = table.AddRow();
                row.HeadingFormat = true;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Format.Font.Bold = true;
                row.Format.Font.Size = 10.0;
                row.Shading.Color = Colors.White;
                int headerCol = 0;
                if (0 < (dgv.Columns.Count - 1))
                {
                    do
                    {
                        // Display column i shows grid column i + 1, so header text comes from the
                        // grid column's Name one place to the right.
                        row.Cells[headerCol].AddParagraph(dgv.Columns[headerCol + 1].Name);
                        row.Cells[headerCol].Format.Font.Bold = true;
                        row.Cells[headerCol].Format.Alignment = ParagraphAlignment.Center;
                        row.Cells[headerCol].Shading.Color = Colors.LightGray;
                        headerCol++;
                    }
                    while (headerCol < (dgv.Columns.Count - 1));
                }
            }
            int rowIndex = 0;
            if (0 < dgv.Rows.Count)
            {
                do
                {
                    row = table.AddRow();
                    row.HeadingFormat = false;
                    row.Format.Alignment = ParagraphAlignment.Center;
                    row.Format.Font.Bold = false;
                    row.Shading.Color = Colors.White;
                    if ((type == 2) || (type == 4))
                    {
                        row.Borders.Visible = true;
                        int dataCol = 0;
                        if (0 < (dgv.Columns.Count - 1))
                        {
                            do
                            {
                                // Display cell i takes grid cell i + 1 as text.
                                row.Cells[dataCol].AddParagraph(dgv.Rows[rowIndex].Cells[dataCol + 1].Value.ToString());
                                row.Cells[dataCol].Format.Alignment = ParagraphAlignment.Center;
                                dataCol++;
                            }
                            while (dataCol < (dgv.Columns.Count - 1));
                        }
                    }
                    else
                    {
                        row.Borders.Left.Visible = false;
                        row.Borders.Right.Visible = false;
                        row.Borders.Top.Visible = false;
                        int dataCol = 0;
                        if (0 < dgv.Columns.Count)
                        {
                            do
                            {
                                row.Cells[dataCol].AddParagraph(dgv.Rows[rowIndex].Cells[dataCol].Value.ToString());
                                row.Cells[dataCol].Format.Alignment = ParagraphAlignment.Center;
                                row.Cells[dataCol].Format.Font.Bold = true;
                                dataCol++;
                            }
                            while (dataCol < dgv.Columns.Count);
                        }
                    }
                    rowIndex++;
                }
                while (rowIndex < dgv.Rows.Count);
            }
            // Totals row: Totals spans the first three cells. Each display column from index 3 on
            // shows the sum of grid column index + 1 with two decimals, e.g. with 8 grid columns,
            // display cells 3 to 6 sum grid columns 4 to 7.
            if (type == 2)
            {
                row = table.AddRow();
                row.HeadingFormat = false;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Format.Font.Bold = true;
                row.Shading.Color = Colors.White;
                row.Borders.Visible = true;
                row.Cells[0].MergeRight = 2;
                row.Cells[0].AddParagraph("Totals");
                int col = 3;
                if (3 < (dgv.Columns.Count - 1))
                {
                    do
                    {
                        double columnTotal = this.GetColumnTotal(dgv, col + 1);
                        row.Cells[col].AddParagraph(columnTotal.ToString("N2"));
                        row.Cells[col].Format.Alignment = ParagraphAlignment.Center;
                        col++;
                    }
                    while (col < (dgv.Columns.Count - 1));
                }
            }
            row.HeadingFormat = false;
            if (table is IDisposable)
            {
                (table as IDisposable).Dispose();
            }
            if (column is IDisposable)
            {
                (column as IDisposable).Dispose();
            }
            if (row is IDisposable)
            {
                (row as IDisposable).Dispose();
            }
        }

        /// <summary>
        /// Prints the price and total rows indented like the totals list, each cell as a dollar
        /// amount with two decimals. Empty cells show - and unparsable ones their raw text. Only
        /// two columns are made, matching the two columns of the ticket value query.
        /// </summary>
        private void createTicketValueTable(DataTable dgv, Section section)
        {
            Table table = section.AddTable();
            table.Style = "List";
            table.Borders.Color = Colors.Black;
            table.Borders.Width = "0.25";
            table.Borders.Left.Width = 0.5;
            table.Borders.Right.Width = 0.5;
            table.KeepTogether = false;
            table.Format.Font.Size = 10.0;
            table.Rows.LeftIndent = 227.0;
            Column column = null;
            uint columnsLeft = 2;
            do
            {
                column = table.AddColumn(Unit.FromCentimeter(4.255));
                column.Format.Alignment = ParagraphAlignment.Right;
                columnsLeft--;
            }
            while (columnsLeft > 0);
            Row row = null;
            int index = 0;
            if (0 < dgv.Rows.Count)
            {
                do
                {
                    row = table.AddRow();
                    row.HeadingFormat = false;
                    row.Format.Alignment = ParagraphAlignment.Center;
                    row.Format.Font.Bold = false;
                    row.Shading.Color = Colors.White;
                    int col = 0;
                    while (col < dgv.Columns.Count)
                    {
                        try
                        {
                            if (dgv.Rows[index][col].ToString().Length > 0)
                            {
                                double amount = Convert.ToDouble(dgv.Rows[index][col].ToString());
                                row.Cells[col].AddParagraph("$" + amount.ToString("N2"));
                            }
                            else
                            {
                                row.Cells[col].AddParagraph("-");
                            }
                        }
                        catch (Exception)
                        {
                            row.Cells[col].AddParagraph(dgv.Rows[index][col].ToString());
                        }
                        // Price is left-aligned and the total centred; every row is bold and shows
                        // only its bottom border.
                        if (col != 0)
                        {
                            row.Cells[col].Format.Alignment = ParagraphAlignment.Center;
                        }
                        else
                        {
                            row.Cells[0].Format.Alignment = ParagraphAlignment.Left;
                        }
                        row.Borders.Top.Visible = false;
                        row.Borders.Left.Visible = false;
                        row.Borders.Right.Visible = false;
                        row.Format.Font.Bold = true;
                        col++;
                    }
                    index++;
                }
                while (index < dgv.Rows.Count);
            }
            if (row != null)
            {
                row.HeadingFormat = false;
            }
            if (table is IDisposable)
            {
                (table as IDisposable).Dispose();
            }
            if (column is IDisposable)
            {
                (column as IDisposable).Dispose();
            }
            if (row is IDisposable)
            {
                (row as IDisposable).Dispose();
            }
        }

        /// <summary>
        /// Prints the built preview document after a print dialog; when the preview has no
        /// renderer, nothing happens. The dialog edits the shared printerSettings, so choosing a
        /// Selection range prints only the page the preview is on.
        /// </summary>
        public void Print()
        {
            DocumentRenderer renderer = this.pagePreview.Renderer;
            if (renderer != null)
            {
                int pageCount = renderer.FormattedDocument.PageCount;
                // The print document uses the preview's renderer, so it prints the same laid-out
                // pages.
                MigraDocPrintDocument document = new MigraDocPrintDocument();
                document.PrinterSettings = this.printerSettings;
                document.Renderer = renderer;
                PrintDialog dialog = new PrintDialog();
                dialog.PrinterSettings = this.printerSettings;
                dialog.AllowSelection = true;
                dialog.AllowSomePages = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (this.printerSettings.PrintRange == PrintRange.Selection)
                    {
                        // Selection means the preview's current page, which the navigation buttons
                        // move.
                        document.SelectedPage = this.pagePreview.Page;
                    }
                    document.Print();
                }
                if (dialog is IDisposable)
                {
                    (dialog as IDisposable).Dispose();
                }
            }
        }

        /// <summary>
        /// Prints straight to the stored printer settings without a dialog, honouring a Selection
        /// range chosen earlier.
        /// </summary>
        public void Print2()
        {
            DocumentRenderer renderer = this.pagePreview.Renderer;
            if (renderer != null)
            {
                int pageCount = renderer.FormattedDocument.PageCount;
                MigraDocPrintDocument document = new MigraDocPrintDocument();
                document.PrinterSettings = this.printerSettings;
                if (this.printerSettings.PrintRange == PrintRange.Selection)
                {
                    document.SelectedPage = this.pagePreview.Page;
                }
                document.Renderer = renderer;
                document.Print();
            }
        }

        private void miPrint_Click(object sender, EventArgs e)
        {
            this.Print();
        }

        /// <summary>
        /// Lets the user edit the shared printer settings without printing; Print and Print2 use
        /// them afterwards.
        /// </summary>
        private void miPrinterSetup_Click(object sender, EventArgs e)
        {
            PrintDialog dialog = new PrintDialog();
            dialog.PrinterSettings = this.printerSettings;
            dialog.AllowSelection = true;
            dialog.AllowSomePages = true;
            dialog.ShowDialog();
            if (dialog is IDisposable)
            {
                (dialog as IDisposable).Dispose();
            }
        }

        /// <summary>
        /// Page navigation on the hidden preview; its current page is what a Selection print range
        /// prints.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.pagePreview.FirstPage();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.pagePreview.PrevPage();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            this.pagePreview.NextPage();
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            this.pagePreview.LastPage();
        }

        /// <summary>
        /// Steps of 20 up to 800; from 100 it takes 35 presses to reach 800, and further presses
        /// are ignored.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            int newZoom = this.zoom + 20;
            if (newZoom <= 800)
            {
                this.zoom = newZoom;
                this.pagePreview.ZoomPercent = newZoom;
            }
        }

        /// <summary>
        /// Steps down by 20 but not below 10; from 100 the lowest value reached is 20, since the
        /// next step would give 0.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            int newZoom = this.zoom - 20;
            if (newZoom >= 10)
            {
                this.zoom = newZoom;
                this.pagePreview.ZoomPercent = newZoom;
            }
        }

        /// <summary>
        /// Best fit resets the step counter to 100, so later steps start from there rather than
        /// from the fitted size.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            this.pagePreview.Zoom = Zoom.BestFit;
            this.zoom = 100;
        }

        /// <summary>
        /// Full page sets the step counter to 40.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            this.pagePreview.Zoom = Zoom.FullPage;
            this.zoom = 40;
        }

        /// <summary>
        /// Renders the preview document to a PDF. If saving fails, the other of viewer.pdf and
        /// viewer1.pdf is written instead. Returns the path of the file written.
        /// </summary>
        private string RenderPdf(string filename)
        {
            // Hands the preview's document and its renderer to the PDF renderer.
            PdfDocumentRenderer renderer = new PdfDocumentRenderer {
                DocumentRenderer = this.pagePreview.Renderer,
                Document = this.pagePreview.Document
            };
            renderer.RenderDocument();
            this.pagePreview.Document.BindToRenderer(null);
            try
            {
                renderer.Save(filename);
            }
            catch (Exception)
            {
                if (filename.Contains("viewer1.pdf"))
                {
                    filename = this.FileLocation + @"\" + "viewer.pdf";
                }
                else
                {
                    filename = this.FileLocation + @"\" + "viewer1.pdf";
                }
                // A second save failure is not caught and reaches the caller.
                renderer.Save(filename);
            }
            if (renderer is IDisposable)
            {
                (renderer as IDisposable).Dispose();
            }
            return filename;
        }

        /// <summary>
        /// Renders the preview and passes the path to Process.Start. If rendering or starting
        /// throws, it retries with viewer1.pdf and reports a second failure in a message box.
        /// </summary>
        public void CreatePDF_File()
        {
            try
            {
                Process.Start(this.RenderPdf(this.FileLocation + @"\" + "viewer.pdf"));
            }
            catch (Exception)
            {
                try
                {
                    Process.Start(this.RenderPdf(this.FileLocation + @"\" + "viewer1.pdf"));
                }
                catch (Exception exception)
                {
                    MessageBox.Show("PDF Failed try again\n" + exception.Message);
                }
            }
        }

        /// <summary>
        /// With save set, renders to &lt;rpid&gt;.pdf in FileLocation unless that file exists, and
        /// returns its path. Otherwise it prepares a viewing copy: an existing &lt;rpid&gt;.pdf is
        /// copied over viewer1.pdf when that exists, else over viewer.pdf, swapping names if the
        /// copy fails. With no saved file, the preview is rendered to viewer.pdf.
        /// </summary>
        public string SavePDF_File(int rpid, bool save)
        {
            string fileName = "";
            try
            {
                if (save)
                {
                    fileName = this.FileLocation + @"\" + rpid.ToString() + ".pdf";
                    // An existing saved file is not overwritten; its path is returned as is.
                    if (!new FileInfo(fileName).Exists)
                    {
                        fileName = this.RenderPdf(fileName);
                    }
                }
                else
                {
                    fileName = this.FileLocation + @"\" + rpid.ToString() + ".pdf";
                    if (new FileInfo(fileName).Exists)
                    {
                        // An existing viewer1.pdf decides which name is tried first for the copy.
                        if (new FileInfo(this.FileLocation + @"\" + "viewer1.pdf").Exists)
                        {
                            try
                            {
                                File.Copy(fileName, this.FileLocation + @"\" + "viewer1.pdf", true);
                                fileName = this.FileLocation + @"\" + "viewer1.pdf";
                            }
                            catch (Exception)
                            {
                                File.Copy(fileName, this.FileLocation + @"\" + "viewer.pdf", true);
                                fileName = this.FileLocation + @"\" + "viewer.pdf";
                            }
                        }
                        else
                        {
                            try
                            {
                                File.Copy(fileName, this.FileLocation + @"\" + "viewer.pdf", true);
                                fileName = this.FileLocation + @"\" + "viewer.pdf";
                            }
                            catch (Exception)
                            {
                                File.Copy(fileName, this.FileLocation + @"\" + "viewer1.pdf", true);
                                fileName = this.FileLocation + @"\" + "viewer1.pdf";
                            }
                        }
                    }
                    else
                    {
                        // No saved copy yet, so the preview is rendered; RenderPdf may return
                        // viewer1.pdf instead.
                        fileName = this.FileLocation + @"\" + "viewer.pdf";
                        fileName = this.RenderPdf(fileName);
                    }
                }
            }
            catch (Exception)
            {
                try
                {
                    // Last attempt after any failure: copy whatever fileName holds onto
                    // viewer1.pdf, or render into it if that file does not exist. A failure here
                    // only shows a message, and the path returned is the last one assigned.
                    if (new FileInfo(fileName).Exists)
                    {
                        File.Copy(fileName, this.FileLocation + @"\" + "viewer1.pdf", true);
                        fileName = this.FileLocation + @"\" + "viewer1.pdf";
                    }
                    else
                    {
                        fileName = this.FileLocation + @"\" + "viewer1.pdf";
                        fileName = this.RenderPdf(fileName);
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show("PDF Failed try again\n" + exception.Message);
                }
            }
            return fileName;
        }

        /// <summary>
        /// Toolbar handler that renders and opens the current preview.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            this.CreatePDF_File();
        }

        /// <summary>
        /// Toolbar handler that emails a freshly rendered copy of the preview.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            this.SendEmail("");
        }

        private void ReportView_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
