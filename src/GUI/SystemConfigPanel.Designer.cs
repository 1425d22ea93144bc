namespace GUI
{
	public partial class SystemConfigPanel
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.button13 = new System.Windows.Forms.Button();
			this.button20 = new System.Windows.Forms.Button();
			this.button14 = new System.Windows.Forms.Button();
			this.button21 = new System.Windows.Forms.Button();
			this.button15 = new System.Windows.Forms.Button();
			this.button22 = new System.Windows.Forms.Button();
			this.button16 = new System.Windows.Forms.Button();
			this.button23 = new System.Windows.Forms.Button();
			this.button17 = new System.Windows.Forms.Button();
			this.button24 = new System.Windows.Forms.Button();
			this.button18 = new System.Windows.Forms.Button();
			this.button25 = new System.Windows.Forms.Button();
			this.button19 = new System.Windows.Forms.Button();
			this.button26 = new System.Windows.Forms.Button();
			this.button12 = new System.Windows.Forms.Button();
			this.DayTabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.PackTab = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.ConnectionTab = new System.Windows.Forms.TabPage();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.AudioTab = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.ColorTab = new System.Windows.Forms.TabPage();
			this.PasswordTab = new System.Windows.Forms.TabPage();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.LimitTab = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.online = new System.Windows.Forms.CheckBox();
			this.profit = new System.Windows.Forms.CheckBox();
			this.currentcash = new System.Windows.Forms.CheckBox();
			this.cb_valuesales = new System.Windows.Forms.CheckBox();
			this.label32 = new System.Windows.Forms.Label();
			this.scanorder = new System.Windows.Forms.CheckBox();
			this.pricesort = new System.Windows.Forms.CheckBox();
			this.boxsort = new System.Windows.Forms.CheckBox();
			this.label33 = new System.Windows.Forms.Label();
			this.storename = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.LName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.Address = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.City_zip = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cb_cashdrops = new System.Windows.Forms.CheckBox();
			this.cb_vendorExpense = new System.Windows.Forms.CheckBox();
			this.cb_fuelReading = new System.Windows.Forms.CheckBox();
			this.cb_fueldelivery = new System.Windows.Forms.CheckBox();
			this.cb_overallpossales = new System.Windows.Forms.CheckBox();
			this.cb_overshort = new System.Windows.Forms.CheckBox();
			this.l_ExtendMessage = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_9 = new System.Windows.Forms.TabPage();
			this.label61 = new System.Windows.Forms.Label();
			this.txt_regPer = new System.Windows.Forms.TextBox();
			this.label62 = new System.Windows.Forms.Label();
			this.txt_prePer = new System.Windows.Forms.TextBox();
			this.label63 = new System.Windows.Forms.Label();
			this.dtp_onlinereset = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.scannerspeed = new System.Windows.Forms.NumericUpDown();
			this.label30 = new System.Windows.Forms.Label();
			this.DayOneBox = new System.Windows.Forms.CheckBox();
			this.DayTwoBox = new System.Windows.Forms.CheckBox();
			this.DayThreeBox = new System.Windows.Forms.CheckBox();
			this.midnight = new System.Windows.Forms.CheckBox();
			this.label31 = new System.Windows.Forms.Label();
			this.reminder = new System.Windows.Forms.CheckBox();
			this.label34 = new System.Windows.Forms.Label();
			this.remindertime = new System.Windows.Forms.DateTimePicker();
			this.label35 = new System.Windows.Forms.Label();
			this.remindertime2 = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.slotcount = new System.Windows.Forms.NumericUpDown();
			this.hpos = new System.Windows.Forms.CheckBox();
			this.cb_manualconfirm = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.passwords = new System.Windows.Forms.ListBox();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button27 = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.txt_username = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txt_password = new System.Windows.Forms.TextBox();
			this.button5 = new System.Windows.Forms.Button();
			this.l_message = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.savest = new System.Windows.Forms.CheckBox();
			this.showst = new System.Windows.Forms.TextBox();
			this.button6 = new System.Windows.Forms.Button();
			this.cb_share_database = new System.Windows.Forms.CheckBox();
			this.ch_shareTicdata = new System.Windows.Forms.CheckBox();
			this.btn_con2 = new System.Windows.Forms.Button();
			this.btn_backup = new System.Windows.Forms.Button();
			this.l_backup = new System.Windows.Forms.Label();
			this.autoprint = new System.Windows.Forms.CheckBox();
			this.Dayprint = new System.Windows.Forms.CheckBox();
			this.cb_notprint = new System.Windows.Forms.CheckBox();
			this.startclosing = new System.Windows.Forms.CheckBox();
			this.Doublescan = new System.Windows.Forms.CheckBox();
			this.diswis = new System.Windows.Forms.CheckBox();
			this.displaysize = new System.Windows.Forms.CheckBox();
			this.audio = new System.Windows.Forms.CheckBox();
			this.speech = new System.Windows.Forms.CheckBox();
			this.Auto_inventory = new System.Windows.Forms.CheckBox();
			this.label37 = new System.Windows.Forms.Label();
			this.savert = new System.Windows.Forms.CheckBox();
			this.showrt = new System.Windows.Forms.TextBox();
			this.button7 = new System.Windows.Forms.Button();
			this.label38 = new System.Windows.Forms.Label();
			this.Autobox = new System.Windows.Forms.CheckBox();
			this.cb_boxanimation = new System.Windows.Forms.CheckBox();
			this.cb_boxaudio = new System.Windows.Forms.CheckBox();
			this.cb_editboxes = new System.Windows.Forms.CheckBox();
			this.autoendshift = new System.Windows.Forms.CheckBox();
			this.autoreport = new System.Windows.Forms.CheckBox();
			this.cb_autonewshift = new System.Windows.Forms.CheckBox();
			this.cb_scannerqueue = new System.Windows.Forms.CheckBox();
			this.cb_Vending = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.packsize = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.packid3 = new System.Windows.Forms.CheckBox();
			this.packid4 = new System.Windows.Forms.CheckBox();
			this.packid5 = new System.Windows.Forms.CheckBox();
			this.packid3_4 = new System.Windows.Forms.CheckBox();
			this.packid2_3 = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.barcodesize = new System.Windows.Forms.NumericUpDown();
			this.label51 = new System.Windows.Forms.Label();
			this.barcodesize2 = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.StartingPosition = new System.Windows.Forms.NumericUpDown();
			this.label59 = new System.Windows.Forms.Label();
			this.txt_TicketRate = new System.Windows.Forms.TextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.state = new System.Windows.Forms.ComboBox();
			this.cb_checkonline = new System.Windows.Forms.CheckBox();
			this.button28 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label57 = new System.Windows.Forms.Label();
			this.nud_PackPrice = new System.Windows.Forms.NumericUpDown();
			this.button8 = new System.Windows.Forms.Button();
			this.lb_PackPrices = new System.Windows.Forms.ListBox();
			this.button9 = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label58 = new System.Windows.Forms.Label();
			this.lb_PackPrices2 = new System.Windows.Forms.ListBox();
			this.nud_packvalue = new System.Windows.Forms.NumericUpDown();
			this.button11 = new System.Windows.Forms.Button();
			this.lb_PackValues = new System.Windows.Forms.ListBox();
			this.button10 = new System.Windows.Forms.Button();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.days1 = new System.Windows.Forms.NumericUpDown();
			this.color1 = new System.Windows.Forms.PictureBox();
			this.label25 = new System.Windows.Forms.Label();
			this.days2 = new System.Windows.Forms.NumericUpDown();
			this.color2 = new System.Windows.Forms.PictureBox();
			this.label26 = new System.Windows.Forms.Label();
			this.days3 = new System.Windows.Forms.NumericUpDown();
			this.color3 = new System.Windows.Forms.PictureBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.nud_runreport = new System.Windows.Forms.NumericUpDown();
			this.label42 = new System.Windows.Forms.Label();
			this.nud_scan1 = new System.Windows.Forms.NumericUpDown();
			this.label43 = new System.Windows.Forms.Label();
			this.nud_scan2 = new System.Windows.Forms.NumericUpDown();
			this.cb_contimer = new System.Windows.Forms.CheckBox();
			this.Email = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.Emailaddress = new System.Windows.Forms.TextBox();
			this.label60 = new System.Windows.Forms.Label();
			this.txt_smtp = new System.Windows.Forms.TextBox();
			this.label52 = new System.Windows.Forms.Label();
			this.txt_password1 = new System.Windows.Forms.TextBox();
			this.EveryShift = new System.Windows.Forms.CheckBox();
			this.Email2 = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.Emailaddress2 = new System.Windows.Forms.TextBox();
			this.revert = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.Reset = new System.Windows.Forms.CheckBox();
			this.Reset2 = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.activelimit = new System.Windows.Forms.CheckBox();
			this.label20 = new System.Windows.Forms.Label();
			this.dailylimit = new System.Windows.Forms.NumericUpDown();
			this.label21 = new System.Windows.Forms.Label();
			this.weeklylimit = new System.Windows.Forms.NumericUpDown();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.tableLayoutPanel1.SuspendLayout();
			this.DayTabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.PackTab.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.ConnectionTab.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.AudioTab.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.ColorTab.SuspendLayout();
			this.PasswordTab.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.LimitTab.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage_9.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scannerspeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slotcount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barcodesize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barcodesize2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StartingPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_PackPrice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_packvalue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.days1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.days2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.days3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_runreport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_scan1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_scan2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dailylimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weeklylimit)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 8;
			this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 400);
			this.tableLayoutPanel1.TabIndex = 1;
			this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel1.Controls.Add(this.button13, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.button20, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.button14, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.button21, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.button15, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.button22, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.button16, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.button23, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.button17, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.button24, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.button18, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.button25, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.button19, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.button26, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.button12, 0, 7);
			// 
			// button13
			// 
			this.button13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button13.Name = "button13";
			this.button13.TabIndex = 2;
			this.button13.Text = "General";
			this.button13.UseVisualStyleBackColor = true;
			this.button13.Click += new System.EventHandler(this.button13_Click);
			// 
			// button20
			// 
			this.button20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button20.Name = "button20";
			this.button20.TabIndex = 3;
			this.button20.Text = "Printing";
			this.button20.UseVisualStyleBackColor = true;
			this.button20.Click += new System.EventHandler(this.button20_Click);
			// 
			// button14
			// 
			this.button14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button14.Name = "button14";
			this.button14.TabIndex = 4;
			this.button14.Text = "Extended";
			this.button14.UseVisualStyleBackColor = true;
			this.button14.Click += new System.EventHandler(this.button14_Click);
			// 
			// button21
			// 
			this.button21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button21.Name = "button21";
			this.button21.TabIndex = 5;
			this.button21.Text = "Automation";
			this.button21.UseVisualStyleBackColor = true;
			this.button21.Click += new System.EventHandler(this.button21_Click);
			// 
			// button15
			// 
			this.button15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button15.Name = "button15";
			this.button15.TabIndex = 6;
			this.button15.Text = "Scanner";
			this.button15.UseVisualStyleBackColor = true;
			this.button15.Click += new System.EventHandler(this.button15_Click);
			// 
			// button22
			// 
			this.button22.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button22.Name = "button22";
			this.button22.TabIndex = 7;
			this.button22.Text = "Ticket Type";
			this.button22.UseVisualStyleBackColor = true;
			this.button22.Click += new System.EventHandler(this.button22_Click);
			// 
			// button16
			// 
			this.button16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button16.Name = "button16";
			this.button16.TabIndex = 8;
			this.button16.Text = "Day Report";
			this.button16.UseVisualStyleBackColor = true;
			this.button16.Click += new System.EventHandler(this.button16_Click);
			// 
			// button23
			// 
			this.button23.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button23.Name = "button23";
			this.button23.TabIndex = 9;
			this.button23.Text = "Pack Age";
			this.button23.UseVisualStyleBackColor = true;
			this.button23.Click += new System.EventHandler(this.button23_Click);
			// 
			// button17
			// 
			this.button17.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button17.Name = "button17";
			this.button17.TabIndex = 10;
			this.button17.Text = "Slots";
			this.button17.UseVisualStyleBackColor = true;
			this.button17.Click += new System.EventHandler(this.button17_Click);
			// 
			// button24
			// 
			this.button24.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button24.Name = "button24";
			this.button24.TabIndex = 11;
			this.button24.Text = "Timers";
			this.button24.UseVisualStyleBackColor = true;
			this.button24.Click += new System.EventHandler(this.button24_Click);
			// 
			// button18
			// 
			this.button18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button18.Name = "button18";
			this.button18.TabIndex = 12;
			this.button18.Text = "Users";
			this.button18.UseVisualStyleBackColor = true;
			this.button18.Click += new System.EventHandler(this.button18_Click);
			// 
			// button25
			// 
			this.button25.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button25.Name = "button25";
			this.button25.TabIndex = 13;
			this.button25.Text = "E-mail";
			this.button25.UseVisualStyleBackColor = true;
			this.button25.Click += new System.EventHandler(this.button25_Click);
			// 
			// button19
			// 
			this.button19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button19.Name = "button19";
			this.button19.TabIndex = 14;
			this.button19.Text = "Account";
			this.button19.UseVisualStyleBackColor = true;
			this.button19.Click += new System.EventHandler(this.button19_Click);
			// 
			// button26
			// 
			this.button26.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button26.Name = "button26";
			this.button26.TabIndex = 15;
			this.button26.Text = "Reset";
			this.button26.UseVisualStyleBackColor = true;
			this.button26.Click += new System.EventHandler(this.button26_Click);
			// 
			// button12
			// 
			this.button12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button12.Name = "button12";
			this.button12.TabIndex = 16;
			this.button12.Text = "Limits";
			this.button12.UseVisualStyleBackColor = true;
			this.button12.Click += new System.EventHandler(this.button12_Click);
			// 
			// DayTabControl
			// 
			this.DayTabControl.Controls.Add(this.tabPage1);
			this.DayTabControl.Controls.Add(this.PackTab);
			this.DayTabControl.Controls.Add(this.tabPage2);
			this.DayTabControl.Controls.Add(this.tabPage3);
			this.DayTabControl.Controls.Add(this.tabPage7);
			this.DayTabControl.Controls.Add(this.tabPage6);
			this.DayTabControl.Controls.Add(this.ConnectionTab);
			this.DayTabControl.Controls.Add(this.tabPage9);
			this.DayTabControl.Controls.Add(this.AudioTab);
			this.DayTabControl.Controls.Add(this.tabPage4);
			this.DayTabControl.Controls.Add(this.ColorTab);
			this.DayTabControl.Controls.Add(this.PasswordTab);
			this.DayTabControl.Controls.Add(this.tabPage8);
			this.DayTabControl.Controls.Add(this.tabPage5);
			this.DayTabControl.Controls.Add(this.LimitTab);
			this.DayTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.DayTabControl.Location = new System.Drawing.Point(256, 0);
			this.DayTabControl.Multiline = true;
			this.DayTabControl.Name = "DayTabControl";
			this.DayTabControl.SelectedIndex = 0;
			this.DayTabControl.Size = new System.Drawing.Size(744, 600);
			this.DayTabControl.TabIndex = 17;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.online);
			this.tabPage1.Controls.Add(this.profit);
			this.tabPage1.Controls.Add(this.currentcash);
			this.tabPage1.Controls.Add(this.cb_valuesales);
			this.tabPage1.Controls.Add(this.label32);
			this.tabPage1.Controls.Add(this.scanorder);
			this.tabPage1.Controls.Add(this.pricesort);
			this.tabPage1.Controls.Add(this.boxsort);
			this.tabPage1.Controls.Add(this.label33);
			this.tabPage1.Controls.Add(this.storename);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.LName);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.Address);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.City_zip);
			this.tabPage1.Location = new System.Drawing.Point(4, 40);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(736, 556);
			this.tabPage1.TabIndex = 18;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// PackTab
			// 
			this.PackTab.Controls.Add(this.label13);
			this.PackTab.Controls.Add(this.cb_cashdrops);
			this.PackTab.Controls.Add(this.cb_vendorExpense);
			this.PackTab.Controls.Add(this.cb_fuelReading);
			this.PackTab.Controls.Add(this.cb_fueldelivery);
			this.PackTab.Controls.Add(this.cb_overallpossales);
			this.PackTab.Controls.Add(this.cb_overshort);
			this.PackTab.Controls.Add(this.l_ExtendMessage);
			this.PackTab.Controls.Add(this.tabControl1);
			this.PackTab.Location = new System.Drawing.Point(4, 40);
			this.PackTab.Name = "PackTab";
			this.PackTab.Padding = new System.Windows.Forms.Padding(3);
			this.PackTab.Size = new System.Drawing.Size(736, 556);
			this.PackTab.TabIndex = 19;
			this.PackTab.Text = "Extended";
			this.PackTab.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.label53);
			this.tabPage2.Controls.Add(this.scannerspeed);
			this.tabPage2.Location = new System.Drawing.Point(4, 40);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(736, 556);
			this.tabPage2.TabIndex = 20;
			this.tabPage2.Text = "Scanner";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label30);
			this.tabPage3.Controls.Add(this.DayOneBox);
			this.tabPage3.Controls.Add(this.DayTwoBox);
			this.tabPage3.Controls.Add(this.DayThreeBox);
			this.tabPage3.Controls.Add(this.midnight);
			this.tabPage3.Controls.Add(this.label31);
			this.tabPage3.Controls.Add(this.reminder);
			this.tabPage3.Controls.Add(this.label34);
			this.tabPage3.Controls.Add(this.remindertime);
			this.tabPage3.Controls.Add(this.label35);
			this.tabPage3.Controls.Add(this.remindertime2);
			this.tabPage3.Location = new System.Drawing.Point(4, 40);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(736, 556);
			this.tabPage3.TabIndex = 21;
			this.tabPage3.Text = "Day Report";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.label6);
			this.tabPage7.Controls.Add(this.slotcount);
			this.tabPage7.Controls.Add(this.hpos);
			this.tabPage7.Controls.Add(this.cb_manualconfirm);
			this.tabPage7.Location = new System.Drawing.Point(4, 40);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(736, 556);
			this.tabPage7.TabIndex = 22;
			this.tabPage7.Text = "Slots";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.label10);
			this.tabPage6.Controls.Add(this.passwords);
			this.tabPage6.Controls.Add(this.button3);
			this.tabPage6.Controls.Add(this.button4);
			this.tabPage6.Controls.Add(this.button27);
			this.tabPage6.Location = new System.Drawing.Point(4, 40);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(736, 556);
			this.tabPage6.TabIndex = 23;
			this.tabPage6.Text = "Users";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// ConnectionTab
			// 
			this.ConnectionTab.Controls.Add(this.label16);
			this.ConnectionTab.Controls.Add(this.label17);
			this.ConnectionTab.Controls.Add(this.txt_username);
			this.ConnectionTab.Controls.Add(this.label18);
			this.ConnectionTab.Controls.Add(this.txt_password);
			this.ConnectionTab.Controls.Add(this.button5);
			this.ConnectionTab.Controls.Add(this.l_message);
			this.ConnectionTab.Controls.Add(this.label64);
			this.ConnectionTab.Controls.Add(this.savest);
			this.ConnectionTab.Controls.Add(this.showst);
			this.ConnectionTab.Controls.Add(this.button6);
			this.ConnectionTab.Controls.Add(this.cb_share_database);
			this.ConnectionTab.Controls.Add(this.ch_shareTicdata);
			this.ConnectionTab.Controls.Add(this.btn_con2);
			this.ConnectionTab.Controls.Add(this.btn_backup);
			this.ConnectionTab.Controls.Add(this.l_backup);
			this.ConnectionTab.Location = new System.Drawing.Point(4, 40);
			this.ConnectionTab.Name = "ConnectionTab";
			this.ConnectionTab.Padding = new System.Windows.Forms.Padding(3);
			this.ConnectionTab.Size = new System.Drawing.Size(736, 556);
			this.ConnectionTab.TabIndex = 24;
			this.ConnectionTab.Text = "Account";
			this.ConnectionTab.UseVisualStyleBackColor = true;
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.autoprint);
			this.tabPage9.Controls.Add(this.Dayprint);
			this.tabPage9.Controls.Add(this.cb_notprint);
			this.tabPage9.Controls.Add(this.startclosing);
			this.tabPage9.Controls.Add(this.Doublescan);
			this.tabPage9.Controls.Add(this.diswis);
			this.tabPage9.Controls.Add(this.displaysize);
			this.tabPage9.Controls.Add(this.audio);
			this.tabPage9.Controls.Add(this.speech);
			this.tabPage9.Controls.Add(this.Auto_inventory);
			this.tabPage9.Controls.Add(this.label37);
			this.tabPage9.Controls.Add(this.savert);
			this.tabPage9.Controls.Add(this.showrt);
			this.tabPage9.Controls.Add(this.button7);
			this.tabPage9.Location = new System.Drawing.Point(4, 40);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage9.Size = new System.Drawing.Size(736, 556);
			this.tabPage9.TabIndex = 25;
			this.tabPage9.Text = "Printing";
			this.tabPage9.UseVisualStyleBackColor = true;
			// 
			// AudioTab
			// 
			this.AudioTab.Controls.Add(this.label38);
			this.AudioTab.Controls.Add(this.Autobox);
			this.AudioTab.Controls.Add(this.cb_boxanimation);
			this.AudioTab.Controls.Add(this.cb_boxaudio);
			this.AudioTab.Controls.Add(this.cb_editboxes);
			this.AudioTab.Controls.Add(this.autoendshift);
			this.AudioTab.Controls.Add(this.autoreport);
			this.AudioTab.Controls.Add(this.cb_autonewshift);
			this.AudioTab.Controls.Add(this.cb_scannerqueue);
			this.AudioTab.Controls.Add(this.cb_Vending);
			this.AudioTab.Location = new System.Drawing.Point(4, 40);
			this.AudioTab.Name = "AudioTab";
			this.AudioTab.Padding = new System.Windows.Forms.Padding(3);
			this.AudioTab.Size = new System.Drawing.Size(736, 556);
			this.AudioTab.TabIndex = 26;
			this.AudioTab.Text = "Automation";
			this.AudioTab.UseVisualStyleBackColor = true;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.label2);
			this.tabPage4.Controls.Add(this.packsize);
			this.tabPage4.Controls.Add(this.label14);
			this.tabPage4.Controls.Add(this.packid3);
			this.tabPage4.Controls.Add(this.packid4);
			this.tabPage4.Controls.Add(this.packid5);
			this.tabPage4.Controls.Add(this.packid3_4);
			this.tabPage4.Controls.Add(this.packid2_3);
			this.tabPage4.Controls.Add(this.label19);
			this.tabPage4.Controls.Add(this.barcodesize);
			this.tabPage4.Controls.Add(this.label51);
			this.tabPage4.Controls.Add(this.barcodesize2);
			this.tabPage4.Controls.Add(this.label15);
			this.tabPage4.Controls.Add(this.StartingPosition);
			this.tabPage4.Controls.Add(this.label59);
			this.tabPage4.Controls.Add(this.txt_TicketRate);
			this.tabPage4.Controls.Add(this.label39);
			this.tabPage4.Controls.Add(this.state);
			this.tabPage4.Controls.Add(this.cb_checkonline);
			this.tabPage4.Controls.Add(this.button28);
			this.tabPage4.Controls.Add(this.panel1);
			this.tabPage4.Controls.Add(this.panel2);
			this.tabPage4.Location = new System.Drawing.Point(4, 40);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(736, 556);
			this.tabPage4.TabIndex = 27;
			this.tabPage4.Text = "Ticket Type";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// ColorTab
			// 
			this.ColorTab.Controls.Add(this.label23);
			this.ColorTab.Controls.Add(this.label24);
			this.ColorTab.Controls.Add(this.days1);
			this.ColorTab.Controls.Add(this.color1);
			this.ColorTab.Controls.Add(this.label25);
			this.ColorTab.Controls.Add(this.days2);
			this.ColorTab.Controls.Add(this.color2);
			this.ColorTab.Controls.Add(this.label26);
			this.ColorTab.Controls.Add(this.days3);
			this.ColorTab.Controls.Add(this.color3);
			this.ColorTab.Controls.Add(this.label27);
			this.ColorTab.Location = new System.Drawing.Point(4, 40);
			this.ColorTab.Name = "ColorTab";
			this.ColorTab.Padding = new System.Windows.Forms.Padding(3);
			this.ColorTab.Size = new System.Drawing.Size(736, 556);
			this.ColorTab.TabIndex = 28;
			this.ColorTab.Text = "Pack Age";
			this.ColorTab.UseVisualStyleBackColor = true;
			// 
			// PasswordTab
			// 
			this.PasswordTab.Controls.Add(this.label41);
			this.PasswordTab.Controls.Add(this.nud_runreport);
			this.PasswordTab.Controls.Add(this.label42);
			this.PasswordTab.Controls.Add(this.nud_scan1);
			this.PasswordTab.Controls.Add(this.label43);
			this.PasswordTab.Controls.Add(this.nud_scan2);
			this.PasswordTab.Controls.Add(this.cb_contimer);
			this.PasswordTab.Location = new System.Drawing.Point(4, 40);
			this.PasswordTab.Name = "PasswordTab";
			this.PasswordTab.Padding = new System.Windows.Forms.Padding(3);
			this.PasswordTab.Size = new System.Drawing.Size(736, 556);
			this.PasswordTab.TabIndex = 29;
			this.PasswordTab.Text = "Timers";
			this.PasswordTab.UseVisualStyleBackColor = true;
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.Email);
			this.tabPage8.Controls.Add(this.label9);
			this.tabPage8.Controls.Add(this.Emailaddress);
			this.tabPage8.Controls.Add(this.label60);
			this.tabPage8.Controls.Add(this.txt_smtp);
			this.tabPage8.Controls.Add(this.label52);
			this.tabPage8.Controls.Add(this.txt_password1);
			this.tabPage8.Controls.Add(this.EveryShift);
			this.tabPage8.Controls.Add(this.Email2);
			this.tabPage8.Controls.Add(this.label12);
			this.tabPage8.Controls.Add(this.Emailaddress2);
			this.tabPage8.Location = new System.Drawing.Point(4, 40);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage8.Size = new System.Drawing.Size(736, 556);
			this.tabPage8.TabIndex = 30;
			this.tabPage8.Text = "E-mail";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.revert);
			this.tabPage5.Controls.Add(this.label7);
			this.tabPage5.Controls.Add(this.label8);
			this.tabPage5.Controls.Add(this.textBox1);
			this.tabPage5.Controls.Add(this.Reset);
			this.tabPage5.Controls.Add(this.Reset2);
			this.tabPage5.Controls.Add(this.label11);
			this.tabPage5.Location = new System.Drawing.Point(4, 40);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(736, 556);
			this.tabPage5.TabIndex = 31;
			this.tabPage5.Text = "Reset";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// LimitTab
			// 
			this.LimitTab.Controls.Add(this.activelimit);
			this.LimitTab.Controls.Add(this.label20);
			this.LimitTab.Controls.Add(this.dailylimit);
			this.LimitTab.Controls.Add(this.label21);
			this.LimitTab.Controls.Add(this.weeklylimit);
			this.LimitTab.Location = new System.Drawing.Point(4, 40);
			this.LimitTab.Name = "LimitTab";
			this.LimitTab.Padding = new System.Windows.Forms.Padding(3);
			this.LimitTab.Size = new System.Drawing.Size(736, 556);
			this.LimitTab.TabIndex = 32;
			this.LimitTab.Text = "Limits";
			this.LimitTab.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.button1.Location = new System.Drawing.Point(770, 610);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(110, 32);
			this.button1.TabIndex = 33;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.button2.Location = new System.Drawing.Point(886, 610);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(110, 32);
			this.button2.TabIndex = 34;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// online
			// 
			this.online.AutoSize = true;
			this.online.Location = new System.Drawing.Point(12, 12);
			this.online.Name = "online";
			this.online.Size = new System.Drawing.Size(284, 17);
			this.online.TabIndex = 35;
			this.online.Text = "Enter online games sales at close";
			this.online.UseVisualStyleBackColor = true;
			// 
			// profit
			// 
			this.profit.AutoSize = true;
			this.profit.Location = new System.Drawing.Point(12, 38);
			this.profit.Name = "profit";
			this.profit.Size = new System.Drawing.Size(108, 17);
			this.profit.TabIndex = 36;
			this.profit.Text = "Show profit";
			this.profit.UseVisualStyleBackColor = true;
			// 
			// currentcash
			// 
			this.currentcash.AutoSize = true;
			this.currentcash.Location = new System.Drawing.Point(12, 64);
			this.currentcash.Name = "currentcash";
			this.currentcash.Size = new System.Drawing.Size(220, 17);
			this.currentcash.TabIndex = 37;
			this.currentcash.Text = "Ask for lotto drop amount";
			this.currentcash.UseVisualStyleBackColor = true;
			// 
			// cb_valuesales
			// 
			this.cb_valuesales.AutoSize = true;
			this.cb_valuesales.Location = new System.Drawing.Point(12, 90);
			this.cb_valuesales.Name = "cb_valuesales";
			this.cb_valuesales.Size = new System.Drawing.Size(204, 17);
			this.cb_valuesales.TabIndex = 38;
			this.cb_valuesales.Text = "Show ticket value sales";
			this.cb_valuesales.UseVisualStyleBackColor = true;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(12, 126);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(168, 13);
			this.label32.TabIndex = 39;
			this.label32.Text = "Ticket order in reports:";
			// 
			// scanorder
			// 
			this.scanorder.AutoSize = true;
			this.scanorder.Location = new System.Drawing.Point(12, 148);
			this.scanorder.Name = "scanorder";
			this.scanorder.Size = new System.Drawing.Size(100, 17);
			this.scanorder.TabIndex = 40;
			this.scanorder.Text = "Scan order";
			this.scanorder.UseVisualStyleBackColor = true;
			this.scanorder.CheckedChanged += new System.EventHandler(this.scanorder_CheckedChanged);
			// 
			// pricesort
			// 
			this.pricesort.AutoSize = true;
			this.pricesort.Location = new System.Drawing.Point(12, 174);
			this.pricesort.Name = "pricesort";
			this.pricesort.Size = new System.Drawing.Size(124, 17);
			this.pricesort.TabIndex = 41;
			this.pricesort.Text = "Sort by price";
			this.pricesort.UseVisualStyleBackColor = true;
			this.pricesort.CheckedChanged += new System.EventHandler(this.pricesort_CheckedChanged);
			// 
			// boxsort
			// 
			this.boxsort.AutoSize = true;
			this.boxsort.Location = new System.Drawing.Point(12, 200);
			this.boxsort.Name = "boxsort";
			this.boxsort.Size = new System.Drawing.Size(252, 17);
			this.boxsort.TabIndex = 42;
			this.boxsort.Text = "Sort by box number (box mode)";
			this.boxsort.UseVisualStyleBackColor = true;
			this.boxsort.CheckedChanged += new System.EventHandler(this.boxsort_CheckedChanged);
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(12, 236);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(175, 13);
			this.label33.TabIndex = 43;
			this.label33.Text = "Store address on reports:";
			// 
			// storename
			// 
			this.storename.AutoSize = true;
			this.storename.Location = new System.Drawing.Point(12, 258);
			this.storename.Name = "storename";
			this.storename.Size = new System.Drawing.Size(164, 17);
			this.storename.TabIndex = 44;
			this.storename.Text = "Show store address";
			this.storename.UseVisualStyleBackColor = true;
			this.storename.CheckedChanged += new System.EventHandler(this.storename_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 287);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 45;
			this.label3.Text = "Store name";
			// 
			// LName
			// 
			this.LName.Location = new System.Drawing.Point(222, 284);
			this.LName.Name = "LName";
			this.LName.Size = new System.Drawing.Size(220, 20);
			this.LName.TabIndex = 46;
			this.LName.Enabled = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 315);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(49, 13);
			this.label4.TabIndex = 47;
			this.label4.Text = "Address";
			// 
			// Address
			// 
			this.Address.Location = new System.Drawing.Point(222, 312);
			this.Address.Name = "Address";
			this.Address.Size = new System.Drawing.Size(220, 20);
			this.Address.TabIndex = 48;
			this.Address.Enabled = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 343);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(70, 13);
			this.label5.TabIndex = 49;
			this.label5.Text = "City / Zip";
			// 
			// City_zip
			// 
			this.City_zip.Location = new System.Drawing.Point(222, 340);
			this.City_zip.Name = "City_zip";
			this.City_zip.Size = new System.Drawing.Size(220, 20);
			this.City_zip.TabIndex = 50;
			this.City_zip.Enabled = false;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(12, 12);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(203, 13);
			this.label13.TabIndex = 51;
			this.label13.Text = "Extra entries at shift close:";
			// 
			// cb_cashdrops
			// 
			this.cb_cashdrops.AutoSize = true;
			this.cb_cashdrops.Location = new System.Drawing.Point(12, 34);
			this.cb_cashdrops.Name = "cb_cashdrops";
			this.cb_cashdrops.Size = new System.Drawing.Size(100, 17);
			this.cb_cashdrops.TabIndex = 52;
			this.cb_cashdrops.Text = "Cash drops";
			this.cb_cashdrops.UseVisualStyleBackColor = true;
			this.cb_cashdrops.Visible = false;
			// 
			// cb_vendorExpense
			// 
			this.cb_vendorExpense.AutoSize = true;
			this.cb_vendorExpense.Location = new System.Drawing.Point(12, 60);
			this.cb_vendorExpense.Name = "cb_vendorExpense";
			this.cb_vendorExpense.Size = new System.Drawing.Size(132, 17);
			this.cb_vendorExpense.TabIndex = 53;
			this.cb_vendorExpense.Text = "Vendor expense";
			this.cb_vendorExpense.UseVisualStyleBackColor = true;
			this.cb_vendorExpense.Visible = false;
			this.cb_vendorExpense.CheckedChanged += new System.EventHandler(this.cb_vendorExpense_CheckedChanged);
			// 
			// cb_fuelReading
			// 
			this.cb_fuelReading.AutoSize = true;
			this.cb_fuelReading.Location = new System.Drawing.Point(12, 86);
			this.cb_fuelReading.Name = "cb_fuelReading";
			this.cb_fuelReading.Size = new System.Drawing.Size(116, 17);
			this.cb_fuelReading.TabIndex = 54;
			this.cb_fuelReading.Text = "Fuel reading";
			this.cb_fuelReading.UseVisualStyleBackColor = true;
			this.cb_fuelReading.Visible = false;
			// 
			// cb_fueldelivery
			// 
			this.cb_fueldelivery.AutoSize = true;
			this.cb_fueldelivery.Location = new System.Drawing.Point(12, 112);
			this.cb_fueldelivery.Name = "cb_fueldelivery";
			this.cb_fueldelivery.Size = new System.Drawing.Size(124, 17);
			this.cb_fueldelivery.TabIndex = 55;
			this.cb_fueldelivery.Text = "Fuel delivery";
			this.cb_fueldelivery.UseVisualStyleBackColor = true;
			this.cb_fueldelivery.Visible = false;
			this.cb_fueldelivery.CheckedChanged += new System.EventHandler(this.cb_fueldelivery_CheckedChanged);
			// 
			// cb_overallpossales
			// 
			this.cb_overallpossales.AutoSize = true;
			this.cb_overallpossales.Location = new System.Drawing.Point(12, 138);
			this.cb_overallpossales.Name = "cb_overallpossales";
			this.cb_overallpossales.Size = new System.Drawing.Size(156, 17);
			this.cb_overallpossales.TabIndex = 56;
			this.cb_overallpossales.Text = "Overall POS sales";
			this.cb_overallpossales.UseVisualStyleBackColor = true;
			this.cb_overallpossales.Visible = false;
			// 
			// cb_overshort
			// 
			this.cb_overshort.AutoSize = true;
			this.cb_overshort.Location = new System.Drawing.Point(12, 164);
			this.cb_overshort.Name = "cb_overshort";
			this.cb_overshort.Size = new System.Drawing.Size(116, 17);
			this.cb_overshort.TabIndex = 57;
			this.cb_overshort.Text = "Over / short";
			this.cb_overshort.UseVisualStyleBackColor = true;
			this.cb_overshort.Visible = false;
			this.cb_overshort.CheckedChanged += new System.EventHandler(this.cb_overshort_CheckedChanged);
			// 
			// l_ExtendMessage
			// 
			this.l_ExtendMessage.Location = new System.Drawing.Point(12, 190);
			this.l_ExtendMessage.Name = "l_ExtendMessage";
			this.l_ExtendMessage.Size = new System.Drawing.Size(700, 20);
			this.l_ExtendMessage.TabIndex = 58;
			this.l_ExtendMessage.AutoSize = true;
			this.l_ExtendMessage.ForeColor = System.Drawing.Color.Red;
			this.l_ExtendMessage.Text = "";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_9);
			this.tabControl1.Location = new System.Drawing.Point(12, 218);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(700, 200);
			this.tabControl1.TabIndex = 59;
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage_9
			// 
			this.tabPage_9.Controls.Add(this.label61);
			this.tabPage_9.Controls.Add(this.txt_regPer);
			this.tabPage_9.Controls.Add(this.label62);
			this.tabPage_9.Controls.Add(this.txt_prePer);
			this.tabPage_9.Controls.Add(this.label63);
			this.tabPage_9.Controls.Add(this.dtp_onlinereset);
			this.tabPage_9.Location = new System.Drawing.Point(4, 22);
			this.tabPage_9.Name = "tabPage_9";
			this.tabPage_9.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_9.Size = new System.Drawing.Size(692, 174);
			this.tabPage_9.TabIndex = 60;
			this.tabPage_9.Text = "Online Sales";
			this.tabPage_9.UseVisualStyleBackColor = true;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(12, 15);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(84, 13);
			this.label61.TabIndex = 61;
			this.label61.Text = "Regular rate";
			// 
			// txt_regPer
			// 
			this.txt_regPer.Location = new System.Drawing.Point(222, 12);
			this.txt_regPer.Name = "txt_regPer";
			this.txt_regPer.Size = new System.Drawing.Size(80, 20);
			this.txt_regPer.TabIndex = 62;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(12, 43);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(84, 13);
			this.label62.TabIndex = 63;
			this.label62.Text = "Premium rate";
			// 
			// txt_prePer
			// 
			this.txt_prePer.Location = new System.Drawing.Point(222, 40);
			this.txt_prePer.Name = "txt_prePer";
			this.txt_prePer.Size = new System.Drawing.Size(80, 20);
			this.txt_prePer.TabIndex = 64;
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(12, 71);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(161, 13);
			this.label63.TabIndex = 65;
			this.label63.Text = "Online sales reset time";
			// 
			// dtp_onlinereset
			// 
			this.dtp_onlinereset.Location = new System.Drawing.Point(222, 68);
			this.dtp_onlinereset.Name = "dtp_onlinereset";
			this.dtp_onlinereset.Size = new System.Drawing.Size(100, 20);
			this.dtp_onlinereset.TabIndex = 66;
			this.dtp_onlinereset.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtp_onlinereset.CustomFormat = "hh:mm tt";
			this.dtp_onlinereset.ShowUpDown = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 13);
			this.label1.TabIndex = 67;
			this.label1.Text = "Barcode scanner";
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(12, 37);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(91, 13);
			this.label53.TabIndex = 68;
			this.label53.Text = "Scanner speed";
			// 
			// scannerspeed
			// 
			this.scannerspeed.Location = new System.Drawing.Point(222, 34);
			this.scannerspeed.Name = "scannerspeed";
			this.scannerspeed.Size = new System.Drawing.Size(80, 20);
			this.scannerspeed.TabIndex = 69;
			this.scannerspeed.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.scannerspeed.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.scannerspeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(12, 12);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(147, 13);
			this.label30.TabIndex = 70;
			this.label30.Text = "Automatic day report:";
			// 
			// DayOneBox
			// 
			this.DayOneBox.AutoSize = true;
			this.DayOneBox.Location = new System.Drawing.Point(12, 34);
			this.DayOneBox.Name = "DayOneBox";
			this.DayOneBox.Size = new System.Drawing.Size(76, 17);
			this.DayOneBox.TabIndex = 71;
			this.DayOneBox.Text = "Day One";
			this.DayOneBox.UseVisualStyleBackColor = true;
			this.DayOneBox.CheckedChanged += new System.EventHandler(this.day_1_CheckedChanged);
			// 
			// DayTwoBox
			// 
			this.DayTwoBox.AutoSize = true;
			this.DayTwoBox.Location = new System.Drawing.Point(12, 60);
			this.DayTwoBox.Name = "DayTwoBox";
			this.DayTwoBox.Size = new System.Drawing.Size(76, 17);
			this.DayTwoBox.TabIndex = 72;
			this.DayTwoBox.Text = "Day Two";
			this.DayTwoBox.UseVisualStyleBackColor = true;
			this.DayTwoBox.CheckedChanged += new System.EventHandler(this.day2_CheckedChanged);
			// 
			// DayThreeBox
			// 
			this.DayThreeBox.AutoSize = true;
			this.DayThreeBox.Location = new System.Drawing.Point(12, 86);
			this.DayThreeBox.Name = "DayThreeBox";
			this.DayThreeBox.Size = new System.Drawing.Size(92, 17);
			this.DayThreeBox.TabIndex = 73;
			this.DayThreeBox.Text = "Day Three";
			this.DayThreeBox.UseVisualStyleBackColor = true;
			this.DayThreeBox.CheckedChanged += new System.EventHandler(this.day3_CheckedChanged);
			// 
			// midnight
			// 
			this.midnight.AutoSize = true;
			this.midnight.Location = new System.Drawing.Point(12, 112);
			this.midnight.Name = "midnight";
			this.midnight.Size = new System.Drawing.Size(84, 17);
			this.midnight.TabIndex = 74;
			this.midnight.Text = "Midnight";
			this.midnight.UseVisualStyleBackColor = true;
			this.midnight.CheckedChanged += new System.EventHandler(this.midnight_CheckedChanged);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(12, 148);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(406, 13);
			this.label31.TabIndex = 75;
			this.label31.Text = "Day close reminder (only without an automatic day report):";
			// 
			// reminder
			// 
			this.reminder.AutoSize = true;
			this.reminder.Location = new System.Drawing.Point(12, 170);
			this.reminder.Name = "reminder";
			this.reminder.Size = new System.Drawing.Size(204, 17);
			this.reminder.TabIndex = 76;
			this.reminder.Text = "Remind to close the day";
			this.reminder.UseVisualStyleBackColor = true;
			this.reminder.CheckedChanged += new System.EventHandler(this.reminder_CheckedChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(12, 199);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(91, 13);
			this.label34.TabIndex = 77;
			this.label34.Text = "Reminder time";
			// 
			// remindertime
			// 
			this.remindertime.Location = new System.Drawing.Point(222, 196);
			this.remindertime.Name = "remindertime";
			this.remindertime.Size = new System.Drawing.Size(100, 20);
			this.remindertime.TabIndex = 78;
			this.remindertime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.remindertime.CustomFormat = "hh:mm tt";
			this.remindertime.ShowUpDown = true;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(12, 227);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(140, 13);
			this.label35.TabIndex = 79;
			this.label35.Text = "Second reminder time";
			// 
			// remindertime2
			// 
			this.remindertime2.Location = new System.Drawing.Point(222, 224);
			this.remindertime2.Name = "remindertime2";
			this.remindertime2.Size = new System.Drawing.Size(100, 20);
			this.remindertime2.TabIndex = 80;
			this.remindertime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.remindertime2.CustomFormat = "hh:mm tt";
			this.remindertime2.ShowUpDown = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 15);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(105, 13);
			this.label6.TabIndex = 81;
			this.label6.Text = "Number of slots";
			// 
			// slotcount
			// 
			this.slotcount.Location = new System.Drawing.Point(222, 12);
			this.slotcount.Name = "slotcount";
			this.slotcount.Size = new System.Drawing.Size(80, 20);
			this.slotcount.TabIndex = 82;
			this.slotcount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.slotcount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.slotcount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// hpos
			// 
			this.hpos.AutoSize = true;
			this.hpos.Location = new System.Drawing.Point(12, 40);
			this.hpos.Name = "hpos";
			this.hpos.Size = new System.Drawing.Size(220, 17);
			this.hpos.TabIndex = 83;
			this.hpos.Text = "Count positions backwards";
			this.hpos.UseVisualStyleBackColor = true;
			// 
			// cb_manualconfirm
			// 
			this.cb_manualconfirm.AutoSize = true;
			this.cb_manualconfirm.Location = new System.Drawing.Point(12, 66);
			this.cb_manualconfirm.Name = "cb_manualconfirm";
			this.cb_manualconfirm.Size = new System.Drawing.Size(292, 17);
			this.cb_manualconfirm.TabIndex = 84;
			this.cb_manualconfirm.Text = "Type to confirm counts at end scan";
			this.cb_manualconfirm.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 12);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(35, 13);
			this.label10.TabIndex = 85;
			this.label10.Text = "Users";
			// 
			// passwords
			// 
			this.passwords.Location = new System.Drawing.Point(12, 34);
			this.passwords.Name = "passwords";
			this.passwords.Size = new System.Drawing.Size(220, 225);
			this.passwords.TabIndex = 86;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(12, 267);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(130, 28);
			this.button3.TabIndex = 87;
			this.button3.Text = "Show Password";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(12, 303);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(130, 28);
			this.button4.TabIndex = 88;
			this.button4.Text = "Delete User";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button27
			// 
			this.button27.Location = new System.Drawing.Point(12, 339);
			this.button27.Name = "button27";
			this.button27.Size = new System.Drawing.Size(130, 28);
			this.button27.TabIndex = 89;
			this.button27.Text = "Add User";
			this.button27.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(12, 12);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(49, 13);
			this.label16.TabIndex = 90;
			this.label16.Text = "Account";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(12, 37);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(63, 13);
			this.label17.TabIndex = 91;
			this.label17.Text = "User name";
			// 
			// txt_username
			// 
			this.txt_username.Location = new System.Drawing.Point(222, 34);
			this.txt_username.Name = "txt_username";
			this.txt_username.Size = new System.Drawing.Size(220, 20);
			this.txt_username.TabIndex = 92;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(12, 65);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(56, 13);
			this.label18.TabIndex = 93;
			this.label18.Text = "Password";
			// 
			// txt_password
			// 
			this.txt_password.Location = new System.Drawing.Point(222, 62);
			this.txt_password.Name = "txt_password";
			this.txt_password.Size = new System.Drawing.Size(220, 20);
			this.txt_password.TabIndex = 94;
			this.txt_password.PasswordChar = '*';
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(12, 90);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(130, 28);
			this.button5.TabIndex = 95;
			this.button5.Text = "Test Account";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// l_message
			// 
			this.l_message.Location = new System.Drawing.Point(12, 126);
			this.l_message.Name = "l_message";
			this.l_message.Size = new System.Drawing.Size(400, 40);
			this.l_message.TabIndex = 96;
			this.l_message.Text = "";
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Location = new System.Drawing.Point(12, 184);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(238, 13);
			this.label64.TabIndex = 97;
			this.label64.Text = "Shared folder (several computers):";
			// 
			// savest
			// 
			this.savest.AutoSize = true;
			this.savest.Location = new System.Drawing.Point(12, 206);
			this.savest.Name = "savest";
			this.savest.Size = new System.Drawing.Size(276, 17);
			this.savest.TabIndex = 98;
			this.savest.Text = "Keep shared files in this folder";
			this.savest.UseVisualStyleBackColor = true;
			// 
			// showst
			// 
			this.showst.Location = new System.Drawing.Point(12, 232);
			this.showst.Name = "showst";
			this.showst.Size = new System.Drawing.Size(400, 20);
			this.showst.TabIndex = 99;
			this.showst.Enabled = false;
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(12, 260);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(130, 28);
			this.button6.TabIndex = 100;
			this.button6.Text = "Browse...";
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// cb_share_database
			// 
			this.cb_share_database.AutoSize = true;
			this.cb_share_database.Location = new System.Drawing.Point(12, 296);
			this.cb_share_database.Name = "cb_share_database";
			this.cb_share_database.Size = new System.Drawing.Size(132, 17);
			this.cb_share_database.TabIndex = 101;
			this.cb_share_database.Text = "Share database";
			this.cb_share_database.UseVisualStyleBackColor = true;
			this.cb_share_database.Visible = false;
			// 
			// ch_shareTicdata
			// 
			this.ch_shareTicdata.AutoSize = true;
			this.ch_shareTicdata.Location = new System.Drawing.Point(12, 322);
			this.ch_shareTicdata.Name = "ch_shareTicdata";
			this.ch_shareTicdata.Size = new System.Drawing.Size(156, 17);
			this.ch_shareTicdata.TabIndex = 102;
			this.ch_shareTicdata.Text = "Share ticket data";
			this.ch_shareTicdata.UseVisualStyleBackColor = true;
			// 
			// btn_con2
			// 
			this.btn_con2.Location = new System.Drawing.Point(12, 358);
			this.btn_con2.Name = "btn_con2";
			this.btn_con2.Size = new System.Drawing.Size(130, 28);
			this.btn_con2.TabIndex = 103;
			this.btn_con2.Text = "Connection";
			this.btn_con2.UseVisualStyleBackColor = true;
			this.btn_con2.Visible = false;
			// 
			// btn_backup
			// 
			this.btn_backup.Location = new System.Drawing.Point(12, 394);
			this.btn_backup.Name = "btn_backup";
			this.btn_backup.Size = new System.Drawing.Size(130, 28);
			this.btn_backup.TabIndex = 104;
			this.btn_backup.Text = "Backup";
			this.btn_backup.UseVisualStyleBackColor = true;
			this.btn_backup.Visible = false;
			// 
			// l_backup
			// 
			this.l_backup.Location = new System.Drawing.Point(12, 430);
			this.l_backup.Name = "l_backup";
			this.l_backup.Size = new System.Drawing.Size(400, 20);
			this.l_backup.TabIndex = 105;
			this.l_backup.Text = "";
			this.l_backup.Visible = false;
			// 
			// autoprint
			// 
			this.autoprint.AutoSize = true;
			this.autoprint.Location = new System.Drawing.Point(12, 12);
			this.autoprint.Name = "autoprint";
			this.autoprint.Size = new System.Drawing.Size(228, 17);
			this.autoprint.TabIndex = 106;
			this.autoprint.Text = "Print report automatically";
			this.autoprint.UseVisualStyleBackColor = true;
			// 
			// Dayprint
			// 
			this.Dayprint.AutoSize = true;
			this.Dayprint.Location = new System.Drawing.Point(12, 38);
			this.Dayprint.Name = "Dayprint";
			this.Dayprint.Size = new System.Drawing.Size(148, 17);
			this.Dayprint.TabIndex = 107;
			this.Dayprint.Text = "Print day report";
			this.Dayprint.UseVisualStyleBackColor = true;
			// 
			// cb_notprint
			// 
			this.cb_notprint.AutoSize = true;
			this.cb_notprint.Location = new System.Drawing.Point(12, 64);
			this.cb_notprint.Name = "cb_notprint";
			this.cb_notprint.Size = new System.Drawing.Size(164, 17);
			this.cb_notprint.TabIndex = 108;
			this.cb_notprint.Text = "Print summary only";
			this.cb_notprint.UseVisualStyleBackColor = true;
			// 
			// startclosing
			// 
			this.startclosing.AutoSize = true;
			this.startclosing.Location = new System.Drawing.Point(12, 90);
			this.startclosing.Name = "startclosing";
			this.startclosing.Size = new System.Drawing.Size(324, 17);
			this.startclosing.TabIndex = 109;
			this.startclosing.Text = "Open shift from last closing positions";
			this.startclosing.UseVisualStyleBackColor = true;
			// 
			// Doublescan
			// 
			this.Doublescan.AutoSize = true;
			this.Doublescan.Location = new System.Drawing.Point(12, 116);
			this.Doublescan.Name = "Doublescan";
			this.Doublescan.Size = new System.Drawing.Size(172, 17);
			this.Doublescan.TabIndex = 110;
			this.Doublescan.Text = "Warn on double scan";
			this.Doublescan.UseVisualStyleBackColor = true;
			// 
			// diswis
			// 
			this.diswis.AutoSize = true;
			this.diswis.Location = new System.Drawing.Point(12, 142);
			this.diswis.Name = "diswis";
			this.diswis.Size = new System.Drawing.Size(324, 17);
			this.diswis.TabIndex = 111;
			this.diswis.Text = "Do not start a new shift after a reset";
			this.diswis.UseVisualStyleBackColor = true;
			// 
			// displaysize
			// 
			this.displaysize.AutoSize = true;
			this.displaysize.Location = new System.Drawing.Point(12, 168);
			this.displaysize.Name = "displaysize";
			this.displaysize.Size = new System.Drawing.Size(236, 17);
			this.displaysize.TabIndex = 112;
			this.displaysize.Text = "Allow minimizing the window";
			this.displaysize.UseVisualStyleBackColor = true;
			// 
			// audio
			// 
			this.audio.AutoSize = true;
			this.audio.Location = new System.Drawing.Point(12, 194);
			this.audio.Name = "audio";
			this.audio.Size = new System.Drawing.Size(108, 17);
			this.audio.TabIndex = 113;
			this.audio.Text = "Mute sounds";
			this.audio.UseVisualStyleBackColor = true;
			// 
			// speech
			// 
			this.speech.AutoSize = true;
			this.speech.Location = new System.Drawing.Point(12, 220);
			this.speech.Name = "speech";
			this.speech.Size = new System.Drawing.Size(68, 17);
			this.speech.TabIndex = 114;
			this.speech.Text = "Speech";
			this.speech.UseVisualStyleBackColor = true;
			// 
			// Auto_inventory
			// 
			this.Auto_inventory.AutoSize = true;
			this.Auto_inventory.Location = new System.Drawing.Point(12, 246);
			this.Auto_inventory.Name = "Auto_inventory";
			this.Auto_inventory.Size = new System.Drawing.Size(260, 17);
			this.Auto_inventory.TabIndex = 115;
			this.Auto_inventory.Text = "Add unknown packs to inventory";
			this.Auto_inventory.UseVisualStyleBackColor = true;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(12, 282);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(126, 13);
			this.label37.TabIndex = 116;
			this.label37.Text = "Report PDF folder:";
			// 
			// savert
			// 
			this.savert.AutoSize = true;
			this.savert.Location = new System.Drawing.Point(12, 304);
			this.savert.Name = "savert";
			this.savert.Size = new System.Drawing.Size(148, 17);
			this.savert.TabIndex = 117;
			this.savert.Text = "Save report PDFs";
			this.savert.UseVisualStyleBackColor = true;
			this.savert.Visible = false;
			this.savert.CheckedChanged += new System.EventHandler(this.savert_CheckedChanged);
			// 
			// showrt
			// 
			this.showrt.Location = new System.Drawing.Point(12, 330);
			this.showrt.Name = "showrt";
			this.showrt.Size = new System.Drawing.Size(400, 20);
			this.showrt.TabIndex = 118;
			this.showrt.Enabled = false;
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(12, 358);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(130, 28);
			this.button7.TabIndex = 119;
			this.button7.Text = "Browse...";
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(12, 12);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(252, 13);
			this.label38.TabIndex = 120;
			this.label38.Text = "Box mode (needs sort by box number):";
			// 
			// Autobox
			// 
			this.Autobox.AutoSize = true;
			this.Autobox.Location = new System.Drawing.Point(12, 34);
			this.Autobox.Name = "Autobox";
			this.Autobox.Size = new System.Drawing.Size(180, 17);
			this.Autobox.TabIndex = 121;
			this.Autobox.Text = "Automatic box number";
			this.Autobox.UseVisualStyleBackColor = true;
			this.Autobox.Enabled = false;
			// 
			// cb_boxanimation
			// 
			this.cb_boxanimation.AutoSize = true;
			this.cb_boxanimation.Location = new System.Drawing.Point(12, 60);
			this.cb_boxanimation.Name = "cb_boxanimation";
			this.cb_boxanimation.Size = new System.Drawing.Size(124, 17);
			this.cb_boxanimation.TabIndex = 122;
			this.cb_boxanimation.Text = "Box animation";
			this.cb_boxanimation.UseVisualStyleBackColor = true;
			this.cb_boxanimation.Enabled = false;
			this.cb_boxanimation.CheckedChanged += new System.EventHandler(this.cb_boxanimation_CheckedChanged);
			// 
			// cb_boxaudio
			// 
			this.cb_boxaudio.AutoSize = true;
			this.cb_boxaudio.Location = new System.Drawing.Point(12, 86);
			this.cb_boxaudio.Name = "cb_boxaudio";
			this.cb_boxaudio.Size = new System.Drawing.Size(132, 17);
			this.cb_boxaudio.TabIndex = 123;
			this.cb_boxaudio.Text = "Say box number";
			this.cb_boxaudio.UseVisualStyleBackColor = true;
			this.cb_boxaudio.Enabled = false;
			this.cb_boxaudio.CheckedChanged += new System.EventHandler(this.cb_boxaudio_CheckedChanged);
			// 
			// cb_editboxes
			// 
			this.cb_editboxes.AutoSize = true;
			this.cb_editboxes.Location = new System.Drawing.Point(12, 112);
			this.cb_editboxes.Name = "cb_editboxes";
			this.cb_editboxes.Size = new System.Drawing.Size(100, 17);
			this.cb_editboxes.TabIndex = 124;
			this.cb_editboxes.Text = "Edit boxes";
			this.cb_editboxes.UseVisualStyleBackColor = true;
			this.cb_editboxes.Enabled = false;
			// 
			// autoendshift
			// 
			this.autoendshift.AutoSize = true;
			this.autoendshift.Location = new System.Drawing.Point(12, 148);
			this.autoendshift.Name = "autoendshift";
			this.autoendshift.Size = new System.Drawing.Size(204, 17);
			this.autoendshift.TabIndex = 125;
			this.autoendshift.Text = "End shift automatically";
			this.autoendshift.UseVisualStyleBackColor = true;
			// 
			// autoreport
			// 
			this.autoreport.AutoSize = true;
			this.autoreport.Location = new System.Drawing.Point(12, 174);
			this.autoreport.Name = "autoreport";
			this.autoreport.Size = new System.Drawing.Size(212, 17);
			this.autoreport.TabIndex = 126;
			this.autoreport.Text = "Run report automatically";
			this.autoreport.UseVisualStyleBackColor = true;
			// 
			// cb_autonewshift
			// 
			this.cb_autonewshift.AutoSize = true;
			this.cb_autonewshift.Location = new System.Drawing.Point(12, 200);
			this.cb_autonewshift.Name = "cb_autonewshift";
			this.cb_autonewshift.Size = new System.Drawing.Size(252, 17);
			this.cb_autonewshift.TabIndex = 127;
			this.cb_autonewshift.Text = "Start new shift automatically";
			this.cb_autonewshift.UseVisualStyleBackColor = true;
			// 
			// cb_scannerqueue
			// 
			this.cb_scannerqueue.AutoSize = true;
			this.cb_scannerqueue.Location = new System.Drawing.Point(12, 226);
			this.cb_scannerqueue.Name = "cb_scannerqueue";
			this.cb_scannerqueue.Size = new System.Drawing.Size(148, 17);
			this.cb_scannerqueue.TabIndex = 128;
			this.cb_scannerqueue.Text = "Rapid scan queue";
			this.cb_scannerqueue.UseVisualStyleBackColor = true;
			// 
			// cb_Vending
			// 
			this.cb_Vending.AutoSize = true;
			this.cb_Vending.Location = new System.Drawing.Point(12, 252);
			this.cb_Vending.Name = "cb_Vending";
			this.cb_Vending.Size = new System.Drawing.Size(140, 17);
			this.cb_Vending.TabIndex = 129;
			this.cb_Vending.Text = "Vending machine";
			this.cb_Vending.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(126, 13);
			this.label2.TabIndex = 130;
			this.label2.Text = "Pack number length";
			// 
			// packsize
			// 
			this.packsize.Location = new System.Drawing.Point(182, 12);
			this.packsize.Name = "packsize";
			this.packsize.Size = new System.Drawing.Size(80, 20);
			this.packsize.TabIndex = 131;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(12, 40);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(161, 13);
			this.label14.TabIndex = 132;
			this.label14.Text = "Game id in the barcode:";
			// 
			// packid3
			// 
			this.packid3.AutoSize = true;
			this.packid3.Location = new System.Drawing.Point(12, 62);
			this.packid3.Name = "packid3";
			this.packid3.Size = new System.Drawing.Size(84, 17);
			this.packid3.TabIndex = 133;
			this.packid3.Text = "3 digits";
			this.packid3.UseVisualStyleBackColor = true;
			this.packid3.CheckedChanged += new System.EventHandler(this.packid3_CheckedChanged);
			// 
			// packid4
			// 
			this.packid4.AutoSize = true;
			this.packid4.Location = new System.Drawing.Point(12, 88);
			this.packid4.Name = "packid4";
			this.packid4.Size = new System.Drawing.Size(84, 17);
			this.packid4.TabIndex = 134;
			this.packid4.Text = "4 digits";
			this.packid4.UseVisualStyleBackColor = true;
			this.packid4.CheckedChanged += new System.EventHandler(this.packid4_CheckedChanged);
			// 
			// packid5
			// 
			this.packid5.AutoSize = true;
			this.packid5.Location = new System.Drawing.Point(12, 114);
			this.packid5.Name = "packid5";
			this.packid5.Size = new System.Drawing.Size(84, 17);
			this.packid5.TabIndex = 135;
			this.packid5.Text = "5 digits";
			this.packid5.UseVisualStyleBackColor = true;
			this.packid5.CheckedChanged += new System.EventHandler(this.packid5_CheckedChanged);
			// 
			// packid3_4
			// 
			this.packid3_4.AutoSize = true;
			this.packid3_4.Location = new System.Drawing.Point(12, 140);
			this.packid3_4.Name = "packid3_4";
			this.packid3_4.Size = new System.Drawing.Size(268, 17);
			this.packid3_4.TabIndex = 136;
			this.packid3_4.Text = "3 or 4 digits (by barcode size)";
			this.packid3_4.UseVisualStyleBackColor = true;
			this.packid3_4.CheckedChanged += new System.EventHandler(this.packid3_4_CheckedChanged);
			// 
			// packid2_3
			// 
			this.packid2_3.AutoSize = true;
			this.packid2_3.Location = new System.Drawing.Point(12, 166);
			this.packid2_3.Name = "packid2_3";
			this.packid2_3.Size = new System.Drawing.Size(268, 17);
			this.packid2_3.TabIndex = 137;
			this.packid2_3.Text = "2 or 3 digits (by barcode size)";
			this.packid2_3.UseVisualStyleBackColor = true;
			this.packid2_3.CheckedChanged += new System.EventHandler(this.packid2_3_CheckedChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(12, 195);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(84, 13);
			this.label19.TabIndex = 138;
			this.label19.Text = "Barcode size";
			// 
			// barcodesize
			// 
			this.barcodesize.Location = new System.Drawing.Point(182, 192);
			this.barcodesize.Name = "barcodesize";
			this.barcodesize.Size = new System.Drawing.Size(80, 20);
			this.barcodesize.TabIndex = 139;
			this.barcodesize.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.barcodesize.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.barcodesize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(12, 223);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(98, 13);
			this.label51.TabIndex = 140;
			this.label51.Text = "Barcode size 2";
			// 
			// barcodesize2
			// 
			this.barcodesize2.Location = new System.Drawing.Point(182, 220);
			this.barcodesize2.Name = "barcodesize2";
			this.barcodesize2.Size = new System.Drawing.Size(80, 20);
			this.barcodesize2.TabIndex = 141;
			this.barcodesize2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.barcodesize2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.barcodesize2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(12, 251);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(133, 13);
			this.label15.TabIndex = 142;
			this.label15.Text = "First ticket number";
			// 
			// StartingPosition
			// 
			this.StartingPosition.Location = new System.Drawing.Point(182, 248);
			this.StartingPosition.Name = "StartingPosition";
			this.StartingPosition.Size = new System.Drawing.Size(80, 20);
			this.StartingPosition.TabIndex = 143;
			this.StartingPosition.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.StartingPosition.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.StartingPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(12, 279);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(77, 13);
			this.label59.TabIndex = 144;
			this.label59.Text = "Profit rate";
			// 
			// txt_TicketRate
			// 
			this.txt_TicketRate.Location = new System.Drawing.Point(182, 276);
			this.txt_TicketRate.Name = "txt_TicketRate";
			this.txt_TicketRate.Size = new System.Drawing.Size(80, 20);
			this.txt_TicketRate.TabIndex = 145;
			this.txt_TicketRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TicketRate_KeyPress);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(12, 307);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(35, 13);
			this.label39.TabIndex = 146;
			this.label39.Text = "State";
			// 
			// state
			// 
			this.state.Location = new System.Drawing.Point(182, 304);
			this.state.Name = "state";
			this.state.Size = new System.Drawing.Size(80, 20);
			this.state.TabIndex = 147;
			// 
			// cb_checkonline
			// 
			this.cb_checkonline.AutoSize = true;
			this.cb_checkonline.Location = new System.Drawing.Point(12, 332);
			this.cb_checkonline.Name = "cb_checkonline";
			this.cb_checkonline.Size = new System.Drawing.Size(244, 17);
			this.cb_checkonline.TabIndex = 148;
			this.cb_checkonline.Text = "Look up unknown games online";
			this.cb_checkonline.UseVisualStyleBackColor = true;
			this.cb_checkonline.Visible = false;
			// 
			// button28
			// 
			this.button28.Location = new System.Drawing.Point(12, 358);
			this.button28.Name = "button28";
			this.button28.Size = new System.Drawing.Size(130, 28);
			this.button28.TabIndex = 149;
			this.button28.Text = "Get Default";
			this.button28.UseVisualStyleBackColor = true;
			this.button28.Click += new System.EventHandler(this.button28_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label57);
			this.panel1.Controls.Add(this.nud_PackPrice);
			this.panel1.Controls.Add(this.button8);
			this.panel1.Controls.Add(this.lb_PackPrices);
			this.panel1.Controls.Add(this.button9);
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Location = new System.Drawing.Point(400, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(150, 380);
			this.panel1.TabIndex = 150;
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(6, 6);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(77, 13);
			this.label57.TabIndex = 151;
			this.label57.Text = "Pack prices";
			// 
			// nud_PackPrice
			// 
			this.nud_PackPrice.Location = new System.Drawing.Point(6, 28);
			this.nud_PackPrice.Name = "nud_PackPrice";
			this.nud_PackPrice.Size = new System.Drawing.Size(80, 20);
			this.nud_PackPrice.TabIndex = 152;
			this.nud_PackPrice.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nud_PackPrice.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nud_PackPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(6, 56);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(130, 28);
			this.button8.TabIndex = 153;
			this.button8.Text = "Add";
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// lb_PackPrices
			// 
			this.lb_PackPrices.Location = new System.Drawing.Point(6, 92);
			this.lb_PackPrices.Name = "lb_PackPrices";
			this.lb_PackPrices.Size = new System.Drawing.Size(130, 225);
			this.lb_PackPrices.TabIndex = 154;
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(6, 325);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(130, 28);
			this.button9.TabIndex = 155;
			this.button9.Text = "Remove";
			this.button9.UseVisualStyleBackColor = true;
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label58);
			this.panel2.Controls.Add(this.lb_PackPrices2);
			this.panel2.Controls.Add(this.nud_packvalue);
			this.panel2.Controls.Add(this.button11);
			this.panel2.Controls.Add(this.lb_PackValues);
			this.panel2.Controls.Add(this.button10);
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Location = new System.Drawing.Point(560, 12);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(170, 380);
			this.panel2.TabIndex = 156;
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(6, 6);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(196, 13);
			this.label58.TabIndex = 157;
			this.label58.Text = "Pack values\n(select a price)";
			// 
			// lb_PackPrices2
			// 
			this.lb_PackPrices2.Location = new System.Drawing.Point(6, 41);
			this.lb_PackPrices2.Name = "lb_PackPrices2";
			this.lb_PackPrices2.Size = new System.Drawing.Size(150, 95);
			this.lb_PackPrices2.TabIndex = 158;
			// 
			// nud_packvalue
			// 
			this.nud_packvalue.Location = new System.Drawing.Point(6, 144);
			this.nud_packvalue.Name = "nud_packvalue";
			this.nud_packvalue.Size = new System.Drawing.Size(80, 20);
			this.nud_packvalue.TabIndex = 159;
			this.nud_packvalue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nud_packvalue.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nud_packvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(6, 172);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(130, 28);
			this.button11.TabIndex = 160;
			this.button11.Text = "Add";
			this.button11.UseVisualStyleBackColor = true;
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// lb_PackValues
			// 
			this.lb_PackValues.Location = new System.Drawing.Point(6, 208);
			this.lb_PackValues.Name = "lb_PackValues";
			this.lb_PackValues.Size = new System.Drawing.Size(150, 95);
			this.lb_PackValues.TabIndex = 161;
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(6, 311);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(130, 28);
			this.button10.TabIndex = 162;
			this.button10.Text = "Remove";
			this.button10.UseVisualStyleBackColor = true;
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(12, 12);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(140, 13);
			this.label23.TabIndex = 163;
			this.label23.Text = "Pack colours by age:";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(12, 37);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(196, 13);
			this.label24.TabIndex = 164;
			this.label24.Text = "Age 1: days since activation";
			// 
			// days1
			// 
			this.days1.Location = new System.Drawing.Point(182, 34);
			this.days1.Name = "days1";
			this.days1.Size = new System.Drawing.Size(80, 20);
			this.days1.TabIndex = 165;
			this.days1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.days1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.days1.ValueChanged += new System.EventHandler(this.days1_ValueChanged);
			this.days1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// color1
			// 
			this.color1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.color1.Location = new System.Drawing.Point(282, 34);
			this.color1.Name = "color1";
			this.color1.Size = new System.Drawing.Size(60, 20);
			this.color1.TabIndex = 166;
			this.color1.TabStop = false;
			this.color1.Click += new System.EventHandler(this.color1_Click);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(12, 65);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(196, 13);
			this.label25.TabIndex = 167;
			this.label25.Text = "Age 2: days since activation";
			// 
			// days2
			// 
			this.days2.Location = new System.Drawing.Point(182, 62);
			this.days2.Name = "days2";
			this.days2.Size = new System.Drawing.Size(80, 20);
			this.days2.TabIndex = 168;
			this.days2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.days2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.days2.ValueChanged += new System.EventHandler(this.days2_ValueChanged);
			this.days2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// color2
			// 
			this.color2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.color2.Location = new System.Drawing.Point(282, 62);
			this.color2.Name = "color2";
			this.color2.Size = new System.Drawing.Size(60, 20);
			this.color2.TabIndex = 169;
			this.color2.TabStop = false;
			this.color2.Click += new System.EventHandler(this.color2_Click);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(12, 93);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(196, 13);
			this.label26.TabIndex = 170;
			this.label26.Text = "Age 3: days since activation";
			// 
			// days3
			// 
			this.days3.Location = new System.Drawing.Point(182, 90);
			this.days3.Name = "days3";
			this.days3.Size = new System.Drawing.Size(80, 20);
			this.days3.TabIndex = 171;
			this.days3.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.days3.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.days3.ValueChanged += new System.EventHandler(this.days3_ValueChanged);
			this.days3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// color3
			// 
			this.color3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.color3.Location = new System.Drawing.Point(282, 90);
			this.color3.Name = "color3";
			this.color3.Size = new System.Drawing.Size(60, 20);
			this.color3.TabIndex = 172;
			this.color3.TabStop = false;
			this.color3.Click += new System.EventHandler(this.color3_Click);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(12, 118);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(224, 13);
			this.label27.TabIndex = 173;
			this.label27.Text = "Click a colour box to change it.";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(12, 15);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(112, 13);
			this.label41.TabIndex = 174;
			this.label41.Text = "Report run delay";
			// 
			// nud_runreport
			// 
			this.nud_runreport.Location = new System.Drawing.Point(242, 12);
			this.nud_runreport.Name = "nud_runreport";
			this.nud_runreport.Size = new System.Drawing.Size(80, 20);
			this.nud_runreport.TabIndex = 175;
			this.nud_runreport.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.nud_runreport.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nud_runreport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(12, 43);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(84, 13);
			this.label42.TabIndex = 176;
			this.label42.Text = "Scan timer 1";
			// 
			// nud_scan1
			// 
			this.nud_scan1.Location = new System.Drawing.Point(242, 40);
			this.nud_scan1.Name = "nud_scan1";
			this.nud_scan1.Size = new System.Drawing.Size(80, 20);
			this.nud_scan1.TabIndex = 177;
			this.nud_scan1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.nud_scan1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nud_scan1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(12, 71);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(84, 13);
			this.label43.TabIndex = 178;
			this.label43.Text = "Scan timer 2";
			// 
			// nud_scan2
			// 
			this.nud_scan2.Location = new System.Drawing.Point(242, 68);
			this.nud_scan2.Name = "nud_scan2";
			this.nud_scan2.Size = new System.Drawing.Size(80, 20);
			this.nud_scan2.TabIndex = 179;
			this.nud_scan2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.nud_scan2.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nud_scan2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// cb_contimer
			// 
			this.cb_contimer.AutoSize = true;
			this.cb_contimer.Location = new System.Drawing.Point(12, 96);
			this.cb_contimer.Name = "cb_contimer";
			this.cb_contimer.Size = new System.Drawing.Size(148, 17);
			this.cb_contimer.TabIndex = 180;
			this.cb_contimer.Text = "Connection timer";
			this.cb_contimer.UseVisualStyleBackColor = true;
			// 
			// Email
			// 
			this.Email.AutoSize = true;
			this.Email.Location = new System.Drawing.Point(12, 12);
			this.Email.Name = "Email";
			this.Email.Size = new System.Drawing.Size(196, 17);
			this.Email.TabIndex = 181;
			this.Email.Text = "Send reports by e-mail";
			this.Email.UseVisualStyleBackColor = true;
			this.Email.CheckedChanged += new System.EventHandler(this.Email_CheckedChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 41);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(98, 13);
			this.label9.TabIndex = 182;
			this.label9.Text = "E-mail address";
			// 
			// Emailaddress
			// 
			this.Emailaddress.Location = new System.Drawing.Point(182, 38);
			this.Emailaddress.Name = "Emailaddress";
			this.Emailaddress.Size = new System.Drawing.Size(220, 20);
			this.Emailaddress.TabIndex = 183;
			this.Emailaddress.Enabled = false;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(12, 69);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(77, 13);
			this.label60.TabIndex = 184;
			this.label60.Text = "SMTP server";
			// 
			// txt_smtp
			// 
			this.txt_smtp.Location = new System.Drawing.Point(182, 66);
			this.txt_smtp.Name = "txt_smtp";
			this.txt_smtp.Size = new System.Drawing.Size(220, 20);
			this.txt_smtp.TabIndex = 185;
			this.txt_smtp.Enabled = false;
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(12, 97);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(105, 13);
			this.label52.TabIndex = 186;
			this.label52.Text = "E-mail password";
			// 
			// txt_password1
			// 
			this.txt_password1.Location = new System.Drawing.Point(182, 94);
			this.txt_password1.Name = "txt_password1";
			this.txt_password1.Size = new System.Drawing.Size(220, 20);
			this.txt_password1.TabIndex = 187;
			this.txt_password1.PasswordChar = '*';
			this.txt_password1.Enabled = false;
			// 
			// EveryShift
			// 
			this.EveryShift.AutoSize = true;
			this.EveryShift.Location = new System.Drawing.Point(12, 122);
			this.EveryShift.Name = "EveryShift";
			this.EveryShift.Size = new System.Drawing.Size(164, 17);
			this.EveryShift.TabIndex = 188;
			this.EveryShift.Text = "E-mail every shift";
			this.EveryShift.UseVisualStyleBackColor = true;
			// 
			// Email2
			// 
			this.Email2.AutoSize = true;
			this.Email2.Location = new System.Drawing.Point(12, 148);
			this.Email2.Name = "Email2";
			this.Email2.Size = new System.Drawing.Size(252, 17);
			this.Email2.TabIndex = 189;
			this.Email2.Text = "Also send to a second address";
			this.Email2.UseVisualStyleBackColor = true;
			this.Email2.CheckedChanged += new System.EventHandler(this.Email2_CheckedChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 177);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(98, 13);
			this.label12.TabIndex = 190;
			this.label12.Text = "Second address";
			// 
			// Emailaddress2
			// 
			this.Emailaddress2.Location = new System.Drawing.Point(182, 174);
			this.Emailaddress2.Name = "Emailaddress2";
			this.Emailaddress2.Size = new System.Drawing.Size(220, 20);
			this.Emailaddress2.TabIndex = 191;
			this.Emailaddress2.Enabled = false;
			// 
			// revert
			// 
			this.revert.AutoSize = true;
			this.revert.Location = new System.Drawing.Point(12, 12);
			this.revert.Name = "revert";
			this.revert.Size = new System.Drawing.Size(276, 17);
			this.revert.TabIndex = 192;
			this.revert.Text = "Revert start shift to the backup";
			this.revert.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(224, 13);
			this.label7.TabIndex = 193;
			this.label7.Text = "Resets need the master password:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 73);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(105, 13);
			this.label8.TabIndex = 194;
			this.label8.Text = "Master password";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(182, 70);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(220, 20);
			this.textBox1.TabIndex = 195;
			this.textBox1.PasswordChar = '*';
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// Reset
			// 
			this.Reset.AutoSize = true;
			this.Reset.Location = new System.Drawing.Point(12, 98);
			this.Reset.Name = "Reset";
			this.Reset.Size = new System.Drawing.Size(140, 17);
			this.Reset.TabIndex = 196;
			this.Reset.Text = "Reset inventory";
			this.Reset.UseVisualStyleBackColor = true;
			this.Reset.Enabled = false;
			this.Reset.CheckedChanged += new System.EventHandler(this.Reset_CheckedChanged);
			// 
			// Reset2
			// 
			this.Reset2.AutoSize = true;
			this.Reset2.Location = new System.Drawing.Point(12, 124);
			this.Reset2.Name = "Reset2";
			this.Reset2.Size = new System.Drawing.Size(276, 17);
			this.Reset2.TabIndex = 197;
			this.Reset2.Text = "Reset everything (factory reset)";
			this.Reset2.UseVisualStyleBackColor = true;
			this.Reset2.Enabled = false;
			this.Reset2.CheckedChanged += new System.EventHandler(this.Reset2_CheckedChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 150);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(238, 13);
			this.label11.TabIndex = 198;
			this.label11.Text = "The reset runs when OK is pressed.";
			// 
			// activelimit
			// 
			this.activelimit.AutoSize = true;
			this.activelimit.Location = new System.Drawing.Point(12, 12);
			this.activelimit.Name = "activelimit";
			this.activelimit.Size = new System.Drawing.Size(196, 17);
			this.activelimit.TabIndex = 199;
			this.activelimit.Text = "Limit pack activations";
			this.activelimit.UseVisualStyleBackColor = true;
			this.activelimit.CheckedChanged += new System.EventHandler(this.activelimit_CheckedChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(12, 41);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(77, 13);
			this.label20.TabIndex = 200;
			this.label20.Text = "Daily limit";
			// 
			// dailylimit
			// 
			this.dailylimit.Location = new System.Drawing.Point(182, 38);
			this.dailylimit.Name = "dailylimit";
			this.dailylimit.Size = new System.Drawing.Size(80, 20);
			this.dailylimit.TabIndex = 201;
			this.dailylimit.Enabled = false;
			this.dailylimit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.dailylimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.dailylimit.ValueChanged += new System.EventHandler(this.dailylimit_ValueChanged);
			this.dailylimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(12, 69);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(84, 13);
			this.label21.TabIndex = 202;
			this.label21.Text = "Weekly limit";
			// 
			// weeklylimit
			// 
			this.weeklylimit.Location = new System.Drawing.Point(182, 66);
			this.weeklylimit.Name = "weeklylimit";
			this.weeklylimit.Size = new System.Drawing.Size(80, 20);
			this.weeklylimit.TabIndex = 203;
			this.weeklylimit.Enabled = false;
			this.weeklylimit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.weeklylimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.weeklylimit.ValueChanged += new System.EventHandler(this.weeklylimit_ValueChanged);
			this.weeklylimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoDec_KeyPress);
			// 
			// timer1
			// 
			this.timer1.Interval = 100;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// folderBrowserDialog1
			// 
			// 
			// colorDialog1
			// 
			// 
			// SystemConfigPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.DayTabControl);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Name = "SystemConfigPanel";
			this.Size = new System.Drawing.Size(1000, 650);
			this.Load += new System.EventHandler(this.SystemConfig_Load);
			this.Load += new System.EventHandler(this.SystemConfigPanel_Load);
			((System.ComponentModel.ISupportInitialize)(this.scannerspeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slotcount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barcodesize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barcodesize2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StartingPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_PackPrice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_packvalue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.days1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.days2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.days3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_runreport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_scan1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_scan2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dailylimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weeklylimit)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabPage_9.ResumeLayout(false);
			this.tabPage_9.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.LimitTab.ResumeLayout(false);
			this.LimitTab.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.PasswordTab.ResumeLayout(false);
			this.PasswordTab.PerformLayout();
			this.ColorTab.ResumeLayout(false);
			this.ColorTab.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.AudioTab.ResumeLayout(false);
			this.AudioTab.PerformLayout();
			this.tabPage9.ResumeLayout(false);
			this.tabPage9.PerformLayout();
			this.ConnectionTab.ResumeLayout(false);
			this.ConnectionTab.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.PackTab.ResumeLayout(false);
			this.PackTab.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.DayTabControl.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
