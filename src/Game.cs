/*
 * Creates, fills, lists and deletes rows of the Game table through the "database" connection.
 * Inserts are built as SQL text: strings pass through SqlText and the rate is formatted in
 * invariant culture. Each insert ends with a last_insert_rowid() query, and only Save_StaticGETID
 * returns that result.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;

//
//Game
//
public class Game
{
/// <summary>
/// Doubles single quotes for quoted literals; a null value concatenates as empty text, so the
/// literal becomes ''.
/// </summary>
private static string SqlText(string value)
{
 return value == null ? value : value.Replace("'", "''");
}

//added
//
//Game Table 자료를 Save한다.
//
public static void SaveStatic(string tnum, int tprice, string tname, int tvalue, double trate, int tavi)
{
// Execute DB Query

string szSql;

szSql  = "INSERT INTO Game(";
szSql += "Td_tnum,";
szSql += "Td_tprice,";
szSql += "Td_tname,";
szSql += "Td_tvalue,";
szSql += "Td_trate,";
szSql += "Td_tavi";
szSql += ") Values(";
szSql += "'" + SqlText(tnum) + "',";
szSql += tprice + ",";
szSql += "'" + SqlText(tname) + "',";
szSql += tvalue + ",";
// Invariant culture keeps a period as the decimal mark, so a rate of 0.05 is written as 0.05 and
// never as 0,05.
szSql += trate.ToString(CultureInfo.InvariantCulture) + ",";
szSql += tavi + "); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("database");
 con.Sql_calculate(szSql);
}

//
//Game Table 자료를 Save한다. returns Last insert id
//
public static String Save_StaticGETID(string tnum, int tprice, string tname, int tvalue, double trate, int tavi)
{
// Execute DB Query

string szSql;

szSql  = "INSERT INTO Game(";
szSql += "Td_tnum,";
szSql += "Td_tprice,";
szSql += "Td_tname,";
szSql += "Td_tvalue,";
szSql += "Td_trate,";
szSql += "Td_tavi";
szSql += ") Values(";
szSql += "'" + SqlText(tnum) + "',";
szSql += tprice + ",";
szSql += "'" + SqlText(tname) + "',";
szSql += tvalue + ",";
szSql += trate.ToString(CultureInfo.InvariantCulture) + ",";
szSql += tavi + "); Select last_insert_rowid()";

 SqlConnection con = new SqlConnection("database");
Object temp =  con.Sql_calculate2(szSql);
// Any result whose text contains "Fail" is replaced by the plain string "Fail", so callers test
// for that string in place of an id.
if(temp.ToString().Contains("Fail"))
{
temp = "Fail";
}
return temp.ToString();
}

//
//Game Table을 만든다.
//
public static void CreateTable()
{
//실행할 SQL Script

string szSql;

// Td_tid is the key, and the inserts leave it out and read the new value back through
// last_insert_rowid().
szSql="CREATE TABLE if not exists Game(" +
"Td_tid INTEGER," +
"Td_tnum TEXT NOT NULL," +
"Td_tprice INTEGER NOT NULL," +
"Td_tname TEXT NOT NULL," +
"Td_tvalue INTEGER NOT NULL," +
"Td_trate DOUBLE NOT NULL," +
"Td_tavi INT NOT NULL," +
"PRIMARY KEY (Td_tid))";

 SqlConnection con = new SqlConnection("database");
 con.Sql_command(szSql);
}



//
//Game Table 자료를 Delete한다.
//
public static void Delete(int tid)
{
// Execute DB Query

string szSql;

szSql="DELETE FROM Game" +
" WHERE Td_tid = " + tid + "";

 SqlConnection con = new SqlConnection("database");
 con.Sql_command(szSql);
}

public static void Exist(string tnum)
{
// Execute DB Query

string szSql;

szSql="Select Td_tid AS tid From Game" +
" WHERE Td_tnum = " +"'"+ SqlText(tnum)+"'" + "";

 SqlConnection con = new SqlConnection("database");
 con.Sql_command(szSql);
}



//
//Game Table 자료를 Select해서 GridView에 넣는다.
//
public static DataTable Get_TableView()
{
// Execute DB Query

string szSql;

// The aliases become the column names of the returned DataTable.
szSql = "Select Td_tid AS tid,Td_tnum AS tnum,Td_tprice AS tprice,Td_tname AS tname,Td_tvalue AS tvalue,Td_trate AS trate,Td_tavi AS tavi From Game";

 SqlConnection con = new SqlConnection("database");
	return con.Sql_datagrid(szSql);   
}

}
