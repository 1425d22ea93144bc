namespace GUI
{
    partial class Rapidscan
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label l_count;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label l_rtime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txt_barcodes = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.l_count = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.l_rtime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_barcodes
            // 
            this.txt_barcodes.BackColor = System.Drawing.Color.MidnightBlue;
            this.txt_barcodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_barcodes.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_barcodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_barcodes.ForeColor = System.Drawing.Color.White;
            this.txt_barcodes.Location = new System.Drawing.Point(0, 0);
            this.txt_barcodes.Margin = new System.Windows.Forms.Padding(2);
            this.txt_barcodes.Name = "txt_barcodes";
            this.txt_barcodes.Size = new System.Drawing.Size(203, 600);
            this.txt_barcodes.TabIndex = 0;
            this.txt_barcodes.Text = "";
            this.txt_barcodes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcodes_KeyPress);
            this.txt_barcodes.TextChanged += new System.EventHandler(this.txt_barcodes_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // l_count
            // 
            this.l_count.AutoSize = true;
            this.l_count.BackColor = System.Drawing.Color.Transparent;
            this.l_count.Font = new System.Drawing.Font("Arial Narrow", 300F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_count.Location = new System.Drawing.Point(167, 72);
            this.l_count.Name = "l_count";
            this.l_count.Size = new System.Drawing.Size(372, 453);
            this.l_count.TabIndex = 1;
            this.l_count.Text = "1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(477, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 31);
            this.label1.TabIndex = 2;
            this.label1.Text = "Process in :";
            // 
            // l_rtime
            // 
            this.l_rtime.AutoSize = true;
            this.l_rtime.BackColor = System.Drawing.Color.Transparent;
            this.l_rtime.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_rtime.Location = new System.Drawing.Point(639, 9);
            this.l_rtime.Name = "l_rtime";
            this.l_rtime.Size = new System.Drawing.Size(29, 31);
            this.l_rtime.TabIndex = 3;
            this.l_rtime.Text = "0";
            // 
            // Rapidscan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.ControlBox = false;
            this.Controls.Add(this.l_rtime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_barcodes);
            this.Controls.Add(this.l_count);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Rapidscan";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rapid Scan";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
