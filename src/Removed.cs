/*
 * Records removed packs in a Removed table reached through a SqlConnection named "Reports". Each
 * row holds a pack id, a pack number, a name, an integer price and value, a report id (Rd_rpid)
 * and a Trans flag. Inserts leave Rd_rpid and Rd_Trans NULL. AssignReport then stamps every
 * unassigned row with one report id, ErrorDelete removes rows still unassigned, and UpdateTrans
 * sets the flag to 1 on a single row, so both of the first two affect only rows saved since the
 * last AssignReport. CreateTable also runs OneTimeAlterTable, which copies 'Pack Removed' ticket
 * history into a TicketTracker table for packs whose files exist.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;

class Removed
{
    /// <summary>
    /// Rd_ID of the row; only Update and Delete address rows by it, and inserts leave it to the
    /// database.
    /// </summary>
    public int ID;
    /// <summary>
    /// Report id for Rd_rpid; only Update writes it from this field, while AssignReport sets the
    /// column directly for unassigned rows.
    /// </summary>
    public int RPID;
    public string PACKID;
    public string PACKNUMBER;
    public string NAME;
    public int PRICE;
    public int VALUE;
    /// <summary>
    /// Written to Rd_Trans only by Update; UpdateTrans sets that column to 1 without using this
    /// field.
    /// </summary>
    public int TRANS;
    
    public Removed(int id, int rpid, string packid, string packnumber, string name, int price, int value, int trans)
    {
        ID = id;
        RPID = rpid;
        PACKID = packid;
        PACKNUMBER = packnumber;
        NAME = name;
        PRICE = price;
        VALUE = value;
        TRANS = trans;
    }
    public Removed()
    {
        ID = 0;
        RPID = 0;
        PACKID = ""; 
        PACKNUMBER = ""; 
        NAME = "";
        PRICE = 0;
        VALUE = 0;
        TRANS = 0;
    }

    /// <summary>
    /// Doubles single quotes, e.g. Bob's becomes Bob''s, so text cannot close its literal early; a
    /// null becomes an empty string once concatenated.
    /// </summary>
    private static string SqlText(string text)
    {
        return text == null ? null : text.Replace("'", "''");
    }

    /// <summary>
    /// Inserts only pack id, number, name, price and value, so Rd_rpid and Rd_Trans start NULL
    /// until AssignReport, UpdateTrans or Update fill them. PRICE and VALUE go in unquoted as
    /// integers.
    /// </summary>
    public void Save()
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO Removed(" //PACKID,PACKNUMBER,NAME,PRICE,VALUE
                                    + "Rd_PackID" + seperator
                                    + "Rd_PackNumber" + seperator
                                    + "Rd_Name" + seperator
                                    + "Rd_Price" + seperator
                                    + "Rd_Value" + ") "
                                    + "Values(" + QR + SqlText(PACKID) + QR + seperator
                                    + QR + SqlText(PACKNUMBER) + QR + seperator
                                    + QR + SqlText(NAME) + QR + seperator
                                    + PRICE + seperator
                                    + VALUE + "); Select last_insert_rowid()";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_calculate(inputcommand);
        }

    }

    /// <summary>
    /// Same insert as Save. It returns Sql_calculate2's result as text: the new Rd_ID from
    /// last_insert_rowid(), or exactly "Fail" when that text contains Fail.
    /// </summary>
    public string Save_GETID()
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO Removed(" //PACKID,PACKNUMBER,NAME,PRICE,VALUE
                                    + "Rd_PackID" + seperator
                                    + "Rd_PackNumber" + seperator
                                    + "Rd_Name" + seperator
                                    + "Rd_Price" + seperator
                                    + "Rd_Value" + ") "
                                    + "Values(" + QR + SqlText(PACKID) + QR + seperator
                                    + QR + SqlText(PACKNUMBER) + QR + seperator
                                    + QR + SqlText(NAME) + QR + seperator
                                    + PRICE + seperator
                                    + VALUE + "); Select last_insert_rowid()";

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

    public static void SaveStatic(string packid, string packnumber,
            string name, int price, int value)
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO Removed(" //PACKID,PACKNUMBER,NAME,PRICE,VALUE
                                    + "Rd_PackID" + seperator
                                    + "Rd_PackNumber" + seperator
                                    + "Rd_Name" + seperator
                                    + "Rd_Price" + seperator
                                    + "Rd_Value" + ") "
                                    + "Values(" + QR + SqlText(packid) + QR + seperator
                                    + QR + SqlText(packnumber) + QR + seperator
                                    + QR + SqlText(name) + QR + seperator
                                    + price + seperator
                                    + value + "); Select last_insert_rowid()";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_calculate(inputcommand);
        }
    }

    public static string Save_StaticGETID(string packid, string packnumber,
				string name, int price, int value)
    {
        string seperator = ",";
        string QR = "'";


        string inputcommand = "INSERT INTO Removed(" //PACKID,PACKNUMBER,NAME,PRICE,VALUE
                                    + "Rd_PackID" + seperator
                                    + "Rd_PackNumber" + seperator
                                    + "Rd_Name" + seperator
                                    + "Rd_Price" + seperator
                                    + "Rd_Value" + ") "
                                    + "Values(" + QR + SqlText(packid) + QR + seperator
                                    + QR + SqlText(packnumber) + QR + seperator
                                    + QR + SqlText(name) + QR + seperator
                                    + price + seperator
                                    + value + "); Select last_insert_rowid()";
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
    /// Rewrites every column, Rd_rpid and Rd_Trans included, of the row whose Rd_ID equals ID. The
    /// object must carry all current values first, or fields left at defaults overwrite the row;
    /// for example, RPID 0 replaces a NULL report id with 0, hiding the row from AssignReport and
    /// ErrorDelete.
    /// </summary>
    public void Update()
    {
        string seperator = ",";
        string QR = "'";

        string inputcommand = "UPDATE Removed "
                                + " SET "
                                + "Rd_rpid = " + RPID + seperator
                                + "Rd_PackID = " + QR + SqlText(PACKID) + QR + seperator
                                + "Rd_PackNumber = " + QR + SqlText(PACKNUMBER) + QR + seperator
                                + "Rd_Name = " + QR + SqlText(NAME) + QR + seperator
                                + "Rd_Price = " + PRICE + seperator
                                + "Rd_Value = " + VALUE + seperator
                                + "Rd_Trans = " + TRANS
                                + " WHERE Rd_ID = " + ID;

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(inputcommand);
        }
    }

    /// <summary>
    /// Creates the table only when it is absent, then calls OneTimeAlterTable on every run.
    /// Rd_rpid, Rd_Price, Rd_Value and Rd_Trans accept NULL, which lets inserts omit the report id
    /// and flag.
    /// </summary>
    public static void CreateTable()
    {
        string starttable = "CREATE TABLE if not exists Removed("
                                + "Rd_ID INTEGER,"
                                + "Rd_rpid INT NULL,"
                                + "Rd_PackID TEXT NOT NULL,"
                                + "Rd_PackNumber TEXT NOT NULL,"
                                + "Rd_Name TEXT NOT NULL,"
                                + "Rd_Price INT NULL,"
                                + "Rd_Value INT NULL,"
                                + "Rd_Trans INT NULL,"
                                + "PRIMARY KEY (Rd_ID))";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(starttable);
        }

        OneTimeAlterTable();
    }

    public static void Delete(int id)
    {
        string deletecommand = "DELETE FROM Removed WHERE Rd_ID = " + id;

        SqlConnection Junk = new SqlConnection("Reports");
        Junk.Sql_command(deletecommand);
    }

    public static void Exist(int rpid)
    {
        string existcommand = "Select Rd_ID AS ID From Removed WHERE Rd_rpid = " + rpid;

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(existcommand);
        }
    }

    /// <summary>
    /// Returns the ID, rpid, PackID, PackNumber and Trans columns; name, price and value are not
    /// part of this view.
    /// </summary>
    public static DataTable Get_TableView()
    {
        string getcommand = "Select Rd_ID AS ID,"
                + "Rd_rpid AS rpid,"
                + "Rd_PackID AS PackID,"
                + "Rd_PackNumber AS PackNumber,"
                + "Rd_Trans AS Trans"
                + " From Removed";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            return Junk.Sql_datagrid(getcommand);
        }
    }

    public static void DropTable()
    {
        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command("DROP TABLE Removed");
        }
    }

    /// <summary>
    /// Gives every row whose Rd_rpid is still NULL the report id rpid; e.g. three rows saved since
    /// the previous call all get rpid 12. Rows already assigned are untouched, and with no NULL
    /// rows nothing changes.
    /// </summary>
    public static void AssignReport(int rpid)
    {
        string inputcommand = "UPDATE Removed "
                                + " SET "
                                + "Rd_rpid = " + rpid
                                + " WHERE Rd_rpid IS NULL";

        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(inputcommand);
        }
    }

    /// <summary>
    /// Deletes rows never given a report id, that is, those inserted since the last AssignReport
    /// call.
    /// </summary>
    public static void ErrorDelete()
    {
        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command("DELETE FROM Removed WHERE Rd_rpid IS NULL");
        }
    }

    /// <summary>
    /// Sets Rd_Trans to 1 on the single row with that Rd_ID and leaves every other column alone.
    /// </summary>
    public static void UpdateTrans(int Rd_ID)
    {

        string inputcommand = "UPDATE Removed "
                                + " SET "
                                + "Rd_Trans = 1"
                                + " WHERE Rd_ID = " + Rd_ID;


        using (SqlConnection Junk = new SqlConnection("Reports"))
        {
            Junk.Sql_command(inputcommand);
        }
    }

    /// <summary>
    /// Runs on every CreateTable but acts only while Sql_calculate returns empty text for the
    /// lookup of 'Pack Removed' entries in TicketTracker. Once that lookup yields text, later calls
    /// skip the copy.
    /// </summary>
    public static void OneTimeAlterTable()
    {
        using (SqlConnection TRANSTICKET = new SqlConnection("TicketData2"))
        {
            string TicTable = TRANSTICKET.Sql_calculate("Select Ticd_Type From TicketTracker Where Ticd_Type = 'Pack Removed'");
            if (TicTable.Length == 0)
            {
                DataTable dtIDs;
                using (SqlConnection RDdata = new SqlConnection("Reports"))
                {
                    // Reads every pack id and number pair in Removed; the Reports connection
                    // closes before the loop, while the TicketData2 connection stays open for the
                    // inserts.
                    dtIDs = RDdata.Sql_datagrid("SELECT Rd_PackID,Rd_PackNumber From Removed");
                }
                using (dtIDs)
                {
                    if (dtIDs.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtIDs.Rows.Count; i++)
                        {
                            // Joins pack id and pack number with no separator, e.g. pack id 12 and
                            // number 003 give Tickets\12003, and FilePath.Get turns that into the
                            // path whose existence is tested.
                            string packfolder = "Tickets\\" + dtIDs.Rows[i][0] + dtIDs.Rows[i][1];
                            string packfile = FilePath.Get(packfolder); 
                            FileInfo info = new FileInfo(packfile);
                            if (info.Exists) // if pack exists
                            {
                                // Copies all 'Pack Removed' rows from the TicketTracker under the
                                // Merge schema into the open connection's TicketTracker; the pack
                                // folder travels with the statement to Sql_datagrid_Merge. A pack
                                // whose file is missing is skipped.
                                string InputTick = "INSERT INTO TicketTracker(Ticd_PackID,Ticd_PackNumber,Ticd_User,Ticd_Date,"
                                        + "Ticd_Time,Ticd_Position,Ticd_Boxnumber,Ticd_Type)"
                                        + "Select Ticd_PackID,Ticd_PackNumber,Ticd_User,Ticd_Date,"
                                        + "Ticd_Time,Ticd_Position,Ticd_Boxnumber,Ticd_Type"
                                        + " From Merge.TicketTracker AS M Where M.Ticd_Type = 'Pack Removed'";
                

                                TRANSTICKET.Sql_datagrid_Merge(InputTick, packfolder);
                            }
                        }
                    }
                }
            }
        }
    }

}
