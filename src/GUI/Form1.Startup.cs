using System;
using System.Collections.Generic;
using System.Windows.Forms;
using cliext;

namespace GUI
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/* fill a combo box from a colon separated list and drop the empty entries */
		private void SetValueToListBoxes(System.Windows.Forms.ComboBox lb, string Strvalues)
		{
			// Split keeps empty pieces, for example "A::B:" gives "A", "", "B", "". Entries made
			// only of spaces count as empty too, since the test trims first.
			lb.Items.AddRange(Strvalues.Split(new char[] { ':' }));

			int d = 0;
			while (d < lb.Items.Count)
			{
				if (lb.Items[d].ToString().Trim().Length == 0)
				{
					lb.Items.RemoveAt(d);
					d = 0;
				}
				else
				{
					d++;
				}
			}
		}

		/* this could happen when the barcode is misread and does not match the existing pack in inventory file */
		private void missedticketfixtrigger()
		{

			// timer17 is paused while the dialog is open. On OK it stays stopped, and only the
			// cancel branch starts it again, under the same condition.
			if (end == 1 && Convert.ToBoolean(configs[47]) == true)
			{
				/* stop panel trigger */
				timer17.Stop();
			}
			/* alert the user that the barcode was misread or this ticket pack was sold before start shift */
			textBox1.Text = "This Ticket was sold out in previous shift";
			playsounds("Fix");

			textBox1.BackColor = System.Drawing.Color.Yellow;

			/* prompt the user for a clarification in case the scan wasnt misread */
			MissedTicket missedDialog = new MissedTicket();
			/* display a 16 digits barcode and amount */
			missedDialog.label2.Text = "$" + Lotto_Data.getdata(bar, "", "", 2, 0) + " " + Lotto_Data.getdata(bar, "", "", 1, 0);

			/* if the barcode was misread then enter the correct barcode
			else treat it normally as a ticket scanned before start shift to be part of start shift*/
			if (missedDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				SetToBox(0);

				/* storing this ticket to use it later */
				Ticket4.erase_n(0, Ticket4._Mysize);
				// Ticket4 is used as scratch space. It is emptied, loaded from missed.txt,
				// appended to, saved back, and emptied again, and it is also cleared at the end of
				// the method, so it holds nothing once this returns.
				Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("missed.txt")));
				// The key is barcode followed by pack number, so a pack already listed in
				// missed.txt is not stored a second time.
				if (!lotto_fuc.same(Ticket4, trak.barcode + trak.packnumber))
				{

					// Inserting at index _Mysize with count 1 appends trak as the last entry.
					Ticket4.insert_n(Ticket4._Mysize, 1, trak);
					/* store it then use it after shift ends */
					lotto_fuc.storeticket(Ticket4, FilePath.Get("missed.txt"));
				}
				Ticket4.erase_n(0, Ticket4._Mysize);

				textBox1.BackColor = System.Drawing.Color.WhiteSmoke;
				/* shift was ended before this ticket was sold. therefore it will be counted in start shift */
				if (end == 1 || start == 1)
				{
					/* marked this ticket to be called at start shift */
					if (start == 1)
						currentshiftstat = true;
					else
						currentshiftstat = false;
					start = 1;
					end = 0;
					/* add ticket to start shift */
					fixmissedticket();
					/* mark that this barcode was manually triggered */
					manualE = true;
					/* mock the barcode */
					richTextBox1.Text = bar + this.pack + pos;
				}

			}
			else /* open panel */
			{
				if (end == 1 && Convert.ToBoolean(configs[47]) == true)
				{
					timer17.Start();
				}
				manualE = false;
			}
			/* ticket marked as missed. erase it */
			missedDialog.Dispose();

			// timer3 is restarted on both the OK and cancel paths.
			timer3.Start();

			Ticket4.erase_n(0, Ticket4._Mysize);
		}

		/* manual ticket entering barcode and postion numbers followed by pressing Enter */
		private void richTextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			// Period, backspace, minus and Enter reach the text box untouched. Every other key is
			// checked as a shortcut, letters are compared in lower case, so "Q" and "q" both start
			// a shift.
			if (!e.KeyChar.ToString().Equals(".") && !e.KeyChar.ToString().Equals("\b") && !e.KeyChar.ToString().Equals("-") && !e.KeyChar.ToString().Equals("\r"))
			{
				// Digits return before Handled is set, so they are typed into the box.
				if (char.IsNumber(e.KeyChar))
				{
					richTextBox1.Focus();
					return;
				}
				if (e.KeyChar.ToString().ToLower().Equals("q"))
				{
					startnewshift();
				}
				else
					if (e.KeyChar.ToString().ToLower().Equals("w"))
					{
						endshift();
					}
					else
						if (e.KeyChar.ToString().ToLower().Equals("m"))
						{
							manualbarcodeentry();
						}
						else
							if (e.KeyChar.ToString().ToLower().Equals("e"))
							{
								reportbuttonclick();
								e.Handled = true;
							}
							else
								if (e.KeyChar.ToString().ToLower().Equals("s"))
								{
									updateinveintory();
								}
								else
									if (e.KeyChar.ToString().ToLower().Equals("a"))
									{
										activated();
									}
									else
										if (e.KeyChar.ToString().ToLower().Equals("d"))
										{
											viewdailytotals(0);
										}
										else
											if (e.KeyChar.ToString().ToLower().Equals("z"))
											{
												dayReport();

												if (trep == 1)
													playsounds("TofinishReport");
											}
											else
												if (e.KeyChar.ToString().ToLower().Equals("i"))
												{
													inventorystatus();
												}


				// Any other non-digit key is swallowed, whether or not it matched a shortcut.
				e.Handled = true;

			}
			else if (e.KeyChar.ToString().Equals("\r"))
				richTextBox1.ReadOnly = true;

			richTextBox1.Focus();
		}

		/* check if Adobe is installed to avoid the issues associated with PDF reader */
		private bool checkAdobeInstalled()
		{

			bool adobe = false;

			// When Software\Adobe is absent, the lookup falls back to Software\Policies\Adobe. The
			// result is true only if an "Acrobat Reader" subkey exists under whichever Adobe key
			// was found.
			Microsoft.Win32.RegistryKey adobeKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Adobe");

			/* if the current system has windows 64 bit */
			if (null == adobeKey)
			{
				Microsoft.Win32.RegistryKey policiesKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Policies");
				if (null == policiesKey)
					adobe = false;
				else
					adobeKey = policiesKey.OpenSubKey("Adobe");

				// The parent key is disposed after its child was opened. The child handle is
				// separate and stays usable.
				if (policiesKey != null)
					policiesKey.Dispose();

				if (adobeKey == null)
					return adobe;
			}

			adobe = adobeKey.OpenSubKey("Acrobat Reader") == null ? false : true;

			adobeKey.Dispose();

			return adobe;
		}

		/*  MAVE FILE FROM USERS APPDATA TO PROGRCOM DATADIR*/
		private void moveAppdata_to_programFolder()
		{
			/* if Program data does not exist, then move data if exist from appdata to Program data folder */
			if (!System.IO.Directory.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System")))
				if (System.IO.Directory.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LT System")))
					System.IO.Directory.Move(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LT System"), System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System"));
		}

		/* Initial loading of the program */
		private void Initial_load()
		{
			// This runs before any data file is created or read below, so those files are looked
			// for after the folder move.
			moveAppdata_to_programFolder();
			rapidscanner = false;
			_user = "";
			seconds = 0;
			seconds2 = 0;
			seconds3 = 0;
			seconds4 = 0;
			this.seconds6 = 0;
			this.caddcount = 0;
			ActiveForm = true;
			scannedbarcodes = new List<String>();
			lastbox = 0;
			ControlCount = 0;
			inventcount = 0;
			holdlastbox = 0;

			printdayreport = false;

			animationrun = false;
			code_seconds = 0;
			configs = new ConfigStore();

			start = 0; end = 0; print = 0; select = 0; position = 0; value = 0; InCount = 0; @out = 0; inventory = 0; democomplete = 0; viewReportActive = false;
			updating = false;
			manualE = false;
			font16 = (new System.Drawing.Font("Nina", 16, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0))));

			font24 = (new System.Drawing.Font("Nina", 24, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0))));

			font36 = (new System.Drawing.Font("Nina", 36, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0))));

			font48 = (new System.Drawing.Font("Nina", 48, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0))));

			font72 = (new System.Drawing.Font("Nina", 72, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0))));

			/* the user sign in and set state details */
			_user = "Not logged in";

			FileManager.CreateTables();

			/* Loading Pack informations */
			Lotto_Data.LoadData();

			/*  Loading PDF Reader */
			try
			{

				if (ReportViewer == null)
					ReportViewer = new ShowData();
				ReportViewer.IntializeReportView();

			}
			catch (System.Runtime.InteropServices.COMException)
			{

				// The download page opens only when OK is clicked. The program exits whatever
				// button is pressed.
				if (MessageBox.Show("Adobe Reader is not installed\nPlease install Adobe Reader then try again\n\nClick OK to exit program", "Adobe Reader Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.OK)
					System.Diagnostics.Process.Start("https://get.adobe.com/reader/");
				Module1.exit(0);
			}
			catch (Exception)
			{


				/* if Adobe is not installed then show error message else restart program */
				if (!checkAdobeInstalled())
				{
					if (MessageBox.Show("Adobe Reader is not installed\nPlease install Adobe Reader then try again\n\nClick OK to exit program", "Adobe Reader Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.OK)
						System.Diagnostics.Process.Start("https://get.adobe.com/reader/");
					Module1.exit(0);
				}
			}
			Globals.GlobalClass.creationdate = System.IO.File.GetLastWriteTime(System.Reflection.Assembly.GetExecutingAssembly().Location);
			try
			{
				label16.Text = "Copyright 2020 last update: " + Globals.GlobalClass.creationdate.ToShortDateString();
			}
			catch (Exception)
			{
			}

			/* initialize an empty vecotr array */
			Ticket = new TicketCollection();
			Ticket2 = new TicketCollection();
			Ticket3 = new TicketCollection();
			Ticket4 = new TicketCollection();
			Ticket5 = new TicketCollection();
			Ticket6 = new TicketCollection();
			Ticket7 = new TicketCollection();
			Invent = new TicketCollection();

			richTextBox1.Focus();

			/* the form that lets the user to change his start ticket shift start number
			from frequent posistion glitch */
			posfix = new Positionfix();

			/* the form that let user sort is tickets by box in case he messed up the order
			of sorting his tickets into bins other than activating them */
			box = new Boxsort();

			/* form that appear when the user start CSLottery for the first time and explain how it works */
			Demo = new Wizard();

			/* added message to let user know how to search the odredin function */
			audiomessage = false;

			/* increaseds everytime internet is lost*/
			playlistcount = 0;

			updatingrun = 0;

			gcount = 0;

			Animatebutton = new string[]
			{
				"buttonforecolor", "buttonmouseover",
					"buttonactive",
				"restartreg", "restartmouseover",
					"restartactive",
				"shutdownreg", "shutdownmouseover"
			};

			/*  based on resoltuion window font size changs */
			try
			{
				// Forms 700 pixels high or less get 24, 12 and 9 point fonts, and taller forms get
				// 36, 18 and 12.
				if (this.Size.Height <= 700)
				{
					this.font1 = (new System.Drawing.Font("Calibri", 24, System.Drawing.FontStyle.Bold));
					this.font2 = (new System.Drawing.Font("Calibri", 12, System.Drawing.FontStyle.Bold));
					this.font3 = (new System.Drawing.Font("Calibri", 9, System.Drawing.FontStyle.Bold));
				}
				else
				{
					this.font1 = (new System.Drawing.Font("Calibri", 36, System.Drawing.FontStyle.Bold));
					this.font2 = (new System.Drawing.Font("Calibri", 18, System.Drawing.FontStyle.Bold));
					this.font3 = (new System.Drawing.Font("Calibri", 12, System.Drawing.FontStyle.Bold));
				}

				/*  refresh download of add signs every time a user start a new shift*/
				if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()) {

					// This loads addword1.html. GetIsNetworkAvailable only reports that some
					// network interface is up, so Navigate can still fail, and the catch absorbs
					// that.
					webBrowser1.Navigate("http://adserver.example/Addwords/addword" + 1 + ".html");
				}
			}
			catch (Exception)
			{
			}

			triggerupdate();

			return;
		}

		/// <summary>
		/// The state is stored here only when configs[41] is blank, so a state already saved is not
		/// replaced.
		/// </summary>
		private void Load2()
		{


			/*  Check if account is activated */
			Account.checkvalidation();



			/* state, pack statistics, ticket type, open time hours settings */
			String c_state = this[""];

			/* if state were returned at start shift then */
			if (!c_state.Equals("")) {
				/* marked that it was already set to avoid being rewrote */
				if (this.configs[41].ToString().Trim().Length == 0)
					ConfigValue.Set_State(c_state);
			}



			set_ticketType();



		}

		private void set_ticketType()
		{
			// Ticket types are set only while backup.txt holds no tickets.
			if (lotto_fuc.retrieve(FilePath.Get("backup.txt"))._Mysize == 0) {
				// Offline, the state indexer returns its argument, so the state is set to an empty
				// string and the pack stats lookup also returns empty, which leads to the error
				// prompts.
				String c_state = this[""];
				ConfigValue.Set_State(c_state);

				/*  get pack status  */
				c_state = get_PackStats(c_state);

				/*  get ticket type values per state */

				if (c_state.Length > 0) {
					ConfigValue.Set_TicketType(c_state);
				}
				else {

					/*  first criteria shows no internet, second shows internet is available but state
						is missing or settings are missing, third alert user to check settings manually*/

					if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()) {

						// Each Yes re-runs the whole method, so it recurses once per attempt until
						// the network is up or the user answers No.
						if (System.Windows.Forms.MessageBox.Show("Ticket type settings are not set correctly\nPlease connect to the internet then click Yes",
							"Ticket type failed to set",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question)
							== System.Windows.Forms.DialogResult.Yes)
							this.set_ticketType();

						else
							System.Windows.Forms.MessageBox.Show(
								"Error setting your ticket type settings\nplease correct them in Setting->Ticket Type->Get Default",
								"Ticket type failed to set",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else {
						System.Windows.Forms.MessageBox.Show(
							"Error setting your ticket type settings\nplease correct them in Setting->Ticket Type->Get Default",
							"Ticket type failed to set",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
		}

		/* State */
		[System.Runtime.CompilerServices.IndexerName("state")]
		private String this[String cstate]
		{
			// The argument is used only as the offline fallback. Online, it is ignored.
			get
			{
				/*  get state  */
				if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()) {

					return Locations.GET_STATE();
				}
				else {

					return cstate;
				}
			}
		}

		/* copy data to database folder on FTP based on which state the software is located */
		/* backup files that are not won't have to be re-entered by user if ticket were not won*/
		private void MonthlyCustomerBackup(long ReportSize, long LocalReportSize)
		{ /* data will only be saved if the state folder exist on FTP*/
			ConfigValue.Set_GetOnline(true);
			webBrowser1.Visible = false;

			/* create database folder inside the state folder */
			if (FTPServer.Check_Directory(configs[45].Trim()))
			{

				/* only pull customer data before start shift */
				if (lotto_fuc.retrieve(FilePath.Get("backup.txt"))._Mysize == 0 || System.IO.File.Exists(FilePath.Get("uploadStart.txt")))
				{
					/* reload config since it have not been loaded yet */
					reloadconfig();


					wb = new WaitBar();
					// uploadStart.txt marks a pull in progress. It is created before the thread
					// starts and deleted only after the wait bar closes, so if the program dies in
					// between, the marker survives and the next launch pulls again even when
					// backup.txt already holds tickets.
					System.IO.File.Create(FilePath.Get("uploadStart.txt")).Close();

					System.Threading.Thread Backup_Thread1 = new System.Threading.Thread(new System.Threading.ThreadStart(update_alldata));
					Backup_service = Backup_Thread1;
					// Started once the wait bar is shown, so that CloseWb always finds its handle.
					wb.Shown += delegate { Backup_Thread1.Start(); };

					wb.ShowDialog();

					System.IO.File.Delete(FilePath.Get("uploadStart.txt"));


					/* restore the original configuration */
					reloadconfig();

					/* for uploading/downloading database and CustomerReports */
					System.Threading.Thread Backup_Thread4 = new System.Threading.Thread(new System.Threading.ThreadStart(FinishDownload));
					// Backup_service3 is set here so the null check further down does not start a
					// second FinishDownload thread.
					Backup_service3 = Backup_Thread4;
					Backup_Thread4.Start();


					/* if this is first time a customer opens before start shift then backup start shift
					file else Backup_Thread4 should take care of it when shift ends*/
					if (lotto_fuc.retrieve(FilePath.Get("backup.txt"))._Mysize == 0) {
						try
						{

							if (new System.IO.FileInfo(FilePath.Get("start.txt")).Length != 0 &&
								new System.IO.FileInfo(FilePath.Get("Inventory.txt")).Length != 0)
							{

								Processdata.processdata.SetFileLock();
								System.IO.File.Copy(FilePath.Get("start.txt"), FilePath.Get("backup.txt"), true);
								Processdata.processdata.FileLock = 0;
							}
						}
						catch (Exception)
						{
							Processdata.processdata.FileLock = 0;
						}
					}
					Lotto_Data.LoadData();
				}
			}

			/*  allow user to work while we up/download data */
			System.Threading.Thread Backup_Thread2 = new System.Threading.Thread(new System.Threading.ThreadStart(Backup_Service));
			// From here on Backup_service refers to Backup_Thread2, not the earlier update_alldata
			// thread.
			Backup_service = Backup_Thread2;
			Backup_Thread2.Start();

			/* Create a new thread if it didn't start before (if customer is registered in data base */
			if (Backup_service3 == null) {

				System.Threading.Thread Backup_Thread3 = new System.Threading.Thread(new System.Threading.ThreadStart(FinishDownload));
				Backup_service3 = Backup_Thread3;
				Backup_Thread3.Start();
			}
		}

		/* get informatino of whether scan is on go which indicate version maintanece */
		private String get_PackStats(String cstate)
		{
			/*  get state  */
			if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()) {

				// Offline, the state passed in is returned unchanged.
				return Locations.GET_PACKSTATS(cstate);
			}
			else {

				return cstate;
			}
		}


		/* this is to avoid clearing inventory and loss of ticket history in case computer shuts down as pwer dies or
		critial software malfunctions, this should help restoring data and continuing from where the program stopped*/
		private void ResolveMemoryIssues()
		{
			String end3Box, end4Box;

			try
			{

				/* if for some reason box sequence file gets deleted then it will be created and filled with boxnumbers
				if the bords are not showing after restarting computer, this happens because sometimes pc loses power
				suddenly  and tables get empty because system cant update them on the spot*/
				if (new System.IO.FileInfo(FilePath.Get("end3.txt")).Length != 0)
				{

					/* remove white spaces and new line */
					if (System.IO.File.ReadAllText(FilePath.Get("box.txt"))
						.Replace("\n", "")
						.Replace("\r", "")
						.Trim().Length == 0)
					{
						/* update table again  */
						Ticket2.assign(lotto_fuc.retrieve(FilePath.Get("end3.txt")));
						// GetBoxNumber returns "0" for a pack with no database entry, and such
						// packs are skipped. currentbox ends up holding the box of the last
						// matched pack in end3.txt order.
						end3Box = "0";

						for (int i = 0; i < Ticket2._Mysize; i++)
						{

							/*  get box numbers of each pack */
							end3Box = TicketTracker.GetBoxNumber(Ticket2[i].barcode, Ticket2[i].packnumber);


							/*  if pack exist in database */
							if (!end3Box.Equals("0"))
							{
								BoxClass.saveboxnumber(end3Box, Ticket2[i].barcode + Ticket2[i].packnumber);


								/* scolor box if it was started before shutdown */
								int boxNumber = Convert.ToInt32(end3Box);
								currentbox = boxNumber;
								BoxClass.setBoxColor(boxNumber);
							}
						}

					}
				}
				else if (new System.IO.FileInfo(FilePath.Get("end4.txt")).Length != 0)
				{
					/* it holds the box number */
					int boxNumber;

					/* remove white spaces and new line */
					if (System.IO.File.ReadAllText(FilePath.Get("box.txt"))
						.Replace("\n", "")
						.Replace("\r", "")
						.Trim().Length == 0)
					{
						/* update table again  */
						Ticket2.assign(lotto_fuc.retrieve(FilePath.Get("end4.txt")));
						end4Box = "0";

						for (int i = 0; i < Ticket2._Mysize; i++)
						{

							/*  get box numbers of each pack */
							end4Box = TicketTracker.GetBoxNumber(Ticket2[i].barcode, Ticket2[i].packnumber);


							/*  if pack exist in database */
							if (!end4Box.Equals("0"))
							{
								BoxClass.saveboxnumber(end4Box, Ticket2[i].barcode + Ticket2[i].packnumber);


								/* scolor box if it was started before shutdown */
								boxNumber = Convert.ToInt32(end4Box);
								currentbox = boxNumber;
								BoxClass.setBoxColor(boxNumber);
							}
						}

					}

				}
			}
			catch (Exception ex)
			{
				storehistory("Error occured fixing box file " + ex.Message);
			}

			/* if end2.txt file got deleted for some reason (crushing of the program or computer loses power) */
			/* Fix sold out file  as well */
			try
			{
				if (new System.IO.FileInfo(FilePath.Get("end.txt")).Length != 0)
				{

					/* remove white spaces and new line */
					if (System.IO.File.ReadAllText(FilePath.Get("end2.txt"))
						.Replace("\n", "")
						.Replace("\r", "")
						.Trim().Length == 0)
					{



						Processdata.processdata.SetFileLock();

						// This refill must come before the shift-file check below. Once end2.txt
						// is restored from end3.txt or end4.txt, that later step sees a non-empty
						// end2.txt and does not call CreateShiftFiles.
						if (System.IO.File.Exists(FilePath.Get("end3.txt")) &&
							new System.IO.FileInfo(FilePath.Get("end3.txt")).Length != 0)
							System.IO.File.Copy(FilePath.Get("end3.txt"), FilePath.Get("end2.txt"), true);

						else if (System.IO.File.Exists(FilePath.Get("end4.txt")) &&
							new System.IO.FileInfo(FilePath.Get("end4.txt")).Length != 0)
							System.IO.File.Copy(FilePath.Get("end4.txt"), FilePath.Get("end2.txt"), true);

						Processdata.processdata.FileLock = 0;
					}
				}
			}
			catch (Exception)
			{
				// The exception may have been thrown between SetFileLock and the reset, so the
				// lock is released here too. Otherwise later file work would stay blocked.
				Processdata.processdata.FileLock = 0;
				storehistory("Error occured fixing endshift file");
			}

			/* if user wants to end program at start shift update and system hangs then this should
			fix the issue by copying shift and shift files should handle the rest of the fix */
			try
			{

				/* remove white spaces and new line */
				if ((System.IO.File.ReadAllText(FilePath.Get("Inventory.txt")))
					.Replace("\n", "")
					.Replace("\r", "")
					.Trim().Length == 0)
				{
					/* we check if there are any customer has shift and shift already exist */
					if (new System.IO.FileInfo(FilePath.Get("end2.txt")).Length != 0 &&
						new System.IO.FileInfo(FilePath.Get("start.txt")).Length != 0)
					{
						Processdata.processdata.SetFileLock();



						if (System.IO.File.Exists(FilePath.Get("Temp_inventory.txt")) ||
							System.IO.File.Exists(FilePath.Get("Backup_inventory.txt")))
						{



							/* remove white spaces and new line */
							if (System.IO.File.Exists(FilePath.Get("Temp_inventory.txt")) &&
								(System.IO.File.ReadAllText(FilePath.Get("Temp_inventory.txt")))
								.Replace("\n", "")
								.Replace("\r", "")
								.Trim().Length != 0)
							{

								System.IO.File.Copy(FilePath.Get("Temp_inventory.txt"),
									FilePath.Get("Inventory.txt"), true);
								storehistory("Temp_inventory used fixing inventory file");
							}

							else
							{
								/* remove white spaces and new line */
								if ((System.IO.File.ReadAllText(FilePath.Get("Backup_inventory.txt")))
									.Replace("\n", "")
									.Replace("\r", "")
									.Trim().Length != 0)
								{
									System.IO.File.Copy(FilePath.Get("Backup_inventory.txt"),
										FilePath.Get("Inventory.txt"), true);
									storehistory("Backup_inventory used fixing inventory file");
								}
							}
						}

						Processdata.processdata.FileLock = 0;
					}

				}
			}
			catch (Exception)
			{
				Processdata.processdata.FileLock = 0;
				storehistory("Error occured fixing inventory file");
			}

			/* if system hangs while start or shift is updating and therefore it didnt finish start and ended in the mid then */
			try
			{

				/* remove white spaces and new line */
				if (System.IO.File.ReadAllText(FilePath.Get("end2.txt"))
					.Replace("\n", "")
					.Replace("\r", "")
					.Trim().Length == 0)
				{
					if (System.IO.File.ReadAllText(FilePath.Get("start.txt"))
						.Replace("\n", "")
						.Replace("\r", "")
						.Trim().Length == 0)
					{
						if (System.IO.File.ReadAllText(FilePath.Get("begin.txt"))
							.Replace("\n", "")
							.Replace("\r", "")
							.Trim().Length > 0 && !demo)
						{
							if (System.IO.File.ReadAllText(FilePath.Get("Inventory.txt"))
								.Replace("\n", "")
								.Replace("\r", "")
								.Trim().Length > 0)
							{
								// Shift files are rebuilt only when end2.txt and start.txt are
								// both blank, begin.txt and Inventory.txt both hold text, and the
								// program is not in demo mode.
								FixReport.CreateShiftFiles();
							}
						}
					}
				}
			}
			catch (Exception)
			{
				Processdata.processdata.FileLock = 0;
				storehistory("Error occured fixing shift files");
			}

			/* if  for any reason database file gets empty then backdatabase will overwrite it */
			try {
				// The database is restored only when Backup_database.txt exists, Database.txt is
				// blank and the backup holds text.
				if (System.IO.File.Exists(FilePath.Get("Backup_database.txt")))
				{


					/* remove white spaces and new line */
					if (System.IO.File.ReadAllText(FilePath.Get("Database.txt"))
						.Replace("\n", "")
						.Replace("\r", "")
						.Trim().Length == 0)
					{
						Processdata.processdata.SetFileLock();


						/* remove white spaces and new line */
						if (System.IO.File.ReadAllText(FilePath.Get("Backup_database.txt"))
							.Replace("\n", "")
							.Replace("\r", "")
							.Trim().Length != 0)
						{
							System.IO.File.Copy(FilePath.Get("Backup_database.txt"),
								FilePath.Get("Database.txt"), true);
						}

						Processdata.processdata.FileLock = 0;
					}
				}
			}
			catch (Exception)
			{
				Processdata.processdata.FileLock = 0;
				storehistory("Error occured fixing database file");
			}

		}

		private void Form1_Load(object sender, System.EventArgs e)
		{

			/* return language of computer */
			System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
			// The check reads the culture's display name text, so only cultures whose name
			// contains both "English" and "United States" get past it. Every other culture exits
			// below.
			if (ci.DisplayName.Contains("English") &&
				ci.DisplayName.Contains("United States"))
			{

				/* initial loading the prgram */
				Initial_load();

				/* load configuation */
				this.reloadconfig();

				/* initiatl value */
				textBox1.Text = "Please wait..";

				/* loading message */
				wait wb2 = this.CreateWait();
				wb2.label1.Text = "Loading...";

				/* check if this is a new computer with new configuration, then it will
				save the updated file to the current machine (new computer) or switched
				  to another computer and then it changes files on the current machine */
				this.CheckSystem();


				// The terms dialog repeats for as long as the user declines the terms and answers
				// Yes to "Try again". A stored agreement in configs[44] skips it entirely.
				while (true) {

					/* Open terms and conditions form */
					if (!Convert.ToBoolean(configs[44])) {

						/* show start demo form */
						Demo.tabControl1.SelectedTab = Demo.tabPage_2;
						try {

							// An exception from ShowDialog is ignored, and the agree checkbox is
							// read as it stands.
							Demo.ShowDialog();
						}
						catch (Exception) {
						};

						if (!Demo.cb_agree.Checked) {
							if (MessageBox.Show("You must agree with terms and conditions in order to continue\n Try again?", "Terms and conditions",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
								MessageBox.Show("We are unable to continue\nIn order to use the program you must agree with Terms and Conditions", "Terms and conditions",
									MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								Module1.exit(0);
								break;
							}
						}
						else
						{
							/*  change agreement flag from configuration */
							ConfigValue.Set_Agreement(true);
							// The in-memory flag is updated too, so the rest of this session sees
							// the agreement.
							configs[44] = "True";
							break;
						}
					}
					else {
						break;
					}
				}
				/* if user first skip creating a pack using register button then restart ticket shift will be used to create */
				if (System.IO.File.Exists(FilePath.Get("TicketData")) == true)
				{

					try {

						if (new System.IO.FileInfo(FilePath.Get("TicketData")).Length > 0)
						{

							Invent = new TicketCollection(lotto_fuc.convert2(lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"))));
							/* save pack information into the  correct database file */
							for (int i = 0; i < Invent._Mysize; i++)
							{
								TicketTracker.CreateTable(Invent[i].barcode + Invent[i].packnumber);
								System.Threading.Thread.Sleep(5);
								TicketTracker.GetPackFullData(Invent[i].barcode, Invent[i].packnumber);

							}
							System.IO.File.Delete(FilePath.Get("TicketData"));
							Invent.erase_n(0, Invent._Mysize);

						}

					}
					catch (Exception)
					{
					}

				}

				/* fixing potential errors; might occur if computer shuts down forcrably as final battery died or
				CSLottery forcfully shuts down adringing to memory issues such as software malfunctions */
				try
				{
					/* update pack informatino and history */
					this.ResolveMemoryIssues();
				}
				catch (Exception ex)
				{
					/* free a possible locked  file because of crashing the program */
					Processdata.processdata.FileLock = 0;
					MessageBox.Show(ex.Message + "\n" + ex.Data.Values.ToString());

				}



				/* check if adobe is installed */
				if (!checkAdobeInstalled())
				{
					if (MessageBox.Show("Adobe Reader is not installed\nPlease install Adobe Reader then try again\n\nClick OK to exit program", "Adobe Reader Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.OK)
						System.Diagnostics.Process.Start("https://get.adobe.com/reader/");
					Module1.exit(0);
				}

				/* here we check if there is adobe reader  same as above and adapt accordingly from registery os
				so pdf can be printed silently without dialogue box if the application is not initiated on 64 bit system */
				this.ChangeAdobeRegistery();


				this.EndWait(wb2);

				/* load user type */
				Processdata.processdata.SetFileLock();

				// OpenOrCreate means a missing dataset2.txt yields an empty user type. The file is
				// cleared after use further down, so the value is read only once per write.
				System.IO.StreamReader sw2 = new System.IO.StreamReader(new System.IO.FileStream(FilePath.Get("dataset2.txt"),
					System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read));
				Globals.GlobalClass.usertype = sw2.ReadToEnd().Trim();
				sw2.Close();



				Processdata.processdata.FileLock = 0;

				wait wb3 = this.CreateWait();

				/* get how much report in monthly place take on ftp and local side */
				long ReportSize = 0, LocalReportSize = 0;
				// The test is a substring match, so any user type containing "Monthly" takes the
				// online path. If either size lookup throws, both sizes stay at 0 unless the first
				// one already succeeded.
				if (Globals.GlobalClass.usertype.Contains("Monthly"))
					try {
						ReportSize = FTPServer.FileSize(configs[45].Trim(), "Reports");
						LocalReportSize = new System.IO.FileInfo(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\Reports")).Length;

					}
					catch (Exception)
					{
					};

				this.EndWait(wb3);

				try
				{
					Processdata.processdata.SetFileLock();

					System.IO.StreamReader reader = new System.IO.StreamReader(new System.IO.FileStream(FilePath.Get("Database.txt"),
						System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read));
					String databaseText = reader.ReadToEnd();
					// Single quotes and backslashes are stripped and the file is rewritten. For
					// example, O'Ne\il is saved as ONeil. FileMode.Create truncates the file
					// before the write.
					databaseText = databaseText.Replace("'", "");
					databaseText = databaseText.Replace("\\", "");
					reader.Close();
					Processdata.processdata.FileLock = 0;

					Processdata.processdata.SetFileLock();
					System.IO.StreamWriter writer = new System.IO.StreamWriter(new System.IO.FileStream(FilePath.Get("Database.txt"),
						System.IO.FileMode.Create, System.IO.FileAccess.Write));

					writer.Write(databaseText);
					writer.Close();
					Processdata.processdata.FileLock = 0;

				}
				catch (Exception)
				{
					Processdata.processdata.FileLock = 0;
				}


				if (Globals.GlobalClass.usertype.Contains("Monthly")) {
					try {

						MonthlyCustomerBackup(ReportSize, LocalReportSize);
					}
					catch (Exception) {
					};
				}
				else {

					this.btn_extended.Visible = false;
					ConfigValue.Set_GetOnline(false);
				}
				// dataset2.txt is emptied on both the Monthly and non-Monthly paths.
				FileManager.ClearFile(FilePath.Get("dataset2.txt"));



				try
				{
					/* sort data base files just in case they were not */
					Lotto_Data.sortdatabase();
				}
				catch (Exception ex)
				{

					storehistory("Error occurred when trying to sort database files\nTherefore data will be unconsistant.\n\nError Message\n" + ex.Message);
				}
				richTextBox1.Focus();


				richTextBox2.Enabled = true;
				soldpks = new TicketCollection(lotto_fuc.retrieve2(FilePath.Get("sold.txt")));

				signIn();

				/* resize buttons shift start and end according panel size */
				System.Drawing.Size size = this.panel2.Size;
				// Width / 2 is integer division done before the double conversion, so a 305-pixel
				// panel gives 152, and each shift button becomes 147 wide and 48 high.
				double holdsize = size.Width / 2;
				this.shiftbtnsize = holdsize;
				this.button2.Size = new System.Drawing.Size(Convert.ToInt32(holdsize) - 5, 48);
				this.button4.Size = new System.Drawing.Size(Convert.ToInt32(this.shiftbtnsize) - 5, 48);


				/* check if this is first time the user run the program then show demo form
				   else skip it (probably done after validation or new computer */
				if (!startdemo()) {
					// demo is set only when startdemo returns false, and democomplete becomes 2
					// only when the demo start is done or there are inactive packs.
					this.demo = true;
					/* if end shift or Backup_inventory.txt are done then set democomplete flag to 2 */
					if (CheckDemoStartCompleted() || (lotto_fuc.getinactivecount(true) > 0)) {
						this.democomplete = 2;
					}
				}

				/* showdemo form */
				showdemo();
			}
			else
			{
				MessageBox.Show("Please change date format to English (United States)", "Wrong Format",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Module1.exit(0);
			}
		}
		/* about informatin */
		private void eMailToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

			about about1 = new about();
			about1.ShowDialog();
			about1.Dispose();
		}

		/*  reset online total */
		private void resetOnlineTotalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

			if (MessageBox.Show("You are about to reset online sales total from previous shift\nContinue?", "Online sales reset",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)

			{
				// day.txt is cleared only after the user confirms.
				FileManager.ClearFile(FilePath.Get("day.txt"));
				textBox1.Text = "Online total cleared";
			}

		}
	}
}
