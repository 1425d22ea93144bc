using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GUI;
using Xunit;

/// <summary>
/// The shift jobs of the main window: receive packs, start a shift, activate packs into boxes,
/// scan the closing numbers, make the shift report; manual entry, sign-out and resuming a shift.
/// </summary>
public class ShiftJobTests : DataFolder
{
    const string Z = "0000000000";

    /// <summary>Two games in the catalogue, written as Database.txt records and loaded as start-up does.</summary>
    static void Catalogue()
    {
        Directory.CreateDirectory(Root);
        File.WriteAllLines(PathOf("Database.txt"), new[] {
            "123", "Lucky 7.......", "5", "0.05", "300",
            "456", "Gold Rush.....", "2", "0.05", "300" });
        Lotto_Data.LoadData();
    }

    static MainWindow Master()
    {
        var w = new MainWindow();
        PassFuc.setpassword("master", "pw", 2);
        w.SignIn("master", "pw");
        return w;
    }

    /// <summary>A setting changed as the configuration panel does it: config.txt, then reloadconfig.</summary>
    static void Config(MainWindow w, int index, bool on)
    {
        string[] lines = File.ReadAllLines(PathOf("config.txt"));
        lines[index] = on.ToString();
        File.WriteAllLines(PathOf("config.txt"), lines);
        w.Call("reloadconfig");
    }

    /// <summary>Packs 123-456789 and 456-111111 received, then a shift started (key q, or the shift button).</summary>
    static MainWindow OpenShift(bool boxes)
    {
        Catalogue();
        var w = Master();
        w.Key('s');
        w.Scan("123456789000" + Z);
        w.Scan("456111111000" + Z);
        Config(w, 23, boxes);
        if (boxes) w.Key('q'); else w.Click("button4");
        return w;
    }

    static void Box(string number) => Dialogs.Answer<Boxsort>(b => { b.BOX.Text = number; b.AcceptButton.PerformClick(); });

    static int Tiles(MainWindow w) => w.Get<FlowLayoutPanel>("p_shiftview").Controls.OfType<Box>().Count();

    static string Listing(MainWindow w) => w.Get<RichTextBox>("richTextBox2").Text;

    static System.Data.DataRow Row(int id) => new SqlConnection("Reports").Sql_datagrid("SELECT * FROM Reports WHERE Rp_Id = " + id).Rows[0];
    static string Report(int id) { var r = Row(id); return r["Rp_Type"] + "|" + r["Rp_ScratchSale"] + "|" + r["Rp_Actual"]; }
    static string Online(int id) { var r = Row(id); return r["Rp_OnlineSale"] + "|" + r["Rp_OnlineCash"] + "|" + r["Rp_ScratchCash"]; }

    [Fact]
    public void InventoryScansReceivePacksOfTwoGamesAndSkipUnknownOrShortBarcodes()
    {
        Catalogue();
        using (var w = Master())
        {
            w.Click("updateinventory");
            w.Scan("123456789000" + Z);
            w.Scan("123456790000" + Z);
            w.Scan("456111111000" + Z);
            Assert.Equal("3", w.Count);
            Assert.StartsWith("Scanning...Updating Inventory\n packs scanned so far = 3", w.Status);
            Assert.Equal("Inactive\n3", w.Get<Button>("button12").Text);
            Assert.Equal(new[] { "123", "456789", "123", "456790", "456", "111111" }, File.ReadAllLines(PathOf("Inventory.txt")));

            // One digit short: the watchdog asks for the scan again.
            w.Scan("456111112000" + Z.Substring(1));
            Assert.Equal("Ready!", w.Status);
            // A game that is not in the catalogue opens the new-game entry instead of stocking it.
            w.Scan("789000001000" + Z);
            Assert.Contains("789-000001\nThis Ticket is not in the database", Dialogs.Messages.Last());
            Assert.NotNull(w.Find<NewPackEntry>());
            Assert.Equal("3", w.Count);
            Assert.Equal(6, File.ReadAllLines(PathOf("Inventory.txt")).Length);
        }
    }

