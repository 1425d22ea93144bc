/*
 * Repairs ticket rows in Reportdata after a position correction or a re-activation, and keeps
 * ReportStats and the Reports totals in step with those rows. Lookup methods find an Rtda_Id by
 * pack ID and pack number. The repair methods rewrite the open or close position, store the row
 * total as a magnitude and push the difference into ReportStats, and Re_UpdateReport then writes
 * fresh sums from Get_Total and Get_Profit. FixPrices reloads prices from Database.txt, and
 * CreateShiftFiles exports open packs, each holding the Processdata file lock while touching
 * files. SQL is built by concatenation, so text passes through SqlText and unquoted values through
 * IsSqlNumber.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Globalization;
using System.Data;


class FixReport
{


public FixReport()
    {

    }

/// <summary>
/// Doubles each single quote so the value stays inside a quoted SQL literal; null is returned as
/// is, and concatenating it yields empty text, so the literal becomes ''.
/// </summary>
private static string SqlText(string value)
{
 return value == null ? value : value.Replace("'", "''");
}

/// <summary>
/// Accepts only text that parses as a finite number in invariant culture, so it can be pasted into
/// SQL unquoted; null, NaN and infinity fail, so "12.5" passes while "12;" does not.
/// </summary>
private static bool IsSqlNumber(string value)
{
 double number;
 return value != null && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && !double.IsNaN(number) && !double.IsInfinity(number);
}

/// <summary>
/// Re-activates one row: its type becomes 0 and its close becomes CorrectPos, the total is
/// recomputed, and the drop in total is added to the report's active value. Returns the row's
/// report id, or -1 when row_id is negative or no numeric report id is found.
/// </summary>
public static int Re_activate_ticket(int CorrectPos,int row_id)
{
 string db_reportID = "";
 string db_Temp = "";
 string db_Total = "";
 SqlConnection con = null;
 if(row_id >= 0)
    {
        con = new SqlConnection("Reports");
        con.Sql_command("UPDATE Reportdata SET Rtda_Type = 0, Rtda_Close = "+CorrectPos + " Where Rtda_Id = "+row_id);

        // The total before the change is kept so the stats update below can apply old minus new.
        db_Total = con.Sql_calculate("Select Rtda_Total From Reportdata Where Rtda_Id = " + row_id);
       
        // Example: open 10, close 4 and price 2 give (4-10)*2 = -12, which the next step rewrites
        // as 12.
        con.Sql_command("UPDATE Reportdata SET Rtda_Total = ((Rtda_Close-Rtda_Open)*Rtda_Price) Where Rtda_Id = "+row_id);
        string newTotal = con.Sql_calculate("Select Rtda_Total From Reportdata Where Rtda_Id = " + row_id);
        // Negative totals are stored without their sign, so after this step a row total is never
        // below zero.
        if (newTotal.Length > 0 && (Convert.ToInt32(newTotal) < 0))
        {
            newTotal = newTotal.Replace("-", "").Trim();
            con.Sql_command("UPDATE Reportdata SET Rtda_Total = " + newTotal + " Where Rtda_Id = " + row_id);
        }
        
        db_Temp = con.Sql_calculate("Select Rtda_Total From Reportdata Where Rtda_Id = " + row_id);

    		db_reportID = con.Sql_calculate("Select Rtda_ReportID From Reportdata Where Rtda_Id = "+row_id);

    		// Signs are stripped so the stats arithmetic works on magnitudes and the report id's
    		// first character can be tested as a digit.
    		db_Temp = db_Temp.Replace("-", "").Trim();
    		db_Total = db_Total.Replace("-", "").Trim();
    		db_reportID = db_reportID.Replace("-", "").Trim();
     }
                                                
 if(db_reportID.Trim().Length > 0)
 {
  // A first character that is not a digit means no usable report id, and -1 is returned without
  // touching ReportStats.
  if(Char.IsNumber(db_reportID[0]))
  {
      if(db_Temp.Trim().Length > 0 && db_Total.Trim().Length > 0)
      {
        try
        {
          // Example: an old total of 20 and a new total of 12 raise Rpst_activevalue by 8 and add
          // one to both counters; any exception here is caught, so the report id is still
          // returned.
          con.Sql_command("UPDATE ReportStats SET Rpst_endcount = (Rpst_endcount+1),Rpst_activevalue = ((Rpst_activevalue+"+System.Convert.ToInt32(db_Total)+")-"+System.Convert.ToInt32(db_Temp)+"),Rpst_inventcount = (Rpst_inventcount+1) Where Rpst_rpid = " +db_reportID);
        }
        catch (Exception)
        {
        }
      }
     
        if (con!=null) con.Dispose();
      return System.Convert.ToInt32(db_reportID);
  }
  else
  {
       if (con!=null) con.Dispose();
      return -1;
  }
 
 }
 else
 {
     if (con!=null) con.Dispose();
 return -1;
 }

}

/// <summary>
/// Writes the report's sale total and profit only when the id and both values are non-negative, so
/// the -1 that Get_Total or Get_Profit returns on no data leaves the report unchanged. Invariant
/// culture keeps the decimal mark a period.
/// </summary>
public static void Re_UpdateReport(double total,double rate,int id)
{
 if(id >= 0 && total >= 0 && rate >= 0)
 {
    using(SqlConnection con = new SqlConnection("Reports")) con.Sql_command("UPDATE Reports SET Rp_ScratchSale = "+total.ToString(CultureInfo.InvariantCulture)+",Rp_Profit = "+rate.ToString(CultureInfo.InvariantCulture)+" Where Rp_Id = "+id);
 }
}

/// <summary>
/// Finds the Rtda_Id of the pack's type 2, 3 or 8 row in a Day report. packID goes in unquoted and
/// must pass IsSqlNumber, while packnumber goes in as quoted text. Returns -1 when nothing numeric
/// comes back.
/// </summary>
public static int Get_effectID_Re_activate(string packID,string packnumber)
{
string val = "";
if (!IsSqlNumber(packID)) return -1;
    using (SqlConnection con = new SqlConnection("Reports"))
    {
        val = con.Sql_calculate("Select Rtda_Id From Reportdata,Reports Where Rtda_ReportID = Rp_Id AND Rp_Type = 'Day' AND Rtda_PackID = " + packID + " AND Rtda_PackNumber = '" + SqlText(packnumber) + "' AND (Rtda_Type = 2 OR Rtda_Type = 3 OR Rtda_Type = 8)");
    }
 if(val.Trim().Length > 0)
 {
  if(Char.IsNumber(val[0]))
  {
  return Convert.ToInt32(val);
  }
  else
  {
   return -1;
  }
 
 }
 else
 {
 return -1;
 }

}

/// <summary>
/// Same lookup as Get_effectID_Re_activate, but restricted to Shift reports.
/// </summary>
public static int Get_effectID_Re_activate_Shift(string packID,string packnumber)
{
string val = "";
if (!IsSqlNumber(packID)) return -1;
using (SqlConnection con = new SqlConnection("Reports"))
{
    val = con.Sql_calculate("Select Rtda_Id From Reportdata,Reports Where Rtda_ReportID = Rp_Id AND Rp_Type = 'Shift' AND Rtda_PackID = " + packID + " AND Rtda_PackNumber = '" + SqlText(packnumber) + "' AND (Rtda_Type = 2 OR Rtda_Type = 3 OR Rtda_Type = 8)");
}
 if(val.Trim().Length > 0)
 {
  if(Char.IsNumber(val[0]))
  {
  return Convert.ToInt32(val);
  }
  else
  {
   return -1;
  }
 
 }
 else
 {
 return -1;
 }

}

/// <summary>
/// Sums Rtda_Total over the report's rows. An empty result, or one that starts with a non-digit,
/// gives -1, so a negative sum such as "-5" also reads as -1.
/// </summary>
public static double Get_Total(int id)
{
    string val = "";
    using (SqlConnection con = new SqlConnection("Reports"))
    {
        val = con.Sql_calculate("Select SUM(Rtda_Total) From Reportdata Where Rtda_ReportID = " + id);
    }
    if (val.Trim().Length > 0)
 {
  if(Char.IsNumber(val[0]))
  {
  return Convert.ToDouble(val);
  }
  else
  {
   return -1;
  }
 
 }
 else
 {
 return -1;
 }
}

/// <summary>
/// Sums total times rate per row to give the report's profit, with the same -1 rule as Get_Total.
/// </summary>
public static double Get_Profit(int id)
{
    string val = "";
    using (SqlConnection con = new SqlConnection("Reports"))
    {
        val = con.Sql_calculate("Select SUM(Rtda_Total*Rtda_Rate) From Reportdata Where Rtda_ReportID = " + id);
    }
    if (val.Trim().Length > 0)
 {
  if(Char.IsNumber(val[0]))
  {
  return Convert.ToDouble(val);
  }
  else
  {
   return -1;
  }
 
 }
 else
 {
 return -1;
 }
}

/// <summary>
/// Sets a row's open position to CorrectPos and repeats the total repair done in
/// Re_activate_ticket. It adjusts only Rpst_activevalue, leaving the counters alone, and then
/// refreshes the report's sale total and profit.
/// </summary>
public static void CorrectPosition(int CorrectPos,Object packID,Object packnumber,int row_id)
{
 string db_reportID = "";
 string db_Temp = "";
 string db_Total = "";
 SqlConnection con = null;
 if(row_id >= 0)
    {
        con = new SqlConnection("Reports");
        con.Sql_command("UPDATE Reportdata SET Rtda_Open = "+CorrectPos + " Where Rtda_Id = "+row_id);

        db_Total = con.Sql_calculate("Select Rtda_Total From Reportdata Where Rtda_Id = " + row_id);
        
        con.Sql_command("UPDATE Reportdata SET Rtda_Total = ((Rtda_Close-Rtda_Open)*Rtda_Price) Where Rtda_Id = "+row_id);
       
        string newTotal = con.Sql_calculate("Select Rtda_Total From Reportdata Where Rtda_Id = " + row_id);
        if (newTotal.Length > 0 && (Convert.ToInt32(newTotal) < 0))
        {
            newTotal = newTotal.Replace("-","").Trim();
            con.Sql_command("UPDATE Reportdata SET Rtda_Total = " + newTotal + " Where Rtda_Id = " + row_id);
        }

        db_Temp = con.Sql_calculate("Select Rtda_Total From Reportdata Where Rtda_Id = " + row_id);

		db_reportID = con.Sql_calculate("Select Rtda_ReportID From Reportdata Where Rtda_Id = "+row_id);

		db_Temp = db_Temp.Replace("-", "").Trim();
		db_Total = db_Total.Replace("-", "").Trim();
		db_reportID = db_reportID.Replace("-", "").Trim();
    }
                                                
 if(db_reportID.Trim().Length > 0)
 {
  if(Char.IsNumber(db_reportID[0]))
  {
      if(db_Temp.Trim().Length > 0 && db_Total.Trim().Length > 0)
      {
        try
        {
            con.Sql_command("UPDATE ReportStats SET Rpst_activevalue = ((Rpst_activevalue+" + System.Convert.ToInt32(db_Total) + ")-" + System.Convert.ToInt32(db_Temp) + ") Where Rpst_rpid = " + db_reportID);
        }
        catch (Exception)
        {
        }
      }
      if (con!=null) con.Dispose();

  }
  else
  {
    if (con!=null) con.Dispose();
    return;
  }
  // Runs after con has been disposed, so each of these calls opens its own connection.
  Re_UpdateReport(Get_Total(System.Convert.ToInt32(db_reportID)),Get_Profit(System.Convert.ToInt32(db_reportID)),System.Convert.ToInt32(db_reportID));
 }
 else
 {
 if (con!=null) con.Dispose();
 }

}

/// <summary>
/// Finds the pack's type-1 row in a report whose Rp_Type equals Type. Both packID and packnumber
/// are placed unquoted, so both must pass IsSqlNumber.
/// </summary>
public static int Get_effectID_PosChange(string packID,string packnumber,string Type)
{
string val = "";
if (!IsSqlNumber(packID) || !IsSqlNumber(packnumber)) return -1;
using (SqlConnection con = new SqlConnection("Reports"))
{
    val = con.Sql_calculate("Select Rtda_Id From Reportdata,Reports Where Rtda_ReportID = Rp_Id AND Rp_Type = '" + SqlText(Type) + "' AND Rtda_PackID = " + packID + " AND Rtda_PackNumber = " + packnumber + " AND Rtda_Type = 1");
}
 if(val.Trim().Length > 0)
 {
  if(Char.IsNumber(val[0]))
  {
  return Convert.ToInt32(val);
  }
  else
  {
   return -1;
  }
 
 }
 else
 {
 return -1;
 }

}

/// <summary>
/// Reloads name, price, value and rate for report id from Database.txt. It then resets the close
/// positions of rows of type 2, 3 and 8, rebuilds the report's active value and row totals, and
/// refreshes the report.
/// </summary>
public static void FixPrices(int id)
{
List<String> lines = new List<String>();

// The file lock is held only while reading, and FileMode.OpenOrCreate makes a missing file read as
// no lines.
Processdata.processdata.SetFileLock();
StreamReader LocalReadstreamer = new StreamReader(new FileStream(FilePath.Get("Database.txt"), FileMode.OpenOrCreate));
if (LocalReadstreamer.Peek() != -1)
 {
 while (LocalReadstreamer.Peek() != -1)
 {
 lines.Add(LocalReadstreamer.ReadLine());
 }
 }
 LocalReadstreamer.Close();
 LocalReadstreamer.Dispose();
 Processdata.processdata.FileLock = 0;


 using(SqlConnection con = new SqlConnection("Reports"))
 {
 try
    {
     // Each record takes five lines: pack ID, name, price, rate, value. A short last record throws
     // inside the try, and the close and total updates below are then skipped.
     for (int i = 0; i < lines.Count; i+= 5)
     {
        if(lines[i].Length > 0 && IsSqlNumber(lines[i]) && IsSqlNumber(lines[i+2]) && IsSqlNumber(lines[i+3]) && IsSqlNumber(lines[i+4]))
        {

        con.Sql_command("UPDATE Reportdata SET Rtda_Name = '"+SqlText(lines[i+1])+"',Rtda_Price = "+lines[i+2]+", Rtda_Value = "+lines[i+4]+", Rtda_Rate = "+lines[i+3]+" Where Rtda_ReportID = "+id+" AND Rtda_PackID = "+lines[i]);

        }
     }

    // In backwards mode close is set one below the start position, so for the rows just changed
    // the term (Close-(StartPos-1))*Price is zero; for example, start 0 gives close -1.
    if(ConfigValue.Backwards())
    {
            //UPDATE PACKET CLOSE VALUE
            con.Sql_command("UPDATE Reportdata SET Rtda_Close = (-1 + " + ConfigValue.Get_StartPos() + ") Where (Rtda_Type = 8 OR Rtda_Type = 2 OR Rtda_Type = 3) AND Rtda_ReportID = " + id);
            con.Sql_command("UPDATE ReportStats SET Rpst_activevalue = (Select SUM((Rtda_Close - (-1+" + ConfigValue.Get_StartPos() + "))*Rtda_Price) From Reportdata Where Rtda_ReportID = " + id + ") Where Rpst_rpid = " + id);
    }
        else
    {
            // Otherwise close is value over price past the start, so value 300, price 5 and start
            // 0 give 60, and the matching active-value term is zero for those rows.
            con.Sql_command("UPDATE Reportdata SET Rtda_Close = ((Rtda_Value/Rtda_Price)+" + ConfigValue.Get_StartPos() + ") Where (Rtda_Type = 8 OR Rtda_Type = 2 OR Rtda_Type = 3) AND Rtda_ReportID = " + id);
            con.Sql_command("UPDATE ReportStats SET Rpst_activevalue = (Select SUM((((Rtda_Value/Rtda_Price)+" + ConfigValue.Get_StartPos() + ")-Rtda_Close)*Rtda_Price) From Reportdata Where Rtda_ReportID = " + id + ") Where Rpst_rpid = " + id);
    }
     // Totals are recomputed for every row of the report and negatives are flipped positive,
     // matching the per-row rule in Re_activate_ticket.
     con.Sql_command("UPDATE Reportdata SET Rtda_Total = ((Rtda_Close-Rtda_Open)*Rtda_Price) Where Rtda_ReportID = "+id);
     con.Sql_command("UPDATE Reportdata SET Rtda_Total = ((Rtda_Total)*-1) Where Rtda_ReportID = "+id+" AND Rtda_Total < 0");
     Re_UpdateReport(Get_Total(id),Get_Profit(id),id);

     }catch (Exception) {}
 }
}

public static void GetActiveValue(int id)
{
}



/// <summary>
/// Exports packs of type 0, 1 or 6 from the last report to start.txt, end2.txt and end.txt, six
/// lines per pack: pack ID, pack number, close, then three dashes.
/// </summary>
public static void CreateShiftFiles()
{
string text = null;
System.Data.DataTable packs = null;
SqlConnection con = null;
try
{
text = "";
int id = Convert.ToInt32(Reports.GetLastRow());
con = new SqlConnection("Reports");
packs = con.Sql_datagrid("Select "+
                        "Rtda_PackID,"+
                        "Rtda_PackNumber,"+
                        "Rtda_Close"+
                        " From Reportdata Where Rtda_ReportID = "+id +
                        " AND ( Rtda_Type = 0 OR Rtda_Type = 1 OR Rtda_Type = 6)");
// Rows are fetched and the connection is closed before the file lock is taken.
if (con!=null) con.Dispose();

if(packs.Rows.Count > 0)
{
    for (int i=0;i<packs.Rows.Count;i++) 
	{
    text = text + packs.Rows[i][0].ToString() + "\n" +
        packs.Rows[i][1].ToString() + "\n" +
        packs.Rows[i][2].ToString()+"\n-\n-\n-\n";
	}
}

Processdata.processdata.SetFileLock();
// text ends with a newline, so Split adds a trailing empty element and each file ends with an
// empty line; with no packs, each file holds a single empty line.
File.WriteAllLines(FilePath.Get("start.txt"), text.Split('\n'), System.Text.Encoding.ASCII);
File.WriteAllLines(FilePath.Get("end2.txt"), text.Split('\n'), System.Text.Encoding.ASCII);
File.WriteAllLines(FilePath.Get("end.txt"), text.Split('\n'), System.Text.Encoding.ASCII);
Processdata.processdata.FileLock = 0;
}
catch (Exception)
{
 // Clears the lock on any failure, including a failure that happens before the lock was set.
 Processdata.processdata.FileLock = 0;
}

}

}
