/*
 * Stores and queries pack ticket records in a SQLite table named TicketTracker. Each statement is
 * built as text, with single quotes doubled by Esc, and run through a SqlConnection opened on a
 * store name: TicketData2, TicketData, or a per-pack store under Tickets named by pack id plus
 * pack number. Instance fields carry one row for Save and Update, while the static methods insert,
 * look up, reformat and delete rows straight from their arguments. Two static strings are shared
 * by all callers: rtn_str holds the latest single-value lookup, and sqlText gathers INSERT
 * statements. Copying a pack into its own store needs resetText, then CreateInsertText per row,
 * then SaveStatic(file), which GetPackFullData does in that order.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;

public class TicketTracker
{
    /// <summary>
    /// Row key that Update matches against Ticd_Id. Inserts never send it, since an INTEGER column
    /// declared as the sole PRIMARY KEY is SQLite's auto-assigned row id.
    /// </summary>
    public int TicketId;

    public string PACKID;

    public string PACKNUMBER;

    public string USER;

    /// <summary>
    /// Stored as text, but the queries slice it by position as yyyy-MM-dd. Any other form gives
    /// garbled MM/dd/yyyy output and wrong results from the text-based BETWEEN ranges.
    /// </summary>
    public string DATE;

    public string TIME;

    public int POSITION;

    public int BOXNUMBER;

    public string TYPE;

    //Initialize Class
    public TicketTracker(int id, string packid, string packnumber, string user, string date, string time, int position, int boxnumber, string type)
    {
        // Copies every argument as given; id matters only to Update, because every insert lets the
        // database assign Ticd_Id.
        this.TicketId = id;
        this.PACKID = packid;
        this.PACKNUMBER = packnumber;
        this.USER = user;
        this.DATE = date;
        this.TIME = time;
        this.POSITION = position;
        this.BOXNUMBER = boxnumber;
        this.TYPE = type;
    }

    //Initialize Class
    public TicketTracker()
    {
        // Text fields start as empty strings rather than null, and numbers start at zero.
        this.TicketId = 0;
        string str = "";
        this.PACKID = str;
        this.PACKNUMBER = str;
        this.USER = str;
        this.DATE = str;
        this.TIME = str;
        this.POSITION = 0;
        this.BOXNUMBER = 0;
        this.TYPE = str;
    }

    //Escape quotes for SQL text
    private static string Esc(string value)
    {
        // Doubles each single quote so a value stays inside its quoted SQL literal, e.g. it's
        // becomes it''s. Null becomes empty text, which the NOT NULL text columns accept. The LIKE
        // wildcards % and _ pass through unchanged.
        if (value == null)
            return "";
        return value.Replace("'", "''");
    }

    //Create new Object
    public void Save(string packnumber)
    {
        // Inserts this ticket into the per-pack store named Tickets\ plus packnumber. Position and
        // Boxnumber go in unquoted as numbers, and every text field is quoted and escaped. The
        // result of Sql_calculate is discarded.
        SqlConnection get_cntn = new SqlConnection("Tickets\\" + packnumber);
        string s1 = "'";
        string s2 = ",";
        get_cntn.Sql_calculate("INSERT INTO TicketTracker(Ticd_PackID,Ticd_PackNumber,Ticd_User,Ticd_Date,Ticd_Time,Ticd_Position,Ticd_Boxnumber,Ticd_Type) Values(" + s1 + Esc(this.PACKID) + s1 + s2 + s1 + Esc(this.PACKNUMBER) + s1 + s2 + s1 + Esc(this.USER) + s1 + s2 + s1 + Esc(this.DATE) + s1 + s2 + s1 + Esc(this.TIME) + s1 + s2 + this.POSITION + s2 + this.BOXNUMBER + s2 + s1 + Esc(this.TYPE) + s1 + "); Select last_insert_rowid()");
    }

    //Create new Object
    public void Save()
    {
        // Same insert as Save(string), but into the TicketData2 store.
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        string s1 = "'";
        string s2 = ",";
        get_cntn.Sql_calculate("INSERT INTO TicketTracker(Ticd_PackID,Ticd_PackNumber,Ticd_User,Ticd_Date,Ticd_Time,Ticd_Position,Ticd_Boxnumber,Ticd_Type) Values(" + s1 + Esc(this.PACKID) + s1 + s2 + s1 + Esc(this.PACKNUMBER) + s1 + s2 + s1 + Esc(this.USER) + s1 + s2 + s1 + Esc(this.DATE) + s1 + s2 + s1 + Esc(this.TIME) + s1 + s2 + this.POSITION + s2 + this.BOXNUMBER + s2 + s1 + Esc(this.TYPE) + s1 + "); Select last_insert_rowid()");
    }

    //Create new Object and GetID
    public string Save_GETID()
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        string s1 = "'";
        string s2 = ",";
        // Uses Sql_calculate2, whose result is returned as text; the statement ends by selecting
        // last_insert_rowid() for the new row.
        object rtn_val = get_cntn.Sql_calculate2("INSERT INTO TicketTracker(Ticd_PackID,Ticd_PackNumber,Ticd_User,Ticd_Date,Ticd_Time,Ticd_Position,Ticd_Boxnumber,Ticd_Type) Values(" + s1 + Esc(this.PACKID) + s1 + s2 + s1 + Esc(this.PACKNUMBER) + s1 + s2 + s1 + Esc(this.USER) + s1 + s2 + s1 + Esc(this.DATE) + s1 + s2 + s1 + Esc(this.TIME) + s1 + s2 + this.POSITION + s2 + this.BOXNUMBER + s2 + s1 + Esc(this.TYPE) + s1 + "); Select last_insert_rowid()");
        // Any result whose text contains Fail is reduced to exactly Fail, so a longer failure
        // message still returns just Fail and callers test one value.
        if (rtn_val.ToString().Contains("Fail"))
            rtn_val = "Fail";
        return rtn_val.ToString();
    }

    //Create new Object Static
    public static void SaveStatic(string file)
    {
        SqlConnection get_cntn = new SqlConnection("Tickets\\" + file);
        // Runs everything CreateInsertText has appended since resetText inside one BEGIN/COMMIT,
        // so the batch goes in as a single transaction. sqlText is not cleared here, and a null
        // sqlText concatenates as empty text.
        get_cntn.Sql_calculate("BEGIN TRANSACTION; " + sqlText + " COMMIT; ");
    }

    //Create new Object Static
    public static void SaveStatic(string packid, string packnumber, string user, string date, string time, int position, int boxnumber, string type, string file)
    {
        // Same insert, built from arguments instead of fields, into the per-pack store named by
        // file.
        SqlConnection get_cntn = new SqlConnection("Tickets\\" + file);
        string s1 = "'";
        string s2 = ",";
        get_cntn.Sql_calculate("INSERT INTO TicketTracker(Ticd_PackID,Ticd_PackNumber,Ticd_User,Ticd_Date,Ticd_Time,Ticd_Position,Ticd_Boxnumber,Ticd_Type) Values(" + s1 + Esc(packid) + s1 + s2 + s1 + Esc(packnumber) + s1 + s2 + s1 + Esc(user) + s1 + s2 + s1 + Esc(date) + s1 + s2 + s1 + Esc(time) + s1 + s2 + position + s2 + boxnumber + s2 + s1 + Esc(type) + s1 + "); Select last_insert_rowid()");
    }

    //Create new Object Static
    public static void SaveStatic(string packid, string packnumber, string user, string date, string time, int position, int boxnumber, string type)
    {
        // Argument-based insert into TicketData2.
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        string s1 = "'";
        string s2 = ",";
        get_cntn.Sql_calculate("INSERT INTO TicketTracker(Ticd_PackID,Ticd_PackNumber,Ticd_User,Ticd_Date,Ticd_Time,Ticd_Position,Ticd_Boxnumber,Ticd_Type) Values(" + s1 + Esc(packid) + s1 + s2 + s1 + Esc(packnumber) + s1 + s2 + s1 + Esc(user) + s1 + s2 + s1 + Esc(date) + s1 + s2 + s1 + Esc(time) + s1 + s2 + position + s2 + boxnumber + s2 + s1 + Esc(type) + s1 + "); Select last_insert_rowid()");
    }

    //Create new Object and GetID Static
    public static string Save_StaticGETID(string packid, string packnumber, string user, string date, string time, int position, int boxnumber, string type)
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        string s1 = "'";
        string s2 = ",";
        // Same Fail handling as Save_GETID, for an insert built from arguments.
        object rtn_val = get_cntn.Sql_calculate2("INSERT INTO TicketTracker(Ticd_PackID,Ticd_PackNumber,Ticd_User,Ticd_Date,Ticd_Time,Ticd_Position,Ticd_Boxnumber,Ticd_Type) Values(" + s1 + Esc(packid) + s1 + s2 + s1 + Esc(packnumber) + s1 + s2 + s1 + Esc(user) + s1 + s2 + s1 + Esc(date) + s1 + s2 + s1 + Esc(time) + s1 + s2 + position + s2 + boxnumber + s2 + s1 + Esc(type) + s1 + "); Select last_insert_rowid()");
        if (rtn_val.ToString().Contains("Fail"))
            rtn_val = "Fail";
        return rtn_val.ToString();
    }

    //Update Object
    public void Update()
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        string s1 = "'";
        string s2 = ",";
        // Rewrites every column of the row whose Ticd_Id equals TicketId. If no row has that id,
        // nothing changes, e.g. a ticket left at id 0 by the parameterless constructor.
        get_cntn.Sql_command("UPDATE TicketTracker " +
        " SET " +
        "Ticd_PackID = " + s1 + Esc(this.PACKID) + s1 + s2 +
        "Ticd_PackNumber = " + s1 + Esc(this.PACKNUMBER) + s1 + s2 +
        "Ticd_User = " + s1 + Esc(this.USER) + s1 + s2 +
        "Ticd_Date = " + s1 + Esc(this.DATE) + s1 + s2 +
        "Ticd_Time = " + s1 + Esc(this.TIME) + s1 + s2 +
        "Ticd_Position = " + this.POSITION + s2 +
        "Ticd_Boxnumber = " + this.BOXNUMBER + s2 +
        "Ticd_Type = " + s1 + Esc(this.TYPE) + s1 +
        " WHERE Ticd_Id = " + this.TicketId);
    }

    //Create Table
    public static void CreateTable(string packnumber)
    {
        SqlConnection get_cntn = new SqlConnection("Tickets\\" + packnumber);
        // Defines the column order that GetPackFullData reads by index 0 to 8: Id, PackID,
        // PackNumber, User, Date, Time, Position, Boxnumber, Type. Only User and Boxnumber may be
        // null.
        get_cntn.Sql_command("CREATE TABLE if not exists TicketTracker(" +
        "Ticd_Id INTEGER," +
        "Ticd_PackID TEXT NOT NULL," +
        "Ticd_PackNumber TEXT NOT NULL," +
        "Ticd_User TEXT NULL," +
        "Ticd_Date TEXT NOT NULL," +
        "Ticd_Time TEXT NOT NULL," +
        "Ticd_Position INT NOT NULL," +
        "Ticd_Boxnumber INT NULL," +
        "Ticd_Type TEXT NOT NULL," +
        "PRIMARY KEY (Ticd_Id))");
    }

    //Create Table
    public static void CreateTable()
    {
        // Path.Combine receives one already joined string, so the folder is
        // CommonApplicationData\LT System\Tickets. DirectoryInfo.Create also builds any missing
        // parent folders.
        DirectoryInfo sc_dir = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LT System\\" + "Tickets"));
        if (!(sc_dir.Exists))
        {
            sc_dir.Create(); //Creates tickets folder if not exist
        }
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        get_cntn.Sql_command("CREATE TABLE if not exists TicketTracker(" +
        "Ticd_Id INTEGER," +
        "Ticd_PackID TEXT NOT NULL," +
        "Ticd_PackNumber TEXT NOT NULL," +
        "Ticd_User TEXT NULL," +
        "Ticd_Date TEXT NOT NULL," +
        "Ticd_Time TEXT NOT NULL," +
        "Ticd_Position INT NOT NULL," +
        "Ticd_Boxnumber INT NULL," +
        "Ticd_Type TEXT NOT NULL," +
        "PRIMARY KEY (Ticd_Id))");
    }

    //Delete Object
    public static void Delete(int id)
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        // Removes only the row with that id; an id with no row changes nothing.
        get_cntn.Sql_command("DELETE FROM TicketTracker WHERE Ticd_Id = " + id);
    }

    //Pack Exist
    public static void Exist(string packid)
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        string s1 = "'";
        get_cntn.Sql_command("Select Ticd_Id AS Id From TicketTracker WHERE Ticd_PackID = " + s1 + Esc(packid) + s1);
    }

    //Get Full Data
    public static void GetPackFullData(string packid, string packnumber)
    {
        // Reads from the store named TicketData, oldest row first, so the copy keeps the original
        // insert order.
        SqlConnection get_cntn = new SqlConnection("TicketData");
        DataTable dt = get_cntn.Sql_datagrid("Select *" +
        " From TicketTracker Where" +
        " Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id ASC");
        // sqlText is static and shared, so it must be emptied before building this batch, or
        // statements left from an earlier batch would be inserted again.
        resetText(); //Reset SQL text
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Indexes 1 to 8 follow the CREATE TABLE column order and skip Ticd_Id at 0, so
                // the target store assigns fresh ids. Convert.ToInt32 throws when Position or
                // Boxnumber is empty, as a null column reads as empty text.
                CreateInsertText(
                dt.Rows[i][1].ToString(),
                dt.Rows[i][2].ToString(),
                dt.Rows[i][3].ToString(),
                dt.Rows[i][4].ToString(),
                dt.Rows[i][5].ToString(),
                Convert.ToInt32(dt.Rows[i][6].ToString()),
                Convert.ToInt32(dt.Rows[i][7].ToString()),
                dt.Rows[i][8].ToString());
            }
            // The target store name is packid followed by packnumber, the same name Get_TableView,
            // Get_History, Get_Date and GetBoxNumber open. Its TicketTracker table must already
            // exist, e.g. via CreateTable(packid + packnumber).
            SaveStatic(packid + packnumber); //Saving tickets
        }
        dt.Dispose();
    }

    //Get History Data
    public static DataTable Get_TableView(string packid, string packnumber)
    {
        SqlConnection get_cntn = new SqlConnection("Tickets\\" + packid + packnumber);
        // Returns rows newest first. The SubStr positions turn stored yyyy-MM-dd into MM/dd/yyyy:
        // characters 6–7 are the month and 9–10 the day. SQLite's SubStr from 0 with length 5
        // yields only the first four characters, the year.
        return get_cntn.Sql_datagrid("Select " +
        "Ticd_User AS User," +
        "Case(Length(Ticd_Date > 0)) WHEN 1 THEN (SubStr(Ticd_Date,6,2) || '/' || SubStr(Ticd_Date,9,2) || '/' || SubStr(Ticd_Date,0,5)) END AS Date," +
        "Ticd_Time AS Time,Ticd_Position AS Position," +
        "Ticd_Boxnumber AS Box,Ticd_Type AS Type" +
        " From TicketTracker Where Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id DESC");
    }

    //Get History Data
    public static DataTable Get_History(string packid, string packnumber, string date1, string date2)
    {
        SqlConnection get_cntn = new SqlConnection("Tickets\\" + packid + packnumber);
        string s1 = "'";
        // BETWEEN compares the stored text, so date1 and date2 must also be yyyy-MM-dd, and both
        // ends are included. Rows are ordered by date text, newest first, not by insert order.
        return get_cntn.Sql_datagrid("Select " +
        "Ticd_User AS User," +
        "Case(Length(Ticd_Date > 0)) WHEN 1 THEN (SubStr(Ticd_Date,6,2) || '/' || SubStr(Ticd_Date,9,2) || '/' || SubStr(Ticd_Date,0,5)) END AS Date," +
        "Ticd_Time AS Time,Ticd_Position AS Position," +
        "Ticd_Boxnumber AS Box,Ticd_Type AS Type" +
        " From TicketTracker Where" +
        " Ticd_Date BETWEEN '" + Esc(date1) + "' AND '" + Esc(date2) + s1 +
        " AND Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + s1 +
        " ORDER BY Ticd_Date DESC");
    }

    /// <summary>
    /// Each single-value lookup below resets this and then overwrites it, so after a call it holds
    /// that call's result.
    /// </summary>
    static public string rtn_str;
    //Get Date
    public static string Get_Date(string status, string packid, string packnumber)
    {
        rtn_str = "";
        SqlConnection get_cntn = new SqlConnection("Tickets\\" + packid + packnumber);
        // Type is matched as a substring with LIKE. The query lists matching rows newest first,
        // with each date rewritten as MM/dd/yyyy.
        rtn_str = get_cntn.Sql_calculate("Select " +
        "(SubStr(Ticd_Date,6,2) || '/' || SubStr(Ticd_Date,9,2) || '/' || SubStr(Ticd_Date,0,5))" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id DESC");
        // An empty result falls back to today in the current culture's short date form, which need
        // not be MM/dd/yyyy.
        if (rtn_str.Length == 0)
        {
            DateTime date1 = DateTime.Now;
            rtn_str = date1.ToShortDateString();
        }
        return rtn_str;
    }

    //Get Date
    public static string Get_RawDate(string status, string packid, string packnumber)
    {
        rtn_str = "";
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        rtn_str = get_cntn.Sql_calculate("Select " +
        "Ticd_Date" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id DESC");
        if (rtn_str.Length == 0)
        {
            DateTime date1 = DateTime.Now;
            // Format s gives yyyy-MM-ddTHH:mm:ss, so its first ten characters are the same
            // yyyy-MM-dd form the column stores.
            rtn_str = date1.ToString("s").Substring(0, 10);
        }
        return rtn_str;
    }

    //Get DateTime
    public static string Get_DateTime(string status, string packid, string packnumber)
    {
        rtn_str = "";
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        // The result is MM/dd/yyyy, a space, then the stored time text. The empty-result fallback
        // below carries only today's short date, with no time.
        rtn_str = get_cntn.Sql_calculate("Select " +
        "((SubStr(Ticd_Date,6,2) || '/' || SubStr(Ticd_Date,9,2) || '/' || SubStr(Ticd_Date,0,5)) || ' ' || Ticd_Time)" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id DESC");
        if (rtn_str.Length == 0)
        {
            DateTime date1 = DateTime.Now;
            rtn_str = date1.ToShortDateString();
        }
        return rtn_str;
    }

    //Get Position
    public static DataTable Get_Positions(string status, string packid, string packnumber)
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        // Returns every matching position, newest row first, as a one-column table.
        return get_cntn.Sql_datagrid("Select " +
        "Ticd_Position" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id DESC");
    }

    //Get Position
    public static string Get_Position(string status, string packid, string packnumber)
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        DataTable dt = get_cntn.Sql_datagrid("Select " +
        "Ticd_Position" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id DESC");
        // The first row is the newest match because of ORDER BY Ticd_Id DESC. No match gives empty
        // text rather than a number.
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0][0].ToString(); //position
        }
        return "";
    }

    //Get DateTimePackNumber
    public static DataTable Get_DateTimePackNumber(string status, string packid, string packnumber, string date1, string date2)
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        string s1 = "'";
        // Each row is one string: MM/dd/yyyy, a space, the time, a hyphen, the pack id, an
        // underscore, then the pack number. The date range compares stored yyyy-MM-dd text and
        // includes both ends.
        return get_cntn.Sql_datagrid("Select " +
        "((SubStr(Ticd_Date,6,2) || '/' || SubStr(Ticd_Date,9,2) || '/' || SubStr(Ticd_Date,0,5)) || ' ' || Ticd_Time || '-' || Ticd_PackID || '_' || Ticd_PackNumber)" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + s1 +
        " AND Ticd_Date BETWEEN '" + Esc(date1) + "' AND '" + Esc(date2) + s1 +
        " ORDER BY Ticd_Id DESC");
    }

    //Get Count
    public static string Get_Count(string status, string packid)
    {
        rtn_str = "";
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        // Counts matching rows across every pack number for this pack id, since pack number is not
        // filtered.
        rtn_str = get_cntn.Sql_calculate("Select " +
        "COUNT(Ticd_PackID)" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "'" +
        " ORDER BY Ticd_Id DESC");
        return rtn_str;
    }

    //Get Time
    public static string Get_Time(string status, string packid, string packnumber)
    {
        rtn_str = "";
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        // Returns the time text as stored, with no fallback, so it stays empty when Sql_calculate
        // returns empty.
        rtn_str = get_cntn.Sql_calculate("Select " +
        "Ticd_Time" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id DESC");
        return rtn_str;
    }

    //Get Activation Data
    public static DataTable Get_Activations(string date1, string date2)
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        // Type matches any text containing Activated, across all packs. Rows that RemoveActivation
        // set to Cancelled drop out of this list.
        return get_cntn.Sql_datagrid("Select " +
        "(SubStr(Ticd_Date,6,2) || '/' || SubStr(Ticd_Date,9,2) || '/' || SubStr(Ticd_Date,0,5)) AS Date,Ticd_Time AS Time,Ticd_PackID AS ID,Ticd_PackNumber AS Pack" +
        " From TicketTracker Where Ticd_Type LIKE '%Activated%'" +
        " AND Ticd_Date BETWEEN '" + Esc(date1) + "' AND '" + Esc(date2) + "'" +
        " ORDER BY Ticd_Id DESC");
    }

    //Get Exist Pack
    public static bool Get_ExistPack(string status, string packid, string packnumber)
    {
        rtn_str = "";
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        rtn_str = get_cntn.Sql_calculate("Select " +
        "Ticd_Id" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id DESC");
        // Any non-empty result counts as present, so true means at least one row matched the
        // substring test on Type.
        if (rtn_str.Length != 0)
            return true;
        return false;
    }

    //Get Box History
    public static string Get_BoxHistory(string status, string packid, string packnumber)
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        // Filters by pack id only, not pack number; DISTINCT removes repeated box numbers.
        DataTable dt = get_cntn.Sql_datagrid("Select DISTINCT" +
        " Ticd_Boxnumber" +
        " From TicketTracker Where Ticd_Type LIKE '%" + Esc(status) + "%'" +
        " AND Ticd_PackID = '" + Esc(packid) + "'" +
        " ORDER BY Ticd_Id ASC");
        // This local string hides the static rtn_str, which this method leaves untouched. Each box
        // number is followed by a colon, e.g. boxes 3 and 5 give 3:5:, and no rows give empty
        // text.
        string rtn_str = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            rtn_str += dt.Rows[i][0].ToString() + ":";
        }
        return rtn_str;
    }

    //Get POS Changed
    public static bool Get_poschanged(string bar, string pack, int pos)
    {
        rtn_str = "";
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        // Reads Position from the highest-id row for this pack id and pack number, which is the
        // last one inserted.
        rtn_str = get_cntn.Sql_calculate("Select " +
        "Ticd_Position" +
        " From TicketTracker Where Ticd_Id = (Select Max(Ticd_Id) From TicketTracker Where" +
        "  Ticd_PackID = '" + Esc(bar) + "' AND Ticd_PackNumber = '" + Esc(pack) + "'" +
        ")");
        // No row reports no change, and a non-integer result also returns false through the catch.
        // Example: a stored 4 with pos 4 returns false, and with pos 5 returns true.
        if (String.IsNullOrEmpty(rtn_str))
            return false;
        try
        {
            if (Convert.ToInt32(rtn_str) == pos)
                return false;
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    //Drop Table
    public static void DropTable()
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        // Drops the TicketData2 table first, then deletes each file in the Tickets folder.
        // GetFiles throws if that folder is missing, which CreateTable() prevents by creating it.
        get_cntn.Sql_command("DROP TABLE TicketTracker");
        System.IO.DirectoryInfo sc_dir = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\LT System\\" + "Tickets");
        System.IO.FileInfo[] Files = sc_dir.GetFiles();
        foreach (System.IO.FileInfo file in Files)
        {
            try
            {
                // A file that fails to delete is skipped after pending window messages are
                // processed and a 10 ms wait; it is not retried.
                file.Delete();
                Thread.Sleep(5);
            }
            catch (Exception)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }

    //Create Table String
    public static string CreateTableString()
    {
        // Same DDL text as the CreateTable methods, returned so a caller can run it on a
        // connection of its choosing; the three copies need to stay identical.
        return "CREATE TABLE if not exists TicketTracker(" +
        "Ticd_Id INTEGER," +
        "Ticd_PackID TEXT NOT NULL," +
        "Ticd_PackNumber TEXT NOT NULL," +
        "Ticd_User TEXT NULL," +
        "Ticd_Date TEXT NOT NULL," +
        "Ticd_Time TEXT NOT NULL," +
        "Ticd_Position INT NOT NULL," +
        "Ticd_Boxnumber INT NULL," +
        "Ticd_Type TEXT NOT NULL," +
        "PRIMARY KEY (Ticd_Id))";
    }

    //Get BoxNumber
    public static string GetBoxNumber(string packid, string packnumber)
    {
        rtn_str = "";
        SqlConnection get_cntn = new SqlConnection("Tickets\\" + packid + packnumber);
        // Reads the pack's own store, newest row first.
        rtn_str = get_cntn.Sql_calculate("Select " +
        "Ticd_Boxnumber" +
        " From TicketTracker WHERE " +
        " Ticd_PackID = '" + Esc(packid) + "' AND Ticd_PackNumber = '" + Esc(packnumber) + "'" +
        " ORDER BY Ticd_Id DESC");
        // Blank or whitespace-only results become 0, so callers get 0 when nothing matched.
        if (rtn_str.Trim().Length == 0)
            rtn_str = "0";
        return rtn_str;
    }

    //Remove Activation
    public static void RemoveActivation(string packid, string packnumber)
    {
        SqlConnection get_cntn = new SqlConnection("TicketData2");
        string s1 = " AND ", s2 = "'";
        // Only rows whose Type is exactly Activated change to Cancelled, unlike the LIKE matches
        // elsewhere; the pack's other rows keep their Type.
        get_cntn.Sql_command("UPDATE TicketTracker " +
        " SET Ticd_Type = 'Cancelled'" +
        " WHERE Ticd_PackID = " + s2 + Esc(packid) + s2 + s1 +
        "Ticd_PackNumber = " + s2 + Esc(packnumber) + s2 + s1 +
        "Ticd_Type = 'Activated'");
    }
    /// <summary>
    /// Batch text shared by CreateInsertText, resetText and SaveStatic(string); every caller in the
    /// process sees the same buffer.
    /// </summary>
    public static string sqlText;
    //Create Insert Text, requires function resetText
    public static void CreateInsertText(string packid, string packnumber, string user, string date, string time, int position, int boxnumber, string type)
    {
        string s1 = "'";
        string s2 = ",";
        // Appends one INSERT ending in a semicolon, and nothing runs until SaveStatic(file) is
        // called. The quoting matches the other inserts.
        sqlText += "INSERT INTO TicketTracker(Ticd_PackID,Ticd_PackNumber,Ticd_User,Ticd_Date,Ticd_Time,Ticd_Position,Ticd_Boxnumber,Ticd_Type) Values(" + s1 + Esc(packid) + s1 + s2 + s1 + Esc(packnumber) + s1 + s2 + s1 + Esc(user) + s1 + s2 + s1 + Esc(date) + s1 + s2 + s1 + Esc(time) + s1 + s2 + position + s2 + boxnumber + s2 + s1 + Esc(type) + s1 + ");  ";
    }
    //Reset sql insert text for CreateInsertText,
    public static void resetText() { sqlText = ""; }
}
