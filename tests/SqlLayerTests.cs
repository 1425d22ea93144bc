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
        Activation.CreateTable();
        Assert.False(Activation.Exist(123, "456789"));
        string id1 = Activation.Save_StaticGETID(123, "456789", "2026-12-01", "10:00");
        string id2 = Activation.Save_StaticGETID(124, "000111", "2026-12-01", "10:05");
        Assert.Equal("1", id1);
        Assert.Equal("2", id2);
        Assert.True(Activation.Exist(123, "456789"));
        Assert.True(File.Exists(PathOf("Reports")));

        var table = Activation.Get_TableView();
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal("000111", table.Rows[1]["packnumber"].ToString());

        Activation.Delete(1);
        Assert.False(Activation.Exist(123, "456789"));
        Assert.Equal(1, Activation.Get_TableView().Rows.Count);
    }

    [Fact]
    public void RemovedPackIdIsZeroUntilTheTableExists()
    {
        // A failed insert comes back as "0", never as an id.
        Assert.Equal("0", Removed.Save_StaticGETID("123", "456789", "Lucky", 5, 300));
        Removed.CreateTable();
        Assert.Equal("1", Removed.Save_StaticGETID("123", "456789", "Lucky", 5, 300));
        Assert.Equal("2", Removed.Save_StaticGETID("124", "000111", "Gold", 10, 300));
        Assert.Equal(2, Removed.Get_TableView().Rows.Count);
    }

    [Fact]
    public void TicketTrackerKeepsOneDatabasePerPack()
    {
        TicketTracker.CreateTable();
        TicketTracker.CreateTable("123456789");
        TicketTracker.SaveStatic("123", "456789", "master", "2026-12-01", "10:00", 5, 3, "Activated", "123456789");
        TicketTracker.SaveStatic("123", "456789", "master", "2026-12-02", "11:00", 12, 3, "Sold", "123456789");
        Assert.True(File.Exists(Path.Combine(Root, "Tickets", "123456789")));

        var history = TicketTracker.Get_TableView("123", "456789");
        Assert.Equal(2, history.Rows.Count);
        Assert.Equal("Sold", history.Rows[0]["Type"].ToString());
        Assert.Equal("12/01/2026", history.Rows[1]["Date"].ToString());
        // Another pack has its own file, with its own rows.
        TicketTracker.CreateTable("123000111");
        TicketTracker.SaveStatic("123", "000111", "master", "2026-12-03", "09:00", 0, 4, "Activated", "123000111");
        Assert.Equal(1, TicketTracker.Get_TableView("123", "000111").Rows.Count);
        Assert.Equal(2, TicketTracker.Get_TableView("123", "456789").Rows.Count);
    }

    [Fact]
    public void ActivationUpgradeOfIntegerPackNumbersKeepsTheReportIds()
    {
        Dialogs.Reset();
        SqlConnection reports = new SqlConnection("Reports");
        reports.Sql_command("CREATE TABLE Activation(Active_Id INTEGER,Active_packid INT NOT NULL,Active_packnumber INT NOT NULL," +
            "Active_Rid INT NULL,Active_Date TEXT NOT NULL,Active_Time TEXT NULL,PRIMARY KEY (Active_Id))");
        reports.Sql_command("INSERT INTO Activation(Active_packid,Active_packnumber,Active_Rid,Active_Date,Active_Time) Values(123,456789,7,'2026-12-01','10:00')");
        Activation.CreateTable();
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
        data[Encoding.GetEncoding(28591).GetString(data).IndexOf("CREATE TABLE")] = (byte)'X';
        File.WriteAllBytes(PathOf("Reports"), data);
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
        Assert.Equal(new[] { "clerk", "boss" }, table.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));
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
        new Password(Convert.ToInt32(id), "helper", "Update Inventory").Update();
        Assert.True(Password.Exist("helper", "Update Inventory"));
        Password.Delete(Convert.ToInt32(id));
        Assert.False(Password.Exist("helper", "Update Inventory"));
        Assert.True(Password.Exist("clerk", "Edit boxes"));
    }
}
