/*
 * Stores file-transfer records (type, transfer number, three path strings) in an SQLite table
 * named FileTransfer. Each method opens its own SqlConnection on "Otherdata2" and sends it a
 * hand-built SQL string. Rows are written one at a time, with or without reading back an id, or in
 * a batch: resetText clears sqlText, CreateInsertText appends statements, and the no-argument
 * SaveStatic runs them.
 */
using System.Data;
using System.Data.SQLite;

class FileTransfer
{


    /// <summary>
    /// Batch of queued INSERT statements. SaveStatic does not clear it, so call resetText first or
    /// earlier rows are inserted again. Appending to its initial null works, because concatenation
    /// treats null as empty.
    /// </summary>
    public static string sqlText;

    /// <summary>
    /// Doubles single quotes so a value stays inside its quoted literal: it's becomes it''s. Null
    /// stays null, and concatenation then yields an empty literal ''.
    /// </summary>
    static string Escape(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    public static void SaveStatic()
    {
        SqlConnection SqlQueries = new SqlConnection("Otherdata2");

        // Wrapping the queue in BEGIN TRANSACTION and COMMIT commits all queued rows together.
        SqlQueries.Sql_calculate("BEGIN TRANSACTION; " + sqlText + " COMMIT; ");
    }

    public static void SaveStatic(int type,int transfer,string filename,string filefullname,string filedirectory)
    {

        SqlConnection SqlQueries = new SqlConnection("Otherdata2");
        string Char = "'";
        string Comma = ",";


        SqlQueries.Sql_calculate("INSERT INTO FileTransfer(Ft_type,Ft_transfer,Ft_fileName,Ft_fileFullName,Ft_fileDirectory) Values(" +
            type +
            Comma + transfer

            + Comma + Char + Escape(filename) + Char

            + Comma + Char + Escape(filefullname) + Char

            + Comma + Char + Escape(filedirectory) + Char + "); Select last_insert_rowid()");

    }

    public static string Save_StaticGETID(int type, int transfer, string filename, string filefullname, string filedirectory)
    {

        SqlConnection SqlQueries = new SqlConnection("Otherdata2");
        string Char = "'";
        string Comma = ",";


        object id = SqlQueries.Sql_calculate2("INSERT INTO FileTransfer(Ft_type,Ft_transfer,Ft_fileName,Ft_fileFullName,Ft_fileDirectory) Values(" +
            type +
            Comma + transfer

            + Comma + Char + Escape(filename) + Char

            + Comma + Char + Escape(filefullname) + Char

            + Comma + Char + Escape(filedirectory) + Char + "); Select last_insert_rowid()");

        // Any result whose text contains Fail becomes exactly "Fail". Otherwise the caller gets
        // the text of whatever Sql_calculate2 returned; for example, 42 becomes "42".
        if (id.ToString().Contains("Fail"))
        {
            id = "Fail";
        }

        return id.ToString();
    }


    public static  void  CreateTable()
    {
        SqlConnection SqlQueries = new SqlConnection("Otherdata2");
        

        // In SQLite an INTEGER PRIMARY KEY column is the rowid, so inserts that omit Ft_Id get one
        // assigned, which last_insert_rowid() reports.
        SqlQueries.Sql_command("CREATE TABLE if not exists FileTransfer(" +
            "Ft_Id INTEGER," +
            "Ft_type INTEGER NOT NULL," +
            "Ft_transfer INTEGER NOT NULL," +
            "Ft_fileName TEXT NOT NULL," +
            "Ft_fileFullName TEXT NOT NULL," +
            "Ft_fileDirectory TEXT NOT NULL," +
            "PRIMARY KEY (Ft_Id))");
    }


    public static void Delete(int id)
    {
        SqlConnection SqlQueries = new SqlConnection("Otherdata2");
        SqlQueries.Sql_command("DELETE FROM FileTransfer WHERE Ft_Id = " + id);
    }

    public static void DeleteAll(string fileName)
    {
        SqlConnection SqlQueries = new SqlConnection("Otherdata2");
        SqlQueries.Sql_command("DELETE FROM FileTransfer WHERE Ft_fileName = '"+Escape(fileName)+"'");
    }

    public static void Exist(int type)
    {
        SqlConnection SqlQueries = new SqlConnection("Otherdata2");
        SqlQueries.Sql_command("Select Ft_Id AS Id From FileTransfer WHERE Ft_type = " + type );
    }

    public static DataTable Get_Table(int transfer)
    {
        SqlConnection SqlQueries = new SqlConnection("Otherdata2");
        // Columns are renamed to Id, type, fileName, fileFullName and fileDirectory, and
        // Ft_transfer is left out, so DataTable readers must use these aliases.
        return SqlQueries.Sql_datagrid("Select Ft_Id AS Id,Ft_type AS type,Ft_fileName AS fileName,Ft_fileFullName AS fileFullName,Ft_fileDirectory AS fileDirectory From FileTransfer WHERE Ft_transfer = "+transfer);
    }

    public static void DropTable()
    {
        SqlConnection SqlQueries = new SqlConnection("Otherdata2");
        SqlQueries.Sql_command("DROP TABLE FileTransfer");
        SqlQueries.Dispose();
    }

    public static void CreateInsertText(int type, int transfer, string filename, string filefullname, string filedirectory)
    {

        string Char = "'";
        string Comma = ",";

        
        // Each statement ends in "; " so the next appended one stays separate.
        sqlText +="INSERT INTO FileTransfer(Ft_type, Ft_transfer, Ft_fileName, Ft_fileFullName, Ft_fileDirectory) Values(" +
            type +
            ", " + transfer

            + Comma + Char + Escape(filename) + Char

            + Comma + Char + Escape(filefullname) + Char

            + Comma + Char + Escape(filedirectory) + Char + "); ";

    }

    public static void resetText()
    {
        sqlText = "";
    }

}
