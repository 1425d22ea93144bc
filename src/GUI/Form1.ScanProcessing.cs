/*
 * Handles a finished barcode scan on the main form. ABarcode watches the entered text and the
 * timer counters, then either passes the scan to ProcessScannedBarcode or clears the input after a
 * timeout. ProcessScannedBarcode looks up the pack's name, value and rate and builds the current
 * ticket record in trak. It then routes that record by the form's mode fields (start, end,
 * inventory, missed, ModSlot4/5/6, DiscontinueActiveMode, ModFlag) to activation, end-shift entry,
 * inventory update, removal, discontinuing, position changes or missed-ticket repair. State is
 * shared through form fields such as bar, pack, pos, the Ticket collections and the text files
 * they are loaded from and stored to, and most branches clear pos and pack before returning so the
 * next scan starts empty. When the position check fails, permitted users are offered a price and
 * value correction dialog instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Processes the scan when the text reaches either configured barcode length, or manual
		/// entry is flagged, provided code_seconds is above 1 and codeready is set; if those
		/// conditions are not met and more than 60 counted seconds have passed, the input is
		/// abandoned.
		/// </summary>
		private void ABarcode() {
			if ((text.Length >= barcodesize || text.Length >= barcodesize2 || manualE) && code_seconds > 1 && codeready) {
				ProcessScannedBarcode();
			}
			else if (code_seconds > 60) {
				timer6.Stop();
				code_seconds = 0;
				richTextBox1.Text = "";
				timer1.Stop();
				progressBar1.Value = 0;
				progressBar1.Refresh();
				progressBar1.Update();
				timer6.Stop();
				richTextBox1.ReadOnly = false;
				manualE = false;
				textBox1.Text = "Ready!";
			}
			// Runs after either branch above. When a pack-field edit slot is armed and p_Central
			// holds exactly one control, the change is logged and the entry panel for that field
			// is opened. Only the first armed slot in the order 1, 2, 3, 9 is handled, and these
			// map to panel codes 4 (rate), 2 (price), 1 (name) and 3 (value).
			if (ModSlot1 == 1 || ModSlot2 == 1 || ModSlot3 == 1 || ModSlot9 == 1) {
				if (p_Central.Controls.Count == 1) {
					if (ModSlot1 == 1) {
						textBox1.Text = "Enter Correct Pack Rate";
						saveTicketstats("Pack rate changed", pos, bar, pack);
						Add_NewPackEntryPanel(4);
					}
					else if (ModSlot2 == 1) {
						textBox1.Text = "Enter Correct Ticket Price";
						saveTicketstats("Pack price changed", pos, bar, pack);
						Add_NewPackEntryPanel(2);
					}
					else if (ModSlot3 == 1) {
						textBox1.Text = "Enter Correct Ticket Name";
						saveTicketstats("Pack name changed", pos, bar, pack);
						Add_NewPackEntryPanel(1);
					}
					else if (ModSlot9 == 1) {
						textBox1.Text = "Enter Correct Ticket Value";
						saveTicketstats("Pack value changed", pos, bar, pack);
						Add_NewPackEntryPanel(3);
					}
				}
			}
		}

		/// <summary>
		/// Resolves the pack in bar/pack into name, value and rate, builds trak from them, and
		/// dispatches to the action chosen by the form's mode fields; most paths end by clearing
		/// pos and pack and returning early.
		/// </summary>
		private void ProcessScannedBarcode() {
			// Per-scan state is reset first: codeready is cleared so ABarcode does not re-enter
			// for the same input, and val and rate are emptied so the emptiness checks below can
			// detect a failed lookup.
			timer1.Stop();
			seconds = 0;
			codeready = false;
			NotFoundFlag = false;
			val = "";
			rate = "";
			progressBar1.Value = 0;
			progressBar1.Refresh();
			progressBar1.Update();
			// Any lookup failure is swallowed, including a quick-search string with fewer than
			// three '|' fields, which leaves whichever of LastEntry, val and rate were already
			// set.
			try {
				// In inventory mode the name comes from getdata, whose last argument is 1 for
				// Monthly users and 0 otherwise. Value and rate come from fields 1 and 2 of the
				// quick-search record, so "NAME|10|0.05" gives val "10" and rate "0.05".
				if (inventory == 1) {
					if (Globals.GlobalClass.usertype.Equals("Monthly")) {
						LastEntry = Lotto_Data.getdata(bar, "", "", 1, 1);
						Lotto_Data.QuickSearch = Lotto_Data.Get_QkData((cliext.impl.LocalTicketDataSource)Lotto_Data.cLocalTicketData, bar, 31);
						if (!Lotto_Data.QuickSearch.Equals("not found")) {
							val = Lotto_Data.QuickSearch.Split('|')[1];
							rate = Lotto_Data.QuickSearch.Split('|')[2];
						}
					}
					else {
						LastEntry = Lotto_Data.getdata(bar, "", "", 1, 0);
						Lotto_Data.QuickSearch = Lotto_Data.Get_QkData((cliext.impl.LocalTicketDataSource)Lotto_Data.cLocalTicketData, bar, 31);
						if (!Lotto_Data.QuickSearch.Equals("not found")) {
							val = Lotto_Data.QuickSearch.Split('|')[1];
							rate = Lotto_Data.QuickSearch.Split('|')[2];
						}
					}
				}
				else {
					// Outside inventory mode the previous trak is reused when it has the same
					// barcode, a non-zero value and a name. Otherwise field 0 of the quick-search
					// record supplies the name; a "not found" record stays in LastEntry, and the
					// name check below treats that as a missing game.
					if (trak != null) {
						if (trak.barcode.Equals(bar) && trak.value != 0 && trak.name.Length != 0) {
							LastEntry = trak.name;
							val = trak.value.ToString();
							rate = trak.percent.ToString();
						}
						else {
							string quickData = Lotto_Data.Get_QkData((cliext.impl.LocalTicketDataSource)Lotto_Data.cLocalTicketData, bar, 31);
							LastEntry = quickData;
							Lotto_Data.QuickSearch = quickData;
							if (!Lotto_Data.QuickSearch.Equals("not found")) {
								LastEntry = Lotto_Data.QuickSearch.Split('|')[0];
								val = Lotto_Data.QuickSearch.Split('|')[1];
								rate = Lotto_Data.QuickSearch.Split('|')[2];
							}
						}
					}
					else {
						string quickData = Lotto_Data.Get_QkData((cliext.impl.LocalTicketDataSource)Lotto_Data.cLocalTicketData, bar, 31);
						LastEntry = quickData;
						Lotto_Data.QuickSearch = quickData;
						if (!Lotto_Data.QuickSearch.Equals("not found")) {
							LastEntry = Lotto_Data.QuickSearch.Split('|')[0];
							val = Lotto_Data.QuickSearch.Split('|')[1];
							rate = Lotto_Data.QuickSearch.Split('|')[2];
						}
					}
				}
			} catch (Exception) {
			}
			if (LastEntry == null) {
				LastEntry = "";
			}
			// An empty val marks the pack as not found and becomes "000", which stops processing
			// below unless button is set; in that case value is left as it was.
			if (val.Length == 0) {
				NotFoundFlag = true;
				val = "000";
			}
			else {
				value = Convert.ToInt32(val);
			}
			// A missing rate falls back to configs[85], or to 0.05 if that entry does not convert
			// to a double.
			if (rate.Length == 0) {
				NotFoundFlag = true;
				try {
					Rate = Convert.ToDouble(configs[85]);
				} catch (Exception) {
					Rate = 0.05;
				}
			}
			else {
				Rate = Convert.ToDouble(rate);
			}
			// For an unknown or blank name, users other than master and override need the "Add
			// Game" permission before notfound2 is called.
			if (LastEntry.Equals("not found") || LastEntry.Trim().Length == 0) {
				NotFoundFlag = true;
				if (!_user.Equals("master") && !_user.Equals("override") && !Password.Exist(_user, "Add Game")) {
					textBox1.Text = "User does not have permission to add new games";
					MessageBox.Show("User does not have permission to add new games\nPlease consult with Admin user", "User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else {
					notfound2();
				}
			}
			// A value of exactly "0" goes to notfound. Together with "000" and "not found", it
			// ends processing at the next check unless button is true.
			if (val.Equals("0")) {
				NotFoundFlag = true;
				notfound();
			}
			if ((val.Equals("000") || val.Equals("0") || val.Equals("not found")) && !button) {
				return;
			}
			// When configs[23] is true, drawtype is cleared and boxcount.txt is emptied on every
			// scan that gets this far.
			if (Convert.ToBoolean(configs[23])) {
				drawtype = false;
				FileManager.ClearFile(FilePath.Get("boxcount.txt"));
			}
			// trak becomes the record used by the branches below; the same flags and need are
			// reset because they are fields that keep their values between scans.
			trak = new ticket(bar.Trim(), pack.Trim(), position, LastEntry.Trim(), value, Rate);
			same = false;
			same2 = false;
			same3 = false;
			need = false;
			same7 = false;
			// This block handles scans whose position passes iscorrectpos against configs[40];
			// other scans fall through to the inventory and price/value check at the end.
			if (lotto_fuc.iscorrectpos(bar, position, Convert.ToInt32(configs[40]))) {
				if (start == 1) {
					// Start-shift duplicate check: the in-memory Ticket list is searched first,
					// then, when configs[32] is true, ServerCheck is run on start.txt with the
					// tenth character of the machine name passed as an integer; a
					// NullReferenceException counts as not found.
					try {
						if (Convert.ToBoolean(configs[32])) {
							same = lotto_fuc.same(Ticket, bar + pack);
							if (!same) {
								same = ServerCheck("start.txt", Convert.ToInt32(Environment.MachineName.Trim()[9].ToString()), bar + pack);
							}
						}
						else {
							same = lotto_fuc.same(Ticket, bar + pack);
						}
					} catch (NullReferenceException) {
						same = false;
					}
				}
				// The same duplicate check is made for the end shift against Ticket2 and end.txt.
				// A duplicate sets ModSlot4, which blocks the normal entry paths below and selects
				// the re-scan handling.
				try {
					if (end == 1) {
						if (Convert.ToBoolean(configs[32])) {
							same2 = lotto_fuc.same(Ticket2, bar + pack);
							if (!same2) {
								same2 = ServerCheck("end.txt", Convert.ToInt32(Environment.MachineName.Trim()[9].ToString()), bar + pack);
							}
						}
						else {
							same2 = lotto_fuc.same(Ticket2, bar + pack);
						}
						if (same2 && end == 1) {
							ModSlot4 = 1;
						}
					}
				} catch (NullReferenceException) {
					same2 = false;
				}
				// need records whether the pack is in the inventory; in inventory mode same3
				// repeats that search, and a pack already present means there is nothing to add.
				try {
					need = lotto_Inventory.Search(bar, pack);
				} catch (Exception) {
					need = false;
				}
				if (inventory == 1) {
					try {
						same3 = lotto_Inventory.Search(bar, pack);
					} catch (Exception) {
						same3 = false;
					}
				}
				// A ModSlot5 value of 2 is resolved by where the pack is: a pack in start.txt
				// switches to discontinue mode and loads dis.txt into Ticket7, while any other
				// pack switches to removal mode (1).
				if (ModSlot5 == 2) {
					if (lotto_fuc.same(lotto_fuc.retrieve(FilePath.Get("start.txt")), bar + pack)) {
						ModSlot5 = 0;
						DiscontinueActiveMode = 1;
						Ticket7.assign(lotto_fuc.retrieve(FilePath.Get("dis.txt")));
					}
					else {
						ModSlot5 = 1;
					}
				}
				if (ModSlot5 == 1) {
					try {
						same3 = lotto_Inventory.Search(bar, pack);
					} catch (Exception) {
						same3 = false;
					}
				}
				if (DiscontinueActiveMode == 1) {
					try {
						same7 = lotto_fuc.same(Ticket7, bar + pack);
					} catch (Exception) {
						same7 = false;
					}
				}
				// At most one of activation, end-shift entry or inventory update runs, and none
				// runs for a duplicate (ModSlot4) or not-found pack. A pack listed in stopped.txt
				// is restarted: its stored record replaces trak, is appended to end2.txt and is
				// removed from stopped.txt before activation.
				if (start == 1 && !same && need && ModSlot4 != 1 && !NotFoundFlag) {
					if (lotto_fuc.same(lotto_fuc.retrieve(FilePath.Get("stopped.txt")), bar + pack)) {
						// Ticket4 is used as a scratch list here and below: it is emptied, loaded
						// from a file, appended to, stored back, and emptied again.
						Ticket4.erase_n(0, Ticket4._Mysize);
						Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("end2.txt")));
						ticket stoppedTicket = lotto_fuc.GetTicket(bar + pack, lotto_fuc.retrieve(FilePath.Get("stopped.txt")));
						trak = stoppedTicket;
						Ticket4.insert_n(Ticket4._Mysize, 1, stoppedTicket);
						lotto_fuc.storeticket(Ticket4, FilePath.Get("end2.txt"));
						Ticket4.erase_n(0, Ticket4._Mysize);
						lotto_fuc.removeticket(bar + pack, FilePath.Get("stopped.txt"));
					}
					ActivateTicket(trak);
				}
				else if (end == 1 && !same2 && need && ModSlot4 != 1 && !NotFoundFlag) {
					EnterEndShift(trak);
				}
				else if (inventory == 1 && !same3 && ModSlot4 != 1 && !update && !NotFoundFlag) {
					updatetoinventory(trak, false);
				}
				// For a re-scan in the end shift, the stored entry gets pos as its new position
				// through modTicket, the warning dialog depends on configs[27], and the mode
				// resets to normal end-shift scanning. If the pack is not in Ticket2, only a
				// message is shown and ModSlot4 stays set.
				if (ModSlot4 == 1 && end == 1) {
					if (lotto_fuc.same(Ticket2, bar + pack)) {
						if (Convert.ToBoolean(configs[27]))
							MessageBox.Show("Pack scanned twice, packnumber: " + bar + "-" + pack, "Double Scan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						Ticket2 = new cliext.TicketCollection(lotto_fuc.modTicket(Ticket2, bar + pack, Convert.ToInt32(pos)));
						lotto_fuc.storeticket(Ticket2, FilePath.Get("end.txt"));
						ModSlot4 = 0;
						end = 1;
						print = 0;
						textBox1.Text = "THIS NUMBER HAS BEEN SCANNED" + "\n$" + val + " " + LastEntry + "    # " + bar + "-" + pack + "\nTICKET CHANGED to " + pos;
						textBox1.BackColor = Color.Yellow;
						pos = "";
						timer3.Start();
						ClearShiftControlsExceptOne(bar, pack);
						pack = "";
						return;
					}
					textBox1.Text = "THIS PACK NUMBER IS NOT FOUND IN THE SHIFT";
					return;
				}
				// In removal mode a pack is removed only if it is in the inventory and not active
				// in the start list; it is then logged and appended to both removed.txt and
				// tremoved.txt. The mode is cleared and the inactive count refreshed whatever the
				// outcome.
				if (ModSlot5 == 1) {
					ModSlot5 = 0;
					if (same3) {
						if (!lotto_fuc.same(Ticket, bar + pack)) {
							lotto_fuc.RemovePack(bar, pack);
							storehistory(" Removed pack from the inventory\n" + "pack number: " + bar + "-" + pack + "\tname: " + LastEntry + "\tprice: " + val);
							textBox1.Text = "PACK REMOVED";
							playsounds("PackDis");
							saveTicketstats("Pack Removed", pos, bar, pack);
							Ticket4.erase_n(0, Ticket4._Mysize);
							Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("removed.txt")));
							Ticket4.insert_n(Ticket4._Mysize, 1, trak);
							lotto_fuc.storeticket(Ticket4, FilePath.Get("removed.txt"));
							Ticket4.erase_n(0, Ticket4._Mysize);
							Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("tremoved.txt")));
							Ticket4.insert_n(Ticket4._Mysize, 1, trak);
							lotto_fuc.storeticket(Ticket4, FilePath.Get("tremoved.txt"));
							Ticket4.erase_n(0, Ticket4._Mysize);
							show_removedticket();
							ShowDiscountButton();
						}
						else {
							textBox1.Text = "SORRY, THIS PACK IS NOT INACTIVE";
						}
					}
					else {
						textBox1.Text = "PACK IS NOT IN THE INVENTORY";
					}
					button12.Text = "Inactive\n" + lotto_fuc.getinactivecount(true);
					pos = "";
					pack = "";
					return;
				}
				// Start-position change for an active pack: the posfix dialog is prefilled with
				// the scanned position and name. Cancelling returns without clearing ModSlot6, pos
				// or pack, and the change is logged only when a new position was typed.
				if (ModSlot6 == 1) {
					if (lotto_fuc.same(Ticket, bar + pack)) {
						posfix.position.Text = pos;
						posfix.Ticketname.Text = Lotto_Data.getdata(bar, "", "", 1, 0);
						posfix.textBox1.Text = "";
						if (posfix.ShowDialog() != DialogResult.OK) {
							return;
						}
						changeticketposition();
						if (posfix.textBox1.Text.Length > 0) {
							saveTicketstats("Change Start Position " + GetCurrentTicketPos(bar, pack) + " to " + posfix.textBox1.Text, posfix.textBox1.Text, bar, pack);
						}
						PerformMod6(posfix.textBox1.Text);
						ShowBadPosMessage();
						textBox1.Text = "Ticket Position Change";
						return;
					}
					textBox1.Text = "THIS PACK NUMBER IS NOT FOUND IN SHIFT";
					ModSlot6 = 0;
					pos = "";
					pack = "";
					return;
				}
				// Discontinuing requires the pack to be in start.txt, absent from dis.txt and
				// absent from Machine.txt. The pack is then appended to dis.txt; one whose status
				// contains "Stopped" is also appended to stopped.txt and kept, and any other is
				// removed from the inventory. Afterwards the form returns to start mode.
				if (DiscontinueActiveMode == 1) {
					if (lotto_fuc.same(lotto_fuc.retrieve(FilePath.Get("start.txt")), bar + pack)) {
						if (!same7) {
							if (!lotto_fuc.same(lotto_fuc.retrieve(FilePath.Get("Machine.txt")), bar + pack)) {
								Ticket7.insert_n(Ticket7._Mysize, 1, trak);
								lotto_fuc.storeticket(Ticket7, FilePath.Get("dis.txt"));
								Ticket7.erase_n(0, Ticket7._Mysize);
								if (GetStatus(bar, pack).Contains("Stopped")) {
									saveTicketstats("Stopped at " + pos, pos, bar, pack);
									Ticket7.assign(lotto_fuc.retrieve(FilePath.Get("stopped.txt")));
									Ticket7.insert_n(Ticket7._Mysize, 1, trak);
									lotto_fuc.storeticket(Ticket7, FilePath.Get("stopped.txt"));
									Ticket7.erase_n(0, Ticket7._Mysize);
									textBox1.Text = "TICKET STOPPED";
								}
								else {
									lotto_fuc.RemovePack(bar, pack);
									saveTicketstats("Discontinued at " + pos, pos, bar, pack);
									textBox1.Text = "TICKET DISCONTINUED";
									playsounds("PackDis");
									show_discountinuepks();
									ShowDiscountButton();
								}
							}
							else {
								textBox1.Text = "This Ticket cannot be discountinued!";
							}
						}
						else {
							textBox1.Text = "TICKET ALREADY BEEN DISCONTINUED";
						}
					}
					else {
						textBox1.Text = "THIS PACK NUMBER IS NOT FOUND IN THE SHIFT";
					}
					DiscontinueActiveMode = 0;
					start = 1;
					pos = "";
					pack = "";
					return;
				}
				// Closing position for a new pack: when NewPackPos.txt has no entry for it and
				// configs[20] is false, the default is configs[40] plus the pack value (getdata
				// mode 10) divided by the ticket price (mode 2), using integer division, so 250 /
				// 20 = 12 and a start of 0 gives 12. When configs[20] is true the default is
				// configs[40] minus 1, and an existing entry supplies its saved position.
				if (ModFlag) {
					ModFlag = false;
					posfix.Ticketname.Text = "$" + Lotto_Data.getdata(bar, "", "", 2, 0) + " " + Lotto_Data.getdata(bar, "", "", 1, 0);
					posfix.label1.Text = "Set new closing position";
					posfix.label2.Text = "Closing Position";
					Ticket4.erase_n(0, Ticket4._Mysize);
					Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt")));
					if (!lotto_fuc.same(Ticket4, trak.barcode + trak.packnumber)) {
						if (!Convert.ToBoolean(configs[20])) {
							int packSize = Convert.ToInt32(Lotto_Data.getdata(bar, "", "", 10, 0)) / Convert.ToInt32(Lotto_Data.getdata(bar, "", "", 2, 0));
							int closingPos = Convert.ToInt32(configs[40]) + packSize;
							posfix.position.Text = closingPos.ToString();
						}
						else {
							int closingPos = Convert.ToInt32(configs[40]) - 1;
							posfix.position.Text = closingPos.ToString();
						}
					}
					else {
						int savedPos = Ticket4[lotto_fuc.getindex(Ticket4, trak.barcode + trak.packnumber)].position;
						posfix.position.Text = savedPos.ToString();
					}
					Ticket4.erase_n(0, Ticket4._Mysize);
					posfix.textBox1.Text = "";
					// Only a result message containing "New" is logged and shown in the new
					// closing positions list.
					if (posfix.ShowDialog() == DialogResult.OK && posfix.textBox1.Text.Length > 0) {
						textBox1.Text = lotto_fuc.NewPackPosRtn(Ticket4, posfix.textBox1.Text, posfix.Ticketname.Text, trak, bar, pack, Convert.ToBoolean(configs[20]), Convert.ToInt32(configs[40]), false);
						if (textBox1.Text.Contains("New")) {
							saveTicketstats("Change Closing Position " + pos + " to " + posfix.textBox1.Text, posfix.textBox1.Text, bar, pack);
							show_newclosingpos();
						}
					}
					pos = "";
					pack = "";
					return;
				}
				// Missed-ticket repair clears both missed and inventory first. A pack not yet in
				// end2.txt is added there, and also to first.txt when that list is non-empty and
				// the pack is in neither tactive.txt nor first.txt. The pack is then added to the
				// start list before switching to a new shift.
				if (missed == 1) {
					inventory = 0;
					missed = 0;
					try {
						Ticket4.erase_n(0, Ticket4._Mysize);
						Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("end2.txt")));
						if (!lotto_fuc.same(Ticket4, bar + pack)) {
							Ticket4.insert_n(Ticket4._Mysize, 1, trak);
							lotto_fuc.storeticket(Ticket4, FilePath.Get("end2.txt"));
							Ticket4.erase_n(0, Ticket4._Mysize);
							Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("tactive.txt")));
							if (!lotto_fuc.same(Ticket4, bar + pack)) {
								Ticket4.erase_n(0, Ticket4._Mysize);
								Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("first.txt")));
								if (Ticket4._Mysize > 0 && !lotto_fuc.same(Ticket4, bar + pack)) {
									Ticket4.insert_n(Ticket4._Mysize, 1, trak);
									lotto_fuc.storeticket(Ticket4, FilePath.Get("first.txt"));
								}
							}
							Ticket4.erase_n(0, Ticket4._Mysize);
							if (!lotto_fuc.same(Ticket, bar + pack)) {
								Ticket.insert_n(Ticket._Mysize, 1, trak);
							}
							lotto_fuc.storeticket(Ticket, FilePath.Get("start.txt"));
							saveTicketstats("Missed", pos, bar, pack);
							timer1.Stop();
							switchToNewshift("Missed Ticket is Fixed");
							// When currentshiftstat was false, it is set, and the pack is added to
							// Ticket2/end.txt unless already there, at the position typed in
							// posfix (kept unchanged if that text is not a number); endshift then
							// runs, and if Ticket2 is empty afterwards start mode is restored and
							// the end shift reloaded.
							if (!currentshiftstat) {
								currentshiftstat = true;
								if (Ticket2._Mysize > 0) {
									if (!lotto_fuc.same(Ticket2, bar + pack)) {
										try {
											trak.position = Convert.ToInt32(posfix.position.Text);
										} catch (Exception) {
										}
										Ticket2.insert_n(Ticket2._Mysize, 1, trak);
										lotto_fuc.storeticket(Ticket2, FilePath.Get("end.txt"));
									}
									endshift();
									if (Ticket2._Mysize == 0) {
										start = 1;
										retrieveEndshift();
									}
								}
								else {
									try {
										trak.position = Convert.ToInt32(posfix.position.Text);
									} catch (Exception) {
									}
									Ticket2.insert_n(Ticket2._Mysize, 1, trak);
									lotto_fuc.storeticket(Ticket2, FilePath.Get("end.txt"));
									endshift();
									if (Ticket2._Mysize == 0) {
										start = 1;
										retrieveEndshift();
									}
								}
							}
							pos = "";
							pack = "";
						}
						else {
							// A pack already in end2.txt is not a missed ticket. The end list is
							// cleared in memory, start mode is restored, and any sold.txt entry is
							// removed. bar+pack+pos is put back in richTextBox1 with manualE set,
							// which satisfies ABarcode's length test so the input can be processed
							// again.
							inventory = 0;
							textBox1.Text = "This Ticket is not a Missed Ticket";
							Ticket2.erase_n(0, Ticket2._Mysize);
							if (!currentshiftstat) {
								start = 1;
								ticketbuttonclick();
								retrieveEndshift();
							}
							else {
								start = 1;
							}
							if (lotto_fuc.direct_SoldTicket_search(bar, pack)) {
								lotto_fuc.removeticket(bar + pack, FilePath.Get("sold.txt"));
							}
							manualE = true;
							richTextBox1.Text = bar + pack + pos;
						}
					} catch (NullReferenceException) {
						textBox1.Text = "List is Empty";
					} catch (ArgumentOutOfRangeException) {
						textBox1.Text = "Arqument out of range";
					} catch (InvalidOperationException) {
						textBox1.Text = "Invalid operation";
					}
					currentstatus();
					drawboxes();
					if (end != 1 || !Convert.ToBoolean(configs[47])) {
						return;
					}
					timer17.Start();
					return;
				}
				// With no mode active, the scan is only shown in richTextBox2, replacing its
				// previous content.
				if (start == 0 && end == 0 && inventory == 0) {
					richTextBox2.Text = "";
					richTextBox2.Text += pack.Trim()
						+ "\t\t\t"
						+ pos.Trim()
						+ "\t\t\t"
						+ LastEntry.Trim()
						+ "\t\t\t"
						+ val.Trim()
						+ "\n";
					pos = "";
					pack = "";
					return;
				}
				// When the pack is in no list, nothing happens unless the form is in start or end
				// mode and the pack is missing from the inventory; a pack found in sold.txt
				// triggers the missed-ticket fix instead.
				if (!same && !same2 && !same3) {
					if (start != 1 && end != 1 || need) {
						return;
					}
					timer1.Stop();
					textBox1.Text = "THIS TICKET IS NOT IN THE INVENTORY OR NOT IN DATABASE";
					Ticket4.erase_n(0, Ticket4._Mysize);
					Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("sold.txt")));
					if (lotto_fuc.same(Ticket4, bar + pack)) {
						missedticketfixtrigger();
						return;
					}
					// With configs[39] true and a known pack, the form switches to inventory mode,
					// marks the interrupted mode as 2 (end or start), puts actualbarcode back in
					// richTextBox1, and sets Mod10Pending for the follow-up.
					if (!NotFoundFlag && Convert.ToBoolean(configs[39])) {
						inventory = 1;
						if (end == 1) {
							end = 2;
							start = 0;
						}
						else if (start == 1) {
							start = 2;
							end = 0;
						}
						richTextBox1.Text = actualbarcode;
						Mod10Pending = true;
						return;
					}
					// Otherwise the pack is listed in richTextBox3 during end mode when
					// configs[47] is true, or reported in a warning dialog.
					if (end == 1 && Convert.ToBoolean(configs[47])) {
						richTextBox3.Text += bar + "-" + pack + "  $" + Lotto_Data.getdata(bar, "", "", 2, 0) + " " + Lotto_Data.getdata(bar, "", "", 1, 0) + "\n";
					}
					else {
						textBox1.BackColor = Color.Yellow;
						playsounds("update");
						MessageBox.Show(bar + "-" + pack + "  $" + Lotto_Data.getdata(bar, "", "", 2, 0) + " " + Lotto_Data.getdata(bar, "", "", 1, 0) + "\nTicket must be updated in the inventory first!", "Ticket is not in the inventory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					timer3.Start();
					pos = "";
					pack = "";
					return;
				}
				// Reached when a same flag is set, meaning the pack is already in the start, end
				// or inventory list for the current mode.
				textBox1.Text = "THIS NUMBER HAS BEEN SCANNED\n$" + val + " " + LastEntry + "    # " + bar + "-" + pack;
				textBox1.BackColor = Color.Yellow;
				ClearShiftControlsExceptOne(bar, pack);
				timer3.Start();
				timer1.Stop();
				same = false;
				same2 = false;
				pos = "";
				pack = "";
				return;
			}
			// Reached only when iscorrectpos fails; in start or end mode, a pack missing from the
			// inventory must be added there first.
			if (!lotto_Inventory.Search(bar, pack)) {
				if (start == 1 || end == 1) {
					textBox1.BackColor = Color.Yellow;
					playsounds("update");
					MessageBox.Show(bar + "-" + pack + "  $" + Lotto_Data.getdata(bar, "", "", 2, 0) + " " + Lotto_Data.getdata(bar, "", "", 1, 0) + "\nTicket must be updated in the inventory first!", "Ticket is not in the inventory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			// Correcting price or value needs the "Edit Ticket" permission or a user name
			// containing master or override; this check uses Contains, while the add-game check
			// above compares exactly.
			if (!Password.Exist(_user, "Edit Ticket") && !_user.Contains("master") && !_user.Contains("override")) {
				playsounds("Login");
				MessageBox.Show("Please fix ticket's price or value with admin login", "Fix Ticket", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// The dialog offers choices from configs[76] and configs[77], prefilled with the
			// current price (getdata mode 2) and value (mode 10); on OK they are written back
			// through getdata modes 6 and 9 and the change is logged.
			playsounds("Fix");
			PriceValue priceDialog = new PriceValue();
			priceDialog.l_barcode.Text = bar + "-" + pack;
			priceDialog.l_ticketname.Text = Lotto_Data.getdata(bar, "", "", 1, 0);
			priceDialog.cb_price.Items.Clear();
			priceDialog.cb_value.Items.Clear();
			SetValueToListBoxes(priceDialog.cb_price, configs[76]);
			SetValueToListBoxes(priceDialog.cb_value, configs[77]);
			priceDialog.cb_price.Text = Lotto_Data.getdata(bar, "", "", 2, 0);
			priceDialog.cb_value.Text = Lotto_Data.getdata(bar, "", "", 10, 0);
			if (priceDialog.ShowDialog() == DialogResult.OK) {
				Lotto_Data.getdata(bar, "", priceDialog.cb_price.Text, 6, 0);
				Lotto_Data.getdata(bar, priceDialog.cb_value.Text, "", 9, 0);
				saveTicketstats("Pack price or value changed p:$" + priceDialog.cb_price.Text + " v:$" + priceDialog.cb_value.Text, pos, bar, pack);
				playsounds("Rescan");
				textBox1.Text = "Re-Scan Barcode";
			}
			// The dialog is disposed whichever button closed it.
			priceDialog.Dispose();
			textBox1.Text = "Ready!";
		}
	}
}
