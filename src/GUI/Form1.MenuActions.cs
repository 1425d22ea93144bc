/*
 * Runs the form's menu and button actions for a shift workflow built on packs in boxes. These
 * actions cover discontinuing a pack from a box's context menu, building the end-of-shift data,
 * showing activation views, signing in and out, applying the system configuration panel, opening
 * the ticket edit panel, and restyling controls by mode. They share form fields: grant is 1 while
 * a user is signed in, start, end, print and inventory are mode flags, and Ticket, Ticket2 and
 * Ticket5 are collections loaded from text files through FilePath.Get and lotto_fuc.retrieve. Most
 * paths end by setting textBox1.Text, and its TextChanged handler runs ModeChangeEvents, so each
 * status message also refreshes menus, button images, the font and the count label.
 */
#region Using

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Globals;


using System.Media;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Xml.Schema;




using System.Management;
using System.Data.SQLite;

using System.Windows.Forms.DataVisualization.Charting;
using cliext;




#endregion

namespace GUI
{
    public partial class Form1 : Form
    {

        #region MBP
        /// <summary>
        /// Finds the Box whose context menu was used. If the menu opened over a child control (any
        /// control not named "Box"), its Parent is taken as the Box. The label is set to
        /// "Discontinued" before the position dialog opens, and the cancel path resets it.
        /// </summary>
        private void DiscontinueFromMenu(Object sender, EventArgs e)
        {
            Control c = ((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;

            Box target;
            if (c.Name.Equals("Box"))
            {

                target = (Box)c;
               
            }
            else
            {
                target = (Box)c.Parent;
            }

            target.l_stats.Text = "Discontinued";

            Pro_discountinueactivepacks(target, target.l_id.Text, target.l_pack.Text, target.l_pos.Text);
           
        }

        /// <summary>
        /// Needs a signed-in user (grant == 1) and start-shift mode (start == 1); anything else
        /// only shows a status message. It clears the current values and modes, sets
        /// DiscontinueActiveMode, loads Ticket7 from dis.txt, then asks for a position within
        /// bounds that depend on configs[20]. On OK it passes the chosen position to Pro_MBP_Entry.
        /// </summary>
        private void Pro_discountinueactivepacks(Box boxes, String pack_id, String pack_num, String pack_pos)
        {
           
            if (grant == 1)
            {
                if (start == 1)
                {
           
                    Clearvalues();

                    DiscontinueActiveMode = 1;
                    clearmodes();
               
                    Ticket7.assign(lotto_fuc.retrieve(FilePath.Get("dis.txt")));
                 
                    PositionNumber posnum = new PositionNumber();
                    posnum.nud_position.Text = pack_pos;

                    // With configs[20] false, the position may range from the pack's recorded
                    // position in Ticket up to a computed last position. With it true, the range
                    // runs from 0 up to the recorded position.
                    if (!Convert.ToBoolean(configs[20]))
                    {

                        // Integer division truncates before the subtraction. For example, if
                        // lookup field 10 returns 300 and field 2 returns 30, then 300 / 30 - 1 =
                        // 9.
                        Decimal maxPosition =
                            Convert.ToInt32(Lotto_Data.getdata(pack_id, "", "", 10, 0)) /
                            Convert.ToInt32(Lotto_Data.getdata(pack_id, "", "", 2, 0)) - 1;
                        posnum.nud_position.Maximum = maxPosition;

                        // The ticket is found by the concatenated key pack_id + pack_num, the same
                        // key format that lotto_fuc.same uses elsewhere in this form.
                        Decimal minPosition = (Convert.ToInt32(Ticket[lotto_fuc.getindex(Ticket,pack_id + pack_num)].position));
                        posnum.nud_position.Minimum = minPosition;


                    }
                    else
                    {                     
                        Decimal maxPosition = (Convert.ToInt32(Ticket[lotto_fuc.getindex(Ticket, pack_id + pack_num)].position));
                        posnum.nud_position.Maximum = maxPosition;
                        Decimal minPosition = 0;
                        posnum.nud_position.Minimum = minPosition;
                    }
                    if (posnum.ShowDialog() == DialogResult.OK)
                    {
                        if(posnum.nud_position.Value.ToString().Length > 0)
                        {
                            // The dialog value replaces the position that came from the box label.
                            // A NumericUpDown keeps its Value within the Minimum and Maximum set
                            // above.
                            pack_pos = posnum.nud_position.Value.ToString();
                        }
                       
                        // The label now reads, for example, "Discontinued at 9".
                        boxes.l_stats.Text += " at " + pack_pos;
                        Pro_MBP_Entry(pack_id, pack_num, pack_pos);
                    }
                    else
                    {
                        // After clearing the mods, start is set back to 1, so the start-shift mode
                        // this method required is still in effect after a cancel.
                        Clearmods();
                        start = 1;
                        boxes.l_stats.Text = "------------";
                        textBox1.Text = "Function Cancelled";

                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here after both outcomes.
                    posnum.Dispose();   
                  

                }
                else
                {
                    textBox1.Text = "must be on start shift mode";
                }

            }
            else
            {
                textBox1.Text = "MUST Sign in!";
                playsounds("Login");
            }

        }

        #endregion

        #region Activation Views
        /// <summary>
        /// Stops timer4 and passes the current day-of-week number (Sunday is 0, Saturday is 6) to
        /// lotto_views.view_weekactive for the text shown.
        /// </summary>
        private void showweeklyactivations()
        {
            timer4.Stop();
            textBox1.Text = "Weekly Activations";
            richTextBox2.Text = "";

            if (Convert.ToInt32(DateTime.Now.DayOfWeek) < 0)
            {
                richTextBox2.Text = lotto_views.view_weekactive(6);
            }
            else
            {
                richTextBox2.Text = lotto_views.view_weekactive(Convert.ToInt32(DateTime.Now.DayOfWeek));
            }
        }

        /// <summary>
        /// Passes the day of the month (1 to 31) to the same view_weekactive call used by the
        /// weekly view.
        /// </summary>
        private void showmonthlyactivations()
        {
            timer4.Stop();
            textBox1.Text = "Monthly Activations ";
            richTextBox2.Text = "";
            richTextBox2.Text = lotto_views.view_weekactive(DateTime.Now.Day);
        }
        #endregion

        #region endshift

      
        /// <summary>
        /// Prepares end-of-shift mode. It empties Ticket and Ticket2, reloads Ticket from first.txt
        /// and Ticket2 from end2.txt, and merges today's activations from tactive.txt into Ticket.
        /// If Ticket then holds anything, the form switches to end mode; if not, the start shift is
        /// retrieved again. A NullReferenceException at any step counts as an empty collection.
        /// </summary>
        private void dayReport()
        {

            reset();
            richTextBox1.Focus();
            if (grant == 1)
            {
               



                    int startCount = 0;
                    int endCount = 0;

                   try
                    {

                        // erase_n from 0 for _Mysize elements empties the collection. The catch
                        // covers a Ticket that was never created.
                        Ticket.erase_n(0, Ticket._Mysize);

                    }
                    catch (NullReferenceException) { }


                   try
                    {
                        Ticket2.erase_n(0, Ticket2._Mysize);
                    }
                    catch (NullReferenceException) { }

                   try
                    {
                           // The size is read right after loading. A NullReferenceException from
                           // loading or from the size read sets the count to 0.
                           Ticket = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("first.txt")));
                            startCount = Ticket._Mysize;
                    }
                    catch (NullReferenceException)
                    {
                        startCount = 0;
                    }

                   try
                    {
                           // end2.txt supplies the second collection. Its count appears in the
                           // status text and, through GetShiftCount, in the count label once end
                           // mode is active.
                           Ticket2 = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("end2.txt")));
                          endCount = Ticket2._Mysize;
                    }
                    catch (NullReferenceException)
                    {
                        endCount = 0;
                    }

                    int activatedCount = 0;
                   try
                    {
                        // tactive.txt holds today's activations. Its entries are merged into the
                        // start list below.
                        Ticket5 = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("tactive.txt")));
                        activatedCount = Ticket5._Mysize;
                    }
                    catch (NullReferenceException)
                    {
                        activatedCount = 0;
                    }

