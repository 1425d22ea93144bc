using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using cliext;

namespace GUI
{
    public partial class Form1 : Form
    {

        #region Central panel

        /// <summary>
        /// Closes whatever was shown on top of the central panel. Controls[0] is the panel's own
        /// view and stays. Sys, ReportManagerView and ReportViewer are reused, so they are only
        /// taken off the panel; every other pop-in is disposed.
        /// </summary>
        private void Dispose(Panel host)
        {
            while (host.Controls.Count > 1)
            {
                Control c = host.Controls[host.Controls.Count - 1];
                host.Controls.Remove(c);
                if (c != Sys && c != ReportManagerView && c != ReportViewer)
                {
                    c.Dispose();
                }
            }
            panel5.Visible = true;
            richTextBox1.Enabled = true;
        }

        /// <summary>
        /// A pop-in added to p_Central sits behind panel5 (Controls[0]), so panel5 is hidden while
        /// one is shown.
        /// </summary>
        private void p_Central_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control != panel5)
            {
                panel5.Visible = false;
            }
        }

        /// <summary>
        /// A pop-in that disposes itself (the wait control) brings the normal view back.
        /// </summary>
        private void p_Central_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (p_Central.Controls.Count == 1)
            {
                panel5.Visible = true;
            }
        }

        /// <summary>
        /// Several callers close a pop-in only by showing panel5 again (closemodbox,
        /// SystemConfigPanelCancel); the pop-in is then taken off the panel here.
        /// </summary>
        private void panel5_VisibleChanged(object sender, EventArgs e)
        {
            if (panel5.Visible)
            {
                Dispose(p_Central);
            }
        }

        /// <summary>
        /// mode only tells which action the login is for (0 sign in, 1 add user); the panel is the
        /// same for all of them. OK goes to button6_Click, Cancel to button7_Click.
        /// </summary>
        private void ShowLoginPanel(int mode)
        {
            LoginPanel login = new LoginPanel();
            login.Dock = DockStyle.Fill;
            login.Click_OK += new EventHandler(this.button6_Click);
            login.Click_Cancel += new EventHandler(this.button7_Click);
            p_Central.Controls.Add(login);
            login.txt_name.Focus();
        }

        /// <summary>
        /// Shows the report made last in the report view. The view is reused, so its close button
        /// is detached first and attached once.
        /// </summary>
        private void showreport(bool save, int type, bool dayReport)
        {
            ReportViewer.Dayreport = dayReport;
            ReportViewer.ShowReport(save, type);
            ReportViewer.Dock = DockStyle.Fill;
            ReportViewer.btn_done.Click -= new EventHandler(this.CloseReportView);
            ReportViewer.btn_done.Click += new EventHandler(this.CloseReportView);
            if (!p_Central.Controls.Contains(ReportViewer))
            {
                p_Central.Controls.Add(ReportViewer);
            }
            Processdata.processdata.ReportView = true;
        }

        /// <summary>
        /// Prints the last report on the default printer, without a print dialog.
        /// </summary>
        private void printreport()
        {
            ReportView report = new ReportView();
            report.LoadView(Convert.ToInt32(Reports.GetLastRow()), 0);
            report.Print2();
            report.Dispose();
        }

        /// <summary>
        /// "Run Day Report?" after a shift report: YES runs the day report, NO only closes.
        /// </summary>
        private void Add_DayReminder()
        {
            DayRReminder reminder = new DayRReminder();
            reminder.Dock = DockStyle.Fill;
            reminder.btn_done.Click += new EventHandler(this.ReminderDayReport);
            reminder.button2.Click += new EventHandler(this.CloseReportManager);
            p_Central.Controls.Add(reminder);
        }

        #endregion

        #region Side column

        /// <summary>
        /// The side column is column 1 of tlp_central. The manual entry panel and the discontinue
        /// button are put there by their own methods, so only 0 (empty the column) does anything.
        /// </summary>
        private void ShowSideMenu(int show)
        {
            if (show == 0)
            {
                for (int k = tlp_central.Controls.Count - 1; k >= 0; k--)
                {
                    Control c = tlp_central.Controls[k];
                    if (tlp_central.GetColumn(c) == 1)
                    {
                        tlp_central.Controls.Remove(c);
                        c.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// The column is closed only when nothing else is left in it, so a second side control
        /// keeps it open.
        /// </summary>
        private void removeControlFromSide(Control c)
        {
            if (c != null && tlp_central.Controls.Contains(c))
            {
                tlp_central.Controls.Remove(c);
                c.Dispose();
                bool used = false;
                foreach (Control k in tlp_central.Controls)
                {
                    if (tlp_central.GetColumn(k) == 1)
                    {
                        used = true;
                    }
                }
                if (!used)
                {
                    tlp_central.ColumnStyles[1].Width = 0;
                }
            }
        }

        /// <summary>
        /// MBP_OkClick reads the panel back as the last control of tlp_central.
        /// </summary>
        private void ShowManualBarcodeEntry()
        {
            manualPanel = new ManualBarcodePanel();
            manualPanel.Dock = DockStyle.Fill;
            manualPanel.Click_OK += new EventHandler(this.MBP_OkClick);
            tlp_central.Controls.Add(manualPanel, 1, 0);
            tlp_central.ColumnStyles[1].Width = 20;
            Size a = richTextBox2.Size;
            Size b = p_shiftview.Size;
            richTextBox2.Size = new Size(b.Width - 15, a.Height);
            manualPanel.barcode.Focus();
        }

        /// <summary>
        /// After a pack was discontinued or removed, a button in the side column lets the user go
        /// on with the next one. ModSlot5 = 2 leaves it to the next scan: a pack of the shift is
        /// discontinued, any other pack is removed.
        /// </summary>
        private void ShowDiscountButton()
        {
            if (tlp_central.ColumnStyles[1].Width == 0)
            {
                DiscountButton next = new DiscountButton();
                next.Dock = DockStyle.Fill;
                next.btn_Next.Click += delegate(object sender, EventArgs e)
                {
                    Clearmods();
                    clearmodes();
                    ModSlot5 = 2;
                    removeControlFromSide(next);
                    currentstatus();
                    richTextBox1.Focus();
                };
                tlp_central.Controls.Add(next, 1, 0);
                tlp_central.ColumnStyles[1].Width = 20;
                Size a = richTextBox2.Size;
                Size b = p_shiftview.Size;
                richTextBox2.Size = new Size(b.Width - 15, a.Height);
            }
        }

        #endregion

        #region History and shift lists

        /// <summary>
        /// history.Get shows only the part between the first and the second '-', so the message
        /// is put between two dashes.
        /// </summary>
        private void storehistory(string msg)
        {
            try
            {
                new history(lotto_views.gettime("date"), lotto_views.gettime("time"), _user + "-" + msg + "-").Save();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a newly activated pack to the start scan. In batch mode (configs[32]) the shared
        /// copy for the other tills is written too, as StartWithPreviousClosingNumber does.
        /// </summary>
        private void ActivateTicket(ticket t)
        {
            Ticket.insert_n(Ticket._Mysize, 1, t);
            // AskForBox asks for the box (or the vending machine) and adds the tile, which also
            // sets the start position of a new pack.
            AskForBox();
            lotto_fuc.storeticket(Ticket, FilePath.Get("start.txt"));
            if (Convert.ToBoolean(configs[32]))
            {
                lotto_fuc.storeticket(Ticket, Path.Combine(configs[34].Trim(), "LT System\\" + Environment.MachineName.ToLower() + "_start.txt"));
            }
            // A pack is recorded as activated once, not at every shift it is opened in.
            if (!TicketTracker.Get_ExistPack("Activated", t.barcode, t.packnumber))
                saveTicketstats("Activated", t.position.ToString(), t.barcode, t.packnumber);
            button13.Text = "Today\n" + lotto_fuc.getactivatedcount();
            changeButton13Color();
            currentstatus();
        }

        /// <summary>
        /// Adds a closing scan. With boxes, a pack without a box gets one from its activation
        /// history, and SetToBox marks (or asks for) its box.
        /// </summary>
        private void EnterEndShift(ticket t)
        {
            if (Convert.ToBoolean(configs[23]))
            {
                if (!BoxClass.IsSetToBox(t.barcode + t.packnumber))
                {
                    autofixboxnumbers(t.barcode, t.barcode + t.packnumber, t.position);
                }
                SetToBox(0);
            }
            Ticket2.insert_n(Ticket2._Mysize, 1, t);
            lotto_fuc.storeticket(Ticket2, FilePath.Get("end.txt"));
            if (Convert.ToBoolean(configs[32]))
            {
                lotto_fuc.storeticket(Ticket2, Path.Combine(configs[34].Trim(), "LT System\\" + Environment.MachineName.ToLower() + "_end.txt"));
            }
            if (richTextBox2.Visible)
            {
                ShowShiftControls();
            }
            else
            {
                AddShiftControls(t, Ticket2._Mysize - 1, 0);
            }
            currentstatus();
        }

        /// <summary>
        /// True when another till (1 to 4, not this one) already has key in its shared copy of
        /// file. The same files are read by lotto_fuc.storeinactive.
        /// </summary>
        private bool ServerCheck(string file, int thisSystem, string key)
        {
            for (int c = 1; c < 5; c++)
            {
                if (c != thisSystem)
                {
                    string shared = Path.Combine(configs[34].Trim(), "LT System\\lt_system" + c + "_" + file);
                    if (File.Exists(shared) && lotto_fuc.same(lotto_fuc.retrieve(shared), key))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Leaves the shift and inventory modes, so the next scan goes to the edit mode that was
        /// just set instead of being activated or closed. The edit branches set start back.
        /// </summary>
        private void clearmodes()
        {
            start = 0;
            end = 0;
            inventory = 0;
        }

        private void changeticketposition()
        {
            ModSlot6 = 0;
            start = 1;
        }

        private void switchToNewshift(string msg)
        {
            start = 1;
            textBox1.Text = msg;
            richTextBox2.Text = "";
            ClearShiftControls();
            ShowShiftControls();
        }

        private void show_removedticket()
        {
            richTextBox2.Text = "";
            TicketCollection removed = lotto_fuc.retrieve(FilePath.Get("removed.txt"));
            richTextBox2.Text = "Total Packs Removed: " + removed._Mysize + "\n" + "\n" + lotto_views.Scan_view(removed, 1);
        }

        private void show_newclosingpos()
        {
            richTextBox2.Text = "";
            TicketCollection closing = lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt"));
            richTextBox2.Text = "Packs With New Closing Positions: " + closing._Mysize + "\n" + "\n" + lotto_views.Scan_view(closing, 1);
        }

        /// <summary>
        /// Formats view.txt, written by lotto_views.viewpack.
        /// </summary>
        private void showinventorystatus()
        {
            TextFormats.showinventory(richTextBox2);
        }

        private void viewactive()
        {
            TextFormats.viewactive(richTextBox2);
        }

        #endregion

        #region Shift tiles

        /// <summary>
        /// The right-hand half of RClearshiftControls: it looks at index i from the end, disposes a
        /// "Box" tile there and hands back to RClearshiftControls with i one lower. It stops when
        /// i runs below 0, so every index has been looked at once.
        /// </summary>
        private void LClearshiftControls(int x, int i)
        {
            if (i >= 0 && i < p_shiftview.Controls.Count)
            {
                if (p_shiftview.Controls[i].Name.Equals("Box"))
                {
                    IDisposable disposable = p_shiftview.Controls[i] as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                i--;
                RClearshiftControls(x, i);
            }
        }

        /// <summary>
        /// Leaves only the tile of the pack just scanned again, drawn fresh from the current list so
        /// that a changed position shows.
        /// </summary>
        private void ClearShiftControlsExceptOne(string bar, string pack)
        {
            ClearShiftControls();
            richTextBox2.Visible = false;
            TicketCollection shift = Ticket;
            if (end == 1)
            {
                shift = Ticket2;
            }
            if (lotto_fuc.same(shift, bar + pack))
            {
                int i = lotto_fuc.getindex(shift, bar + pack);
                AddShiftControls(shift[i], i, 0);
            }
        }

        private void ChangeOneShiftControl(string bar, string pack, string newPos)
        {
            for (int ri = 0; ri < p_shiftview.Controls.Count; ri++)
            {
                if (p_shiftview.Controls[ri].Name.Equals("Box"))
                {
                    Box tile = (Box)p_shiftview.Controls[ri];
                    if (tile.l_id.Text.Equals(bar) && tile.l_pack.Text.Equals(pack))
                    {
                        tile.l_pos.Text = newPos;
                        if (tile.l_stats.Text.Equals("Diff Start Pos!"))
                        {
                            tile.l_stats.Text = "------------";
                            tile.l_stats.ForeColor = Color.Black;
                        }
                        tile.Autopos.Visible = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The status text of the pack's tile ("Discontinued", "Stopped", ...); empty when the pack
        /// has no tile.
        /// </summary>
        private string GetStatus(string bar, string pack)
        {
            for (int ri = 0; ri < p_shiftview.Controls.Count; ri++)
            {
                if (p_shiftview.Controls[ri].Name.Equals("Box"))
                {
                    Box tile = (Box)p_shiftview.Controls[ri];
                    if (tile.l_id.Text.Equals(bar) && tile.l_pack.Text.Equals(pack))
                    {
                        return tile.l_stats.Text;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Takes the pack of the tile out of the start scan (start mode) or the closing scan (end
        /// mode) and stores that file again, like pro_removeFromDiscount does for dis.txt.
        /// </summary>
        private void pro_removeFromShift(Control obj, TicketCollection shift)
        {
            Box box;
            if (obj.Name.Equals("Box"))
            {
                box = (Box)obj;
            }
            else
            {
                box = (Box)obj.Parent;
            }
            if (MessageBox.Show("Are you sure?\n you are about to remove pack number " + box.l_id.Text + "-" + box.l_pack.Text + " from the current shift?", "Remove Pack", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                string file = "start.txt";
                if (start != 1)
                {
                    file = "end.txt";
                }
                for (int j = 0; j < shift._Mysize; j++)
                {
                    if (box.l_pack.Text.Equals(shift[j].packnumber) && box.l_id.Text.Equals(shift[j].barcode))
                    {
                        storehistory(_user + " Pack removed from shift\n" + box.l_id.Text + "-" + box.l_pack.Text + "\t\t$" + Lotto_Data.getdata(shift[j].barcode, "", "", 2, 0) + " " + Lotto_Data.getdata(shift[j].barcode, "", "", 1, 0));
                        saveTicketstats("Removed from shift", shift[j].position + "", shift[j].barcode, shift[j].packnumber);
                        shift.erase_n(j, j + 1);
                        lotto_fuc.storeticket(shift, FilePath.Get(file));
                        if (Convert.ToBoolean(configs[32]))
                        {
                            lotto_fuc.storeticket(shift, Path.Combine(configs[34].Trim(), "LT System\\" + Environment.MachineName.ToLower() + "_" + file));
                        }
                        box.Dispose();
                        if (Convert.ToBoolean(configs[23]))
                        {
                            BoxClass.ClearBoxColor();
                            BoxClass.setBoxColorValues(shift);
                            drawboxes();
                        }
                        break;
                    }
                }
                currentstatus();
            }
        }

        #endregion

        #region Box menu

        /// <summary>
        /// The tile whose menu the item belongs to: the menu was opened on the Box or on a control
        /// inside it (as in DiscontinueFromMenu).
        /// </summary>
        private static Box MenuTile(object sender)
        {
            Control c = ((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
            return c.Name.Equals("Box") ? (Box)c : (Box)c.Parent;
        }

        /// <summary>
        /// Like DiscontinueFromMenu, but the pack is stopped: the discontinue branch of
        /// ProcessScannedBarcode sends a "Stopped" tile to stopped.txt and keeps it in inventory.
        /// </summary>
        private void Pro_Stop(object sender, EventArgs e)
        {
            Box target = MenuTile(sender);

            target.l_stats.Text = "Stopped";

            Pro_discountinueactivepacks(target, target.l_id.Text, target.l_pack.Text, target.l_pos.Text);
        }

        /// <summary>
        /// "Auto Fix Position": the start position becomes the pack's last closing position from
        /// end2.txt.
        /// </summary>
        private void pro_Autopos_Click(object sender, EventArgs e)
        {
            Box target = MenuTile(sender);

            string lastpos = lotto_fuc.Get_DirectPosValue(target.l_id.Text, target.l_pack.Text);
            if (lastpos != null && !lastpos.Equals("none"))
            {
                bar = target.l_id.Text;
                this.pack = target.l_pack.Text;
                saveTicketstats("Change Start Position " + target.l_pos.Text + " to " + lastpos, lastpos, bar, this.pack);
                PerformMod6(lastpos);
            }
            richTextBox1.Focus();
        }

        /// <summary>
        /// A new pack listed in NewPackPos.txt counts the other way from configs[20] (see
        /// AddShiftControls). This toggles that and moves the start position to the matching end of
        /// the pack.
        /// </summary>
        private void pro_Backwards_Click(object sender, EventArgs e)
        {
            Box target = MenuTile(sender);

            string key = target.l_id.Text + target.l_pack.Text;
            if (lotto_fuc.same(Ticket, key))
            {
                ticket t = Ticket[lotto_fuc.getindex(Ticket, key)];
                bool listed = lotto_fuc.same(lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt")), key);
                if (Convert.ToBoolean(configs[20]) == listed)
                {
                    int y = Convert.ToInt32(Lotto_Data.Get_QkData(t.barcode, 10)) / Convert.ToInt32(t.value) - 1;
                    t.position = Convert.ToInt32(configs[40]) + y;
                }
                else
                {
                    t.position = Convert.ToInt32(configs[40]);
                }
                if (listed)
                {
                    lotto_fuc.removeticket(key, FilePath.Get("NewPackPos.txt"));
                    target.Backward.Text = "Backward";
                }
                else
                {
                    TicketCollection newpos = lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt"));
                    newpos.insert_n(newpos._Mysize, 1, t);
                    lotto_fuc.storeticket(newpos, FilePath.Get("NewPackPos.txt"));
                    target.Backward.Text = "Forward";
                }
                lotto_fuc.storeticket(Ticket, FilePath.Get("start.txt"));
                target.l_pos.Text = t.position.ToString();
            }
            richTextBox1.Focus();
        }

        /// <summary>
        /// Shows the pack's history (Tickets\&lt;game&gt;&lt;pack&gt;) in a table.
        /// </summary>
        private void pro_packHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Box target = MenuTile(sender);

            Form view = new Form();
            view.Text = "Pack History " + target.l_id.Text + "-" + target.l_pack.Text;
            view.Size = new Size(640, 400);
            view.StartPosition = FormStartPosition.CenterParent;
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.DataSource = TicketTracker.Get_TableView(target.l_id.Text, target.l_pack.Text);
            view.Controls.Add(grid);
            view.ShowDialog();
            view.Dispose();
            richTextBox1.Focus();
        }

        /// <summary>
        /// Edit Boxes / Edit Activated Boxes: the shift's packs (or today's activations) in
        /// Editallboxes; on OK each pack gets the box number set there.
        /// </summary>
        private void editBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TicketCollection packs = sender == editActivatedBoxToolStripMenuItem ? lotto_fuc.retrieve(FilePath.Get("active.txt")) : Ticket;
            Editallboxes edit = new Editallboxes();
            edit.minBox = 1;
            edit.maxBox = Convert.ToInt32(configs[17]);
            for (int i = 0; i < packs._Mysize; i++)
                edit.ticketcollection.Items.Add(new ListViewItem(new string[] { BoxClass.getbox(packs[i].barcode + packs[i].packnumber).ToString(), packs[i].name, packs[i].barcode + packs[i].packnumber }));
            if (edit.ShowDialog() == DialogResult.OK)
            {
                foreach (ListViewItem item in edit.ticketcollection.Items)
                    BoxClass.saveboxnumber(item.SubItems[0].Text, item.SubItems[2].Text);
                ClearShiftControls();
                ShowShiftControls();
            }
            edit.Dispose();
        }

        /// <summary>
        /// "Add User" of the system panel: the login panel then takes the new name and password
        /// and acceptpass stores them (add = 1).
        /// </summary>
        private void aDDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Dispose(p_Central);
            add = 1;
            ShowLoginPanel(1);
            richTextBox1.Enabled = false;
            textBox1.Text = "Enter new user name and password above";
        }

        #endregion

        #region Edit ticket panel

        // Each edit button sets the mode the next scan is taken for, closes the panel and shows
        // the prompt. clearmodes keeps that scan from being activated or closed first.

        private void EnterEditMode(Action setMode)
        {
            Clearmods();
            clearmodes();
            setMode();
            Dispose(p_Central);
            currentstatus();
            richTextBox1.Focus();
        }

        private void ChangePackNameClick(object sender, EventArgs e)
        {
            EnterEditMode(() => { ModSlot3 = 1; select = 5; });
        }

        private void ChangePackPriceClick(object sender, EventArgs e)
        {
            EnterEditMode(() => { ModSlot2 = 1; select = 6; });
        }

        private void ChangePackRateClick(object sender, EventArgs e)
        {
            EnterEditMode(() => { ModSlot1 = 1; select = 8; });
        }

        private void ChangePackValueClick(object sender, EventArgs e)
        {
            EnterEditMode(() => { ModSlot9 = 1; select = 9; });
        }

        /// <summary>
        /// Start positions belong to the start scan, so this works only in start mode.
        /// changeticketposition and the cancel paths set start back to 1.
        /// </summary>
        private void ChangeTicketPositionClick(object sender, EventArgs e)
        {
            if (start == 1)
            {
                Clearmods();
                clearmodes();
                ModSlot6 = 1;
                Dispose(p_Central);
                currentstatus();
            }
            else
            {
                textBox1.Text = "must be on start shift mode";
            }
            richTextBox1.Focus();
        }

        private void ChangePackClosingPositionClick(object sender, EventArgs e)
        {
            EnterEditMode(() => ModFlag = true);
            textBox1.Text = "Scan a Ticket to set its closing position";
        }

        private void ChangeAllPackRateClick(object sender, EventArgs e)
        {
            // changeallpackrate ends with ticketbuttonclick, which closes the panel.
            changeallpackrate();
            richTextBox1.Focus();
        }

        private void MissingTicketClick(object sender, EventArgs e)
        {
            missingticket();
            richTextBox1.Focus();
        }

        /// <summary>
        /// Same start as Pro_discountinueactivepacks: the next scan of a pack of the shift
        /// discontinues it.
        /// </summary>
        private void DiscontinueActivePacksClick(object sender, EventArgs e)
        {
            Clearvalues();
            DiscontinueActiveMode = 1;
            clearmodes();
            Ticket7.assign(lotto_fuc.retrieve(FilePath.Get("dis.txt")));
            Dispose(p_Central);
            currentstatus();
            richTextBox1.Focus();
        }

        private void RemovePackFromInventoryClick(object sender, EventArgs e)
        {
            EnterEditMode(() => ModSlot5 = 1);
        }

        #endregion

        #region Sound

        /// <summary>
        /// Reads out the counts of the scan check: "n activations, n empty slots". The sound names
        /// are queued in playlist and played one by one by timer12.
        /// </summary>
        private void playsentance(int activations, int emptySlots)
        {
            playlist.Items.Clear();
            playlistcount = 0;
            playlist.Items.Add(activations.ToString());
            playlist.Items.Add("activations");
            playlist.Items.Add(emptySlots.ToString());
            playlist.Items.Add("emptyslots");
            timer12.Start();
        }

        private void playnumber(string name)
        {
            if (Convert.ToBoolean(configs[36]) == false)
            {
                playlist.Items.Clear();
                playlistcount = 0;
                playlist.Items.Add(name);
                timer12.Start();
            }
        }

        #endregion

        #region Demo

        private bool startdemo()
        {
            return lotto_fuc.startdemo();
        }

        /// <summary>
        /// The first-run guide. It ends once backup.txt holds packs; until then it points at the
        /// control for the next step.
        /// </summary>
        private void showdemo()
        {
            if (demo)
            {
                if (lotto_fuc.startdemo())
                {
                    demo = false;
                    return;
                }
                if (democomplete != 2 && (CheckDemoStartCompleted() || lotto_fuc.getinactivecount(true) > 0))
                {
                    democomplete = 2;
                }
                if (democomplete != 2)
                {
                    toolTip1.Show("Step 1: click here and scan your packs into the inventory", updateinventory);
                }
                else if (start != 1 && end != 1)
                {
                    toolTip1.Show("Step 2: start a new shift and scan the packs in the boxes", button4);
                }
                else if (start == 1)
                {
                    toolTip1.Show("Step 3: end the shift and scan the closing numbers", button2);
                }
                else
                {
                    toolTip1.Show("Step 4: click here for the shift report", button2);
                }
            }
        }

        /// <summary>
        /// A closing scan has been stored (end2.txt) or the inventory has been backed up.
        /// </summary>
        private bool CheckDemoStartCompleted()
        {
            if (lotto_fuc.retrieve(FilePath.Get("end2.txt"))._Mysize > 0)
            {
                return true;
            }
            return File.Exists(FilePath.Get("Backup_inventory.txt")) && new FileInfo(FilePath.Get("Backup_inventory.txt")).Length > 0;
        }

        /// <summary>
        /// The stored closing scan (end.txt) holds every pack of the start scan.
        /// </summary>
        private bool CheckDemoEndCompleted()
        {
            TicketCollection first = lotto_fuc.retrieve(FilePath.Get("start.txt"));
            TicketCollection last = lotto_fuc.retrieve(FilePath.Get("end.txt"));
            if (first._Mysize == 0 || last._Mysize == 0)
            {
                return false;
            }
            for (int i = 0; i < first._Mysize; i++)
            {
                if (!lotto_fuc.same(last, first[i].barcode + first[i].packnumber))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the stored closing scan (end.txt) is not the one already reported (end2.txt):
        /// a pack or a position differs.
        /// </summary>
        private bool CompareEndVSLast()
        {
            TicketCollection current = lotto_fuc.retrieve(FilePath.Get("end.txt"));
            TicketCollection last = lotto_fuc.retrieve(FilePath.Get("end2.txt"));
            if (current._Mysize != last._Mysize)
            {
                return true;
            }
            for (int i = 0; i < current._Mysize; i++)
            {
                string key = current[i].barcode + current[i].packnumber;
                if (!lotto_fuc.same(last, key) || last[lotto_fuc.getindex(last, key)].position != current[i].position)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Update and Adobe

        /// <summary>
        /// One update check at a time, on its own thread (search_for). timer16 shows the download
        /// progress from progress.txt while it runs.
        /// </summary>
        private void triggerupdate()
        {
            if (updatingrun == 0)
            {
                updatingrun = 1;
                updating = true;
                FileManager.ClearFile(FilePath.Get("progress.txt"));
                Thread check = new Thread(new ThreadStart(delegate()
                {
                    search_for();
                    updating = false;
                }));
                check.IsBackground = true;
                check.Start();
                timer16.Start();
            }
        }

        /// <summary>
        /// Turns off Adobe Reader's protected mode for every installed version, so the embedded
        /// reader can show and print the report PDFs. Without the rights to write the key nothing
        /// changes.
        /// </summary>
        private void ChangeAdobeRegistery()
        {
            try
            {
                RegistryKey reader = Registry.CurrentUser.OpenSubKey("Software\\Adobe\\Acrobat Reader", true);
                if (reader != null)
                {
                    foreach (string version in reader.GetSubKeyNames())
                    {
                        RegistryKey privileged = reader.CreateSubKey(version + "\\Privileged");
                        privileged.SetValue("bProtectedMode", 0, RegistryValueKind.DWord);
                        privileged.Close();
                    }
                    reader.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Timers

        /// <summary>
        /// Scan watchdog: steps the progress bar while a scan comes in and asks for a rescan when
        /// it does not complete. An empty box ends it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (richTextBox1.Text.Length == 0)
            {
                timer1.Stop();
                seconds = 0;
                progressBar1.Value = 0;
                return;
            }
            seconds++;
            if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.PerformStep();
            }
            if (seconds > 30)
            {
                progressBar1.Value = 0;
                ResetBarcode();
            }
        }

        /// <summary>
        /// Flashes the action button while a report is waiting to be made.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            seconds2++;
            if (seconds2 % 2 == 0)
            {
                button2.BackgroundImage = GetImage("Control_O");
            }
            else
            {
                button2.BackgroundImage = GetImage("Control_R");
            }
        }

        /// <summary>
        /// Ends the yellow warning on the status box.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            seconds3++;
            if (seconds3 >= 3)
            {
                seconds3 = 0;
                timer3.Stop();
                textBox1.BackColor = Color.WhiteSmoke;
                textBox1.Enabled = true;
                l_count.Enabled = true;
            }
        }

        /// <summary>
        /// Idle timer: after a minute without scans or messages the status line is shown again.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            seconds4++;
            if (seconds4 >= 60)
            {
                seconds4 = 0;
                timer4.Stop();
                if (p_Central.Controls.Count == 1)
                {
                    currentstatus();
                }
            }
        }

        /// <summary>
        /// Decodes a full-length scan: the first tick splits it (accept), the next one processes
        /// it (ABarcode). The box is then emptied for the next scan, unless the processing put a
        /// new barcode in it, which restarts this timer.
        /// </summary>
        private void timer6_Tick(object sender, EventArgs e)
        {
            if (richTextBox1.Text.Length == 0)
            {
                timer6.Stop();
                code_seconds = 0;
                return;
            }
            code_seconds++;
            if (code_seconds == 1)
            {
                Abarcodesize = richTextBox1.Text.Length;
                actualbarcode = richTextBox1.Text;
                accept();
            }
            bool ready = codeready && code_seconds > 1;
            if (ready)
            {
                timer6.Stop();
            }
            ABarcode();
            if (ready && !timer6.Enabled)
            {
                manualE = false;
                richTextBox1.ReadOnly = false;
                text = "";
                richTextBox1.Text = "";
            }
        }

        /// <summary>
        /// Blinks the Update Inventory button while inventory mode is on.
        /// </summary>
        private void timer10_Tick(object sender, EventArgs e)
        {
            inventcount++;
            if (inventcount % 2 == 0)
            {
                updateinventory.BackgroundImage = GetImage(Animatebutton[2]);
            }
            else
            {
                updateinventory.BackgroundImage = GetImage(Animatebutton[0]);
            }
        }

        private void timer11_Tick(object sender, EventArgs e)
        {
            button9.Enabled = true;
            timer11.Stop();
        }

        /// <summary>
        /// Plays the queued sounds of playlist, one per tick.
        /// </summary>
        private void timer12_Tick(object sender, EventArgs e)
        {
            if (playlistcount < playlist.Items.Count)
            {
                Sounds.Playsounds(playlist.Items[playlistcount].ToString());
                playlistcount++;
            }
            else
            {
                timer12.Stop();
                playlist.Items.Clear();
                playlistcount = 0;
            }
        }

        /// <summary>
        /// Rapid scanning (configs[47], end mode). The first scan arms this timer; once it has
        /// arrived, the Rapidscan window collects the following scans. They are queued in
        /// scannedbarcodes and timer17 puts them into the scan box one after another.
        /// </summary>
        private void timer13_Tick(object sender, EventArgs e)
        {
            if (richTextBox1.Text.Length == 0)
            {
                timer13.Stop();
                rapidscanner = false;
                return;
            }
            seconds6++;
            if (seconds6 >= 1)
            {
                timer13.Stop();
                Rapidscan scans = new Rapidscan();
                scans.txt_barcodes.Text = richTextBox1.Text.Trim() + "\n";
                scans.ShowDialog();
                scannedbarcodes.Clear();
                foreach (string line in scans.txt_barcodes.Lines)
                {
                    if (line.Trim().Length > 0)
                    {
                        scannedbarcodes.Add(line.Trim());
                    }
                }
                scans.Dispose();
                richTextBox3.Text = "";
                text = "";
                richTextBox1.ReadOnly = false;
                richTextBox1.Text = "";
                timer17.Start();
            }
        }

        /// <summary>
        /// Box strip animation started by SetBoxGraphicLeftValue: over 20 ticks the strip slides
        /// from the last offset (lastbox) to the new one (left), which is then kept for the next
        /// call.
        /// </summary>
        private void timer14_Tick(object sender, EventArgs e)
        {
            gcount++;
            animationrun = true;
            showbox.Invalidate();
            if (gcount >= 20)
            {
                timer14.Stop();
                animationrun = false;
                holdlastbox = lastbox;
                lastbox = left;
                showbox.Invalidate();
            }
        }

        /// <summary>
        /// Runs while the update check runs. Status restyling (ModeChangeEvents) waits for it.
        /// </summary>
        private void timer16_Tick(object sender, EventArgs e)
        {
            if (updating)
            {
                string stats = global::Update.GetUpdateStats();
                if (stats.Trim().Length > 0)
                {
                    textBox1.Text = stats;
                }
            }
            else
            {
                timer16.Stop();
                updatingrun = 0;
                if (textBox1.Text.StartsWith("Updating"))
                {
                    currentstatus();
                }
            }
        }

        /// <summary>
        /// Feeds the queued rapid scans into the scan box, one when the last one is done and no
        /// panel is open. When the queue is empty, the packs that were not in the inventory
        /// (collected in richTextBox3) are shown.
        /// </summary>
        private void timer17_Tick(object sender, EventArgs e)
        {
            if (p_Central.Controls.Count > 1 || richTextBox1.Text.Length > 0 || timer6.Enabled)
            {
                return;
            }
            if (scannedbarcodes.Count > 0)
            {
                string next = scannedbarcodes[0];
                scannedbarcodes.RemoveAt(0);
                richTextBox1.Text = next;
            }
            else
            {
                timer17.Stop();
                rapidscanner = false;
                if (richTextBox3.Text.Length > 0)
                {
                    richTextBox3.Visible = true;
                }
            }
        }

        /// <summary>
        /// Draws the box strip: one 100 pixel square per box, coloured by BoxClass, with a frame on
        /// the current box. While timer14 runs the strip is drawn part way between the old and the
        /// new offset.
        /// </summary>
        private void showbox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (Convert.ToBoolean(configs[23]))
                {
                    int drawleft = left;
                    if (animationrun)
                    {
                        drawleft = lastbox + (left - lastbox) * gcount / 20;
                    }
                    BoxClass.A_drawcolor(Convert.ToInt32(configs[17]), 0, drawleft, start, end, e.Graphics, drawtype);
                    if (currentbox > 0)
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Orange, 6), drawleft + (currentbox - 1) * 100, 0, 100, 100);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
