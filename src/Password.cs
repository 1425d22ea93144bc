/*
 * Keeps name and allow text pairs in a Password table keyed by Pass_Id, moving them between the
 * public fields of Password objects and SQL text run on a SqlConnection opened with the name
 * "Otherdata". Every text value passes through SqlText and is wrapped in single quotes before
 * being spliced into a statement. The table has to exist before the insert, update, delete and
 * query methods can reach it, which CreateTable ensures. Save_GETID and Save_StaticGETID hand the
 * new Pass_Id back as text, or the word "Fail".
 */
using System;
using System.Linq;
using System.Data;

class Password
{
    /// <summary>
    /// Pass_Id of the row; Update uses it only as the WHERE key, and inserts never write it,
    /// leaving the id to the database.
    /// </summary>
    public int ID;
    public string NAME;
    public string ALLOW;

    public Password(int id, string name, string allow)
    {
        ID = id;
        NAME = name;
        ALLOW = allow;
    }
    /// <summary>
    /// Empty defaults; with ID 0, Update matches no row unless one was stored with Pass_Id 0.
    /// </summary>
    public Password()
    {
        ID = 0;
        NAME = "";
        ALLOW = "";
    }

    /// <summary>
    /// Doubles each single quote so the value stays inside its quoted literal, e.g. O'Neil becomes
    /// O''Neil. Null stays null, and C# concatenation turns null into an empty string, so a null
    /// field is stored as '' and the NOT NULL columns accept it.
    /// </summary>
    private static string SqlText(string text)
    {
        return text == null ? null : text.Replace("'", "''");
    }

    /// <summary>
    /// Inserts NAME and ALLOW as a new row; the value Sql_calculate returns for the trailing
    /// last_insert_rowid() query is discarded, so call Save_GETID when the new Pass_Id is needed.
    /// </summary>
    public void Save()
    {

        string QR = "'";

        string inputcommand = "INSERT INTO Password(" //Name,PassAllow
                                    + "Pass_Name" + ","
                                    + "Pass_Allow" + ") "
                                    + "Values(" + QR + SqlText(NAME) + QR + ","
                                    + QR + SqlText(ALLOW) + QR + "); Select last_insert_rowid()";


        SqlConnection Junk = new SqlConnection("Otherdata");
        Junk.Sql_calculate(inputcommand);

    }

    /// <summary>
    /// Runs the same insert through Sql_calculate2 and returns its result as text. Any result whose
    /// text contains Fail is reduced to exactly "Fail"; otherwise the caller gets the
    /// last_insert_rowid() value, such as "7".
    /// </summary>
    public string Save_GETID()
    {

        string QR = "'";

        string inputcommand = "INSERT INTO Password(" //Name,PassAllow
                                    + "Pass_Name" + ","
                                    + "Pass_Allow" + ") "
                                    + "Values(" + QR + SqlText(NAME) + QR + ","
                                    + QR + SqlText(ALLOW) + QR + "); Select last_insert_rowid()";


        SqlConnection Junk = new SqlConnection("Otherdata");
        object RESULT = Junk.Sql_calculate2(inputcommand);

        if (RESULT.ToString().Contains("Fail"))
        {
            RESULT = "Fail";
        }
        return RESULT.ToString();
    }

    public static void SaveStatic(string name, string allow)
    {

        string QR = "'";

        string inputcommand = "INSERT INTO Password(" //Name,PassAllow
                                    + "Pass_Name" + ","
                                    + "Pass_Allow" + ") "
                                    + "Values(" + QR + SqlText(name) + QR + ","
                                    + QR + SqlText(allow) + QR + "); Select last_insert_rowid()";

        SqlConnection Junk = new SqlConnection("Otherdata");
        Junk.Sql_calculate(inputcommand);

    }

    public static string Save_StaticGETID(string name, string allow)
    {

        string QR = "'";

        string inputcommand = "INSERT INTO Password(" //Name,PassAllow
                                    + "Pass_Name" + ","
                                    + "Pass_Allow" + ") "
                                    + "Values(" + QR + SqlText(name) + QR + ","
                                    + QR + SqlText(allow) + QR + "); Select last_insert_rowid()";

        SqlConnection Junk = new SqlConnection("Otherdata");
        object RESULT = Junk.Sql_calculate2(inputcommand);

        if (RESULT.ToString().Contains("Fail"))
        {
            RESULT = "Fail";
        }
        return RESULT.ToString();
    }

    public void Update()
    {
        string QR = "'";

        string inputcommand = "UPDATE Password "
                                + " SET "
                                + "Pass_Name = " + QR + SqlText(NAME) + QR + ","
                                + "Pass_Allow = " + QR + SqlText(ALLOW) + QR
                                + " WHERE Pass_Id = " + ID;

        SqlConnection Junk = new SqlConnection("Otherdata");

        Junk.Sql_command(inputcommand);
    }

    public static void CreateTable()
    {
        // Pass_Id INTEGER PRIMARY KEY is the SQLite rowid alias, so last_insert_rowid() returns
        // Pass_Id.
        string starttable = "CREATE TABLE if not exists Password("
                                + "Pass_Id INTEGER,"
                                + "Pass_Name TEXT NOT NULL,"
                                + "Pass_Allow TEXT NOT NULL,"
                                + "PRIMARY KEY (Pass_Id))";

        SqlConnection Junk = new SqlConnection("Otherdata");
        Junk.Sql_command(starttable);
    }

    /// <summary>
    /// Removes every row whose name and allow text both match, so duplicates go together; a row
    /// matching only one of the two stays.
    /// </summary>
    public static void Delete(string user, string value)
    {
        string deletecommand = "DELETE FROM Password WHERE "
                                + "Pass_Name = '" + SqlText(user) + "' "
                                + "AND Pass_Allow = '" + SqlText(value) + "'";

        SqlConnection Junk = new SqlConnection("Otherdata");
        Junk.Sql_command(deletecommand);
    }
    public static void Delete(int id)
    {
        string deletecommand = "DELETE FROM Password WHERE Pass_Id = " + id;

        SqlConnection Junk = new SqlConnection("Otherdata");
        Junk.Sql_command(deletecommand);
    }

    /// <summary>
    /// Treats a null result from Sql_calculate2 as no match and any other result as a match.
    /// </summary>
    public static Boolean Exist(string name, string Allow)
    {
        string QR = "'";

        string existcommand = "Select Pass_Id AS Id From Password WHERE "
            + "Pass_Name = " + QR + SqlText(name) + "' "
            + "AND Pass_Allow = '" + SqlText(Allow) + QR;

        SqlConnection Junk = new SqlConnection("Otherdata");
        if (Junk.Sql_calculate2(existcommand) == null)
        {
            return false;
        }
        return true;
    }

    public static DataTable Get_TableView()
    {
        string getcommand = "Select Pass_Id AS Id,"
                + "Pass_Name AS Name,"
                + "Pass_Allow AS Allow"
                + " From Password";

        SqlConnection Junk = new SqlConnection("Otherdata");
        return Junk.Sql_datagrid(getcommand);
    }

    public static void DropTable()
    {
        using (SqlConnection Junk = new SqlConnection("Otherdata"))
        {
            Junk.Sql_command("DROP TABLE Password");
        }
    }

}
