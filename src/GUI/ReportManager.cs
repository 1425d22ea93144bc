using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// Report panel of the main window, with one tab per kind of report that ReportView builds:
    /// tabPage1 the stored reports (view, print, e-mail, Excel), tabPage9 the sales of the day
    /// reports over a date range, tabPage8 the packs activated over a date range. The report is
    /// shown in the ReportView on the right. btn_done closes the panel (handler from the main
    /// window).
    /// </summary>
    public partial class ReportManager : UserControl
    {
        private ReportView reportView;

        public ReportManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the report view on first use and reloads the list of stored reports, newest
        /// first.
        /// </summary>
        public void Load_Manger()
        {
            if (this.reportView == null)
            {
                this.reportView = new ReportView();
                this.reportView.TopLevel = false;
                this.reportView.FormBorderStyle = FormBorderStyle.None;
                this.reportView.Dock = DockStyle.Fill;
                this.p_report.Controls.Add(this.reportView);
                this.reportView.Show();
            }
            DataTable table = Reports.Get_TableView();
            DataView view = table.DefaultView;
            view.Sort = "Id DESC";
            FillGrid(this.dgv_reports, view.ToTable(false, "Id", "Date", "Time", "User", "Type", "ScratchSale", "OnlineSale"));
        }

        /// <summary>
        /// Copies a table into a grid row by row, so the grid has its rows even before it is shown.
        /// </summary>
        private static void FillGrid(DataGridView dgv, DataTable table)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            foreach (DataColumn column in table.Columns)
            {
                dgv.Columns.Add(column.ColumnName, column.ColumnName);
            }
            foreach (DataRow row in table.Rows)
            {
                dgv.Rows.Add(row.ItemArray);
            }
        }

        /// <summary>
        /// Id of the report selected in the list, or of the first one; 0 when the list is empty.
        /// </summary>
        private int SelectedReport()
        {
            DataGridViewRow row = this.dgv_reports.CurrentRow;
            if (row == null && this.dgv_reports.Rows.Count > 0)
            {
                row = this.dgv_reports.Rows[0];
            }
            return row == null ? 0 : Convert.ToInt32(row.Cells[0].Value);
        }

        /// <summary>
        /// True when the yyyy-MM-dd part of a stored date lies between the two pickers.
        /// </summary>
        private static bool InRange(object date, DateTimePicker from, DateTimePicker to)
        {
            string day = date.ToString().Length >= 10 ? date.ToString().Substring(0, 10) : date.ToString();
            return string.CompareOrdinal(day, from.Value.ToString("yyyy-MM-dd")) >= 0 && string.CompareOrdinal(day, to.Value.ToString("yyyy-MM-dd")) <= 0;
        }

        private void btn_view_Click(object sender, EventArgs e)
        {
            this.reportView.LoadView(this.SelectedReport(), 1);
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            this.reportView.LoadView(this.SelectedReport(), 10);
            this.reportView.Print();
        }

        private void btn_email_Click(object sender, EventArgs e)
        {
            this.reportView.LoadView(this.SelectedReport(), 0);
            this.reportView.SendEmail("");
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            if (this.SelectedReport() == 0)
            {
                return;
            }
            this.reportView.LoadView(this.SelectedReport());
        }

        /// <summary>
        /// Day reports in the range with their sales, plus a stats grid of count and totals; the
        /// PDF written by ReportView is then shown.
        /// </summary>
        private void btn_sales_Click(object sender, EventArgs e)
        {
            DataTable sales = new DataTable();
            foreach (string name in new string[] { "Id", "Date", "Time", "Type", "Scratch Sale", "Scratch Cash", "Online Sale", "Online Cash", "Profit" })
            {
                sales.Columns.Add(name);
            }
            double total = 0.0;
            double cashes = 0.0;
            foreach (DataRow row in Reports.Get_TableView().Rows)
            {
                if (row["Type"].ToString().Equals("Day") && InRange(row["Date"], this.dtp_salesfrom, this.dtp_salesto))
                {
                    sales.Rows.Add(row["Id"], row["Date"].ToString().Substring(0, 10), row["Time"], row["Type"], row["ScratchSale"], row["ScratchCash"], row["OnlineSale"], row["OnlineCash"], row["Profit"]);
                    total += Convert.ToDouble(row["ScratchSale"]) + Convert.ToDouble(row["OnlineSale"]);
                    cashes += Convert.ToDouble(row["ScratchCash"]) + Convert.ToDouble(row["OnlineCash"]);
                }
            }
            DataTable stats = new DataTable();
            stats.Columns.Add("Name");
            stats.Columns.Add("Value");
            stats.Rows.Add("Day Reports", sales.Rows.Count);
            stats.Rows.Add("Total Sales", total.ToString("N2"));
            stats.Rows.Add("Total Cashes", cashes.ToString("N2"));
            FillGrid(this.dgv_sales, sales);
            FillGrid(this.dgv_stats, stats);
            string date1 = this.dtp_salesfrom.Value.ToString("d", CultureInfo.CurrentCulture);
            string date2 = this.dtp_salesto.Value.ToString("d", CultureInfo.CurrentCulture);
            this.reportView.LoadView(this.dgv_sales, this.dgv_stats, date1, date2);
            this.reportView.LoadView(System.IO.Path.GetFileName(this.reportView.reportAddress));
        }

        /// <summary>
        /// Packs activated in reports of the range (Reportdata types 1, 3, 4, 5, 6, as the report
        /// counts them). The EFT amount is the packs' value less the store's commission.
        /// </summary>
        private void btn_activations_Click(object sender, EventArgs e)
        {
            SqlConnection mycon = new SqlConnection("Reports");
            DataTable packs = mycon.Sql_datagrid("Select Rtda_Id AS 'Id',Rp_Date AS 'Date',Rtda_BoxNumber AS 'Box',(Rtda_PackID ||'-'|| Rtda_PackNumber) AS 'Pack Number',Rtda_Name AS 'Name',Rtda_Price AS 'Price',Rtda_Value AS 'Value',Rtda_Rate AS 'Rate' From Reportdata,Reports Where Rtda_ReportID = Rp_Id AND Rp_Type <> 'Day' AND Rtda_Type IN (1,3,4,5,6) Order by Rtda_Id");
            DataTable activations = packs.Clone();
            double eft = 0.0;
            foreach (DataRow row in packs.Rows)
            {
                if (InRange(row["Date"], this.dtp_packsfrom, this.dtp_packsto))
                {
                    activations.ImportRow(row);
                    eft += Convert.ToDouble(row["Value"]) * (1.0 - Convert.ToDouble(row["Rate"]));
                }
            }
            activations.Columns.Remove("Rate");
            foreach (DataRow row in activations.Rows)
            {
                row["Date"] = row["Date"].ToString().Substring(0, 10);
            }
            FillGrid(this.dgv_packs, activations);
            string date1 = this.dtp_packsfrom.Value.ToString("d", CultureInfo.CurrentCulture);
            string date2 = this.dtp_packsto.Value.ToString("d", CultureInfo.CurrentCulture);
            this.reportView.LoadView(this.dgv_packs, date1, date2, activations.Rows.Count.ToString(), eft.ToString("N2"));
        }
    }
}
