/*
 * Stores ticket records in the Ticket table, opening a new SqlConnection on "Shiftdata" for each
 * call and building each statement by concatenating integer arguments into SQL text. CreateTable
 * must have run before the insert, delete and read helpers can succeed. The two save helpers
 * differ only in whether the new row id is handed back.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;

class Tickets
{
    public static void SaveStatic(int pid, int position, int direction, int prepos, int shiftid, int box)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        // The trailing last_insert_rowid() select yields the new Td_tid, but this variant does not
        // use what the call returns.
        g.Sql_calculate("INSERT INTO Ticket(" +
        "Td_pid"
        + "," + "Td_position"
        + "," + "Td_direction"
        + "," + "Td_prePos"
        + "," + "Td_shiftid"
        + "," + "Td_box) Values(" + pid
        + "," + position
        + "," + direction
        + "," + prepos
        + "," + shiftid + "," + box + "); Select last_insert_rowid()");

    }

    public static String Save_StaticGETID(int pid, int position, int direction, int prepos, int shiftid, int box)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        object RowID = g.Sql_calculate2("INSERT INTO Ticket(" +
        "Td_pid"
        + "," + "Td_position"
        + "," + "Td_direction"
        + "," + "Td_prePos"
        + "," + "Td_shiftid"
        + "," + "Td_box) Values(" + pid
        + "," + position
        + "," + direction
        + "," + prepos
        + "," + shiftid + "," + box + "); Select last_insert_rowid()");

        // Any result whose text contains "Fail" becomes exactly "Fail", so callers test one value.
        // Otherwise the row id is returned as text, for example "42".
        if(RowID.ToString().Contains("Fail"))
        {
            RowID = "Fail";
        }

        return RowID.ToString();
    }

    public static void CreateTable()
    {
        //Create a table
        SqlConnection g = new SqlConnection("Shiftdata");
        // Td_tid is declared INTEGER with PRIMARY KEY, which in SQLite makes it the rowid, so
        // inserts that omit it get a new id. Td_box is the only column that may be NULL.
        g.Sql_command("CREATE TABLE if not exists Ticket(" +
                "Td_tid INTEGER," +
                "Td_pid INTEGER NOT NULL," +
                "Td_position INTEGER NOT NULL," +
                "Td_direction INTEGER NOT NULL," +
                "Td_prePos INTEGER NOT NULL," +
                "Td_shiftid INTEGER NOT NULL," +
                "Td_box INTEGER NULL," +
                "PRIMARY KEY (Td_tid))");
    }

    public static void Delete(int tid)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        g.Sql_command("DELETE FROM Ticket WHERE Td_tid = " + tid);
    }
    public static void Exist(int pid)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        g.Sql_command("Select Td_tid AS tid From Ticket WHERE Td_pid = " + pid);
    }

    public static System.Data.DataTable Get_TableView()
    {
        //-------------Select from Table---------------------
        SqlConnection g = new SqlConnection("Shiftdata");
        return g.Sql_datagrid("Select Td_tid AS tid"
             + ",Td_pid AS pid"
             + ",Td_position AS position"
             + ",Td_direction AS direction"
             + ",Td_prePos AS prePos"
             + ",Td_shiftid AS shiftid"
             + ",Td_box AS box From Ticket");
    }

}
