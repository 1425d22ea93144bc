/*
 * Holds one TicketDatabase row in public fields and stores it in the table through the "Reports"
 * connection, which is also the one Reportdata lives on. Instance Save and Update write the
 * fields, and static methods insert from arguments, create, list, delete or drop the table. Sync
 * copies any pack missing from TicketDatabase out of Reportdata. Text goes through SqlText and the
 * rate is formatted in invariant culture.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;

//
//TicketDatabase
//
class TicketDatabase
{
/// <summary>
/// Fields mirror the table's columns; ID is read only by Update's WHERE clause, and the inserts
/// leave it out.
/// </summary>
public int ID;
public int NUM;
public int PRICE;
public string NAME;
public int VALUE;
public double RATE;

//
//TicketDatabase Construct
//
public TicketDatabase(int id, int num, int price, string name, int value, double rate)
{
ID = id;
NUM = num;
PRICE = price;
NAME = name;
VALUE = value;
RATE = rate;
}
//
//TicketDatabase default Construct
//
public TicketDatabase()
{
ID = 0;
NUM = 0;
PRICE = 0;
NAME = "";
VALUE = 0;
RATE = 0;
}

/// <summary>
/// Doubles single quotes so NAME stays inside its literal; a null NAME is written as ''.
/// </summary>
private static string SqlText(string value)
{
 return value == null ? value : value.Replace("'", "''");
}

//
//TicketDatabase Table 자료를 Save한다.
//
public void Save()
{
// Execute DB Query

string szSql;

// Inserts the current fields as a new row and discards the id returned by the trailing select.
szSql  = "INSERT INTO TicketDatabase(";
szSql += "Td_num,";
szSql += "Td_price,";
szSql += "Td_name,";
szSql += "Td_value,";
szSql += "Td_rate";
szSql += ") Values(";
szSql += NUM + ",";
szSql += PRICE + ",";
szSql += "'" + SqlText(NAME) + "',";
szSql += VALUE + ",";
szSql += RATE.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("Reports");
 con.Sql_calculate(szSql);
}

//
//TicketDatabase Table 자료를 Save한다. 리턴----------- added
//
public String Save_GETID()
{
// Execute DB Query

string szSql;

szSql  = "INSERT INTO TicketDatabase(";
szSql += "Td_num,";
szSql += "Td_price,";
szSql += "Td_name,";
szSql += "Td_value,";
szSql += "Td_rate";
szSql += ") Values(";
szSql += NUM + ",";
szSql += PRICE + ",";
szSql += "'" + SqlText(NAME) + "',";
szSql += VALUE + ",";
szSql += RATE.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("Reports");
 // A result containing "Fail" becomes exactly "Fail"; otherwise the text of the new id is
 // returned.
 Object temp = con.Sql_calculate2(szSql);
 if(temp.ToString().Contains("Fail"))
 {
temp = "Fail";
 }
 return temp.ToString();
}

//added
public static void SaveStatic(int num, int price, string name, int value, double rate)
{
// Execute DB Query

string szSql;

szSql  = "INSERT INTO TicketDatabase(";
szSql += "Td_num,";
szSql += "Td_price,";
szSql += "Td_name,";
szSql += "Td_value,";
szSql += "Td_rate";
szSql += ") Values(";
szSql += num + ",";
szSql += price + ",";
szSql += "'" + SqlText(name) + "',";
szSql += value + ",";
szSql += rate.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("Reports");
 con.Sql_calculate(szSql);
}

//added return LAST ID
public static String Save_StaticGETID(int num, int price, string name, int value, double rate)
{
// Execute DB Query

string szSql;

szSql  = "INSERT INTO TicketDatabase(";
szSql += "Td_num,";
szSql += "Td_price,";
szSql += "Td_name,";
szSql += "Td_value,";
szSql += "Td_rate";
szSql += ") Values(";
szSql += num + ",";
szSql += price + ",";
szSql += "'" + SqlText(name) + "',";
szSql += value + ",";
szSql += rate.ToString(CultureInfo.InvariantCulture) + "); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("Reports");
Object temp =  con.Sql_calculate2(szSql);
if(temp.ToString().Contains("Fail"))
{
temp = "Fail";
}
return temp.ToString();
}


//
//TicketDatabase Table 자료를 Update한다.
//
public void Update()
{
// Execute DB Query

string szSql;

// Rewrites every column of the row whose Td_Id equals ID; if no row matches, nothing changes.
szSql="UPDATE TicketDatabase " +
 " SET " +
 "Td_num = " + NUM + "," +
 "Td_price = " + PRICE + "," +
 "Td_name = '" + SqlText(NAME) + "'," +
 "Td_value = " + VALUE + "," +
 "Td_rate = " + RATE.ToString(CultureInfo.InvariantCulture) +
 " WHERE Td_Id = " + ID + "";

 SqlConnection con = new SqlConnection("Reports");
 con.Sql_command(szSql);
}

//
//TicketDatabase Table을 만든다.
//
public static void CreateTable()
{
//실행할 SQL Script

string szSql;

// Td_Id is the key; all other columns are NOT NULL.
szSql="CREATE TABLE if not exists TicketDatabase(" +
"Td_Id INTEGER," +
"Td_num INTEGER NOT NULL," +
"Td_price INTEGER NOT NULL," +
"Td_name TEXT NOT NULL," +
"Td_value INTEGER NOT NULL," +
"Td_rate DOUBLE NOT NULL," +
"PRIMARY KEY (Td_Id))";

 SqlConnection con = new SqlConnection("Reports");
 con.Sql_command(szSql);
}



//
//TicketDatabase Table 자료를 Delete한다.
//
public static void Delete(int id)
{
// Execute DB Query

string szSql;

szSql="DELETE FROM TicketDatabase" +
" WHERE Td_Id = " + id + "";

 SqlConnection con = new SqlConnection("Reports");
 con.Sql_command(szSql);
}

public static void Exist(int num)
{
// Execute DB Query

string szSql;

szSql="Select Td_Id AS Id From TicketDatabase" +
" WHERE Td_num = " + num + "";

 SqlConnection con = new SqlConnection("Reports");
 con.Sql_command(szSql);
}



//
//TicketDatabase Table 자료를 Select해서 GridView에 넣는다.
//
public static DataTable Get_TableView()
{
// Execute DB Query

string szSql;

szSql = "Select Td_Id AS Id,Td_num AS num,Td_price AS price,Td_name AS name,Td_value AS value,Td_rate AS rate From TicketDatabase";

 SqlConnection con = new SqlConnection("Reports");
	return con.Sql_datagrid(szSql);   
}

//
//Table을 지운다
//
public static void DropTable()
{
//실행할 SQL Script

string szSql;

// Unlike CreateTable, this statement carries no if exists guard.
szSql="DROP TABLE TicketDatabase";

 SqlConnection con = new SqlConnection("Reports");
 con.Sql_command(szSql);
}

//
//DB 동기화
//
public static void Sync()
{
	string szSql;
	// Adds one row for each Rtda_PackID that has no matching Td_num yet. Because of GROUP BY, the
	// name, price, value and rate come from one of that pack's Reportdata rows. Packs already
	// present are left as they are.
	szSql = "INSERT INTO TicketDatabase(Td_num,Td_price,Td_name,Td_value,Td_rate)" +
	" Select R.Rtda_PackID AS Td_num, R.Rtda_Price AS Td_price,R.Rtda_Name AS Td_name,R.Rtda_Value AS Td_value,R.Rtda_Rate AS Td_rate " +
	"From Reportdata AS R WHERE NOT EXISTS (SELECT * FROM TicketDatabase WHERE Td_num = R.Rtda_PackID) GROUP BY R.Rtda_PackID";
	SqlConnection con = new SqlConnection("Reports");
	con.Sql_command(szSql);  
}

}
