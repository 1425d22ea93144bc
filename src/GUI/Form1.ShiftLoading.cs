/*
 * Runs the main form's shift workflow. It signs users in and enables menus by permission, loads
 * the start-shift and end-shift ticket lists from files, and shows each ticket as a Box control in
 * p_shiftview. It also resets the form between tasks. The int flags start, end, inventory and
 * grant are shared state: retrieveStartShift sets start to 1 after reset clears both start and
 * end, and retrieveEndshift requires start == 1 before it switches to end == 1. ShowShiftControls
 * and AddShiftControls read these flags to choose the list and the buttons to show. Shift counters
 * are computed on a background thread, written to Temp_stats.txt, and read back on the UI thread
 * only after that thread finishes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace GUI
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Returns the form to its idle state: shift flags to 0, scan buffers emptied, boxes
        /// redrawn without colour, shift controls removed and input re-enabled. It is also called
        /// from retrieveStartShift before a shift's list is loaded, so any state it skips carries
        /// into the next shift.
        /// </summary>
        private void reset()
        {
            start = 0;//just resets the start
            gntcount = 0;
            switchbox = false;
            
            richTextBox1.ReadOnly = false;
            ClearShiftControls();
            BoxClass.ClearBoxColor();            
            // Redraws the boxes after their colours are cleared, so no highlight from the previous
            // shift remains.
            drawboxes();
            richTextBox2.Visible = true;
            timer14.Stop();            
            animationrun = false;
            richTextBox1.Focus();
            textBox1.BackColor = Color.WhiteSmoke;
            manualE = false;
            end = 0;
            trep = 0;
            print = 0;
            timer2.Stop();//Stops the timer for date and time
            inventory = 0;
            LastEntry = "";
            val = "";
            actualbarcode = "";

            button4.Text = "New Shift";
            button2.Text = "End Shift";

            panel2.Enabled = true;
            panel5.Visible = true;
            richTextBox1.Enabled = true;
            richTextBox1.Enabled = true;

           

            // Closes whatever panel is open in the central area, such as the login or report
            // panel.
            Dispose(p_Central);

            Processdata.processdata.ReportView = false; 


            try
            {
                // Any exception from clearing the sold-pack list is swallowed, so a missing list
                // never stops the reset.
                soldpks.Clear();
            }
            catch (System.Exception)
            { }

            

            richTextBox1.Focus();

            //Added 07/26/2010 Program contain doesn't reset when you hit 'X'

            try
            {
                // Each ticket list is cleared in its own try, so a null list skips only its own
                // Clear and the rest are still emptied.
                try
                {
                    Ticket.Clear();
                }
                catch (NullReferenceException)
                {
                }
                try
                {
                    Ticket2.Clear();
                }
                catch (NullReferenceException)
                {
                }
                try
                {
                    Ticket3.Clear();
                }
                catch (NullReferenceException)
                {
                }
                try { Ticket4.Clear(); }
                catch (NullReferenceException)
                {
                }
                try
                {
                    Ticket5.Clear();
                }
                catch (NullReferenceException)
                {
                }

                // Added 8/10/2010 Program doesn't reset  properly when you hit reset button

                panel2.Enabled = true;
                panel5.Visible = true;
                richTextBox1.Enabled = true;
                richTextBox1.Enabled = true;
                richTextBox2.Text = "";
                richTextBox1.Text = "";

                // On a normal finish the status reads "Function Cancelled". If a
                // NullReferenceException escapes from this block, the catch below repeats the UI
                // steps and shows "Reset is done" instead.
                Clearvalues(); //Added May 2015
                textBox1.Text = "Function Cancelled";
            }
            catch (NullReferenceException)
            {
                // Reset button return 'Reset is done' message.
                panel2.Enabled = true;
                panel5.Visible = true;
                richTextBox1.Enabled = true;
                richTextBox1.Enabled = true;
                Clearvalues();
                richTextBox2.Text = "";
                richTextBox1.Text = "";
                textBox1.Text = "Reset is done";
                try
                {
                    // Only in the fallback path is the Update Inventory item re-enabled here, for
                    // a signed-in user who is master or holds that permission.
                    if (grant == 1)
                    {
                        if (_user.Equals("master") || Password.Exist(_user, "Update Inventory"))
                        {
                            updateinventory.Enabled = true;
                        }
                    }
                }
                catch (NullReferenceException)
                {
                    textBox1.Text = "Reset is done";
                }
            }
            
        }


       
   

        /// <summary>
        /// The sender must be the LoginPanel; a different sender makes the cast throw. The name is
        /// lowercased so that "Master" and "master" match, while the password is passed exactly as
        /// typed.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {

            LoginPanel p = (LoginPanel)sender;            
            acceptpass(p.txt_name.Text.ToLower(), p.txt_password.Text);             
            
        }


        /// <summary>
        /// Acts on whichever mode flags are set (add, rem, InCount, master, emp). Each flag is
        /// tested in its own if, so more than one action can run for a single submit. The flags are
        /// cleared at the end by restpasswordset, except after a failed sign-in, where they stay
        /// set so the user can retry.
        /// </summary>
        private void acceptpass(String Name, String password)
        {

            if (add == 1)
            {               

                // The reserved names master and override can't be created or removed through this
                // panel.
                if (Name.Equals("master") || Name.Equals("override"))
                {
                    textBox1.Text = "CANNOT ADD different master name and password";
     
                }
                else
                {
                    PassFuc.setpassword(Name, password, 1);
                    textBox1.Text = "Password for " + Name + " has been created";
                    add = 0;
                }
            }
                if (rem == 1)
                {
                    if (Name.Equals("master") || Name.Equals("override"))
                    {
                        textBox1.Text = "Cannot Remove master password";
                    }
                    else
                    {
                        PassFuc.setpassword(Name, password, 4);
                        textBox1.Text = "PASSWORD OF " + Name + " HAS BEEN REMOVED";
                    }
                }
                // Sign-in runs only when no one is signed in (grant != 1), so a second user can't
                // replace the first without signing out.
                if (InCount == 1 && grant != 1)
                {


                    if (PassFuc.grant(Name, password, 1) == true)
                    {
                        _user = Name;
                        storehistory(Name + " signed in");
                        grant = 1;
                        // to enable start shift function when machine log in master
                        this.saveToolStripMenuItem.Enabled = true;
                        // The shift shown is one past the counter returned by
                        // Lotto_Data.counter(). For example, a counter of 4 displays "Current
                        // Shift : 5".
                        button9.Text = "Current Shift : " + (Lotto_Data.counter() + 1) + "\n" + _user;

                        // Ordinary users get each menu item only when Password.Exist finds the
                        // matching permission for their name. The master and override accounts get
                        // every item, including the system and modify menus.
                        if (!Name.Equals("master") && !Name.Equals("override"))
                        {
                            if (Password.Exist(_user, "Update Inventory"))
                            {
                                updateinventory.Enabled = true;
                            }
                            else
                            {
                                updateinventory.Enabled = false;
                            }
                            if (Password.Exist(_user, "Add manually"))
                            {
                                this.tsmi_AddTicket.Enabled = true;
                            }
                            else
                            {
                                this.tsmi_AddTicket.Enabled = false;
                            }
                            if (Password.Exist(_user, "Edit boxes"))
                            {
                                editBoxToolStripMenuItem.Enabled = true;
                                this.editActivatedBoxToolStripMenuItem.Enabled = true;
                            }
                            else
                            {
                                editBoxToolStripMenuItem.Enabled = false;
                                this.editActivatedBoxToolStripMenuItem.Enabled = false;
                            }
                            if (Password.Exist(_user, "Edit Reports"))
                            {
                                DailyTotals.Enabled = true;
                            }
                            else
                            {
                                DailyTotals.Enabled = false;
                            }
                            textBox1.Text = _user + " signed in"; 
                        
                        }
                        else
                        {
                            updateinventory.Enabled = true;
                            systemToolStripMenuItem.Enabled = true;
                            this.tsmi_AddTicket.Enabled = true;
                            this.editBoxToolStripMenuItem.Enabled = true;
                            this.editActivatedBoxToolStripMenuItem.Enabled = true;
                            modifyToolStripMenuItem.Enabled = true;
                            this.DailyTotals.Enabled = true;

                            textBox1.Text = "MASTER ACCESS ACCEPTED"; 

                        }

                        // Clears the mode flags first, then loads the start shift for the user who
                        // just signed in.
                        restpasswordset();
                        retrieveStartShift();

                    }
                    else

                        if (grant == 1)
                        {
                            textBox1.Text = "User MUST sign out before signing in a new name";

                        }
                        else
                        {
                            textBox1.Text = "Check username or password and then try again!";
                            grant = 0;

                        }


                }


                if (master == 1)
                {
                    PassFuc.setpassword("master", password, 2);
                    textBox1.Text = "Master password has been changed";
                }

                if (emp == 1)
                {
                    // The user's existing name and password must pass PassFuc.grant before the new
                    // password is stored.
                    if (PassFuc.grant(Name, password, 2) == true)
                    {
                        PassFuc.setpassword(Name, password, 2);
                        textBox1.Text = Name + "'s password has been changed";
                    }
                    else
                        textBox1.Text = "Check username and then try again";
                }

                // Clears the flags when the submit wasn't a sign-in or when the sign-in succeeded.
                // A failed sign-in leaves InCount at 1 and the panel open for another attempt.
                if (InCount != 1 || grant == 1)
                {
                    restpasswordset();
                }


            
            
        }


        /// <summary>
        /// Clears every pending login-panel mode, re-enables the scan box and closes the central
        /// panel.
        /// </summary>
        private void restpasswordset()
        {
            InCount = 0;
            rem = 0;
            @add = 0;
            master = 0;
            emp = 0;
            richTextBox1.Enabled = true;

            Dispose(p_Central);
        }


        /// <summary>
        /// Empties the scan fields and stops timer1, then tells the user to scan again. When a box
        /// reassignment was pending, it clears that flag and shows "Ready!" without a sound.
        /// </summary>
        private void ResetBarcode()
        {


            pack = "";
            bar = "";
            audiomessage = false;
            try
            {
                // The result is discarded; this call only tests whether the typed text is numeric,
                // and the catch keeps non-numeric keyboard input from raising an error.
                Convert.ToDouble(richTextBox1.Text);
            }
            catch (Exception) // added on 2/22/2011 -- problem when typing string from keyboards, and this error will throw go here and do nothing
            {
                audiomessage = false;
            }
            seconds = 0;
            richTextBox1.Text = "";
            richTextBox1.ReadOnly = false;
            timer1.Stop();


            if (richTextBox1.Text.Length == 0)
            {
                
                if (!ReassignBox)
                { textBox1.Text = "Ready!"; }

                richTextBox1.ReadOnly = false;
                if (!audiomessage)
                {
                    if (!ReassignBox)
                    {
                        // playsounds plays nothing when configs[36] is true, so in that case the
                        // "Re-scan barcode" text below is the only prompt the user gets.
                        playsounds("Rescan");
                        if (Convert.ToBoolean(configs[36]) == true)
                        {
                            richTextBox1.ReadOnly = false;
                            textBox1.Text = "Re-scan barcode";
                        
                            timer1.Stop();
                        
                        }
                    }
                    else
                    {
                        ReassignBox = false;
                        textBox1.Text = "Ready!";
                        timer1.Stop();
                    }
                }
                else { audiomessage = false; }

                timer1.Stop();
               
            }

           


        }


        /// <summary>
        /// Plays the named sound only when configs[36] is false, so configs[36] acts as a mute
        /// switch for every call routed through here.
        /// </summary>
        private void playsounds(String fname)
        {

            if (Convert.ToBoolean(configs[36] ) == false)
            {
                Sounds.Playsounds(fname);
            } 

        }


        private void startShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button9.Enabled = false;
            retrieveStartShift();
        }


        // to move area that view the Bth, Btn, Mth, Mtn
        private void StatsBtnView()
        {
            String temp = null;
            StreamWriter writer = null;

            try
            {
                temp = "";
                temp = temp + (lotto_fuc.getinactivecount(true)) + "\n";
                temp = temp + (lotto_fuc.getactivatedcount()) + "\n";
                temp = temp + (lotto_fuc.getmonthactivecount()) + "\n";
                temp = temp + (lotto_fuc.getweekactivecount());

                // The shared file lock is taken before the file is written and reset to 0
                // afterwards. The catch also resets it, so a failed write doesn't leave the lock
                // held.
                Processdata.processdata.SetFileLock();
                // FileMode.Create truncates any previous stats file, so the file holds only this
                // run's four lines.
                writer = new StreamWriter(new FileStream(FilePath.Get("Temp_stats.txt"), FileMode.Create));
                writer.Write(temp);
                writer.Close();
                if (writer != null)
                {
                    writer.Dispose();
                }
                Processdata.processdata.FileLock = 0;
            }
            catch (Exception e)
            {
                Processdata.processdata.FileLock = 0;
            }
        }


        /// <summary>
        /// Keeps the thread in Svthread so retrieveStartShift can wait for it to finish before
        /// reading the file.
        /// </summary>
        private void GetbtnStatsView()
        {
            Thread vs = new Thread(new ThreadStart(StatsBtnView));
            Svthread = vs;
            vs.Start();        
        }


        /// <summary>
        /// Reads the four lines written by StatsBtnView into button12 (Inactive), button13 (Today),
        /// button24 (This Month) and button25 (This Week). Line order maps to buttons, so a missing
        /// line leaves that button and the ones after it unchanged.
        /// </summary>
        private void ViewStatsView()
        {
            StreamReader reader = null;
            String temp = null;

            try
            {
                Processdata.processdata.SetFileLock();
                // OpenOrCreate means a missing file is created empty. Peek then returns -1 and no
                // button text changes.
                reader = new StreamReader(new FileStream(FilePath.Get("Temp_stats.txt"), FileMode.OpenOrCreate));
                temp = "";
                if (reader.Peek() != -1)
                {
                    temp = reader.ReadLine();
                    // The first line updates button12 only when it is non-blank. Blank later lines
                    // are shown as "0".
                    if (temp != null && temp.Trim().Length != 0)
                    {
                        if (temp.Trim().Length == 0)
                        {
                            temp = "0";
                        } 

                        button12.Text = "Inactive\n" + temp;
                        // Trim removes the trailing newline or whitespace. For example,
                        // "Inactive\n12 " becomes "Inactive\n12".
                        button12.Text = button12.Text.Trim();
                    }

                    temp = reader.ReadLine();
                    if (temp != null)
                    {
                        if (temp.Trim().Length == 0)
                        {
                            temp = "0";
                        }
                        

                        button13.Text = "Today\n" + temp;
                        button13.Text = button13.Text.Trim();
                    }

                    temp = reader.ReadLine();
                    if (temp != null)
                    {
                        if (temp.Trim().Length == 0)
                        {
                            temp = "0";
                        }
                        

                        button24.Text = "This Month\n" + temp;
                        button24.Text = button24.Text.Trim();
                    }

                    temp = reader.ReadLine();
                    if (temp != null)
                    {
                        if (temp.Trim().Length == 0)
                        {
                            temp = "0";
                        }

                        button25.Text = "This Week\n" + temp;
                        button25.Text = button25.Text.Trim();
                    }
                }

                reader.Close();
                if (reader != null)
                {
                    reader.Dispose();
                }
                Processdata.processdata.FileLock = 0;
            }
            catch (Exception e)
            {
                Processdata.processdata.FileLock = 0;
            }
        }


        /// <summary>
        /// Requires a signed-in user. It resets the form and starts the stats thread, then either
        /// begins a new shift or loads the saved start list from start.txt into Ticket.
        /// </summary>
        private void retrieveStartShift()
        {
            timer11.Start();
            button9.Focus();

            if (grant == 1)
            {
                Ticket7.Clear();
                end = 0;
                inventory = 0;
                trep = 0;
                print = 0;
                missed = 0; 
                // reset sets start and end back to 0 and clears the ticket lists before a new
                // start list is loaded.
                reset();
                timer2.Stop();
                button2.Text = "End Shift";
                button4.Text = "Shift in Progress";
                button9.Text = "Current Shift : " + (Lotto_Data.counter() + 1) + "\n" + _user;

                GetbtnStatsView();
                changeButton13Color();
                changeButton25Color();

                // A new shift starts only when lotto_fuc.currentshiftstat() returns true. For the
                // override user a Yes/No prompt must also be confirmed. Because of
                // short-circuiting, the prompt is shown only to override.
                if (lotto_fuc.currentshiftstat() == true
                    && (!_user.Equals("override")
                        || MessageBox.Show("Start new shift?", "Start shift", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    Clearmods();
                    startnewshift();
                }
                else
                {
                    try
                    {

                        // start is set to 1 before the list loads, so retrieveEndshift treats the
                        // shift as started even if the file turns out empty.
                        start = 1;
                        try
                        {
                            Ticket.Clear();


                            Processdata.processdata.SetFileLock();
                            Processdata.processdata.FileLock = 0;

                            

                            //Added 06/19/2015 Changed usage from using Lotto_Data.getTl to lotto_fuc.retrieve

                            Ticket.assign(lotto_fuc.retrieve(FilePath.Get("start.txt")));

                            // With configs[23] on, box colours are rebuilt from the loaded start
                            // list before drawboxes paints them.
                            if (Convert.ToBoolean(configs[23]) == true)
                            {
                                BoxClass.ClearBoxColor();
                                BoxClass.setBoxColorValues(Ticket);
                            }

                            drawboxes();

                            if (Ticket.Count == 0)
                            {
                                textBox1.Text = "NO DATA IN FILE";
                            }
                            else
                            {
                                richTextBox2.Text = "";
                                textBox1.Text = "Scanning...New Shift";

                                // start is 1 here, so ShowShiftControls builds boxes from Ticket.
                                ShowShiftControls();

                                storehistory(_user + " retrieved start shift data" + "\n" + "Count: " + Ticket.Count);

                            }
                        }
                        catch (NullReferenceException)
                        {
                            //Started and changed on 10/05/2010
                            textBox1.Text = "NO DATA IN FILE";
                            richTextBox2.Text = "";
                        }

                    }
                    catch (NullReferenceException)
                    {
                        textBox1.Text = "NO DATA IN FILE";
                        richTextBox2.Text = "";

                    }
                }

            }
            else
            {
                textBox1.Text = "MUST SIGN IN TO BEGIN!";
                playsounds("Login");
            }

            richTextBox1.Focus();

            try
            {
                // Busy-waits in 1 ms sleeps until the stats thread ends, so ViewStatsView never
                // reads a half-written file. With no thread, or a finished one, it reads at once.
                if (Svthread != null)
                {
                    if (Svthread.IsAlive == true)
                    {
                        while (Svthread.IsAlive)
                        {
                            Thread.Sleep(1);
                        }
                        ViewStatsView();
                    }
                    else
                    {
                        ViewStatsView();
                    }

                }
                else
                {
                    ViewStatsView();
                }

                try
                {
                    // Hides the embedded browser when its page text contains "Error". A missing
                    // document or body throws, and the empty catch ignores that.
                    if (webBrowser1.Document.Body.OuterText.Contains("Error"))
                    {
                        webBrowser1.Visible = false;
                    }
                }
                catch(Exception e)
                { }
            }
            catch (Exception)
            {
            }
            
        }


        private void endShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            retrieveEndshift();

        }


        /// <summary>
        /// Needs a started shift with a non-empty start list. It then switches the mode to end (end
        /// = 1, start = 0) and loads end.txt into Ticket2.
        /// </summary>
        private void retrieveEndshift()
        {
            
            timer14.Stop();
            animationrun = false;
            richTextBox2.Text = "";
            trep = 0;
            missed = 0; 
            inventory = 0;
            int tempcountstart = 0;
            try
            {
                // A null Ticket counts as zero tickets, which leads to the "Shift has not been
                // started" message.
                tempcountstart = Ticket.Count;
            }
            catch (System.NullReferenceException)
            {
                tempcountstart = 0;
            }
            
            
                   
            try
            {
                if (start == 1 && tempcountstart != 0)

                {
                    print = 0;
                    end = 1;
                    start = 0;
                    timer2.Stop();
                    Ticket2.Clear();
                    //Added 06/19/2015 Changed usage from using Lotto_Data.getTl to lotto_fuc.retrieve
                    Ticket2.assign(lotto_fuc.retrieve(FilePath.Get("end.txt")));
                    
                    // As in retrieveStartShift, box colours come from the list just loaded, here
                    // the end list.
                    if (Convert.ToBoolean(configs[23]) == true)
                    {
                        BoxClass.ClearBoxColor();
                        BoxClass.setBoxColorValues(Ticket2);
                    }

                    drawboxes();

                    int tempendticketcount = 0;
                    try
                    {
                        tempendticketcount = Ticket2.Count;
                    }
                    catch (NullReferenceException)
                    {
                        tempendticketcount = 0;
                    }

                  
                    if (tempendticketcount == 0)
                    {
                        textBox1.Text = "NO DATA IN FILE";
                    }
                    else
                    {
                        richTextBox2.Text = "";
                        textBox1.Text = "Scanning...End Shift";
                        // Old start boxes are removed first. With start now 0, ShowShiftControls
                        // takes its end branch and builds boxes from Ticket2.
                        ClearShiftControls();
                        ShowShiftControls();
                        
                        storehistory(_user + " retrieved end shift data" + "\n" + "Count: " +Ticket2.Count);
                    
                    }
             
                 
                    
                }
                

                else textBox1.Text = "Shift has not been started";

            }

           
            catch (NullReferenceException)
            {
                textBox1.Text = "NO DATA IN FILE";
                }
            catch (ArgumentOutOfRangeException)
            {
                textBox1.Text = "NO DATA IN FILE";     
                
            }
          
            
             

        
        }





  
        private void updataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            updateinveintory();
        }



        /// <summary>
        /// Switches the form into inventory mode (inventory = 1) with start, end, print and count
        /// all zero, and empties the inventory lists. It records the current time and date so the
        /// update can be stamped when scanning finishes.
        /// </summary>
        private void updateinveintory()
        {

            Clearmods();
            start = 0; end = 0; print = 0; count = 0;
            Ticket5.Clear();
            Ticket6.Clear(); 
            Invent.Clear();
            
            inventory = 1;
            playsounds("StartScanning");

            missed = 0; 

            int tempStartc = 0;
            try
            {
                tempStartc = Ticket.Count;
            }
            catch (System.NullReferenceException)
            {
                tempStartc = 0;
            }
            int tempEndc = 0;
            try
            {
                tempEndc = Ticket2.Count;
            }
            catch (System.NullReferenceException)
            {
                tempEndc = 0;
            }

            

            if (start == 1 && tempStartc != 0)
            {
                lotto_fuc.storeticket(Ticket, FilePath.Get("start.txt"));
            }

            if (end == 1 && tempEndc != 0)
            {
                lotto_fuc.storeticket(Ticket2, FilePath.Get("end.txt"));


            }

            // inventtime and inventdate are taken from lotto_views.gettime with the keys "time"
            // and "date" at the moment inventory mode starts.
            inventtime = lotto_views.gettime("time");
            inventdate = lotto_views.gettime("date");
            textBox1.Text = "Start scanning packs to finish updating click the 'Arrow Button' OR 'New Shift button'!";
        }

        private void statusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            inventorystatus();
        }



        /// <summary>
        /// Stops timer4, builds the pack view with the position settings configs[20] and
        /// configs[40], and then hands the display to showinventorystatus.
        /// </summary>
        private void inventorystatus()
        {


            timer4.Stop();//Stops the timer for date and time
            print = 0;
            richTextBox2.Text = "";
            textBox1.Text = "Wait....Sorting....";
            
            richTextBox2.Text = (lotto_views.viewpack(Convert.ToBoolean(configs[20]), Convert.ToInt32(configs[40])));
            richTextBox2.Text = "";
            showinventorystatus();

            textBox1.Text = "Inventory status";
            
        }


        /// <summary>
        /// Opens the rate dialog seeded with the current value in configs[85]. On OK with non-empty
        /// text it applies that rate to every pack, saves it to config slot 85 and updates the
        /// in-memory copy, so later reads of configs[85] see the new rate.
        /// </summary>
        private void changeallpackrate()
        {
            ChangeRate change = new ChangeRate(Convert.ToDouble(configs[85]) );

            if (change.ShowDialog() == System.Windows.Forms.DialogResult.OK && change.Rates.Text.Length > 0)
            {
                Lotto_Data.changeallrates(change.Rates.Text);
                ConfigValue.Set_ConfigValue(85, change.Rates.Text);
                configs[85] = change.Rates.Text;
            }
            change.Dispose();
            if (change != null)
            {
                change.Dispose();
            }
            // Refreshes the ticket view after the dialog closes, whether or not the rate changed.
            ticketbuttonclick();
        }







        /// <summary>
        /// Cancels one pending login-panel mode per click, tested in the order InCount, out, add,
        /// rem, master, emp. Because of the else-if chain, any later flag that is also set stays
        /// set.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {



            if (InCount == 1)
                InCount = 0;

            else if (@out == 1)
                @out = 0;

            else if (@add == 1)
                @add = 0;

            else if (rem == 1)
                rem = 0;

            else if (master == 1)
                master = 0;

            else if (emp == 1)
                emp = 0;



            richTextBox1.Enabled = true;
            richTextBox2.Enabled = true;
            Dispose(p_Central);
            richTextBox1.Focus();


        }

        private void CloseReportManager(object sender, EventArgs e)
        {
            Dispose(p_Central);
            richTextBox1.Focus();
        }

        /// <summary>
        /// Clears the report-view flag and closes the panel. If a report was run and it wasn't the
        /// day report, Add_DayReminder is also shown. A forced full garbage collection then frees
        /// the closed viewer.
        /// </summary>
        private void CloseReportView(object sender, EventArgs e)
        {

            Processdata.processdata.ReportView = false;

            if (ReportViewer.ReportPerformed == true && ReportViewer.Dayreport != true)
            {
                Dispose(p_Central);
                richTextBox1.Focus();
                Add_DayReminder();
                }
            else
            {
                Dispose(p_Central);
                richTextBox1.Focus();
            }

            System.GC.Collect(System.GC.MaxGeneration, GCCollectionMode.Forced);
            
            
        }

        /// <summary>
        /// Closes the reminder panel before running the day report, so the report opens in a clear
        /// central area.
        /// </summary>
        private void ReminderDayReport(object sender, EventArgs e)
        {
            Dispose(p_Central);
            richTextBox1.Focus();
            dayReport();
        }

        /// <summary>
        /// Path of the last-scanned positions file. AddShiftControls checks each pack against it to
        /// decide whether the pack is a new activation.
        /// </summary>
        private String setLastScannedPosfile()
        {
            return FilePath.Get("end2.txt");
        }

        /// <summary>
        /// Builds one Box control for a ticket and adds it to p_shiftview. x is the ticket's list
        /// index and type chooses between placing the box at index 0 (type 0) and scrolling to it.
        /// The status label is written by several later checks in turn, so the last matching check
        /// decides its text: New Activation, Diff Start Pos!, Not In Inventory!, Discontinued or
        /// Stopped, then Vending Machine.
        /// </summary>
        private void AddShiftControls(ticket pro_tic, int x,int type)
        {


            Box pro_uc_box = new Box();
            if (Convert.ToBoolean(configs[23]) == true)
            {
                //Check To see if The ticket have already been set to a box
                if (BoxClass.IsSetToBox(pro_tic.barcode + pro_tic.packnumber))
                {
                    // Boxes are looked up by barcode plus pack number. For example, barcode "123"
                    // and pack "045" give the key "123045".
                    int boxnumber = BoxClass.getbox(pro_tic.barcode + pro_tic.packnumber);

                    pro_uc_box.l_box.Text = boxnumber.ToString();
                    //Check if text is Digit which is a box number
                    if (pro_uc_box.l_box.Text.Trim().Length > 0 && end == 1)
                    {
                        try
                        {
                            if (BoxClass.getBoxColor(Convert.ToInt32(pro_uc_box.l_box.Text)) == 0)
                            {
                                //Added 3/13/2012 - when user try to edit boxes, the boxes has ticket end dates matching box(es) empty 
                                // to set color to blue before editing
                                BoxClass.setBoxColor(Convert.ToInt32(pro_uc_box.l_box.Text));
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }


                }


                    //Set to Box Label Text
                else
                {
                    pro_uc_box.l_box.Text = "    Set";
                    pro_uc_box.l_box.ForeColor = Color.Gray;
                    pro_uc_box.l_box.Font = new Font("Microsoft Sans Serif", 26.0f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
                }


            }
            else
            {
                // Without box assignment (configs[23] off), boxes are numbered from the list
                // index. Index 0 shows "1" and index 9 shows "10".
                int box_number=x+1;
                pro_uc_box.l_box.Text = box_number.ToString();
            }
            pro_uc_box.l_id.Text = pro_tic.barcode;
            pro_uc_box.l_pack.Text = pro_tic.packnumber;

            pro_uc_box.l_pos.Text = pro_tic.position.ToString();

            pro_uc_box.l_price.Text = "$" + pro_tic.value.ToString();
            pro_uc_box.l_name.Text = pro_tic.name;

            // Both clicking the box label and the box's Click_OK event open the same handler.
            // Every menu action on the box goes to a form method, which the sender identifies.
            pro_uc_box.l_box.Click += new EventHandler(this.pro_Box_Click);
            pro_uc_box.Click_OK += new EventHandler(this.pro_Box_Click);
            pro_uc_box.btn_switch.Click += new EventHandler(this.pro_switchBoxes_Click);
            pro_uc_box.Remove.Click += new EventHandler(this.removerFromShiftToolStripMenuItem_Click);
            pro_uc_box.history.Click += new EventHandler(this.pro_packHistoryToolStripMenuItem_Click);
            pro_uc_box.discontinue.Click += new EventHandler(this.DiscontinueFromMenu);
            pro_uc_box.btn_change.Click += new EventHandler(this.pro_boxNumberToolStripMenuItem_Click);
            pro_uc_box.canceldis.Click += new EventHandler(this.removerFromDiscontinuedToolStripMenuItem_Click);
            pro_uc_box.Stop.Click += new EventHandler(this.Pro_Stop);
            pro_uc_box.Backward.Click += new EventHandler(this.pro_Backwards_Click);
            pro_uc_box.Autopos.Click += new EventHandler(this.pro_Autopos_Click);

            // A pack found in the last-scanned file keeps its saved position. Any other pack is
            // marked as a new activation and gets the Backward button.
            if (lotto_fuc.same(lotto_fuc.retrieve(setLastScannedPosfile()), pro_tic.barcode + pro_tic.packnumber) == true)
            {
                pro_uc_box.Backward.Visible = false;
            }
            else
            {
                pro_uc_box.l_stats.Text = "New Activation";
                pro_uc_box.Backward.Visible = true;

                if (start == 1)
                {
                    // With the start shift loaded, the starting position depends on configs[20]
                    // and on whether the pack is listed in NewPackPos.txt. A listed pack takes
                    // configs[40] when configs[20] is true and the computed offset when it is
                    // false; an unlisted pack gets the opposite. A listed pack's button also reads
                    // "Forward".
                    if (lotto_fuc.same(lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt")), pro_uc_box.l_id.Text + pro_uc_box.l_pack.Text) == true)
                    {

                        if (Convert.ToBoolean(configs[20]) == true)
                        {
                            pro_tic.position = Convert.ToInt32(configs[40]);

                        }
                        else if (Convert.ToBoolean(configs[20]) == false)
                        {
                            // Offset: the value from Lotto_Data.Get_QkData(barcode, 10) divided by
                            // the ticket value in integer division, minus 1. For example, 300 / 5
                            // - 1 = 59, so with configs[40] at 0 the position is 59.
                            int y = Convert.ToInt32(Lotto_Data.Get_QkData(pro_tic.barcode, 10)) / Convert.ToInt32(pro_tic.value) - 1;
                            pro_tic.position = Convert.ToInt32(configs[40])+y;

                        }

                        pro_uc_box.Backward.Text = "Forward";
                    }
                    else if (Convert.ToBoolean(configs[20]) == false)
                    {
                        pro_tic.position = Convert.ToInt32(configs[40]);

                    }
                    else if (Convert.ToBoolean(configs[20]) == true)
                    {
                        int y = Convert.ToInt32(Lotto_Data.Get_QkData(pro_tic.barcode, 10)) / Convert.ToInt32(pro_tic.value) - 1;
                        pro_tic.position = Convert.ToInt32(configs[40])+y;

                    }
                }


                // Refreshes the label, because the position may have changed after it was first
                // written.
                pro_uc_box.l_pos.Text = pro_tic.position.ToString();
            }


            if (start == 1)
            {
                // At shift start, when Get_DirectPos returns true for this pack and position
                // against the last-scanned file, the box is flagged and Autopos is shown.
                if (lotto_fuc.Get_DirectPos(pro_tic.barcode, pro_tic.packnumber, pro_tic.position.ToString(), setLastScannedPosfile()) == true)
                {
                    pro_uc_box.l_stats.Text = "Diff Start Pos!";
                    pro_uc_box.Autopos.Visible = true;
                    pro_uc_box.l_stats.ForeColor = Color.DarkGoldenrod;

                }
            }

           
            lotto_fuc.ColorControl(pro_uc_box, pro_tic,Convert.ToBoolean(configs[23]), configs[56], configs[57], configs[58]);

            // InInventroy is a form field that each call overwrites, so it always reflects the
            // most recently added box.
            byte isinventory = Convert.ToByte(lotto_Inventory.Search(pro_tic.barcode, pro_tic.packnumber));
            InInventroy = Convert.ToBoolean(isinventory);

            if (isinventory == 0)
            {
                pro_uc_box.l_stats.Text = "Not In Inventory!";
                pro_uc_box.l_stats.ForeColor = Color.Red;

            }

            // Packs listed in dis.txt lose their discontinue, remove, stop and backward actions
            // and show only the cancel button. A pack that is still in inventory is labelled as
            // stopped rather than discontinued.
            if (lotto_fuc.same(lotto_fuc.retrieve(FilePath.Get("dis.txt")), pro_tic.barcode + pro_tic.packnumber) == true)
            {
                pro_uc_box.discontinue.Visible = false;
                pro_uc_box.Remove.Visible = false;
                pro_uc_box.Stop.Visible = false;
                pro_uc_box.canceldis.Visible = true;
                pro_uc_box.Backward.Visible = false;

                if (InInventroy == false)
                {
                    pro_uc_box.l_stats.Text = "Discontinued";
                    pro_uc_box.l_stats.ForeColor = SystemColors.ControlDarkDark;
                }
                else
                {
                    // When the label holds a dashed placeholder, it is replaced with "Stopped";
                    // any other text has " Stopped" appended.
                    if (pro_uc_box.l_stats.Text.Contains("------------") == false)
                        { pro_uc_box.l_stats.Text += " Stopped"; }
                    else pro_uc_box.l_stats.Text = "Stopped";

                    pro_uc_box.canceldis.Text = "Cancel Stop";
                    pro_uc_box.l_stats.ForeColor = SystemColors.ControlDarkDark;
                }
            }

            // With configs[42] on, packs listed in Machine.txt are marked as vending-machine packs
            // and can't be stopped, discontinued, switched or renumbered.
            if (Convert.ToBoolean(configs[42]) == true && lotto_fuc.same(lotto_fuc.retrieve(FilePath.Get("Machine.txt")), pro_tic.barcode + pro_tic.packnumber) == true)
            {
                pro_uc_box.discontinue.Visible = false;
                pro_uc_box.Stop.Visible = false;
                pro_uc_box.btn_switch.Visible = false;
                pro_uc_box.btn_change.Visible = false;
                pro_uc_box.l_stats.Text = "Vending Machine";
                pro_uc_box.l_stats.ForeColor = SystemColors.ControlDarkDark;
            }

            if (Convert.ToBoolean(configs[23]) == false)
            {
                pro_uc_box.btn_switch.Enabled = false;
                pro_uc_box.btn_switch.Enabled = false;
            }

            p_shiftview.Controls.Add(pro_uc_box);

            // Type 0 moves the new box to index 0 of the panel's control collection, so in a loop
            // the last ticket added ends up first in that collection.
            if (type == 0)
            {
                p_shiftview.Controls.SetChildIndex(pro_uc_box, 0);
            }
            else
            {
                p_shiftview.ScrollControlIntoView(pro_uc_box);
            }

            // The master and override accounts keep every action. Other users lose the discontinue
            // and box-editing actions they lack permission for.
            if (_user.Equals("master") || _user.Equals("override"))
            {
                //Do nothing since it's the master, right now it's nothing but you can give the master admin rights
            }
            else
            {
                if (Password.Exist(_user, "Discontinue Packs") == false)
                {
                    pro_uc_box.discontinue.Visible = false;
                    pro_uc_box.Remove.Visible = false;
                    pro_uc_box.Stop.Visible = false;
                }

                if (Password.Exist(_user, "Edit boxes") == false)
                {

                    pro_uc_box.btn_switch.Visible = false;
                    pro_uc_box.btn_change.Visible = false;

                }

            }

            // During the end shift, packs can't be discontinued, stopped or moved backward.
            if (end == 1)
            {

                pro_uc_box.discontinue.Visible = false;
                pro_uc_box.Stop.Visible = false;
                pro_uc_box.Backward.Visible = false;
            }
            Ticket3.Clear();

            
        }

        /// <summary>
        /// Estimates how many boxes fit in a panel as its area divided by 18500, truncated. For
        /// example, 1000 × 740 = 740000, and 740000 / 18500 = 40.
        /// </summary>
        private int GetShiftTicketCount(int w,int h)
        {
           return w * h / 18500;
        }

        /// <summary>
        /// Builds a box for every ticket of the active list with no skipping, using Ticket when
        /// start is 1 and Ticket2 when end is 1. When both flags are 0 it adds nothing.
        /// </summary>
        private void ShowAllShiftControls()
        {
            richTextBox2.Visible = false;
            if (start == 1)
            {
                
                for (int i = 0; i < Ticket.Count; i++)
                {
                    AddShiftControls(Ticket[i], i, 0);
                }
            }
            else if (end == 1)
            {
                for (int i = 0; i < Ticket2.Count; i++)
                {
                    AddShiftControls(Ticket2[i], i, 0);
                }
            }
        }


        /// <summary>
        /// Builds boxes for the active list, Ticket when start is 1 and Ticket2 otherwise. Lists
        /// longer than 16 skip the leading tickets that don't fit the panel. For example, 50
        /// tickets in a panel that fits 40 skip 10 and add tickets 10 to 49.
        /// </summary>
        private void ShowShiftControls()
        {
            richTextBox2.Visible = false;
            if (start == 1)
            {
                ticketsize = Ticket.Count;

                ScrollSkipCount = ticketsize - GetShiftTicketCount(p_shiftview.Size.Width, p_shiftview.Size.Height);

                // Clamped at 0, so a list smaller than the panel's capacity is shown from its
                // first ticket.
                if (ScrollSkipCount < 0)
                {
                    ScrollSkipCount = 0;
                }

                // Lists of 16 or fewer are always shown in full, whatever the panel size.
                if (ticketsize > 16)
                {
                    for (int i = ScrollSkipCount; i < ticketsize; i++)
                    {
                        AddShiftControls(Ticket[i], i, 0);
                    }


                }
                else
                {
                    for (int i = 0; i < ticketsize; i++)
                    {
                        AddShiftControls(Ticket[i], i, 0);
                    }
                }
            
            }
            else
            {
                ticketsize = Ticket2.Count;

                ScrollSkipCount = ticketsize - GetShiftTicketCount(p_shiftview.Size.Width, p_shiftview.Size.Height);

                if (ScrollSkipCount < 0)
                {
                    ScrollSkipCount = 0;
                }

                if (ticketsize > 16)
                {

                    for (int i = ScrollSkipCount; i < ticketsize; i++)
                    {
                        AddShiftControls(Ticket2[i], i, 0);
                    }


                }
                else
                {
                    for (int i = 0; i < ticketsize; i++)
                    {
                        AddShiftControls(Ticket2[i], i, 0);
                    }
                }
            
            }
        }

        /// <summary>
        /// Removes the Box controls from p_shiftview, starting at index 0 with the last index as
        /// the upper bound, and then runs a garbage collection to free the disposed controls.
        /// </summary>
        private void ClearShiftControls()
        {

            RClearshiftControls(0, p_shiftview.Controls.Count - 1);

            System.GC.Collect();
        }

        /// <summary>
        /// Walks the panel's controls by index. Only controls whose Name is "Box" are disposed;
        /// others are stepped over. It then passes the next index and remaining bound to
        /// LClearshiftControls.
        /// </summary>
        private void RClearshiftControls(int x, int i)
        {
            if (x < p_shiftview.Controls.Count)
            {
                if (p_shiftview.Controls[x].Name.Equals("Box"))
                {
                    IDisposable disposable = p_shiftview.Controls[x]as IDisposable;
                    if (disposable != null)
                    {
                        // Disposing a WinForms control removes it from its parent's Controls
                        // collection, which shifts the later controls down one slot.
                        disposable.Dispose();
                    }
                    // Stepping x back keeps the next control, now moved into slot x, from being
                    // skipped. i shrinks because the collection is one shorter.
                    x--;
                    i--;
                    
                }
                x++;
                // For example, a Box at index 0 gives x = -1 and then 0, so 0 is passed on. A
                // non-Box at index 3 gives x = 4, so 4 / 2 = 2 is passed on.
                if (x > 0)
                {
                    LClearshiftControls(x / 2, i );
                    
                }
                else
                {
                    LClearshiftControls(x , i );                
                }
            }
        }

    }
}
