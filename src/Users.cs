using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;

class Users
{
    private static String Escape(String value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    public static void SaveStatic(String name, String pass)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        g.Sql_calculate("INSERT INTO Users("
            + "U_Name"
            + "," + "U_Pass) Values("
            + "'" + Escape(name) + "'"
            + "," + "'" + Escape(pass) + "'" + "); Select last_insert_rowid()");

    }

    public static String Save_StaticGETID(String name, String pass)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        object RowID = g.Sql_calculate2("INSERT INTO Users("
            + "U_Name"
            + "," + "U_Pass) Values("
            + "'" + Escape(name) + "'"
            + "," + "'" + Escape(pass) + "'" + "); Select last_insert_rowid()");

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
        g.Sql_command("CREATE TABLE if not exists Users(" +
                "U_Id INT," +
                "U_Name TEXT NOT NULL," +
                "U_Pass TEXT NOT NULL," +
                "PRIMARY KEY (Pass_Id))");
    }

    public static void Delete(int id)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        g.Sql_command("DELETE FROM Users WHERE Pass_Id = " + id);
    }
    public static void Exist(String name)
    {
        SqlConnection g = new SqlConnection("Shiftdata");
        g.Sql_command("Select U_Id AS Id From Users WHERE U_Name = '" + Escape(name) + "'");
    }

    public static System.Data.DataTable Get_TableView()
    {
        //-------------Select from Table---------------------
        SqlConnection g = new SqlConnection("Shiftdata");
        return g.Sql_datagrid("Select U_Id AS Id,U_Name AS Name,U_Pass AS Pass From Users");
    }
}
