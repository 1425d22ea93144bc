/*
 * Checks the file-backed logic in an emptied data folder: the game catalogue, stored ticket lists,
 * inventory packs, user passwords, the error log and sold records. WriteCatalogue writes three
 * games to Database.txt and loads them, and tests that resolve game names or prices call it first.
 * Tickets builds a list by appending, and each test then reads the resulting files line by line or
 * through the program's own readers.
 */
using System;
using System.IO;
using System.Linq;
using cliext;
using cliext.impl;
using Xunit;

public class LogicTests : DataFolder
{
    // Database.txt as update writes it: id, name padded to 14, price, rate, pack value; sorted by id.
    static void WriteCatalogue()
    {
        // Five lines per game: id, name padded to 14 with dots, price, rate, pack value.
        File.WriteAllLines(FilePath.Get("Database.txt"), new[] {
            "123", "Lucky 7.......", "5", "0.05", "300",
            "456", "Gold Rush.....", "10", "0.06", "200",
            "789", "Cash Ball.....", "1", "0.05", "150" });
        Lotto_Data.LoadData();
    }

    static TicketCollection Tickets(params ticket[] tickets)
    {
        TicketCollection list = new TicketCollection();
        foreach (ticket t in tickets) list.insert_n(list._Mysize, 1, t);
        return list;
    }

    [Fact]
    public void StoredTicketListsReadBackWithoutUnknownGames()
    {
        WriteCatalogue();
        string start = FilePath.Get("start.txt");
        // Each ticket is stored as six lines (id, pack, number, name, -, -), so three tickets give
        // 18 lines, and the unknown game 999 is written too.
        lotto_fuc.storeticket(Tickets(
            new ticket("456", "000111", 12, "Gold Rush", 10, 0.06),
            new ticket("999", "222333", 3, "Gone", 2, 0.05),
            new ticket("123", "456789", 5, "Lucky 7", 5, 0.05)), start);
        Assert.Equal(new[] { "456", "000111", "12", "Gold Rush", "-", "-" }, File.ReadAllLines(start).Take(6));
        Assert.Equal(18, File.ReadAllLines(start).Length);

        // Reading back drops 999, which isn't in the catalogue; the names come back padded as in
        // the catalogue.
        TicketCollection read = lotto_fuc.retrieve(start);
        Assert.Equal(2, read._Mysize);
        Assert.Equal("456 000111 12 Gold Rush.....  $10 0.06", read[0].ToString());
        Assert.Equal("123 456789 5 Lucky 7.......  $5 0.05", read[1].ToString());
    }

    [Fact]
    public void NewGamesAreSortedPaddedSavedAndFound()
    {
        WriteCatalogue();
        // Only index 85 is set; 0.07 is the rate that new games are expected to take.
        string[] config = new string[92];
        for (int i = 0; i < config.Length; i++) config[i] = "";
        config[85] = "0.07";
        File.WriteAllLines(FilePath.Get("config.txt"), config);

        // A game added at the new-ticket entry (select 3) is saved through update.
        Assert.Equal("Database has been updated", Lotto_Data.getdata("300", "Silver Stars Deluxe", "2", 3, 0));
        Assert.Equal("Database has been updated", Lotto_Data.getdata("050", "Bingo", "3", 3, 0));
        Assert.Equal(new[] {
            "050", "Bingo.........", "3", "0.07", "300",
            "123", "Lucky 7.......", "5", "0.05", "300",
            "300", "Silver Stars D", "2", "0.07", "300",
            "456", "Gold Rush.....", "10", "0.06", "200",
            "789", "Cash Ball.....", "1", "0.05", "150" }, File.ReadAllLines(FilePath.Get("Database.txt")));

        PriceList read = Lotto_Data.readdata(FilePath.Get("Database.txt"));
        Assert.Equal(5, read._Mysize);
        Assert.Equal("789 Cash Ball..... 1 0.05 150", read[4].ToString());
        var catalogue = (LocalTicketDataSource)Lotto_Data.cLocalTicketData;
        foreach (string id in new[] { "050", "123", "300", "456", "789" })
            Assert.Equal(id, read[Convert.ToInt32(Lotto_Data.Get_QkData(catalogue, id, 21))].num);
        Assert.Equal("Silver Stars D|2|0.07", Lotto_Data.Get_QkData(catalogue, "300", 31));
        // 999 lies past the last id and 100 between two ids; neither is found.
        Assert.Equal("not found", Lotto_Data.Get_QkData(catalogue, "999", 31));
        Assert.Equal("not found", Lotto_Data.Get_QkData(catalogue, "100", 31));
    }

