/*
 * Creates, fills, lists and deletes rows of L_InventoryData through the "database" connection.
 * Each row links a pack number to a group id, together with a status code and three date strings.
 * Inserts quote every text value through SqlText. Save_StaticGETID returns the id from
 * last_insert_rowid(), or "Fail".
 */
using System;
using System.Data;
using System.Data.SqlClient;

//
//L_InventoryData
//
class L_InventoryData
{
/// <summary>
/// Doubles single quotes so text stays inside its literal; null passes through and concatenates as
/// empty text.
/// </summary>
private static string SqlText(string value)
{
 return value == null ? value : value.Replace("'", "''");
}

//
//added
//
public static void SaveStatic(int gid, string packnumber, int stats, string activedate, string solddate,string newdate)
{
// Execute DB Query

string szSql;

szSql  = "INSERT INTO L_InventoryData(";
szSql += "IN_GID,";
szSql += "IN_Packnumber,";
szSql += "IN_Stats,";
szSql += "IN_ActiveDate,";
szSql += "IN_SoldDate,";
szSql += "IN_NewDate";
szSql += ") Values(";
szSql += gid + ",";
szSql += "'" + SqlText(packnumber) + "',";
szSql += stats + ",";
szSql += "'" + SqlText(activedate) + "',";
szSql += "'" + SqlText(solddate) + "',";
// The dates are stored as quoted text, so a null date argument is written as an empty string, not
// as NULL, even though the columns allow NULL.
szSql += "'" + SqlText(newdate) + "'); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("database");
 con.Sql_calculate(szSql);
}

//
//added return last id
//
public static String Save_StaticGETID(int gid, string packnumber, int stats, string activedate, string solddate, string newdate)
{
// Execute DB Query

string szSql;

szSql  = "INSERT INTO L_InventoryData(";
szSql += "IN_GID,";
szSql += "IN_Packnumber,";
szSql += "IN_Stats,";
szSql += "IN_ActiveDate,";
szSql += "IN_SoldDate,";
szSql += "IN_NewDate";
szSql += ") Values(";
szSql += gid + ",";
szSql += "'" + SqlText(packnumber) + "',";
szSql += stats + ",";
szSql += "'" + SqlText(activedate) + "',";
szSql += "'" + SqlText(solddate) + "',";
szSql += "'" + SqlText(newdate) + "'); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("database");
 Object temp = con.Sql_calculate2(szSql);
 // Any result containing "Fail" collapses to exactly "Fail", so the caller gets either an id
 // string or that word.
 if(temp.ToString().Contains("Fail"))
 {
temp = "Fail";
 }
 return temp.ToString();
}

//
//L_InventoryData Table을 만든다.
//
public static void CreateTable()
{
//실행할 SQL Script

string szSql;

// Only the three dates may be null; group id, pack number and status are required.
szSql="CREATE TABLE if not exists L_InventoryData(" +
"IN_ID INTEGER," +
"IN_GID INTEGER NOT NULL," +
"IN_Packnumber TEXT NOT NULL," +
"IN_Stats INTEGER NOT NULL," +
"IN_ActiveDate TEXT NULL," +
"IN_SoldDate TEXT NULL," +
"IN_NewDate TEXT NULL," +
"PRIMARY KEY (IN_ID))";

 SqlConnection con = new SqlConnection("database");
 con.Sql_command(szSql);
}



//
//L_InventoryData Table 자료를 Delete한다.
//
public static void Delete(int id)
{
// Execute DB Query

string szSql;

// Removes at most the one row with this IN_ID, since IN_ID is the primary key.
szSql="DELETE FROM L_InventoryData" +
" WHERE IN_ID = " + id + "";

 SqlConnection con = new SqlConnection("database");
 con.Sql_command(szSql);
}

public static bool Exist(int gid)
{
// Execute DB Query

string szSql;

// True when a row of the group exists; a failed query reads as none.
szSql="Select IN_ID AS ID From L_InventoryData" +
" WHERE IN_GID = " + gid + "";

 SqlConnection con = new SqlConnection("database");
 return con.Sql_calculate(szSql).Length > 0;
}



//
//L_InventoryData Table 자료를 Select해서 GridView에 넣는다.
//
public static DataTable Get_TableView()
{
// Execute DB Query

string szSql;

// Aliases give the returned DataTable short column names such as GID and Packnumber.
szSql = "Select IN_ID AS ID,IN_GID AS GID,IN_Packnumber AS Packnumber,IN_Stats AS Stats,IN_ActiveDate AS ActiveDate,IN_SoldDate AS SoldDate,IN_NewDate AS NewDate From L_InventoryData";

 SqlConnection con = new SqlConnection("database");
	return con.Sql_datagrid(szSql);   
}

}
