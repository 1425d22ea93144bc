using System;
using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// Panel that the main window docks to show the report just made. It hosts one ReportView,
    /// created by IntializeReportView, and shows the newest row of the Reports table in it.
    /// btn_done is the close button; the main window attaches its handler.
    /// </summary>
    public partial class ShowData : UserControl
    {
        private ReportView reportView;
        /// <summary>
        /// Set once a newly made report has been saved by ShowReport(true, ...).
        /// </summary>
        public bool ReportPerformed;
        /// <summary>
        /// Set by the main window when the shown report is a day report.
        /// </summary>
        public bool Dayreport;

        public ShowData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the report view (with its PDF control) inside the panel.
        /// </summary>
        public void IntializeReportView()
        {
            if (this.reportView != null)
            {
                return;
            }
            this.reportView = new ReportView();
            this.reportView.TopLevel = false;
            this.reportView.FormBorderStyle = FormBorderStyle.None;
            this.reportView.Dock = DockStyle.Fill;
            this.p_report.Controls.Add(this.reportView);
            this.reportView.Show();
        }

        /// <summary>
        /// Builds the newest report with ReportView.LoadView(id, type): type 1 shows viewer.pdf,
        /// type 2 viewer1.pdf, any other type only builds it. save=true (the worker, right after
        /// the report was stored) also writes viewer.pdf, marks the report as performed and makes
        /// that file the e-mail attachment. With no report stored yet (a so-far report stores
        /// none) there is nothing to build.
        /// </summary>
        public void ShowReport(bool save, int type)
        {
            this.IntializeReportView();
            string last = Reports.GetLastRow();
            if (last.Length == 0)
            {
                return;
            }
            int rpid = Convert.ToInt32(last);
            this.reportView.LoadView(rpid, type);
            if (save)
            {
                Processdata.processdata.EmailFileLocation = this.reportView.SavePDF_File(rpid, false);
                this.ReportPerformed = true;
            }
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            this.reportView.Print();
        }

        private void btn_pdf_Click(object sender, EventArgs e)
        {
            this.reportView.CreatePDF_File();
        }

        private void btn_email_Click(object sender, EventArgs e)
        {
            this.reportView.SendEmail("");
        }
    }
}