    /// <param name="secondBox">"1": both packs in box 1, so the report merges their box cell.</param>
    [Theory]
    [InlineData("2")]
    [InlineData("1")]
    public void ShiftActivatesIntoBoxesClosesAndReportsTheSale(string secondBox)
    {
        using (var w = OpenShift(true))
        {
            // The first shift resumes the empty saved one.
            Assert.Equal("NO DATA IN FILE", w.Status);
            Assert.Equal("Shift in Progress", w.Get<Button>("button4").Text);
            Box("1");
            w.Scan("123456789000" + Z);
            Box(secondBox);
            w.Scan("456111111010" + Z);
            Assert.Equal(1, BoxClass.getbox("123456789"));
            Assert.Equal(int.Parse(secondBox), BoxClass.getbox("456111111"));
            Assert.Equal(2, Tiles(w));
            Assert.Equal("Today\n2", w.Get<Button>("button13").Text);
            w.Scan("456111111010" + Z);
            Assert.StartsWith("THIS NUMBER HAS BEEN SCANNED\n$2 Gold Rush", w.Status);
            w.Key('a');
            Assert.Equal("Activated Packs", w.Status);
            // A new pack is opened at its first ticket, whatever ticket was scanned.
            Assert.Matches(@"\n" + secondBox + @"\s+Gold Rush\.+\s+456-111111\s+0\n", Listing(w));

            w.Click("button2");
            Assert.Equal("Get Report", w.Get<Button>("button2").Text);
            w.Scan("123456789010" + Z);
            w.Scan("456111111025" + Z);
            w.Scan("123456789012" + Z);
            Assert.StartsWith("THIS NUMBER HAS BEEN SCANNED", w.Status);
            Assert.EndsWith("TICKET CHANGED to 012", w.Status);
            Assert.Equal("2", w.Count);

            Dialogs.Answer<Scancheck>(s => s.button1.PerformClick());
            w.Click("button2");
            // 12 tickets of $5 and 25 of $2.
            Assert.Equal("Total Sale = $ 110", w.Status);
            Assert.Equal("Start new shift", w.Get<Button>("button2").Text);
            Assert.Equal("Shift Report", w.Get<Button>("button4").Text);
            Assert.StartsWith("%PDF", File.ReadAllText(PathOf("PDF/viewer.pdf")));
            Assert.Equal("Shift|110|0", Report(1));
            Assert.Equal("1", File.ReadAllText(PathOf("count.txt")).Trim());

            // The next shift opens at the last closing numbers; the first report ended the guide,
            // so the drop amount is asked now, and the online sales too.
            w.Click("button2");
            Assert.StartsWith("Scanning...New Shift", w.Status);
            Assert.Equal(0, Tiles(w));
            w.Scan("123456789012" + Z);
            w.Scan("456111111025" + Z);
            Assert.Equal(2, Tiles(w));
            w.Key('w');
            w.Scan("123456789020" + Z);
            w.Scan("456111111030" + Z);
            // With typed confirmation the counts must match: no activations, 28 of 30 boxes empty.
            Config(w, 72, true);
            Dialogs.Answer<Scancheck>(s => { s.txt_active.Text = "1"; s.txt_slots.Text = "28"; s.button1.PerformClick(); });
            w.Key('e');
            Assert.StartsWith("You are missing tickets", w.Status);
            Assert.Equal(1, new SqlConnection("Reports").Sql_datagrid("SELECT Rp_Id FROM Reports").Rows.Count);
            Config(w, 0, true);
            Config(w, 4, true);
            Dialogs.Answer<Scancheck>(s => { s.txt_active.Text = "0"; s.txt_slots.Text = "28"; s.button1.PerformClick(); });
            Dialogs.Answer<onlinegames>(o => { o.onlinesale.Text = "40"; o.onlinecash.Text = "30"; o.scratchoffcash.Text = "20"; o.AcceptButton.PerformClick(); });
            Dialogs.Answer<ActualLottoTotal>(d => { d.txt_amount.Text = "85"; d.AcceptButton.PerformClick(); });
            w.Key('e');
            Assert.Equal("Total Sale = $ 50", w.Status);
            Assert.Equal("Shift|50|85", Report(2));
            Assert.Equal("40|30|20", Online(2));
    }
    }

