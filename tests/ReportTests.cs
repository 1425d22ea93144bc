using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using cliext;
using cliext.impl;
using GUI;
using Xunit;

/// <summary>
/// Reports (jobs 10, 11, 14, 15, 16): a shift is closed and the day reported the way the report
/// worker of the main window does it, then the report is read back as the PDF, the Excel sheet
/// and the e-mail the program makes of it.
/// </summary>
public class ReportTests : DataFolder
{

    public ReportTests()
    {
        Dialogs.Reset();
        FileManager.CreateTables();
        File.WriteAllLines(FilePath.Get("Database.txt"), new[] {
            "123", "Lucky 7.......", "5", "0.05", "300",
            "321", "Bingo.........", "2", "0.05", "100",
            "456", "Gold Rush.....", "10", "0.06", "200",
            "789", "Cash Ball.....", "1", "0.05", "150" });
        Lotto_Data.LoadData();
        // Profit, drop and store address shown; store name and address on lines 6-8; no boxes,
        // no vending machine, counting forward from 0; e-mail account and server.
        string[] config = Enumerable.Repeat("False", 92).ToArray();
        config[3] = config[4] = config[5] = "True";
        config[6] = "Corner Mart";
        config[7] = "12 Main Street";
        config[8] = "Springfield";
        config[17] = "30";
        config[19] = "owner@store.example";
        config[31] = "";
        config[40] = "0";
        config[84] = "";
        config[87] = "127.0.0.1";
        File.WriteAllLines(FilePath.Get("config.txt"), config);
    }

    static ticket Pack(string game, string pack, int position)
    {
        string w = "";
        return new ticket(game, pack, position, Lotto_Data.getdata(game, w, w, 1, 0),
            Convert.ToInt32(Lotto_Data.getdata(game, w, w, 2, 0)), Convert.ToDouble(Lotto_Data.getdata(game, w, w, 7, 0)));
    }

    static TicketCollection Tickets(params ticket[] tickets)
    {
        TicketCollection list = new TicketCollection();
        foreach (ticket t in tickets) list.insert_n(list._Mysize, 1, t);
        return list;
    }

    /// <summary>
    /// The report worker (Form1.CalculateInternals) for a full end (trep 0) or a day close
    /// (trep 1): the same lotto_calc steps in the same order, then the report panel shows the
    /// stored report. Returns the sale and the panel.
    /// </summary>
    static int RunReport(TicketList Ticket, TicketList Ticket2, int trep, out ShowData panel)
    {
        TicketList Ticket3 = new TicketCollection(), Ticket4 = new TicketCollection(), Ticket5 = new TicketCollection(),
            Ticket6 = new TicketCollection(), Ticket7 = new TicketCollection(), soldpks = new TicketCollection();
        soldpks.assign(lotto_fuc.retrieve2(FilePath.Get("sold.txt")));
        string deadbeg = null;
        Ticket = lotto_fuc.deletebadtickets(Ticket);
        Ticket2 = lotto_fuc.deletebadtickets(Ticket2);
        if (trep != 1)
        {
            lotto_fuc.storeticket(Ticket2, FilePath.Get("end.txt"));
            deadbeg = lotto_fuc.CheckForBadStartingNumbers(Ticket, Ticket2, "clerk", false);
        }
        lotto_calc.re_evaluate_soldTicket();
        Ticket = lotto_calc.StartShiftActivation(Ticket, Ticket2, trep, false, 0);
        lotto_calc.calculate9(Ticket, Ticket5, Ticket7, Ticket2, Ticket4, lotto_calc.GetDiscontinueFilePath(trep), trep, false, false, 0);
        lotto_calc.calculate5(Ticket, Ticket2, Ticket3, Ticket4, 0, 0, Ticket._Mysize, Ticket2._Mysize, 0, 0, false, true, false, null, null, 0);
        lotto_fuc.currentshiftstore(true);
        int total = lotto_calc.RunDailyClose(0, Ticket2, Ticket5, Ticket6, Ticket, Ticket3, 0, 0, trep, "True", "True", "True",
            "Corner Mart", "12 Main Street", "Springfield", "False", "clerk", "", deadbeg, false, 0, 0, soldpks, Ticket4,
            false, false, false, deadbeg, 0, false);
        panel = new ShowData();
        panel.ShowReport(true, 0);
        return total;
    }

