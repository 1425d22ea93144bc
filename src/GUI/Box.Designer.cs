using System;
using System.Windows.Forms;
using System.Drawing;

namespace GUI
{
    partial class Box
    {
        private System.ComponentModel.IContainer components = null;

        public Label label2;
        public Label l_id;
        public Label l_name;
        public Label l_pack;
        public Label l_price;
        public Label l_box;
        public Label l_pos;
        private ContextMenuStrip contextMenuStrip2;
        public ToolStripMenuItem Remove;
        public ToolStripMenuItem discontinue;
        public ToolStripMenuItem history;
        public Label l_stats;
        public ToolStripMenuItem canceldis;
        public ToolStripMenuItem Stop;
        public Button btn_switch;
        public Button btn_change;
        public ToolStripMenuItem Backward;
        public ToolStripMenuItem Autopos;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new Label();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.history = new ToolStripMenuItem();
            this.Remove = new ToolStripMenuItem();
            this.discontinue = new ToolStripMenuItem();
            this.canceldis = new ToolStripMenuItem();
            this.Stop = new ToolStripMenuItem();
            this.Backward = new ToolStripMenuItem();
            this.Autopos = new ToolStripMenuItem();
            this.l_id = new Label();
            this.l_name = new Label();
            this.l_pack = new Label();
            this.l_price = new Label();
            this.l_box = new Label();
            this.l_pos = new Label();
            this.l_stats = new Label();
            this.btn_switch = new Button();
            this.btn_change = new Button();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ContextMenuStrip = this.contextMenuStrip2;
            this.label2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = SystemColors.ControlDarkDark;
            this.label2.Location = new Point(195, 108);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 24);
            this.label2.TabIndex = 15;
            this.label2.Text = "-";
            this.label2.Visible = false;
            this.label2.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.label2.Click += new EventHandler(this.l_pos_Click);
            this.label2.MouseEnter += new EventHandler(this.Box_MouseEnter);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.BackColor = Color.White;
            this.contextMenuStrip2.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.history,
            this.Remove,
            this.discontinue,
            this.canceldis,
            this.Stop,
            this.Backward,
            this.Autopos});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new Size(228, 186);
            this.contextMenuStrip2.MouseEnter += new EventHandler(this.Box_MouseEnter);
            this.contextMenuStrip2.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.contextMenuStrip2.Click += new EventHandler(this.l_pos_Click);
            // 
            // history
            // 
            this.history.Name = "history";
            this.history.Size = new Size(227, 26);
            this.history.Text = "History";
            this.history.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.history.MouseEnter += new EventHandler(this.Box_MouseEnter);
            this.history.Click += new EventHandler(this.l_pos_Click);
            // 
            // Remove
            // 
            this.Remove.Name = "Remove";
            this.Remove.Size = new Size(227, 26);
            this.Remove.Text = "Remove";
            this.Remove.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.Remove.MouseEnter += new EventHandler(this.Box_MouseEnter);
            this.Remove.Click += new EventHandler(this.l_pos_Click);
            // 
            // discontinue
            // 
            this.discontinue.Name = "discontinue";
            this.discontinue.Size = new Size(227, 26);
            this.discontinue.Text = "Discontinue";
            this.discontinue.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.discontinue.MouseEnter += new EventHandler(this.Box_MouseEnter);
            this.discontinue.Click += new EventHandler(this.l_pos_Click);
            // 
            // canceldis
            // 
            this.canceldis.Name = "canceldis";
            this.canceldis.Size = new Size(227, 26);
            this.canceldis.Text = "Cancel Discontinue";
            this.canceldis.Visible = false;
            this.canceldis.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.canceldis.MouseEnter += new EventHandler(this.Box_MouseEnter);
            this.canceldis.Click += new EventHandler(this.l_pos_Click);
            // 
            // Stop
            // 
            this.Stop.Name = "Stop";
            this.Stop.Size = new Size(227, 26);
            this.Stop.Text = "Stop";
            // 
            // Backward
            // 
            this.Backward.Name = "Backward";
            this.Backward.Size = new Size(227, 26);
            this.Backward.Text = "Backward";
            this.Backward.Visible = false;
            // 
            // Autopos
            // 
            this.Autopos.Name = "Autopos";
            this.Autopos.Size = new Size(227, 26);
            this.Autopos.Text = "Auto Fix Position";
            this.Autopos.Visible = false;
            // 
            // l_id
            // 
            this.l_id.AutoSize = true;
            this.l_id.ContextMenuStrip = this.contextMenuStrip2;
            this.l_id.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_id.ForeColor = SystemColors.ControlDarkDark;
            this.l_id.Location = new Point(130, 108);
            this.l_id.Name = "l_id";
            this.l_id.Size = new Size(45, 24);
            this.l_id.TabIndex = 14;
            this.l_id.Text = "-----";
            this.l_id.Visible = false;
            this.l_id.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.l_id.Click += new EventHandler(this.l_pos_Click);
            this.l_id.MouseEnter += new EventHandler(this.Box_MouseEnter);
            // 
            // l_name
            // 
            this.l_name.AutoSize = true;
            this.l_name.ContextMenuStrip = this.contextMenuStrip2;
            this.l_name.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_name.ForeColor = Color.FromArgb(64, 64, 64);
            this.l_name.Location = new Point(122, 24);
            this.l_name.Name = "l_name";
            this.l_name.Size = new Size(0, 33);
            this.l_name.TabIndex = 16;
            this.l_name.Visible = false;
            this.l_name.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.l_name.Click += new EventHandler(this.l_pos_Click);
            this.l_name.MouseEnter += new EventHandler(this.Box_MouseEnter);
            // 
            // l_pack
            // 
            this.l_pack.AutoSize = true;
            this.l_pack.BackColor = Color.Transparent;
            this.l_pack.ContextMenuStrip = this.contextMenuStrip2;
            this.l_pack.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_pack.ForeColor = SystemColors.ControlDarkDark;
            this.l_pack.Location = new Point(212, 108);
            this.l_pack.Name = "l_pack";
            this.l_pack.Size = new Size(59, 24);
            this.l_pack.TabIndex = 13;
            this.l_pack.Text = "-------";
            this.l_pack.Visible = false;
            this.l_pack.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.l_pack.Click += new EventHandler(this.l_pos_Click);
            this.l_pack.MouseEnter += new EventHandler(this.Box_MouseEnter);
            // 
            // l_price
            // 
            this.l_price.AutoSize = true;
            this.l_price.BackColor = Color.Transparent;
            this.l_price.ContextMenuStrip = this.contextMenuStrip2;
            this.l_price.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_price.ForeColor = Color.Green;
            this.l_price.Location = new Point(4, 2);
            this.l_price.Name = "l_price";
            this.l_price.Size = new Size(0, 24);
            this.l_price.TabIndex = 11;
            this.l_price.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.l_price.DoubleClick += new EventHandler(this.Box_DoubleClick);
            this.l_price.Click += new EventHandler(this.l_pos_Click);
            this.l_price.MouseEnter += new EventHandler(this.Box_MouseEnter);
            // 
            // l_box
            // 
            this.l_box.AutoSize = true;
            this.l_box.BackColor = Color.Transparent;
            this.l_box.Font = new Font("Microsoft Sans Serif", 42F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_box.Location = new Point(1, 15);
            this.l_box.Name = "l_box";
            this.l_box.Size = new Size(88, 64);
            this.l_box.TabIndex = 17;
            this.l_box.Text = "---";
            this.l_box.TextChanged += new EventHandler(this.l_box_TextChanged);
            this.l_box.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.l_box.Click += new EventHandler(this.Box_DoubleClick);
            this.l_box.MouseEnter += new EventHandler(this.Box_MouseEnter);
            // 
            // l_pos
            // 
            this.l_pos.AutoSize = true;
            this.l_pos.BackColor = Color.Transparent;
            this.l_pos.ContextMenuStrip = this.contextMenuStrip2;
            this.l_pos.Font = new Font("Microsoft Sans Serif", 30F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_pos.ForeColor = SystemColors.HotTrack;
            this.l_pos.Location = new Point(27, 95);
            this.l_pos.Name = "l_pos";
            this.l_pos.Size = new Size(62, 46);
            this.l_pos.TabIndex = 18;
            this.l_pos.Text = "---";
            this.l_pos.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.l_pos.Click += new EventHandler(this.l_pos_Click);
            this.l_pos.MouseEnter += new EventHandler(this.Box_MouseEnter);
            // 
            // l_stats
            // 
            this.l_stats.AutoSize = true;
            this.l_stats.BackColor = Color.Transparent;
            this.l_stats.ContextMenuStrip = this.contextMenuStrip2;
            this.l_stats.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_stats.ForeColor = SystemColors.ControlDarkDark;
            this.l_stats.Location = new Point(8, 71);
            this.l_stats.Name = "l_stats";
            this.l_stats.Size = new Size(94, 24);
            this.l_stats.TabIndex = 19;
            this.l_stats.Text = "------------";
            this.l_stats.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.l_stats.Click += new EventHandler(this.l_pos_Click);
            this.l_stats.MouseEnter += new EventHandler(this.Box_MouseEnter);
            // 
            // btn_switch
            // 
            this.btn_switch.BackColor = SystemColors.Highlight;
            this.btn_switch.FlatAppearance.MouseDownBackColor = Color.Green;
            this.btn_switch.FlatAppearance.MouseOverBackColor = Color.FromArgb(64, 64, 64);
            this.btn_switch.FlatStyle = FlatStyle.Flat;
            this.btn_switch.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_switch.ForeColor = Color.White;
            this.btn_switch.Location = new Point(109, 35);
            this.btn_switch.Name = "btn_switch";
            this.btn_switch.Size = new Size(133, 74);
            this.btn_switch.TabIndex = 20;
            this.btn_switch.Text = "Switch";
            this.btn_switch.UseVisualStyleBackColor = false;
            this.btn_switch.Visible = false;
            this.btn_switch.MouseLeave += new EventHandler(this.btn_change_Leave);
            this.btn_switch.Click += new EventHandler(this.btn_switch_Click);
            // 
            // btn_change
            // 
            this.btn_change.BackColor = SystemColors.Highlight;
            this.btn_change.FlatAppearance.MouseDownBackColor = Color.Green;
            this.btn_change.FlatAppearance.MouseOverBackColor = Color.FromArgb(64, 64, 64);
            this.btn_change.FlatStyle = FlatStyle.Flat;
            this.btn_change.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_change.ForeColor = Color.White;
            this.btn_change.Location = new Point(242, 35);
            this.btn_change.Name = "btn_change";
            this.btn_change.Size = new Size(133, 74);
            this.btn_change.TabIndex = 21;
            this.btn_change.Text = "Change";
            this.btn_change.UseVisualStyleBackColor = false;
            this.btn_change.Visible = false;
            // 
            // Box
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.ContextMenuStrip = this.contextMenuStrip2;
            this.Controls.Add(this.btn_change);
            this.Controls.Add(this.btn_switch);
            this.Controls.Add(this.l_stats);
            this.Controls.Add(this.l_price);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.l_pos);
            this.Controls.Add(this.l_id);
            this.Controls.Add(this.l_name);
            this.Controls.Add(this.l_pack);
            this.Controls.Add(this.l_box);
            this.DoubleBuffered = true;
            this.Name = "Box";
            this.Size = new Size(378, 141);
            this.Load += new EventHandler(this.Box_Load);
            this.DoubleClick += new EventHandler(this.Box_DoubleClick);
            this.MouseLeave += new EventHandler(this.Box_MouseLeave);
            this.Click += new EventHandler(this.l_pos_Click);
            this.Resize += new EventHandler(this.Box_Load);
            this.MouseEnter += new EventHandler(this.Box_MouseEnter);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
