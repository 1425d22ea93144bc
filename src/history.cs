/*
 * Stores timestamped history entries as rows of a "history" table and reads them back as display
 * text. Save writes one instance's date, time and data; Get and GetRange read rows for one date or
 * a date range, in His_Id order, and join them into a single string. Every value spliced into the
 * SQL text goes through Quote first. CreateTable must run before any save or query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using Microsoft.Win32;

[ComVisible(false)]
public class history : IDisposable
{
	public string date;
	public string time;
	public string data;
	public history(string d, string t, string da)
	{
		date=d;
		time=t;
		data=da;
	}
 

	public history()
	{
		string d = "";
		date=d;
		time=d;
		data =d;
	}

	/// <summary>
	/// Doubling each apostrophe keeps a value inside its SQL string literal, so "O'Neil" becomes
	/// "O''Neil"; null becomes an empty string.
	/// </summary>
	private static string Quote(string value)
	{
		return value == null ? "" : value.Replace("'", "''");
	}

	public void Save()
	{
		SqlConnection connection = new SqlConnection("history");
		string apostrophe = "'";
		string comma = ",";
		// The trailing select asks for the rowid that SQLite assigned to the new row.
		connection.Sql_calculate2("INSERT INTO history(His_Date,His_Time,His_Data) Values("+apostrophe+Quote(date)+apostrophe+comma+apostrophe+Quote(time)+apostrophe+comma+apostrophe+Quote(data)+apostrophe+"); Select last_insert_rowid()");
		return ;
	}
	

	public static string Get(string date)
	{
		System.Data.DataTable table = new SqlConnection("history").Sql_datagrid("Select His_Date AS Date,His_Time AS Time,His_Data AS Data From history Where His_Date = '"+Quote(date)+"' Order by His_Id");
		string text = "";
		int i = 0;
		while(i < table.Rows.Count)
		{
			// Column 1 is Time and column 2 is Data, following the order of the select list.
			text = text + table.Rows[i][1].ToString() + "\n";
			char[] separator = new char[] { '-' };
			// Each Data value needs at least one '-'. Only the text between the first and second
			// '-' is kept, so "a-b-c" gives "b".
			text = text + table.Rows[i][2].ToString().Split(separator)[1] + "\n\n";
			i = i + 1;
		}

		return text;
	}

	public static string GetRange(string date, string date2)
	{
		// BETWEEN compares the TEXT values as strings and includes both ends, so dates must be
		// stored in a form that sorts in date order.
		System.Data.DataTable table = new SqlConnection("history").Sql_datagrid("Select His_Date AS Date,His_Time AS Time,His_Data AS Data From " +"history Where His_Date BETWEEN '"+Quote(date)+"' AND '"+Quote(date2)+"' Order by His_Id");
		string text = "";
		int i = 0;
		while(i < table.Rows.Count)
		{
			text = text + table.Rows[i][1].ToString() + "  ";
			text = text + table.Rows[i][0].ToString() + "\n";
			char[] separator = new char[] { '-' };
			text = text + table.Rows[i][2].ToString().Split(separator)[1] + "\n\n";
			i = i + 1;
		}

		return text;
	}

	
	public static void CreateTable()
	{
		// An INTEGER primary key in SQLite stands for the rowid, so His_Id is filled in on insert
		// even though Save never sets it.
		new SqlConnection("history").Sql_command("CREATE TABLE if not exists history(" + "His_Id INTEGER,"
				+"His_Date TEXT NOT NULL,"
				+"His_Time TEXT NOT NULL,"
				+"His_Data TEXT NOT NULL,"
				+"PRIMARY KEY (His_Id))");
	}
	
	public static void DropTable()
	{
		new SqlConnection("history").Sql_command("DROP TABLE history");
	}

	public override string ToString()
	{
		string text = " ";
		return date + text + time + text + data;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
