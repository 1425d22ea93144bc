/*
 * Keeps vendor entries in a Vendor table on the "Reports" connection, each with a name, an integer
 * type, a date and time held as text, and a user. The instance methods build SQL from the object's
 * public fields and the static ones from arguments. Every text value is quote-escaped by SqlText
 * and the type is written unquoted. Save_GETID and Save_StaticGETID return the new Vdr_Id or the
 * word "Fail".
 */
using System;
using System.Linq;
using System.Data;

public class Vendor
{
    /// <summary>
    /// Vdr_Id of the row; used only as the WHERE key in Update, never written by inserts.
    /// </summary>
    public int ID;
    public string NAME;
    public int TYPE;
    /// <summary>
    /// Date and time are stored as whatever text the caller supplies; no format is applied or
    /// checked here, so callers decide how they read back.
    /// </summary>
    public string DATE;
    public string TIME;
    public string USER;

    public Vendor(int id, string name, int type, string date, string time, string user)
    {
        ID = id;
        NAME = name;
        TYPE = type;
        DATE = date;
        TIME = time;
        USER = user;
    }
    public Vendor()
    {
        ID = 0;
        NAME = "";
        TYPE = 0;
        DATE = "";
        TIME = "";
        USER = "";
    }

    /// <summary>
    /// Doubles single quotes, e.g. Joe's Supply becomes Joe''s Supply. A null name, date or time
    /// reaches the NOT NULL columns as '' rather than failing the constraint, since concatenation
    /// turns null into an empty string.
    /// </summary>
    private static string SqlText(string text)
    {
        return text == null ? null : text.Replace("'", "''");
    }