    [Fact]
    public void InventoryPacksAreAddedAndRemovedOncePerListedPack()
    {
        string inventory = FilePath.Get("Inventory.txt");
        TicketCollection scanned = Tickets(new ticket("123", "456789", 0, "", 5, 0.05),
            new ticket("456", "000111", 0, "", 10, 0.06), new ticket("123", "456789", 0, "", 5, 0.05));
        // Mode 1 appends every listed pack, so the duplicate 123/456789 is stored twice.
        lotto_Inventory.packs(lotto_fuc.convert(scanned), 1);
        lotto_Inventory.packs(lotto_fuc.convert(Tickets(new ticket("789", "222333", 0, "", 1, 0.05))), 1);
        Assert.Equal(new[] { "123", "456789", "456", "000111", "123", "456789", "789", "222333" }, File.ReadAllLines(inventory));

        // Sold out: one inventory record goes per listed pack; a pack not in the inventory changes nothing.
        lotto_Inventory.packs(lotto_fuc.convert(Tickets(new ticket("123", "456789", 0, "", 5, 0.05),
            new ticket("789", "222333", 0, "", 1, 0.05), new ticket("555", "000000", 0, "", 1, 0.05))), 3);
        // Mode 3 removes one record per listed pack: the first 123/456789 and 789 go, the unknown
        // 555 changes nothing, and the second 123/456789 stays, matching the count of 1 below.
        Assert.Equal(new[] { "456", "000111", "123", "456789" }, File.ReadAllLines(inventory));
        Assert.Equal(File.ReadAllLines(inventory), File.ReadAllLines(FilePath.Get("Temp_inventory.txt")));
        Assert.True(lotto_Inventory.Search("123", "456789"));
        Assert.Equal(1, lotto_Inventory.getpacknumber("123"));
    }

    [Fact]
    public void StoredUsersAreGrantedOnlyWithTheirPassword()
    {
        PassFuc.setpassword("clerk", "pw1", 1);
        PassFuc.setpassword("boss", "pw2", 1);
        // The name isn't stored in plain text.
        Assert.DoesNotContain("clerk", File.ReadAllLines(FilePath.Get("password.txt")));
        Assert.True(PassFuc.grant("clerk", "pw1", 1));
        Assert.True(PassFuc.grant("boss", "pw2", 1));
        Assert.False(PassFuc.grant("clerk", "pw2", 1));
        Assert.False(PassFuc.grant("nobody", "pw1", 1));

        // Mode 2 changes the password in place, mode 4 removes the user.
        PassFuc.setpassword("clerk", "new", 2);
        Assert.False(PassFuc.grant("clerk", "pw1", 1));
        Assert.True(PassFuc.grant("clerk", "new", 1));
        PassFuc.setpassword("clerk", "new", 4);
        Assert.False(PassFuc.grant("clerk", "new", 2));
        Assert.True(PassFuc.grant("boss", "pw2", 1));

        // A 32 to 47 character password (its cipher text has no '=') and one with '=' read back,
        // as does a name with '=' stored plain before they were encrypted.
        PassFuc.setpassword("night clerk", "a password of forty characters, say 1234", 1);
        PassFuc.setpassword("day clerk", "pw=3", 1);
        // A pair appended as plain text is still granted.
        File.AppendAllLines(FilePath.Get("password.txt"), new[] { "old=name", "pw4" });
        Assert.True(PassFuc.grant("night clerk", "a password of forty characters, say 1234", 1));
        Assert.True(PassFuc.grant("day clerk", "pw=3", 1));
        Assert.True(PassFuc.grant("old=name", "pw4", 1));
        Assert.DoesNotContain("pw=3", File.ReadAllLines(FilePath.Get("password.txt")));
    }

    [Fact]
    public void ErrorLogKeepsEachMessage()
    {
        ErrorManager.WriteMessage("a longer first message");
        ErrorManager.WriteMessage(new Exception("short"));
        // The second, shorter message must not keep any leftover of the first.
        Assert.Equal(new[] { "a longer first message", "short" }, File.ReadAllLines(FilePath.Get("log.txt")));
    }

    [Fact]
    public void SoldRecordsOfAGameNoLongerInTheCatalogueAreKeptWhenSoldTxtIsRewritten()
    {
        WriteCatalogue();
        string sold = FilePath.Get("sold.txt");
        lotto_fuc.storeticket(Tickets(new ticket("123", "456789", 59, "2026-01-02", 5, 0.05),
            new ticket("999", "222333", 29, "2026-01-02", 2, 0.05),
            new ticket("456", "000111", 19, "2026-01-03", 10, 0.06)), sold);
        // The shift close takes the packs that are back in inventory out of sold.txt (none here).
        lotto_calc.re_evaluate_soldTicket();
        // Every record is six lines long, so the lines at i % 6 == 0 are the ids; game 999 must
        // still be there after the rewrite.
        Assert.Equal(new[] { "123", "999", "456" }, File.ReadAllLines(sold).Where((line, i) => i % 6 == 0));
    }
}
