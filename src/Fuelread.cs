/*
 * Reads and writes fuel readings in a Fuelread table using the same concatenated-SQL pattern as
 * Fuel. Each row holds a fuel id, an RpID, a user number, a volume, a price and date and time
 * text. Instance methods read the fields, and the static overloads take the values as parameters.
 * Integers go into the SQL unquoted, the doubles are formatted with the invariant culture, and the
 * two text values are escaped and quoted. The GETID variants return the new row id as text or
 * "Fail". CreateTable must have run before any other method can find the table.
 */
using System;
using System.Linq;
using System.Globalization;

internal class Fuelread
{
    public Int32 ID;
    /// <summary>
    /// Stored in Fr_FLID. The schema declares no foreign key, so nothing in the table ties this
    /// value to an existing Fuel row.
    /// </summary>
    public Int32 FLID;
    public Int32 RPID;
    /// <summary>
    /// Although Fr_User allows NULL, this is an Int32 written as a bare number, so rows saved here
    /// always hold a number (0 by default) and never NULL.
    /// </summary>
    public Int32 USER;
    public Double VOLUME;
    public Double PRICE;
    /// <summary>
    /// DATE and TIME are stored exactly as given, because no format is checked or imposed. Any
    /// ordering or filtering by date therefore depends on callers using one consistent text form.
    /// </summary>
    public String DATE;
    public String TIME;

    public Fuelread(Int32 id, Int32 flid, Int32 rpid, Int32 user, Double volume, Double price, String date, String time)
    {
        this.ID = id;
        this.FLID = flid;
        this.RPID = rpid;
        this.USER = user;
        this.VOLUME = volume;
        this.PRICE = price;
        this.DATE = date;
        this.TIME = time;
    }

    /// <summary>
    /// The zeroes and empty strings satisfy every NOT NULL column, so a default object can be saved
    /// as it is.
    /// </summary>
    public Fuelread()
    {
        this.ID = 0;
        this.FLID = 0;
        this.RPID = 0;
        this.USER = 0;
        this.VOLUME = 0;
        this.PRICE = 0;
        string s = @"";
        this.DATE = s;
        this.TIME = s;
    }

    //doubles single quotes so text values stay inside their SQL literal
    private static String Escape(String s)
    {
        return s == null ? null : s.Replace("'", "''");
    }

