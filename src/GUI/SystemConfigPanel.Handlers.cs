/*
 * Backs a settings panel: it loads ticket-type settings from a line-per-setting config file into
 * the pack controls, keeps groups of check boxes and numeric limits consistent with each other,
 * edits the pack price and pack value lists, and maintains the stored password list. The shared
 * config2 buffer is refilled by LoadTicketType under the config lock before its fixed indexes are
 * read. The account check is split across three members: button5 starts timer1, each tick bumps
 * the shared timer_sec counter, and perform_connection_delay runs the network checks once the
 * count passes 10, then stops the timer and resets the counter.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GUI
{
	public partial class SystemConfigPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Empties config2 and refills it with the lines of config.txt in file order, so config2[n]
		/// holds line n counted from zero, then copies fixed indexes (14 to 85) into the
		/// ticket-type controls.
		/// </summary>
		private void LoadTicketType()
		{
			config2.erase_n(0, config2._Mysize);
			Processdata.processdata.SetConfigLock();

			// OpenOrCreate makes an empty file when none exists, so Peek returns -1 at once and
			// config2 stays empty; the reader is also kept in ConfigReader.
			StreamReader fs = new StreamReader(new FileStream(FilePath.Get("config.txt"), FileMode.OpenOrCreate, FileAccess.Read));
			this.ConfigReader = fs;
			// The Peek test before the do-while keeps an empty file from adding a single blank
			// line.
			if (fs.Peek() != -1)
			{
				do
				{
					String s = fs.ReadLine();

					// Each line goes in at position _Mysize, which grows by one per insert, so the
					// order of the file is kept.
					config2.insert_n(config2._Mysize, 1, s);
				} while (fs.Peek() != -1);
			}
			fs.Close();
			Processdata.processdata.ConfigLock = 0;

			this.packsize.Text = config2[14];			//pack size

			// Flags are stored as the literal text "True"; the comparison is case-sensitive, so
			// "true", an empty line or anything else leaves the box unchecked.
			this.packid3_4.Checked = ((config2[15] == "True") ? true : false);
			this.packid3.Checked = ((config2[16] == "True") ? true : false);
			this.packid4.Checked = ((config2[38] == "True") ? true : false);
			// Convert.ToInt32 throws FormatException on non-numeric text, and a NumericUpDown
			// rejects values outside its Minimum and Maximum.
			this.StartingPosition.Value = Convert.ToInt32(config2[40]);
			this.barcodesize.Value = Convert.ToInt32(config2[48]);
			this.packid5.Checked = ((config2[49] == "True") ? true : false);
			this.barcodesize2.Value = Convert.ToInt32(config2[74]);
			this.packid2_3.Checked = ((config2[75] == "True") ? true : false);

			lb_PackPrices.Items.Clear();
			// Index 76 is a colon-separated list, e.g. "1:2:5" gives three items; an empty line
			// still splits into one empty item.
			lb_PackPrices.Items.AddRange(config2[76].Split(':'));
			if (lb_PackPrices.Items.Count > 0)
			{
				// A blank first item is turned into "0" so the Remove below drops it: ":5:10"
				// becomes "0", "5", "10" and then "5", "10". Remove takes out only the first item
				// equal to "0".
				if (lb_PackPrices.Items[0].ToString().Trim().Length == 0)
				{
					lb_PackPrices.Items[0] = "0";
				}
				lb_PackPrices.Items.Remove("0");
			}
			lb_PackPrices2.Items.Clear();
			lb_PackValues.Items.Clear();

			// lb_PackPrices2 mirrors lb_PackPrices; button8 and button9 keep the two lists in step
			// afterwards.
			lb_PackPrices2.Items.AddRange(lb_PackPrices.Items);

			lb_PackValues.Items.AddRange(config2[77].Split(':'));
			if (lb_PackValues.Items.Count > 0)
			{
				if (lb_PackValues.Items[0].ToString().Trim().Length == 0)
				{
					lb_PackValues.Items[0] = "0";
				}
				lb_PackValues.Items.Remove("0");
			}

			this.txt_TicketRate.Text = config2[85];
		}

		//Ticket Type -> Get Default: the state's ticket type settings from the net
		private void button28_Click(System.Object sender, System.EventArgs e)
		{
			// c_state stays empty without a network, which routes to the error message below.
			String c_state = "";
			if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
				c_state = Locations.GET_PACKSTATS(state.Text);

			if (c_state.Length > 0)
			{
				ConfigValue.Set_TicketType(c_state);
				// Re-reads config.txt so the controls show what is on file after Set_TicketType.
				LoadTicketType();
			}
			else
				MessageBox.Show("Ticket type settings are not set correctly\nPlease connect to the internet then try again", "Ticket type failed to set", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// These buttons each bring one page of DayTabControl to the front; they change nothing
		/// else.
		/// </summary>
		void button13_Click(System.Object sender, System.EventArgs e)
		{
			this.DayTabControl.SelectedTab = tabPage1;
		}
		void button20_Click(System.Object sender, System.EventArgs e)
		{
			DayTabControl.SelectedTab = tabPage9;
		}

		void button14_Click(System.Object sender, System.EventArgs e)
		{
			DayTabControl.SelectedTab = PackTab;
		}

		void button21_Click(System.Object sender, System.EventArgs e)
		{
			DayTabControl.SelectedTab = AudioTab;
		}

		void button15_Click(System.Object sender, System.EventArgs e)
		{
			DayTabControl.SelectedTab = tabPage2;
		}
		void button22_Click(System.Object sender, System.EventArgs e)
		{
			DayTabControl.SelectedTab = tabPage4;
		}
		void button16_Click(System.Object sender, System.EventArgs e)
		{
			DayTabControl.SelectedTab = tabPage3;
		}
		void button23_Click(System.Object sender, System.EventArgs e)
		{
			this.DayTabControl.SelectedTab = ColorTab;
		}
		void button17_Click(System.Object sender, System.EventArgs e)
		{
			this.DayTabControl.SelectedTab = tabPage7;
		}
		void button24_Click(System.Object sender, System.EventArgs e)
		{
			this.DayTabControl.SelectedTab = PasswordTab;
		}
		void button18_Click(System.Object sender, System.EventArgs e)
		{
			this.DayTabControl.SelectedTab = tabPage6;
		}
		void button25_Click(System.Object sender, System.EventArgs e)
		{
			this.DayTabControl.SelectedTab = tabPage8;
		}
		void button19_Click(System.Object sender, System.EventArgs e)
		{
			this.DayTabControl.SelectedTab = ConnectionTab;
		}
		void button26_Click(System.Object sender, System.EventArgs e)
		{
			this.DayTabControl.SelectedTab = tabPage5;
		}
		void button12_Click(System.Object sender, System.EventArgs e)
		{
			this.DayTabControl.SelectedTab = this.LimitTab;
		}

		private void button2_Click(System.Object sender, System.EventArgs e)
		{
			raise_Click_Cancel(this, null);
		}

		private void button8_Click(System.Object sender, System.EventArgs e)
		{
			// The duplicate test compares the text form of the value, so only an item with
			// identical text counts as already present.
			if (!lb_PackPrices.Items.Contains(nud_PackPrice.Value.ToString()))
			{
				lb_PackPrices.Items.Add(nud_PackPrice.Value.ToString());

				lb_PackPrices2.Items.Add(nud_PackPrice.Value.ToString());
			}
		}

		private void button11_Click(System.Object sender, System.EventArgs e)
		{
			bool temp;
			if (lb_PackPrices2.SelectedItems.Count > 0)
			{
				// Only the first selected price is used. Example: price 5 and value 150 give 30
				// packs and are accepted; value 12 gives 2.4 and is refused.
				temp = CheckCorrectPackValue(Convert.ToDouble(lb_PackPrices2.SelectedItems[0].ToString()), Convert.ToDouble(nud_packvalue.Value));
				if (temp == true)
				{
					if (!lb_PackValues.Items.Contains(nud_packvalue.Value.ToString()))
					{
						lb_PackValues.Items.Add(nud_packvalue.Value.ToString());
					}
				}
				else
				{
					MessageBox.Show("Invalid Pack Value\nPack value must be multiple of " + lb_PackPrices2.SelectedItems[0].ToString() + "\nPlease enter correct value then try again", "Fix Pack Value", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				MessageBox.Show("Please select pack price first!", "Missing Selection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void button9_Click(System.Object sender, System.EventArgs e)
		{
			if (lb_PackPrices.SelectedItems.Count > 0)
			{
				String temp = lb_PackPrices.SelectedItems[0].ToString();
				// Removes the first item with this text from both price lists; values already
				// added for that price stay in lb_PackValues.
				lb_PackPrices.Items.Remove(temp);
				lb_PackPrices2.Items.Remove(temp);
			}
		}

		private void button10_Click(System.Object sender, System.EventArgs e)
		{
			if (lb_PackValues.SelectedItems.Count > 0)
			{
				lb_PackValues.Items.Remove(lb_PackValues.SelectedItems[0]);
			}
		}

		/// <summary>
		/// Accepts Value only when Value / Price has no fractional part. A Price of 0 makes the
		/// quotient infinite or NaN, the comparison with 0 is then false, and true is returned.
		/// </summary>
		private bool CheckCorrectPackValue(double Price, double Value)
		{
			double packs = Value / Price;

			if ((packs - Math.Floor(packs)) > 0)
				return false;
			return true;
		}

		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			// Settings are stored before OK is raised, so listeners see the saved state.
			StoreConfigs();

			raise_Click_OK(this, null);
		}

		private void storename_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (storename.Checked == true)
			{
				LName.Enabled = true;
				Address.Enabled = true;
				City_zip.Enabled = true;
			}
			else
			{
				LName.Enabled = false;
				Address.Enabled = false;
				City_zip.Enabled = false;
			}
		}

		private void scanorder_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Checking one of scanorder, pricesort or boxsort clears the other two; unchecking one
			// checks nothing, so all three may end up off.
			if (scanorder.Checked == true)
			{
				pricesort.Checked = false;
				boxsort.Checked = false;
			}
		}

		private void pricesort_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (pricesort.Checked == true)
			{
				scanorder.Checked = false;
				boxsort.Checked = false;
			}
		}

		private void day_1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// DayOneBox, DayTwoBox, DayThreeBox and midnight exclude each other and also clear
			// reminder; reminder_CheckedChanged refuses to stay checked while any of the four is
			// set.
			if (DayOneBox.Checked == true)
			{
				DayTwoBox.Checked = false;
				DayThreeBox.Checked = false;
				midnight.Checked = false;
				reminder.Checked = false;
			}
		}

		private void day2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (DayTwoBox.Checked == true)
			{
				DayOneBox.Checked = false;
				DayThreeBox.Checked = false;
				midnight.Checked = false;
				reminder.Checked = false;
			}
		}

		private void day3_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (DayThreeBox.Checked == true)
			{
				DayOneBox.Checked = false;
				DayTwoBox.Checked = false;
				midnight.Checked = false;
				reminder.Checked = false;
			}
		}

		private void midnight_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (midnight.Checked == true)
			{
				DayOneBox.Checked = false;
				DayThreeBox.Checked = false;
				DayTwoBox.Checked = false;
				reminder.Checked = false;
			}
		}

		private void packid3_4_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// The five packid boxes act as a radio group. Unchecking the last checked box
			// re-checks a default: packid3 for this box, packid3_4 for the others. When the change
			// comes from checking another box, the fallback targets a box that is already checked,
			// and setting Checked to its current value raises no further CheckedChanged, so the
			// handlers do not loop.
			if (packid3_4.Checked == true)
			{
				packid3.Checked = false;
				packid4.Checked = false;
				packid5.Checked = false;
				packid2_3.Checked = false;

			}
			else
				if (packid3_4.Checked == false && packid4.Checked == false && packid5.Checked == false && packid2_3.Checked == false)
				{
					packid3.Checked = true;
				}
		}

		private void packid3_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (packid3.Checked == true)
			{
				packid3_4.Checked = false;
				packid4.Checked = false;
				packid5.Checked = false;
				packid2_3.Checked = false;

			}
			else
				if (packid3.Checked == false && packid4.Checked == false && packid5.Checked == false && packid2_3.Checked == false)
				{
					packid3_4.Checked = true;
				}
		}

		private void packid4_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (packid4.Checked == true)
			{
				packid3_4.Checked = false;
				packid3.Checked = false;
				packid5.Checked = false;
				packid2_3.Checked = false;

			}
			else
				if (packid4.Checked == false && packid3.Checked == false && packid5.Checked == false && packid2_3.Checked == false)
				{
					packid3_4.Checked = true;
				}
		}

		private void packid5_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (packid5.Checked == true)
			{
				packid3_4.Checked = false;
				packid3.Checked = false;
				packid4.Checked = false;
				packid2_3.Checked = false;

			}
			else
				if (packid5.Checked == false && packid3.Checked == false && packid4.Checked == false && packid2_3.Checked == false)
				{
					packid3_4.Checked = true;
				}
		}

		private void packid2_3_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (packid2_3.Checked == true)
			{
				packid3_4.Checked = false;
				packid3.Checked = false;
				packid4.Checked = false;
				packid5.Checked = false;

			}
			else
				if (packid2_3.Checked == false && packid3.Checked == false && packid4.Checked == false && packid5.Checked == false)
				{
					packid3_4.Checked = true;
				}
		}

		private void textBox1_TextChanged(System.Object sender, System.EventArgs e)
		{
			// The reset options stay disabled unless the typed text matches password exactly, case
			// included.
			if (textBox1.Text.Equals(password))
			{
				Reset.Enabled = true;
				Reset2.Enabled = true;
			}
			else
			{
				Reset.Enabled = false;
				Reset2.Enabled = false;
			}
		}

		private void Reset_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (Reset.Checked == true)
			{
				// Answering No unchecks the box; that re-enters this handler with Checked false,
				// which does nothing.
				if (MessageBox.Show("You are about to reset the inventory\nThis will prevent you to scan any tickets into start shift or end shift\n\nContinue?", "Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
				{
					Reset.Checked = false;
				}
			}
		}

		private void Reset2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (Reset2.Checked == true)
			{
				if (MessageBox.Show("You are about to reset back to original condition\n\nContinue?", "Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
				{
					Reset2.Checked = false;
				}
			}
		}

		private void Email_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (this.Email.Checked == true)
			{
				Emailaddress.Enabled = true;
				txt_smtp.Enabled = true;
				this.txt_password1.Enabled = true;
			}
			else
			{
				// Clearing Email2 also fires Email2_CheckedChanged, which disables Emailaddress2
				// again.
				Emailaddress.Enabled = false;
				Emailaddress2.Enabled = false;
				Email2.Checked = false;
				this.txt_smtp.Enabled = false;
				this.txt_password1.Enabled = false;
			}
		}

		private void button3_Click(System.Object sender, System.EventArgs e)
		{
			// pass holds pairs: a name at each even index and its value at the following odd
			// index. Every pair whose name matches the combo text has its value shown.
			for (int a = 0; a < pass.Count; a += 2)
			{
				if (pass[a].Equals(passwords.Text))
				{
					MessageBox.Show(pass[a + 1]);
				}
			}
		}

		void showpass()
		{
			passwords.Items.Clear();
			for (int a = 0; a < pass.Count; a += 2)
			{
				// The "override" and "master" entries stay in pass but are never offered in the
				// list.
				if (pass[a].Equals("override"))
					continue;
				if (pass[a].Equals("master"))
					continue;
				passwords.Items.Add(pass[a]);
			}
		}

		private void button4_Click(System.Object sender, System.EventArgs e)
		{
			int c = pass.Count;
			if (pass.Count > 0)
				for (int a = 0; a < pass.Count; a += 2)
				{
					if (pass[a].Equals(passwords.Text))
					{
						// The first RemoveAt drops the name; the value then shifts down to index
						// a, so the second RemoveAt drops it.
						pass.RemoveAt(a);
						pass.RemoveAt(a);
					}
				}
			passwords.Items.Clear();
			showpass();
			// password.txt is rewritten only when something was removed, under the file lock, one
			// encoded entry per line; FileMode.Create truncates the old content.
			if (c != pass.Count)
			{
				Processdata.processdata.SetFileLock();
				StreamWriter fs = new StreamWriter(new FileStream(FilePath.Get("password.txt"), FileMode.Create, FileAccess.Write));
				for (int a = 0; a < pass.Count; a++)
					fs.WriteLine(Processdata.processdata.encoder(pass[a]));
				fs.Close();
				Processdata.processdata.FileLock = 0;
			}
		}

		private void boxsort_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (boxsort.Checked == true)
			{
				pricesort.Checked = false;
				scanorder.Checked = false;
				// The four box options are usable only while boxsort is checked.
				cb_boxanimation.Enabled = true;
				Autobox.Enabled = true;
				cb_boxaudio.Enabled = true;
				cb_editboxes.Enabled = true;
			}
			else
			{
				cb_boxanimation.Enabled = false;
				Autobox.Enabled = false;
				cb_boxaudio.Enabled = false;
				cb_editboxes.Enabled = false;
			}
		}

		private void Email2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (this.Email2.Checked == true)
			{
				// Emailaddress2 is enabled only while both Email and Email2 are checked.
				if (this.Email.Checked == true) { Emailaddress2.Enabled = true; }

			}
			else { Emailaddress2.Enabled = false; }
		}

		private void savert_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (savert.Checked == true)
			{
				// A path already in showrt (not empty and not "false") is reused without asking;
				// otherwise a folder must be picked, and cancelling turns the option back off.
				if (showrt.Text.Length != 0 && !String.Equals(showrt.Text, "false"))
				{
					showrt.Enabled = true;
				}
				else
				if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					showrt.Enabled = true;
					showrt.Text = folderBrowserDialog1.SelectedPath;
				}
				else
				{
					MessageBox.Show("Must select a folder to save files");
					savert.Checked = false;
					showrt.Enabled = false;
				}

			}
			else { showrt.Enabled = false; }
		}

		private void SystemConfig_Load(System.Object sender, System.EventArgs e)
		{
		}

		private void button5_Click(System.Object sender, System.EventArgs e)
		{
			// The check runs later in perform_connection_delay; this only shows the wait text and
			// starts the tick count.
			l_message.Text = "Please Wait";
			timer1.Start();
		}

		private void timer1_Tick(System.Object sender, System.EventArgs e)
		{
			timer_sec++;
			this.perform_connection_delay(timer_sec);
		}

		//*************Connection delay function**********//

		void perform_connection_delay(int sec)
		{
			// Ticks with sec of 10 or less do nothing, e.g. with timer_sec starting at 0 the work
			// runs on the eleventh tick. Every branch below that finishes stops timer1 and resets
			// timer_sec to 0 so the next button5 press starts a fresh delay.
			if (sec > 10)
			{
				String result;

				Connection connection = new Connection();

				if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
				{
					// Both fields are escaped with Uri.EscapeDataString so characters such as '&'
					// or '=' cannot break the query.
					String query = "username=" + Uri.EscapeDataString(txt_username.Text) +
						"&password=" + Uri.EscapeDataString(txt_password.Text);
					l_message.Text = connection["http://licensing.example/validation.asp?" + query];
					// Only "Active", "Monthly" and "Server" count as an active account; any other
					// reply, an empty one included, is reported as inactive.
					if (!l_message.Text.Equals("Active") && !l_message.Text.Equals("Monthly")
						&& !l_message.Text.Equals("Server"))
					{
						l_message.ForeColor = Color.Red;
						l_message.Text = "This user name is not active";
						timer_sec = 0;
						timer1.Stop();

					}
					else
					{
						l_message.Text = connection["http://licensing.example/checkpassword.asp?" + query];

						// Only the exact reply "Connection Successful" goes on to the machine
						// check; any other reply is left on screen in red.
						if (l_message.Text.Equals("Connection Successful"))
						{
							l_message.ForeColor = Color.Green;
							l_message.Text = l_message.Text + "\nChecking System Please Wait";
							result = connection["http://licensing.example/checkmacid.asp?" + query];

							// An empty reply means no machine is tied to the account yet, so this
							// system_macid is registered with today's short date; a reply equal to
							// system_macid confirms this machine, and any other value means
							// another machine holds the account.
							if (result.Length == 0)
							{
								DateTime today_date = DateTime.Now;
								// The reply to the registration request is discarded; the success
								// text is shown regardless.
								_ = connection["http://licensing.example/updatemacid.asp?" + query + "&macid=" + Uri.EscapeDataString(connection.system_macid) + "&creationdate=" + Uri.EscapeDataString(today_date.ToShortDateString())];
								l_message.Text = "Connection Successful\nusername is now configured with your system";
							}
							else if (result.Equals(connection.system_macid))
							{
								l_message.Text = "Connection Successful";
							}
							else
							{
								l_message.Text = "This user name has been used";
							}
						}
						else l_message.ForeColor = Color.Red;
						timer_sec = 0;
						timer1.Stop();
					}
				}
				else
				{
					l_message.ForeColor = Color.Red;
					l_message.Text = "Not connected to internet";
					timer_sec = 0;
					timer1.Stop();
				}
			}
		}

		private void color1_Click(System.Object sender, System.EventArgs e)
		{
			// Cancelling the dialog leaves the button color as it was.
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				color1.BackColor = colorDialog1.Color;
			}
		}

		private void color2_Click(System.Object sender, System.EventArgs e)
		{
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				color2.BackColor = colorDialog1.Color;
			}
		}

		private void color3_Click(System.Object sender, System.EventArgs e)
		{
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				color3.BackColor = colorDialog1.Color;
			}
		}

		private void activelimit_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (this.activelimit.Checked == true)
			{
				this.dailylimit.Enabled = true;
				this.weeklylimit.Enabled = true;
			}
			else
			{
				this.dailylimit.Enabled = false;
				this.weeklylimit.Enabled = false;
			}
		}

		private void dailylimit_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Keeps the weekly limit at or above the daily one: daily 50 with weekly 40 pulls
			// weekly up to 50.
			if (this.dailylimit.Value > this.weeklylimit.Value)
			{
				this.weeklylimit.Value = this.dailylimit.Value;
			}
		}

		private void weeklylimit_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Lowering weekly below daily snaps it back; the assignment re-fires this handler,
			// which then finds no difference.
			if (this.weeklylimit.Value < this.dailylimit.Value)
			{
				this.weeklylimit.Value = this.dailylimit.Value;
			}
		}

		private void days1_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Keeps days1 <= days2 <= days3; raising days1 pushes days2, whose handler in turn
			// pushes days3.
			if (this.days1.Value > this.days2.Value)
			{
				this.days2.Value = this.days1.Value;
			}
		}

		private void days2_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (this.days2.Value > this.days3.Value)
			{
				this.days3.Value = this.days2.Value;
			}
			if (this.days2.Value < this.days1.Value)
			{
				this.days2.Value = this.days1.Value;
			}
		}

		private void days3_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (this.days3.Value < this.days2.Value)
			{
				this.days3.Value = this.days2.Value;
			}
		}

		private void reminder_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (this.reminder.Checked == true)
			{
				if (this.DayOneBox.Checked == true || this.DayThreeBox.Checked == true || this.DayTwoBox.Checked == true || this.midnight.Checked == true)
				{
					this.reminder.Checked = false;
				}
			}
		}

		private void cb_boxaudio_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (this.cb_boxaudio.Checked == true)
			{
				this.cb_boxanimation.Checked = false;
			}
		}

		private void cb_boxanimation_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Audio is cleared whenever animation is turned off.
			if (!this.cb_boxanimation.Checked)
			{
				this.cb_boxaudio.Checked = false;
			}
		}

		private void button6_Click(System.Object sender, System.EventArgs e)
		{
			// Cancelling the dialog turns the daily-save option off and disables its path box.
			if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.showst.Text = folderBrowserDialog1.SelectedPath;
			}
			else
			{
				this.savest.Checked = false;
				this.showst.Enabled = false;
			}
		}

		private void button7_Click(System.Object sender, System.EventArgs e)
		{
			// Same pattern for the other save option: cancelling turns savert off and disables
			// showrt.
			if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.showrt.Text = folderBrowserDialog1.SelectedPath;
			}
			else
			{
				this.savert.Checked = false;
				this.showrt.Enabled = false;
			}
		}

		//For verify time 
		String GetMillTime(String Stime)
		{
			// Text longer than three characters is read as four digits HHMM and gets a colon:
			// "0930" becomes "09:30" and "09305" also becomes "09:30", as the rest is dropped.
			// Text of three characters or fewer, e.g. "930", is returned unchanged.
			if (Stime.Length > 3)
			{
				return Stime.Substring(0, 2) + ":" + Stime.Substring(2, 2);
			}
			else
				return Stime;
		}
	}
}
