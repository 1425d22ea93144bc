/*
 * Dialog for renumbering the box column of a ticket list that the caller fills into
 * ticketcollection and reads back after OK. The first tab edits one row at a time through a
 * Boxsort dialog. The second builds a list of empty box numbers with the > and < buttons, then Set
 * renumbers every row in list order while skipping those numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    public class Editallboxes : Form
    {
        /// <summary>
        /// Handed to each Boxsort dialog opened from the list; nothing else here reads minBox or
        /// maxBox.
        /// </summary>
        public int minBox;

        public int maxBox;

        private Button button1;

        private Button button2;

        /// <summary>
        /// Column 0 holds the box number and column 1 the ticket name; both handlers below read or
        /// overwrite these subitems.
        /// </summary>
        public ListView ticketcollection;

        private ColumnHeader Box;

        private ColumnHeader TName;

        private ColumnHeader Packnumber;

        private Label label1;

        private Button button3;

        private ListBox lbox_emptybox;

        private TabControl tabControl1;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private Button button4;

        private Button button5;

        public NumericUpDown nbox_boxnumber;

        private Label label3;

        private Label label2;

        private Label l_count;

        private Container components = null;

        public Editallboxes()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.ticketcollection = new ListView();
            this.Box = new ColumnHeader("(none)");
            this.TName = new ColumnHeader();
            this.Packnumber = new ColumnHeader();
            this.label1 = new Label();
            this.nbox_boxnumber = new NumericUpDown();
            this.button3 = new Button();
            this.lbox_emptybox = new ListBox();
            this.button4 = new Button();
            this.button5 = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.label3 = new Label();
            this.label2 = new Label();
            this.l_count = new Label();
            ((ISupportInitialize)this.nbox_boxnumber).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            base.SuspendLayout();
            this.button1.BackColor = SystemColors.Highlight;
            this.button1.BackgroundImageLayout = ImageLayout.Stretch;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(530, 311);
            this.button1.Margin = new Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(107, 49);
            this.button1.TabIndex = 1;
            this.button1.Text = "Apply";
            this.button1.UseVisualStyleBackColor = false;
            this.button2.BackColor = Color.FromArgb(255, 128, 128);
            this.button2.BackgroundImageLayout = ImageLayout.Stretch;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 192, 0);
            this.button2.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(419, 311);
            this.button2.Margin = new Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new Size(107, 49);
            this.button2.TabIndex = 2;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = false;
            ColumnHeader[] columnHeaders = new ColumnHeader[3];
            columnHeaders[0] = this.Box;
            columnHeaders[1] = this.TName;
            columnHeaders[2] = this.Packnumber;
            this.ticketcollection.Columns.AddRange(columnHeaders);
            this.ticketcollection.Dock = DockStyle.Fill;
            this.ticketcollection.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ticketcollection.FullRowSelect = true;
            this.ticketcollection.GridLines = true;
            this.ticketcollection.Location = new Point(3, 3);
            this.ticketcollection.Margin = new Padding(2);
            this.ticketcollection.Name = "ticketcollection";
            this.ticketcollection.Size = new Size(614, 258);
            this.ticketcollection.TabIndex = 3;
            this.ticketcollection.UseCompatibleStateImageBehavior = false;
            this.ticketcollection.View = View.Details;
            this.ticketcollection.SelectedIndexChanged += new EventHandler(this.ticketcollection_SelectedIndexChanged);
            this.Box.Text = "Box";
            this.Box.Width = 80;
            this.TName.Text = "Name";
            this.TName.Width = 175;
            this.Packnumber.Text = "Packnumber";
            this.Packnumber.Width = 140;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(6, 45);
            this.label1.Name = "label1";
            this.label1.Size = new Size(165, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Select empty boxes";
            this.nbox_boxnumber.Font = new Font("Microsoft Sans Serif", 36f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nbox_boxnumber.Location = new Point(187, 28);
            this.nbox_boxnumber.Maximum = new decimal(new int[]
            {
                175,
                0,
                0,
                0
            });
            this.nbox_boxnumber.Minimum = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.nbox_boxnumber.Name = "nbox_boxnumber";
            this.nbox_boxnumber.Size = new Size(104, 62);
            this.nbox_boxnumber.TabIndex = 5;
            this.nbox_boxnumber.Value = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.nbox_boxnumber.KeyPress += new KeyPressEventHandler(this.nbox_boxnumber_KeyPress);
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button3.Location = new Point(319, 16);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 40);
            this.button3.TabIndex = 6;
            this.button3.Text = ">";
            this.button3.TextAlign = ContentAlignment.TopCenter;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.lbox_emptybox.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbox_emptybox.FormattingEnabled = true;
            this.lbox_emptybox.ItemHeight = 31;
            this.lbox_emptybox.Location = new Point(452, 6);
            this.lbox_emptybox.Name = "lbox_emptybox";
            this.lbox_emptybox.Size = new Size(162, 252);
            this.lbox_emptybox.TabIndex = 7;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button4.Location = new Point(284, 204);
            this.button4.Name = "button4";
            this.button4.Size = new Size(162, 54);
            this.button4.TabIndex = 8;
            this.button4.Text = "Set";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button5.Location = new Point(319, 75);
            this.button5.Name = "button5";
            this.button5.Size = new Size(75, 40);
            this.button5.TabIndex = 9;
            this.button5.Text = "<";
            this.button5.TextAlign = ContentAlignment.TopCenter;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.tabControl1.Appearance = TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tabControl1.Location = new Point(9, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(628, 300);
            this.tabControl1.TabIndex = 10;
            this.tabPage1.Controls.Add(this.ticketcollection);
            this.tabPage1.Location = new Point(4, 32);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(620, 264);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Current Boxes";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.l_count);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.lbox_emptybox);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.button5);
            this.tabPage2.Controls.Add(this.nbox_boxnumber);
            this.tabPage2.Controls.Add(this.button3);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Location = new Point(4, 32);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(620, 264);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Reset boxes";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(21, 155);
            this.label3.Name = "label3";
            this.label3.Size = new Size(194, 64);
            this.label3.TabIndex = 11;
            this.label3.Text = "This option will only work if\r\n\"End Shift\" scan was done in\r\nbox order.  Otherwise, all tickets\r\nwill be assign to wrong boxes.";
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(75, 124);
            this.label2.Name = "label2";
            this.label2.Size = new Size(68, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "Warning";
            this.l_count.AutoSize = true;
            this.l_count.Location = new Point(329, 152);
            this.l_count.Name = "l_count";
            this.l_count.Size = new Size(18, 20);
            this.l_count.TabIndex = 12;
            this.l_count.Text = "0";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 0, 64);
            base.CancelButton = this.button2;
            base.ClientSize = new Size(643, 365);
            base.Controls.Add(this.tabControl1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Location = new Point(4, 22);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "Editallboxes";
            this.Padding = new Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit boxes";
            base.TopMost = true;
            base.Load += new EventHandler(this.Editallboxes_Load);
            ((ISupportInitialize)this.nbox_boxnumber).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Adds the spinner's decimal value only if it is not already listed, then refreshes the
        /// count label.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!this.lbox_emptybox.Items.Contains(this.nbox_boxnumber.Value))
            {
                this.lbox_emptybox.Items.Add(this.nbox_boxnumber.Value);
                this.l_count.Text = this.lbox_emptybox.Items.Count.ToString();
            }
            this.nbox_boxnumber.Focus();
        }

        /// <summary>
        /// With nothing selected SelectedIndex is -1, so RemoveAt throws and the empty catch makes
        /// the click do nothing.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                this.lbox_emptybox.Items.RemoveAt(this.lbox_emptybox.SelectedIndex);
                this.l_count.Text = this.lbox_emptybox.Items.Count.ToString();
                this.nbox_boxnumber.Focus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tells whether box j is marked empty by parsing each list item's text as an integer and
        /// comparing.
        /// </summary>
        private bool same(int j)
        {
            bool result = false;
            int i = 0;
            if (i < this.lbox_emptybox.Items.Count)
            {
                do
                {
                    if (System.Convert.ToInt32(this.lbox_emptybox.Items[i].ToString()) == j)
                    {
                        result = true;
                        break;
                    }
                    i++;
                }
                while (i < this.lbox_emptybox.Items.Count);
            }
            return result;
        }

        /// <summary>
        /// Numbers rows from 1 upward in list order, skipping marked numbers. Example: empty {2,3}
        /// and four rows gives 1, 4, 5, 6.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            bool isEmpty = true;
            if (MessageBox.Show("You are about re-set all box numbers in your shift with\ndefined empty slots, Continue?", "Caution", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                int i = 1;
                int packIndex = 0;
                if (packIndex < this.ticketcollection.Items.Count)
                {
                    do
                    {
                        if (this.same(i) == isEmpty)
                        {
                            do
                            {
                                i++;
                            }
                            while (this.same(i) == isEmpty);
                        }
                        this.ticketcollection.Items[packIndex].SubItems[0].Text = i.ToString();
                        i++;
                        packIndex++;
                    }
                    while (packIndex < this.ticketcollection.Items.Count);
                }
            }
        }

        private void Editallboxes_Load(object sender, EventArgs e)
        {
            this.lbox_emptybox.Items.Clear();
        }

        /// <summary>
        /// Opens Boxsort for the first selected row only, because of the break, and writes the box
        /// text back on OK.
        /// </summary>
        private void ticketcollection_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boxsort boxsort = new Boxsort();
            foreach (ListViewItem listViewItem in this.ticketcollection.SelectedItems)
            {
                boxsort.minBox = this.minBox;
                boxsort.maxBox = this.maxBox;
                boxsort.BOX.Text = listViewItem.SubItems[0].Text;
                boxsort.l_Ticketname.Text = listViewItem.SubItems[1].Text;
                if (boxsort.ShowDialog() == DialogResult.OK)
                {
                    this.ticketcollection.Items[listViewItem.Index].SubItems[0].Text = boxsort.BOX.Text;
                }
                break;
            }
            boxsort.Close();
        }

        /// <summary>
        /// Enter (char 13) acts like the &gt; button, so box numbers can be typed and added by
        /// keyboard.
        /// </summary>
        private void nbox_boxnumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals(Convert.ToChar(13)))
            {
                this.button3.PerformClick();
                this.nbox_boxnumber.Focus();
            }
        }
    }
}