                    int i = 0;
                    if (startCount != 0)
                    {
                        // When first.txt produced entries, Ticket is rebuilt from it so that the
                        // merge appends to the loaded start list.
                        Ticket = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("first.txt")));
                    }
                    // The i < activatedCount guard skips the loop for an empty activation list, and
                    // the break at the end stops it after exactly activatedCount passes.
                    if (i < activatedCount)
                    {
                        for (; ; )
                        {
                            // Each activation is rebuilt with its barcode, pack number and
                            // position, plus three Lotto_Data.getdata lookups on the barcode:
                            // field 1 as text, field 2 as an int and field 7 as a double. Convert
                            // throws if a lookup returns non-numeric text.
                            ticket activated = new ticket(Ticket5[i].barcode, Ticket5[i].packnumber, Ticket5[i].position, Lotto_Data.getdata(Ticket5[i].barcode, "", "", 1, 0), Convert.ToInt32(Lotto_Data.getdata(Ticket5[i].barcode, "", "", 2, 0)), Convert.ToDouble(Lotto_Data.getdata(Ticket5[i].barcode, "", "", 7, 0)));

                            // Duplicates are skipped by the barcode + packnumber key, so a pack
                            // already present from first.txt keeps its start entry. For example,
                            // with three start entries and two activations of which one is already
                            // present, Ticket ends with four.
                            if (!lotto_fuc.same(Ticket, Ticket5[i].barcode + Ticket5[i].packnumber ))
                            {
                                // Inserting one element at index _Mysize appends it to the end.
                                Ticket.insert_n(Ticket._Mysize, 1, activated);
                            }


                            i++;
                            if (i >= activatedCount) break;
                        }
                    }


                    try
                    {
                        // startCount is recounted after the merge, so today's activations alone are
                        // enough to enter end-shift mode even when first.txt was empty.
                        startCount = Ticket._Mysize;
                    }
                    catch (NullReferenceException)
                    {
                        startCount = 0;
                    }

                    if (endCount != 0)
                    {
                        Ticket2 = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("end2.txt")));
                    }


                    // Entering end mode clears start, sets end and trep, clears print, resets
                    // seconds2 and starts timer2. The status shows both counts, for example
                    // "Count1|2: 12 | 10".
                    if (startCount != 0)
                    {
                        start = 0;
                        trep = 1;
                        end = 1;
                        print = 0;
                        seconds2 = 0;
                        timer2.Start();
                        button2.Text = "Click Here";
                        textBox1.Text = "Now click above-------------------->" + "\nCount1|2: "+ (startCount )+" | " + endCount;
                    }
                    
                    else
                    {
                       
                       
                        // With nothing in the merged list, the start shift is retrieved again
                        // instead of entering end mode.
                        retrieveStartShift();
                       
                        textBox1.Text = "No data is avalible to compute";
                    }

            }
            else
            {
                textBox1.Text = "MUST SIGNIN";
            }
       

        }
        #endregion
        #region Secure Others
        /// <summary>
        /// Control.DoubleBuffered is protected, so it is set through reflection with NonPublic and
        /// Instance binding flags. The argument must be a Control, otherwise SetValue throws.
        /// </summary>
        private static void SetDoubleBuffered(System.Object c)
        {
            System.Reflection.PropertyInfo aProp =
                  typeof(System.Windows.Forms.Control).GetProperty(
                        "DoubleBuffered",
                        System.Reflection.BindingFlags.NonPublic |
                        System.Reflection.BindingFlags.Instance);

            aProp.SetValue(c, true, null);
        }
        #endregion
        #region Display
        /// <summary>
        /// Toggles column 1 of tlp_central. When the column is showing (width &gt; 0), it is
        /// collapsed and the side menu hidden whatever the type. When it is collapsed, only type 1
        /// opens it to width 20. In both cases richTextBox2 is resized to p_shiftview's width minus
        /// 15, keeping its height. For example, with p_shiftview 600 wide, richTextBox2 becomes 585
        /// wide.
        /// </summary>
        private void HidePanel4(int type)
        {
            if (tlp_central.ColumnStyles[1].Width > 0)
            {
                tlp_central.ColumnStyles[1].Width = 0;

                ShowSideMenu(0);

                Size a = richTextBox2.Size;
                Size b = p_shiftview.Size;
                Size c = new Size(b.Width - 15, a.Height);
                richTextBox2.Size = c;
            }
            else if (type == 1)
            {
                ShowSideMenu(1);
                tlp_central.ColumnStyles[1].Width = 20;
                Size a = richTextBox2.Size;
                Size b = p_shiftview.Size;
                Size c = new Size(b.Width - 15, a.Height);
                richTextBox2.Size = c;

            }

        }

        /// <summary>
        /// Every change to the status text runs the mode refresh, so code that sets textBox1.Text
        /// also restyles the form.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

            ModeChangeEvents();

        }
        /// <summary>
        /// Does nothing while timer16 is enabled. Otherwise it re-enables the controls disabled by
        /// textBox1_MouseDown, hides richTextBox3, collapses the side column and resets seconds4.
        /// It then syncs the sign-in menu, the button images, the status font and the count label
        /// with the current flags.
        /// </summary>
        private void ModeChangeEvents()
        {

            if (timer16.Enabled == false)
            {
                textBox1.Enabled = true;
                l_count.Enabled = true;
                richTextBox2.Enabled = true;
                richTextBox3.Visible = false;
                HidePanel4(0);

                // switchbox stays set only while the status text mentions "Control index"; any
                // other message clears it.
                if (!textBox1.Text.Contains("Control index"))
                {
                    switchbox = false;

                }
                seconds4 = 0;

                #region  SignIn 
                // The check on the menu text keeps this from running again on each message. Update
                // Inventory is enabled for "master", "override", or a user who has the "Update
                // Inventory" permission in Password.
                if (grant == 1 && !signInToolStripMenuItem.Text.Equals("Sign out"))
                {
                    signInToolStripMenuItem.Text = "Sign out";
                    if (_user.Equals("master") || _user.Equals("override") || Password.Exist(_user, "Update Inventory"))
                    {
                        updateinventory.Enabled = true;

                    }

                }
                else if (grant != 1 && updateinventory.Enabled == true)
                {
                    signInToolStripMenuItem.Text = "Sign in";
                    updateinventory.Enabled = false;

                }
                #endregion

                #region  StartShift &  Update INventroy
                // Any of the start, end or print modes shows the Control_M image on button4 and
                // stops timer10.
                if (start == 1 || end == 1 || print == 1)
                {
                    button4.BackgroundImage = GetImage("Control_M");
                    button2.BackgroundImage = GetImage("Control_R");


                    l_count.ForeColor = System.Drawing.Color.Black;
                    l_count.BackColor = System.Drawing.Color.WhiteSmoke;
                    button4.ForeColor = System.Drawing.Color.Black;
                    timer10.Stop();
                }

                // Entering inventory mode starts timer10 once. The "Updating Inventory" menu text
                // marks that this has already run.
                if (inventory == 1 && !updateinventory.Text.Equals("Updating Inventory"))
                {

                    timer10.Start();
                    updateinventory.Text = "Updating Inventory";
                    button4.BackgroundImage = GetImage("Control_R");
                    button2.BackgroundImage = GetImage("Control_R");


                    l_count.ForeColor = System.Drawing.Color.Black;
                    l_count.BackColor = System.Drawing.Color.WhiteSmoke;
                    button4.ForeColor = System.Drawing.Color.White;
                }
                else if ((inventory == 0 && updateinventory.Text.Equals("Updating Inventory")) || (start == 0 && end == 0 && inventory == 0 && l_count.BackColor != System.Drawing.Color.Yellow))
                {
                    // Reached when inventory mode has just ended, or when no mode is active and
                    // l_count is not yet yellow. The yellow check keeps this block from repeating
                    // on every later status change.
                    button4.BackgroundImage = GetImage("Control_R");
                    button2.BackgroundImage = GetImage("Control_R");

                    l_count.ForeColor = System.Drawing.Color.Black;
                    l_count.BackColor = System.Drawing.Color.Yellow;
                    button4.ForeColor = System.Drawing.Color.White;
                    updateinventory.Text = "Update Inventory";
                    try
                    {
                        // A failure to load the Animatebutton image is ignored, so the menu keeps
                        // its previous background.
                        updateinventory.BackgroundImage = GetImage(Animatebutton[0]);
                    }
                    catch (Exception) { }

                    timer10.Stop();

                }
                #endregion

                #region TextBox Matrix and History PrintOutLayer

                if (textBox1.Text.Contains("Total Sale") || textBox1.Text.Trim().Length < 20)
                {

                   
                    textBox1.Font = font1;
                    textBox1.ForeColor = System.Drawing.Color.Gray;
                }

                else  if ((textBox1.Text.Contains("New Shift") || textBox1.Text.Contains("End Shift") || textBox1.Text.Trim().Length < 30) && textBox1.Lines.Length < 3)
                {


                   
                    textBox1.Font = font2;
                    textBox1.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {

                    textBox1.Font = font3;
                 
                    textBox1.ForeColor = System.Drawing.Color.Black;
                }       
               #endregion
    
                GetShiftCount();
                showdemo();

            }

        }
        /// <summary>
        /// In start mode the count label shows Ticket's size, and in end mode Ticket2's size; "0"
        /// is shown if the collection cannot be read. With neither mode active the label is
        /// blanked, except in inventory mode, where it is left unchanged.
        /// </summary>
        private void GetShiftCount()
        {

            if (start == 1)
            {
                try
                {
                    l_count.Text = Ticket._Mysize.ToString();
                }
                catch (Exception)
                { l_count.Text = "0"; }

            }
            else if (end == 1)
            {
                try
                {
                    l_count.Text = Ticket2._Mysize.ToString();
                }
                catch (Exception)
                { l_count.Text = "0"; }

            }

            else
            {
                if (inventory != 1)
                {
                    l_count.Text = "";
                }

            }
        }
        #endregion


        #region Activation
        private void shiftActiveToolStripMenuItem_Click(object sender, EventArgs e)
        {

            activated();
        }
        /// <summary>
        /// Updates the today count on button13 and its color, clears active.txt, then fills
        /// richTextBox2 through lotto_views and viewactive. Exceptions from the view calls are
        /// swallowed, so the status stays "Activated Packs".
        /// </summary>
        private void activated()
        {

            timer4.Stop();
            richTextBox1.Focus();
            print = 0;
            button13.Text = "Today\n" + lotto_fuc.getactivatedcount();
            changeButton13Color();
            textBox1.Text = "Activated Packs";
            FileManager.ClearFile(FilePath.Get("active.txt"));

            lotto_views.activepacks();
          
            try
            {

                richTextBox2.Text = "";
                richTextBox2.Text = lotto_views.activepacks();
               

                 richTextBox2.Text = "";


                 

                viewactive();
            }
            catch (Exception) { }
       
        }
        #endregion

        #region Reset
        private void restDayReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Once confirmed, it clears tdis.txt, tremoved.txt, tactive.txt and first.txt. Because
            // first.txt and tactive.txt feed dayReport, the next day report finds no start or
            // activation data until they are written again.
            if (MessageBox.Show("You are about to reset day Report\nContinue?", "DAY REPORT RESET", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                FileManager.ClearFile(FilePath.Get("tdis.txt"));
                FileManager.ClearFile(FilePath.Get("tremoved.txt"));
                FileManager.ClearFile(FilePath.Get("tactive.txt"));
                FileManager.ClearFile(FilePath.Get("first.txt"));
                textBox1.Text = "Day Report reset complete";
            }
        }

        #endregion

        #region buttons

        /// <summary>
        /// Shows the pressed image. MouseUp replaces it with the image for the current mode.
        /// </summary>
        private void button4_MouseDown(object sender, MouseEventArgs e)
        {


            button4.BackgroundImage = GetImage("Control_C");
            button4.ForeColor = System.Drawing.Color.White;
        }

        private void button4_MouseUp(object sender, MouseEventArgs e)
        {
            
            // With no active mode, the release shows the resting image; otherwise it shows the
            // mode image with black text.
            if (start != 1 && end != 1 && print != 1)
            {

                button4.BackgroundImage = GetImage("Control_R");
            }
            else
            {

                button4.BackgroundImage = GetImage("Control_M");
                button4.ForeColor = System.Drawing.Color.Black;
            }
        }


        private void button2_MouseDown(object sender, MouseEventArgs e)
        {

            button2.BackgroundImage = GetImage("Control_C");

        }
        private void button2_MouseUp(object sender, MouseEventArgs e)
        {


            button2.BackgroundImage = GetImage("Control_R");

        }
         #region Sign control

        private void signInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            signIn();
        }
        /// <summary>
        /// Toggles the session. When no one is signed in, it opens the login panel unless InCount
        /// shows a login is already pending. The second check is a separate if, so it acts on grant
        /// as it stands after the first block.
        /// </summary>
        private void signIn()
        {
            if (grant != 1)
            {
                if (InCount != 1)
                {

                    InCount = 1;
                    missed = 0;
                    ShowLoginPanel(0);

                    richTextBox1.Enabled = false;
                    textBox1.Text = "Enter user name and password above";

                }
                else
                {
                    textBox1.Text = "Current user Must sign out";
                }


            }
            if (grant == 1)
            {

                try
                {
                    InCount = 0;

                    // Signing out disables the privileged menus, clears grant, every mode flag,
                    // the ModSlot values, DiscontinueActiveMode and ModFlag, then records the
                    // sign-out in history and empties _user.
                    if (grant == 1 && _user.Length > 0)
                    {
                        textBox1.Text = _user + " signed out";

                        reset();


                        signInToolStripMenuItem.Text = "Sign in";
                        updateinventory.Enabled = false;
                        systemToolStripMenuItem.Enabled = false;



                        tsmi_AddTicket.Enabled = false;

                        



                        editBoxToolStripMenuItem.Enabled = false;
                        editActivatedBoxToolStripMenuItem.Enabled = false;



                        grant = 0;

                        textBox1.Text = _user + " logged out";
                        end = 0;
                        start = 0;
                        missed = 0;
                        inventory = 0;
                        print = 0;
                        ModSlot1 = 0;
                        ModSlot2 = 0;
                        ModSlot3 = 0;
                        ModSlot4 = 0;
                        ModSlot6 = 0;
                        ModSlot5 = 0;
                        DiscontinueActiveMode = 0;
                        ModFlag = false;
                        ModSlot9 = 0;

                        // The history entry is written before _user is cleared so that it carries
                        // the user's name.
                        storehistory(_user + " signed out");
                        _user = "";
                        modifyToolStripMenuItem.Enabled = false;
                        saveToolStripMenuItem.Enabled = false;
                        // Shows the next shift number, counter() + 1; for example, a counter of 41
                        // gives "Current Shift : 42".
                        button9.Text = "Current Shift : " + (Lotto_Data.counter() + 1) + "\nNOT LOGGED IN";
                        master = 0;
                        updateinventory.Enabled = false;
                        modifyToolStripMenuItem.Enabled = false;

                        Dispose(p_Central);
                    }
                    else if (_user.Length == 0)
                    {
                        textBox1.Text = _user + " No user has signed on yet";
                        _user = "";
                        Dispose(p_Central);
                        signInToolStripMenuItem.Text = "Sign in";
                    }
                }
                catch (NullReferenceException)
                {
                    // A null _user throws here and is treated as no one having signed in.
                    textBox1.Text = "No user has signed on yet";
                    Dispose(p_Central);
                    richTextBox1.Enabled = true;
                    signInToolStripMenuItem.Text = "Sign in";

                }
             

            }
           

        }
          #endregion

        /// <summary>
        /// Clicking the status box disables it and l_count, starts timer3 and moves focus to
        /// richTextBox1. ModeChangeEvents enables them again when timer16 is off.
        /// </summary>
        private void textBox1_MouseDown(object sender, MouseEventArgs e)
        {

            textBox1.Enabled = false;
            l_count.Enabled = false;
            timer3.Start();
            richTextBox1.Focus();
        }

        private void button9_MouseEnter(object sender, EventArgs e)

        {



            toolTip1.Show("Back to current shift", button9);
            button9.BackColor = System.Drawing.Color.Khaki;
        }
        private void button9_MouseLeave(object sender, EventArgs e)
        {

            toolTip1.Hide(button9);
            button9.BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Shows a tooltip for the mode, checking start first, then end, then print, and switches
        /// to the hover image.
        /// </summary>
        private void button4_MouseEnter(object sender, EventArgs e)
        {



            if (start != 1 && end != 1 && print != 1)
            {
                toolTip1.Show("Click here to Start a New Shift", button4);

            }
            else if (start == 1)
            {
                toolTip1.Show("New Shift in Progress", button4);
            }
            else if (end == 1)
            {
                toolTip1.Show("End Shift in Progress", button4);
            }
            else if (print == 1)
            {
                toolTip1.Show("Report processed", button4);
            }

            button4.BackgroundImage = GetImage("Control_O");
        }
        private void button4_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(button4);
            if (start != 1 && end != 1 && print != 1)
            {
                button4.BackgroundImage = GetImage("Control_R");
            }
            else
            {
                button4.BackgroundImage = GetImage("Control_M");
            }
        }



        /// <summary>
        /// Shows a tooltip for end or print mode, or the close-shift hint otherwise, and switches
        /// to the hover image.
        /// </summary>
        private void button2_MouseEnter(object sender, EventArgs e)
        {

            if (end == 1)
            {
                toolTip1.Show("Calculate Shift Report", button2);
            }
            else if (print == 1)
            {
                toolTip1.Show("Click here to Start a New Shift", button4);
            }
            else
            {
                toolTip1.Show("Click here to close Current Shift", button2);
            }
            button2.BackgroundImage = GetImage("Control_O");
        }
        private void button2_MouseLeave(object sender, EventArgs e)
        {


            toolTip1.Hide(button2);
            button2.BackgroundImage = GetImage("Control_R");
        }

        #endregion

        #region Open Configuration  Panel
        private void SystemConfigPanelClick(object sender, EventArgs e)
        {


            SysConfigPanal();

        }

        private void SystemConfigPanelCancel(object sender, EventArgs e)
        {
            panel5.Visible = true;
            richTextBox1.Enabled = true;
            richTextBox1.Focus();

        }

        /// <summary>
        /// Applies the configuration panel after OK. MinimizeBox follows the display-size checkbox.
        /// The revert, Reset2 and Reset checkboxes act once each: each is unchecked when its action
        /// runs, so reopening the panel does not repeat the action.
        /// </summary>
        private void SysConfigPanal()
        {
           

            changeButton13Color();
            changeButton25Color();

            if (Sys.displaysize.Checked == true)
            {
                this.MinimizeBox = true;
            }
            else
            {
                this.MinimizeBox = false;
            }

            #region Revert

            // Revert restores Ticket from backup.txt, writes it to start.txt, forces start mode,
            // recolors the boxes when configs[23] is true and redraws them.
            if (Sys.revert.Checked == true)
            {
                Sys.revert.Checked = false;

                Ticket.erase_n(0, Ticket._Mysize);
                start = 1;

                Ticket.assign(lotto_fuc.retrieve(FilePath.Get("backup.txt")));

                lotto_fuc.storeticket(Ticket,FilePath.Get("start.txt"));
                if (Convert.ToBoolean(configs[23]) == true)
                {
                    BoxClass.ClearBoxColor();
                    BoxClass.setBoxColorValues(Ticket);
                }

                drawboxes();

                this.richTextBox2.Text = "";
                ClearShiftControls();
                ShowShiftControls();
            }

            #endregion

            // Configs are reloaded between the revert block and the reset blocks. The revert's
            // configs[23] check therefore uses the values from before OK, while configs[28] below
            // uses the reloaded values.
            reloadconfig();

            // A full reset clears all files and the state, stores the date in preday.txt, resets
            // the day total and current shift, and turns on the demo. It starts a new shift unless
            // configs[28] is true, then refreshes the shift and count buttons.
            if (Sys.Reset2.Checked == true)
            {
                Sys.Reset2.Checked = false;

                Sys.textBox1.Text = String.Empty;

                FileManager.ClearAll();

                reset();

                lotto_fuc.storedate(FilePath.Get("preday.txt"));
                lotto_fuc.resetdaytotal();
                lotto_fuc.currentshiftstore(true);
             
                demo = true;

                democomplete = 1;

                showdemo();

                if (!Convert.ToBoolean(configs[28]))
                {
                    startnewshift();
                }

                button9.Text = "Current Shift : " + (Lotto_Data.counter() + 1) + "\n" + _user;
                button12.Text = "Inactive\n" + lotto_fuc.getinactivecount(true);
                button13.Text = "Today\n" + lotto_fuc.getactivatedcount();
                button25.Text = "This Week\n" + lotto_fuc.getweekactivecount();
                button24.Text = "This Month\n" + lotto_fuc.getmonthactivecount();
                changeButton13Color();
                changeButton25Color();

            }
            // Empties the inventory and updates the inactive count on button12.
            if (Sys.Reset.Checked == true) //INVENTORY
            {
                Sys.Reset.Checked = false;

                Sys.textBox1.Text = String.Empty;

                lotto_fuc.ResetInventory();

                button12.Text = "Inactive\n" + lotto_fuc.getinactivecount(true);
                textBox1.Text = "Inventory is now empty!";
            }
            panel5.Visible = true;

            richTextBox1.Enabled = true;
            richTextBox1.Focus();
        }

       
        #endregion

         #region Configuration Panel
        /// <summary>
        /// Requires the signed-in "master" user. "override" passes even without grant, because of
        /// the grouping of the condition. The panel is added only if it is not already in
        /// p_Central. It is created once, and its handlers are attached only at creation, so they
        /// do not stack on later openings.
        /// </summary>
        private void System_Click(object sender, EventArgs e)
        {
            if ((grant == 1 && _user.Equals("master")) || _user.Equals("override"))
            {
                if (!this.p_Central.Controls.Contains(Sys))
                {
                    // p_Central is cleared first when it holds more than one control.
                    if (p_Central.Controls.Count > 1)
                    {
                        Dispose(p_Central);
                    }
                    if (Sys == null)
                    {
                        this.Sys = new SystemConfigPanel();

                        Sys.Dock = System.Windows.Forms.DockStyle.Fill;

                        Sys.Click_OK += new System.EventHandler(this.SystemConfigPanelClick);
                        Sys.Click_Cancel += new System.EventHandler(this.SystemConfigPanelCancel);
                       Sys.button27.Click += new EventHandler(this.aDDToolStripMenuItem_Click);


                    }
                    Sys.LoadConfigs();
                    Sys.DayTabControl.SelectedTab = Sys.LimitTab;
                    // When the user type is neither "Monthly" nor "Server", tabControl1 is hidden;
                    // a type containing "Trial" also hides button6 and disables five tabs.
                    // "Monthly" and "Server" users instead see the extra option checkboxes and the
                    // backup controls.
                    if (!Globals.GlobalClass.usertype.Equals("Monthly") && !Globals.GlobalClass.usertype.Equals("Server"))
                    {
                        if (Globals.GlobalClass.usertype.Contains("Trial"))
                        {
                            Sys.button6.Visible = false;
                            Sys.tabPage5.Enabled = false;
                            Sys.tabPage9.Enabled = false;
                            Sys.AudioTab.Enabled = false;
                            Sys.ConnectionTab.Enabled = false;
                            Sys.tabControl1.Visible = false;

                        }
                        else
                        {
                            Sys.tabControl1.Visible = false;
                        }

                        Sys.l_ExtendMessage.Text = "Please contact Fabrikam Support to unable this feature";

                    }
                    else
                    {
                        Sys.cb_checkonline.Visible = true;
                        Sys.cb_share_database.Visible = true;


                        Sys.cb_cashdrops.Visible = true;
                        Sys.cb_vendorExpense.Visible = true;
                        Sys.cb_fuelReading.Visible = true;
                        Sys.cb_fueldelivery.Visible = true;
                        Sys.cb_overallpossales.Visible = true;
                        Sys.cb_overshort.Visible = true;


                        Sys.savert.Visible = true;
                        Sys.btn_con2.Visible = true;

                        Sys.btn_backup.Visible = true;
                        Sys.l_backup.Visible = true;




                    }
                    p_Central.Controls.Add(Sys);

                    richTextBox1.Enabled = false;

                }
            }
            else
            {
                textBox1.Text = "Must sign in with master key";
                playsounds("Login");
                richTextBox1.Focus();
            }
           }
        #endregion


       


        #region Additional Control
        /// <summary>
        /// Marks the current shift state, then starts the missed-ticket flow.
        /// </summary>
        private void missingticket()
        {
            currentshiftstat = true;
            fixmissedticket();
        }
        /// <summary>
        /// Works only in start mode. It switches to missed and inventory mode, clears start and
        /// opens the ticket edit panel.
        /// </summary>
        private void fixmissedticket()
        {
            if (start == 1)
            {
                missed = 1;
                inventory = 1;

                start = 0;
                textBox1.Text = "Scan Missed Ticket Now!";
                ticketbuttonclick();
            }
            else
            {
                textBox1.Text = "Must be on New Shift Mode (Click the arrow key to retrieve current shift numbers) OR (Click New Shift button to start a new shift)";

            }
        }
        private void button12_Click(object sender, EventArgs e)
        {

            ticketbuttonclick();
            richTextBox1.Focus();
        }

        /// <summary>
        /// If panel5 is hidden, passes p_Central to Dispose and opens nothing. Otherwise a
        /// signed-in user gets a new EditTicketPanel with its ten button handlers wired and docked
        /// to fill p_Central.
        /// </summary>
        private void ticketbuttonclick()
        {
            if (panel5.Visible == false)
            {
                Dispose(p_Central);
            }
            else if (grant != 0)
            {
                EditTicketPanel editPanel = new EditTicketPanel();

                editPanel.Click_btn_name += new System.EventHandler(this.ChangePackNameClick);
                editPanel.Click_btn_missed += new System.EventHandler(this.MissingTicketClick);
                editPanel.Click_btn_price += new System.EventHandler(this.ChangePackPriceClick);
                editPanel.Click_btn_startposition += new System.EventHandler(this.ChangeTicketPositionClick);
                editPanel.Click_btn_packvalue += new System.EventHandler(this.ChangePackValueClick);
                editPanel.Click_btn_closingposition += new System.EventHandler(this.ChangePackClosingPositionClick);
                editPanel.Click_btn_packrate += new System.EventHandler(this.ChangePackRateClick);
                editPanel.Click_btn_allrates += new System.EventHandler(this.ChangeAllPackRateClick);
                editPanel.Click_btn_disactive += new EventHandler(this.DiscontinueActivePacksClick);
                editPanel.Click_btn_disinactive += new System.EventHandler(this.RemovePackFromInventoryClick);

                editPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                p_Central.Controls.Add(editPanel);
              
                // Users other than "master" and "override" start with all ten buttons disabled.
                // "Discontinue Packs" re-enables the two discontinue buttons, and "Edit Ticket"
                // re-enables seven others, so btn_allrates stays disabled for these users.
                if (!_user.Equals("master") && !_user.Equals("override"))
                {
                    editPanel.btn_allrates.Enabled = false;
                    editPanel.btn_closingposition.Enabled = false;
                    editPanel.btn_startposition.Enabled = false;
                    editPanel.btn_missed.Enabled = false;
                    editPanel.btn_packrate.Enabled = false;
                    editPanel.btn_packvalue.Enabled = false;
                    editPanel.btn_price.Enabled = false;
                    editPanel.btn_name.Enabled = false;
                    editPanel.btn_disactive.Enabled = false;
                    editPanel.btn_disinactive.Enabled = false;
                    if (Password.Exist(_user, "Discontinue Packs"))
                    {
                        editPanel.btn_disactive.Enabled = true;
                        editPanel.btn_disinactive.Enabled = true;
                    }

                    if (Password.Exist(_user, "Edit Ticket"))
                    {
                        editPanel.btn_closingposition.Enabled = true;
                        editPanel.btn_startposition.Enabled = true;
                        editPanel.btn_missed.Enabled = true;
                        editPanel.btn_packrate.Enabled = true;
                        editPanel.btn_packvalue.Enabled = true;
                        editPanel.btn_price.Enabled = true;
                        editPanel.btn_name.Enabled = true;
                    }
                }

            }

            else
            {
                textBox1.Text = "Please Login";
                playsounds("Login");
            }


        }


        #endregion



        #region Utils
        /// <summary>
        /// The first true flag wins, in the order configs 16, 15, 38, 49, with 4 as the default.
        /// For example, if configs[16] and configs[49] are both true, the result is 3.
        /// </summary>
        private int getbarcodeidsize()
        {
            if (Convert.ToBoolean(configs[16]) == true)
            {
                return 3;
            }
            else if (Convert.ToBoolean(configs[15]) == true)
            {
                return 4;
            }
            else if (Convert.ToBoolean(configs[38]) == true)
            {
                return 4;
            }
            else if (Convert.ToBoolean(configs[49]) == true)
            {
                return 5;
            }
            else
            {
                return 4;
            }
        }
        /// <summary>
        /// Uses the same order as getbarcodeidsize, except that configs[15] gives 7 here instead of
        /// 4.
        /// </summary>
        private int getbarcodeidsize2()
        {
            if (Convert.ToBoolean(configs[16]) == true)
            {
                return 3;
            }
            else if (Convert.ToBoolean(configs[15]) == true)
            {
                return 7;
            }
            else if (Convert.ToBoolean(configs[38]) == true)
            {
                return 4;
            }
            else if (Convert.ToBoolean(configs[49]) == true)
            {
                return 5;
            }
            else
            {
                return 4;
            }
        }
        /// <summary>
        /// Only the exact value "7" gives 7; "6", "6-7" and any other value give 6.
        /// </summary>
        private int packnumbersize()
        {
            if (configs[14].Equals("7"))
            {
                return 7;
            }
            else if (configs[14].Equals("6"))
            {
                return 6;
            }
            else if (configs[14].Equals("6-7"))
            {
                return 6;
            }
            else
            {
                return 6;
            }
        }

         #endregion

        /// <summary>
        /// Needs a pack id of at least 2 characters. It pads the position to three characters:
        /// empty becomes "00" + configs[40], "5" becomes "005", and "45" becomes "045". The pack
        /// must be known to Lotto_Data (lookup field 1 not "not found"). In start or end mode, a
        /// pack found in inventory replaces richTextBox1's text with id + number + position, and a
        /// pack not in inventory is rejected. With neither mode active, the entry is appended in
        /// both cases.
        /// </summary>
        private void Pro_MBP_Entry(String pack_id, String pack_num, String pack_pos)
        {


            if (pack_id.Length >= 2)
            {
                // manualE is set before the checks below and stays set even when the entry is
                // rejected.
                manualE = true;
                if (pack_pos.Length == 0)
                {
                    pack_pos = "00" + configs[40];

                }
                else if (pack_pos.Length < 2)
                {
                    pack_pos = "00" + pack_pos;

                }

                else if (pack_pos.Length < 3)
                {
                    pack_pos = "0" + pack_pos;

                }
                String data = pack_id + pack_num;


       
                    if (!Lotto_Data.getdata(pack_id, "", "", 1, 0).Equals("not found"))
                    {
                        // Inventory.txt is converted into a collection, and the id + number key is
                        // looked up in it.
                        if (lotto_fuc.same(  lotto_fuc.convert2(lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"))), data) == true)
                        {
                            if (end == 1 || start == 1)
                            {
                                richTextBox1.Text = "";
                                richTextBox1.Text += data + pack_pos;
                            }
                            else
                            {
                                richTextBox1.Text += data + pack_pos;
                            }


                        }
                        else
                        {
                            if (end == 1 || start == 1)
                            {
                                textBox1.Text = "This barcode is not in Inventory";

                            }
                            else
                            {
                                richTextBox1.Text += data + pack_pos;
                            }

                        }

                    }
                    else
                    {
                        textBox1.Text = "Empty Barcode Entry";
                    }
                

            }
            else
            {
                textBox1.Text = "Empty Barcode Entry";
            }
            
            richTextBox1.Focus();

        }
        /// <summary>
        /// Opens manual barcode entry from the menu.
        /// </summary>
        private void manualBarcodeEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {

            manualbarcodeentry();


        }

    }
}
