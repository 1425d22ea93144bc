/*
 * Runs the end-of-shift report and handles edits made in the pack-entry panel, all as part of the
 * main form. Calculatereport is the entry point. It checks the Reports file and free disk space,
 * asks the user to confirm the scan counts, and collects online sales figures. It then starts
 * CalculateInternals on a worker thread held in cthread, while CreateWait and EndWait lock the UI
 * and keep its message loop running. The worker reports progress through AddThreadControl and
 * leaves its results in form fields such as Shifttotal, NeedsVMachine and NoDataSecond, which the
 * UI thread reads once EndWait returns. The trep field selects the mode: 10 is a test run, 1 is a
 * half-day end, and any other value is a normal end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using cliext;

namespace GUI
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shows a full-size wait overlay in p_Central and disables the menu and main input
        /// controls, so no scan or click can change the ticket lists during the calculation.
        /// EndWait re-enables exactly the same set, so add any new control to both methods.
        /// </summary>
        private wait CreateWait()
        {
            wait waitControl = new wait();
            waitControl.Dock = DockStyle.Fill;
            p_Central.Controls.Add(waitControl);
            menuStrip1.Enabled = false;
            panel2.Enabled = false;
            button9.Enabled = false;
            showbox.Enabled = false;
            tableLayoutPanel10.Enabled = false;
            button31.Enabled = false;
            // Lets the overlay and the disabled state paint before the caller starts the worker
            // thread.
            Application.DoEvents();
            return waitControl;
        }

        /// <summary>
        /// Blocks the caller until the thread in cthread ends, then restores the controls that
        /// CreateWait disabled and disposes the overlay. cthread must already hold the started
        /// thread, which is why CreatCalculations assigns it before Start.
        /// </summary>
        public void EndWait(wait wt)
        {
            while (cthread.IsAlive)
            {
                // Pumping messages here is required. The worker's AddThreadControl calls Invoke,
                // which waits until this UI thread handles the posted call. Without DoEvents the
                // two threads would wait on each other forever.
                Application.DoEvents();
                // Polls about every 60 ms, so the return lags the thread's end by at most one
                // sleep plus any pending UI work.
                Thread.Sleep(60);
            }
            menuStrip1.Enabled = true;
            panel2.Enabled = true;
            button9.Enabled = true;
            showbox.Enabled = true;
            button31.Enabled = true;
            tableLayoutPanel10.Enabled = true;
            wt.Dispose();
        }

        /// <summary>
        /// Sets the progress bar from any thread. Called on the worker, it re-enters itself on the
        /// UI thread through Invoke and waits there. The recursive call then takes the else branch.
        /// </summary>
        private void AddThreadControl(int v)
        {
            if (progressBar1.InvokeRequired)
            {
                ThreadDelegate callback = new ThreadDelegate(AddThreadControl);
                Invoke(callback, new object[] { v });
            }
            else
            {
                progressBar1.Value = v;
            }
        }

        /// <summary>
        /// Starts CalculateInternals on a new thread with the InternalCalculations object as its
        /// argument.
        /// </summary>
        private void CreatCalculations(InternalCalculations internalCal)
        {
            Thread calcThread = new Thread(new ParameterizedThreadStart(CalculateInternals));
            // Stored before Start so EndWait always polls this thread and not an earlier one.
            cthread = calcThread;
            calcThread.Start(internalCal);
        }

        /// <summary>
        /// Runs Load2 on a background thread, using the same cthread slot as the report
        /// calculation.
        /// </summary>
        private void CheckSystem()
        {
            Thread loadThread = new Thread(new ThreadStart(Load2));
            cthread = loadThread;
            loadThread.Start();
        }

        /// <summary>
        /// Runs the report in test mode. With trep 10, Calculatereport skips the end2 snapshot and
        /// file backups, skips the scan-check dialog and printing, and does not set print. At the
        /// end it reloads Ticket and Ticket2 from start.txt and end.txt and resets trep to 0.
        /// </summary>
        private void TestCalculate()
        {
            trep = 10;
            Calculatereport();
        }

        /// <summary>
        /// Drives the whole report on the UI thread: checks preconditions, confirms scan counts,
        /// gathers online sales, runs CalculateInternals through the wait overlay, then updates
        /// buttons, prints and resets state for the mode in trep. Any exception, including a
        /// missing Reports file raised by FileInfo.Length, goes to the outer catch.
        /// </summary>
        private void Calculatereport()
        {
            // Set once this run has snapshotted end2 into end3; only then does a crash restore it.
            bool snapshot = false;
            try
            {
                // Continues only when the Reports file has content and more than 10,000,000 bytes
                // of free space remain. The two else branches below handle low space and the
                // remaining cases.
                if (new FileInfo(FilePath.Get("Reports")).Length > 0 && dInfo.AvailableFreeSpace > 10000000)
                {
                    richTextBox1.Focus();
                    progressBar1.Value = 0;
                    // The grant flag gates the report; any other value leads to the sign-in prompt
                    // further down.
                    if (grant == 1)
                    {
                        int endTicketCount = 0;
                        // Ticket2 holds the end-of-shift scans. A null list counts as zero scans
                        // instead of failing.
                        try { endTicketCount = Ticket2._Mysize; }
                        catch (NullReferenceException)
                        { endTicketCount = 0; }

                        // Once print is 1 the report for this shift is finished, so only the
                        // message is shown and the block below is skipped.
                        if (print == 1) { textBox1.Text = "Report already been printed"; }
                        progressBar1.Value = 7;
                        if (print == 0)
                        {
                            textBox1.Text = "Confirm activated packs and empty boxes";
                            // The dialog's match-checking mode comes from configs[72] and is
                            // tested again after the dialog closes.
                            Scancheck box = new Scancheck(Convert.ToBoolean(configs[72]));
                            int activations = lotto_fuc.getactivatedcount();
                            box.activations.Text = activations.ToString();
                            box.Soldout.Text = lotto_views.viewmissed(Ticket, Ticket2, Convert.ToBoolean(configs[23]));
                            box.tslots.Text = configs[17];
                            // Empty slots are the configured total minus the end scans. Example: a
                            // total of 60 with 52 scans shows 8.
                            box.Slots.Text = Convert.ToString(Convert.ToInt32(configs[17]) - endTicketCount);
                            // Without end scans a normal run stops here, because the condition
                            // below also needs endTicketCount above 0 unless the run is a test.
                            if (endTicketCount == 0 && trep != 10)
                            {
                                textBox1.Text = "Must Scan End Shift Tickets";
                                playsounds("MustScan");
                            }

                            if ((end == 1 && endTicketCount > 0) || trep == 10)
                            {
                                if (trep != 10)
                                {
                                    // Copies the current end2 scan list to end3 and backs up the
                                    // inventory and database files, overwriting earlier backups.
                                    // Both catch blocks rely on this end3 copy.
                                    lotto_fuc.storeticket(lotto_fuc.retrieve(FilePath.Get("end2.txt")), FilePath.Get("end3.txt"));
                                    snapshot = true;
                                    File.Copy(FilePath.Get("Inventory.txt"), FilePath.Get("Backup_inventory.txt"), true);
                                    File.Copy(FilePath.Get("Database.txt"), FilePath.Get("Backup_database.txt"), true);
                                }
                                textBox1.Text = "Calculating End Shift";

                                bool proceed = true;
                                // Only normal runs (trep not 1 or 10) show the confirmation
                                // dialog. Half-day and test runs go straight to the calculation.
                                switch (trep)
                                {
                                    default:
                                        // timer4 stays stopped while the dialog is open and is
                                        // restarted on every path that cancels the report.
                                        timer4.Stop();
                                        // Speaks the activation and empty-slot counts unless
                                        // configs[36] is set. Speech errors only show in textBox1
                                        // and do not stop the report.
                                        if (Convert.ToBoolean(configs[36]) == false)
                                        {
                                            try
                                            {
                                                playsentance(Convert.ToInt32(box.activations.Text), Convert.ToInt32(configs[17]) - endTicketCount);
                                            }
                                            catch (Exception e)
                                            {
                                                textBox1.Text = e.Message;
                                            }
                                        }
                                        // Proceeds only if the dialog closes with the DialogResult
                                        // assigned to its button1. Any other close cancels the
                                        // report with proceed false.
                                        if (box.ShowDialog() == box.button1.DialogResult)
                                        {
                                            if (Convert.ToBoolean(configs[72]))
                                            {
                                                // In checking mode the user's entries must match
                                                // both shown counts after trimming, or both entries
                                                // must be blank while both counts are "0". Example:
                                                // shown 3 and 8, typed " 3" and "8 ", passes. Typed
                                                // 3 and 7 rejects the report.
                                                if ((box.txt_active.Text.Trim() == box.activations.Text.Trim() && box.txt_slots.Text.Trim() == box.Slots.Text.Trim()) || (box.txt_active.Text.Trim() == "" && box.activations.Text.Trim() == "0" && box.txt_slots.Text.Trim() == "" && box.Slots.Text.Trim() == "0"))
                                                {
                                                    timer12.Stop();
                                                    playlist.Items.Clear();
                                                }
                                                else
                                                {
                                                    textBox1.Text = "You are missing tickets....plz fix them and then try again!";
                                                    MessageBox.Show("You are missing tickets....plz fix them and then try again!\n\nActivations : " + box.activations.Text + "\nEmpty Slots : " + box.Slots.Text + "\n\n" + box.Soldout.Text, "Missing Tickets", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    timer4.Start();
                                                    timer12.Stop();
                                                    playlist.Items.Clear();
                                                    // A rejected check keeps the end2 snapshot and
                                                    // backups made above, but no calculation runs.
                                                    proceed = false;
                                                }
                                            }
                                            else
                                            {
                                                timer12.Stop();
                                                playlist.Items.Clear();
                                            }
                                        }
                                        else
                                        {
                                            timer4.Start();
                                            timer12.Stop();
                                            playlist.Items.Clear();
                                            proceed = false;
                                        }
                                        break;

                                    case 10:
                                    case 1:
                                        break;
                                }

                                // Everything below runs only when the dialog step allowed it or
                                // was skipped.
                                if (proceed)
                                {
                                    ModSlot4 = 0;
                                    textBox1.Text = "Report Generating";
                                    // The worker reads and rewrites these two flags. Starting from
                                    // "not needed, no second data" means a run that sets neither
                                    // keeps the "Must scan Ending numbers" state unless the worker
                                    // clears NoDataSecond or NeedsVMachine stays false.
                                    NeedsVMachine = false;
                                    NoDataSecond = true;
                                    FirstTicketLog = "";
                                    SecondTicketLog = "";
                                    double lineamount = 0.0;
                                    double linecash = 0.0;
                                    double lotdisc = 0.0;
                                    ticketsize = 0;
                                    // Ticket3 and Ticket4 are rebuilt by the calculation, so
                                    // leftovers from a previous run are removed first.
                                    Ticket3.erase_n(0, Ticket3._Mysize);
                                    Ticket4.erase_n(0, Ticket4._Mysize);
                                    progressBar1.Maximum = 100;
                                    timer1.Enabled = false;
                                    timer2.Enabled = true;
                                    timer2.Start();
                                    lotto_views.view_weekactive(31);
                                    soldpks.erase_n(0, soldpks._Mysize);
                                    // Reloads the sold-pack list from sold.txt so the worker uses
                                    // the stored state and not what was held in memory.
                                    soldpks.assign(lotto_fuc.retrieve2(FilePath.Get("sold.txt")));
                                    if (Convert.ToBoolean(configs[22]) == true)
                                    {
                                        // With configs[22] set, the database is repaired before
                                        // any totals are calculated.
                                        Lotto_Data.autofixdatabase();
                                    }
                                    progressBar1.Value = 14;
                                    //------------Online Games check
                                    if (end == 1)
                                    {
                                        try
                                        {
                                            // Online sales are gathered only when configs[0] is
                                            // enabled. Otherwise the three amounts stay at 0.0 and
                                            // are passed to the calculation as zero.
                                            if (Convert.ToBoolean(configs[0]) == true)
                                            {
                                                switch (trep)
                                                {
                                                    case 10:
                                                    case 1:
                                                        // The repeated trep check limits this to half-day
                                                        // runs, so a test run enters no online values. The
                                                        // form is created but never shown; its current field
                                                        // texts are passed as they are.
                                                        if (Convert.ToBoolean(configs[0]) == true && trep == 1)
                                                        {
                                                            onlinegames OS4 = new onlinegames();
                                                            lotto_calc.onlineentry(lineamount, linecash, lotdisc, trep, "", OS4.onlinesale.Text, OS4.onlinecash.Text, OS4.scratchoffcash.Text, configs[88]);
                                                            // Half-day values come from online_org.txt at
                                                            // indices 0, 1 and 2. The normal path below reads
                                                            // currentonlinesales.txt at indices 1, 2 and 3.
                                                            ConfigStore values = new ConfigStore(lotto_calc.read_online(FilePath.Get("online_org.txt")));
                                                            lineamount = Convert.ToDouble(values[0]);
                                                            lotdisc = Convert.ToDouble(values[1]);
                                                            linecash = Convert.ToDouble(values[2]);
                                                            OS4.Dispose();
                                                            values.Dispose();
                                                        }
                                                        break;

                                                    default:
                                                        {
                                                            onlinegames OS4 = new onlinegames();
                                                            textBox1.Text = "Processing online Ticket data input";

                                                            // All three fields must be filled and the dialog
                                                            // must return OK. Otherwise the amounts stay zero
                                                            // and the report continues.
                                                            if (OS4.ShowDialog() == DialogResult.OK && OS4.onlinesale.Text.Length != 0 && OS4.onlinecash.Text.Length != 0 && OS4.scratchoffcash.Text.Length != 0)
                                                            {
                                                                lotto_calc.onlineentry(lineamount, linecash, lotdisc, trep, "", OS4.onlinesale.Text, OS4.onlinecash.Text, OS4.scratchoffcash.Text, configs[88]);
                                                                ConfigStore values = new ConfigStore(lotto_calc.read_online(FilePath.Get("currentonlinesales.txt")));
                                                                lineamount = Convert.ToDouble(values[1]);
                                                                lotdisc = Convert.ToDouble(values[2]);
                                                                linecash = Convert.ToDouble(values[3]);
                                                                values.Dispose();
                                                            }
                                                            OS4.Dispose();
                                                            break;
                                                        }
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // A failure while reading values is only logged.
                                            // Amounts assigned before the failure are kept and the
                                            // rest stay zero.
                                            storehistory("error: Missing Online values");
                                        }
                                    }
                                    timer2.Stop();
                                    button2.Text = "Wait";
                                    // The order matters: the overlay locks the UI,
                                    // CreatCalculations starts the worker and records it in
                                    // cthread, and EndWait blocks until it finishes. The code
                                    // after this reads the worker's results.
                                    wait wt = CreateWait();
                                    InternalCalculations internalCal = new InternalCalculations(endTicketCount, lineamount, lotdisc, linecash);
                                    CreatCalculations(internalCal);
                                    EndWait(wt);
                                    IDisposable disposableCal = internalCal as IDisposable;
                                    // The object is disposed only if its type implements
                                    // IDisposable.
                                    if (disposableCal != null) { disposableCal.Dispose(); }
                                    if (end == 1)
                                    {
                                        if (trep != 10)
                                        {
                                            // Setting print to 1 makes any later call show "Report
                                            // already been printed" until a new shift resets it.
                                            // Test runs leave print unchanged.
                                            print = 1;
                                            button2.Text = "Start new shift";
                                            button4.Text = "Shift Report";
                                        }
                                        else
                                        {
                                            button2.Text = "Get Report";
                                        }
                                        if (trep != 10)
                                        { textBox1.Text = "Total Sale = $ " + Shifttotal.ToString("N0"); }
                                        else
                                        { textBox1.Text = "So far... = $ " + Shifttotal.ToString("N0"); }
                                        if (trep != 10)
                                        { storehistory(" Report generated "); }
                                        else
                                        { storehistory(" Test Report generated"); }
                                        try
                                        {
                                            // The end scans are cleared before the report is
                                            // shown. A null list is ignored.
                                            Ticket2.erase_n(0, Ticket2._Mysize);
                                        }
                                        catch (NullReferenceException)
                                        { }
                                        progressBar1.Value = 100;
                                        cthread.Abort();
                                        // Half-day runs pass true as the last argument of
                                        // showreport, normal runs pass false, and test runs show
                                        // nothing here.
                                        switch (trep)
                                        {
                                            case 1:
                                                showreport(false, 2, true);
                                                break;
                                            case 10:
                                                break;
                                            default:
                                                showreport(false, 2, false);
                                                break;
                                        }
                                        FirstTicketLog = null;
                                        SecondTicketLog = null;
                                        Ticket3.erase_n(0, Ticket3._Mysize);
                                        Ticket4.erase_n(0, Ticket4._Mysize);
                                        Ticket.erase_n(0, Ticket._Mysize);
                                        Ticket2.erase_n(0, Ticket2._Mysize);
                                        lineamount = 0;
                                        lotdisc = 0;
                                        linecash = 0;
                                        try
                                        {
                                            // Printing happens only with configs[21] enabled. A
                                            // half-day run prints only when configs[24] is off,
                                            // and it also marks the report printed. A normal run
                                            // (trep 0) always prints. Test runs and other trep
                                            // values never print. Print errors are swallowed.
                                            if (Convert.ToBoolean(configs[21]) == true)
                                            {
                                                //call if day report is disabled and and  end shift halfway is set!
                                                if (trep == 1 && Convert.ToBoolean(configs[24]) == false)
                                                {
                                                    if (print == 0) { print = 1; }

                                                    printreport();
                                                }
                                                else if (trep == 0)
                                                {
                                                    printreport();
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        { }

                                        // After a half-day end, trep returns to 0 so the next
                                        // report is a normal end. preday.txt records the date of
                                        // this half-day close.
                                        if (trep == 1)
                                        {
                                            //this is half end, lets go ahead and prepare half day report
                                            trep = 0;
                                            button2.Text = "Start new shift";
                                            button4.Text = "Day Report";
                                            lotto_fuc.storedate(FilePath.Get("preday.txt"));
                                            // The day report is flagged when any of configs[10] to
                                            // configs[13] is on. In that case the form moves on to
                                            // a new shift immediately.
                                            printdayreport = Convert.ToBoolean(configs[10]) || Convert.ToBoolean(configs[11]) || Convert.ToBoolean(configs[12]) || Convert.ToBoolean(configs[13]);
                                            if (printdayreport == true)
                                            {
                                                textBox1.Text = "Day Report Complete, Click File->Reports->Last report to view";
                                                printdayreport = false;
                                                printsdayreport = true;
                                                button4.BackgroundImage = GetImage("Control_M");
                                                button2.BackgroundImage = GetImage("Control_R");
                                                l_count.ForeColor = Color.Black;
                                                l_count.BackColor = Color.WhiteSmoke;
                                                startnewshift();
                                            }

                                            // Sold-out packs are marked in the database and the
                                            // box data is rebuilt from the inventory file before
                                            // the next shift begins.
                                            Lotto_Data.SyncDatabase(Lotto_Data.soldout(Lotto_Data.readdata(FilePath.Get("Database.txt"))));
                                            BoxClass.manageboxdata(lotto_fuc.convert2(lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"))));
                                        }

                                        progressBar1.Value = 100;
                                        // Setting 100 and then 0 resets the bar after showing
                                        // completion.
                                        progressBar1.Value = 0;
                                        if (trep != 10)
                                        {
                                            // Refreshes the inactive, weekly and monthly pack
                                            // counters after real runs only.
                                            button12.Text = "Inactive\n" + lotto_fuc.getinactivecount(true);
                                            button13.Text = "Today";

                                            button25.Text = "This Week\n" + lotto_fuc.getweekactivecount();
                                            button24.Text = "This Month\n" + lotto_fuc.getmonthactivecount();
                                            changeButton13Color();
                                            changeButton25Color();
                                        }
                                        // A test run cleared Ticket and Ticket2 above, so they are
                                        // reloaded from the saved start and end files. This puts
                                        // the form back in end-scan mode with its previous scans.
                                        if (trep == 10)
                                        {
                                            trep = 0;
                                            end = 1;
                                            Ticket.assign(lotto_fuc.retrieve(FilePath.Get("start.txt")));
                                            Ticket2.assign(lotto_fuc.retrieve(FilePath.Get("end.txt")));
                                            l_count.Text = Ticket2._Mysize.ToString();
                                        }
                                    }
                                    else
                                    {
                                        // Without end mode the worker did no report work. Only the
                                        // controls are re-enabled, matching what EndWait restores.
                                        menuStrip1.Enabled = true;
                                        panel2.Enabled = true;
                                        button9.Enabled = true;
                                        showbox.Enabled = true;
                                        button31.Enabled = true;
                                        tableLayoutPanel10.Enabled = true;
                                        progressBar1.Value = 0;
                                    }
                                    // Every branch of this chain only stops timer2. The first
                                    // branch also tells the user that end numbers are missing,
                                    // which happens when the worker found no usable end scans or
                                    // crashed.
                                    if (NeedsVMachine == true && NoDataSecond == true)
                                    {
                                        textBox1.Text = "Must scan Ending numbers";
                                        timer2.Stop();
                                    }
                                    else if (start != 1 && end == 1 && print == 0)
                                    {
                                        timer2.Stop();
                                    }
                                    else if (print != 1)
                                    {
                                        timer2.Stop();
                                    }
                                    else if (Ticket._Mysize == 0)
                                    {
                                        timer2.Stop();
                                    }
                                    // After a printed report, end is cleared, so changeTicket no
                                    // longer routes scans to EnterEndShift.
                                    if (print == 1) { end = 0; timer2.Stop(); }
                                }
                            }
                            // Disposed on every path through the print == 0 block, whether the
                            // report ran or was cancelled.
                            box.Dispose();
                        }
                    }
                    else
                    {
                        textBox1.Text = "MUST SIGN IN TO BEGIN";
                        playsounds("Login");
                        timer2.Stop();
                    }
                    showdemo();
                    progressBar1.Value = 0;
                    for (int generation = 0; generation < 200; ++generation)
                    {
                        GC.Collect(generation);
                    }
                }
                else if (dInfo.AvailableFreeSpace < 10000000)
                {
                    textBox1.Text = "Low Disk Space! unable to create Report";
                }
                else
                {
                    // Reached when neither earlier test holds, for example an empty Reports file
                    // with enough space. The file is recreated, and if it now has content the user
                    // is asked to run the report again.
                    File.Delete(FilePath.Get("Reports"));
                    FileManager.CreateTables();
                    if (new FileInfo(FilePath.Get("Reports")).Length > 0)
                    {
                        textBox1.Text = "Click 'Get Report' again";
                        button2.Text = "Get Report";
                    }
                }
            }
            catch (Exception e)//*************Exit if Exceptions occur and recover the data;
            {
                // Resetting trep keeps a failed test or half-day run from carrying its mode into
                // the next attempt.
                trep = 0;
                Dispose(p_Central);
                progressBar1.Value = 0;
                storehistory("Report Crashed\n" + e.Message + "\n" + e.StackTrace + "\n" + e.Data);
                // Restores the end-shift scan list from the end3 snapshot this run took before
                // calculation. A test run or a crash before the snapshot leaves end2 as it is.
                if (snapshot)
                    lotto_fuc.storeticket(lotto_fuc.retrieve(FilePath.Get("end3.txt")), FilePath.Get("end2.txt"));
                MessageBox.Show("Report Crashed\nPlease check system inventory for anonymous packs");
            }
        }

        /// <summary>
        /// Runs on the worker thread started by CreatCalculations. It prepares Ticket and Ticket2,
        /// runs the lotto_calc stages, and writes Shifttotal and the NeedsVMachine and NoDataSecond
        /// flags for Calculatereport to read after EndWait. Progress reaches the UI only through
        /// AddThreadControl.
        /// </summary>
        private void CalculateInternals(object e)
        {
            InternalCalculations ICal = (InternalCalculations)e;
            string deadbeg = null;
            // localitems and the status values are never assigned here, so every lotto_calc call
            // receives them as 0.
            int localitems = 0;
            int startCount = 0;
            int endCount = 0;
            int status2 = 0;
            int status3 = 0;
            int status4 = 0;
            try
            {
                if (end == 1)
                {
                    // Both lists are cleaned of invalid entries before anything is saved or
                    // compared.
                    Ticket = lotto_fuc.deletebadtickets(Ticket);
                    Ticket2 = lotto_fuc.deletebadtickets(Ticket2);
                    // Half-day runs skip this step. Normal runs also save the cleaned end scans to
                    // end.txt, which a later test run reloads. Test runs only check starting
                    // numbers.
                    if (trep != 1)
                    {
                        if (trep != 10)
                        {
                            lotto_fuc.storeticket(Ticket2, FilePath.Get("end.txt"));
                        }
                        deadbeg = lotto_fuc.CheckForBadStartingNumbers(Ticket, Ticket2, _user, Convert.ToBoolean(configs[23]));
                        fixbackwardtickets();
                    }
                    if (trep != 10)
                    {
                        lotto_calc.re_evaluate_soldTicket();
                    }
                    AddThreadControl(20);
                    // No end scans in a real run means nothing can be compared, so both flags mark
                    // the end numbers as missing and the report stages below are skipped.
                    if (ICal.T2SIZE == 0 && trep != 10)
                    {
                        NeedsVMachine = true;
                        NoDataSecond = true;
                    }
                    else
                    {
                        Ticket = CheckStoppedTickets(Ticket);
                        // Start-shift activation uses the end scans, trep and configs[20] and
                        // configs[40] to return a new start list. calculate9 then runs against the
                        // discontinue file chosen for this trep.
                        Ticket = lotto_calc.StartShiftActivation(Ticket, Ticket2, trep, Convert.ToBoolean(configs[20]), Convert.ToInt32(configs[40]));
                        AddThreadControl(20);
                        storehistory("Report is being generated");
                        int filetype = trep;
                        lotto_calc.calculate9(Ticket, Ticket5, Ticket7, Ticket2, Ticket4, lotto_calc.GetDiscontinueFilePath(filetype), filetype, Convert.ToBoolean(configs[20]), Convert.ToBoolean(configs[42]), Convert.ToInt32(configs[40]));
                        AddThreadControl(30);
                        try
                        {
                            // A null start list, or an empty one on the next line, marks the run
                            // as needing end data.
                            startCount = Ticket._Mysize;
                        }
                        catch (NullReferenceException)
                        {
                            NeedsVMachine = true;
                        }
                        if (!NeedsVMachine && startCount == 0) { NeedsVMachine = true; }
                        try
                        {
                            endCount = Ticket2._Mysize;
                        }
                        catch (NullReferenceException)
                        {
                        }
                        // When start tickets exist but no end tickets, calculate4 runs on the
                        // start list. The flags then become NeedsVMachine true and NoDataSecond
                        // false, which skips calculate5 but still lets the report build below.
                        if (NeedsVMachine == false && endCount == 0)
                        {
                            lotto_calc.calculate4(Ticket, Ticket3, Ticket4, status2, status4, startCount, Convert.ToBoolean(configs[20]), Convert.ToInt32(configs[40]));
                            NeedsVMachine = true; NoDataSecond = false;
                        }
                    }
                }
                if (end == 1 && NeedsVMachine == false)
                {
                    lotto_calc.calculate5(Ticket, Ticket2, Ticket3, Ticket4, status2, status3, startCount, endCount, status4, localitems, NeedsVMachine, NoDataSecond, Convert.ToBoolean(configs[20]), FirstTicketLog, SecondTicketLog, Convert.ToInt32(configs[40]));
                }
                // Sorting runs on every path, including end mode off and missing end data.
                lotto_calc.SortTickets(Ticket, Ticket2, Ticket3, Convert.ToBoolean(configs[1]), Convert.ToBoolean(configs[2]), Convert.ToBoolean(configs[23]));
                if (trep != 10)
                {
                    lotto_fuc.currentshiftstore(true);
                }
                seconds = 0;
                AddThreadControl(40);
                // The report is built unless both flags are true, which is the "no end data at
                // all" state. The calculate4 path therefore still produces a report.
                if (!NeedsVMachine || !NoDataSecond)
                {
                    if (end == 1 && Ticket._Mysize > 0)
                    {
                        if (Ticket4._Mysize > 0)
                        {
                            switch (trep)
                            {
                                case 1:
                                case 10:
                                    break;
                                default:
                                    // Each sold entry in Ticket4 is recorded as a statistic, for
                                    // normal runs only.
                                    for (int i = 0; i < Ticket4._Mysize; ++i) { saveTicketstats("Sold", Ticket4[i].position.ToString(), Ticket4[i].barcode, Ticket4[i].packnumber); }
                                    break;
                            }
                        }
                        int TodayActiveCount;
                        switch (trep)
                        {
                            case 1:
                                // Half-day runs count activations from tactive.txt and all other
                                // runs from active.txt. The count goes to the report archive
                                // below.
                                TodayActiveCount = lotto_fuc.retrieve(FilePath.Get("tactive.txt"))._Mysize; break;
                            default:
                                TodayActiveCount = lotto_fuc.retrieve(FilePath.Get("active.txt"))._Mysize; break;
                        }
                        AddThreadControl(50);
                        // RunDailyClose receives the previous Shifttotal and returns the new total
                        // that the UI thread displays after EndWait.
                        Shifttotal = lotto_calc.RunDailyClose(Shifttotal, Ticket2, Ticket5, Ticket6, Ticket, Ticket3, status2, ICal.LINESALE, trep, configs[3], configs[4], configs[5], configs[6], configs[7], configs[8], configs[20], _user, "", FirstTicketLog, Convert.ToBoolean(configs[0]), ICal.SCRATCHCASH, ICal.LINECASH, soldpks, Ticket4, Convert.ToBoolean(configs[23]), Convert.ToBoolean(configs[20]), Convert.ToBoolean(configs[42]), deadbeg, Convert.ToInt32(configs[40]), demo);
                        AddThreadControl(75);
                        // The viewer is created once and reused by later runs.
                        if (ReportViewer == null) { ReportViewer = new ShowData(); }
                        ReportViewer.ShowReport(true, 0);
                        lotto_calc.ArchiveReportPdfs(Convert.ToBoolean(configs[18]), Convert.ToBoolean(configs[25]), configs[6], configs[7], configs[8], configs[19], trep, Shifttotal.ToString(), Convert.ToBoolean(configs[30]), configs[31], Convert.ToBoolean(configs[33]), configs[34], configs[35], Convert.ToBoolean(configs[23]), configs[84], TodayActiveCount);
                        AddThreadControl(100);
                    }
                }
            }
            catch (Exception ex)
            {
                // Setting both flags makes the UI thread show "Must scan Ending numbers" and skip
                // the report steps that need end data.
                NeedsVMachine = true;
                NoDataSecond = true;
                storehistory("Report Crashed\n" + ex.Message + "\n" + ex.StackTrace + "\n" + ex.Data);
                // Only restores when this run took the snapshot (not a test run) and it is
                // non-empty, so a stale or empty end3 never overwrites end2.
                if (trep != 10 && new FileInfo(FilePath.Get("end3.txt")).Length > 0)
                    lotto_fuc.storeticket(lotto_fuc.retrieve(FilePath.Get("end3.txt")), FilePath.Get("end2.txt"));
            }
        }

        /// <summary>
        /// The sender must be a NewPackEntry. The handler is only valid when attached to that
        /// control's event.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            changeTicket((NewPackEntry)sender);
            richTextBox1.Focus();
        }

        /// <summary>
        /// Returns true when every character is a digit 0 to 9. An empty string returns true
        /// because the loop never runs. Example: "123456" is true, "12a4" is false.
        /// </summary>
        private bool isnumber(string value)
        {
            bool isNumeric = true;
            for (int i = 0; i < value.Length; i++)
            {
                if (!"1234567890".Contains(Convert.ToString(value[i])))
                {
                    isNumeric = false;
                    break;
                }
            }
            return isNumeric;
        }

        /// <summary>
        /// Applies the pack-entry panel to the scanned pack in bar, according to select (3 new
        /// name, 5 rename, 6 price, 8 rate, 9 value). It then sends the ticket to activation,
        /// end-shift entry or inventory, depending on the current mode. ct1 marks a rejected entry;
        /// ct2 marks a numeric rename, which is still processed and then reported.
        /// </summary>
        private void changeTicket(NewPackEntry NPE)
        {
            // timer2 is stopped while the entry is processed and is not restarted here.
            timer2.Stop();
            bool ct1 = false;
            bool ct2 = false;
            try
            {
                try
                {
                    ModSlot4 = 0;
                    button = true;
                    NPE.PackID.Text = bar;
                    string temp_name = NPE.TicketName.Text;
                    LastEntry = temp_name;//new name will be used to update ticket name
                    // Only names containing an apostrophe are stripped of apostrophes, commas and
                    // underscores. Example: "Joe's_Gold,7" becomes "JoesGold7", while "Gold,7" is
                    // kept as it is.
                    if (temp_name.Contains("'"))
                    {
                        LastEntry = LastEntry.Replace("'", "").Replace(",", "").Replace("_", "");
                    }
                    string temp_price = NPE.PackPrice.Text;
                    val = temp_price;
                    if (temp_price.Equals(""))
                    {
                        switch (select)
                        {
                            case 3:
                            case 6: break;
                            default:
                                val = "0";
                                break;
                        }
                    }
                    // Together with the switch above, an empty price becomes "0" for every select
                    // value. Convert.ToInt32 therefore fails only on non-empty text that is not an
                    // integer, such as "12.5".
                    if (val.Length == 0) { val = "0"; }
                    // When ModSlot6 is 1 no new ticket is built, and trak keeps the ticket it held
                    // before.
                    if (ModSlot6 != 1)
                    {
                        value = Convert.ToInt32(val);
                        trak = new ticket(bar.Trim(), packn.Trim(), position, LastEntry, value, Rate);
                    }
                    if (select == 6)
                    {
                        Lotto_Data.getdata(bar, "", val, 6, 0);

                        // Inventory updating is enabled for the master and override users or
                        // anyone with the "Update Inventory" right. A null _user leaves it
                        // unchanged.
                        try
                        {
                            if (_user.Equals("master") || _user.Equals("override") || Password.Exist(_user, "Update Inventory"))
                            { updateinventory.Enabled = true; }
                        }
                        catch (NullReferenceException)
                        { }
                    }
                }
                catch (FormatException)
                {
                    // A price error skips all later processing, so this message stays on screen.
                    textBox1.Text = "MUST ENTER A VALUE FOR THE TICKET";
                    ct1 = true;
                }
                if (ct1 != true)
                {
                    // A new name must be at least six characters and not all digits. It is then
                    // stored, with its pack value under select 9, and uploaded while gntcount is
                    // below 5.
                    if (select == 3 && LastEntry.Length >= 6)
                    {
                        if (isnumber(LastEntry) == false)
                        {
                            Lotto_Data.getdata(bar, LastEntry, val, select, 0);
                            if (NPE.PackValue.Text.Length > 0) { Lotto_Data.getdata(bar, NPE.PackValue.Text, "0", 9, 0); }
                            if (gntcount < 5)
                            {
                                Ticketdata.UploadTicket(bar, LastEntry, val, configs[85], NPE.PackValue.Text, configs[41], configs[45]);
                            }
                            updateinventory.Enabled = true;
                        }
                        else
                        {
                            // An all-digit name of 14 characters is treated as a scanned barcode
                            // typed into the name field, so the entry is dropped and the panel
                            // reset.
                            if (LastEntry.Length == 14)
                            {
                                ct1 = true;
                                textBox1.Text = "Error Re-Scan the Ticket!";
                                inventory = 0;
                                Clearmods();
                                closemodbox();
                            }
                            else
                            {
                                ct1 = true;
                                textBox1.Text = "Must have atleast one character in ticket name";
                            }
                        }
                    }
                    else if (select == 3 && LastEntry.Length <= 6)
                    {
                        ct1 = true;
                        textBox1.Text = "Must enter name with six Characters or more";
                    }
                    if (select == 8)
                    {
                        Lotto_Data.getdata(bar, NPE.PackRate.Value.ToString(), "0", select, 0);
                        updateinventory.Enabled = true;
                    }
                    if (select == 9)
                    {
                        if (NPE.PackValue.Text.Length > 0) { Lotto_Data.getdata(bar, NPE.PackValue.Text, "0", select, 0); }
                        updateinventory.Enabled = true;
                        ModSlot9 = 0;
                    }
                    if (select == 5 && LastEntry.Length >= 6)
                    {
                        if (isnumber(LastEntry) == false)
                        {
                            Lotto_Data.getdata(bar, LastEntry, "0", select, 0); updateinventory.Enabled = true;
                            textBox1.Text = "Ticket Name Changed";

                            ct1 = false;
                        }
                        else
                        {
                            // A numeric rename does not reject the entry: it still goes through
                            // the mode routing below, then shows the position message and sets
                            // start.
                            ct2 = true;
                        }
                    }
                    else if (select == 5 && LastEntry.Length != 6)
                    {
                        ct1 = true;
                        textBox1.Text = "MUST ENTER Name Six Characters long";
                    }

                    // Every accepted path adds the pack to inventory first if
                    // lotto_Inventory.Search does not find it, then routes the ticket by mode in
                    // this order: start, end, inventory.
                    if (!ct1)
                    {
                        if (start == 1)
                        {
                            if (!lotto_Inventory.Search(bar, this.pack)) { updatetoinventory(trak, false); }
                            ActivateTicket(trak);
                            currentstatus();
                        }
                        else if (end == 1)
                        {
                            if (!lotto_Inventory.Search(bar, this.pack)) { updatetoinventory(trak, false); }
                            EnterEndShift(trak);
                            currentstatus();
                            // In end mode with configs[47] on, timer17 is restarted after each
                            // end-shift entry.
                            if (end == 1 && Convert.ToBoolean(configs[47]) == true)
                            { timer17.Start(); }
                        }
                        else if (inventory == 1)
                        {
                            if (!lotto_Inventory.Search(bar, this.pack)) { updatetoinventory(trak, false); }
                            currentstatus();
                        }
                        ModSlot1 = 0; ModSlot2 = 0; ModSlot3 = 0; missed = 0;
                        closemodbox();
                        textBox1.Text = "Continue Scanning...";
                        // The later message lines override "Continue Scanning...". A ModSlot6
                        // change or a numeric rename also returns the form to start mode.
                        if (ModSlot6 == 1) { textBox1.Text = "Ticket Changed"; start = 1; }
                        if (ct2 == true)
                        {
                            textBox1.Text = "Must Enter a proper Ticket position";
                            start = 1;
                        }
                        ModSlot6 = 0;
                    }
                    else
                    {
                        // For rejections found after the price check, this general text replaces
                        // the more specific message set earlier.
                        textBox1.Text = "Must enter a proper ticket name and value";
                    }
                    ModSlot6 = 0;
                }
            }
            catch (Exception)
            {
                // Any other failure cancels inventory mode and clears the panel, so the user has
                // to scan again.
                textBox1.Text = "Error Re-Scan the Ticket!";
                inventory = 0;
                Clearmods();
                closemodbox();
            }
        }

        /// <summary>
        /// Returns the form from the pack-entry panel to scanning: the input box is re-enabled and
        /// cleared, and pack, pos and select are reset. Clearing select means a later changeTicket
        /// call matches none of the select-specific branches.
        /// </summary>
        private void closemodbox()
        {
            textBox1.BackColor = Color.WhiteSmoke;
            richTextBox1.Enabled = true;
            richTextBox1.Text = "";
            panel2.Enabled = true;
            panel5.Visible = true;
            richTextBox1.Enabled = true;
            this.TabIndex = 1;
            this.TabStop = true;
            this.pack = "";
            pos = "";
            select = 0;
        }

        /// <summary>
        /// Cancels the pack-entry panel. It clears the mods, re-enables inventory updating for the
        /// master user or users with the right, and returns to start mode if a ModSlot6 change was
        /// pending. currentstatus and the focus change run even when these steps throw.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                closemodbox();
                panel5.Visible = true;
                Clearmods();
                update = false;
                if (grant == 1)
                {
                    if (_user.Equals("master") || Password.Exist(_user, "Update Inventory"))
                    { updateinventory.Enabled = true; }
                }
                if (ModSlot6 == 1) { start = 1; ModSlot6 = 0; }

                // Like changeTicket, this restarts timer17 in end mode when configs[47] is on.
                if (end == 1 && Convert.ToBoolean(configs[47]) == true)
                { timer17.Start(); }
            }
            catch (Exception)
            {
                richTextBox1.Focus();
                textBox1.Text = "Ready";
            }
            currentstatus();
            richTextBox1.Focus();
        }

        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A garbage collection is requested after reset.
            reset();
            GC.Collect();
        }
    }
}
