/*
 * Defines a settings user control that holds configuration stores, user, password and timer state,
 * and a large set of tabbed child controls as fields. The constructor calls InitializeComponent,
 * then sets the seconds counter and current user and creates a new ConfigStore in config2. Two
 * events, Click_OK and Click_Cancel, keep their subscribers in private delegate fields through
 * locked add and remove accessors. Matching protected raise methods fire them, and code in this
 * class or a subclass can call those methods. Dispose releases the components container and then
 * hands over to the base class cleanup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GUI
{
	public partial class SystemConfigPanel : UserControl
	{
		///file loader
		public StreamReader ConfigReader;

		/// <summary>
		/// After InitializeComponent, each new panel starts with timer_sec at 0, cuser as an empty
		/// string and config2 as a fresh store, while config and pass are left at their default
		/// null.
		/// </summary>
		public SystemConfigPanel()
		{
			InitializeComponent();
			timer_sec = 0;
			cuser = "";
			config2 = new cliext.ConfigStore();
		}

		private cliext.ConfigStore config;
		/// <summary>
		/// This store is created in the constructor, so it is non-null for every instance from
		/// construction on.
		/// </summary>
		private cliext.ConfigStore config2;

		public string read;

		public string password;
		private List<string> pass;
		/// <summary>
		/// This counter is public, so a host can read or reset it directly without going through
		/// the panel.
		/// </summary>
		public int timer_sec;

		/// <summary>
		/// Each backing delegate for the two events is null while there are no subscribers.
		/// Otherwise it holds the multicast list built by Delegate.Combine.
		/// </summary>
		private EventHandler clickOkHandler;
		private EventHandler clickCancelHandler;
		private string cuser;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents()
		{
			// Nothing here assigns components, so it may still be null, and the check skips
			// Dispose in that case.
			if (components != null)
			{
				components.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// disposing is true only on an explicit Dispose call. On the finalizer path, managed
			// members may already be gone, so they are left alone. ConfigReader is not closed by
			// this method in either case.
			if (disposing)
			{
				DisposeComponents();
			}
			// The base call runs on both paths, so the control's own handle and base resources are
			// always released.
			base.Dispose(disposing);
		}

		public event EventHandler Click_OK
		{
			// Synchronized on an instance accessor locks on this object. If two threads subscribe
			// at once, each read-combine-write finishes before the other starts, so neither
			// handler is lost.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combine with a null field returns value itself. For example, adding A and then B
				// gives a list that calls A first, then B.
				clickOkHandler = (EventHandler)Delegate.Combine(clickOkHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Remove drops the last occurrence of value. Removing the only handler returns
				// null, which restores the no-subscriber state. Removing a handler that is not in
				// the list leaves the list unchanged.
				clickOkHandler = (EventHandler)Delegate.Remove(clickOkHandler, value);
			}
		}

		protected void raise_Click_OK(object sender, EventArgs e)
		{
			// The field is copied to a local first. If another thread removes the last handler
			// after the null check, the call still uses the captured, non-null list.
			EventHandler handler = clickOkHandler;
			if (handler != null)
			{
				// Handlers run synchronously on the caller's thread, in subscription order. An
				// exception in one skips the rest and propagates to whoever raised the event.
				handler(sender, e);
			}
		}

		public event EventHandler Click_Cancel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// This uses its own backing field, so Cancel subscribers never receive OK
				// notifications and the reverse.
				clickCancelHandler = (EventHandler)Delegate.Combine(clickCancelHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				clickCancelHandler = (EventHandler)Delegate.Remove(clickCancelHandler, value);
			}
		}

		protected void raise_Click_Cancel(object sender, EventArgs e)
		{
			// The local copy guards against a concurrent unsubscribe between the check and the
			// call, as in raise_Click_OK.
			EventHandler handler = clickCancelHandler;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// None of the child controls from here down has an initializer, so each stays null until
		/// assigned. The public ones can be read or changed directly by the hosting form.
		/// </summary>
		public TabControl DayTabControl;
		private TabPage tabPage1;

		private CheckBox cb_valuesales;

		private Label label33;
		private Label label32;
		private CheckBox boxsort;
		private TextBox City_zip;
		private Label label5;
		private TextBox Address;
		private TextBox LName;
		private Label label4;

		private Label label3;

		private CheckBox storename;
		private CheckBox currentcash;
		private CheckBox profit;
		private CheckBox scanorder;
		private CheckBox online;
		private CheckBox pricesort;
		public TabPage AudioTab;
		private CheckBox cb_boxaudio;
		private CheckBox cb_autonewshift;
		private CheckBox autoreport;
		private CheckBox autoendshift;
		private CheckBox Autobox;
		public CheckBox cb_scannerqueue;
		private CheckBox cb_inventorysorting;
		private CheckBox cb_boxanimation;
		private CheckBox cb_Vending;
		private TabPage tabPage2;
		private Label label1;

		private TabPage tabPage3;
		private Label label35;
		private Label label34;
		private DateTimePicker remindertime2;
		private Label label31;
		private DateTimePicker remindertime;
		private CheckBox reminder;
		private Label label30;
		private CheckBox DayOneBox;
		private CheckBox midnight;
		private CheckBox DayThreeBox;
		private CheckBox DayTwoBox;
		private TabPage tabPage4;
		private NumericUpDown barcodesize2;
		private Label label51;
		private CheckBox packid5;
		private NumericUpDown barcodesize;
		private Label label19;
		private ComboBox state;
		private Label label15;
		private NumericUpDown StartingPosition;
		private Label label14;
		private CheckBox packid4;
		private CheckBox packid3;
		private CheckBox packid3_4;
		private ComboBox packsize;
		private Label label2;

		private TabPage ColorTab;
		private PictureBox color3;
		private PictureBox color2;
		private PictureBox color1;
		private Label label29;
		private NumericUpDown days3;
		private Label label28;
		private NumericUpDown days2;
		private Label label27;
		private NumericUpDown days1;
		private Label label26;
		private Label label25;
		private Label label24;
		private Label label23;
		private NumericUpDown weeklylimit;
		private NumericUpDown dailylimit;
		private Label label22;
		private Label label21;
		private Label label20;
		private CheckBox activelimit;
		private TabPage PasswordTab;
		private NumericUpDown nud_runreport;
		private NumericUpDown nud_scan2;
		private NumericUpDown nud_scan1;

		private CheckBox cb_contimer;
		private Label label50;
		private Label label49;
		private Label label48;
		private Label label47;
		private Label label46;
		private Label label45;
		private Label label44;
		private Label label43;
		private Label label42;
		private Label label41;
		private TabPage tabPage6;
		private Button button4;
		private Button button3;
		private Label label10;
		private ListBox passwords;
		private TabPage tabPage7;
		private Label label36;
		private CheckBox cb_manualconfirm;
		private CheckBox hpos;
		private NumericUpDown slotcount;

		private Label label6;
		private TabPage tabPage8;
		private CheckBox Email2;
		private TextBox Emailaddress2;
		private CheckBox EveryShift;
		private Label label12;

		private CheckBox Email;
		private TextBox Emailaddress;
		private Label label9;
		public TabPage tabPage9;
		private Label label40;
		private Label label39;
		private Label label38;
		private Button button7;
		private CheckBox cb_notprint;
		private Label label37;
		private CheckBox Auto_inventory;
		public CheckBox speech;
		public CheckBox audio;
		private TextBox showrt;
		public CheckBox savert;
		public CheckBox displaysize;
		private CheckBox diswis;
		private CheckBox startclosing;
		private CheckBox Doublescan;
		private CheckBox Dayprint;
		private CheckBox autoprint;
		public TabPage ConnectionTab;
		private Label l_message;
		public CheckBox cb_share_database;
		private Button button5;
		private Label label18;
		private TextBox txt_password;
		private Label label17;
		private TextBox txt_username;
		private Label label16;
		public TabPage tabPage5;
		public CheckBox Reset2;
		public CheckBox Reset;
		public CheckBox revert;
		private Label label11;
		public TextBox textBox1;
		private Label label8;
		private Label label7;
		private TabPage PackTab;
		public CheckBox cb_fueldelivery;
		public CheckBox cb_fuelReading;
		public CheckBox cb_overshort;
		public CheckBox cb_overallpossales;
		public CheckBox cb_vendorExpense;
		public CheckBox cb_cashdrops;
		public Label l_ExtendMessage;
		private Label label13;
		private NumericUpDown scannerspeed;
		private Label label53;
		private Label label55;
		private Label label54;
		private Label label56;
		private Button button2;
		public Button button1;
		private Panel panel1;
		private Label label57;
		private Button button9;
		private Button button8;
		private Panel panel2;
		private NumericUpDown nud_packvalue;
		private Button button10;
		private Button button11;
		private Label label58;
		private NumericUpDown nud_PackPrice;
		public Button button12;
		public TabPage LimitTab;
		private CheckBox packid2_3;
		private ListBox lb_PackPrices2;
		private ListBox lb_PackValues;
		private ListBox lb_PackPrices;
		/// <summary>
		/// This is the Windows Forms Timer, so its Tick handlers run on the UI thread. timer_sec is
		/// a separate public counter, not a property of this timer.
		/// </summary>
		private Timer timer1;
		private FolderBrowserDialog folderBrowserDialog1;
		private ColorDialog colorDialog1;
		private TextBox txt_TicketRate;
		private TextBox txt_password1;
		private Label label59;
		public CheckBox cb_checkonline;
		public CheckBox checkBox1;
		private Label label52;
		private TextBox txt_smtp;
		private Label label60;
		public TabControl tabControl1;
		private TabPage tabPage_6;
		private TabPage tabPage_7;
		private TabPage tabPage_8;
		private DataGridView dgv_fuel;
		private DataGridView dgv_vendor;
		private DataGridView dgv_department;

		private TabPage tabPage_9;
		private TableLayoutPanel tableLayoutPanel2;
		private Panel panel3;
		private TableLayoutPanel tableLayoutPanel3;
		private Panel panel4;
		private Label label62;
		private Label label61;
		private TextBox txt_prePer;
		private TextBox txt_regPer;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		/// <summary>
		/// A combo box column cell whose value is not in the column's Items raises the grid's
		/// DataError event when it is displayed.
		/// </summary>
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
		private DateTimePicker dtp_onlinereset;
		private Label label63;
		private Label label65;
		private Label label64;
		private Label label66;
		public TextBox showst;
		public CheckBox savest;
		private Label label67;
		private Label label68;
		private Label label69;
		private Button button28;
		private CheckBox checkBox2;
		private Button button29;
		private CheckBox checkBox3;
		private Label label70;
		private CheckBox checkBox4;
		public CheckBox checkBox5;
		public CheckBox checkBox6;
		private TextBox textBox2;
		private TextBox textBox3;
		public CheckBox checkBox7;
		public CheckBox checkBox8;
		public CheckBox checkBox9;
		private CheckBox checkBox_0;
		private CheckBox checkBox_1;
		private CheckBox checkBox_2;
		private CheckBox checkBox_3;
		private CheckBox checkBox_4;
		public Button btn_con2;
		private CheckBox cb_editboxes;
		private CheckBox cb_viewreports;
		private CheckBox cb_discontinuePacks;
		private CheckBox cb_editticket;
		private CheckBox cb_updateInventory;
		private Label label71;
		private CheckBox cb_systemadd;
		public Button button6;
		public CheckBox cb_credit;
		private CheckBox cb_addticket;
		public CheckBox ch_shareTicdata;
		private Label label74;
		private Label label73;
		private Label label72;
		private Label label75;
		private Label label76;
		private Label label77;
		private Label label78;
		private Label label79;
		private Label label80;
		public Button button27;
		private Label label81;
		/// <summary>
		/// The backup button and label are public, so a host can change their text or state
		/// directly.
		/// </summary>
		public Button btn_backup;
		public Label l_backup;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewComboBoxColumn Column4;
		private TableLayoutPanel tableLayoutPanel1;
		private Button button26;
		private Button button25;
		private Button button24;
		private Button button23;
		private Button button22;
		private Button button21;
		private Button button20;
		private Button button19;
		private Button button18;
		private Button button17;
		private Button button16;
		private Button button15;
		private Button button14;
		private Button button13;
		private CheckBox cb_settlement;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
	}
}
