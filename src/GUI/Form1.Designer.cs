using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using cliext;

namespace GUI
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();

            // The tile area is redrawn whenever tiles are added or removed, so it is buffered.
            SetDoubleBuffered(p_shiftview);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.signInToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.startShiftToolStripMenuItem = new ToolStripMenuItem();
            this.endShiftToolStripMenuItem = new ToolStripMenuItem();
            this.ChangeShiftNumber = new ToolStripMenuItem();
            this.resetToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.inventoryToolStripMenuItem = new ToolStripMenuItem();
            this.updataToolStripMenuItem = new ToolStripMenuItem();
            this.statusToolStripMenuItem = new ToolStripMenuItem();
            this.tsmi_AddTicket = new ToolStripMenuItem();
            this.manualBarcodeEntryToolStripMenuItem = new ToolStripMenuItem();
            this.tsmi_box = new ToolStripMenuItem();
            this.editBoxToolStripMenuItem = new ToolStripMenuItem();
            this.editActivatedBoxToolStripMenuItem = new ToolStripMenuItem();
            this.viewDiscontinuedActivePacksToolStripMenuItem = new ToolStripMenuItem();
            this.clearDiscontinuedToolStripMenuItem = new ToolStripMenuItem();
            this.reportsToolStripMenuItem = new ToolStripMenuItem();
            this.shiftActiveToolStripMenuItem = new ToolStripMenuItem();
            this.testReportToolStripMenuItem = new ToolStripMenuItem();
            this.dayReportToolStripMenuItem = new ToolStripMenuItem();
            this.restDayReportToolStripMenuItem = new ToolStripMenuItem();
            this.DailyTotals = new ToolStripMenuItem();
            this.bestSellingPacksToolStripMenuItem = new ToolStripMenuItem();
            this.resetOnlineTotalToolStripMenuItem = new ToolStripMenuItem();
            this.modifyToolStripMenuItem = new ToolStripMenuItem();
            this.systemToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.howToToolStripMenuItem = new ToolStripMenuItem();
            this.UltraViewer = new ToolStripMenuItem();
            this.eMailToolStripMenuItem = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.button9 = new Button();
            this.richTextBox1 = new RichTextBox();
            this.progressBar1 = new ProgressBar();
            this.textBox1 = new TextBox();
            this.l_count = new Label();
            this.panel2 = new Panel();
            this.button4 = new Button();
            this.button2 = new Button();
            this.tableLayoutPanel10 = new DoubleBufferTableFlowPanel();
            this.updateinventory = new Button();
            this.button11 = new Button();
            this.button12 = new Button();
            this.button13 = new Button();
            this.button25 = new Button();
            this.button24 = new Button();
            this.button31 = new Button();
            this.btn_extended = new Button();
            this.button8 = new Button();
            this.button10 = new Button();
            this.pictureBox1 = new PictureBox();
            this.label18 = new Label();
            this.pictureBox2 = new PictureBox();
            this.label19 = new Label();
            this.pictureBox3 = new PictureBox();
            this.label20 = new Label();
            this.richTextBox3 = new RichTextBox();
            this.webBrowser1 = new WebBrowser();
            this.label16 = new Label();
            this.playlist = new ListBox();
            this.p_Central = new Panel();
            this.panel5 = new Panel();
            this.tlp_central = new DoubleBufferedTableLayoutPanel();
            this.p_shiftview = new FlowLayoutPanel();
            this.richTextBox2 = new DoubleBufferRichBox();
            this.showbox = new DoubleBufferPanel();
            this.toolTip1 = new ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.timer10 = new System.Windows.Forms.Timer(this.components);
            this.timer11 = new System.Windows.Forms.Timer(this.components);
            this.timer12 = new System.Windows.Forms.Timer(this.components);
            this.timer13 = new System.Windows.Forms.Timer(this.components);
            this.timer14 = new System.Windows.Forms.Timer(this.components);
            this.timer16 = new System.Windows.Forms.Timer(this.components);
            this.timer17 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox3).BeginInit();
            this.p_Central.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tlp_central.SuspendLayout();
            this.p_shiftview.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.inventoryToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.modifyToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1264, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.signInToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.resetToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(45, 24);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // signInToolStripMenuItem
            // 
            this.signInToolStripMenuItem.Name = "signInToolStripMenuItem";
            this.signInToolStripMenuItem.Size = new Size(220, 24);
            this.signInToolStripMenuItem.Text = "Sign in";
            this.signInToolStripMenuItem.Click += new EventHandler(this.signInToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.startShiftToolStripMenuItem,
            this.endShiftToolStripMenuItem,
            this.ChangeShiftNumber});
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new Size(220, 24);
            this.saveToolStripMenuItem.Text = "Shift";
            // 
            // startShiftToolStripMenuItem
            // 
            this.startShiftToolStripMenuItem.Name = "startShiftToolStripMenuItem";
            this.startShiftToolStripMenuItem.Size = new Size(240, 24);
            this.startShiftToolStripMenuItem.Text = "Start Shift";
            this.startShiftToolStripMenuItem.Click += new EventHandler(this.startShiftToolStripMenuItem_Click);
            // 
            // endShiftToolStripMenuItem
            // 
            this.endShiftToolStripMenuItem.Name = "endShiftToolStripMenuItem";
            this.endShiftToolStripMenuItem.Size = new Size(240, 24);
            this.endShiftToolStripMenuItem.Text = "End Shift";
            this.endShiftToolStripMenuItem.Click += new EventHandler(this.endShiftToolStripMenuItem_Click);
            // 
            // ChangeShiftNumber
            // 
            this.ChangeShiftNumber.Name = "ChangeShiftNumber";
            this.ChangeShiftNumber.Size = new Size(240, 24);
            this.ChangeShiftNumber.Text = "Change Shift Number";
            this.ChangeShiftNumber.Click += new EventHandler(this.ChangeShiftNumber_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new Size(220, 24);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(220, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // inventoryToolStripMenuItem
            // 
            this.inventoryToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.updataToolStripMenuItem,
            this.statusToolStripMenuItem,
            this.tsmi_AddTicket,
            this.tsmi_box,
            this.viewDiscontinuedActivePacksToolStripMenuItem,
            this.clearDiscontinuedToolStripMenuItem});
            this.inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
            this.inventoryToolStripMenuItem.Size = new Size(88, 24);
            this.inventoryToolStripMenuItem.Text = "&Inventory";
            // 
            // updataToolStripMenuItem
            // 
            this.updataToolStripMenuItem.Name = "updataToolStripMenuItem";
            this.updataToolStripMenuItem.Size = new Size(280, 24);
            this.updataToolStripMenuItem.Text = "Update Inventory";
            this.updataToolStripMenuItem.Click += new EventHandler(this.updataToolStripMenuItem_Click);
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            this.statusToolStripMenuItem.Size = new Size(280, 24);
            this.statusToolStripMenuItem.Text = "Inventory Status";
            this.statusToolStripMenuItem.Click += new EventHandler(this.statusToolStripMenuItem_Click);
            // 
            // tsmi_AddTicket
            // 
            this.tsmi_AddTicket.DropDownItems.AddRange(new ToolStripItem[] {
            this.manualBarcodeEntryToolStripMenuItem});
            this.tsmi_AddTicket.Enabled = false;
            this.tsmi_AddTicket.Name = "tsmi_AddTicket";
            this.tsmi_AddTicket.Size = new Size(280, 24);
            this.tsmi_AddTicket.Text = "Add Ticket";
            // 
            // manualBarcodeEntryToolStripMenuItem
            // 
            this.manualBarcodeEntryToolStripMenuItem.Name = "manualBarcodeEntryToolStripMenuItem";
            this.manualBarcodeEntryToolStripMenuItem.Size = new Size(250, 24);
            this.manualBarcodeEntryToolStripMenuItem.Text = "Manual Barcode Entry";
            this.manualBarcodeEntryToolStripMenuItem.Click += new EventHandler(this.manualBarcodeEntryToolStripMenuItem_Click);
            // 
            // tsmi_box
            // 
            this.tsmi_box.DropDownItems.AddRange(new ToolStripItem[] {
            this.editBoxToolStripMenuItem,
            this.editActivatedBoxToolStripMenuItem});
            this.tsmi_box.Name = "tsmi_box";
            this.tsmi_box.Size = new Size(280, 24);
            this.tsmi_box.Text = "Box #";
            // 
            // editBoxToolStripMenuItem
            // 
            this.editBoxToolStripMenuItem.Enabled = false;
            this.editBoxToolStripMenuItem.Name = "editBoxToolStripMenuItem";
            this.editBoxToolStripMenuItem.Size = new Size(250, 24);
            this.editBoxToolStripMenuItem.Text = "Edit Boxes";
            this.editBoxToolStripMenuItem.Click += new EventHandler(this.editBoxToolStripMenuItem_Click);
            // 
            // editActivatedBoxToolStripMenuItem
            // 
            this.editActivatedBoxToolStripMenuItem.Enabled = false;
            this.editActivatedBoxToolStripMenuItem.Name = "editActivatedBoxToolStripMenuItem";
            this.editActivatedBoxToolStripMenuItem.Size = new Size(250, 24);
            this.editActivatedBoxToolStripMenuItem.Text = "Edit Activated Boxes";
            this.editActivatedBoxToolStripMenuItem.Click += new EventHandler(this.editBoxToolStripMenuItem_Click);
            // 
            // viewDiscontinuedActivePacksToolStripMenuItem
            // 
            this.viewDiscontinuedActivePacksToolStripMenuItem.Name = "viewDiscontinuedActivePacksToolStripMenuItem";
            this.viewDiscontinuedActivePacksToolStripMenuItem.Size = new Size(280, 24);
            this.viewDiscontinuedActivePacksToolStripMenuItem.Text = "View Discontinued Active Packs";
            this.viewDiscontinuedActivePacksToolStripMenuItem.Click += new EventHandler(this.viewDiscontinuedActivePacksToolStripMenuItem_Click);
            // 
            // clearDiscontinuedToolStripMenuItem
            // 
            this.clearDiscontinuedToolStripMenuItem.Name = "clearDiscontinuedToolStripMenuItem";
            this.clearDiscontinuedToolStripMenuItem.Size = new Size(280, 24);
            this.clearDiscontinuedToolStripMenuItem.Text = "Clear Discontinued Packs";
            this.clearDiscontinuedToolStripMenuItem.Click += new EventHandler(this.clearDiscontinuedToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.shiftActiveToolStripMenuItem,
            this.testReportToolStripMenuItem,
            this.dayReportToolStripMenuItem,
            this.restDayReportToolStripMenuItem,
            this.DailyTotals,
            this.bestSellingPacksToolStripMenuItem,
            this.resetOnlineTotalToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new Size(77, 24);
            this.reportsToolStripMenuItem.Text = "&Reports";
            // 
            // shiftActiveToolStripMenuItem
            // 
            this.shiftActiveToolStripMenuItem.Name = "shiftActiveToolStripMenuItem";
            this.shiftActiveToolStripMenuItem.Size = new Size(250, 24);
            this.shiftActiveToolStripMenuItem.Text = "Today's Activations";
            this.shiftActiveToolStripMenuItem.Click += new EventHandler(this.shiftActiveToolStripMenuItem_Click);
            // 
            // testReportToolStripMenuItem
            // 
            this.testReportToolStripMenuItem.Name = "testReportToolStripMenuItem";
            this.testReportToolStripMenuItem.Size = new Size(250, 24);
            this.testReportToolStripMenuItem.Text = "So Far Report";
            this.testReportToolStripMenuItem.Click += (sender, e) => this.TestCalculate();
            // 
            // dayReportToolStripMenuItem
            // 
            this.dayReportToolStripMenuItem.Name = "dayReportToolStripMenuItem";
            this.dayReportToolStripMenuItem.Size = new Size(250, 24);
            this.dayReportToolStripMenuItem.Text = "Day Report";
            this.dayReportToolStripMenuItem.Click += (sender, e) => this.dayReport();
            // 
            // restDayReportToolStripMenuItem
            // 
            this.restDayReportToolStripMenuItem.Name = "restDayReportToolStripMenuItem";
            this.restDayReportToolStripMenuItem.Size = new Size(250, 24);
            this.restDayReportToolStripMenuItem.Text = "Reset Day Report";
            this.restDayReportToolStripMenuItem.Click += new EventHandler(this.restDayReportToolStripMenuItem_Click);
            // 
            // DailyTotals
            // 
            this.DailyTotals.Enabled = false;
            this.DailyTotals.Name = "DailyTotals";
            this.DailyTotals.Size = new Size(250, 24);
            this.DailyTotals.Text = "Daily Totals";
            this.DailyTotals.Click += (sender, e) => this.viewdailytotals(1);
            // 
            // bestSellingPacksToolStripMenuItem
            // 
            this.bestSellingPacksToolStripMenuItem.Name = "bestSellingPacksToolStripMenuItem";
            this.bestSellingPacksToolStripMenuItem.Size = new Size(250, 24);
            this.bestSellingPacksToolStripMenuItem.Text = "Best Selling Packs";
            this.bestSellingPacksToolStripMenuItem.Click += new EventHandler(this.bestSellingPacksToolStripMenuItem_Click);
            // 
            // resetOnlineTotalToolStripMenuItem
            // 
            this.resetOnlineTotalToolStripMenuItem.Name = "resetOnlineTotalToolStripMenuItem";
            this.resetOnlineTotalToolStripMenuItem.Size = new Size(250, 24);
            this.resetOnlineTotalToolStripMenuItem.Text = "Reset Online Total";
            this.resetOnlineTotalToolStripMenuItem.Click += new EventHandler(this.resetOnlineTotalToolStripMenuItem_Click);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.systemToolStripMenuItem});
            this.modifyToolStripMenuItem.Enabled = false;
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Size = new Size(71, 24);
            this.modifyToolStripMenuItem.Text = "&Modify";
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.Enabled = false;
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new Size(200, 24);
            this.systemToolStripMenuItem.Text = "System";
            this.systemToolStripMenuItem.Click += new EventHandler(this.System_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.howToToolStripMenuItem,
            this.UltraViewer,
            this.eMailToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(53, 24);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // howToToolStripMenuItem
            // 
            this.howToToolStripMenuItem.Name = "howToToolStripMenuItem";
            this.howToToolStripMenuItem.Size = new Size(200, 24);
            this.howToToolStripMenuItem.Text = "How To";
            this.howToToolStripMenuItem.Click += new EventHandler(this.howToToolStripMenuItem_Click);
            // 
            // UltraViewer
            // 
            this.UltraViewer.Name = "UltraViewer";
            this.UltraViewer.Size = new Size(200, 24);
            this.UltraViewer.Text = "Remote Support";
            this.UltraViewer.Click += new EventHandler(this.UltraViewer_Click);
            // 
            // eMailToolStripMenuItem
            // 
            this.eMailToolStripMenuItem.Name = "eMailToolStripMenuItem";
            this.eMailToolStripMenuItem.Size = new Size(200, 24);
            this.eMailToolStripMenuItem.Text = "About";
            this.eMailToolStripMenuItem.Click += new EventHandler(this.eMailToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Gainsboro;
            this.panel1.Controls.Add(this.button9);
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.l_count);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tableLayoutPanel10);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.richTextBox3);
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.playlist);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(380, 957);
            this.panel1.TabIndex = 1;
            // 
            // button9
            // 
            this.button9.BackColor = Color.WhiteSmoke;
            this.button9.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button9.Location = new Point(5, 5);
            this.button9.Name = "button9";
            this.button9.Size = new Size(370, 55);
            this.button9.TabIndex = 1;
            this.button9.Text = "Current Shift : 1\nNOT LOGGED IN";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new EventHandler(this.startShiftToolStripMenuItem_Click);
            this.button9.MouseEnter += new EventHandler(this.button9_MouseEnter);
            this.button9.MouseLeave += new EventHandler(this.button9_MouseLeave);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.White;
            this.richTextBox1.Font = new Font("Calibri", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.richTextBox1.Location = new Point(5, 66);
            this.richTextBox1.Multiline = false;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new Size(370, 34);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new EventHandler(this.Scanner_input);
            this.richTextBox1.KeyPress += new KeyPressEventHandler(this.richTextBox1_KeyPress);
            this.richTextBox1.MouseClick += new MouseEventHandler(this.richTextBox1_MouseClick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(5, 104);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(370, 10);
            this.progressBar1.TabIndex = 2;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.WhiteSmoke;
            this.textBox1.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBox1.Location = new Point(5, 118);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(370, 150);
            this.textBox1.TabIndex = 3;
            this.textBox1.TabStop = false;
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.MouseDown += new MouseEventHandler(this.textBox1_MouseDown);
            this.textBox1.MouseUp += new MouseEventHandler(this.textBox1_MouseUp);
            // 
            // l_count
            // 
            this.l_count.BackColor = Color.Transparent;
            this.l_count.Font = new Font("Calibri", 48F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_count.Location = new Point(5, 272);
            this.l_count.Name = "l_count";
            this.l_count.Size = new Size(370, 120);
            this.l_count.TabIndex = 4;
            this.l_count.Text = "0";
            this.l_count.TextAlign = ContentAlignment.MiddleCenter;
            this.l_count.Click += new EventHandler(this.Count_Click);
            this.l_count.TextChanged += new EventHandler(this.Count_TextChanged);
            this.l_count.BackColorChanged += new EventHandler(this.Count_BackColorChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Location = new Point(5, 396);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(370, 56);
            this.panel2.TabIndex = 5;
            // 
            // button4
            // 
            this.button4.BackgroundImageLayout = ImageLayout.Stretch;
            this.button4.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button4.Location = new Point(0, 4);
            this.button4.Name = "button4";
            this.button4.Size = new Size(180, 48);
            this.button4.TabIndex = 0;
            this.button4.Text = "New Shift";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button4.MouseDown += new MouseEventHandler(this.button4_MouseDown);
            this.button4.MouseUp += new MouseEventHandler(this.button4_MouseUp);
            this.button4.MouseEnter += new EventHandler(this.button4_MouseEnter);
            this.button4.MouseLeave += new EventHandler(this.button4_MouseLeave);
            // 
            // button2
            // 
            this.button2.BackgroundImageLayout = ImageLayout.Stretch;
            this.button2.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button2.Location = new Point(185, 4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(180, 48);
            this.button2.TabIndex = 1;
            this.button2.Text = "End Shift";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button2.MouseDown += new MouseEventHandler(this.button2_MouseDown);
            this.button2.MouseUp += new MouseEventHandler(this.button2_MouseUp);
            this.button2.MouseEnter += new EventHandler(this.button2_MouseEnter);
            this.button2.MouseLeave += new EventHandler(this.button2_MouseLeave);
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel10.Controls.Add(this.updateinventory, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.button11, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.button12, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.button13, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.button25, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.button24, 1, 2);
            this.tableLayoutPanel10.Controls.Add(this.button31, 0, 3);
            this.tableLayoutPanel10.Controls.Add(this.btn_extended, 1, 3);
            this.tableLayoutPanel10.Controls.Add(this.button8, 0, 4);
            this.tableLayoutPanel10.Controls.Add(this.button10, 1, 4);
            this.tableLayoutPanel10.Location = new Point(5, 456);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 5;
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel10.Size = new Size(370, 300);
            this.tableLayoutPanel10.TabIndex = 6;
            // 
            // updateinventory
            // 
            this.updateinventory.BackgroundImageLayout = ImageLayout.Stretch;
            this.updateinventory.Dock = DockStyle.Fill;
            this.updateinventory.Enabled = false;
            this.updateinventory.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.updateinventory.Name = "updateinventory";
            this.updateinventory.TabIndex = 0;
            this.updateinventory.Text = "Update Inventory";
            this.updateinventory.UseVisualStyleBackColor = true;
            this.updateinventory.Click += new EventHandler(this.updataToolStripMenuItem_Click);
            this.updateinventory.MouseClick += new MouseEventHandler(this.updateinventory_MouseClick);
            this.updateinventory.MouseEnter += new EventHandler(this.updateinventory_MouseEnter);
            this.updateinventory.MouseLeave += new EventHandler(this.updateinventory_MouseLeave);
            // 
            // button11
            // 
            this.button11.BackgroundImageLayout = ImageLayout.Stretch;
            this.button11.Dock = DockStyle.Fill;
            this.button11.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button11.Name = "button11";
            this.button11.TabIndex = 1;
            this.button11.Text = "Reports";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += (sender, e) => this.viewdailytotals(0);
            this.button11.MouseClick += new MouseEventHandler(this.button11_MouseClick);
            this.button11.MouseDown += new MouseEventHandler(this.button11_MouseDown);
            this.button11.MouseEnter += new EventHandler(this.button11_MouseEnter);
            this.button11.MouseLeave += new EventHandler(this.button11_MouseLeave);
            // 
            // button12
            // 
            this.button12.BackgroundImageLayout = ImageLayout.Stretch;
            this.button12.Dock = DockStyle.Fill;
            this.button12.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button12.Name = "button12";
            this.button12.TabIndex = 2;
            this.button12.Text = "Inactive\n0";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new EventHandler(this.button12_Click);
            this.button12.MouseClick += new MouseEventHandler(this.button12_MouseClick);
            this.button12.MouseDown += new MouseEventHandler(this.button12_MouseDown);
            this.button12.MouseEnter += new EventHandler(this.button12_MouseEnter);
            this.button12.MouseLeave += new EventHandler(this.button12_MouseLeave);
            // 
            // button13
            // 
            this.button13.BackgroundImageLayout = ImageLayout.Stretch;
            this.button13.Dock = DockStyle.Fill;
            this.button13.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button13.Name = "button13";
            this.button13.TabIndex = 3;
            this.button13.Text = "Today\n0";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new EventHandler(this.shiftActiveToolStripMenuItem_Click);
            this.button13.MouseClick += new MouseEventHandler(this.button13_MouseClick);
            this.button13.MouseDown += new MouseEventHandler(this.button13_MouseDown);
            this.button13.MouseEnter += new EventHandler(this.button13_MouseEnter);
            this.button13.MouseLeave += new EventHandler(this.button13_MouseLeave);
            // 
            // button25
            // 
            this.button25.BackgroundImageLayout = ImageLayout.Stretch;
            this.button25.Dock = DockStyle.Fill;
            this.button25.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button25.Name = "button25";
            this.button25.TabIndex = 4;
            this.button25.Text = "This Week\n0";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += (sender, e) => this.showweeklyactivations();
            // 
            // button24
            // 
            this.button24.BackgroundImageLayout = ImageLayout.Stretch;
            this.button24.Dock = DockStyle.Fill;
            this.button24.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button24.Name = "button24";
            this.button24.TabIndex = 5;
            this.button24.Text = "This Month\n0";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += (sender, e) => this.showmonthlyactivations();
            // 
            // button31
            // 
            this.button31.Dock = DockStyle.Fill;
            this.button31.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button31.Name = "button31";
            this.button31.TabIndex = 6;
            this.button31.Text = "Manual Entry";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new EventHandler(this.manualBarcodeEntryToolStripMenuItem_Click);
            // 
            // btn_extended
            // 
            this.btn_extended.Dock = DockStyle.Fill;
            this.btn_extended.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_extended.Name = "btn_extended";
            this.btn_extended.TabIndex = 7;
            this.btn_extended.Text = "Extended";
            this.btn_extended.UseVisualStyleBackColor = true;
            this.btn_extended.Click += new EventHandler(this.btn_extended_Click);
            // 
            // button8
            // 
            this.button8.BackColor = Color.FromArgb(255, 128, 128);
            this.button8.Dock = DockStyle.Fill;
            this.button8.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button8.Name = "button8";
            this.button8.TabIndex = 8;
            this.button8.Text = "Reset";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new EventHandler(this.resetToolStripMenuItem_Click);
            this.button8.MouseEnter += new EventHandler(this.button8_MouseEnter);
            this.button8.MouseLeave += new EventHandler(this.button8_MouseLeave);
            // 
            // button10
            // 
            this.button10.BackColor = Color.FromArgb(255, 128, 128);
            this.button10.Dock = DockStyle.Fill;
            this.button10.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button10.Name = "button10";
            this.button10.TabIndex = 9;
            this.button10.Text = "Exit";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            this.button10.MouseClick += new MouseEventHandler(this.button10_MouseClick);
            this.button10.MouseEnter += new EventHandler(this.button10_MouseEnter);
            this.button10.MouseLeave += new EventHandler(this.button10_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.LightYellow;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(5, 762);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(20, 20);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // label18
            // 
            this.label18.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label18.Location = new Point(27, 764);
            this.label18.Name = "label18";
            this.label18.Size = new Size(96, 18);
            this.label18.TabIndex = 8;
            this.label18.Text = "7+ Days old";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.GreenYellow;
            this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox2.Location = new Point(128, 762);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(20, 20);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // label19
            // 
            this.label19.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label19.Location = new Point(150, 764);
            this.label19.Name = "label19";
            this.label19.Size = new Size(96, 18);
            this.label19.TabIndex = 10;
            this.label19.Text = "12+ Days old";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.Yellow;
            this.pictureBox3.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox3.Location = new Point(251, 762);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(20, 20);
            this.pictureBox3.TabIndex = 11;
            this.pictureBox3.TabStop = false;
            // 
            // label20
            // 
            this.label20.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label20.Location = new Point(273, 764);
            this.label20.Name = "label20";
            this.label20.Size = new Size(102, 18);
            this.label20.TabIndex = 12;
            this.label20.Text = "21+ Days old";
            // 
            // richTextBox3
            // 
            this.richTextBox3.BackColor = Color.White;
            this.richTextBox3.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.richTextBox3.Location = new Point(5, 788);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.ReadOnly = true;
            this.richTextBox3.Size = new Size(370, 130);
            this.richTextBox3.TabIndex = 13;
            this.richTextBox3.TabStop = false;
            this.richTextBox3.Text = "";
            this.richTextBox3.Visible = false;
            this.richTextBox3.Click += new EventHandler(this.richTextBox3_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new Point(5, 788);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new Size(370, 130);
            this.webBrowser1.TabIndex = 14;
            this.webBrowser1.TabStop = false;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webclick);
            // 
            // label16
            // 
            this.label16.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label16.Location = new Point(5, 922);
            this.label16.Name = "label16";
            this.label16.Size = new Size(370, 18);
            this.label16.TabIndex = 15;
            this.label16.Text = "Copyright 2020";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // playlist
            // 
            this.playlist.FormattingEnabled = true;
            this.playlist.Location = new Point(360, 940);
            this.playlist.Name = "playlist";
            this.playlist.Size = new Size(10, 4);
            this.playlist.TabIndex = 16;
            this.playlist.TabStop = false;
            this.playlist.Visible = false;
            // 
            // p_Central
            // 
            this.p_Central.Controls.Add(this.panel5);
            this.p_Central.Dock = DockStyle.Fill;
            this.p_Central.Location = new Point(380, 28);
            this.p_Central.Name = "p_Central";
            this.p_Central.Size = new Size(884, 957);
            this.p_Central.TabIndex = 2;
            this.p_Central.ControlAdded += new ControlEventHandler(this.p_Central_ControlAdded);
            this.p_Central.ControlRemoved += new ControlEventHandler(this.p_Central_ControlRemoved);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tlp_central);
            this.panel5.Controls.Add(this.showbox);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(884, 957);
            this.panel5.TabIndex = 0;
            this.panel5.VisibleChanged += new EventHandler(this.panel5_VisibleChanged);
            // 
            // tlp_central
            // 
            this.tlp_central.ColumnCount = 2;
            this.tlp_central.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tlp_central.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0F));
            this.tlp_central.Controls.Add(this.p_shiftview, 0, 0);
            this.tlp_central.Dock = DockStyle.Fill;
            this.tlp_central.Location = new Point(0, 110);
            this.tlp_central.Name = "tlp_central";
            this.tlp_central.RowCount = 1;
            this.tlp_central.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_central.Size = new Size(884, 847);
            this.tlp_central.TabIndex = 0;
            // 
            // p_shiftview
            // 
            this.p_shiftview.AutoScroll = true;
            this.p_shiftview.BackColor = Color.White;
            this.p_shiftview.Controls.Add(this.richTextBox2);
            this.p_shiftview.Dock = DockStyle.Fill;
            this.p_shiftview.Location = new Point(3, 3);
            this.p_shiftview.Name = "p_shiftview";
            this.p_shiftview.Size = new Size(878, 841);
            this.p_shiftview.TabIndex = 0;
            this.p_shiftview.Click += new EventHandler(this.p_shiftview_Click);
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = Color.White;
            this.richTextBox2.BorderStyle = BorderStyle.None;
            this.richTextBox2.Font = new Font("Courier New", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.richTextBox2.Location = new Point(3, 3);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new Size(863, 830);
            this.richTextBox2.TabIndex = 0;
            this.richTextBox2.TabStop = false;
            this.richTextBox2.Text = "";
            this.richTextBox2.DoubleClick += new EventHandler(this.richTextBox2_DoubleClick);
            this.richTextBox2.MouseUp += new MouseEventHandler(this.richTextBox2_MouseUp);
            // 
            // showbox
            // 
            this.showbox.BackColor = Color.White;
            this.showbox.Dock = DockStyle.Top;
            this.showbox.Location = new Point(0, 0);
            this.showbox.Name = "showbox";
            this.showbox.Size = new Size(884, 110);
            this.showbox.TabIndex = 1;
            this.showbox.Visible = false;
            this.showbox.Paint += new PaintEventHandler(this.showbox_Paint);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 1000;
            this.timer4.Tick += new EventHandler(this.timer4_Tick);
            // 
            // timer6
            // 
            this.timer6.Tick += new EventHandler(this.timer6_Tick);
            // 
            // timer10
            // 
            this.timer10.Interval = 500;
            this.timer10.Tick += new EventHandler(this.timer10_Tick);
            // 
            // timer11
            // 
            this.timer11.Interval = 1000;
            this.timer11.Tick += new EventHandler(this.timer11_Tick);
            // 
            // timer12
            // 
            this.timer12.Interval = 700;
            this.timer12.Tick += new EventHandler(this.timer12_Tick);
            // 
            // timer13
            // 
            this.timer13.Interval = 1000;
            this.timer13.Tick += new EventHandler(this.timer13_Tick);
            // 
            // timer14
            // 
            this.timer14.Interval = 10;
            this.timer14.Tick += new EventHandler(this.timer14_Tick);
            // 
            // timer16
            // 
            this.timer16.Interval = 1000;
            this.timer16.Tick += new EventHandler(this.timer16_Tick);
            // 
            // timer17
            // 
            this.timer17.Interval = 500;
            this.timer17.Tick += new EventHandler(this.timer17_Tick);
            // 
            // Form1
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1264, 985);
            this.Controls.Add(this.p_Central);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ticket Tracking";
            this.Load += new EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox3).EndInit();
            this.p_Central.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tlp_central.ResumeLayout(false);
            this.p_shiftview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem signInToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem startShiftToolStripMenuItem;
        private ToolStripMenuItem endShiftToolStripMenuItem;
        private ToolStripMenuItem ChangeShiftNumber;
        private ToolStripMenuItem resetToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem inventoryToolStripMenuItem;
        private ToolStripMenuItem updataToolStripMenuItem;
        private ToolStripMenuItem statusToolStripMenuItem;
        private ToolStripMenuItem tsmi_AddTicket;
        private ToolStripMenuItem manualBarcodeEntryToolStripMenuItem;
        private ToolStripMenuItem tsmi_box;
        private ToolStripMenuItem editBoxToolStripMenuItem;
        private ToolStripMenuItem editActivatedBoxToolStripMenuItem;
        private ToolStripMenuItem viewDiscontinuedActivePacksToolStripMenuItem;
        private ToolStripMenuItem clearDiscontinuedToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem shiftActiveToolStripMenuItem;
        private ToolStripMenuItem testReportToolStripMenuItem;
        private ToolStripMenuItem dayReportToolStripMenuItem;
        private ToolStripMenuItem restDayReportToolStripMenuItem;
        private ToolStripMenuItem DailyTotals;
        private ToolStripMenuItem bestSellingPacksToolStripMenuItem;
        private ToolStripMenuItem resetOnlineTotalToolStripMenuItem;
        private ToolStripMenuItem modifyToolStripMenuItem;
        private ToolStripMenuItem systemToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem howToToolStripMenuItem;
        private ToolStripMenuItem UltraViewer;
        private ToolStripMenuItem eMailToolStripMenuItem;
        private Panel panel1;
        private Button button9;
        private RichTextBox richTextBox1;
        private ProgressBar progressBar1;
        private TextBox textBox1;
        private Label l_count;
        private Panel panel2;
        private Button button4;
        private Button button2;
        private DoubleBufferTableFlowPanel tableLayoutPanel10;
        private Button updateinventory;
        private Button button11;
        private Button button12;
        private Button button13;
        private Button button25;
        private Button button24;
        private Button button31;
        private Button btn_extended;
        private Button button8;
        private Button button10;
        private PictureBox pictureBox1;
        private Label label18;
        private PictureBox pictureBox2;
        private Label label19;
        private PictureBox pictureBox3;
        private Label label20;
        private RichTextBox richTextBox3;
        private WebBrowser webBrowser1;
        private Label label16;
        private ListBox playlist;
        private Panel p_Central;
        private Panel panel5;
        private DoubleBufferedTableLayoutPanel tlp_central;
        private FlowLayoutPanel p_shiftview;
        private DoubleBufferRichBox richTextBox2;
        private DoubleBufferPanel showbox;
        private ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.Timer timer10;
        private System.Windows.Forms.Timer timer11;
        private System.Windows.Forms.Timer timer12;
        private System.Windows.Forms.Timer timer13;
        private System.Windows.Forms.Timer timer14;
        private System.Windows.Forms.Timer timer16;
        private System.Windows.Forms.Timer timer17;

        #region Fields

        private delegate void ThreadDelegate(int v);
        private delegate void ThreadDelegate2();

        // Loop flag of the backup and upload threads; it hides the static Form.ActiveForm.
        private new volatile bool ActiveForm;

        private ConfigStore configs;
        private string _user;
        private int grant;
        private int InCount, @out, @add, rem, master, emp;

        private TicketCollection Ticket, Ticket2, Ticket3, Ticket4, Ticket5, Ticket6, Ticket7;
        private TicketCollection Invent;
        private TicketCollection soldpks;
        private ticket trak;

        private int start, end, print, inventory, trep, missed, select, count, democomplete;
        private int ModSlot1, ModSlot2, ModSlot3, ModSlot4, ModSlot5, ModSlot6, ModSlot9, DiscontinueActiveMode;

        private bool ModFlag, Mod10Pending, manualE, update, button, need, NotFoundFlag, ReassignBox, switchbox, codeready;
        private bool rapidscanner, audiomessage, animationrun, drawtype, currentshiftstat, demo, printdayreport, printsdayreport;
        private bool NeedsVMachine, NoDataSecond, InInventroy, viewReportActive, updating;
        private bool same, same2, same3, same7;

        private string text, bar, pack, packn, pos, val, rate, LastEntry, actualbarcode;
        private int position, value, barcodesize, barcodesize2, Abarcodesize;
        private double Rate;

        private int seconds, seconds2, seconds3, seconds4, seconds6, code_seconds;
        private int gcount, gntcount, lastbox, holdlastbox, left, currentbox, ticketsize, ScrollSkipCount;
        private int ControlCount, inventcount, caddcount, playlistcount, updatingrun;
        private int Shifttotal;
        private double shiftbtnsize;

        private string HIST, boxhistory, ToSwitch, FirstTicketLog, SecondTicketLog, inventtime, inventdate;
        private string[] Animatebutton;
        private List<string> scannedbarcodes;

        private Font font1, font2, font3, font16, font24, font36, font48, font72;

        // Free space is checked on the drive that holds the data folder.
        private DriveInfo dInfo = new DriveInfo(Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));

        private Thread cthread, Svthread, Backup_service, Backup_service2, Backup_service3;

        private Positionfix posfix;
        private SystemConfigPanel Sys;
        private Boxsort box;
        private Wizard Demo;
        private ShowData ReportViewer;
        private ReportManager ReportManagerView;
        private WaitBar wb;
        private ManualBarcodePanel manualPanel;

        #endregion
    }
}
