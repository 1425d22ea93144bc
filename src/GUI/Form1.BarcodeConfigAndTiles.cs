using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using cliext;

namespace GUI
{
	public partial class Form1
	{
		/// <summary>
		/// Opens the report manager on the tab chosen by type (1, 2 or anything else). If a view
		/// already sits at panel index 1, that view is closed or switched instead of a second one
		/// being added.
		/// </summary>
		private void viewdailytotals(int type)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			if (p_Central.Controls.Count > 1) {
				///this function closes the report and
				//checks the panel that is currently open
				//if its report viewer or report manager
				//toggle it back to what it is suppose to be
				if (p_Central.Controls[1].Name.Equals("ShowData")) {
					//Close the report view first 
					//to eliminate the double images
					CloseReportView(null, null);
					// The recursive call lands in the else branch only once the report view has
					// left the panel. While the panel still holds more than one control it keeps
					// recursing.
					viewdailytotals(type);
				} else if (p_Central.Controls[1].Name.Equals("ReportManager")) {
					ShowReportMangerTab(type);
				}
			} else {
				// The manager is built once and reused, so the done handler is attached only once.
				// Attaching it on every open would run CloseReportManager several times per click.
				if (ReportManagerView == null) {
					ReportManagerView = new ReportManager();
					ReportManagerView.btn_done.Click += new System.EventHandler(CloseReportManager);
					ReportManagerView.Dock = DockStyle.Fill;
				}
				// Runs on every open, not just on creation, so a reused manager is reloaded each
				// time.
				ReportManagerView.Load_Manger();
				ShowReportMangerTab(type);
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// 1 selects tabPage9 and 2 selects tabPage8. Any other value falls back to tabPage1.
		/// </summary>
		private void ShowReportMangerTab(int type)
		{
			///the seclect tab will allow it to open
			//up to that tab specifically 
			if (type == 1) {
				//sales
				ReportManagerView.tabControl1.SelectedTab = ReportManagerView.tabPage9;
			} else if (type == 2) {
				//point
				ReportManagerView.tabControl1.SelectedTab = ReportManagerView.tabPage8;
			} else {
				ReportManagerView.tabControl1.SelectedTab = ReportManagerView.tabPage1;
			}
			this.p_Central.Controls.Add(ReportManagerView);
		}

		private void bestSellingPacksToolStripMenuItem_Click(object sender, EventArgs e)
		{
			viewdailytotals(2);
			richTextBox1.Focus();
		}

		/// <summary>
		/// Builds a fresh ResourceManager per call and releases its cached resources afterwards.
		/// ResourceManager.GetObject returns null for an unknown name, and null here clears the
		/// button image.
		/// </summary>
		private Image GetImage(string fname)
		{
			//load image for animation and status
			System.Resources.ResourceManager resour = new System.Resources.ResourceManager("GUI.GlobalResources", System.Reflection.Assembly.GetExecutingAssembly());
			Image img = (Image)resour.GetObject(fname);
			resour.ReleaseAllResources();
			return img;
		}

		private void button11_MouseDown(object sender, MouseEventArgs e)
		{
			//Set new image
			button11.BackgroundImage = GetImage(Animatebutton[2]);
		}

		private void button12_MouseDown(object sender, MouseEventArgs e)
		{
			button12.BackgroundImage = GetImage(Animatebutton[2]);
		}

		private void button13_MouseDown(object sender, MouseEventArgs e)
		{
			button13.BackgroundImage = GetImage(Animatebutton[2]);
		}

		private void viewDiscontinuedActivePacksToolStripMenuItem_Click(object sender, EventArgs e)
		{
			show_discountinuepks();
		}

		private void show_discountinuepks()
		{
			richTextBox2.Text = "";
			textBox1.Text = "Discontinued Active Packs";
			// dis.txt is read twice: once for the count and once for the listing.
			int count = lotto_fuc.retrieve(FilePath.Get("dis.txt"))._Mysize;
			richTextBox2.Text = "Total Active Packs Discontinued: " + count + "\n" + "\n" + lotto_views.Scan_view(lotto_fuc.retrieve(FilePath.Get("dis.txt")), 1);
		}

		private void clearDiscontinuedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only an explicit Yes empties dis.txt. No stops nothing else either.
			if (MessageBox.Show("you are about to clear active discontinue packs\nContinue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
			{
				textBox1.Text = "Active discontinued packs cleared";
				FileManager.ClearFile(FilePath.Get("dis.txt"));
			}
		}

		private void Clearvalues()
		{
			//clears the values in the activator
			InCount = 0;
			@out = 0;
			add = 0;
			rem = 0;
			Clearmods();
		}

		private void Clearmods()
		{
			ModSlot1 = 0;
			ModSlot2 = 0;
			ModSlot3 = 0;
			ModSlot4 = 0;
			ModSlot5 = 0;
			ModSlot6 = 0;
			DiscontinueActiveMode = 0;
			ModFlag = false;
			ModSlot9 = 0;
			missed = 0;
		}

		/// <summary>
		/// Any colour other than yellow is forced to transparent. Setting Transparent again on the
		/// next pass is no change, so the handler does not loop.
		/// </summary>
		private void Count_BackColorChanged(object sender, EventArgs e)
		{
			if (l_count.BackColor != Color.Yellow)
				l_count.BackColor = Color.Transparent;
		}

		/// <summary>
		/// Colouring applies only when configs[50] is true. The number is the button text without
		/// "Today". Text that does not parse throws, the exception is swallowed, and the button
		/// keeps its current look.
		/// </summary>
		private void changeButton13Color()
		{
			if (Convert.ToBoolean(configs[50]) == true) {
				string buttontext = button13.Text.Replace("Today", "").Trim();
				if (buttontext.Trim().Length > 0)
				{
					try
					{
						ChangeButtonColor(button13, Convert.ToDouble(configs[51]), Convert.ToDouble(buttontext));
					}
					catch (Exception) { }
				}
			}
			else {
				button13.BackgroundImage = GetImage(Animatebutton[0]);
			}
		}

		/// <summary>
		/// Same rule as button13, but it strips "This Week" and uses configs[52] as the limit.
		/// </summary>
		private void changeButton25Color()
		{
			if (Convert.ToBoolean(configs[50]) == true) {
				string buttontext = button25.Text.Replace("This Week", "").Trim();
				if (buttontext.Trim().Length > 0)
				{
					try
					{
						ChangeButtonColor(button25, Convert.ToDouble(configs[52]), Convert.ToDouble(buttontext));
					}
					catch (Exception) { }
				}
			}
			else {
				button25.BackgroundImage = GetImage(Animatebutton[0]);
			}
		}

		/// <summary>
		/// Bands on current/limit: below 25% shows the default image, 25–50% Olive, above 50–75%
		/// Goldenrod, above 75% and below 100% DarkGoldenrod, and 100% or more Red. For example,
		/// limit 40 and current 30 gives 75%, which is Goldenrod. A zero limit with a positive
		/// current divides to infinity and shows Red.
		/// </summary>
		private void ChangeButtonColor(Button btn, double limit, double current)
		{
			// Zero or negative counts never get a colour, whatever the limit.
			if (current > 0)
			{
				double percentage = (current / limit) * 100;
				if (percentage >= 25 && percentage <= 50) {
					btn.BackgroundImage = null;
					btn.BackColor = Color.Olive;
				} else if (percentage > 50 && percentage <= 75) {
					btn.BackgroundImage = null;
					btn.BackColor = Color.Goldenrod;
				}
				else if (percentage > 75 && percentage < 100) {
					btn.BackgroundImage = null;
					btn.BackColor = Color.DarkGoldenrod;
				}
				else if (percentage >= 100) {
					btn.BackgroundImage = null;
					btn.BackColor = Color.Red;
				}
				else
				{
					btn.BackgroundImage = GetImage(Animatebutton[0]);
				}
			}
			else {
				btn.BackgroundImage = GetImage(Animatebutton[0]);
			}
		}

		/// <summary>
		/// Text longer than two characters steps the font down with window width. Widths from 734
		/// to 1057, or a height of 700 or less, get font48. Short text gets font72 only at width
		/// 1024 or more and height over 700.
		/// </summary>
		private void Count_TextChanged(object sender, EventArgs e)
		{
			//new command for changing font size
			if (l_count.Text.Length > 2) {
				if (Size.Width < 401) {
					l_count.Font = font16;
				} else if (Size.Width < 568) {
					l_count.Font = font24;
				} else if (Size.Width < 734) {
					l_count.Font = font36;
				} else if (Size.Width >= 1058 && Size.Height > 700) {
					l_count.Font = font72;
				} else {
					l_count.Font = font48;
				}
			} else {
				if (Size.Width >= 1024 && Size.Height > 700) {
					l_count.Font = font72;
				} else
					l_count.Font = font48;
			}
		}

		/// <summary>
		/// Splits this.text into id (first idsize chars), pack (next packsize chars) and a 3-digit
		/// position. Precondition: the text holds at least idsize+packsize chars, otherwise
		/// Substring throws. Example with idsize 4 and packsize 6: "1234567890123" gives id "1234",
		/// pack "567890" and, by default, position "123".
		/// </summary>
		private void dividebarcode(int idsize, int packsize)
		{
			if (this.text.Length > 0)
			{
				this.bar = "";
				this.pos = "";
				this.pack = "";
				// Stops timer1 and sets codeready before parsing, so the scan is marked ready even
				// if the position cannot be read.
				this.timer1.Stop();
				//declare barcode
				this.codeready = true;
				this.bar = this.text.Substring(0, idsize);
				//depends on configs set pack how to get sub string
				//assigned to pack 
				int posStart;
				string packn = this.text.Substring(idsize, packsize);
				this.pack = packn;
				this.packn = packn;

				posStart = packsize + idsize;
				// The position is read only when at least three chars follow the pack. Otherwise
				// pos stays "" and position becomes 0.
				if (this.text.Length >= posStart + 3) {
					// "DE" skips one char after the pack when there is one more char than the
					// position needs (a typed entry has none), "KS" takes the last three chars of
					// the text, and any other value reads directly after the pack.
					if (configs[41].Equals("DE") && this.text.Length > posStart + 3) {
						this.pos = text.Substring(posStart + 1, 3);
					} else if (this.configs[41].Equals("KS"))
					{
						this.pos = text.Substring(text.Length - 3);
					}
					else {
						this.pos = this.text.Substring(posStart, 3);
					}
				}
				if (pos.Length > 0) {
					// A non-numeric position leaves position at its previous value instead of
					// zeroing it.
					try {
						position = Convert.ToInt32(this.pos);
					} catch (Exception) { }
				}
				else {
					position = 0;
				}
			}
		}

		/// <summary>
		/// configs[14] gives the pack length. The flags pick the id length: configs[38] gives 4,
		/// configs[49] gives 5, configs[16] gives 3, and configs[15] chooses by scanned length. The
		/// first true flag in this order wins. If nothing matches, the barcode is not divided.
		/// </summary>
		private void accept()
		{
			if (configs[14].Equals("6") && Convert.ToBoolean(configs[38]) == true) {
				Selectbarcode2(4, 6);
			}
			else if (configs[14].Equals("6") && Convert.ToBoolean(configs[49]) == true) {
				Selectbarcode2(5, 6);
			}
			else if (configs[14].Equals("6") && Convert.ToBoolean(configs[16]) == true) {
				Selectbarcode2(3, 6);
			}
			else if (configs[14].Equals("6") && Convert.ToBoolean(configs[15]) == true)
			{
				// Auto mode: a barcodesize2 scan uses a 4-char id and a barcodesize scan a 3-char
				// id. On manual entry, 12 chars (3+6+3) means a 3-char id and any other length a
				// 4-char id.
				int size = Abarcodesize;
				if (size == barcodesize2) {
					Selectbarcode2(4, 6);
				}
				else if (size == barcodesize) {
					Selectbarcode2(3, 6);
				}
				else if (manualE == true)
				{
					if (size == 12)
						Selectbarcode2(3, 6);
					else
						Selectbarcode2(4, 6);
				}
			}
			else if (configs[14].Equals("5") && Convert.ToBoolean(configs[38]) == true)
			{
				Selectbarcode2(4, 5);
			}
			else if (configs[14].Equals("5") && Convert.ToBoolean(configs[49]) == true) {
				Selectbarcode2(5, 5);
			}
			else if (configs[14].Equals("5") && Convert.ToBoolean(configs[16]) == true)
			{
				Selectbarcode2(3, 5);
			}
			else if (configs[14].Equals("5") && Convert.ToBoolean(configs[15]) == true)
			{
				int size = Abarcodesize;
				if (size == barcodesize2) {
					Selectbarcode2(4, 5);
				}
				else if (size == barcodesize) {
					Selectbarcode2(3, 5);
				}
				else if (manualE == true)
				{
					// 11 = 3 + 5 + 3, so a 3-char id.
					if (size == 11)
						Selectbarcode2(3, 5);
					else
						Selectbarcode2(4, 5);
				}
			}
			else if (configs[14].Equals("7") && Convert.ToBoolean(configs[16]) == true)
			{
				Selectbarcode2(3, 7);
			}
			else if (configs[14].Equals("7") && Convert.ToBoolean(configs[38]) == true) {
				Selectbarcode2(4, 7);
			}
			else if (configs[14].Equals("7") && Convert.ToBoolean(configs[49]) == true) {
				Selectbarcode2(5, 7);
			}
			else if (configs[14].Equals("7") && Convert.ToBoolean(configs[15]) == true)
			{
				int size = Abarcodesize;
				if (size == barcodesize2) {
					Selectbarcode2(4, 7);
				}
				else if (size == barcodesize) {
					Selectbarcode2(3, 7);
				}
				else if (manualE == true)
				{
					// 13 = 3 + 7 + 3, so a 3-char id.
					if (size == 13)
						Selectbarcode2(3, 7);
					else
						Selectbarcode2(4, 7);
				}
			}
			///Multisize packs 
			else if (configs[14].Equals("6-7") && Convert.ToBoolean(configs[16]) == true)
			{
				Selectbarcode(3, 6, 3, 7, 0);
			}
			else if (configs[14].Equals("6-7") && Convert.ToBoolean(configs[38]) == true) {
				Selectbarcode(4, 6, 4, 7, 0);
			} else if (configs[14].Equals("6-7") && Convert.ToBoolean(configs[15]) == true)
			{
				// Auto mode for "6-7" pairs 6-digit packs with 3-char ids and 7-digit packs with
				// 4-char ids. "7-6" reverses the pairing.
				Selectbarcode(3, 6, 4, 7, 0);
			}
			else if (configs[14].Equals("7-6") && Convert.ToBoolean(configs[16]) == true)
			{
				Selectbarcode(3, 6, 3, 7, 0);
			}
			else if (configs[14].Equals("7-6") && Convert.ToBoolean(configs[38]) == true) {
				Selectbarcode(4, 6, 4, 7, 0);
			} else if (configs[14].Equals("7-6") && Convert.ToBoolean(configs[15]) == true)
			{
				Selectbarcode(4, 6, 3, 7, 0);
			}
		}

		/// <summary>
		/// A scan of barcodesize length uses the first id/pack pair and a barcodesize2 scan the
		/// second. Typed input of exactly id+pack+3 chars picks the matching pair.
		/// </summary>
		private void Selectbarcode(int idsize, int packsize, int idsize2, int packsize2, int extra)
		{
			if (richTextBox1.Text.Length == barcodesize)
			{
				dividebarcode(idsize, packsize);
			}
			else if (richTextBox1.Text.Length == barcodesize2)
			{
				dividebarcode(idsize2, packsize2);
			}
			else if (richTextBox1.Text.Length == barcodesize + extra)
			{
				dividebarcode(idsize, packsize);
			}
			else if (richTextBox1.Text.Length == barcodesize2 + extra)
			{
				dividebarcode(idsize2, packsize2);
			}
			else if (manualE == true && richTextBox1.Text.Length == packsize + idsize + 3)
			{	//depends on where pos is storetd in the barcode and when the barcode is being read
				dividebarcode(idsize, packsize);
			}
			else if (manualE == true && richTextBox1.Text.Length == packsize2 + idsize2 + 3)
			{
				dividebarcode(idsize2, packsize2);
			}
		}

		/// <summary>
		/// Both configured scan sizes share one layout. Manual input must be id+pack+3 chars.
		/// </summary>
		private void Selectbarcode2(int idsize, int packsize)
		{
			if (richTextBox1.Text.Length == barcodesize)
			{
				dividebarcode(idsize, packsize);
			}
			else if (richTextBox1.Text.Length == barcodesize2)
			{
				dividebarcode(idsize, packsize);
			}
			else if (manualE == true && richTextBox1.Text.Length == packsize + idsize + 3)
			{	//depends on where pos is storetd in the barcode and when the barcode is being read
				dividebarcode(idsize, packsize);
			}
		}

		private void reloadconfig()
		{
			//Store Config values
			StreamReader filee = null;
			try {
				// The list is emptied first, so a failed read leaves configs empty, not stale.
				configs.erase_n(0, configs._Mysize);
				try {
					// The config lock is held only around file access and is cleared on both the
					// success and the error path.
					Processdata.processdata.SetConfigLock();
					filee = new StreamReader(new FileStream(FilePath.Get("config.txt"), FileMode.OpenOrCreate,
						FileAccess.Read));
					while (filee.Peek() != -1)
					{
						string data1 = filee.ReadLine();
						configs.insert_n(configs._Mysize, 1, data1);
					}
					filee.Close();
					if (filee != null) {
						filee.Dispose();
					}
					Processdata.processdata.ConfigLock = 0;
				}
				catch (Exception br)
				{
					Processdata.processdata.ConfigLock = 0;
					MessageBox.Show(br.Message);
				}

				//Smart Error control 
				if (configs._Mysize == 0 && File.Exists(FilePath.Get("Temp_config.txt")))
				{
					Processdata.processdata.SetConfigLock();
					File.Copy(FilePath.Get("Temp_config.txt"), FilePath.Get("config.txt"), true);
					Processdata.processdata.ConfigLock = 0;
				}

				// Indexes up to 74 are read directly below, so fewer than 92 lines is treated as a
				// damaged file.
				if (configs._Mysize < 92)
				{
					//config file has been corrupted repairing
					SystemConfigPanel reset = new SystemConfigPanel();
					reset.LoadConfigs();
					reset.StoreConfigs();
					reset.Dispose();

					configs.erase_n(0, configs._Mysize);
					Processdata.processdata.SetConfigLock();
					filee = new StreamReader(new FileStream(FilePath.Get("config.txt"), FileMode.OpenOrCreate,
						FileAccess.Read));
					while (filee.Peek() != -1)
					{
						string data1 = filee.ReadLine();
						configs.insert_n(configs._Mysize, 1, data1);
					}
					filee.Close();
					if (filee != null) {
						filee.Dispose();
					}
					Processdata.processdata.ConfigLock = 0;
				}

				try {
					// For any user other than "Monthly", settings 22 and 86 are forced to False
					// and True.
					if (!_user.Equals("Monthly")) {
						ConfigValue.Set_ConfigValue(22, "False");
						ConfigValue.Set_ConfigValue(86, "True");
					}
					//Set, and coordinate colors from configs right here 
					pictureBox1.BackColor = Color.FromArgb(Convert.ToInt32(configs[56]));

					pictureBox2.BackColor = Color.FromArgb(Convert.ToInt32(configs[57]));

					pictureBox3.BackColor = Color.FromArgb(Convert.ToInt32(configs[58]));

					label18.Text = configs[53] + "+ Days old";
					label19.Text = configs[54] + "+ Days old";
					label20.Text = configs[55] + "+ Days old";
				} catch (Exception) {
					SystemConfigPanel reset = new SystemConfigPanel();
					reset.LoadConfigs();
					reset.StoreConfigs();
					reset.Dispose();
				}

				if (Convert.ToBoolean(configs[10]) ||
					Convert.ToBoolean(configs[11]) ||
					Convert.ToBoolean(configs[12]) ||
					Convert.ToBoolean(configs[13]))
				{
					this.dayReportToolStripMenuItem.Visible = false;
				}

				if (Convert.ToBoolean(configs[23]) == true) {
					editBoxToolStripMenuItem.Visible = true;
					editActivatedBoxToolStripMenuItem.Visible = true;
					showbox.Visible = true;
					tsmi_box.Text = "Box #";
				} else
				{
					editBoxToolStripMenuItem.Visible = false;
					editActivatedBoxToolStripMenuItem.Visible = false;
					tsmi_box.Text = "Scan #";
				}

				//add fulscreen support
				if (!Convert.ToBoolean(configs[29])) {
					FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
					MinimizeBox = true;
					WindowState = FormWindowState.Normal;
				} else {
					FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
					MinimizeBox = false;
					WindowState = FormWindowState.Maximized;
				}

				// This block runs after the earlier check and decides the menu item either way. It
				// is hidden when any of settings 10–13 is true.
				if (!Convert.ToBoolean(configs[10]) &&
					!Convert.ToBoolean(configs[11]) &&
					!Convert.ToBoolean(configs[12]) &&
					!Convert.ToBoolean(configs[13]))
				{
					this.dayReportToolStripMenuItem.Visible = true;
				}
				else
				{
					this.dayReportToolStripMenuItem.Visible = false;
				}

				//barcode sizes
				try {
					barcodesize = Convert.ToInt32(configs[48]);
					barcodesize2 = Convert.ToInt32(configs[74]);
					//set defaults for manual input[just type]
					//box maximums must be at minmum 1 and at maximum the config value
					box.minBox = 1;
					box.maxBox = Convert.ToInt32(configs[17]);
				}
				catch (Exception)
				{
					configs[17] = "30";
				}
				BoxClass.SetValues(Convert.ToInt32(configs[17]));
				if (start == 1) {
					BoxClass.setBoxColorValues(this.Ticket);
				} else if (end == 1)
				{
					BoxClass.setBoxColorValues(this.Ticket);
				}

				drawboxes();
				lotto_fuc.activation_history_data(lotto_fuc.retrieve(FilePath.Get("end2.txt")), Convert.ToInt32(configs[53]), Convert.ToInt32(configs[54]), Convert.ToInt32(configs[55]));
			}
			catch (UnauthorizedAccessException)
			{
				// Both exit paths clear the file lock flag before exiting. Access errors exit with
				// 1 and any other failure with 0.
				Processdata.processdata.FileLock = 0;
				Module1.exit(1);
			}
			catch (Exception)
			{
				Processdata.processdata.FileLock = 0;
				Module1.exit(0);
			}
		}

		private void drawboxes()
		{
			this.showbox.Invalidate();
		}

		private void pro_boxNumberToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Edit Pack Box Number by Refrencing pack number with class activated
			Box boxes = (Box)((Button)sender).Parent;
			// The start shift edits Ticket and the end shift Ticket2. Nothing happens when the
			// active shift is empty.
			if (this.start == 1 && Ticket._Mysize > 0)
			{
				pro_EditBoxNumber(Ticket, boxes);
			} else if (end == 1 && Ticket2._Mysize > 0)
			{
				pro_EditBoxNumber(Ticket2, boxes);
			}
		}

		/// <summary>
		/// Matches the clicked box to a shift entry by pack number and id. Its current box colour
		/// is freed before the dialog so that slot can be chosen again, and taken again if the
		/// dialog is cancelled.
		/// </summary>
		private void pro_EditBoxNumber(TicketCollection shift, Box boxes)
		{
			int j = 0;
			while (j < shift._Mysize)
			{//used to verify the pack being edited its right one while searching the current shift data
				try {
					if (boxes.l_pack.Text.Equals(shift[j].packnumber) && boxes.l_id.Text.Equals(shift[j].barcode))
					{
						int buff = BoxClass.getbox(boxes.l_id.Text + boxes.l_pack.Text);
						this.box.BOX.Text = buff + "";
						//de associate the current number with the ticket
						//if it exists and the box number is not nothing
						if (BoxClass.IsSetToBox(boxes.l_id.Text + boxes.l_pack.Text) && this.box.BOX.Text.Length > 0)
						{
							try {
								//this method requires an integer
								//if string's in sert buffer is null it'll cause 
								//an exception
								BoxClass.removeBoxColor(Convert.ToInt32(this.box.BOX.Text));
							} catch (Exception) { }
						}

						this.box.l_Ticketname.Text = "$" + boxes.l_price.Text + " " + boxes.l_name.Text;
						//set button status OK//cancel
						this.box.minBox = 1;
						this.box.maxBox = Convert.ToInt32(configs[17]);
						this.box.button2.Text = "Cancel";
						this.box.button2.BackColor = Color.FromArgb(255, 128, 128);
						//to return ok set previous value to the new box 
						if (this.box.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							//change box number in buffer
							BoxClass.saveboxnumber(this.box.BOX.Text, shift[j].barcode + shift[j].packnumber);
							boxes.l_box.Font = new Font("Microsoft Sans Serif", 42f, FontStyle.Bold);
							boxes.l_box.ForeColor = Color.Black;
							boxes.l_box.Text = this.box.BOX.Text;

							//save triggered data to stats
							saveTicketstats("Box change to " + this.box.BOX.Text, shift[j].position + "", shift[j].barcode, shift[j].packnumber);

							//refresh the statistics in main form
							currentstatus();

							if (this.box.BOX.Text.Length > 0) {
								try {
									BoxClass.setBoxColor(Convert.ToInt32(this.box.BOX.Text));
								} catch (Exception) { }
							}
							drawboxes();
							// Stops after the first confirmed edit. A cancelled dialog lets the
							// search continue.
							break;
						}
						else if (BoxClass.IsSetToBox(boxes.l_id.Text + boxes.l_pack.Text))
						{
							BoxClass.setBoxColor(buff);
						}
					}
				}
				catch (Exception)
				{
					// Any exception for an entry, including a configs[17] that does not parse,
					// resets that pack to box 1.
					MessageBox.Show("Pack's box value reset to One\nSince Max slot number was changed by the user");
					BoxClass.saveboxnumber("1", shift[j].barcode + shift[j].packnumber);
					//refresh the statistics in main form
					currentstatus();
					drawboxes();
					break;
				}

				j++;
			}
			richTextBox1.Focus();
		}

		private void removerFromShiftToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Control obj = ((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
			if (this.start == 1)
			{
				pro_removeFromShift(obj, Ticket);
			}
			else if (end == 1)
			{
				pro_removeFromShift(obj, Ticket2);
			}

			richTextBox1.Focus();
		}

		/// <summary>
		/// Second click of a swap. ToSwitch holds "box_id_pack_pos" from pro_switchBoxes_Click, and
		/// textBox1 holds the first box's index after ':'. A value containing '_' would shift these
		/// fields.
		/// </summary>
		private void pro_Box_Click(object sender, EventArgs e)
		{
			//this is used to switch the box 
			//locations of the pack before deletion
			//Oldbox = Sender->box
			//newbox = toSwitch
			//tempstorage = oldbox
			//oldbox = newbox
			//newbox = tempstorage
			if (this.switchbox == true)
			{
				Box box;
				// The click may come from the Box itself or from a label inside it.
				if (((Control)sender).Name.Equals("Box")) {
					box = (Box)sender;
				} else
				{
					box = (Box)((Label)sender).Parent;
				}
				// A box showing "Set" is not assigned to a slot, so it cannot take part in a swap.
				if (!box.l_box.Text.Contains("Set"))
				{
					box.switchActive = false;
					if (this.textBox1.Text.Contains("Control index"))
					{
						//make sure selected box exists and then custom box values
						if (p_shiftview.Controls[Convert.ToInt32(textBox1.Text.Split(':')[1].Trim())].Name.Equals("Box")) {

							Box tempbox = (Box)p_shiftview.Controls[Convert.ToInt32(textBox1.Text.Split(':')[1].Trim())];
							tempbox.switchActive = false;
							//perform toggle using arguments recieved
							tempbox.l_box.Text = box.l_box.Text;
							string oldbox = box.l_box.Text;
							//change box number in buffer
							BoxClass.saveboxnumber(box.l_box.Text, this.ToSwitch.Split('_')[1] + this.ToSwitch.Split('_')[2]);
							BoxClass.saveboxnumber(this.ToSwitch.Split('_')[0].Trim(), box.l_id.Text + box.l_pack.Text);
							//set the switched box to new position
							box.l_box.Text = this.ToSwitch.Split('_')[0];
							//save triggered data to stats
							saveTicketstats("Box change to " + box.l_box.Text, box.l_pos.Text, box.l_id.Text, box.l_pack.Text);
							saveTicketstats("Box change to " + this.ToSwitch.Split('_')[0], this.ToSwitch.Split('_')[3], this.ToSwitch.Split('_')[1], this.ToSwitch.Split('_')[2]);
							//refresh the statistics in main form
							currentstatus();
							drawboxes();
							// Equal numbers mean nothing actually moved, so the swap is reported
							// as cancelled.
							if (this.ToSwitch.Split('_')[0] == oldbox)
							{
								textBox1.Text = "cancelled";
							} else
							{
								//notify user activation has been made
								textBox1.Text = "Box switched";
							}
						} else
						{
							//selected control is not a box
							textBox1.Text = "cancelled";
						}
					}
					// Cleared after any attempt, so a later click cannot reuse stale swap data.
					this.ToSwitch = "";

				} else {
					if (!textBox1.Text.Contains("Cannot switch"))
					{
						textBox1.Text += "\n:Cannot switch box with a ticket which is not set to a box";
					}
				}
			}
			richTextBox1.Focus();
		}

		private void pro_switchBoxes_Click(object sender, EventArgs e)
		{
			//this is used to switch the box 
			//locations of the pack before deletion
			//Oldbox = Sender->box
			//newbox = toSwitch
			//tempstorage = oldbox
			//oldbox = newbox
			//newbox = tempstorage
			Box box = (Box)((Button)sender).Parent;
			if (!box.l_box.Text.Contains("Set"))
			{
				box.switchActive = true;
				box.btn_switch.BackColor = Color.Green;
				// The index written to textBox1 is how pro_Box_Click finds the first box again.
				this.ToSwitch = box.l_box.Text + "_" + box.l_id.Text + "_" + box.l_pack.Text + "_" + box.l_pos.Text;
				this.textBox1.Text = "Please select a ticket that you want to switch with\nControl index:" + p_shiftview.Controls.IndexOf(box);
				switchbox = true;
			}
			else
			{
				textBox1.Text = "This ticket is not set to a box\nPlease set ticket to box first then try again";
			}
			richTextBox1.Focus();
		}

		private void removerFromDiscontinuedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Control obj = ((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
			pro_removeFromDiscount(obj, lotto_fuc.retrieve(FilePath.Get("dis.txt")));
		}

		/// <summary>
		/// Removes the first entry matching the box's id and pack from the discontinued list. It
		/// then restores the pack to inventory and rewrites dis.txt.
		/// </summary>
		private void pro_removeFromDiscount(Control obj, TicketCollection Remover)
		{
			Box box;
			if (obj.Name.Equals("Box")) {
				box = (Box)obj;
			} else
			{
				box = (Box)((Label)obj).Parent;
			}
			if (MessageBox.Show("Are you sure?\n you are about to cancel pack number " + box.l_id.Text + "-" + box.l_pack.Text + " from discontinue file?", "Cancel Discontinue", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
			{
				if (Remover._Mysize > 0)
				{
					int j = 0;
					while (j < Remover._Mysize)
					{//used to verify the pack being removed its right one
						if (box.l_pack.Text.Equals(Remover[j].packnumber) && box.l_id.Text.Equals(Remover[j].barcode))
						{
							string argument = Remover[j].barcode + "-" + box.l_id.Text + "-" + box.l_pack.Text + "\t\t$" + Lotto_Data.getdata(Remover[j].barcode, "", "", 2, 0) + " " + Lotto_Data.getdata(Remover[j].barcode, "", "", 1, 0);
							//save history to report and store to data
							HIST = argument;
							storehistory(_user + " Pack Remove cancelled\n" + argument);

							//Store canceled remove to stats
							saveTicketstats("Discontinue cancelled", Remover[j].position + "", Remover[j].barcode, Remover[j].packnumber);

							//remove from stop text file 
							lotto_fuc.removeticket(box.l_id.Text + box.l_pack.Text, FilePath.Get("stopped.txt"));
							//update the pack to its original inventory
							updatetoinventory(Remover[j], lotto_Inventory.Search(Remover[j].barcode, Remover[j].packnumber));
							//remove element from the discontinued list
							TicketIterator x = new TicketIterator();
							x._Mycont = Remover;
							x._Myoffset = 0;
							x.move(j);
							TicketIterator next = x;
							next.move(1);
							TicketIterator nu = new TicketIterator();
							nu._Mycont = Remover;
							nu._Myoffset = 0;
							nu.move(j);
							// nu sits at j and next at j+1, so exactly one entry is erased. The
							// loop breaks because later indexes shift.
							Remover.erase(nu, next);

							//reset the control display after removing it from the discontinue file
							box.l_stats.Text = "------------";
							box.discontinue.Visible = true;
							box.Stop.Visible = true;
							box.Remove.Visible = true;
							// The Backward button is offered only when this pack is not the last
							// one scanned.
							if (!lotto_fuc.same(lotto_fuc.retrieve(setLastScannedPosfile()), box.l_id.Text + box.l_pack.Text))
							{
								box.Backward.Visible = true;
								box.l_stats.Text = "New Activation";
							}
							box.canceldis.Visible = false;
							break;
						}
						j++;
					}
					// dis.txt is rewritten even when no entry matched.
					lotto_fuc.storeticket(Remover, FilePath.Get("dis.txt"));
					currentstatus();
				}
			}
		}
	}
}
