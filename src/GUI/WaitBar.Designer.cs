namespace GUI
{
    partial class WaitBar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.l_message = new System.Windows.Forms.Label();
            this.l_filename = new System.Windows.Forms.Label();
            this.p_progress2 = new System.Windows.Forms.ProgressBar();
            this.l_overall = new System.Windows.Forms.Label();
            this.p_progress = new System.Windows.Forms.ProgressBar();
            this.l_progress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // l_message
            // 
            this.l_message.AutoSize = true;
            this.l_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_message.Location = new System.Drawing.Point(24, 16);
            this.l_message.Name = "l_message";
            this.l_message.TabIndex = 0;
            this.l_message.Text = "Please Wait";
            // 
            // l_filename
            // 
            this.l_filename.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_filename.Location = new System.Drawing.Point(24, 56);
            this.l_filename.Name = "l_filename";
            this.l_filename.Size = new System.Drawing.Size(440, 18);
            this.l_filename.TabIndex = 1;
            this.l_filename.Text = "";
            // 
            // p_progress2
            // 
            this.p_progress2.Location = new System.Drawing.Point(28, 84);
            this.p_progress2.Name = "p_progress2";
            this.p_progress2.Size = new System.Drawing.Size(380, 24);
            this.p_progress2.TabIndex = 2;
            // 
            // l_overall
            // 
            this.l_overall.AutoSize = true;
            this.l_overall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_overall.Location = new System.Drawing.Point(420, 88);
            this.l_overall.Name = "l_overall";
            this.l_overall.TabIndex = 3;
            this.l_overall.Text = "0%";
            // 
            // p_progress
            // 
            this.p_progress.Location = new System.Drawing.Point(28, 120);
            this.p_progress.Name = "p_progress";
            this.p_progress.Size = new System.Drawing.Size(380, 24);
            this.p_progress.TabIndex = 4;
            // 
            // l_progress
            // 
            this.l_progress.AutoSize = true;
            this.l_progress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_progress.Location = new System.Drawing.Point(420, 124);
            this.l_progress.Name = "l_progress";
            this.l_progress.TabIndex = 5;
            this.l_progress.Text = "0%";
            // 
            // WaitBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 166);
            this.ControlBox = false;
            this.Controls.Add(this.l_progress);
            this.Controls.Add(this.p_progress);
            this.Controls.Add(this.l_overall);
            this.Controls.Add(this.p_progress2);
            this.Controls.Add(this.l_filename);
            this.Controls.Add(this.l_message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Downloading Data";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Label l_message;
        public System.Windows.Forms.Label l_filename;
        public System.Windows.Forms.ProgressBar p_progress2;
        public System.Windows.Forms.Label l_overall;
        public System.Windows.Forms.ProgressBar p_progress;
        public System.Windows.Forms.Label l_progress;
    }
}