    public void Save()
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'", c = @",";//q for single qoat
        // The numbers are concatenated without quotes, so each must format as a valid SQL number;
        // the doubles are written in the invariant culture, as in 1.5.
        PS.Sql_calculate(@"INSERT INTO Fuelread(Fr_FLID,Fr_RpID,Fr_User,Fr_Volume,Fr_Price,Fr_Date,Fr_Time) Values(" + FLID + c + RPID + c + USER + c + VOLUME.ToString(CultureInfo.InvariantCulture) + c + PRICE.ToString(CultureInfo.InvariantCulture) + c + q + Escape(DATE) + q + c + q + Escape(TIME) + q +"); Select last_insert_rowid()");
    }

    public String Save_GETID()
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'", c = @",";//q for single qoat
        Object obj = PS.Sql_calculate2(@"INSERT INTO Fuelread(Fr_FLID,Fr_RpID,Fr_User,Fr_Volume,Fr_Price,Fr_Date,Fr_Time) Values(" + FLID + c + RPID + c + USER + c + VOLUME.ToString(CultureInfo.InvariantCulture) + c + PRICE.ToString(CultureInfo.InvariantCulture) + c + q + Escape(DATE) + q + c + q + Escape(TIME) + q + "); Select last_insert_rowid()");
        // Any result containing "Fail" is reduced to "Fail". Otherwise the text of the
        // last_insert_rowid value is returned, for example "12".
        if (obj.ToString().Contains("Fail"))
        {
            obj = "Fail";
        }
        return obj.ToString();
    }

    public static void SaveStatic(Int32 flid, Int32 rpid, Int32 user, Double volume, Double price,String date, String time)
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'", c = @",";//q for single qoat
        // The values here are the parameters, not fields, so no object is needed. The volume 2.5
        // is written as 2.5 even under a culture that uses a decimal comma, and so it does not
        // split into two SQL values.
        PS.Sql_calculate(@"INSERT INTO Fuelread(Fr_FLID,Fr_RpID,Fr_User,Fr_Volume,Fr_Price,Fr_Date,Fr_Time) Values(" + flid + c + rpid + c + user + c + volume.ToString(CultureInfo.InvariantCulture) + c + price.ToString(CultureInfo.InvariantCulture) + c +q+ Escape(date) +q+ c +q+ Escape(time) + q + "); Select last_insert_rowid()");
    }

    public static String Save_StaticGETID(Int32 flid, Int32 rpid, Int32 user, Double volume, Double price, String date, String time)
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'", c = @",";//q for single qoat
        Object obj = PS.Sql_calculate2(@"INSERT INTO Fuelread(Fr_FLID,Fr_RpID,Fr_User,Fr_Volume,Fr_Price,Fr_Date,Fr_Time) Values(" + flid + c + rpid + c + user + c + volume.ToString(CultureInfo.InvariantCulture) + c + price.ToString(CultureInfo.InvariantCulture) + c + q + Escape(date) + q + c + q + Escape(time) + q + "); Select last_insert_rowid()");
        if (obj.ToString().Contains("Fail"))
        {
            obj = "Fail";
        }
        return obj.ToString();
    }

    public void Update()
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'", c = @",";//q for single qoat
        // The SET list must give each column exactly once, separated by c. The WHERE clause
        // matches Fr_Id against ID, so an object that was never loaded with a real id (ID 0)
        // changes no row.
        PS.Sql_command(@"UPDATE Fuelread " +
                         " SET " +
                           "Fr_FLID = " + FLID + c+
                           "Fr_RpID = " + RPID + c+
                           "Fr_User = " + USER + c +
                           "Fr_Volume = " + VOLUME.ToString(CultureInfo.InvariantCulture) + c +
                           "Fr_Price = " + PRICE.ToString(CultureInfo.InvariantCulture) + c +
                           "Fr_Date = " + q +  Escape(DATE) + q + c +
                           "Fr_Time = " + q + Escape(TIME) + q + 
                         " WHERE Fr_Id = " + ID);
    }
    //###################################
    //createtable~if run on first time
    public static void CreateTable()
    {
        SqlConnection PS = new SqlConnection("Reports");
        // Fr_Id is INTEGER and the only primary key column, so SQLite uses it as the rowid and
        // gives each new reading a fresh id when inserts omit it.
        PS.Sql_command(
        @"CREATE TABLE if not exists Fuelread(" +
        "Fr_Id INTEGER," +
        "Fr_FLID INT NOT NULL,"+
        "Fr_RpID INT NOT NULL,"+
        "Fr_User INT NULL,"+
        "Fr_Volume DOUBLE NOT NULL,"+
        "Fr_Price DOUBLE NOT NULL,"+
        "Fr_Date TEXT NOT NULL,"+
        "Fr_Time TEXT NOT NULL,"+
        "PRIMARY KEY (Fr_Id))");
    }
    //###################################

    //###################################
    //Delete
    public static void Delete(int id)
    {
        SqlConnection PS = new SqlConnection("Reports");
        // Deleting by Fr_Id removes at most one reading. An id that is not present deletes
        // nothing.
        PS.Sql_command(@"DELETE FROM Fuelread" +
                         " WHERE Fr_Id = " + id);
    }
    //###################################

    //###################################
    //Exist
    public static void Exist(Int32 flid)
    {
        SqlConnection PS = new SqlConnection("Reports");
        PS.Sql_command(@"Select Fr_Id AS Id From Fuelread" +
                         " WHERE Fr_FLID = "+ flid);
    }
    //###################################

    //###################################
    //Get Table View
    public static System.Data.DataTable Get_TableView()
    {
        SqlConnection PS = new SqlConnection("Reports");
        // Column order and aliases set the DataTable layout: Id, FLID, RpID, User, Volume, Price,
        // Date, Time.
        String query = @"Select Fr_Id AS Id,Fr_FLID AS FLID,Fr_RpID AS RpID,Fr_User AS User,Fr_Volume AS Volume,Fr_Price AS Price,Fr_Date AS Date,Fr_Time AS Time From Fuelread";
        return PS.Sql_datagrid(query);
    }
    //#################################################

}