    /// <summary>
    /// Inserts name, type, date, time and user as a new row; the last_insert_rowid() value
    /// Sql_calculate returns is discarded.
    /// </summary>
    public void Save()
    {
        string QR = "'";
        string seperator = ",";

        string inputcommand = "INSERT INTO Vendor(" //NAME,TYPE,DATE,TIME,USER
                                    + "Vdr_Name" + seperator
                                    + "Vdr_Type" + seperator
                                    + "Vdr_Date" + seperator
                                    + "Vdr_Time" + seperator
                                    + "Vdr_User" + ") "
                                    + "Values(" + QR + SqlText(NAME) + QR + seperator
                                    + TYPE + seperator
                                    + QR + SqlText(DATE) + QR + seperator
                                    + QR + SqlText(TIME) + QR + seperator
                                    + QR + SqlText(USER) + QR + "); Select last_insert_rowid()";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_calculate(inputcommand);
        }
    }

    /// <summary>
    /// Same insert as Save; returns the new Vdr_Id as text, or exactly "Fail" when Sql_calculate2's
    /// result text contains Fail.
    /// </summary>
    public string Save_GETID()
    {
        string QR = "'";
        string seperator = ",";

        string inputcommand = "INSERT INTO Vendor(" //NAME,TYPE,DATE,TIME,USER
                                    + "Vdr_Name" + seperator
                                    + "Vdr_Type" + seperator
                                    + "Vdr_Date" + seperator
                                    + "Vdr_Time" + seperator
                                    + "Vdr_User" + ") "
                                    + "Values(" + QR + SqlText(NAME) + QR + seperator
                                    + TYPE + seperator
                                    + QR + SqlText(DATE) + QR + seperator
                                    + QR + SqlText(TIME) + QR + seperator
                                    + QR + SqlText(USER) + QR + "); Select last_insert_rowid()";
        object RESULT;
        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            RESULT = Junk.Sql_calculate2(inputcommand);
        }

        if (RESULT.ToString().Contains("Fail"))
        {
            RESULT = "Fail";
        }
        return RESULT.ToString();
    }

    /// <summary>
    /// Static form of Save taking the five values as arguments.
    /// </summary>
    public static void SaveStatic(string name, int type,
            string date, string time, string user)
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO Vendor(" //NAME,TYPE,DATE,TIME,USER
                                    + "Vdr_Name" + seperator
                                    + "Vdr_Type" + seperator
                                    + "Vdr_Date" + seperator
                                    + "Vdr_Time" + seperator
                                    + "Vdr_User" + ") "
                                    + "Values(" + QR + SqlText(name) + QR + seperator
                                    + type + seperator
                                    + QR + SqlText(date) + QR + seperator
                                    + QR + SqlText(time) + QR + seperator
                                    + QR + SqlText(user) + QR + "); Select last_insert_rowid()";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_calculate(inputcommand);
        }
    }

    /// <summary>
    /// Static form of Save_GETID with the same Fail handling.
    /// </summary>
    public static string Save_StaticGETID(string name, int type,
            string date, string time, string user)
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO Vendor(" //NAME,TYPE,DATE,TIME,USER
                                    + "Vdr_Name" + seperator
                                    + "Vdr_Type" + seperator
                                    + "Vdr_Date" + seperator
                                    + "Vdr_Time" + seperator
                                    + "Vdr_User" + ") "
                                    + "Values(" + QR + SqlText(name) + QR + seperator
                                    + type + seperator
                                    + QR + SqlText(date) + QR + seperator
                                    + QR + SqlText(time) + QR + seperator
                                    + QR + SqlText(user) + QR + "); Select last_insert_rowid()";
        SqlConnection Junk = new SqlConnection("Reports");
        object RESULT = Junk.Sql_calculate2(inputcommand);

        if (RESULT.ToString().Contains("Fail"))
        {
            RESULT = "Fail";
        }
        return RESULT.ToString();
    }

    /// <summary>
    /// Rewrites all five data columns of the row whose Vdr_Id equals ID. With the default ID of 0
    /// no row normally matches, and nothing changes.
    /// </summary>
    public void Update()
    {
        string QR = "'";
        string seperator = ",";

        string inputcommand = "UPDATE Vendor "
                                + " SET "
                                + "Vdr_Name = " + QR + SqlText(NAME) + QR + seperator
                                + "Vdr_Type = " + TYPE + seperator
                                + "Vdr_Date = " + QR + SqlText(DATE) + QR + seperator
                                + "Vdr_Time = " + QR + SqlText(TIME) + QR + seperator
                                + "Vdr_User = " + QR + SqlText(USER) + QR
                                + " WHERE Vdr_Id = " + ID;

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(inputcommand);
        }
    }

    /// <summary>
    /// Vdr_Type and Vdr_User may be NULL in the schema, but inserts from this class always supply
    /// both.
    /// </summary>
    public static void CreateTable()
    {
        string starttable = "CREATE TABLE if not exists Vendor("
                                + "Vdr_Id INTEGER,"
                                + "Vdr_Name TEXT NOT NULL,"
                                + "Vdr_Type INT NULL,"
                                + "Vdr_Date TEXT NOT NULL,"
                                + "Vdr_Time TEXT NOT NULL,"
                                + "Vdr_User TEXT NULL,"
                                + "PRIMARY KEY (Vdr_Id))";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(starttable);
        }
    }

    /// <summary>
    /// Removes the single row with that Vdr_Id; an id with no row deletes nothing.
    /// </summary>
    public static void Delete(int id)
    {
        string deletecommand = "DELETE FROM Vendor WHERE Vdr_Id = " + id;

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(deletecommand);
        }
    }

    public static void Exist(string name)
    {
        string QR = "'";

        string existcommand = "Select Vdr_Id AS Id From Vendor WHERE Vdr_Name = " + QR + SqlText(name) + QR;

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(existcommand);
        }
    }

    /// <summary>
    /// Returns all six columns renamed to Id, Name, Type, Date, Time and User, the names a bound
    /// grid shows.
    /// </summary>
    public static DataTable Get_TableView()
    {
        string getcommand = "Select Vdr_Id AS Id,"
                + "Vdr_Name AS Name,"
                + "Vdr_Type AS Type,"
                + "Vdr_Date AS Date,"
                + "Vdr_Time AS Time,"
                + "Vdr_User AS User"
                + " From Vendor";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            return Junk.Sql_datagrid(getcommand);
        }
    }

    public static void DropTable()
    {
        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command("DROP TABLE Vendor");
        }
    }
}
