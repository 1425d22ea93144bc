/*
 * Exercises the database classes against the Reports file and the per-pack ticket files under the
 * test data folder. Each test creates its table, writes rows through the instance and static save
 * paths, then reads them back through Get_TableView and compares columns in insertion order. The
 * decimal-comma tests run those steps under a German culture, so fractional amounts must come back
 * unchanged even where 1.5 is written 1,5. Two tests cover upkeep: upgrading an Activation table
 * whose pack numbers are integers, and deleting the Reports file when its contents are damaged but
 * not when a query is malformed.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

public class SqlLayerTests : DataFolder
{
    [Fact]
    public void ActivationRowsAreSavedCountedReadAndDeleted()
    {
        // The table must exist before saving; Exist on the still-empty table answers false rather
        // than failing.
        Activation.CreateTable();
        Assert.False(Activation.Exist(123, "456789"));
        // Save_StaticGETID returns the new row id as a string, so the first two saves yield "1"
        // and "2".
        string id1 = Activation.Save_StaticGETID(123, "456789", "2026-12-01", "10:00");
        string id2 = Activation.Save_StaticGETID(124, "000111", "2026-12-01", "10:05");
        Assert.Equal("1", id1);
        Assert.Equal("2", id2);
        Assert.True(Activation.Exist(123, "456789"));
        // Saving an activation writes into the Reports database file, which the test expects in
        // the data folder.
        Assert.True(File.Exists(PathOf("Reports")));

        var table = Activation.Get_TableView();
        Assert.Equal(2, table.Rows.Count);
        // The pack number is kept as text: "000111" keeps its leading zeros instead of becoming
        // 111.
        Assert.Equal("000111", table.Rows[1]["packnumber"].ToString());

        // Delete takes the row id, so id 1 removes pack 123-456789 and leaves only the 124 row.
        Activation.Delete(1);
        Assert.False(Activation.Exist(123, "456789"));
        Assert.Equal(1, Activation.Get_TableView().Rows.Count);
    }

    [Fact]
    public void RemovedPackIdIsZeroUntilTheTableExists()
    {
        // A failed insert comes back as "0", never as an id.
        Assert.Equal("0", Removed.Save_StaticGETID("123", "456789", "Lucky", 5, 300));
        // Once the table exists, ids start at 1 and rise by one per saved pack.
        Removed.CreateTable();
        Assert.Equal("1", Removed.Save_StaticGETID("123", "456789", "Lucky", 5, 300));
        Assert.Equal("2", Removed.Save_StaticGETID("124", "000111", "Gold", 10, 300));
        Assert.Equal(2, Removed.Get_TableView().Rows.Count);
    }

    [Fact]
    public void TicketTrackerKeepsOneDatabasePerPack()
    {
        TicketTracker.CreateTable();
        // The named overload makes a separate database for one pack, here game 123 with pack
        // 456789, stored as Tickets/123456789.
        TicketTracker.CreateTable("123456789");
        TicketTracker.SaveStatic("123", "456789", "master", "2026-12-01", "10:00", 5, 3, "Activated", "123456789");
        TicketTracker.SaveStatic("123", "456789", "master", "2026-12-02", "11:00", 12, 3, "Sold", "123456789");
        Assert.True(File.Exists(Path.Combine(Root, "Tickets", "123456789")));

        var history = TicketTracker.Get_TableView("123", "456789");
        Assert.Equal(2, history.Rows.Count);
        // The view lists the later entry first: the Sold row saved on the second day is row 0.
        Assert.Equal("Sold", history.Rows[0]["Type"].ToString());
        // A date saved as 2026-12-01 is shown in month/day/year form.
        Assert.Equal("12/01/2026", history.Rows[1]["Date"].ToString());
        // Another pack has its own file, with its own rows.
        TicketTracker.CreateTable("123000111");
        TicketTracker.SaveStatic("123", "000111", "master", "2026-12-03", "09:00", 0, 4, "Activated", "123000111");
        // Reading by game and pack returns only that pack's rows, so the new file holds one row
        // while the first still holds two.
        Assert.Equal(1, TicketTracker.Get_TableView("123", "000111").Rows.Count);
        Assert.Equal(2, TicketTracker.Get_TableView("123", "456789").Rows.Count);
    }

    [Fact]
    public void ActivationUpgradeOfIntegerPackNumbersKeepsTheReportIds()
    {
        Dialogs.Reset();
        SqlConnection reports = new SqlConnection("Reports");
        // Builds the older layout by hand, with Active_packnumber as an INT column, and stores one
        // row with report id 7.
        reports.Sql_command("CREATE TABLE Activation(Active_Id INTEGER,Active_packid INT NOT NULL,Active_packnumber INT NOT NULL," +
            "Active_Rid INT NULL,Active_Date TEXT NOT NULL,Active_Time TEXT NULL,PRIMARY KEY (Active_Id))");
        reports.Sql_command("INSERT INTO Activation(Active_packid,Active_packnumber,Active_Rid,Active_Date,Active_Time) Values(123,456789,7,'2026-12-01','10:00')");
        Activation.CreateTable();
        // After CreateTable and ErrorDelete the row must survive: the pack number comes back as
        // the text "456789" and the report id stays 7.
        Activation.ErrorDelete();
        DataTable table = Activation.Get_TableView();
        Assert.Equal(1, table.Rows.Count);
        Assert.Equal("456789", table.Rows[0]["packnumber"].ToString());
        Assert.Equal("7", table.Rows[0]["Rid"].ToString());
    }

    [Fact]
    public void OnlyACorruptDatabaseFileIsDeleted()
    {
        Dialogs.Reset();
        Activation.CreateTable();
        Activation.SaveStatic(123, "456789", "2026-12-01", "10:00");
        // A malformed expression is a fault of the query, not of the file.
        Assert.Equal(0, new SqlConnection("Reports").Sql_datagrid("Select json('{')").Rows.Count);
        Assert.Equal(1, Activation.Get_TableView().Rows.Count);

        byte[] data = File.ReadAllBytes(PathOf("Reports"));
        // Code page 28591 maps each byte to one character, so the string index of "CREATE TABLE"
        // is also its byte offset; changing that byte damages the schema text inside the file.
        data[Encoding.GetEncoding(28591).GetString(data).IndexOf("CREATE TABLE")] = (byte)'X';
        File.WriteAllBytes(PathOf("Reports"), data);
        // Reading the damaged file returns an empty table and removes the file.
        Assert.Equal(0, Activation.Get_TableView().Rows.Count);
        Assert.False(File.Exists(PathOf("Reports")));
    }

    [Fact]
    public void UsersAreKeptWithoutTheirPasswordAndDeletedById()
    {
        Dialogs.Reset();
        Users.CreateTable();
        Users.SaveStatic("clerk", "pw1");
        string id = Users.Save_StaticGETID("boss", "pw2");
        DataTable table = Users.Get_TableView();
        // Rows come back in save order, whether saved through SaveStatic or Save_StaticGETID.
        Assert.Equal(new[] { "clerk", "boss" }, table.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));
        // The stored password column must not hold the password as it was given.
        Assert.NotEqual("pw2", table.Rows[1]["Pass"].ToString());
        Users.Delete(Convert.ToInt32(id));
        Assert.Equal("clerk", Users.Get_TableView().Rows.Cast<DataRow>().Single()["Name"].ToString());
    }

    [Fact]
    public void RightsAreUpdatedAndDeletedByTheirSavedId()
    {
        Dialogs.Reset();
        Password.CreateTable();
        Password.SaveStatic("clerk", "Edit boxes");
        string id = Password.Save_StaticGETID("helper", "Edit boxes");
        // Update writes over the row with the given id, changing helper's right from Edit boxes to
        // Update Inventory.
        new Password(Convert.ToInt32(id), "helper", "Update Inventory").Update();
        Assert.True(Password.Exist("helper", "Update Inventory"));
        Password.Delete(Convert.ToInt32(id));
        Assert.False(Password.Exist("helper", "Update Inventory"));
        // Deleting by helper's id leaves clerk's row untouched.
        Assert.True(Password.Exist("clerk", "Edit boxes"));
    }

    /// <summary>Runs the steps under a culture that writes 1.5 as 1,5 (message boxes answered).</summary>
    static void UnderDecimalComma(Action steps)
    {
        Dialogs.Reset();
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // Under de-DE the decimal separator is a comma, so any amount formatted with the current
        // culture would be written as 0,25.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try { steps(); }
        finally { Thread.CurrentThread.CurrentCulture = culture; }
    }

    static double[] Column(DataTable table, string name)
    {
        // Converts each cell of one column, in row order, so tests can compare it with an array of
        // expected doubles.
        return table.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[name])).ToArray();
    }

    [Fact]
    public void DepartmentFractionsAreStoredUnderADecimalComma()
    {
        UnderDecimalComma(() =>
        {
            Department.CreateTable();
            new Department(0, "Deli", 0.25, 0.07, true).Save();
            string id = new Department(0, "Bakery", 0.3, 0.05, false).Save_GETID();
            Department.SaveStatic("Snacks", 0.35, 0.06, true);
            Department.Save_StaticGETID("Drinks", 0.4, 0.08, false);
            // Updating by the id from Save_GETID changes only the second row: Bakery's margin 0.3
            // becomes 0.45 and its tax 0.05 becomes 0.09.
            new Department(Convert.ToInt32(id), "Bakery", 0.45, 0.09, false).Update();
            DataTable table = Department.Get_TableView();
            Assert.Equal(new[] { 0.25, 0.45, 0.35, 0.4 }, Column(table, "Margin"));
            Assert.Equal(new[] { 0.07, 0.09, 0.06, 0.08 }, Column(table, "Tax"));
        });
    }

    [Fact]
    public void CatalogueRatesAreStoredUnderADecimalComma()
    {
        UnderDecimalComma(() =>
        {
            TicketDatabase.CreateTable();
            new TicketDatabase(0, 123, 5, "Lucky 7", 300, 0.05).Save();
            string id = new TicketDatabase(0, 456, 10, "Gold Rush", 200, 0.06).Save_GETID();
            TicketDatabase.SaveStatic(789, 1, "Cash Ball", 150, 0.055);
            TicketDatabase.Save_StaticGETID(321, 2, "Bingo", 100, 0.065);
            // The update replaces Gold Rush's rate 0.06 with 0.075; the other three rows keep
            // their saved rates.
            new TicketDatabase(Convert.ToInt32(id), 456, 10, "Gold Rush", 200, 0.075).Update();
            Assert.Equal(new[] { 0.05, 0.075, 0.055, 0.065 }, Column(TicketDatabase.Get_TableView(), "rate"));

            Game.CreateTable();
            Game.SaveStatic("123", 5, "Lucky 7", 300, 0.05, 1);
            Game.Save_StaticGETID("456", 10, "Gold Rush", 200, 0.06, 1);
            // Game stores its rate in the trate column, read back as 0.05 and 0.06.
            Assert.Equal(new[] { 0.05, 0.06 }, Column(Game.Get_TableView(), "trate"));
        });
    }

    [Fact]
    public void FuelReadingsAreStoredUnderADecimalComma()
    {
        UnderDecimalComma(() =>
        {
            Fuelread.CreateTable();
            new Fuelread(0, 1, 0, 1, 10.5, 3.25, "2026-12-01", "10:00").Save();
            string id = new Fuelread(0, 2, 0, 1, 20.5, 3.35, "2026-12-01", "10:05").Save_GETID();
            Fuelread.SaveStatic(3, 0, 1, 30.5, 3.45, "2026-12-01", "10:10");
            Fuelread.Save_StaticGETID(4, 0, 1, 40.5, 3.55, "2026-12-01", "10:15");
            // Reading 2 is rewritten: volume 20.5 becomes 25.75 and price 3.35 becomes 3.65.
            new Fuelread(Convert.ToInt32(id), 2, 0, 1, 25.75, 3.65, "2026-12-01", "10:05").Update();
            DataTable table = Fuelread.Get_TableView();
            Assert.Equal(new[] { 10.5, 25.75, 30.5, 40.5 }, Column(table, "Volume"));
            Assert.Equal(new[] { 3.25, 3.65, 3.45, 3.55 }, Column(table, "Price"));
        });
    }

    [Fact]
    public void ReportStatsAreStoredUnderADecimalComma()
    {
        UnderDecimalComma(() =>
        {
            ReportStats.CreateTable();
            new ReportStats(0, 0, 1, 2, 10.5, 0, "", 3, 20.25).Save();
            string id = new ReportStats(0, 0, 1, 2, 11.5, 0, "", 3, 21.25).Save_GETID();
            ReportStats.SaveStatic(1, 2, 12.5, 0, "", 3, 22.25);
            ReportStats.Save_StaticGETID(1, 2, 13.5, 0, "", 3, 23.25);
            // The update of the second row turns activevalue 11.5 into 14.75 and fixedTotal 21.25
            // into 24.75.
            new ReportStats(Convert.ToInt32(id), 1, 1, 2, 14.75, 0, "", 3, 24.75).Update();
            DataTable table = ReportStats.Get_TableView();
            Assert.Equal(new[] { 10.5, 14.75, 12.5, 13.5 }, Column(table, "activevalue"));
            Assert.Equal(new[] { 20.25, 24.75, 22.25, 23.25 }, Column(table, "fixedTotal"));
        });
    }

    [Fact]
    public void ReportAmountsAreStoredAndFixedUnderADecimalComma()
    {
        UnderDecimalComma(() =>
        {
            Reports.CreateTable();
            new Reports(0, "2026-12-01", "10:00", "master", "Shift", 10.5, 20.5, 1.25, 2.25, 1.5, "", 0, 0, 30.5).Save();
            string id = new Reports(0, "2026-12-01", "11:00", "master", "Shift", 11.5, 21.5, 1.25, 2.25, 1.5, "", 0, 0, 31.5).Save_GETID();
            Reports.SaveStatic("2026-12-01", "12:00", "master", "Shift", 12.5, 22.5, 1.25, 2.25, 1.5, "", 32.5);
            string day = Reports.Save_StaticGETID("2026-12-01", "13:00", "master", "Day", 13.5, 23.5, 1.25, 2.25, 1.5, "", 33.5);
            new Reports(Convert.ToInt32(id), "2026-12-01", "11:00", "master", "Shift", 14.5, 24.5, 3.75, 4.75, 2.5, "", 0, 0, 34.5).Update();
            // Re_UpdateReport changes only the Day row: its scratch sale goes from 23.5 to 25.5
            // and its profit from 1.5 to 3.5, while its online figures stay as saved.
            FixReport.Re_UpdateReport(25.5, 3.5, Convert.ToInt32(day));
            DataTable table = Reports.Get_TableView();
            Assert.Equal(new[] { 10.5, 14.5, 12.5, 13.5 }, Column(table, "OnlineSale"));
            Assert.Equal(new[] { 20.5, 24.5, 22.5, 25.5 }, Column(table, "ScratchSale"));
            Assert.Equal(new[] { 1.25, 3.75, 1.25, 1.25 }, Column(table, "OnlineCash"));
            Assert.Equal(new[] { 2.25, 4.75, 2.25, 2.25 }, Column(table, "ScratchCash"));
            Assert.Equal(new[] { 1.5, 2.5, 1.5, 3.5 }, Column(table, "Profit"));
        });
    }

    [Fact]
    public void ReportRowsAreStoredUnderADecimalComma()
    {
        UnderDecimalComma(() =>
        {
            Reportdata.CreateTable();
            new Reportdata(0, 0, 1, 123, "456789", "Lucky 7", 5.5, 0, 2, 11.5, 0, 300, 0.05).Save();
            string id = new Reportdata(0, 0, 2, 456, "000111", "Gold Rush", 10.5, 0, 2, 21.5, 0, 200, 0.06).Save_GETID();
            Reportdata.SaveStatic(3, 789, "222333", "Cash Ball", 1.5, 0, 2, 3.5, 150, 0.05, 0);
            Reportdata.Save_StaticGETID(4, 321, "333444", "Bingo", 2.5, 0, 2, 5.5, 100, 0.05, 0);
            // resetText starts a fresh batch, CreateInsertText queues the Ruby row, and the
            // parameterless SaveStatic writes it as the fifth row.
            Reportdata.resetText();
            Reportdata.CreateInsertText(5, 654, "444555", "Ruby", 3.5, 0, 2, 7.5, 150, 0.05, 0);
            Reportdata.SaveStatic();
            // Gold Rush is updated by id: price 10.5 becomes 10.25 and total 21.5 becomes 20.75.
            new Reportdata(Convert.ToInt32(id), 0, 2, 456, "000111", "Gold Rush", 10.25, 0, 2, 20.75, 0, 200, 0.06).Update();
            DataTable table = Reportdata.Get_TableView();
            Assert.Equal(new[] { 5.5, 10.25, 1.5, 2.5, 3.5 }, Column(table, "Price"));
            Assert.Equal(new[] { 11.5, 20.75, 3.5, 5.5, 7.5 }, Column(table, "Total"));
        });
    }

    [Fact]
    public void VendorInvoicesAreStoredAndListedUnderADecimalComma()
    {
        UnderDecimalComma(() =>
        {
            VendorInvoice.CreateTable();
            new VendorInvoice(0, 1, "A1", 10.5, "Cash", "", "master", 0).Save();
            string id = new VendorInvoice(0, 1, "A2", 20.5, "Check", "1001", "master", 0).Save_GETID();
            VendorInvoice.SaveStatic(1, "A3", 30.5, "Cash", "", "master", 0);
            VendorInvoice.Save_StaticGETID(1, "A4", 40.5, "Cash", "", "master", 0);
            // The update changes both the total, 20.5 to 25.75, and the check number, 1001 to
            // 1002, of the second invoice.
            new VendorInvoice(Convert.ToInt32(id), 1, "A2", 25.75, "Check", "1002", "master", 0).Update();
            DataTable table = VendorInvoice.Get_TableView();
            Assert.Equal(new[] { 10.5, 25.75, 30.5, 40.5 }, Column(table, "Total"));
            Assert.Equal("1002", table.Rows[1]["Check"].ToString());
        });
    }
}
