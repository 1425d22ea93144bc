/*
 * Saves per-report statistics in a ReportStats table on the "Reports" connection: start and end
 * counts, an active value and a fixed total held as doubles, an inactive count, a bad-position
 * text, an inventory count, a report id and a Trans flag. Inserts write only the seven statistic
 * columns and leave Rpst_rpid and Rpst_Trans NULL. AssignReport then attaches all such rows to one
 * report id, ErrorDelete removes rows that never got one, and UpdateTrans marks a single row with
 * 1. Every double is formatted with the invariant culture, so the SQL always uses a dot as the
 * decimal point whatever the machine's culture.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;

class ReportStats
{
    /// <summary>
    /// Rpst_Id of the row; only Update uses it, as the WHERE key.
    /// </summary>
    public int ID;
    /// <summary>
    /// Report id written to Rpst_rpid by Update alone; inserts leave that column NULL for
    /// AssignReport to fill.
    /// </summary>
    public int RPID;
    public int STARTCOUNT;
    public int ENDCOUNT;
    /// <summary>
    /// Formatted with the invariant culture, e.g. 1234.5 stays 1234.5. A culture with a comma
    /// decimal separator would give 1234,5, and that comma would split the number into two entries
    /// of the VALUES list, shifting every later column.
    /// </summary>
    public double ACTIVEVALUE;
    public int INACTIVE;
    /// <summary>
    /// The only text statistic. It is escaped by SqlText and stored in the nullable Rpst_badpos,
    /// yet a null field reaches the table as '' because concatenation turns null into an empty
    /// string.
    /// </summary>
    public string BADPOS;
    public int INVENTCOUNT;
    /// <summary>
    /// Written like ACTIVEVALUE with the invariant culture into the DOUBLE column Rpst_fixedTotal.
    /// </summary>
    public double FIXEDTOTAL;


    public ReportStats(int id, int rpid, int startcount,
             int endcount, double activevalue, int inactive, string badpos,
             int inventcount, double fixedtotal)
    {
        ID = id;
        RPID = rpid;
        STARTCOUNT = startcount;
        ENDCOUNT = endcount;
        ACTIVEVALUE = activevalue;
        INACTIVE = inactive;
        BADPOS = badpos;
        INVENTCOUNT = inventcount;
        FIXEDTOTAL = fixedtotal;
    }
    public ReportStats()
    {
        ID = 0;
        RPID = 0;
        STARTCOUNT = 0;
        ENDCOUNT = 0;
        ACTIVEVALUE = 0;
        INACTIVE = 0;
        BADPOS = "";
        INVENTCOUNT = 0;
        FIXEDTOTAL = 0;
    }

    /// <summary>
    /// Doubles single quotes, e.g. a'b becomes a''b, so the bad-position text stays inside its
    /// quoted literal.
    /// </summary>
    private static string SqlText(string text)
    {
        return text == null ? null : text.Replace("'", "''");
    }

    /// <summary>
    /// Inserts the seven statistics only; whatever Sql_calculate returns for last_insert_rowid() is
    /// dropped, so use Save_GETID to learn the new Rpst_Id.
    /// </summary>
    public void Save()
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO ReportStats(" //STARTCOUNT,ENDCOUNT,ACTIVEVALUE,INACTIVE,BADPOS,INVENTCOUNT,FIXEDTOTAL
                                    + "Rpst_startcount" + seperator
                                    + "Rpst_endcount" + seperator
                                    + "Rpst_activevalue" + seperator
                                    + "Rpst_inactive" + seperator
                                    + "Rpst_badpos" + seperator
                                    + "Rpst_inventcount" + seperator
                                    + "Rpst_fixedTotal" + ") "
                                    + "Values(" + STARTCOUNT + seperator
                                    + ENDCOUNT + seperator
                                    + ACTIVEVALUE.ToString(CultureInfo.InvariantCulture) + seperator
                                    + INACTIVE + seperator
                                    + QR + SqlText(BADPOS) + QR + seperator
                                    + INVENTCOUNT + seperator
                                    + FIXEDTOTAL.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_calculate(inputcommand);
        }

    }

    /// <summary>
    /// Returns Sql_calculate2's result as text: the new Rpst_Id from last_insert_rowid(), or
    /// exactly "Fail" when that text contains Fail.
    /// </summary>
    public string Save_GETID()
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO ReportStats(" //STARTCOUNT,ENDCOUNT,ACTIVEVALUE,INACTIVE,BADPOS,INVENTCOUNT,FIXEDTOTAL
                                    + "Rpst_startcount" + seperator
                                    + "Rpst_endcount" + seperator
                                    + "Rpst_activevalue" + seperator
                                    + "Rpst_inactive" + seperator
                                    + "Rpst_badpos" + seperator
                                    + "Rpst_inventcount" + seperator
                                    + "Rpst_fixedTotal" + ") "
                                    + "Values(" + STARTCOUNT + seperator
                                    + ENDCOUNT + seperator
                                    + ACTIVEVALUE.ToString(CultureInfo.InvariantCulture) + seperator
                                    + INACTIVE + seperator
                                    + QR + SqlText(BADPOS) + QR + seperator
                                    + INVENTCOUNT + seperator
                                    + FIXEDTOTAL.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()";
        SqlConnection Junk = new SqlConnection("Reports");
        object RESULT = Junk.Sql_calculate2(inputcommand);

        if (RESULT.ToString().Contains("Fail"))
        {
            RESULT = "Fail";
        }
        return RESULT.ToString();
    }

    /// <summary>
    /// Static form of Save; it takes the seven values as arguments instead of reading fields, and
    /// the inserted row likewise starts without a report id.
    /// </summary>
    public static void SaveStatic(int startcount, int endcount, double activevalue,
            int inactive, string badpos, int inventcount, double fixedtotal)
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO ReportStats(" //STARTCOUNT,ENDCOUNT,ACTIVEVALUE,INACTIVE,BADPOS,INVENTCOUNT,FIXEDTOTAL
                                    + "Rpst_startcount" + seperator
                                    + "Rpst_endcount" + seperator
                                    + "Rpst_activevalue" + seperator
                                    + "Rpst_inactive" + seperator
                                    + "Rpst_badpos" + seperator
                                    + "Rpst_inventcount" + seperator
                                    + "Rpst_fixedTotal" + ") "
                                    + "Values(" + startcount + seperator
                                    + endcount + seperator
                                    + activevalue.ToString(CultureInfo.InvariantCulture) + seperator
                                    + inactive + seperator
                                    + QR + SqlText(badpos) + QR + seperator
                                    + inventcount + seperator
                                    + fixedtotal.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_calculate(inputcommand);
        }

    }

    /// <summary>
    /// Static form of Save_GETID with the same Fail handling and returned Rpst_Id text.
    /// </summary>
    public static string Save_StaticGETID(int startcount, int endcount, double activevalue,
            int inactive, string badpos, int inventcount, double fixedtotal)
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO ReportStats(" //STARTCOUNT,ENDCOUNT,ACTIVEVALUE,INACTIVE,BADPOS,INVENTCOUNT,FIXEDTOTAL
                                    + "Rpst_startcount" + seperator
                                    + "Rpst_endcount" + seperator
                                    + "Rpst_activevalue" + seperator
                                    + "Rpst_inactive" + seperator
                                    + "Rpst_badpos" + seperator
                                    + "Rpst_inventcount" + seperator
                                    + "Rpst_fixedTotal" + ") "
                                    + "Values(" + startcount + seperator
                                    + endcount + seperator
                                    + activevalue.ToString(CultureInfo.InvariantCulture) + seperator
                                    + inactive + seperator
                                    + QR + SqlText(badpos) + QR + seperator
                                    + inventcount + seperator
                                    + fixedtotal.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()";
        SqlConnection Junk = new SqlConnection("Reports");
        object RESULT = Junk.Sql_calculate2(inputcommand);

        if (RESULT.ToString().Contains("Fail"))
        {
            RESULT = "Fail";
        }
        return RESULT.ToString();
    }

    /// <summary>
    /// Overwrites every column except Rpst_Trans for the row whose Rpst_Id equals ID, including
    /// Rpst_rpid from RPID. An RPID of 0 therefore replaces a NULL report id with 0, after which
    /// AssignReport and ErrorDelete no longer see that row.
    /// </summary>
    public void Update()
    {
        string seperator = ",";
        string QR = "'";

        string inputcommand = "UPDATE ReportStats "
                                + " SET "
                                + "Rpst_rpid = " + RPID + seperator
                                + "Rpst_startcount = " + STARTCOUNT + seperator
                                + "Rpst_endcount = " + ENDCOUNT + seperator
                                + "Rpst_activevalue = " + ACTIVEVALUE.ToString(CultureInfo.InvariantCulture) + seperator
                                + "Rpst_inactive = " + INACTIVE + seperator
                                + "Rpst_badpos = " + QR + SqlText(BADPOS) + QR + seperator
                                + "Rpst_inventcount = " + INVENTCOUNT + seperator
                                + "Rpst_fixedTotal = " + FIXEDTOTAL.ToString(CultureInfo.InvariantCulture)
                                + " WHERE Rpst_Id = " + ID;

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(inputcommand);
        }
    }

    /// <summary>
    /// The statistic columns are NOT NULL while Rpst_rpid, Rpst_badpos and Rpst_Trans accept NULL,
    /// which matches inserts that omit the report id and flag.
    /// </summary>
    public static void CreateTable()
    {
        string starttable = "CREATE TABLE if not exists ReportStats("
                                + "Rpst_Id INTEGER,"
                                + "Rpst_rpid INT NULL,"
                                + "Rpst_startcount INT NOT NULL,"
                                + "Rpst_endcount INT NOT NULL,"
                                + "Rpst_activevalue DOUBLE NOT NULL,"
                                + "Rpst_inactive INT NOT NULL,"
                                + "Rpst_badpos TEXT NULL,"
                                + "Rpst_inventcount INT NOT NULL,"
                                + "Rpst_fixedTotal DOUBLE NOT NULL,"
                                + "Rpst_Trans INT NULL,"
                                + "PRIMARY KEY (Rpst_Id))";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(starttable);
        }
    }

    public static void Delete(int id)
    {
        string deletecommand = "DELETE FROM ReportStats WHERE Rpst_Id = " + id;

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(deletecommand);
        }
    }

    public static void Exist(int rpid)
    {
        string existcommand = "Select Rpst_Id AS Id From ReportStats WHERE Rpst_rpid = " + rpid;

        SqlConnection Junk = new SqlConnection("Reports");
        Junk.Sql_command(existcommand);
    }

    /// <summary>
    /// Returns all ten columns under short aliases such as startcount and fixedTotal, and those
    /// aliases become the DataTable's column names.
    /// </summary>
    public static DataTable Get_TableView()
    {
        string getcommand = "Select Rpst_Id AS Id,"
                + "Rpst_rpid AS rpid,"
                + "Rpst_startcount AS startcount,"
                + "Rpst_endcount AS endcount,"
                + "Rpst_activevalue AS activevalue,"
                + "Rpst_inactive AS inactive,"
                + "Rpst_badpos AS badpos,"
                + "Rpst_inventcount AS inventcount,"
                + "Rpst_fixedTotal AS fixedTotal,"
                + "Rpst_Trans AS Trans"
                + " From ReportStats";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            return Junk.Sql_datagrid(getcommand);
        }
    }

    public static void DropTable()
    {
        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command("DROP TABLE ReportStats");
        }
    }
    /// <summary>
    /// Removes rows still lacking a report id, i.e. statistics saved since the last AssignReport
    /// call.
    /// </summary>
    public static void ErrorDelete()
    {
        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command("DELETE FROM ReportStats WHERE Rpst_rpid IS NULL");
        }
    }
    /// <summary>
    /// Stamps every row whose Rpst_rpid is NULL with id; rows already holding a report id,
    /// including 0 set by Update, keep it.
    /// </summary>
    public static void AssignReport(int id)
    {
        string inputcommand = "UPDATE ReportStats "
                                + " SET "
                                + "Rpst_rpid = " + id
                                + " WHERE Rpst_rpid IS NULL";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(inputcommand);
        }
    }
    /// <summary>
    /// Sets Rpst_Trans to 1 on the one row with that Rpst_Id, leaving the statistics unchanged.
    /// </summary>
    public static void UpdateTrans(int id)
    {

        string inputcommand = "UPDATE ReportStats "
                                + " SET "
                                + "Rpst_Trans = 1"
                                + " WHERE Rpst_Id =" + id;


        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(inputcommand);
        }
    }

}
