namespace GUI
{
    partial class ShowData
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
            this.p_buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_done = new System.Windows.Forms.Button();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_pdf = new System.Windows.Forms.Button();
            this.btn_email = new System.Windows.Forms.Button();
            this.p_report = new System.Windows.Forms.Panel();
            this.p_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_buttons
            // 
            this.p_buttons.Controls.Add(this.btn_done);
            this.p_buttons.Controls.Add(this.btn_print);
            this.p_buttons.Controls.Add(this.btn_pdf);
            this.p_buttons.Controls.Add(this.btn_email);
            this.p_buttons.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_buttons.Location = new System.Drawing.Point(0, 0);
            this.p_buttons.Name = "p_buttons";
            this.p_buttons.Size = new System.Drawing.Size(800, 36);
            this.p_buttons.TabIndex = 0;
            // 
            // btn_done
            // 
            this.btn_done.Name = "btn_done";
            this.btn_done.Size = new System.Drawing.Size(90, 28);
            this.btn_done.TabIndex = 0;
            this.btn_done.Text = "Done";
            this.btn_done.UseVisualStyleBackColor = true;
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
            // btn_pdf
            // 
            this.btn_pdf.Name = "btn_pdf";
            this.btn_pdf.Size = new System.Drawing.Size(90, 28);
            this.btn_pdf.TabIndex = 2;
            this.btn_pdf.Text = "Open PDF";
            this.btn_pdf.UseVisualStyleBackColor = true;
            this.btn_pdf.Click += new System.EventHandler(this.btn_pdf_Click);
            // 
            // btn_email
            // 
            this.btn_email.Name = "btn_email";
            this.btn_email.Size = new System.Drawing.Size(90, 28);
            this.btn_email.TabIndex = 3;
            this.btn_email.Text = "E-mail";
            this.btn_email.UseVisualStyleBackColor = true;
            this.btn_email.Click += new System.EventHandler(this.btn_email_Click);
            // 
            // p_report
            // 
            this.p_report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_report.Location = new System.Drawing.Point(0, 36);
            this.p_report.Name = "p_report";
            this.p_report.Size = new System.Drawing.Size(800, 564);
            this.p_report.TabIndex = 1;
            // 
            // ShowData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.p_report);
            this.Controls.Add(this.p_buttons);
            this.Name = "ShowData";
            this.Size = new System.Drawing.Size(800, 600);
            this.p_buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel p_buttons;
        public System.Windows.Forms.Button btn_done;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_pdf;
        private System.Windows.Forms.Button btn_email;
        private System.Windows.Forms.Panel p_report;
    }
}
