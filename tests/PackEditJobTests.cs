/*
 * Runs each edit job of the main window on a shift built by Shift. In that shift the master user
 * is signed in, two games are in Database.txt, three packs have been received by scan and the
 * given ones are activated, with box mode on or off. Jobs are driven through the tiles, their
 * context menu items, the edit-ticket panel and menu clicks. Any dialog a job opens is answered
 * beforehand with Dialogs.Answer, or left unanswered so that it is cancelled. Results are read
 * back from the program's text files through Lists, InInventory and Game, and also from BoxClass,
 * the tiles and the status box.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GUI;
using Xunit;

/// <summary>
/// Editing boxes, packs and games during a shift (jobs 17-24), each on a shift started the way a
/// user starts one.
/// </summary>
public class PackEditJobTests : DataFolder
{
    /// <summary>
    /// Nine-digit pack codes made of three digits of game and six of pack. A1 and A2 are packs
    /// 456789 and 456790 of game 123, and B1 is pack 111111 of game 200. The text files hold each
    /// code as two lines, which Lists and InInventory join back together.
    /// </summary>
    const string A1 = "123456789", A2 = "123456790", B1 = "200111111";

    /// <summary>
    /// A scan barcode is the pack code, then the ticket number padded to three digits, then ten
    /// zeros. Code(A1, 5) is 1234567890050000000000, 22 characters.
    /// </summary>
    static string Code(string pack, int ticket) { return pack + ticket.ToString("000") + "0000000000"; }

    /// <summary>Clicks a control a dialog or panel keeps private (its OK button).</summary>
    static void Press(object owner, string button)
    {
        ((Button)owner.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner)).PerformClick();
    }

    /// <summary>
    /// Presses the dialog's accept button so the dialog closes as OK; the cast needs AcceptButton
    /// to be set to a Button.
    /// </summary>
    static void Ok(Form f) { ((Button)f.AcceptButton).PerformClick(); }

    /// <summary>
    /// Master signed in, games 123 ($5, 60 tickets) and 200 ($10, 30 tickets) in Database.txt,
    /// packs A1, A2 and B1 received by an inventory scan, a new shift started (key q) and the
    /// given packs activated by their scans (with boxes on, into boxes 1, 2, ...).
    /// </summary>
    static MainWindow Shift(bool boxes, params string[] activate)
    {
        var w = new MainWindow();
        // Muted: Mono's SoundPlayer reads the stream after Sounds.Playsounds has closed it.
        w.Configs[36] = "True";
        // Box mode, given as the text True or False.
        w.Configs[23] = boxes.ToString();
        // Five lines per game: id, name padded with dots to 14 characters, price, rate and pack
        // value. The file is written after the window is built, and LoadData then makes the
        // program use this catalogue.
        File.WriteAllLines(PathOf("Database.txt"), new[] {
            "123", "Lucky 7.......", "5", "0.05", "300",
            "200", "Big Money.....", "10", "0.05", "300" });
        Lotto_Data.LoadData();
        // The user is stored before signing in, because SignIn expects a user in password.txt.
        PassFuc.setpassword("master", "pw", 2);
        w.SignIn("master", "pw");
        // Key s starts the inventory scan. Scanning ticket 0 of each pack receives all three, so a
        // pack not activated below stays in stock as inactive.
        w.Key('s');
        foreach (string p in new[] { A1, A2, B1 }) w.Scan(Code(p, 0));
        // Key q starts a new shift, and each scan after it activates a pack.
        w.Key('q');
        for (int i = 0; i < activate.Length; i++)
        {
            // Box numbers follow the order of the arguments, starting at 1: Shift(true, A1, B1)
            // puts A1 in box 1 and B1 in box 2.
            string n = (i + 1).ToString();
            // The answer is queued before the scan, because the scan is what shows the Boxsort
            // dialog.
            if (boxes) Dialogs.Answer<Boxsort>(b => { b.BOX.Text = n; Ok(b); });
            w.Scan(Code(activate[i], 0));
        }
        return w;
    }

    static Box Tile(MainWindow w, string pack)
    {
        // Finds the tile whose id and pack labels together give the nine-digit code. It returns
        // null when no tile shows the pack, which lets tests check that a tile is gone.
        return w.Get<FlowLayoutPanel>("p_shiftview").Controls.OfType<Box>().SingleOrDefault(b => b.l_id.Text + b.l_pack.Text == pack);
    }

    /// <summary>Right-click on the tile, then the menu item; waits for a scan it puts in the scan box.</summary>
    static void Menu(MainWindow w, string pack, Func<Box, ToolStripMenuItem> item)
    {
        Box tile = Tile(w, pack);
        // What opening the menu on the tile records (Mono forgets it when the item closes the menu).
        typeof(ContextMenuStrip).GetField("source_control", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tile.ContextMenuStrip, tile);
        item(tile).PerformClick();
        // The menu item puts a scan into the box. Waiting until the box is empty again means the
        // program has taken that scan before the test reads the result.
        Dialogs.Pump(() => w.Get<RichTextBox>("richTextBox1").Text.Length == 0, 20);
        MainWindow.Pump();
    }

    /// <summary>button12 ("Inactive") opens the edit-ticket panel; one of its buttons is clicked.</summary>
    static void EditPanel(MainWindow w, Func<EditTicketPanel, Button> button)
    {
        w.Click("button12");
        // Find walks the control tree depth first and returns the first EditTicketPanel it meets.
        button(w.Find<EditTicketPanel>()).PerformClick();
        MainWindow.Pump();
    }

    static bool Lists(string file, string pack, int position)
    {
        // A missing file counts as empty, so the check just returns false.
        string[] l = File.Exists(PathOf(file)) ? File.ReadAllLines(PathOf(file)) : new string[0];
        for (int i = 0; i + 2 < l.Length; i += 6)
            if (l[i] + l[i + 1] == pack && (position < 0 || l[i + 2] == position.ToString())) return true;
        return false;
    }

    static bool InInventory(string pack)
    {
        // Inventory.txt holds two lines per pack, game then pack. Unlike Lists, this check needs
        // the file to exist.
        string[] l = File.ReadAllLines(PathOf("Inventory.txt"));
        for (int i = 0; i + 1 < l.Length; i += 2) if (l[i] + l[i + 1] == pack) return true;
        return false;
    }

    /// <summary>The game's record in Database.txt: name, price, rate, value.</summary>
    static string Game(string id)
    {
        string[] l = File.ReadAllLines(PathOf("Database.txt"));
        // Takes the first line equal to the id and the four fields after it. With the catalogue
        // written by Shift, Game("123") gives Lucky 7.......|5|0.05|300.
        int i = Array.IndexOf(l, id);
        return string.Join("|", l.Skip(i + 1).Take(4));
    }

    [Fact]
    public void TileChangeAndSwitchMoveThePacksBetweenBoxes()
    {
        // A1 goes into box 1 and B1 into box 2.
        using (var w = Shift(true, A1, B1))
        {
            Assert.Equal(1, BoxClass.getbox(A1));
            // Double-click shows the tile's Change and Switch buttons.
            Tile(w, A1).GetType().GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Tile(w, A1), new object[] { EventArgs.Empty });
            // Queued before Change is clicked, because the click shows the Boxsort dialog.
            Dialogs.Answer<Boxsort>(b => { b.BOX.Text = "7"; Ok(b); });
            Tile(w, A1).btn_change.PerformClick();
            Assert.Equal("7", Tile(w, A1).l_box.Text);
            Assert.Equal(7, BoxClass.getbox(A1));

            Tile(w, A1).GetType().GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Tile(w, A1), new object[] { EventArgs.Empty });
            Tile(w, A1).btn_switch.PerformClick();
            Assert.StartsWith("Please select a ticket", w.Status);
            // Clicking B1's position label picks the other pack. The two swap boxes, so A1 takes
            // B1's box 2 and B1 takes A1's box 7.
            typeof(Label).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Tile(w, B1).l_pos, new object[] { EventArgs.Empty });
            Assert.Equal("Box switched", w.Status);
            Assert.Equal("2", Tile(w, A1).l_box.Text);
            Assert.Equal("7", Tile(w, B1).l_box.Text);
            Assert.Equal(2, BoxClass.getbox(A1));
            Assert.Equal(7, BoxClass.getbox(B1));
        }
    }

    [Fact]
    public void EditBoxesRenumbersThePacksSkippingEmptySlots()
    {
        // Boxes 1, 2 and 3 hold A1, A2 and B1.
        using (var w = Shift(true, A1, A2, B1))
        {
            Dialogs.Answer<Editallboxes>(d =>
            {
                // The "Reset boxes" page: box 2 is empty, then Set renumbers (answered Yes).
                d.Controls.OfType<TabControl>().Single().SelectedIndex = 1;
                d.nbox_boxnumber.Value = 2;
                Press(d, "button3");
                Press(d, "button4");
                Press(d, "button1");
            });
            // Box mode as the settings store it shows the Edit Boxes item.
            ConfigValue.Set_ConfigValue(23, "True");
            ConfigValue.Set_ConfigValue(36, "True");
            w.Call("reloadconfig");
            // The Editallboxes answer was queued above, because this click is what shows that
            // dialog.
            w.Click("editBoxToolStripMenuItem");
            // Box 2 is left empty and every pack from box 2 on moves up by one: A1 stays in 1, A2
            // goes from 2 to 3 and B1 from 3 to 4.
            Assert.Equal(new[] { 1, 3, 4 }, new[] { A1, A2, B1 }.Select(BoxClass.getbox));
            Assert.Equal("3", Tile(w, A2).l_box.Text);
        }
    }

    [Fact]
    public void DiscontinueStopAndCancelDiscontinueFromTheTiles()
    {
        // Box mode is off, and A1, A2 and B1 are all active.
        using (var w = Shift(false, A1, A2, B1))
        {
            Dialogs.Answer<PositionNumber>(p => { p.nud_position.Value = 12; Ok(p); });
            // Discontinued at position 12: the pack is recorded in dis.txt with that position and
            // taken out of inventory.
            Menu(w, A1, t => t.discontinue);
            Assert.Equal("Discontinued Active Packs", w.Status);
            Assert.True(Lists("dis.txt", A1, 12));
            Assert.False(InInventory(A1));

            Dialogs.Answer<PositionNumber>(p => { p.nud_position.Value = 7; Ok(p); });
            // Stop records B1 at position 7 in stopped.txt but leaves the pack in inventory.
            Menu(w, B1, t => t.Stop);
            Assert.Equal("TICKET STOPPED", w.Status);
            Assert.True(Lists("stopped.txt", B1, 7));
            Assert.True(InInventory(B1));

            // The position dialog cancelled: nothing is discontinued.
            Menu(w, A2, t => t.discontinue);
            // The tile's stats label keeps its dashes.
            Assert.Equal("------------", Tile(w, A2).l_stats.Text);
            Assert.False(Lists("dis.txt", A2, -1));

            // Cancelling the discontinue takes A1 out of dis.txt and puts it back into inventory.
            Menu(w, A1, t => t.canceldis);
            Assert.False(Lists("dis.txt", A1, -1));
            Assert.True(InInventory(A1));
        }
    }

    [Fact]
    public void RemoveAPackFromTheShiftAndAnInactivePackFromInventory()
    {
        using (var w = Shift(false, A1, B1))
        {
            // Remove deletes B1's tile and its start.txt record but leaves A1's.
            Menu(w, B1, t => t.Remove);
            Assert.Null(Tile(w, B1));
            Assert.False(Lists("start.txt", B1, -1));
            Assert.True(Lists("start.txt", A1, -1));

            EditPanel(w, p => p.btn_disinactive);
            // A1 is active in the shift, so the remove-inactive job refuses it.
            w.Scan(Code(A1, 5));
            Assert.Equal("SORRY, THIS PACK IS NOT INACTIVE", w.Status);
            Assert.True(InInventory(A1));

            EditPanel(w, p => p.btn_disinactive);
            // A2 was received but never activated, so it leaves inventory and is logged in both
            // removed.txt and tremoved.txt.
            w.Scan(Code(A2, 0));
            Assert.Equal("PACK REMOVED", w.Status);
            Assert.False(InInventory(A2));
            Assert.True(Lists("removed.txt", A2, -1));
            Assert.True(Lists("tremoved.txt", A2, -1));
        }
    }

    /// <summary>An edit button, then the scan of a pack of the game, then the pack entry panel.</summary>
    static void EditGame(MainWindow w, Func<EditTicketPanel, Button> button, string pack, Action<NewPackEntry> entry)
    {
        EditPanel(w, button);
        // Scanning ticket 5 of any pack of the game opens the pack entry panel. The entry action
        // sets one field and button3 saves it.
        w.Scan(Code(pack, 5));
        NewPackEntry panel = w.Find<NewPackEntry>();
        entry(panel);
        Press(panel, "button3");
        MainWindow.Pump();
    }

    [Fact]
    public void EditNamePriceValueAndRateOfAGame()
    {
        using (var w = Shift(false, A1, B1))
        {
            // The new name is stored padded with dots to 14 characters, so Golden Sevens becomes
            // Golden Sevens. with one dot.
            EditGame(w, p => p.btn_name, A1, e => e.TicketName.Text = "Golden Sevens");
            EditGame(w, p => p.btn_price, B1, e => e.PackPrice.Text = "20");
            // A colon-separated list that includes 600, set before the value edit. ReportJobTests
            // sets 300:150 the same way before choosing 150.
            w.Configs[77] = "300:600";
            // A2 is in stock but not in the shift, and editing through it still changes its game's
            // value.
            EditGame(w, p => p.btn_packvalue, A2, e => e.PackValue.Text = "600");
            EditGame(w, p => p.btn_packrate, B1, e => e.PackRate.Value = 0.07m);
            // Game 123 has the new name and value, and game 200 the new price and rate. The fields
            // that were not edited keep the values from Shift's catalogue.
            Assert.Equal("Golden Sevens.|5|0.05|600", Game("123"));
            Assert.Equal("Big Money.....|20|0.07|300", Game("200"));
        }
    }

    [Fact]
    public void EditOpeningAndClosingPositions()
    {
        using (var w = Shift(false, A1, B1))
        {
            EditPanel(w, p => p.btn_startposition);
            // Queued before the scan; setting DialogResult closes the Positionfix dialog as OK.
            Dialogs.Answer<Positionfix>(f => { f.textBox1.Text = "9"; f.DialogResult = DialogResult.OK; });
            w.Scan(Code(A1, 5));
            Assert.Equal("Ticket Position Change", w.Status);
            // The opening position is rewritten both in start.txt and on A1's tile.
            Assert.True(Lists("start.txt", A1, 9));
            Assert.Equal("9", Tile(w, A1).l_pos.Text);

            // A pack that is not in the shift.
            EditPanel(w, p => p.btn_startposition);
            w.Scan(Code(A2, 5));
            Assert.Equal("THIS PACK NUMBER IS NOT FOUND IN SHIFT", w.Status);

            EditPanel(w, p => p.btn_closingposition);
            Dialogs.Answer<Positionfix>(f => { f.textBox1.Text = "20"; f.DialogResult = DialogResult.OK; });
            w.Scan(Code(B1, 5));
            // The status names the price, the game and the six-digit pack. NewPackPos.txt then
            // holds 21, which is the closing position 20 plus one.
            Assert.Equal("New closing position set for $10 Big Money..... pack#: 111111 at pos: 20", w.Status);
            // Kept as the next ticket to sell.
            Assert.True(Lists("NewPackPos.txt", B1, 21));
        }
    }

    [Fact]
    public void ChangeTheRateOfAllGames()
    {
        using (var w = Shift(false, A1))
        {
            // Cancelled: nothing changes.
            EditPanel(w, p => p.btn_allrates);
            // No ChangeRate answer is queued, so the dialog is cancelled and the rate stays 0.05.
            Assert.Equal("Lucky 7.......|5|0.05|300", Game("123"));

            Dialogs.Answer<ChangeRate>(c => { c.Rates.Value = 0.06m; Ok(c); });
            EditPanel(w, p => p.btn_allrates);
            // Both games get the new rate, and so does config.txt at index 85 of its lines.
            Assert.Equal(0.06, double.Parse(Game("123").Split('|')[2]));
            Assert.Equal(0.06, double.Parse(Game("200").Split('|')[2]));
            Assert.Equal(0.06, double.Parse(File.ReadAllLines(PathOf("config.txt"))[85]));
        }
    }

    [Fact]
    public void APackSoldEarlierIsCountedAsAMissedTicket()
    {
        using (var w = Shift(false, A1))
        {
            var sold = new cliext.TicketCollection();
            // A sold record for pack 123-111222, written to sold.txt after the window has started.
            sold.insert_n(0, 1, new ticket("123", "111222", 59, "Lucky 7.......", 5, 0.05));
            lotto_fuc.storeticket(sold, PathOf("sold.txt"));
            Dialogs.Answer<MissedTicket>(Ok);
            // Scanning one of that pack's tickets during the shift shows the MissedTicket dialog.
            // OK records the pack in missed.txt and end2.txt and adds it to the shift beside A1.
            w.Scan(Code("123111222", 40));
            Assert.True(Lists("missed.txt", "123111222", -1));
            Assert.True(Lists("end2.txt", "123111222", -1));
            Assert.True(Lists("start.txt", "123111222", -1));
            Assert.True(Lists("start.txt", A1, -1));
            Assert.NotNull(Tile(w, "123111222"));
            Assert.Equal(1, w.Get<int>("start"));
        }
    }

    [Fact]
    public void InventoryStatusListsThePacksInStock()
    {
        using (var w = Shift(false, A1))
        {
            w.Click("statusToolStripMenuItem");
            // Per game, the view lists active, inactive and total packs. Game 123 has A1 active
            // and A2 not, giving 1, 1, 2; game 200 has B1 only in stock, giving 0, 1, 1.
            string view = w.Get<RichTextBox>("richTextBox2").Text;
            Assert.Equal("Inventory status", w.Status);
            // Active, inactive and total packs per game.
            Assert.Matches(@"\$5 Lucky 7\.+\s+1\s+1\s+2\n", view);
            Assert.Matches(@"\$10 Big Money\.+\s+0\s+1\s+1\n", view);
        }
    }

    [Fact]
    public void ChangeTheShiftNumber()
    {
        using (var w = Shift(false))
        {
            // No PositionNumber answer is queued, so the dialog is cancelled and the shift stays
            // 1.
            w.Click("ChangeShiftNumber");
            Assert.Equal("Current Shift : 1\nmaster", w.Get<Button>("button9").Text);

            // The number typed into the dialog becomes the shift number shown on button9.
            Dialogs.Answer<PositionNumber>(p => { p.nud_position.Value = 3; Ok(p); });
            w.Click("ChangeShiftNumber");
            Assert.Equal("Current Shift : 3\nmaster", w.Get<Button>("button9").Text);
            Assert.Equal(2, Lotto_Data.counter());
        }
    }

    [Fact]
    public void AnEndScanOfAPackWithoutABoxTakesTheClosestBoxOfItsGame()
    {
        // Box mode, with only B1 active, in box 1.
        using (var w = Shift(true, B1))
        {
            // Earlier packs of game 123 were activated into boxes 2 and 10.
            foreach (int box in new[] { 2, 10 })
                TicketTracker.SaveStatic("123", "00000" + box, "master", DateTime.Today.ToString("yyyy-MM-dd"), "10:00 AM", 0, box, "Activated");
            // button2 ends the shift. A1 is then scanned without having been activated in this
            // shift.
            w.Click("button2");
            w.Scan(Code(A1, 3));
            // Of boxes 2 and 10, which game 123 used before, A1 gets 2.
            Assert.Equal(2, BoxClass.getbox(A1));
        }
    }

    [Fact]
    public void APackScannedPastItsLastTicketOffersThePriceAndValueFix()
    {
        using (var w = Shift(false, A1))
        {
            bool offered = false;
            // The flag shows the PriceValue dialog appeared; cancelling it leaves no message box
            // behind.
            Dialogs.Answer<PriceValue>(p => { offered = true; p.DialogResult = DialogResult.Cancel; });
            // Ticket 70 of a 60-ticket pack in stock: its price or value is taken to be wrong.
            w.Scan(Code(A2, 70));
            Assert.True(offered);
            Assert.Empty(Dialogs.Messages);
            // A pack that is not in stock must be received first.
            w.Scan(Code("123999999", 70));
            // Dialogs.Messages collects the message boxes shown, and Single demands exactly one.
            Assert.Contains("Ticket must be updated in the inventory first!", Dialogs.Messages.Single());
        }
    }

    [Fact]
    public void ACancelledBoxChangeKeepsTheBoxTaken()
    {
        using (var w = Shift(true, A1, B1))
        {
            Tile(w, A1).GetType().GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Tile(w, A1), new object[] { EventArgs.Empty });
            // The box number dialog is cancelled.
            Tile(w, A1).btn_change.PerformClick();
            // No Boxsort answer is queued, so the change is cancelled: A1 keeps box 1, and
            // getBoxColor still returns 1 for box 1.
            Assert.Equal(1, BoxClass.getbox(A1));
            Assert.Equal(1, BoxClass.getBoxColor(1));
        }
    }

    [Fact]
    public void TileChangeTakesABoxNumberTypedWithALeadingZero()
    {
        using (var w = Shift(true, A1, B1))
        {
            Tile(w, A1).GetType().GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Tile(w, A1), new object[] { EventArgs.Empty });
            // The text 07 is read as box 7, and B1 keeps box 2.
            Dialogs.Answer<Boxsort>(b => { b.BOX.Text = "07"; Ok(b); });
            Tile(w, A1).btn_change.PerformClick();
            Assert.Equal(7, BoxClass.getbox(A1));
            Assert.Equal(2, BoxClass.getbox(B1));
        }
    }

    [Fact]
    public void ShiftEndCountLeavesOutADiscontinuedPackWithTheVendingMachineOn()
    {
        using (var w = Shift(false, A1, A2, B1))
        {
            // Stores the mute and setting 42, the setting the test name calls the vending machine,
            // then reads the settings in again.
            ConfigValue.Set_ConfigValue(36, "True");
            ConfigValue.Set_ConfigValue(42, "True");
            w.Call("reloadconfig");
            Dialogs.Answer<PositionNumber>(p => { p.nud_position.Value = 12; Ok(p); });
            // A1 is discontinued at position 12 before the shift ends.
            Menu(w, A1, t => t.discontinue);
            // Key w ends the shift, and only A2 and B1 are scanned closed.
            w.Key('w');
            w.Scan(Code(A2, 10));
            w.Scan(Code(B1, 5));
            Dialogs.Answer<Scancheck>(s => s.button1.PerformClick());
            // The Scancheck answer is queued before key e, which shows that dialog. The wait then
            // lasts until the status shows the total.
            w.Key('e');
            Dialogs.Pump(() => w.Status.StartsWith("Total Sale"), 60);
            // Two packs at the end; A1 was discontinued.
            Assert.Equal("2", new SqlConnection("Reports").Sql_datagrid("SELECT Rpst_endcount FROM ReportStats").Rows[0][0].ToString());
        }
    }
}
