namespace GUI
{
    partial class ReportManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dgv_reports = new System.Windows.Forms.DataGridView();
            this.p_reportbuttons = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_view = new System.Windows.Forms.Button();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_email = new System.Windows.Forms.Button();
            this.btn_excel = new System.Windows.Forms.Button();
            this.p_sales = new System.Windows.Forms.FlowLayoutPanel();
            this.dtp_salesfrom = new System.Windows.Forms.DateTimePicker();
            this.dtp_salesto = new System.Windows.Forms.DateTimePicker();
            this.btn_sales = new System.Windows.Forms.Button();
            this.dgv_sales = new System.Windows.Forms.DataGridView();
            this.dgv_stats = new System.Windows.Forms.DataGridView();
            this.p_packs = new System.Windows.Forms.FlowLayoutPanel();
            this.dtp_packsfrom = new System.Windows.Forms.DateTimePicker();
            this.dtp_packsto = new System.Windows.Forms.DateTimePicker();
            this.btn_activations = new System.Windows.Forms.Button();
            this.dgv_packs = new System.Windows.Forms.DataGridView();
            this.p_report = new System.Windows.Forms.Panel();
            this.p_done = new System.Windows.Forms.Panel();
            this.btn_done = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_reports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_stats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_packs)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.p_report);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 560);
            this.splitContainer1.SplitterDistance = 480;
            this.splitContainer1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(480, 560);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgv_reports);
            this.tabPage1.Controls.Add(this.p_reportbuttons);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(472, 534);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Reports";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.dgv_stats);
            this.tabPage9.Controls.Add(this.dgv_sales);
            this.tabPage9.Controls.Add(this.p_sales);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(472, 534);
            this.tabPage9.TabIndex = 1;
            this.tabPage9.Text = "Sales";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.dgv_packs);
            this.tabPage8.Controls.Add(this.p_packs);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(472, 534);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "Activations";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // p_reportbuttons
            // 
            this.p_reportbuttons.Controls.Add(this.btn_view);
            this.p_reportbuttons.Controls.Add(this.btn_print);
            this.p_reportbuttons.Controls.Add(this.btn_email);
            this.p_reportbuttons.Controls.Add(this.btn_excel);
            this.p_reportbuttons.AutoSize = true;
            this.p_reportbuttons.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_reportbuttons.Name = "p_reportbuttons";
            this.p_reportbuttons.Size = new System.Drawing.Size(472, 36);
            this.p_reportbuttons.TabIndex = 0;
            // 
            // btn_view
            // 
            this.btn_view.Name = "btn_view";
            this.btn_view.Size = new System.Drawing.Size(90, 28);
            this.btn_view.TabIndex = 0;
            this.btn_view.Text = "View";
            this.btn_view.UseVisualStyleBackColor = true;
            this.btn_view.Click += new System.EventHandler(this.btn_view_Click);
            // 
            // btn_print
            // 
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(90, 28);
            this.btn_print.TabIndex = 1;
            this.btn_print.Text = "Print";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_email
            // 
            this.btn_email.Name = "btn_email";
            this.btn_email.Size = new System.Drawing.Size(90, 28);
            this.btn_email.TabIndex = 2;
            this.btn_email.Text = "E-mail";
            this.btn_email.UseVisualStyleBackColor = true;
            this.btn_email.Click += new System.EventHandler(this.btn_email_Click);
            // 
            // btn_excel
            // 
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(90, 28);
            this.btn_excel.TabIndex = 3;
            this.btn_excel.Text = "Excel";
            this.btn_excel.UseVisualStyleBackColor = true;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // dgv_reports
            // 
            this.dgv_reports.AllowUserToAddRows = false;
            this.dgv_reports.AllowUserToDeleteRows = false;
            this.dgv_reports.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_reports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_reports.Name = "dgv_reports";
            this.dgv_reports.ReadOnly = true;
            this.dgv_reports.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_reports.Size = new System.Drawing.Size(472, 498);
            this.dgv_reports.TabIndex = 1;
            // 
            // p_sales
            // 
            this.p_sales.Controls.Add(this.dtp_salesfrom);
            this.p_sales.Controls.Add(this.dtp_salesto);
            this.p_sales.Controls.Add(this.btn_sales);
            this.p_sales.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_sales.Name = "p_sales";
            this.p_sales.Size = new System.Drawing.Size(472, 36);
            this.p_sales.TabIndex = 0;
            // 
            // dtp_salesfrom
            // 
            this.dtp_salesfrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_salesfrom.Name = "dtp_salesfrom";
            this.dtp_salesfrom.Size = new System.Drawing.Size(100, 20);
            this.dtp_salesfrom.TabIndex = 0;
            // 
            // dtp_salesto
            // 
            this.dtp_salesto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_salesto.Name = "dtp_salesto";
            this.dtp_salesto.Size = new System.Drawing.Size(100, 20);
            this.dtp_salesto.TabIndex = 1;
            // 
            // btn_sales
            // 
            this.btn_sales.Name = "btn_sales";
            this.btn_sales.Size = new System.Drawing.Size(90, 28);
            this.btn_sales.TabIndex = 2;
            this.btn_sales.Text = "Show";
            this.btn_sales.UseVisualStyleBackColor = true;
            this.btn_sales.Click += new System.EventHandler(this.btn_sales_Click);
            // 
            // dgv_sales
            // 
            this.dgv_sales.AllowUserToAddRows = false;
            this.dgv_sales.AllowUserToDeleteRows = false;
            this.dgv_sales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_sales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_sales.Name = "dgv_sales";
            this.dgv_sales.ReadOnly = true;
            this.dgv_sales.Size = new System.Drawing.Size(472, 398);
            this.dgv_sales.TabIndex = 1;
            // 
            // dgv_stats
            // 
            this.dgv_stats.AllowUserToAddRows = false;
            this.dgv_stats.AllowUserToDeleteRows = false;
            this.dgv_stats.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_stats.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgv_stats.Name = "dgv_stats";
            this.dgv_stats.ReadOnly = true;
            this.dgv_stats.Size = new System.Drawing.Size(472, 100);
            this.dgv_stats.TabIndex = 2;
            // 
            // p_packs
            // 
            this.p_packs.Controls.Add(this.dtp_packsfrom);
            this.p_packs.Controls.Add(this.dtp_packsto);
            this.p_packs.Controls.Add(this.btn_activations);
            this.p_packs.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_packs.Name = "p_packs";
            this.p_packs.Size = new System.Drawing.Size(472, 36);
            this.p_packs.TabIndex = 0;
            // 
            // dtp_packsfrom
            // 
            this.dtp_packsfrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_packsfrom.Name = "dtp_packsfrom";
            this.dtp_packsfrom.Size = new System.Drawing.Size(100, 20);
            this.dtp_packsfrom.TabIndex = 0;
            // 
            // dtp_packsto
            // 
            this.dtp_packsto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_packsto.Name = "dtp_packsto";
            this.dtp_packsto.Size = new System.Drawing.Size(100, 20);
            this.dtp_packsto.TabIndex = 1;
            // 
            // btn_activations
            // 
            this.btn_activations.Name = "btn_activations";
            this.btn_activations.Size = new System.Drawing.Size(90, 28);
            this.btn_activations.TabIndex = 2;
            this.btn_activations.Text = "Show";
            this.btn_activations.UseVisualStyleBackColor = true;
            this.btn_activations.Click += new System.EventHandler(this.btn_activations_Click);
            // 
            // dgv_packs
            // 
            this.dgv_packs.AllowUserToAddRows = false;
            this.dgv_packs.AllowUserToDeleteRows = false;
            this.dgv_packs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_packs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_packs.Name = "dgv_packs";
            this.dgv_packs.ReadOnly = true;
            this.dgv_packs.Size = new System.Drawing.Size(472, 498);
            this.dgv_packs.TabIndex = 1;
            // 
            // p_report
            // 
            this.p_report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_report.Location = new System.Drawing.Point(0, 0);
            this.p_report.Name = "p_report";
            this.p_report.Size = new System.Drawing.Size(516, 560);
            this.p_report.TabIndex = 0;
            // 
            // p_done
            // 
            this.p_done.Controls.Add(this.btn_done);
            this.p_done.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p_done.Location = new System.Drawing.Point(0, 560);
            this.p_done.Name = "p_done";
            this.p_done.Size = new System.Drawing.Size(1000, 40);
            this.p_done.TabIndex = 1;
            // 
            // btn_done
            // 
            this.btn_done.Name = "btn_done";
            this.btn_done.Size = new System.Drawing.Size(90, 28);
            this.btn_done.TabIndex = 0;
            this.btn_done.Text = "Done";
            this.btn_done.UseVisualStyleBackColor = true;
            this.btn_done.Location = new System.Drawing.Point(6, 6);
            // 
            // ReportManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.p_done);
            this.Name = "ReportManager";
            this.Size = new System.Drawing.Size(1000, 600);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_reports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_stats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_packs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.TabPage tabPage9;
        public System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.DataGridView dgv_reports;
        private System.Windows.Forms.FlowLayoutPanel p_reportbuttons;
        private System.Windows.Forms.Button btn_view;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_email;
        private System.Windows.Forms.Button btn_excel;
        private System.Windows.Forms.FlowLayoutPanel p_sales;
        private System.Windows.Forms.DateTimePicker dtp_salesfrom;
        private System.Windows.Forms.DateTimePicker dtp_salesto;
        private System.Windows.Forms.Button btn_sales;
        private System.Windows.Forms.DataGridView dgv_sales;
        private System.Windows.Forms.DataGridView dgv_stats;
        private System.Windows.Forms.FlowLayoutPanel p_packs;
        private System.Windows.Forms.DateTimePicker dtp_packsfrom;
        private System.Windows.Forms.DateTimePicker dtp_packsto;
        private System.Windows.Forms.Button btn_activations;
        private System.Windows.Forms.DataGridView dgv_packs;
        private System.Windows.Forms.Panel p_report;
        private System.Windows.Forms.Panel p_done;
        public System.Windows.Forms.Button btn_done;
    }
}
