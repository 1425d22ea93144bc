/*
 * Creates, fills, lists and deletes rows of the Lshift table through the "database" connection.
 * Inserts splice numbers in directly, pass the date and time strings through SqlText and end with
 * last_insert_rowid(). Save_StaticGETID returns that id, or "Fail".
 */
using System;
using System.Data;
using System.Data.SqlClient;

//
//Lshift
//
class Lshift
{
/// <summary>
/// Doubles single quotes for quoted literals; a null value ends up as an empty quoted string.
/// </summary>
private static string SqlText(string value)
{
 return value == null ? value : value.Replace("'", "''");
}

//
//Lshift Table 자료를 Save한다.
//
//added
//
public static void SaveStatic(int num, int type, string date, string time, int userid, int cycle)
{
// Execute DB Query

string szSql;

szSql  = "INSERT INTO Lshift(";
szSql += "LS_num,";
szSql += "LS_type,";
szSql += "LS_date,";
szSql += "LS_time,";
szSql += "LS_userid,";
szSql += "LS_Cycle";
szSql += ") Values(";
szSql += num + ",";
szSql += type + ",";
szSql += "'" + SqlText(date) + "',";
szSql += "'" + SqlText(time) + "',";
szSql += userid + ",";
// date and time are stored as separate quoted text, and the trailing select makes the last
// insert's id the command's result.
szSql += cycle + "); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("database");
 con.Sql_calculate(szSql);
}

//
//Lshift Table 자료를 Save한다. returns Last insert id
//
public static String Save_StaticGETID(int num, int type, string date, string time, int userid, int cycle)
{
// Execute DB Query

string szSql;

szSql  = "INSERT INTO Lshift(";
szSql += "LS_num,";
szSql += "LS_type,";
szSql += "LS_date,";
szSql += "LS_time,";
szSql += "LS_userid,";
szSql += "LS_Cycle";
szSql += ") Values(";
szSql += num + ",";
szSql += type + ",";
szSql += "'" + SqlText(date) + "',";
szSql += "'" + SqlText(time) + "',";
szSql += userid + ",";
szSql += cycle + "); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("database");
Object temp =  con.Sql_calculate2(szSql);
// A result containing "Fail" is normalised to "Fail", so callers see either an id string or that
// word.
if(temp.ToString().Contains("Fail"))
{
temp = "Fail";
}
return temp.ToString();
}

//
//Lshift Table을 만든다.
//
public static void CreateTable()
{
//실행할 SQL Script

string szSql;

// LS_Cycle is the only nullable column; LS_id is the key that inserts leave out.
szSql="CREATE TABLE if not exists Lshift(" +
"LS_id INTEGER," +
"LS_num INTEGER NOT NULL," +
"LS_type INTEGER NOT NULL," +
"LS_date TEXT NOT NULL," +
"LS_time TEXT NOT NULL," +
"LS_userid INTEGER NOT NULL," +
"LS_Cycle INTEGER NULL," +
"PRIMARY KEY (LS_id))";

 SqlConnection con = new SqlConnection("database");
 con.Sql_command(szSql);
}



//
//Lshift Table 자료를 Delete한다.
//
public static void Delete(int id)
{
// Execute DB Query

string szSql;

// Removes at most the one row with this LS_id, since LS_id is the primary key.
szSql="DELETE FROM Lshift" +
" WHERE LS_id = " + id + "";

 SqlConnection con = new SqlConnection("database");
 con.Sql_command(szSql);
}

public static void Exist(int num)
{
// Execute DB Query

string szSql;

szSql="Select LS_id AS id From Lshift" +
" WHERE LS_num = " + num + "";

 SqlConnection con = new SqlConnection("database");
 con.Sql_command(szSql);
}



//
//Lshift Table 자료를 Select해서 GridView에 넣는다.
//
public static DataTable Get_TableView()
{
// Execute DB Query

string szSql;

// Aliases give the returned DataTable short column names such as num and Cycle.
szSql = "Select LS_id AS id,LS_num AS num,LS_type AS type,LS_date AS date,LS_time AS time,LS_userid AS userid,LS_Cycle AS Cycle From Lshift";

 SqlConnection con = new SqlConnection("database");
	return con.Sql_datagrid(szSql);   
}

}
