/*
 * xUnit tests drive MainWindow through its menu items, keys, buttons and scans, then check its
 * status text, its controls and the files it writes into the data folder. Open builds each test's
 * window with a two-game Database.txt and the master user signed in, and can also receive and
 * activate packs. OpenSystem and AddUser reach the System panel from such a window. Replies to
 * dialogs are registered with Dialogs.Answer before the click that opens the dialog. Hidden fields
 * are read by reflection through Field, and the exit test runs in a child process.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GUI;
using Xunit;

/// <summary>
/// Main-window jobs: the activity log and a pack's history, help and about, reset screen and
/// exit, the system configuration panel (save, add user, resets, ticket-type default) and the
/// rights a user gets at sign-in.
/// </summary>
public class AppJobTests : DataFolder
{
    /// <summary>
    /// The first three digits are the game and the other six the pack. A1 and A2 are packs 456789
    /// and 456790 of game 123, and B1 is pack 111111 of game 200, as the pack history title and
    /// Inventory.txt lines below show.
    /// </summary>
    const string A1 = "123456789", A2 = "123456790", B1 = "200111111";

    /// <summary>
    /// The pack, a three-digit ticket number, then ten zeros. For example, Code(A1, 5) gives
    /// "123456789" + "005" + "0000000000", 22 characters. Open scans ticket 0 to receive a pack and
    /// ticket 5 to activate it.
    /// </summary>
    static string Code(string pack, int ticket) { return pack + ticket.ToString("000") + "0000000000"; }

    /// <summary>
    /// Finds an instance field by name, public or not. Private fields declared on a base class are
    /// not found, since GetField does not search them, and the cast throws if the field has another
    /// type.
    /// </summary>
    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    /// <summary>
    /// The main window, muted, with games 123 and 200 and the master user signed in. Given packs:
    /// the three packs are received by an inventory scan, a shift is started (key q) and those
    /// packs are activated by their scans.
    /// </summary>
    static MainWindow Open(params string[] activate)
    {
        var w = new MainWindow();
        w.Configs[36] = "True";
        File.WriteAllLines(PathOf("Database.txt"), new[] {
            "123", "Lucky 7.......", "5", "0.05", "300",
            "200", "Big Money.....", "10", "0.05", "300" });
        // Database.txt holds five lines per game, starting with the game code. It is written
        // before LoadData, so Lotto_Data knows games 123 and 200 when the names and prices are
        // looked up.
        Lotto_Data.LoadData();
        PassFuc.setpassword("master", "pw", 2);
        w.SignIn("master", "pw");
        if (activate.Length > 0)
        {
            // All three packs are received, but after q only the packs given are scanned. Any
            // others stay in the inventory without being activated.
            w.Key('s');
            foreach (string p in new[] { A1, A2, B1 }) w.Scan(Code(p, 0));
            w.Key('q');
            foreach (string p in activate) w.Scan(Code(p, 5));
        }
        return w;
    }

    /// <summary>Modify → System; the panel stays muted when it is saved.</summary>
    static SystemConfigPanel OpenSystem(MainWindow w)
    {
        w.Click("systemToolStripMenuItem");
        var sys = w.Get<SystemConfigPanel>("Sys");
        Assert.True(w.Get<Panel>("p_Central").Controls.Contains(sys));
        sys.audio.Checked = true;
        return sys;
    }

    /// <summary>System panel, Users tab, Add User, then the login panel filled and OK.</summary>
    static void AddUser(MainWindow w, string name, string password)
    {
        var sys = OpenSystem(w);
        sys.DayTabControl.SelectedTab = Field<TabPage>(sys, "tabPage6");
        sys.button27.PerformClick();
        w.SignIn(name, password);
    }

    static string[] Decoded(string file)
    {
        // password.txt is stored encoded, so each line goes through the decoder. As the assertions
        // show, the decoded lines alternate between user name and password.
        return File.ReadAllLines(PathOf(file)).Select(Processdata.processdata.decoder).ToArray();
    }

    [Fact]
    public void ActivityLogKeepsSignInsAndSignOuts()
    {
        using (var w = Open())
        {
            PassFuc.setpassword("clerk", "pw1", 1);
            w.Click("signInToolStripMenuItem");
            w.Click("signInToolStripMenuItem");
            w.SignIn("clerk", "wrong");
            w.SignIn("clerk", "pw1");

            // Each entry: time, message, blank line. The start-up's own notes come first.
            string[] log = history.Get(lotto_views.gettime("date")).Split('\n').Where((l, i) => i % 3 == 1).ToArray();
            Assert.Equal(new[] { "master signed in", "master signed out", "clerk signed in" }, log.Skip(log.Length - 3));
        }
    }

    [Fact]
    public void PackHistoryShowsThatPacksEvents()
    {
        using (var w = Open(A1, B1))
        {
            // One Box tile per pack activated in Open, so A1 and B1 give two.
            var tiles = w.Get<FlowLayoutPanel>("p_shiftview").Controls.OfType<Box>().ToList();
            Assert.Equal(2, tiles.Count);
            DataTable shown = null;
            string title = null;
            // The handler is registered before the tile's menu is opened and History is clicked.
            // It captures the form's title and grid data, then closes the form.
            Dialogs.Answer<Form>(f =>
            {
                title = f.Text;
                shown = (DataTable)f.Controls.OfType<DataGridView>().Single().DataSource;
                f.Close();
            });
            Box b1 = tiles.Single(t => t.l_pack.Text == "111111");
            // A right-click on the tile's name opens its menu.
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(b1.l_name, new object[] { Message.Create(b1.l_name.Handle, 0x7B, b1.l_name.Handle, IntPtr.Zero) });
            b1.history.PerformClick();

            Assert.Equal("Pack History 200-111111", title);
            // Rows come newest first: the activation, then the inventory entry. Both carry the
            // signed-in user, and the first row's position matches the tile.
            Assert.Equal(new[] { "Activated", "Enter Inventory" }, shown.Rows.Cast<DataRow>().Select(r => r["Type"].ToString()));
            Assert.Equal(new[] { "master", "master" }, shown.Rows.Cast<DataRow>().Select(r => r["User"].ToString()));
            Assert.Equal(DateTime.Now.ToString("MM/dd/yyyy"), shown.Rows[0]["Date"].ToString());
            Assert.Equal(b1.l_pos.Text, shown.Rows[0]["Position"].ToString());
        }
    }

    [Fact]
    public void HelpShowsEachEntryAndAboutItsText()
    {
        using (var w = Open())
        {
            var titles = new System.Collections.Generic.List<string>();
            string body = null;
            Dialogs.Answer<Helpmenu>(h =>
            {
                var list = Field<ListBox>(h, "listBox1");
                titles.AddRange(list.Items.Cast<string>());
                // Selecting an entry fills richTextBox1 at once, so its text is read before the
                // dialog closes.
                list.SelectedItem = "End a shift";
                body = Field<RichTextBox>(h, "richTextBox1").Text;
                h.Close();
            });
            w.Click("howToToolStripMenuItem");
            Assert.Equal(new[] { "Start a shift", "End a shift", "Receive packs", "Reports" }, titles);
            Assert.StartsWith("Press \"End Shift\" (key w)", body);

            string about = null;
            Dialogs.Answer<about>(a => { about = Field<Label>(a, "label1").Text; a.Close(); });
            w.Click("eMailToolStripMenuItem");
            Assert.StartsWith("Lottery ticket inventory, shift and day reports.", about);
            Assert.EndsWith("info@support.example", about);
        }
    }

    [Fact]
    public void ResetScreenCancelsTheShiftViewButKeepsItsScan()
    {
        using (var w = Open(A1, B1))
        {
            Assert.Equal(2, w.Get<FlowLayoutPanel>("p_shiftview").Controls.OfType<Box>().Count());
            w.Click("resetToolStripMenuItem");
            Assert.Equal("Function Cancelled", w.Status);
            Assert.Empty(w.Get<FlowLayoutPanel>("p_shiftview").Controls.OfType<Box>());
            Assert.Equal(0, w.Get<int>("start"));
            Assert.Equal("New Shift", w.Get<Button>("button4").Text);
            // start.txt is checked by line count only. The file written by the two activations in
            // Open is expected to remain after the reset.
            Assert.Equal(12, File.ReadAllLines(PathOf("start.txt")).Length);
        }
    }

    /// <summary>Run in a child process by ExitWritesProgramClosedAndEndsTheProgram.</summary>
    public static void ExitChild()
    {
        // This static method runs in a fresh process where no AppJobTests instance is made, so the
        // data folder is created here.
        Directory.CreateDirectory(Root);
        var w = new MainWindow();
        w.Configs[36] = "True";
        PassFuc.setpassword("master", "pw", 2);
        w.SignIn("master", "pw");
        w.Click("exitToolStripMenuItem");
    }

    [Fact]
    public void ExitWritesProgramClosedAndEndsTheProgram()
    {
        // Exit ends the process (Environment.Exit), so it runs in a child process.
        var start = new ProcessStartInfo("csharp", "-r:Tests.dll -e \"AppJobTests.ExitChild();\"")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
        };
        start.EnvironmentVariables["MONO_PATH"] = start.WorkingDirectory;
        using (Process child = Process.Start(start))
        {
            Assert.True(child.WaitForExit(60000));
            // The child must finish within 60 seconds and end with exit code 1.
            Assert.Equal(1, child.ExitCode);
        }
        // Entries are split on blank lines. The text ends in a blank line, so the last element is
        // empty and the exit entry is the one before it.
        string[] log = history.Get(lotto_views.gettime("date")).Split(new[] { "\n\n" }, StringSplitOptions.None);
        Assert.EndsWith("\nmaster \nProgram Closed", log[log.Length - 2]);
    }

    [Fact]
    public void SystemPanelNeedsMasterAndSavesIntoTheMainWindow()
    {
        using (var w = Open())
        {
            var sys = OpenSystem(w);
            Assert.False(w.Get<Panel>("panel5").Visible);
            Assert.False(w.Get<RichTextBox>("richTextBox1").Enabled);
            // Ticket Type → Get Default, offline: the settings stay and the user is told.
            string packLength = w.Configs[14];
            sys.DayTabControl.SelectedTab = Field<TabPage>(sys, "tabPage4");
            Field<Button>(sys, "button28").PerformClick();
            Assert.StartsWith("Ticket type settings are not set correctly", Dialogs.Messages.Last());
            Field<TextBox>(sys, "LName").Text = "Corner Store";
            sys.button1.PerformClick();

            Assert.Equal("CORNER STORE", File.ReadAllLines(PathOf("config.txt"))[6]);
            Assert.Equal("CORNER STORE", w.Configs[6]);
            Assert.Equal(packLength, w.Configs[14]);
            Assert.False(w.Get<Panel>("p_Central").Controls.Contains(sys));
            // Saving removes the panel and turns panel5 and richTextBox1 back on; both were off
            // while it was shown.
            Assert.True(w.Get<Panel>("panel5").Visible && w.Get<RichTextBox>("richTextBox1").Enabled);

            // Another user: the menu is off and the handler refuses.
            PassFuc.setpassword("clerk", "pw1", 1);
            w.Click("signInToolStripMenuItem");
            w.Click("signInToolStripMenuItem");
            w.SignIn("clerk", "pw1");
            Assert.False(w.Get<ToolStripMenuItem>("systemToolStripMenuItem").Enabled);
            // The handler is called directly because the menu item is disabled; this checks that
            // the handler itself refuses a user other than master.
            w.Call("System_Click", null, EventArgs.Empty);
            Assert.Equal("Must sign in with master key", w.Status);
            Assert.False(w.Get<Panel>("p_Central").Controls.Contains(sys));
        }
    }

    [Fact]
    public void AddUserFromSystemPanelRefusesReservedNames()
    {
        using (var w = Open())
        {
            // Both "Master" and "override" are refused with the same message, so the check does
            // not depend on letter case.
            foreach (string reserved in new[] { "Master", "override" })
            {
                AddUser(w, reserved, "x");
                Assert.Equal("CANNOT ADD different master name and password", w.Status);
            }
            AddUser(w, "Alice", "pw2");
            Assert.Equal("Password for alice has been created", w.Status);
            Assert.Null(w.Find<LoginPanel>());
            // "Alice" is stored as "alice", after master's entry, and the login panel is gone.
            Assert.Equal(new[] { "master", "pw", "alice", "pw2" }, Decoded("password.txt"));

            w.Click("signInToolStripMenuItem");
            w.Click("signInToolStripMenuItem");
            w.SignIn("alice", "pw2");
            Assert.Equal("alice", w.Get<string>("_user"));
        }
    }

    [Fact]
    public void SignInGivesUpdateInventoryOnlyWithThatRight()
    {
        using (var w = Open())
        {
            PassFuc.setpassword("clerk", "pw1", 1);
            PassFuc.setpassword("helper", "pw2", 1);
            // A right is granted per user by name. Master has Update Inventory enabled; helper,
            // holding only "Edit boxes", loses it and gets Edit Box. For clerk it is the other way
            // round.
            Password.SaveStatic("clerk", "Update Inventory");
            Password.SaveStatic("helper", "Edit boxes");
            Assert.True(w.Get<Button>("updateinventory").Enabled);

            w.Click("signInToolStripMenuItem");
            w.Click("signInToolStripMenuItem");
            w.SignIn("helper", "pw2");
            Assert.False(w.Get<Button>("updateinventory").Enabled);
            Assert.True(w.Get<ToolStripMenuItem>("editBoxToolStripMenuItem").Enabled);

            w.Click("signInToolStripMenuItem");
            w.Click("signInToolStripMenuItem");
            w.SignIn("clerk", "pw1");
            Assert.True(w.Get<Button>("updateinventory").Enabled);
            Assert.False(w.Get<ToolStripMenuItem>("editBoxToolStripMenuItem").Enabled);
        }
    }

    [Fact]
    public void InventoryAndFactoryResetRunFromTheSystemPanel()
    {
        using (var w = Open(A1))
        {
            var sys = OpenSystem(w);
            sys.textBox1.Text = "pw";
            // Reset with the master password removes only the packs that were never activated. A1
            // stays in Inventory.txt as its game and pack lines, and the Inactive button shows 0.
            sys.Reset.Checked = true;
            sys.button1.PerformClick();
            Assert.Equal("Inventory is now empty!", w.Status);
            Assert.Equal(new[] { "123", "456789" }, File.ReadAllLines(PathOf("Inventory.txt")));
            Assert.Equal("Inactive\n0", w.Get<Button>("button12").Text);

            sys = OpenSystem(w);
            sys.textBox1.Text = "pw";
            // Reset2 empties the four data files and the TicketTracker table. A new shift 1 is
            // then started for master, and password.txt keeps the master user.
            sys.Reset2.Checked = true;
            sys.button1.PerformClick();
            foreach (string file in new[] { "Inventory.txt", "start.txt", "backup.txt", "count.txt" })
                Assert.Equal("", File.ReadAllText(PathOf(file)));
            Assert.Equal(0, new SqlConnection("TicketData2").Sql_datagrid("Select * From TicketTracker").Rows.Count);
            // A new shift is started on the emptied data; the users stay.
            Assert.Equal(1, w.Get<int>("start"));
            Assert.Equal("Current Shift : 1\nmaster", w.Get<Button>("button9").Text);
            Assert.Equal(new[] { "master", "pw" }, Decoded("password.txt"));
        }
    }
}