    /// <summary>
    /// First shift of the day. The last shift closed A, B, D and E; this one opens with them plus
    /// C, activated in this shift. A sells 7 x $5, B 5 x $10, C 4 x $5; D ($2) is discontinued at
    /// 15 after 5 sold; E ($1) sells its last 10 tickets and is not scanned at the end (sold out);
    /// F is taken out of the inventory. Sales $125, profit $6.75, $120 dropped.
    /// </summary>
    static ShowData CloseFirstShift()
    {
        lotto_Inventory.packs(lotto_fuc.convert(Tickets(Pack("123", "456789", 0), Pack("456", "000111", 0), Pack("321", "555555", 0),
            Pack("789", "222333", 0), Pack("123", "777777", 0), Pack("456", "999999", 0))), 1);
        lotto_fuc.storeticket(Tickets(Pack("123", "456789", 5), Pack("456", "000111", 3), Pack("321", "555555", 10), Pack("789", "222333", 140)), FilePath.Get("end2.txt"));
        TicketCollection start = Tickets(Pack("123", "456789", 5), Pack("456", "000111", 3), Pack("321", "555555", 10), Pack("789", "222333", 140), Pack("123", "777777", 0));
        lotto_fuc.storeticket(start, FilePath.Get("start.txt"));
        lotto_fuc.storeticket(Tickets(Pack("321", "555555", 15)), FilePath.Get("dis.txt"));
        lotto_fuc.RemovePack("321", "555555");
        lotto_fuc.storeticket(Tickets(Pack("456", "999999", 0)), FilePath.Get("removed.txt"));
        lotto_fuc.storeticket(Tickets(Pack("456", "999999", 0)), FilePath.Get("tremoved.txt"));
        lotto_fuc.RemovePack("456", "999999");
        Dialogs.Answer<ActualLottoTotal>(d => { d.txt_amount.Text = "120"; d.DialogResult = DialogResult.OK; });
        ShowData panel;
        Assert.Equal(125, RunReport(start, Tickets(Pack("123", "456789", 12), Pack("456", "000111", 8), Pack("123", "777777", 4)), 0, out panel));
        return panel;
    }

