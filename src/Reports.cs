/*
 * Maps rows of the Reports table in the "Reports" SQLite store to objects and back, building each
 * SQL statement as text for SqlConnection. AssignDayID gives every report whose Rp_rpid is still
 * NULL a shared id. AssignActual can then write the sum of Rp_Actual over that group into one
 * report. Update rewrites a stored row from the fields, UpdateTrans flags a single report, and
 * GetLastRow reads the highest Rp_Id.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;

/// <summary>
/// Each public field mirrors one Rp_ column. Id holds Rp_Id, the INTEGER primary key that SQLite
/// fills with the rowid, and RPID mirrors the group id that AssignDayID writes.
/// </summary>
public class Reports
{
    // Members 
    public int Id;
    /// <summary>
    /// DATE and TIME are stored as given, as quoted text, with no parsing or format check.
    /// </summary>
    public string DATE;
    public string TIME;
    public string USER;
    public string TYPE;
    public double ONLINESALE;
    public double SCRATCHSALE;
    public double ONLINECASH;
    public double SCRATCHCASH;
    public double PROFIT;
    public string IMAGE;
    public int RPID;
    /// <summary>
    /// Only Update writes TRANS back. UpdateTrans sets the stored column to 1 without changing this
    /// field.
    /// </summary>
    public int TRANS;
    /// <summary>
    /// AssignActual can overwrite the stored Rp_Actual with a group sum, so this field may differ
    /// from the row until it is read again.
    /// </summary>
    public double ACTUAL;
    //--------------------------------------------------------------
    // Constructor - New Object
    public Reports(int id, string date, string time, string user, string type, double onlinesale, double scratchsale, double onlinecash, double scratchcash, double profit,
        string image, int rpid, int trans, double actual)
    {
        // Copies each argument into its field unchanged. Nothing is written until Save or Update
        // is called.
        Id = id;
        DATE = date;
        TIME = time;
        USER = user;
        TYPE = type;
        ONLINESALE = onlinesale;
        SCRATCHSALE = scratchsale;
        ONLINECASH = onlinecash;
        SCRATCHCASH = scratchcash;
        PROFIT = profit;
        IMAGE = image;
        RPID = rpid;
        TRANS = trans;
        ACTUAL = actual;
    }
    // Constructor - New Object
    public Reports()
    {
        // Strings start as empty text and numbers as zero, so an insert from a fresh object stores
        // '' for the NOT NULL text columns rather than NULL.
        Id = 0;
        string Empty = "";
        DATE = Empty;
        TIME = Empty;
        USER = Empty;
        TYPE = Empty;
        ONLINESALE = 0;
        SCRATCHSALE = 0;
        ONLINECASH = 0;
        SCRATCHCASH = 0;
        PROFIT = 0;
        IMAGE = Empty;
        RPID = 0;
        TRANS = 0;
        ACTUAL = 0;
    }
    //----------------------------------------------------------
    // Doubles the apostrophes of a text value used inside an SQL literal
    private static string Escape(string text)
    {
        // A null text stays null and is concatenated as nothing, giving ''. For example a TYPE of
        // day's is written as day''s, which SQLite stores as day's.
        return text == null ? null : text.Replace("'", "''");
    }
    //----------------------------------------------------------
    // Insert the current object to the file
    public void Save()
    {
        // Runs the insert through Sql_calculate. The id selected by the trailing last_insert_rowid
        // is not read here, so Save_GETID is the variant to use when the new Rp_Id is needed.
        SqlConnection md = new SqlConnection("Reports");
        // aposComma closes one text literal and separates it from the next value, so USER followed
        // by TYPE comes out as 'user','type'.
        string aposComma = "'" + ",";
        string apos = "'";
        string coma = ",";
        // The numbers are written in the invariant culture, with '.' as the decimal separator.
        // RPID and TRANS are not inserted, so new rows start with Rp_rpid and Rp_Trans as NULL.
        md.Sql_calculate("INSERT INTO Reports(Rp_Date,Rp_Time,Rp_User,Rp_Type,Rp_OnlineSale,Rp_ScratchSale,Rp_OnlineCash,Rp_ScratchCash,Rp_Profit,Rp_Image,Rp_Actual) Values(" + apos + Escape(DATE) + apos + coma + apos + Escape(TIME) + apos + coma + apos + Escape(USER) + aposComma + apos + Escape(TYPE) + apos + coma + ONLINESALE.ToString(CultureInfo.InvariantCulture) + coma +
        SCRATCHSALE.ToString(CultureInfo.InvariantCulture) + coma + ONLINECASH.ToString(CultureInfo.InvariantCulture) + coma + SCRATCHCASH.ToString(CultureInfo.InvariantCulture) + coma + PROFIT.ToString(CultureInfo.InvariantCulture) + coma + apos + Escape(IMAGE) + aposComma + ACTUAL.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()");
    }
    /// <summary>
    /// Runs the same insert as Save through Sql_calculate2 and returns the text of its result. The
    /// trailing query asks SQLite for the rowid just inserted on that connection.
    /// </summary>
    public string Save_GETID()
    {
        SqlConnection md = new SqlConnection("Reports");
        string aposComma = "'" + ",";
        string apos = "'";
        string coma = ",";
        object returnvalue=md.Sql_calculate2("INSERT INTO Reports(Rp_Date,Rp_Time,Rp_User,Rp_Type,Rp_OnlineSale,Rp_ScratchSale,Rp_OnlineCash,Rp_ScratchCash,Rp_Profit,Rp_Image,Rp_Actual) Values(" + apos + Escape(DATE) + apos + coma + apos + Escape(TIME) + apos + coma + apos + Escape(USER) + aposComma + apos + Escape(TYPE) + apos + coma + ONLINESALE.ToString(CultureInfo.InvariantCulture) + coma +
        SCRATCHSALE.ToString(CultureInfo.InvariantCulture) + coma + ONLINECASH.ToString(CultureInfo.InvariantCulture) + coma + SCRATCHCASH.ToString(CultureInfo.InvariantCulture) + coma + PROFIT.ToString(CultureInfo.InvariantCulture) + coma + apos + Escape(IMAGE) + aposComma + ACTUAL.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()");
        // Any result text containing Fail is reduced to exactly Fail, so callers test a single
        // string.
        if (returnvalue.ToString().Contains("Fail"))
        {
            returnvalue = "Fail";
        }
        return returnvalue.ToString();
    }
    /// <summary>
    /// Argument form of Save for callers that have no Reports object. The id it selects is not
    /// returned.
    /// </summary>
    public static void SaveStatic(string date, string time, string user, string type, double onlinesale, double scratchsale, double onlinecash, double scratchcash, double profit,
        string image, double actual)
    {
        SqlConnection md = new SqlConnection("Reports");
        string aposComma = "'" + ",";
        string apos = "'";
        string coma = ",";
        md.Sql_calculate("INSERT INTO Reports(Rp_Date,Rp_Time,Rp_User,Rp_Type,Rp_OnlineSale,Rp_ScratchSale,Rp_OnlineCash,Rp_ScratchCash,Rp_Profit,Rp_Image,Rp_Actual) Values(" + apos + Escape(date) + apos + coma + apos + Escape(time) + apos + coma + apos + Escape(user) + aposComma + apos +
            Escape(type) + apos + coma + onlinesale.ToString(CultureInfo.InvariantCulture) + coma + scratchsale.ToString(CultureInfo.InvariantCulture) + coma + onlinecash.ToString(CultureInfo.InvariantCulture) + coma + scratchcash.ToString(CultureInfo.InvariantCulture) + coma + profit.ToString(CultureInfo.InvariantCulture) + coma + apos + Escape(image) + aposComma + actual.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()");
    }
    /// <summary>
    /// Argument form of Save_GETID. It returns the new id text or exactly Fail.
    /// </summary>
    public static string Save_StaticGETID(string date, string time, string user, string type, double onlinesale, double scratchsale, double onlinecash, double scratchcash, double profit,
        string image, double actual)
    {
        SqlConnection md = new SqlConnection("Reports");
        string aposComma = "'" + ",";
        string apos = "'";
        string coma = ",";
        object returnvalue=md.Sql_calculate2("INSERT INTO Reports(Rp_Date,Rp_Time,Rp_User,Rp_Type,Rp_OnlineSale,Rp_ScratchSale,Rp_OnlineCash,Rp_ScratchCash,Rp_Profit,Rp_Image,Rp_Actual) Values(" + apos + Escape(date) + apos + coma + apos + Escape(time) + apos + coma + apos + Escape(user) + aposComma + apos +
            Escape(type) + apos + coma + onlinesale.ToString(CultureInfo.InvariantCulture) + coma + scratchsale.ToString(CultureInfo.InvariantCulture) + coma + onlinecash.ToString(CultureInfo.InvariantCulture) + coma + scratchcash.ToString(CultureInfo.InvariantCulture) + coma + profit.ToString(CultureInfo.InvariantCulture) + coma + apos + Escape(image) + aposComma + actual.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()");
        if (returnvalue.ToString().Contains("Fail"))
        {
            returnvalue = "Fail";
        }
        return returnvalue.ToString();    
    }
    // Update the current report in the file
    public void Update()
    {
        // Writes every field except RPID back to the row whose Rp_Id equals Id, so an Rp_rpid set
        // by AssignDayID survives. Rp_Trans and Rp_Actual are overwritten from TRANS and ACTUAL;
        // for example, a TRANS of 0 clears a flag set by UpdateTrans.
        SqlConnection md = new SqlConnection("Reports");
        string comma = ",";
        string apos = "'";
        md.Sql_command("UPDATE Reports  SET " +
         "Rp_Date = " + apos + Escape(DATE) + apos + comma +
         "Rp_Time = " + apos + Escape(TIME) + apos + comma +
         "Rp_User = " + apos + Escape(USER) + "'," +
         "Rp_Type = " + apos + Escape(TYPE) + apos + comma +
         "Rp_OnlineSale = " + ONLINESALE.ToString(CultureInfo.InvariantCulture) + comma +
         "Rp_ScratchSale = " + SCRATCHSALE.ToString(CultureInfo.InvariantCulture) + comma +
         "Rp_OnlineCash = " + ONLINECASH.ToString(CultureInfo.InvariantCulture) + comma +
         "Rp_ScratchCash = " + SCRATCHCASH.ToString(CultureInfo.InvariantCulture) + comma +
         "Rp_Profit = " + PROFIT.ToString(CultureInfo.InvariantCulture) + comma +
         "Rp_Image = " + apos + Escape(IMAGE) + apos + comma +
         "Rp_Trans = " + TRANS + comma +
         "Rp_Actual = " + ACTUAL.ToString(CultureInfo.InvariantCulture) +
         " WHERE Rp_Id = " + Id);
    }
    //---------------------------------------------------
    //---------------------------------------------------
    // Create tables if not exist
    public static void CreateTable()
    {
        // The if not exists clause leaves an existing table and its rows as they are. Declaring
        // Rp_Id as INTEGER with a PRIMARY KEY constraint makes it the rowid, so inserts that omit
        // it get the next id automatically.
        SqlConnection md = new SqlConnection("Reports");
        md.Sql_command("CREATE TABLE if not exists Reports(" +
        "Rp_Id INTEGER," +
        "Rp_Date TEXT NOT NULL," +
        "Rp_Time TEXT NOT NULL," +
        "Rp_User TEXT NULL," +
        "Rp_Type TEXT NOT NULL," +
        "Rp_OnlineSale DOUBLE NULL," +
        "Rp_ScratchSale DOUBLE NULL," +
        "Rp_OnlineCash DOUBLE NULL," +
        "Rp_ScratchCash DOUBLE NULL," +
        "Rp_Profit DOUBLE NULL," +
        "Rp_Image TEXT NULL," +
        "Rp_rpid INT NULL," +
        "Rp_Trans INT NULL," +
        "Rp_Actual DOUBLE NULL," +
        "PRIMARY KEY (Rp_Id))");
    }
    //----------------------------------------------------
    //----------------------------------------------------
    // Delete from reports  
    public static void Delete(int id)
    {
        // Removes the single report with that Rp_Id. The statement does not touch the Reportdata
        // table.
        SqlConnection md = new SqlConnection("Reports");
        md.Sql_command("DELETE FROM Reports WHERE Rp_Id = " + id);
    }
    public static void Exist(string date)
    {
        SqlConnection md = new SqlConnection("Reports");
        string apos = "'";
        md.Sql_command("Select Rp_Id AS Id From Reports WHERE Rp_Date = " + apos + Escape(date) + apos);
    }
    //---------------------------------------------------------
    //---------------------------------------------------------
    // Get the reports table in form of a System.Data.Datatable
    public static System.Data.DataTable Get_TableView()
    {
        // Aliases the columns to display headers and leaves out Rp_Actual.
        SqlConnection md = new SqlConnection("Reports");
        return md.Sql_datagrid("Select Rp_Id AS Id,Rp_Date AS Date,Rp_Time AS Time,Rp_User AS User,Rp_Type AS Type,Rp_OnlineSale AS OnlineSale,Rp_ScratchSale AS ScratchSale,Rp_OnlineCash AS OnlineCash,Rp_ScratchCash AS ScratchCash," +
        "Rp_Profit AS Profit,Rp_Image AS Image,Rp_rpid AS rpid,Rp_Trans AS Trans From Reports");
    }
    //----------------------------------------------------------
    // Drop table reports
    public static void DropTable()
    {
        // Removes the table with all its reports. CreateTable must run again before the other
        // methods here can use it.
        SqlConnection md = new SqlConnection("Reports");
        md.Sql_command("DROP TABLE Reports");
    }
    //--------------------------------------------------------
    //--------------------------------------------------------
    public static void AssignDayID(int id)
    {
        SqlConnection cn = new SqlConnection("Reports");
        // Gives every report whose Rp_rpid is still NULL the value id, so reports saved since the
        // last call form one group. For example, after three Save calls, AssignDayID(40) puts all
        // three under Rp_rpid 40, and later calls leave them alone.
        cn.Sql_command("UPDATE Reports  SET " + "Rp_rpid = " + id + " Where Rp_rpid IS NULL");
    }
    public static void AssignActual(int id)
    {
        SqlConnection cn = new SqlConnection("Reports");
        // The subquery sums Rp_Actual over all reports whose Rp_rpid is id and stores the total in
        // the report whose Rp_Id is id. With group values 100 and 50, that row gets 150. If no
        // report has that Rp_rpid, SUM yields NULL and Rp_Actual becomes NULL. If the target row
        // is itself in the group, its own old value is part of the sum.
        cn.Sql_calculate("UPDATE Reports  SET " + "Rp_Actual = (Select SUM(Rp_Actual) From Reports Where Rp_rpid = " + id + ")" + " Where Rp_Id IS " + id);
    }
    public static void UpdateTrans(int id)
    {
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            // Flags only the one report with that Rp_Id, whereas Reportdata.UpdateTrans flags
            // every row of a report.
            md.Sql_command("UPDATE Reports  SET " + "Rp_Trans = 1" + " WHERE Rp_Id =" + id);
        }
    }
    //------------------------------------------------------
    // Get the id of the last row
    public static string GetLastRow()
    {
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            // Reads the highest Rp_Id and returns it as text. A result containing Fail becomes
            // "0", so callers get a number rather than an error string.
            object returnvalue = md.Sql_calculate("Select MAX(Rp_Id) From Reports");
            if (returnvalue.ToString().Contains("Fail"))
            {
                returnvalue = "0";
            }
            return returnvalue.ToString();
        }
    }
}
//------------------------------------------------------------------