    [Fact]
    public void ShiftWithoutBoxesIsResumedAfterSignOutAndRestart()
    {
        var w = OpenShift(false);
        bool asked = false;
        Dialogs.Answer<Boxsort>(b => asked = true);
        w.Scan("123456789000" + Z);
        w.Scan("456111111000" + Z);
        Assert.False(asked);
        Assert.Equal(2, Tiles(w));
        Assert.Equal(new[] { "123", "456789", "0" }, File.ReadAllLines(PathOf("start.txt")).Take(3));

        w.Click("signInToolStripMenuItem");
        Assert.EndsWith("logged out", w.Status);
        Assert.Equal(0, w.Get<int>("grant"));
        Assert.Equal("Sign in", w.Get<ToolStripMenuItem>("signInToolStripMenuItem").Text);
        w.Key('q');
        Assert.Equal("MUST SIGN IN TO BEGIN!", w.Status);
        w.Click("signInToolStripMenuItem");
        w.SignIn("master", "pw");
        Assert.Equal("Scanning...New Shift", w.Status);
        Assert.Equal(2, Tiles(w));
        w.Dispose();

        using (w = new MainWindow())
        {
            w.SignIn("master", "pw");
            Assert.Equal(2, Tiles(w));
            w.Key('w');
            Assert.Equal("Get Report", w.Get<Button>("button2").Text);
            // No closing numbers scanned: no report.
            w.Key('e');
            Assert.Equal("Must Scan End Shift Tickets", w.Status);
            w.Click("startShiftToolStripMenuItem");
            Assert.Equal("Scanning...New Shift", w.Status);
            Assert.Equal("End Shift", w.Get<Button>("button2").Text);
            Assert.Equal(2, Tiles(w));
        }
    }

    /// <summary>Key m, the panel's fields, its OK button; then waits until the scan box has been taken.</summary>
    static void Manual(MainWindow w, string game, string pack, string position)
    {
        w.Key('m');
        ManualBarcodePanel panel = w.Find<ManualBarcodePanel>();
        panel.barcode.Text = game;
        panel.Packnumber.Text = pack;
        panel.Position.Text = position;
        ((Button)typeof(ManualBarcodePanel).GetField("btn_ok", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel)).PerformClick();
        Dialogs.Pump(() => w.Get<RichTextBox>("richTextBox1").Text.Length == 0, 20);
        MainWindow.Pump();
    }

    [Fact]
    public void ManualEntryTakesStockedPacksAndRefusesUnknownGamesAndPacks()
    {
        using (var w = OpenShift(false))
        {
            Manual(w, "999", "000001", "5");
            Assert.Equal("Wrong Barcode Entry", w.Status);
            Manual(w, "123", "999999", "5");
            Assert.Equal("This barcode is not in Inventory", w.Status);
            Manual(w, "123", "456789", "5");
            Manual(w, "456", "111111", "");
            Assert.Equal(2, Tiles(w));
            Assert.Null(w.Find<ManualBarcodePanel>());

            w.Key('w');
            Manual(w, "123", "456789", "12");
            Manual(w, "456", "111111", "7");
            Assert.Equal("2", w.Count);
            Assert.Equal(new[] { "123", "456789", "12" }, File.ReadAllLines(PathOf("end.txt")).Take(3));
            Assert.Equal(new[] { "456", "111111", "7" }, File.ReadAllLines(PathOf("end.txt")).Skip(6).Take(3));
        }
    }

    [Fact]
    public void ManualEntryWithTheDEBarcodeLayoutReadsItsPosition()
    {
        using (var w = OpenShift(false))
        {
            ConfigValue.Set_ConfigValue(41, "DE");
            w.Call("reloadconfig");
            w.Scan("123456789000" + Z);
            w.Scan("456111111000" + Z);
            w.Key('w');
            // A typed entry has no character between pack and position.
            Manual(w, "123", "456789", "12");
            Assert.Equal(new[] { "123", "456789", "12" }, File.ReadAllLines(PathOf("end.txt")).Take(3));
        }
    }

    [Fact]
    public void APackFirstScannedAtTheEndIsCountedFromTheStartPosition()
    {
        using (var w = OpenShift(false))
        {
            // Tickets are numbered from 1.
            ConfigValue.Set_ConfigValue(40, "1");
            w.Call("reloadconfig");
            w.Scan("123456789001" + Z);
            w.Key('w');
            // 456-111111 was not opened at the start: tickets 1 to 10 are sold.
            w.Scan("456111111011" + Z);
            Dialogs.Answer<Scancheck>(s => s.button1.PerformClick());
            w.Key('e');
            Dialogs.Pump(() => w.Status.StartsWith("Total Sale"), 60);
            // 123-456789 sold out (60 x $5), 10 x $2.
            Assert.Equal("Total Sale = $ 320", w.Status);
        }
    }
}
