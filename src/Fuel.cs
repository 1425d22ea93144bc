/*
 * Reads and writes fuel records (an id, a name and a fuel type) in a Fuel table, building each SQL
 * statement by string concatenation. Instance methods take their values from the fields, and the
 * static methods take the same values as arguments. Text values go through Escape, and the integer
 * id is written into the SQL as a bare number. CreateTable has to succeed on a new database before
 * any other method can find the table. Get_TableView returns every row as a DataTable.
 */
using System;
using System.Linq;

internal class Fuel
{
    /// <summary>
    /// Holds the Fl_Id key. Update uses it to choose the row; inserts leave it out, and Save does
    /// not set it afterwards.
    /// </summary>
    public Int32 ID;
    public String NAME;
    public String FUELTYPE;

    public Fuel(Int32 id, String name, String fueltype)
    {
        this.ID = id;
        this.NAME = name;
        this.FUELTYPE = fueltype;
    }

    /// <summary>
    /// The empty strings keep the NOT NULL text columns satisfied if this object is saved without
    /// setting its fields.
    /// </summary>
    public Fuel()
    {
        this.ID = 0;
        string s=@"";
        this.NAME = s;
        this.FUELTYPE = s;
    }

    //doubles single quotes so text values stay inside their SQL literal
    private static String Escape(String s)
    {
        // A null argument returns null, and string concatenation treats null as empty, so a null
        // name is stored as '' and not as SQL NULL.
        return s == null ? null : s.Replace("'", "''");
    }

    public void Save()
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'";//q for single qoat
        // The result of the trailing last_insert_rowid select is thrown away here; use Save_GETID
        // when the new key is needed.
        PS.Sql_calculate(@"INSERT INTO Fuel(Fl_Name,Fl_FuelType) Values(" + q + Escape(NAME) + q + "," + q+Escape(FUELTYPE)+q+ ");"+" Select last_insert_rowid()");
    }

    public String Save_GETID()
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'";//q for single qoat
        Object obj=PS.Sql_calculate2(@"INSERT INTO Fuel(Fl_Name,Fl_FuelType) Values(" + q + Escape(NAME) + q + "," + q + Escape(FUELTYPE) + q + ");" + " Select last_insert_rowid()");
        // Any result whose text contains "Fail" becomes the plain string "Fail". Otherwise the
        // caller gets the new row id as text, such as "7".
        if (obj.ToString().Contains("Fail"))
        {
            obj = "Fail";
        }
        return obj.ToString();
    }

    public static void SaveStatic(String name, String fueltype)
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'";//q for single qoat
        PS.Sql_calculate(@"INSERT INTO Fuel(Fl_Name,Fl_FuelType) Values(" + q + Escape(name) + q + "," + q + Escape(fueltype) + q + ");" + " Select last_insert_rowid()");
    }

    public static String Save_StaticGETID(String name, String fueltype)
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'";//q for single qoat
        Object obj=PS.Sql_calculate2(@"INSERT INTO Fuel(Fl_Name,Fl_FuelType) Values(" + q + Escape(name) + q + "," + q + Escape(fueltype) + q + ");" + " Select last_insert_rowid()");
        if (obj.ToString().Contains("Fail"))
        {
            obj = "Fail";
        }
        return obj.ToString();
    }

    public void Update()
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'";//q for single qoat
        // Only the row whose Fl_Id equals ID is changed. An ID that matches no row, such as the
        // default 0, updates nothing.
        PS.Sql_command(@"UPDATE Fuel " +
                         " SET " +
                           "Fl_Name = " + q + Escape(NAME) + q + "," +
                           "Fl_FuelType = " + q + Escape(FUELTYPE) + q + 
                         " WHERE Fl_Id = " + ID);
    }

    //###################################
    //createtable~if run on first time
    public static void CreateTable()
    {
        SqlConnection PS = new SqlConnection("Reports");
        // Because Fl_Id is declared INTEGER and is the sole primary key, SQLite makes it the
        // rowid, so inserts that omit it get a new id.
        PS.Sql_command(
        @"CREATE TABLE if not exists Fuel(" +
        "Fl_Id INTEGER," +
        "Fl_Name TEXT NOT NULL," +
        "Fl_FuelType TEXT NOT NULL," +
        "PRIMARY KEY (Fl_Id))"
        );
    }
    //###################################

    //###################################
    //Delete
    public static void Delete(int id)
    {
        SqlConnection PS = new SqlConnection("Reports");
        PS.Sql_command(@"DELETE FROM Fuel" +
                         " WHERE Fl_Id = " + id);
    }
    //###################################

    //###################################
    //Exist
    public static void Exist(String name)
    {
        SqlConnection PS = new SqlConnection("Reports");
        String q = @"'";//q for single qoat
        PS.Sql_command(@"Select Fl_Id AS Id From Fuel" +
                         " WHERE Fl_Name = "+q+ Escape(name) +q);
    }
    //###################################

    //###################################
    //Get Table View
    public static System.Data.DataTable Get_TableView()
    {
        SqlConnection PS = new SqlConnection("Reports");
        String query = @"Select Fl_Id AS Id,Fl_Name AS Name,Fl_FuelType AS FuelType From Fuel";
        // The aliases become the DataTable's column names: Id, Name and FuelType.
        return PS.Sql_datagrid(query);
    }
    //#################################################

}