    /// <summary>The PDF's text, laid out, with every run of white space made one space.</summary>
    static string PdfText(string file)
    {
        using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return Regex.Replace(text, @"\s+", " ");
        }
    }

    /// <summary>
    /// The text of the one job that <paramref name="print"/> sends to the private CUPS server of
    /// tests/printer.sh, whose printer writes each job into the "out" folder beside its socket
    /// (CUPS_SERVER).
    /// </summary>
    static string PrintedText(Action print)
    {
        string printed = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("CUPS_SERVER")), "out");
        string[] before = Directory.GetFiles(printed);
        print();
        string[] jobs = null;
        for (int i = 0; i < 600 && (jobs = Directory.GetFiles(printed).Except(before).ToArray()).Length == 0; i++) Thread.Sleep(100);
        string pdf = Path.Combine(Root, "printed.pdf");
        Process.Start(new ProcessStartInfo("ps2pdf", "\"" + jobs.Single() + "\" \"" + pdf + "\"") { UseShellExecute = false }).WaitForExit();
        return PdfText(pdf);
    }

    /// <summary>Shows a panel in a window (once) and clicks one of its buttons.</summary>
    static void Click(Control panel, string button)
    {
        if (panel.Parent == null)
        {
            Form host = new Form { Size = new System.Drawing.Size(1000, 700) };
            panel.Dock = DockStyle.Fill;
            host.Controls.Add(panel);
            host.Show();
        }
        ((Button)panel.Controls.Find(button, true)[0]).PerformClick();
    }

    static string Viewer { get { return Path.Combine(Root, "PDF", "viewer.pdf"); } }

    [Fact]
    public void ShiftReportPdfHoldsHeaderTotalsAndEverySection()
    {
        CloseFirstShift();

        string pdf = PdfText(Viewer);
        Assert.Contains("Shift Report Corner Mart 12 Main Street", pdf);
        Assert.Contains("Springfield User ID: clerk", pdf);
        Assert.Contains("1 123-456789 Lucky 7....... 5 12 5 35 2 456-000111 Gold Rush..... 3 8 10 50 3 123-777777 Lucky 7....... 0 4 5 20 "
            + "4 321-555555 Bingo......... 10 15 2 10 5 789-222333 Cash Ball..... 140 150 1 10 ", pdf);
        Assert.Contains("Total $125.00 Cashes $0.00 Online $0.00 Online Cashes $0.00 Total Sales $125.00 Total Cashes $0.00 "
            + "Total Drop $125.00 Actual Drop $120.00 Over/Short $-5.00 Scratch Profit $6.75", pdf);
        Assert.Contains("Opening Count 5 Ending Count 3 Activations 1 Sold 1 Discontinued 1 Removed 1 Back Inventory 0 Total Inventory 3 Active Value $640.00", pdf);
        Assert.Matches(@"Activations # Time Pack Number Price Name 3 \d+:\d\d [AP]M 123-777777 5 Lucky 7....... ", pdf);
        Assert.Contains("Sold # Pack Number Price Name 5 789-222333 1 Cash Ball..... ", pdf);
        Assert.Contains("Discontinued # Pack Number Price Name 4 321-555555 2 Bingo......... ", pdf);
        Assert.Contains("Removed Packs Pack Number Price Name 456-999999 10 Gold Rush..... ", pdf);
    }

    /// <summary>
    /// Second shift (opens where the first closed: A sells 8 x $5, B nothing, C 6 x $5; $70
    /// dropped), then the day is closed as Form1.dayReport starts it: opening = first.txt plus
    /// today's activations, closing = end2.txt. The day sells $195.
    /// </summary>
    static ShowData CloseDay()
    {
        CloseFirstShift();
        TicketCollection start = lotto_fuc.retrieve(FilePath.Get("end2.txt"));
        lotto_fuc.storeticket(start, FilePath.Get("start.txt"));
        Dialogs.Answer<ActualLottoTotal>(d => { d.txt_amount.Text = "70"; d.DialogResult = DialogResult.OK; });
        ShowData panel;
        Assert.Equal(70, RunReport(start, Tickets(Pack("123", "456789", 20), Pack("456", "000111", 8), Pack("123", "777777", 10)), 0, out panel));

        TicketCollection first = lotto_fuc.retrieve(FilePath.Get("first.txt"));
        foreach (ticket t in lotto_fuc.retrieve(FilePath.Get("tactive.txt")))
            if (!lotto_fuc.same(first, t.barcode + t.packnumber)) first.insert_n(first._Mysize, 1, t);
        Assert.Equal(195, RunReport(first, lotto_fuc.retrieve(FilePath.Get("end2.txt")), 1, out panel));
        return panel;
    }

    [Fact]
    public void DayReportAddsUpTheShiftsOfTheDay()
    {
        CloseDay();

        string pdf = PdfText(Viewer);
        Assert.Contains("Day Report Corner Mart 12 Main Street", pdf);
        Assert.Contains("1 123-456789 Lucky 7....... 5 20 5 75 2 456-000111 Gold Rush..... 3 8 10 50 3 123-777777 Lucky 7....... 0 10 5 50 "
            + "4 321-555555 Bingo......... 10 15 2 10 5 789-222333 Cash Ball..... 140 150 1 10 ", pdf);
        Assert.Contains("Total $195.00 ", pdf);
        Assert.Contains("Total Drop $195.00 Actual Drop $190.00 Over/Short $-5.00 Scratch Profit $10.25", pdf);
        Assert.Contains("Opening Count 5 Ending Count 3 Activations 1 Sold 1 Discontinued 1 Removed 1 ", pdf);
        Assert.Matches(@"Activations # Time Pack Number Price Name 3 \d+:\d\d [AP]M 123-777777 5 Lucky 7....... ", pdf);
        Assert.Contains("Sold # Pack Number Price Name 5 789-222333 1 Cash Ball..... ", pdf);
        Assert.Contains("Discontinued # Pack Number Price Name 4 321-555555 2 Bingo......... ", pdf);
        Assert.Contains("Removed Packs Pack Number Price Name 456-999999 10 Gold Rush..... ", pdf);
        // The day report and the two shifts it adds up are tied to its id.
        System.Data.DataRow[] reports = Reports.Get_TableView().Rows.Cast<System.Data.DataRow>().ToArray();
        Assert.Equal(new[] { "Shift", "Shift", "Day" }, reports.Select(r => r["Type"].ToString()));
        Assert.All(reports, r => Assert.Equal("3", r["rpid"].ToString()));
    }

    [Fact]
    public void ReportManagerShowsDaySalesAndActivationsOverDates()
    {
        CloseDay();
        ReportManager manager = new ReportManager();
        manager.Load_Manger();

        manager.tabControl1.SelectedTab = manager.tabPage9;
        Click(manager, "btn_sales");
        string today = DateTime.Today.ToString("MM/dd/yyyy");
        Assert.Contains("Report Corner Mart 12 Main Street", PdfText(Viewer));
        Assert.Contains(today + " to " + today + " Date Time Type", PdfText(Viewer));
        Assert.Matches(@" \d{4}-\d\d-\d\d \d+:\d\d [AP]M Day 195 0 0 0 10.25 Totals 195.00 0.00 0.00 0.00 10.25 "
            + "Day Reports 1 Total Sales 195.00 Total Cashes 0.00 Scratch Profit \\$10.25 ", PdfText(Viewer));

        // Each activation once, though the day report lists the day's activations again.
        manager.tabControl1.SelectedTab = manager.tabPage8;
        Click(manager, "btn_activations");
        Assert.Matches(@"^ Activations Corner Mart .* Date Box Pack Number Name Price Value \d{4}-\d\d-\d\d 3 123-777777 Lucky 7....... 5 300 "
            + "Activations: 1 EFT Amount : 285.00 ", PdfText(Viewer));
    }

    [Fact]
    public void ExcelExportHoldsTheReport()
    {
        CloseFirstShift();
        ReportManager manager = new ReportManager();
        manager.Load_Manger();
        Click(manager, "btn_excel");

        string csv = File.ReadAllText(Directory.GetFiles(Path.Combine(Root, "Excel"), "Book*.csv").Single()).Replace("\r\n", "\n");
        Assert.StartsWith(",Corner Mart,", csv);
        Assert.Contains("\n,12 Main Street,", csv);
        Assert.Contains("\n,Springfield,", csv);
        Assert.Contains("\n,User ID: clerk,", csv);
        Assert.Contains("\n,,Shift Report,", csv);
        Assert.Contains("\n,Report,,,,,,,\n,#,Pack Number,Name,Open,Close,Price,Total,Type\n,1,123-456789,Lucky 7.......,5,12,5,35,0\n"
            + ",2,456-000111,Gold Rush.....,3,8,10,50,0\n,3,123-777777,Lucky 7.......,0,4,5,20,1\n,4,321-555555,Bingo.........,10,15,2,10,7\n"
            + ",5,789-222333,Cash Ball.....,140,150,1,10,2\n,Opening Count,,5,,Total,,$125.0,\n,Ending Count,,3,,Cashes,,$0.0,\n", csv);
        Assert.Contains("\n,Discontinued,,1,,Total Sales,,$125.0,\n,Removed,,1,,Total Cashes,,$0.0,\n,Back Inventory,,0,,Total Drop,,$125.0,\n", csv);
        Assert.Contains("\n,Active Value,,640,,Over/Short,,-5,\n,,,,,Scratch Profit,,$6.75,\n,Activations,", csv);
        Assert.Matches(@"\n,Activations,,,,,,,\n,#,Time,Pack Number,Price,Name,,,\n,3,\d+:\d\d [AP]M,123-777777,5,Lucky 7.......,,,\n", csv);
        Assert.Contains("\n,Sold,,,,,,,\n,#,Pack Number,Price,Name,,,,\n,5,789-222333,1,Cash Ball.....,,,,\n", csv);
        Assert.Contains("\n,Discontinued,,,,,,,\n,#,Pack Number,Price,Name,,,,\n,4,321-555555,2,Bingo.........,,,,\n", csv);
        Assert.Contains("\n,Removed Packs,,,,,,,\n,Pack Number,Price,Name,,,,,\n,456-999999,10,Gold Rush.....,,,,,\n", csv);
    }

    /// <summary>The local mail server of tests/servers.sh (localhost:26, the fallback server of the resources), emptied.</summary>
    static string Inbox()
    {
        string inbox = Path.Combine(ServerJobTests.Servers, "mail", "new");
        foreach (string f in Directory.GetFiles(inbox)) File.Delete(f);
        return inbox;
    }

    [Fact]
    public void EmailedReportArrivesWithThePdfAttached()
    {
        string inbox = Inbox();
        ShowData panel = CloseFirstShift();
        Dialogs.Answer<SendEmail>(d => { d.value = 2; d.DialogResult = DialogResult.OK; });
        Click(panel, "btn_email");

        Assert.Equal("Email sent succuessfully", Dialogs.Messages.Last());
        // Fallback account of the resources, to the primary address of config.txt line 19.
        string message = File.ReadAllText(Directory.GetFiles(inbox).Single());
        Assert.Contains("From: reports@localhost\n", message);
        Assert.Contains("To: owner@store.example\n", message);
        Assert.Contains("Subject: LT System report for Corner Mart\n", message);
        Assert.Contains("Corner Mart\n12 Main Street\nSpringfield\n", message);
        Match pdf = Regex.Match(message, @"content-disposition: attachment; filename=(\d{4}-\d\d-\d\d-\d{5}\.pdf)\n\n([A-Za-z0-9+/=\n]+)\n\n");
        Assert.True(pdf.Success);
        string file = Path.Combine(Root, "mailed.pdf");
        File.WriteAllBytes(file, Convert.FromBase64String(pdf.Groups[2].Value.Replace("\n", "")));
        Assert.Contains("Shift Report Corner Mart", PdfText(file));
        Assert.Contains("Total $125.00 ", PdfText(file));
        Assert.True(File.Exists(Path.Combine(Root, "PDF", pdf.Groups[1].Value)));
    }

    [Fact]
    public void EmailSetupIsSavedAndAFailedSendIsReported()
    {
        ShowData panel = CloseFirstShift();
        ServerJobTests.Run("stop smtp");
        try
        {
            ConfigValue.Set_PriEmail("");
            Dialogs.Answer<EmailSetup>(d => { d.txt_email.Text = "boss@store.example"; d.txt_password.Text = "secret"; d.txt_smtp.Text = "127.0.0.1"; d.DialogResult = DialogResult.OK; });
            Dialogs.Answer<SendEmail>(d => { d.value = 2; d.DialogResult = DialogResult.OK; });
            Click(panel, "btn_email");

            // The account is kept (password encoded) and the send is tried again: config.txt's server,
            // then the fallback server; neither answers here.
            Assert.Equal("boss@store.example", ConfigValue.Get_PriEmail());
            Assert.Equal("secret", ConfigValue.Get_PriPass());
            Assert.NotEqual("secret", File.ReadAllLines(FilePath.Get("config.txt"))[84]);
            Assert.Equal("127.0.0.1", ConfigValue.Get_smtpserver());
            Assert.Equal("Email Address is not set!", Dialogs.Messages[0]);
            Assert.Matches(@"\nAttempt 2:.*\nReport emailing failed!$", Dialogs.Messages.Last());
            Assert.Equal(2, Dialogs.Messages.Count);
        }
        finally { ServerJobTests.Run("start smtp"); }
    }

    /// <summary>
    /// Print2 (the print without a dialog) sends the report to the default printer.
    /// </summary>
    [Fact]
    public void ReportIsPrintedOnTheDefaultPrinter()
    {
        CloseFirstShift();
        ReportView view = new ReportView();
        view.LoadView(Convert.ToInt32(Reports.GetLastRow()), 1);
        string text = PrintedText(view.Print2);
        Assert.Contains("Shift Report Corner Mart 12 Main Street", text);
        Assert.Contains("User ID: clerk", text);
        Assert.Contains("1 123-456789 Lucky 7....... 5 12 5 35 2 456-000111 Gold Rush..... 3 8 10 50 ", text);
        Assert.Contains("Total $125.00 ", text);
        Assert.Contains("Actual Drop $120.00 Over/Short $-5.00 ", text);
        Assert.Contains("Removed Packs Pack Number Price Name 456-999999 10 Gold Rush..... ", text);
    }

    /// <summary>Every control inside c, at any depth.</summary>
    static Control[] All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();

    [Fact]
    public void RemovedCountsEveryPackRemovedInTheShift()
    {
        CloseFirstShift();
        // A second pack taken out in the same shift, stored as the report worker stores removed.txt.
        int rpid = Convert.ToInt32(Reports.GetLastRow());
        lotto_fuc.RemovedStored(Tickets(Pack("789", "444444", 0)));
        Removed.AssignReport(rpid);
        new ReportView().LoadView(rpid, 1);

        string pdf = PdfText(Viewer);
        Assert.Contains(" Removed 2 Back Inventory", pdf);
        Assert.Contains("Removed Packs Pack Number Price Name 456-999999 10 Gold Rush..... 789-444444 1 Cash Ball..... ", pdf);
        ReportManager manager = new ReportManager();
        manager.Load_Manger();
        Click(manager, "btn_excel");
        Assert.Contains("\n,Removed,,2,,", File.ReadAllText(Directory.GetFiles(Path.Combine(Root, "Excel"), "Book*.csv").Single()).Replace("\r\n", "\n"));
    }

    /// <summary>
    /// A viewer still holds viewer.pdf open (as Reader does with the report it shows), so the new
    /// report is written to viewer1.pdf: that file is the one shown.
    /// </summary>
    [Fact]
    public void ReportWrittenBesideTheOpenViewerPdfIsTheOneShown()
    {
        CloseFirstShift();
        string viewer1 = Path.Combine(Root, "PDF", "viewer1.pdf");
        using (new FileStream(Viewer, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            ReportView view = new ReportView();
            view.LoadView(Convert.ToInt32(Reports.GetLastRow()), 1);
            Assert.EndsWith("viewer1.pdf", ((AxAcroPDFLib.AxAcroPDF)view.Controls.Find("axAcroPDF1", true)[0]).src);
            Assert.Contains("Shift Report Corner Mart", PdfText(viewer1));

            ReportManager manager = new ReportManager();
            manager.Load_Manger();
            manager.tabControl1.SelectedTab = manager.tabPage9;
            File.Delete(viewer1);
            Click(manager, "btn_sales");
            Assert.EndsWith("viewer1.pdf", ((AxAcroPDFLib.AxAcroPDF)manager.Controls.Find("axAcroPDF1", true)[0]).src);
            Assert.Contains("Day Reports 0 ", PdfText(viewer1));
        }
    }

    /// <summary>
    /// Print asks with the print dialog; the pages chosen there are the ones printed: page 2 of the
    /// inventory list carries neither the store's address (page 1) nor the count (last page).
    /// </summary>
    [Fact]
    public void PrintDialogPrintsThePagesChosenInIt()
    {
        DataGridView grid = new DataGridView { AllowUserToAddRows = false };
        foreach (string column in new[] { "Id", "Date", "Box", "Pack Number", "Name", "Price" }) grid.Columns.Add(column, column);
        for (int i = 1; i <= 150; i++) grid.Rows.Add(i, "2024-01-02", i, "123-R" + i.ToString("000"), "Lucky 7.......", 5);
        ReportView view = new ReportView();
        view.LoadView(grid, "01/01/2024", "01/31/2024", "150");
        Assert.Contains("Count: 150", PdfText(Viewer));

        Dialogs.Answer<Form>(f =>
        {
            All(f).OfType<RadioButton>().Single(r => r.Text == "Pa&ges").Checked = true;
            foreach (TextBox page in All(f).OfType<TextBox>()) page.Text = "2";
            ((Button)f.AcceptButton).PerformClick();
        });
        string text = PrintedText(view.Print);
        Assert.Contains("123-R", text);
        Assert.DoesNotContain("Corner Mart", text);
        Assert.DoesNotContain("Count:", text);
    }

    [Fact]
    public void SheetTakesTheRowsOfAFilteredViewAndCentresEachValueInItsOwnCell()
    {
        System.Data.DataTable games = new System.Data.DataTable();
        games.Columns.Add("Game");
        games.Columns.Add("Price");
        games.Rows.Add("Lucky 7", "5");
        games.Rows.Add("Gold Rush", "10");
        System.Data.DataView view = new System.Data.DataView(games) { RowFilter = "Price = '10'" };
        CreateExcel excel = new CreateExcel();
        Assert.Equal(4, TableConverter.Get_dgv_Data(excel, view, 1, "Games", 1, 1, 0));
        TableConverter.Get_dgv_DataByCol(excel, view, 4, "Games", 1, 1, 0);

        string csv = File.ReadAllText(Directory.GetFiles(Path.Combine(Root, "Excel"), "Book*.csv").Single()).Replace("\r\n", "\n");
        Assert.StartsWith(",Games,,\n,Game,Price,\n,Gold Rush,10,\n", csv);
        Assert.Contains("\n,Game,,Gold Rush\n,Price,,10\n", csv);
        Assert.Contains("\nD5:D5 align ", csv);
        Assert.Contains("\nD6:D6 align ", csv);
    }

    [Fact]
    public void ListViewTableKeepsEachCellUnderItsOwnColumn()
    {
        ListView list = new ListView();
        foreach (string column in new[] { "#", "Time", "Pack", "Price" }) list.Columns.Add(column);
        list.Items.Add(new ListViewItem(new[] { "1", "10:05", "123-456789", "5" }));

        System.Data.DataTable table = TableConverter.ListViewToDatatable(list, list.Columns.Count, 0, 3, new System.Collections.Generic.List<string> { "3" });
        Assert.Equal(new[] { "Time", "Pack" }, table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(new object[] { "10:05", "123-456789" }, table.Rows[0].ItemArray);
    }
}
