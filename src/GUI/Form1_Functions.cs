/*
 * Drives the form's shift workflow: clicks and scanner input are routed by the integer flags
 * start, end, print and inventory into startnewshift, endshift and reportbuttonclick. Those
 * methods move ticket collections between text files named through FilePath.Get and update
 * captions and status text. Form fields carry state between calls: start and end mark the shift
 * phase, trep chooses how FixReport corrections apply, and pack, bar and pos hold scan data that
 * many paths clear. Backup_Service and UpLoadFiles loop with long sleeps while ActiveForm is true.
 * endshift writes Ticket to start.txt before setting end to 1, and reportbuttonclick acts only
 * once end is 1 and print is 0.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using cliext;
using cliext.impl;

namespace GUI
{
public partial class Form1
{
    /// <summary>
    /// Mode button click. The action depends on the current mode: end, then print, then inventory,
    /// otherwise a new shift starts.
    /// </summary>
    private void button4_Click(object sender, EventArgs e)
    {

        // With end set, endshift cannot take its mode-switch branch, which needs end == 0. It
        // either reports that a new shift is needed, restores the saved end shift when Ticket2 is
        // empty, or discards the current end-shift scans.
        if (end == 1)
        {
            endshift();

            drawboxes();
        }
        else if (print == 1)
        {
            reportbuttonclick();
        }
        else if (inventory == 1)
        {
            // Only inventory mode outside demo, with the caption containing End Shift, runs the
            // end-shift sequence. Demo mode, or any other caption, falls through to a fresh new
            // shift exactly like the final else branch.
            if (button4.Text.Contains("End Shift") && demo == false)
            {
                reset();

                Clearmods();

                // reset and Clearmods clear scan and edit state first, and retrieveStartShift is
                // called before endshift, whose switch to end mode requires Ticket._Mysize to be
                // non-zero.
                retrieveStartShift();

                endshift();

                if (CheckDemoEndCompleted() == true && CompareEndVSLast() == true)
                {
                    // PerformClick re-enters this handler. If endshift has just set end to 1, the
                    // re-entered click takes the end branch and calls endshift again; drawboxes
                    // below runs only after that nested click returns.
                    button4.PerformClick();
                }

                drawboxes();
            }
            else
            {
                reset();

                Clearmods();

                startnewshift();
            }
        }
        else
        {
            reset();

            Clearmods();

            startnewshift();
        }

        // Focus goes back to richTextBox1 because scanner_barcode reads its text for the next
        // scan.
        richTextBox1.Focus();
    }

    /// <summary>
    /// Starts a new shift whose opening list is the previous closing list read from end2.txt,
    /// instead of an empty list. Ticket7 and the dis, removed and active files are cleared, the
    /// list is loaded and, when it holds tickets, stored as the new start data. Any exception
    /// during loading leaves only the NO DATA IN FILE message.
    /// </summary>
    private void StartWithPreviousClosingNumber()
    {
        reset();
        currentstatus();
        richTextBox1.Focus();
        // start and the captions are set before the file is read, so a failed or empty read still
        // leaves the form in new-shift mode; only the status text reports the missing data.
        start = 1;
        button2.Text = "End Shift";
        button4.Text = "Shift in Progress";
        Ticket7.erase_n(0, Ticket7._Mysize);
        FileManager.ClearFile(FilePath.Get("dis.txt"));
        FileManager.ClearFile(FilePath.Get("removed.txt"));
        FileManager.ClearFile(FilePath.Get("active.txt"));
        missed = 0;
        timer2.Stop();
        try
        {
            // Ticket is emptied first, so if retrieve or assign throws, no tickets from the
            // earlier shift remain in it.
            Ticket.erase_n(0, Ticket._Mysize);
            Ticket.assign(lotto_fuc.retrieve(FilePath.Get("end2.txt")));
            // When configs[23] is true, box colours are rebuilt from the loaded tickets;
            // startnewshift does the same after loading first.txt.
            if (Convert.ToBoolean(configs[23]) == true)
            {
                BoxClass.ClearBoxColor();
                BoxClass.setBoxColorValues(Ticket);
            }
            drawboxes();
            int size = 0;
            // Reading _Mysize is guarded separately; if it throws, size stays 0 and the else
            // branch below shows the same message again.
            try
            {
                size = Ticket._Mysize;
            }
            catch (Exception)
            {
                textBox1.Text = "NO DATA IN FILE";
            }
            if (size != 0)
            {
                // currentshiftstore(false) runs before the list is written to start.txt. With
                // configs[32] true a second copy goes to a subfolder of the path in configs[34],
                // named from the lower-cased machine name; a machine named POS1 gives
                // pos1_start.txt.
                lotto_fuc.currentshiftstore(false);
                lotto_fuc.storeticket(Ticket, FilePath.Get("start.txt"));
                if (Convert.ToBoolean(configs[32]))
                {
                    lotto_fuc.storeticket(
                        Ticket,
                        Path.Combine(
                            configs[34].Trim(), "LT System\\" + Environment.MachineName.ToLower() + "_start.txt"));
                }
                richTextBox2.Text = "";
                textBox1.Text = "Scanning...New Shift";
                ClearShiftControls();
                ShowShiftControls();
                storehistory(_user + " Retrieved Last shift data\n");
                // preday.txt receives the date here; startnewshift later passes lotto_fuc.preday
                // of this file to lotto_calc.calculate7, whose result decides whether dayReport
                // runs.
                lotto_fuc.storedate(FilePath.Get("preday.txt"));
            }
            else
            {
                textBox1.Text = "NO DATA IN FILE";
            }
        }
        catch (Exception)
        {
            textBox1.Text = "NO DATA IN FILE";
        }
    }

    /// <summary>
    /// Before looping, the remote directory in configs[45] is checked and, if missing, created with
    /// PDF and Tickets subfolders. The method returns when the main or Tickets directory cannot be
    /// created; a failed PDF creation is not checked. UpLoadFiles is then started on a second
    /// thread.
    /// </summary>
    private void Backup_Service()
    {
        DirectoryInfo info = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System"));
        DirectoryInfo info2 = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\Tickets"));
        // The top-level .txt file list is taken once here, and the same array is handed to every
        // Backup.Service pass.
        FileInfo[] files = info.GetFiles("*.txt", SearchOption.TopDirectoryOnly);
        DateTime localFileDateTime1 = DateTime.Now;
        DateTime localFileDateTime2 = DateTime.Now;
        DateTime localFileDateTime3 = DateTime.Now;
        DateTime localFileDateTime4 = DateTime.Now;

        string Backup_dir = configs[45].Trim();
        // backup is true only when backup.txt holds no tickets, and passes below run only when it
        // is false. The value is read once, before the loop, and never refreshed.
        bool backup = lotto_fuc.retrieve(FilePath.Get("backup.txt"))._Mysize == 0;

        if (!FTPServer.Check_Directory(Backup_dir))
        {
            if (FTPServer.CreateFTPDirectory(Backup_dir) == false)
                return;

            FTPServer.CreateFTPDirectory((Backup_dir + "/PDF").Trim());
            if (FTPServer.CreateFTPDirectory((Backup_dir + "/Tickets").Trim()) == false)
                return;
        }

        byte[] objBytes = null;

        // UpLoadFiles shares the ActiveForm flag with this loop, so both stop once
        // exitToolStripMenuItem_Click clears it, each after its current sleep ends.
        Backup_service2 = new Thread(new ThreadStart(UpLoadFiles));

        Backup_service2.Start();

        while (ActiveForm)
        {
            // Backup passes run only during an active shift (start == 1) or in print mode (print
            // == 1).
            if (start == 1 || print == 1)
            {
                if (!backup)
                {
                    Backup.Service(info, info2, files, localFileDateTime1, localFileDateTime2, localFileDateTime3, localFileDateTime4, objBytes, Backup_dir);
                    // One backup pass every 25 seconds. The timestamps are refreshed right after
                    // each pass, so that the next pass queues what changed while this one slept.
                    localFileDateTime1 = DateTime.Now;
                    localFileDateTime2 = DateTime.Now;
                    localFileDateTime3 = DateTime.Now;
                    localFileDateTime4 = DateTime.Now;
                    Thread.Sleep(25000);
                    Application.DoEvents();
                }
            }
        }
    }

    private void FinishDownload()
    {
        Backup.Sync();
    }

    /// <summary>
    /// Calls Backup.UpLoadFileList about once a minute until ActiveForm is cleared; objBytes stays
    /// null and is only passed through.
    /// </summary>
    private void UpLoadFiles()
    {
        byte[] objBytes = null;

        while (ActiveForm)
        {
            Backup.UpLoadFileList(objBytes);

            Thread.Sleep(60000);
        }
    }

    /// <summary>
    /// The local PDF and Tickets folders are created only when PDF is missing, so an existing PDF
    /// folder skips both. The remote configs[45] directory is then downloaded under
    /// FilePath.GetPath(), with progress shown on the WaitBar controls, and the wait bar is closed.
    /// </summary>
    private void update_alldata()
    {
        if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\PDF")))
        {
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\PDF"));
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\Tickets"));
        }
        WaitBar wb = this.wb;

        FTPServer.DownloadDirectory(configs[45].Trim(), FilePath.GetPath() + "\\LT System", wb.p_progress, wb.p_progress2, wb.l_filename, wb.l_progress, wb.l_overall, wb.l_message);
        CloseWb();
    }

    /// <summary>
    /// Called from a non-UI thread, it re-invokes itself on the form's thread through
    /// ThreadDelegate2, so wb.Close runs on the form's thread in both cases.
    /// </summary>
    private void CloseWb()
    {
        if (wb.InvokeRequired)
        {
            ThreadDelegate2 d = new ThreadDelegate2(CloseWb);
            this.Invoke(d);
        }
        else
        {
            this.wb.Close();
        }
    }

    /// <summary>
    /// Constructs Update with the global creation date; any exception is swallowed and the method
    /// simply returns.
    /// </summary>
    private void search_for()
    {
        try
        {
            new Update(Globals.GlobalClass.creationdate);
        }
        catch (Exception)
        {
            return;
        }
    }

    /// <summary>
    /// Requires grant == 1 and start != 1. It refreshes the counter captions, then, if
    /// currentshiftstat() is true, loads first.txt into Ticket and asks calculate7 whether a day
    /// report comes first. If not, it opens a shift that is either empty or, with configs[26] true,
    /// seeded from the previous closing numbers. If so, it runs dayReport and Calculatereport and
    /// calls itself again. With currentshiftstat() false, only retrieveStartShift runs.
    /// </summary>
    private void startnewshift()
    {
        Clearmods();
        if (grant == 1)
        {
            // The shown shift number is the stored counter plus one; a counter of 4 shows Current
            // Shift : 5.
            button9.Text = "Current Shift : " + (Lotto_Data.counter() + 1) + "\n" + _user;
            button12.Text = "Inactive\n" + lotto_fuc.getinactivecount(true);
            button13.Text = "Today\n" + lotto_fuc.getactivatedcount();

            button25.Text = "This Week\n" + lotto_fuc.getweekactivecount();

            button24.Text = "This Month\n" + lotto_fuc.getmonthactivecount();
            changeButton13Color();
            changeButton25Color();
            if (start != 1)
            {

                triggerupdate();
                if (Globals.GlobalClass.usertype.Contains("Trial"))
                {
                    Account.checkvalidation();
                }
                ResolveMemoryIssues();
                if (lotto_fuc.currentshiftstat() == true)
                {
                    Ticket.assign(lotto_fuc.retrieve(FilePath.Get("first.txt")));
                    if (Convert.ToBoolean(configs[23]) == true)
                    {
                        BoxClass.ClearBoxColor();
                        BoxClass.setBoxColorValues(Ticket);
                    }
                    int size = 0;
                    try
                    {
                        size = Ticket._Mysize;
                    }
                    catch (Exception)
                    {
                        size = 0;
                    }
                    // calculate7 receives the preday value, four config flags and the number of
                    // tickets loaded from first.txt; size is 0 if reading the count threw.
                    printdayreport = lotto_calc.calculate7(lotto_fuc.preday(FilePath.Get("preday.txt")), Convert.ToBoolean(configs[11]), Convert.ToBoolean(configs[12]), Convert.ToBoolean(configs[13]), Convert.ToBoolean(configs[10]), size);
                    if (printdayreport == false)
                    {
                        // Ticket is emptied again after being counted, so a plain new shift opens
                        // with no tickets; the configs[26] path refills it from end2.txt.
                        Ticket.erase_n(0, Ticket._Mysize);
                        if (start != 1)
                        {
                            richTextBox2.Text = "";

                            if (Convert.ToBoolean(configs[26]) == false)
                            {

                                reset();
                                drawboxes();
                                missed = 0;
                                this.pack = "";
                                bar = "";
                                pos = "";

                                storehistory(_user + " started a new shift");
                                this.Ticket.erase_n(0, this.Ticket._Mysize);
                                this.Ticket7.erase_n(0, this.Ticket7._Mysize);
                                this.richTextBox2.Text = "";
                                start = 1;
                                button2.Text = "End Shift";
                                button4.Text = "Shift in Progress";
                                // The start sound is skipped only in demo mode with zero inactive
                                // tickets. The count is read back from button12's caption set
                                // above: Inactive\n0 becomes 0 once the word is removed and the
                                // text trimmed.
                                if (demo == false || button12.Text.Replace("Inactive", "").Trim().Equals("0") == false)
                                {
                                    playsounds("StartScanning");
                                }
                                textBox1.Text = "New Shift Mode   Start Scanning Tickets";
                                FileManager.ClearFile(FilePath.Get("dis.txt"));
                                FileManager.ClearFile(FilePath.Get("removed.txt"));
                                FileManager.ClearFile(FilePath.Get("active.txt"));
                                // trep and print return to 0; reportbuttonclick applies its
                                // FixReport re-activation only when trep is 0, and
                                // fixbackwardtickets applies both Shift and Day corrections for
                                // that value.
                                trep = 0;
                                timer2.Stop();
                                print = 0;
                                currentstatus();
                                richTextBox1.Focus();
                                // The date written here is what the next calculate7 call reads
                                // through lotto_fuc.preday.
                                lotto_fuc.storedate(FilePath.Get("preday.txt"));
                            }
                            else
                            {
                                StartWithPreviousClosingNumber();
                            }
                        }
                        else
                        {
                            textBox1.Text = "New Shift is Already In Process";
                        }
                    }
                    else
                    {
                        textBox1.Text = "Generating Day Report...";

                        try
                        {

                            // After the day report, startnewshift calls itself; the recursion
                            // stops only when calculate7 returns false or another branch is taken.
                            // An exception from any of the three calls is swallowed and leaves the
                            // status at Generating Day Report...
                            dayReport();
                            Calculatereport();
                            startnewshift();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else
                {
                    // With no current shift stored, the saved start shift is retrieved instead of
                    // opening a new one.
                    retrieveStartShift();
                }
            }
            else
            {
                textBox1.Text = "New Shift is Already In Process";
            }
        }
        else
        {
            textBox1.Text = "MUST SIGN IN TO BEGIN!";
            playsounds("Login");
        }
        richTextBox1.Focus();
    }

    /// <summary>
    /// In end mode with configs[47] true, the first input only arms a delay: seconds6 is reset,
    /// rapidscanner is set and timer13 started, and scanner_barcode is not called. Later inputs
    /// call it only once timer13 has been disabled, and are dropped while it runs. Outside end
    /// mode, or with configs[47] false, every input goes straight to scanner_barcode.
    /// </summary>
    private void Scanner_input(object sender, EventArgs e)
    {
        if (end == 1)
        {
            if (Convert.ToBoolean(configs[47]) == true && rapidscanner == false)
            {
                seconds6 = 0;
                rapidscanner = true;
                timer13.Enabled = true;
                timer13.Start();
            }
            else if (Convert.ToBoolean(configs[47]) == true && timer13.Enabled == false)
            {
                scanner_barcode();
            }
            else if (Convert.ToBoolean(configs[47]) == false)
            {
                scanner_barcode();
            }
        }
        else
        {
            scanner_barcode();
        }
    }

    /// <summary>
    /// Resets the scan flags and seconds4, copies the box text into text, sizes progressBar1 to
    /// barcodesize and starts timer1 and timer4 when the box is non-empty. Input shorter than both
    /// barcodesize and barcodesize2 outside manual entry may be a box number; longer input clears
    /// ReassignBox and starts timer6 with code_seconds at 0.
    /// </summary>
    private void scanner_barcode()
    {
        button = false;
        update = false;
        codeready = false;
        seconds4 = 0;

        if (richTextBox1.Text != null && richTextBox1.Text.Length != 0)
        {
            // When the box is empty, text keeps its previous value, and the length checks below
            // use that value.
            text = richTextBox1.Text;
        }
        progressBar1.Maximum = barcodesize;
        progressBar1.Minimum = 0;
        progressBar1.Step = 1;
        richTextBox3.Visible = false;
        timer1.Enabled = true;
        if (richTextBox1.Text != null && richTextBox1.Text.Length != 0)
        {
            timer1.Start();
            timer4.Start();
        }
        if (text.Length < barcodesize && text.Length < barcodesize2 && manualE != true)
        {

            // A box number is 12 characters whose first nine are all zeros, accepted only during a
            // start or end shift with configs[23] true; 000000000015 converts to box 15.
            if (text.Length == 12 && text.Substring(0, 9).Contains("000000000") && (end == 1 || start == 1) && Convert.ToBoolean(configs[23]) == true)
            {
                // The box must be below configs[17]: with configs[17] = 40, box 15 is accepted and
                // box 40 shows Over limit!. It is saved against trak's barcode plus packnumber, so
                // a ticket must have been scanned first. Each outcome sets ReassignBox.
                if (Convert.ToInt32(configs[17]) > Convert.ToInt32(text))
                {
                    if (trak != null)
                    {
                        BoxClass.saveboxnumber(Convert.ToInt32(text).ToString(), trak.barcode + trak.packnumber);
                        currentbox = Convert.ToInt32(text);
                        SetBoxGraphicLeftValue();
                        ReassignBox = true;
                    }
                    else
                    {
                        ReassignBox = true;
                        textBox1.Text = "Scan ticket first!";
                    }
                }
                else
                {
                    ReassignBox = true;
                    textBox1.Text = "Over limit!";
                }
            }
        }
        else
        {
            ReassignBox = false;
            code_seconds = 0;
            timer6.Start();
        }
    }

    /// <summary>
    /// In start mode it ends the shift; endshift clears Ticket2 when it switches modes, so in demo,
    /// once CheckDemoEndCompleted is true, button4 is clicked and takes its end branch. In end mode
    /// the button, captioned Get Report by endshift, builds the report; in print mode or any other
    /// state it starts a new shift.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
        if (start == 1)
        {
            endshift();

            drawboxes();

            if (demo == true && CheckDemoEndCompleted() == true && Ticket2._Mysize == 0)
            {
                button4.PerformClick();
            }
        }
        else if (end == 1)
        {
            reportbuttonclick();
        }
        else if (print == 1)
        {
            Clearmods();
            startnewshift();
        }
        else
        {
            startnewshift();
        }
        richTextBox1.Focus();
    }

    /// <summary>
    /// Requires grant == 1. During a start shift with tickets in Ticket it switches to end mode:
    /// Ticket is saved to start.txt, end.txt copied to end4.txt, Ticket2 and the box colours
    /// cleared, end set to 1 and start, print, trep, inventory and ModSlot4 set to 0. With an empty
    /// Ticket it asks for a new shift. Otherwise an empty Ticket2 reverts to start mode through
    /// retrieveEndshift, and a non-empty Ticket2 is discarded so the end shift can be rescanned.
    /// </summary>
    private void endshift()
    {
        if (grant == 1)
        {
            timer14.Stop();
            animationrun = false;
            int size;
            try
            {

                // A null Ticket counts as size 0, which leads to the MUST START A NEW SHIFT
                // messages.
                size = Ticket._Mysize;
            }
            catch (NullReferenceException)
            {

                size = 0;
            }
            if (end == 0 && start == 1 && size != 0)
            {

                richTextBox2.Text = "";
                lotto_fuc.storeticket(Ticket, FilePath.Get("start.txt"));
                // end.txt is copied to end4.txt before any end-mode scanning begins.
                lotto_fuc.storeticket(lotto_fuc.retrieve(FilePath.Get("end.txt")), FilePath.Get("end4.txt"));
                try
                {
                    button4.BackgroundImage = GetImage("Control_R");
                }
                catch (Exception)
                {
                }
                ModSlot4 = 0;
                trep = 0;
                print = 0;
                end = 1;
                if (richTextBox2.Visible == true)
                {
                    richTextBox2.Visible = false;
                }
                ClearShiftControls();

                BoxClass.ClearBoxColor();
                drawboxes();

                button2.Text = "Get Report";

                button4.Text = "End Shift";
                playsounds("StartScanning");
                timer2.Stop();
                inventory = 0;
                this.pack = "";
                bar = "";
                pos = "";
                try
                {

                    HIST = "End Shift button Clicked";
                }
                catch (Exception)
                {
                    HIST = "start shift data is not created and end shift button was pressed";
                }

                storehistory(_user + "\n" + HIST);
                Ticket2.erase_n(0, Ticket2._Mysize);

                button4.BackgroundImage = GetImage("Control_R");
                start = 0;

                textBox1.Text = "Begin scanning";

                currentstatus();
                button2.Enabled = false;
                this.TabIndex = 1;
                button2.Enabled = true;
                drawboxes();
            }
            else if (start == 0 && size == 0)
            {
                textBox1.Text = "MUST START A NEW SHIFT";
                richTextBox1.Focus();
            }
            else if (size == 0)
            {
                textBox1.Text = "MUST START A NEW SHIFT";
                richTextBox1.Focus();
            }
            else
            {
                try
                {
                    // Any exception in this branch is swallowed; focus still returns to
                    // richTextBox1 afterwards.
                    if (Ticket2._Mysize == 0)
                    {
                        textBox1.Text = "END SHIFT Retrieved";
                        start = 1;
                        end = 0;
                        retrieveEndshift();
                    }
                    else
                    {
                        Ticket2.erase_n(0, Ticket2._Mysize);
                        richTextBox2.Text = "";
                        l_count.Text = "0";
                        ClearShiftControls();

                        BoxClass.ClearBoxColor();
                        drawboxes();

                        textBox1.Text = "Scanning...End Shift";
                    }
                }
                catch (Exception)
                {
                }
                richTextBox1.Focus();
            }
        }
        else
        {
            textBox1.Text = "MUST SIGN IN TO BEGIN";
            playsounds("Login");
        }
    }

    /// <summary>
    /// ActiveForm is cleared first so the backup and upload loops stop at their next check, then
    /// the closing is written to history and Module1.exit(1) is called.
    /// </summary>
    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ActiveForm = false;
        storehistory(_user + " \nProgram Closed");
        Module1.exit(1);
    }

    private void richTextBox1_MouseClick(object sender, MouseEventArgs e)
    {
        currentstatus();
    }

    /// <summary>
    /// Resets the scan box and chooses the status line for the current mode. Outside manual entry,
    /// richTextBox1 and the text, pack and bar fields are cleared. The first matching mode wins, in
    /// the order start, end, inventory, ModSlot1 to ModSlot3, then, when not printing, ModSlot4 to
    /// ModSlot6, DiscontinueActiveMode and standby. With manualE set, start and end fall through to
    /// the later checks.
    /// </summary>
    private void currentstatus()
    {
        textBox1.Enabled = true;
        l_count.Enabled = true;
        richTextBox2.Enabled = true;
        richTextBox3.Visible = false;
        seconds4 = 0;
        timer4.Start();


        this.richTextBox1.BackColor = System.Drawing.Color.White;

        if (manualE == false)
        {
            richTextBox1.Text = "";

            this.text = "";

            this.pack = "";

            this.bar = "";
        }

        if (start == 1 && manualE == false)
        {

            textBox1.Text = "Scanning...New Shift\nLast Scan: $" + val + " " + LastEntry;
            this.text = "";

            this.pack = "";

            this.bar = "";
        }
        else if (end == 1 && manualE == false)
        {

            textBox1.Text = "Scanning...End Shift\nLast Scan: $" + val + " " + LastEntry;
            text = "";

            pack = "";

            bar = "";
        }
        else if (inventory == 1)
        {
            // A negative pack count is stored back as 0 before display; -2 becomes 0.
            if (count < 0)
            {
                count = 0;
            }
            textBox1.Text = "Scanning...Updating Inventory\n"
                            + " packs scanned so far = " +
                            count + "\t" + "Last Scan: $" + val + " " + LastEntry;

            text = "";

            pack = "";

            bar = "";
        }
        else if (ModSlot1 == 1)
        {

            textBox1.Text = "Scanning...Editing Ticket percent rate -> select a rate and then Click done";

            text = "";

            pack = "";

            bar = "";
        }
        else if (ModSlot2 == 1)
        {

            textBox1.Text = "Scanning...Editing Ticket price -> select a price and then Click done";

            text = "";

            pack = "";

            bar = "";
        }
        else if (ModSlot3 == 1)
        {

            textBox1.Text = "Scanning...Editing Ticket name -> type a name and then Click done";

            text = "";

            pack = "";

            bar = "";
        }
        else if (print != 1)
        {
            if (ModSlot4 == 1)
            {

                textBox1.Text = "Scan a Ticket to modify for endshift";
            }
            else if (ModSlot5 == 1)
            {

                textBox1.Text = "Scan a Ticket to be Removed";
            }
            else if (ModSlot6 == 1)
            {

                textBox1.Text = "Enter Ticket positon In the TextBox";
            }
            else if (DiscontinueActiveMode == 1)
            {

                textBox1.Text = "Scan discontinued Ticket";
            }
            else
            {

                textBox1.Text = "Scanning...Standby mode\nLast Scan: $" + val + " " + LastEntry;
            }
        }
    }

    /// <summary>
    /// Walks the end scans in Ticket2 and corrects closing positions using the start list Ticket,
    /// NewPackPos.txt, missed.txt and the configs[20] ordering flag. Entries for which
    /// ticketpositiondiffer returns -10 are adjusted from NewPackPos.txt and skipped. Other entries
    /// either have a backward position recorded through NewPackPos and FixReport, or have their
    /// closing position reset from the start list or from xmlmissing.
    /// </summary>
    private void fixbackwardtickets()
    {

        using (TicketCollection correctiontickets = lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt")))
        {
            for (int i = 0; i < Ticket2._Mysize; i++)
            {
                pos = Ticket2[i].position.ToString();
                string difference = lotto_fuc.ticketpositiondiffer(position, Ticket, Ticket2[i], Convert.ToBoolean(configs[20]), Convert.ToBoolean(configs[23])).ToString();
                if (difference.Equals("-10"))
                {
                    if (lotto_fuc.same(correctiontickets, Ticket2[i].barcode + Ticket2[i].packnumber))
                    {
                        if (Convert.ToBoolean(configs[20]))
                        {
                            // With configs[20] true, the position is raised to the stored entry
                            // plus one when that entry minus one is below configs[40] plus the
                            // getdata quotient minus one, and the entry plus one exceeds the
                            // scanned position. With getdata values 300 and 10 and configs[40] 0
                            // the limit is 29, so entry 12 and scan 5 give 13.
                            if (correctiontickets[lotto_fuc.getindex(correctiontickets, Ticket2[i].barcode + Ticket2[i].packnumber)].position - 1 < Convert.ToInt32(configs[40]) + ((Convert.ToInt32(Lotto_Data.getdata(Ticket2[i].barcode, "", "", 10, 0)) / Convert.ToInt32(Lotto_Data.getdata(Ticket2[i].barcode, "", "", 2, 0))) - 1) && correctiontickets[lotto_fuc.getindex(correctiontickets, Ticket2[i].barcode + Ticket2[i].packnumber)].position + 1 > Ticket2[i].position)
                            {

                                Ticket2[i].position = correctiontickets[lotto_fuc.getindex(correctiontickets, Ticket2[i].barcode + Ticket2[i].packnumber)].position + 1;
                            }
                        }
                        else
                        {
                            // With configs[20] false, the position is lowered to the stored entry
                            // minus one when that is above 2 and below the scanned position; entry
                            // 10 and scan 20 give 9.
                            if (correctiontickets[lotto_fuc.getindex(correctiontickets, Ticket2[i].barcode + Ticket2[i].packnumber)].position - 1 > 2 && correctiontickets[lotto_fuc.getindex(correctiontickets, Ticket2[i].barcode + Ticket2[i].packnumber)].position - 1 < Ticket2[i].position)
                            {

                                Ticket2[i].position = correctiontickets[lotto_fuc.getindex(correctiontickets, Ticket2[i].barcode + Ticket2[i].packnumber)].position - 1;
                            }
                        }
                    }
                    continue;
                }
                // pos keeps the scanned position so it can be written back into Ticket2 after
                // NewPackPos runs below.
                pos = Ticket2[i].position.ToString();
                // missed.txt is read again for every entry. Tickets absent from it go through the
                // backward-order check; tickets present take their position from xmlmissing.
                if (!lotto_fuc.same(lotto_fuc.retrieve(FilePath.Get("missed.txt")), Ticket2[i].barcode + Ticket2[i].packnumber))
                {
                    string ticketpos;
                    string missingpackid;

                    // The two values swap with configs[20]: one is configs[40], the other
                    // configs[40] plus the getdata quotient minus one. A quotient of 30 with
                    // configs[40] 0 gives 29 and 0.
                    if (Convert.ToBoolean(configs[20]))
                    {
                        ticketpos = ((Convert.ToInt32(Lotto_Data.getdata(Ticket2[i].barcode, "", "", 10, 0)) / Convert.ToInt32(Lotto_Data.getdata(Ticket2[i].barcode, "", "", 2, 0))) - 1 + Convert.ToInt32(configs[40])).ToString();
                        missingpackid = Convert.ToInt32(configs[40]).ToString();
                    }
                    else
                    {
                        missingpackid = ((Convert.ToInt32(Lotto_Data.getdata(Ticket2[i].barcode, "", "", 10, 0)) / Convert.ToInt32(Lotto_Data.getdata(Ticket2[i].barcode, "", "", 2, 0))) - 1 + Convert.ToInt32(configs[40])).ToString();
                        ticketpos = Convert.ToInt32(configs[40]).ToString();
                    }

                    // With Check_backward_order true and configs[73] false, the new position is
                    // recorded through NewPackPos and saveTicketstats, the scanned position is
                    // restored, and FixReport corrections follow trep: 1 corrects the Day entry,
                    // 10 corrects nothing, and any other value corrects both Shift and Day.
                    if (lotto_fuc.Check_backward_order(Ticket2[i].barcode, Ticket2[i].packnumber, Convert.ToBoolean(configs[20])))
                    {
                        if (!Convert.ToBoolean(configs[73]))
                        {
                            lotto_fuc.NewPackPos(new TicketCollection(), ticketpos, Lotto_Data.getdata(Ticket2[i].barcode, "", "", 1, 0), Ticket2[i], Ticket2[i].barcode, Ticket2[i].packnumber, Convert.ToBoolean(configs[20]), Convert.ToInt32(configs[40]), true);
                            saveTicketstats("Backward position fixed to " + ticketpos, ticketpos, Ticket2[i].barcode, Ticket2[i].packnumber);
                            Ticket2[i].position = Convert.ToInt32(pos);
                            switch (trep)
                            {
                            case 1:
                                if (missingpackid.Length > 0)
                                {
                                    FixReport.CorrectPosition(Convert.ToInt32(missingpackid), Ticket2[i].barcode, Ticket2[i].packnumber, FixReport.Get_effectID_PosChange(Ticket2[i].barcode, Ticket2[i].packnumber, "Day"));
                                }
                                continue;
                            case 10:
                                continue;
                            default:
                                if (missingpackid.Length > 0)
                                {
                                    FixReport.CorrectPosition(Convert.ToInt32(missingpackid), Ticket2[i].barcode, Ticket2[i].packnumber, FixReport.Get_effectID_PosChange(Ticket2[i].barcode, Ticket2[i].packnumber, "Shift"));
                                    FixReport.CorrectPosition(Convert.ToInt32(missingpackid), Ticket2[i].barcode, Ticket2[i].packnumber, FixReport.Get_effectID_PosChange(Ticket2[i].barcode, Ticket2[i].packnumber, "Day"));
                                }
                                continue;
                            }
                        }
                        else
                        {
                            // The scan is logged as a bad closing position and the closing
                            // position is set to the same ticket's start-list position, so opening
                            // and closing match.
                            saveTicketstats("Bad closing pos scanned at " + Ticket2[i].position, Ticket2[i].position.ToString(), Ticket2[i].barcode, Ticket2[i].packnumber);
                            Ticket2[i].position = Ticket[lotto_fuc.getindex(Ticket, Ticket2[i].barcode + Ticket2[i].packnumber)].position;
                        }
                    }
                    else
                    {
                        saveTicketstats("Bad closing pos scanned at " + Ticket2[i].position, Ticket2[i].position.ToString(), Ticket2[i].barcode, Ticket2[i].packnumber);
                        Ticket2[i].position = Ticket[lotto_fuc.getindex(Ticket, Ticket2[i].barcode + Ticket2[i].packnumber)].position;
                    }
                }
                else
                {
                    // For missed tickets, a stored position other than -10 overwrites the
                    // start-list position in Ticket; with -10 the start list takes the scanned
                    // closing position instead.
                    string ticketpos = xmlmissing.get_position(Ticket2[i].barcode, Ticket2[i].packnumber, "Missed");
                    pos = ticketpos;
                    if (!ticketpos.Equals("-10"))
                    {
                        Ticket[lotto_fuc.getindex(Ticket, Ticket2[i].barcode + Ticket2[i].packnumber)].position = Convert.ToInt32(pos);
                        continue;
                    }
                    else
                    {

                        Ticket[lotto_fuc.getindex(Ticket, Ticket2[i].barcode + Ticket2[i].packnumber)].position = Ticket2[i].position;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Appends every Ticket2 entry found in stopped.txt that the given list lacks, and returns that
    /// same list. The parameter named Ticket shadows the field, so the field is not changed here.
    /// Unless trep is 10, an appended ticket is also added to end2.txt and removed from
    /// stopped.txt, and one already present is removed from stopped.txt and dis.txt. trak ends as
    /// the last appended ticket.
    /// </summary>
    private TicketCollection CheckStoppedTickets(TicketCollection Ticket)
    {
        using (TicketCollection stoppedticket = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("stopped.txt"))))
        {
            if (stoppedticket._Mysize > 0)
            {
                using (TicketCollection tic = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("end2.txt"))))
                {
                    for (int i = 0; i < Ticket2._Mysize; i++)
                    {
                        if (lotto_fuc.same(stoppedticket, Ticket2[i].barcode + Ticket2[i].packnumber) == true)
                        {
                            if (!lotto_fuc.same(Ticket, Ticket2[i].barcode + Ticket2[i].packnumber))
                            {
                                ticket tr = lotto_fuc.GetTicket(Ticket2[i].barcode + Ticket2[i].packnumber, stoppedticket);
                                trak = tr;
                                Ticket.insert_n(Ticket._Mysize, 1, tr);
                                if (trep != 10)
                                {
                                    tic.insert_n(tic._Mysize, 1, trak);
                                    lotto_fuc.removeticket(Ticket2[i].barcode + Ticket2[i].packnumber, FilePath.Get("stopped.txt"));
                                    // end2.txt is rewritten with the whole tic list after each
                                    // addition.
                                    lotto_fuc.storeticket(tic, FilePath.Get("end2.txt"));
                                }
                            }
                            else
                            {

                                if (trep != 10)
                                {
                                    lotto_fuc.removeticket(Ticket2[i].barcode + Ticket2[i].packnumber, FilePath.Get("stopped.txt"));
                                    lotto_fuc.removeticket(Ticket2[i].barcode + Ticket2[i].packnumber, FilePath.Get("dis.txt"));
                                }
                            }
                        }
                    }
                }
            }
        }

        return Ticket;
    }

    /// <summary>
    /// Acts only with grant 1, end 1 and print 0. missed.txt is cut down to the tickets also listed
    /// in backup.txt and written back. When missed tickets remain and trep is 0, each is
    /// re-activated in FixReport twice, first with the id from Get_effectID_Re_activate_Shift and
    /// then with Get_effectID_Re_activate, before Calculatereport runs.
    /// </summary>
    private void reportbuttonclick()
    {
        if (grant == 1 && end == 1 && print == 0)
        {
            Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("missed.txt")));

            Ticket6.erase_n(0, Ticket6._Mysize);
            Ticket6.assign(lotto_fuc.retrieve(FilePath.Get("backup.txt")));

            // Entries missing from backup.txt are logged and removed; missed A, B and C with only
            // B in backup.txt leaves B.
            for (int i = 0; i < Ticket4._Mysize; i++)
            {
                if (lotto_fuc.same(Ticket6, Ticket4[i].barcode + Ticket4[i].packnumber))
                {
                    continue;
                }
                saveTicketstats("missed ticket was in previous shift", Ticket4[i].position.ToString(), Ticket4[i].barcode, Ticket4[i].packnumber);

                TicketIterator last = new TicketIterator();
                last._Mycont = Ticket4;
                last._Myoffset = 0;
                last.move(i + 1);
                TicketIterator first = new TicketIterator();
                first._Mycont = Ticket4;
                first._Myoffset = 0;
                first.move(i);
                // Erases the range [i, i+1). i is then decremented so that the entry moved into
                // this slot is checked next.
                Ticket4.erase(first, last);
                i--;
            }
            // Ticket6 is emptied once the comparison is done, so the backup list is not kept in
            // memory.
            Ticket6.erase_n(0, Ticket6._Mysize);
            lotto_fuc.storeticket(Ticket4, FilePath.Get("missed.txt"));
            if (Ticket4._Mysize > 0 && trep == 0)
            {

                for (int i = 0; i < Ticket4._Mysize; i++)
                {

                    // The position comes from the start list Ticket, found by barcode plus
                    // packnumber; Re_UpdateReport then recalculates using the total and profit for
                    // the returned id.
                    int id_dif = FixReport.Re_activate_ticket(Ticket[lotto_fuc.getindex(Ticket, Ticket4[i].barcode + Ticket4[i].packnumber)].position, FixReport.Get_effectID_Re_activate_Shift(Ticket4[i].barcode, Ticket4[i].packnumber));

                    FixReport.Re_UpdateReport(FixReport.Get_Total(id_dif), FixReport.Get_Profit(id_dif), id_dif);
                }
                for (int i = 0; i < Ticket4._Mysize; i++)
                {
                    int id_dif = FixReport.Re_activate_ticket(Ticket[lotto_fuc.getindex(Ticket, Ticket4[i].barcode + Ticket4[i].packnumber)].position, FixReport.Get_effectID_Re_activate(Ticket4[i].barcode, Ticket4[i].packnumber));

                    FixReport.Re_UpdateReport(FixReport.Get_Total(id_dif), FixReport.Get_Profit(id_dif), id_dif);
                }

                Calculatereport();
            }
            else
            {
                Calculatereport();
            }
        }
    }
}
}
