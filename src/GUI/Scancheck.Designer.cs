namespace GUI
{
    partial class Scancheck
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
            this.label1 = new System.Windows.Forms.Label();
            this.activations = new System.Windows.Forms.Label();
            this.txt_active = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Slots = new System.Windows.Forms.Label();
            this.txt_slots = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tslots = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Soldout = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Activated packs:";
            // 
            // activations
            // 
            this.activations.AutoSize = true;
            this.activations.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activations.Location = new System.Drawing.Point(200, 24);
            this.activations.Name = "activations";
            this.activations.TabIndex = 1;
            this.activations.Text = "0";
            // 
            // txt_active
            // 
            this.txt_active.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_active.Location = new System.Drawing.Point(200, 21);
            this.txt_active.Name = "txt_active";
            this.txt_active.Size = new System.Drawing.Size(100, 26);
            this.txt_active.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 64);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Empty slots:";
            // 
            // Slots
            // 
            this.Slots.AutoSize = true;
            this.Slots.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Slots.Location = new System.Drawing.Point(200, 64);
            this.Slots.Name = "Slots";
            this.Slots.TabIndex = 4;
            this.Slots.Text = "0";
            // 
            // txt_slots
            // 
            this.txt_slots.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_slots.Location = new System.Drawing.Point(200, 61);
            this.txt_slots.Name = "txt_slots";
            this.txt_slots.Size = new System.Drawing.Size(100, 26);
            this.txt_slots.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(24, 104);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "Total slots:";
            // 
            // tslots
            // 
            this.tslots.AutoSize = true;
            this.tslots.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslots.Location = new System.Drawing.Point(200, 104);
            this.tslots.Name = "tslots";
            this.tslots.TabIndex = 7;
            this.tslots.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(24, 144);
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            this.label4.Text = "Sold out packs:";
            // 
            // Soldout
            // 
            this.Soldout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Soldout.Location = new System.Drawing.Point(28, 170);
            this.Soldout.Multiline = true;
            this.Soldout.Name = "Soldout";
            this.Soldout.ReadOnly = true;
            this.Soldout.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Soldout.Size = new System.Drawing.Size(456, 150);
            this.Soldout.TabIndex = 9;
            this.Soldout.TabStop = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(218, 336);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(130, 38);
            this.button2.TabIndex = 10;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Highlight;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(354, 336);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 38);
            this.button1.TabIndex = 11;
            this.button1.Text = "Confirm";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // Scancheck
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(512, 390);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.Soldout);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tslots);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_slots);
            this.Controls.Add(this.Slots);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_active);
            this.Controls.Add(this.activations);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Scancheck";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Confirm Activated Packs and Empty Slots";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label activations;
        public System.Windows.Forms.TextBox txt_active;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label Slots;
        public System.Windows.Forms.TextBox txt_slots;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label tslots;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox Soldout;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button1;
    }
}
