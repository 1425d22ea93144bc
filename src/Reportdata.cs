/*
 * Maps rows of the Reportdata table in the "Reports" SQLite store to objects and back, building
 * every statement as text and passing it to SqlConnection. New rows are inserted without a report
 * id, either one at a time through the Save methods or in bulk: CreateInsertText appends INSERT
 * statements to the shared sqlText, and SaveStatic() runs them in one transaction. AssignReport
 * later stamps every row whose report id is still NULL, and ErrorDelete removes such rows instead.
 * CreateTable ensures the table exists and then calls OneTimeAlterTable, which moves an older
 * layout with integer pack numbers to text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

/// <summary>
/// Each public field mirrors one Rtda_ column. Id holds Rtda_Id, which SQLite fills with the rowid
/// because it is the table's INTEGER primary key.
/// </summary>
public class Reportdata // SQLITE
{
    // Members 
    public int Id;
    /// <summary>
    /// Only Update writes REPORTID back. Every insert method leaves Rtda_ReportID NULL until
    /// AssignReport sets it.
    /// </summary>
    public int REPORTID;
    public int BOXNUMBER;
    public int PACKID;
    /// <summary>
    /// PACKNUMBER is stored in the TEXT column Rtda_PackNumber, so every statement quotes and
    /// escapes it like NAME.
    /// </summary>
    public string PACKNUMBER;
    public string NAME;
    public double PRICE;
    public int OPEN;
    public int CLOSE;
    public double TOTAL;
    public int RTYPE;
    public int VALUE;
    public double RATE;

    //--------------------------------------------------------------
    // Constructor - New Object
    public Reportdata(int id, int reportid, int boxnumber, int packid, string packnumber, string name, double price, int open, int close, double total,int rtype,int value,double rate)
    {
        // Copies each argument into its field unchanged. Nothing is checked or written to the
        // database until Save or Update is called.
        Id = id;
        REPORTID = reportid;
        BOXNUMBER = boxnumber;
        PACKID = packid;
        PACKNUMBER = packnumber;
        NAME = name;
        PRICE = price;
        OPEN = open;
        CLOSE = close;
        TOTAL = total;
        RTYPE = rtype;
        VALUE = value;
        RATE = rate;
    }
    // Constructor - New Object
    public Reportdata()
    {
        // RTYPE is not assigned here and keeps the int default of 0, so every number starts at
        // zero and every string as empty text.
        Id = 0;
        REPORTID = 0;
        BOXNUMBER = 0;
        PACKID = 0;
        string Empty = "";
        PACKNUMBER = Empty;
        NAME = Empty;
        PRICE = 0;
        OPEN = 0;
        CLOSE = 0;
        TOTAL = 0;
        VALUE = 0;
        RATE = 0;
    }
    //----------------------------------------------------------
    // Doubles the apostrophes of a text value used inside an SQL literal
    private static string Escape(string text)
    {
        // A null text stays null, and string concatenation in the callers turns null into nothing,
        // so a null NAME is stored as ''. For example it's becomes it''s, which SQLite reads back
        // as it's.
        return text == null ? null : text.Replace("'", "''");
    }
    //----------------------------------------------------------
    // Insert the current object to the file
    public void Save()
    {
        // Runs the insert through Sql_calculate. The id selected by the trailing last_insert_rowid
        // is not read here, so Save_GETID is the variant to use when the new Rtda_Id is needed.
        SqlConnection md = new SqlConnection("Reports");
        string comma = ",";
        string apos = "'";
        // Doubles use the invariant culture, so 2.5 is written as 2.5. Under a comma-decimal
        // culture it would become 2,5, which splits into two values and breaks the column count.
        md.Sql_calculate("INSERT INTO Reportdata(Rtda_BoxNumber,Rtda_PackID,Rtda_PackNumber,Rtda_Name,Rtda_Price,Rtda_Open,Rtda_Close,Rtda_Total,Rtda_value,Rtda_rate,Rtda_Type) Values(" + BOXNUMBER + comma + PACKID + comma + apos + Escape(PACKNUMBER) + "'," +
            apos + Escape(NAME) + apos + comma + PRICE.ToString(CultureInfo.InvariantCulture) + comma + OPEN + comma + CLOSE + comma + TOTAL.ToString(CultureInfo.InvariantCulture) + comma + VALUE + comma + RATE.ToString(CultureInfo.InvariantCulture) + comma + RTYPE + "); Select last_insert_rowid()");
    }
    /// <summary>
    /// Runs the same insert as Save through Sql_calculate2 and returns the text of its result. The
    /// trailing Select last_insert_rowid() asks SQLite for the rowid just inserted on that
    /// connection.
    /// </summary>
    public string Save_GETID()
    {
        SqlConnection md = new SqlConnection("Reports");
        string comma = ",";
        string apos = "'";
        object returnvalue=md.Sql_calculate2("INSERT INTO Reportdata(Rtda_BoxNumber,Rtda_PackID,Rtda_PackNumber,Rtda_Name,Rtda_Price,Rtda_Open,Rtda_Close,Rtda_Total,Rtda_Value,Rtda_Rate,Rtda_Type) Values(" + BOXNUMBER + comma + PACKID + comma + apos + Escape(PACKNUMBER) + "'," +
            apos + Escape(NAME) + apos + comma + PRICE.ToString(CultureInfo.InvariantCulture) + comma + OPEN + comma + CLOSE + comma + TOTAL.ToString(CultureInfo.InvariantCulture) + comma + VALUE + comma + RATE.ToString(CultureInfo.InvariantCulture) + comma + RTYPE + "); Select last_insert_rowid()");
        // Any result text containing Fail is collapsed to exactly Fail, so callers only need to
        // compare against that one string.
        if (returnvalue.ToString().Contains("Fail"))
        {
            returnvalue = "Fail";
        }
        return returnvalue.ToString();
    }
    //-----------------------------------------------------------------------
    //-----------------------------------------------------------------------
    // For bulk insertion
    public static string sqlText; // Text that is set when multiple amount of commands are to be transacted
    /// <summary>
    /// Wraps the accumulated sqlText in BEGIN TRANSACTION and COMMIT so all queued inserts run as
    /// one transaction. sqlText is not cleared afterwards, so the order is resetText, then
    /// CreateInsertText once per row, then this. Without the reset, the next batch inserts the old
    /// rows again.
    /// </summary>
    public static void SaveStatic()
    {
        SqlConnection md = new SqlConnection("Reports");
        md.Sql_calculate("BEGIN TRANSACTION; " + sqlText + " COMMIT; ");
    }

    // Insert a reportdata to the specific file
    public static void SaveStatic(int boxnumber, int packid, string packnumber, string name, double price, int open, int close, double total, int value, double rate, int rtype)
    {
        // Runs the same insert as Save, but from arguments instead of fields, for callers that
        // have no Reportdata object.
        SqlConnection md = new SqlConnection("Reports");
        string comma = ",";
        string apos = "'";
        md.Sql_calculate("INSERT INTO Reportdata(Rtda_BoxNumber,Rtda_PackID,Rtda_PackNumber,Rtda_Name,Rtda_Price,Rtda_Open,Rtda_Close,Rtda_Total,Rtda_Value,Rtda_Rate,Rtda_Type) Values(" + boxnumber + comma + packid + comma + apos + Escape(packnumber) + "'," +
            apos + Escape(name) + apos + comma + price.ToString(CultureInfo.InvariantCulture) + comma + open + comma + close + comma + total.ToString(CultureInfo.InvariantCulture) + comma + value + comma + rate.ToString(CultureInfo.InvariantCulture) + comma + rtype + "); Select last_insert_rowid()");
    }
    /// <summary>
    /// Argument form of Save_GETID, with the connection disposed by using. It returns the new id
    /// text or exactly Fail.
    /// </summary>
    public static string Save_StaticGETID(int boxnumber, int packid, string packnumber, string name, double price, int open, int close, double total, int value, double rate, int rtype)
    {
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            string comma = ",";
            string apos = "'";
            object returnvalue=md.Sql_calculate2("INSERT INTO Reportdata(Rtda_BoxNumber,Rtda_PackID,Rtda_PackNumber,Rtda_Name,Rtda_Price,Rtda_Open,Rtda_Close,Rtda_Total,Rtda_value,Rtda_rate,Rtda_Type) Values(" + boxnumber + comma + packid + comma + apos + Escape(packnumber) + "'," +
            apos + Escape(name) + apos + comma + price.ToString(CultureInfo.InvariantCulture) + comma + open + comma + close + comma + total.ToString(CultureInfo.InvariantCulture) + comma + value + comma + rate.ToString(CultureInfo.InvariantCulture) + comma + rtype + "); Select last_insert_rowid()");
            if (returnvalue.ToString().Contains("Fail"))
            {
                returnvalue = "Fail";
            }
            return returnvalue.ToString();
        }
    }
    // Update the current reportdata in the file
    public void Update()
    {
        // Rewrites every column except Rtda_Trans, including Rtda_ReportID, for the row whose
        // Rtda_Id equals Id. If no row has that id, nothing changes.
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            string comma = ",";
            string apos = "'";
            md.Sql_command("UPDATE Reportdata  SET " +
            "Rtda_ReportID = " + REPORTID + comma +
             "Rtda_BoxNumber = " + BOXNUMBER + comma +
             "Rtda_PackID = " + PACKID + comma +
             "Rtda_PackNumber = " + "'" + Escape(PACKNUMBER) + "'," +
             "Rtda_Name = " + apos + Escape(NAME) + apos + comma +
             "Rtda_Price = " + PRICE.ToString(CultureInfo.InvariantCulture) + comma +
             "Rtda_Open = " + OPEN + comma +
             "Rtda_Close = " + CLOSE + comma +
             "Rtda_Total = " + TOTAL.ToString(CultureInfo.InvariantCulture) + comma +
             "Rtda_Value = " + VALUE + comma +
             "Rtda_Rate = " + RATE.ToString(CultureInfo.InvariantCulture) + comma +
             "Rtda_Type = " + RTYPE + " WHERE Rtda_Id = " + Id);
        }
    }
    //---------------------------------------------------
    //---------------------------------------------------
    // Create tables if not exist
    public static void CreateTable()
    {
        // The if not exists clause leaves an existing table and its rows untouched on repeated
        // calls. Because Rtda_Id is INTEGER with a PRIMARY KEY constraint, it is the rowid and is
        // filled in automatically by inserts that omit it.
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            md.Sql_command("CREATE TABLE if not exists Reportdata(" +
            "Rtda_Id INTEGER," +
            "Rtda_ReportID INT NULL," +
            "Rtda_BoxNumber INT NOT NULL," +
            "Rtda_PackID INT NOT NULL," +
            "Rtda_PackNumber TEXT NOT NULL," +
            "Rtda_Name TEXT NOT NULL," +
            "Rtda_Price DOUBLE NOT NULL," +
            "Rtda_Open INT NOT NULL," +
            "Rtda_Close INT NOT NULL," +
            "Rtda_Total DOUBLE NOT NULL," +
            "Rtda_Value INT NOT NULL," +
            "Rtda_Rate DOUBLE NOT NULL," +
            "Rtda_Type INT NOT NULL," +
            "Rtda_Trans INT NULL," +
            "PRIMARY KEY (Rtda_Id))");
        }
        // Runs after the create, so the table is known to exist when its pack number type is
        // inspected. On a fresh, empty table the migration finds no rows and does nothing.
        OneTimeAlterTable();
    }
    //----------------------------------------------------
    //----------------------------------------------------
    // Delete from reportdata
    public static void Delete(int id)
    {
        // Removes the single row with that Rtda_Id. An id that matches no row deletes nothing.
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            md.Sql_command("DELETE FROM Reportdata WHERE Rtda_Id = " + id);
        }
    }
    public static void Exist(int reportid)
    {
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            md.Sql_command("Select Rtda_Id AS Id From Reportdata WHERE Rtda_ReportID = " + reportid);
        }
    }
    //------------------------------------------------------------
    //------------------------------------------------------------
    // Get the reportdata table in form of a System.Data.Datatable
    public static System.Data.DataTable Get_TableView()
    {
        // Renames the columns to short display headers and leaves out Rtda_Value, Rtda_Rate,
        // Rtda_Type and Rtda_Trans.
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            return md.Sql_datagrid("Select Rtda_Id AS Id,Rtda_ReportID AS ReportID,Rtda_BoxNumber AS BoxNumber,Rtda_PackID AS PackID,Rtda_PackNumber AS PackNumber,Rtda_Name AS Name,Rtda_Price AS Price,Rtda_Open AS Open,Rtda_Close AS Close,Rtda_Total AS Total From Reportdata");
        }
    }
    //----------------------------------------------------------
    // Drop table reportdata
    public static void DropTable()
    {
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            // Removes the table with all its rows. CreateTable must run again before the other
            // methods here can read or write it.
            md.Sql_command("DROP TABLE Reportdata");
        }
    }
    // Delete Datas with no assigned report id
    public static void ErrorDelete()
    {
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            // Rows that were inserted but never stamped by AssignReport still have a NULL
            // Rtda_ReportID, and this removes all of them at once.
            md.Sql_command("DELETE FROM Reportdata WHERE Rtda_ReportID IS NULL");
        }
    }
    //--------------------------------------------------------
    //--------------------------------------------------------
    public static void AssignReport(int rpid)
    {
        using (SqlConnection cn = new SqlConnection("Reports"))
        {
            // Attaches every pending row, meaning one whose Rtda_ReportID is still NULL, to report
            // rpid in one statement. For example, after three Save calls, AssignReport(12) gives
            // those three rows report id 12, and rows already assigned are left alone.
            cn.Sql_command("UPDATE Reportdata  SET " + "Rtda_ReportID = " + rpid + " WHERE Rtda_ReportID IS NULL");
        }
    }
    public static void UpdateTrans(int reportid)
    {
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            // Sets Rtda_Trans to 1 on every row of the given report. Inserts leave the column
            // NULL, and nothing in this class sets it back.
            md.Sql_command("UPDATE Reportdata  SET " + 
            "Rtda_Trans = 1" + " WHERE Rtda_ReportID =" + reportid);
        }
    }
    //------------------------------------------------------
    // Check if tablename has a certain columnname
    public static bool GetColumnName(string TableName, string ColumnN)
    {
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            object returnvalue = md.Sql_datagrid("PRAGMA table_info(" + TableName + ")");
            System.Data.DataTable dtbl = null; string columns = "";
            if (returnvalue is System.Data.DataTable)
            {
                dtbl = (DataTable)returnvalue;
                returnvalue = "";
                for (int a = 0; a < dtbl.Rows.Count; a++)
                {
                    columns = columns + dtbl.Rows[a][1].ToString() + ",";
                }
            }
            if (columns.Trim().Contains(ColumnN))
            {
                IDisposable disposable = returnvalue as IDisposable; if (disposable != null) disposable.Dispose();
                return true;
            }
            else
            {
                IDisposable disposable = returnvalue as IDisposable; if (disposable != null) disposable.Dispose();
                return false;
            }
        }
    }
    // Moves an old table whose pack numbers were stored as integers to the text column layout
    public static void OneTimeAlterTable()
    {
        using (SqlConnection md = new SqlConnection("Reports"))
        {
            // SQLite's typeof reports the storage class of each value. Only the first row is
            // examined, and an empty table skips the migration.
            System.Data.DataTable dtbl = md.Sql_datagrid("SELECT typeof(Rtda_PackNumber) From Reportdata");
            if (dtbl.Rows.Count != 0 && dtbl.Rows[0][0].ToString().Contains("integer"))
            {
                // The rename must come first so the new table can take the Reportdata name, while
                // the old rows stay readable under _Reportdata_old for the copy.
                md.Sql_command("ALTER TABLE Reportdata RENAME TO _Reportdata_old");
                md.Sql_command("CREATE TABLE if not exists Reportdata(" +
                "Rtda_Id INTEGER," +
                "Rtda_ReportID INT NULL," +
                "Rtda_BoxNumber INT NOT NULL," +
                "Rtda_PackID INT NOT NULL," +
                "Rtda_PackNumber TEXT NOT NULL," +
                "Rtda_Name TEXT NOT NULL," +
                "Rtda_Price DOUBLE NOT NULL," +
                "Rtda_Open INT NOT NULL," +
                "Rtda_Close INT NOT NULL," +
                "Rtda_Total DOUBLE NOT NULL," +
                "Rtda_Value INT NOT NULL," +
                "Rtda_Rate DOUBLE NOT NULL," +
                "Rtda_Type INT NOT NULL," +
                "Rtda_Trans INT NULL," +
                "PRIMARY KEY (Rtda_Id))");
                // Copies every row and keeps its Rtda_Id. The TEXT affinity of the new
                // Rtda_PackNumber stores integer pack numbers as text, so 1234 becomes '1234' and
                // the typeof check no longer matches on later runs.
                md.Sql_command("INSERT INTO Reportdata(Rtda_Id,Rtda_ReportID,Rtda_BoxNumber,Rtda_PackID,Rtda_PackNumber,Rtda_Name,Rtda_Price,Rtda_Open,Rtda_Close,Rtda_Total,Rtda_Value,Rtda_Rate,Rtda_Type,Rtda_Trans) " +
                    "Select Rtda_Id,Rtda_ReportID,Rtda_BoxNumber,Rtda_PackID,Rtda_PackNumber,Rtda_Name,Rtda_Price,Rtda_Open,Rtda_Close,Rtda_Total,Rtda_Value,Rtda_Rate,Rtda_Type,Rtda_Trans From _Reportdata_old");
                // The old table is dropped only after the copy, so its data exists until the new
                // table holds it.
                md.Sql_command("DROP TABLE _Reportdata_old");
            }
        }
    }
    //---------------------------------------------------------
    //---------------------------------------------------------
    public static void CreateInsertText(int boxnumber, int packid, string packnumber, string name, double price, int open, int close, double total, int value, double rate, int rtype)
    {
        // Appends one INSERT ending in "; " to sqlText without touching the database. A null
        // sqlText concatenates as empty, and values are quoted, escaped and formatted as in Save.
        string comma = ",";
        string apos = "'";
        Reportdata.sqlText = Reportdata.sqlText + "INSERT INTO Reportdata(Rtda_BoxNumber,Rtda_PackID,Rtda_PackNumber,Rtda_Name,Rtda_Price,Rtda_Open,Rtda_Close,Rtda_Total,Rtda_Value,Rtda_Rate,Rtda_Type) Values (" + boxnumber + comma + packid + comma + apos + Escape(packnumber) + "'," +
            apos + Escape(name) + apos + comma + price.ToString(CultureInfo.InvariantCulture) + comma + open + comma + close + comma + total.ToString(CultureInfo.InvariantCulture) + comma + value + comma + rate.ToString(CultureInfo.InvariantCulture) + comma + rtype + "); ";
    }
    public static void resetText()
    {
        // Clears the queued statements. SaveStatic leaves sqlText as it was, so this must run
        // before each new batch is built.
        Reportdata.sqlText = "";
    }
}
