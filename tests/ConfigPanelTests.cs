/*
 * Drives the system configuration panel through its own controls and checks the files it leaves in
 * the data folder. The base class empties that folder before and after each test. Open puts a new
 * panel into the shared host form and loads it. Field reaches its private controls by name, and
 * PerformClick stands in for the user. Most tests call FirstRun first so that later loads read a
 * full config.txt, and the results are read back both from the files and through the ConfigValue
 * readers.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GUI;
using Xunit;

/// <summary>
/// The system configuration panel (job 31) and its users list (job 32), driven through the panel's
/// own controls while it is shown in a plain window, as the main window hosts it.
/// </summary>
public class ConfigPanelTests : DataFolder
{
    /// <summary>
    /// One host form per test, reused by every Open; Dispose releases it before the base class
    /// deletes the folder.
    /// </summary>
    readonly Form host = new Form();

    public ConfigPanelTests()
    {
        // Clears the recorded messages and queued answers and sets MessageAnswer back to Yes, so
        // nothing carries over from an earlier test; the first call also starts the timer that
        // answers modal dialogs.
        Dialogs.Reset();
        // The base constructor deleted Root, so it is created again here so that tests can write
        // seed files before any program code runs.
        Directory.CreateDirectory(Root);
    }

    public override void Dispose()
    {
        host.Dispose();
        base.Dispose();
    }

    /// <summary>Opens the panel the way System_Click does: shown, then LoadConfigs.</summary>
    SystemConfigPanel Open()
    {
        // Removes the panel of an earlier Open, so the second Open in a test hosts, loads and
        // exposes only the new panel.
        host.Controls.Clear();
        var panel = new SystemConfigPanel { Dock = DockStyle.Fill };
        host.Controls.Add(panel);
        host.Show();
        panel.LoadConfigs();
        return panel;
    }

    static T Field<T>(SystemConfigPanel panel, string name)
    {
        // Reads an instance field, public or not, by its declared name; an unknown name makes
        // GetField return null, and the test then fails on GetValue.
        return (T)typeof(SystemConfigPanel).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(panel);
    }

    /// <summary>What reloadconfig does when config.txt is short: a throw-away panel loads and stores.</summary>
    static void FirstRun()
    {
        // This panel is never shown or hosted; it only runs the load then store cycle that writes
        // the default files.
        var reset = new SystemConfigPanel();
        reset.LoadConfigs();
        reset.StoreConfigs();
        reset.Dispose();
    }

    static void WritePasswords(params string[] lines)
    {
        // Every line, name and password alike, is encoded on its own, so the file holds
        // name/password pairs in the same form the program writes.
        File.WriteAllLines(PathOf("password.txt"), lines.Select(Processdata.processdata.encoder));
    }

    [Fact]
    public void FirstRunWritesTheDefaultConfigAndItsCopy()
    {
        FirstRun();

        string[] lines = File.ReadAllLines(PathOf("config.txt"));
        // The config is read by index, so the default file must have exactly 92 lines; the later
        // indexes depend on this.
        Assert.Equal(92, lines.Length);
        Assert.Equal(lines, File.ReadAllLines(PathOf("Temp_config.txt")));
        Assert.Equal("True", lines[2]);
        Assert.Equal("True", lines[16]);
        Assert.Equal("Email Address", lines[19]);
        Assert.Equal("False", lines[44]);
        Assert.Equal("22", lines[48]);
        Assert.Equal("22", lines[74]);
        Assert.Equal("1:2:3:5:10:15:20", lines[76]);
        Assert.Equal("300", lines[77]);
        // The online-sales reset time is HHmm, as StoreConfigs stores it and onlineentry reads it.
        Assert.Matches("^[0-9]{4}$", lines[88]);
        Assert.Equal("0.50", lines[90]);
        Assert.Equal("False", lines[91]);
        // The readers the rest of the program uses see the same defaults.
        Assert.Equal(6, ConfigValue.Get_PackSize());
        Assert.Equal(30, ConfigValue.Get_SlotCount());
        Assert.Equal("0.05", ConfigValue.Get_ProfitRate());
        Assert.False(ConfigValue.Get_Agreement());
    }

    [Fact]
    public void SettingStoredWithOkComesBackFromConfigFile()
    {
        FirstRun();
        var panel = Open();
        bool ok = false;
        // Click_OK is raised by the OK button (button1), so the flag shows that the click got as
        // far as the panel's handler.
        panel.Click_OK += (s, e) => ok = true;

        Field<CheckBox>(panel, "profit").Checked = true;
        Field<TextBox>(panel, "LName").Text = "Corner Store";
        Field<NumericUpDown>(panel, "slotcount").Value = 45;
        Field<TextBox>(panel, "txt_password1").Text = "mailpw";
        panel.ch_shareTicdata.Checked = true;
        panel.button1.PerformClick();

        Assert.True(ok);
        Assert.Equal(92, File.ReadAllLines(PathOf("config.txt")).Length);
        Assert.True(ConfigValue.Get_ShowProfit());
        // The name typed as Corner Store is expected back in upper case.
        Assert.Equal("CORNER STORE", ConfigValue.Get_Address(1));
        Assert.Equal(45, ConfigValue.Get_SlotCount());
        Assert.Equal("mailpw", ConfigValue.Get_PriPass());
        Assert.NotEqual("mailpw", File.ReadAllLines(PathOf("config.txt"))[84]);
        Assert.True(ConfigValue.Shared());

        // A second Open reloads from config.txt, so these checks prove the values made the round
        // trip through the file.
        panel = Open();
        Assert.True(Field<CheckBox>(panel, "profit").Checked);
        Assert.Equal("CORNER STORE", Field<TextBox>(panel, "LName").Text);
        Assert.Equal("45", Field<NumericUpDown>(panel, "slotcount").Text);
        Assert.Equal("mailpw", Field<TextBox>(panel, "txt_password1").Text);
        Assert.True(panel.ch_shareTicdata.Checked);
    }

    [Fact]
    public void EmptiedConfigIsRestoredFromItsCopy()
    {
        FirstRun();
        var panel = Open();
        Field<TextBox>(panel, "LName").Text = "Corner Store";
        panel.button1.PerformClick();
        // Only the main file is emptied; loading is expected to restore it, 92 lines and the
        // stored name included, from Temp_config.txt.
        File.WriteAllText(PathOf("config.txt"), "");

        panel = Open();
        Assert.Equal("CORNER STORE", Field<TextBox>(panel, "LName").Text);
        Assert.Equal(92, File.ReadAllLines(PathOf("config.txt")).Length);
    }

    [Fact]
    public void UserListShowsAndDeletesOnlyThatNameAndPassword()
    {
        // carol's password is the same text as the name being deleted.
        WritePasswords("master", "9999", "carol", "alice", "alice", "1111", "bob", "2222");
        // The pairs are master/9999, carol/alice, alice/1111 and bob/2222; only names are listed
        // and master is left out, so carol's password alice doesn't add an entry.
        var panel = Open();
        var users = Field<ListBox>(panel, "passwords");
        Assert.Equal(new[] { "carol", "alice", "bob" }, users.Items.Cast<string>());

        // The user buttons are used with the users tab selected, as a user would have it.
        panel.DayTabControl.SelectedTab = Field<TabPage>(panel, "tabPage6");
        users.SelectedItem = "alice";
        // button3 shows the selected user's password in a message box; the box is answered and its
        // text is recorded.
        Field<Button>(panel, "button3").PerformClick();
        // Distinct: one box can be seen twice before it closes.
        Assert.Equal(new[] { "1111" }, Dialogs.Messages.Distinct());
        // button4 removes the pair alice/1111 only; carol's password line alice stays.
        Field<Button>(panel, "button4").PerformClick();

        string[] left = { "master", "9999", "carol", "alice", "bob", "2222" };
        string[] lines = File.ReadAllLines(PathOf("password.txt"));
        // The lines left in the file must decode to the remaining pairs and must also still be in
        // their encoded form.
        Assert.Equal(left, lines.Select(Processdata.processdata.decoder));
        Assert.Equal(left.Select(Processdata.processdata.encoder), lines);
        Assert.Equal(new[] { "carol", "bob" }, users.Items.Cast<string>());
    }

    [Fact]
    public void ResetsAreEnabledOnlyByTheMasterPassword()
    {
        // No master user: no text enables them, not even an empty one.
        var panel = Open();
        // With no master pair, typing and then clearing the box must not enable either reset, not
        // even for an empty text.
        panel.textBox1.Text = "x";
        panel.textBox1.Text = "";
        Assert.False(panel.Reset.Enabled || panel.Reset2.Enabled);

        WritePasswords("alice", "1111", "master", "9999");
        panel = Open();
        Assert.False(panel.Reset.Enabled || panel.Reset2.Enabled);
        // Another user's password doesn't enable the resets; only the exact master password does,
        // and any longer text disables them again.
        panel.textBox1.Text = "1111";
        Assert.False(panel.Reset.Enabled || panel.Reset2.Enabled);
        panel.textBox1.Text = "9999";
        Assert.True(panel.Reset.Enabled && panel.Reset2.Enabled);
        panel.textBox1.Text = "99991";
        Assert.False(panel.Reset.Enabled || panel.Reset2.Enabled);
    }

    [Fact]
    public void InventoryResetKeepsOnlyThePacksOfTheOpenShift()
    {
        // A one-game catalogue, loaded so that the inventory reset can look up game 123.
        File.WriteAllLines(PathOf("Database.txt"), new[] { "123", "LUCKY.........", "5", "0.05", "300" });
        Lotto_Data.LoadData();
        // Two packs of game 123 are in stock, and start.txt lists only 456789 as the open shift's
        // pack.
        File.WriteAllLines(PathOf("Inventory.txt"), new[] { "123", "456789", "123", "000111" });
        string[] start = { "123", "456789", "5", "LUCKY", "-", "-" };
        File.WriteAllLines(PathOf("start.txt"), start);
        WritePasswords("master", "9999");
        var panel = Open();
        // What SysConfigPanal does for this box after OK.
        panel.Click_OK += (s, e) =>
        {
            if (panel.Reset.Checked)
            {
                panel.Reset.Checked = false;
                panel.textBox1.Text = String.Empty;
                lotto_fuc.ResetInventory();
            }
        };
        panel.DayTabControl.SelectedTab = panel.tabPage5;
        panel.textBox1.Text = "9999";

        // A No to the confirmation makes the panel undo the check, so OK leaves the four inventory
        // lines untouched.
        Dialogs.MessageAnswer = DialogResult.No;
        panel.Reset.Checked = true;
        Assert.False(panel.Reset.Checked);
        panel.button1.PerformClick();
        Assert.Equal(4, File.ReadAllLines(PathOf("Inventory.txt")).Length);

        // A Yes keeps the box checked, so OK runs the reset: only the open shift's pack stays, and
        // start.txt is unchanged.
        Dialogs.MessageAnswer = DialogResult.Yes;
        panel.Reset.Checked = true;
        Assert.True(panel.Reset.Checked);
        panel.button1.PerformClick();

        Assert.Equal(new[] { "123", "456789" }, File.ReadAllLines(PathOf("Inventory.txt")));
        Assert.Equal(start, File.ReadAllLines(PathOf("start.txt")));
        // The handler cleared the password text, which disables the reset box again.
        Assert.False(panel.Reset.Enabled);
    }
}
