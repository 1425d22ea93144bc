/*
 * Stores departments (name, margin, tax and a food flag) in a Department table. Each call builds
 * its SQL statement as text and runs it through a new SqlConnection on "Reports". Instance methods
 * take their values from the fields, while the static twins take the same values as parameters.
 * Both kinds quote the name only after Escape doubles its apostrophes. CreateTable must have run
 * before any insert, update, delete or query touches the table.
 */
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;

public class Department
{
  /// <summary>
  /// Matches Dp_Id; only Update reads it, and inserts leave it out so the database assigns it.
  /// </summary>
  public int ID;
  public string NAME;
  public double MARGIN;
  public double TAX;
  public bool FOOD;

  public Department(int id, string name, double margin, double tax, [MarshalAs(UnmanagedType.U1)] bool food)
  {
    this.ID = id;
    this.NAME = name;
    this.MARGIN = margin;
    this.TAX = tax;
    this.FOOD = food;
  }

  /// <summary>
  /// Defaults are an empty name, zero margin and tax, and FOOD true. With ID 0, Update reaches only
  /// a row whose Dp_Id is 0.
  /// </summary>
  public Department()
  {
    this.ID = 0;
    this.NAME = "";
    this.MARGIN = 0.0;
    this.TAX = 0.0;
    this.FOOD = true;
  }

  /// <summary>
  /// Doubles each apostrophe, so Men's Wear becomes Men''s Wear inside the quotes. Null stays null,
  /// and string concatenation then writes it as an empty name ''.
  /// </summary>
  private static string Escape(string value)
  {
    return value == null ? null : value.Replace("'", "''");
  }

  public void Save()
  {
    SqlConnection sqlConnection = new SqlConnection("Reports");
    string str = "'";
    string strS = ",";
    // MARGIN and TAX are written in the invariant culture, with '.' as the decimal separator (e.g.
    // 0.25). FOOD is stored as the quoted text 'True' or 'False'.
    sqlConnection.Sql_calculate("INSERT INTO Department(Dp_Name,Dp_Margin,Dp_Tax,Dp_Food) " + "Values(" + str + Department.Escape(this.NAME) + str + strS + this.MARGIN.ToString(CultureInfo.InvariantCulture) + strS + this.TAX.ToString(CultureInfo.InvariantCulture) + strS + str + this.FOOD + str + "); Select last_insert_rowid()");
  }

  public string Save_GETID()
  {
    SqlConnection sqlConnection = new SqlConnection("Reports");
    string str = "'";
    string strS = ",";
    object obj = sqlConnection.Sql_calculate2("INSERT INTO Department(Dp_Name,Dp_Margin,Dp_Tax,Dp_Food) " + "Values(" + str + Department.Escape(this.NAME) + str + strS + this.MARGIN.ToString(CultureInfo.InvariantCulture) + strS + this.TAX.ToString(CultureInfo.InvariantCulture) + strS + str + this.FOOD + str + "); Select last_insert_rowid()");
    // Any result whose text contains Fail collapses to exactly "Fail", so callers test one string.
    // Otherwise the text of the object returned for the trailing last_insert_rowid() select is
    // passed back.
    if (obj.ToString().Contains("Fail"))
      obj = "Fail";
    return obj.ToString();
  }

  public static void SaveStatic(string name, double margin, double tax, [MarshalAs(UnmanagedType.U1)] bool food)
  {
    SqlConnection sqlConnection = new SqlConnection("Reports");
    string str = "'";
    string strS = ",";
    sqlConnection.Sql_calculate("INSERT INTO Department(Dp_Name,Dp_Margin,Dp_Tax,Dp_Food) " + "Values(" + str + Department.Escape(name) + str + strS + margin.ToString(CultureInfo.InvariantCulture) + strS + tax.ToString(CultureInfo.InvariantCulture) + strS + str + food + str + "); Select last_insert_rowid()");
  }

  public static string Save_StaticGETID(string name, double margin, double tax, [MarshalAs(UnmanagedType.U1)] bool food)
  {
    SqlConnection sqlConnection = new SqlConnection("Reports");
    string str = "'";
    string strS = ",";
    object obj = sqlConnection.Sql_calculate2("INSERT INTO Department(Dp_Name,Dp_Margin,Dp_Tax,Dp_Food) " + "Values(" + str + Department.Escape(name) + str + strS + margin.ToString(CultureInfo.InvariantCulture) + strS + tax.ToString(CultureInfo.InvariantCulture) + strS + str + food + str + "); Select last_insert_rowid()");
    if (obj.ToString().Contains("Fail"))
      obj = "Fail";
    return obj.ToString();
  }

  public void Update()
  {
    SqlConnection sqlConnection = new SqlConnection("Reports");
    string str = "'";
    string strS = ",";
    // Rewrites every column of the row whose Dp_Id equals ID; if no row matches, nothing changes.
    sqlConnection.Sql_command("UPDATE Department  SET " + "Dp_Name = " + str + Department.Escape(this.NAME) + str + strS + "Dp_Margin = " + this.MARGIN.ToString(CultureInfo.InvariantCulture) + strS + "Dp_Tax = " + this.TAX.ToString(CultureInfo.InvariantCulture) + strS + "Dp_Food = " + str + this.FOOD + str + " WHERE Dp_Id = " + this.ID);
  }

  public static void CreateTable()
  {
    // Dp_Id, typed INTEGER and named as the primary key, acts as SQLite's row id, so inserts that
    // omit it get a new id. "if not exists" lets repeated calls pass without error.
    new SqlConnection("Reports").Sql_command("CREATE TABLE if not exists Department(" + "Dp_Id INTEGER," + "Dp_Name TEXT NOT NULL," + "Dp_Margin DOUBLE NOT NULL," + "Dp_Tax DOUBLE NOT NULL," + "Dp_Food BOOLEAN NOT NULL," + "PRIMARY KEY (Dp_Id))");
  }

  public static void Delete(int id)
  {
    new SqlConnection("Reports").Sql_command("DELETE FROM Department WHERE Dp_Id = " + id);
  }

  public static void Exist(string name)
  {
    new SqlConnection("Reports").Sql_command("Select Dp_Id AS Id From Department WHERE Dp_Name = " + "'" + Department.Escape(name) + "'");
  }

  public static DataTable Get_TableView()
  {
    // Returns every row with its columns aliased to Id, Name, Margin, Tax and Food.
    return new SqlConnection("Reports").Sql_datagrid("Select Dp_Id AS Id,Dp_Name AS Name,Dp_Margin AS Margin,Dp_Tax AS Tax,Dp_Food AS Food From Department");
  }
}
