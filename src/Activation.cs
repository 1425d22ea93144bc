/*
 * Stores pack activation records in a SQLite table named Activation, opening a SqlConnection on
 * "Reports" for each operation and building every statement by string concatenation, with text
 * values passed through Escape. CreateTable creates the table and then runs three upgrade steps in
 * a fixed order. Each step does nothing once its condition no longer holds. Rows are written one
 * at a time, or in a batch: CreateInsertText appends INSERT statements to the shared sqlText,
 * SaveStatic() sends them inside one transaction, and resetText clears the buffer. New rows have
 * no Active_Rid until Update_rid fills it in, and ErrorDelete removes rows that still lack one.
 */
using System;
using System.Linq;
using System.Data;

public class Activation
{
    /// <summary>
    /// Shared batch buffer of INSERT statements; it starts null, and appending to null yields just
    /// the appended text, so the first CreateInsertText works without a reset.
    /// </summary>
    public static string sqlText;

    /// <summary>
    /// Doubles each single quote so a value stays inside its SQL string literal, e.g. a'b becomes
    /// a''b; null stays null, which concatenates as empty text and so is written as ''.
    /// </summary>
    private static string Escape(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Sends the whole buffer between BEGIN TRANSACTION and COMMIT but does not clear sqlText, so
    /// call resetText afterwards or the same inserts go out again on the next call.
    /// </summary>
    public static void SaveStatic()
    {
        SqlConnection activationconn = new SqlConnection("Reports");
        activationconn.Sql_calculate("BEGIN TRANSACTION; " + sqlText + " COMMIT; ");
    }


    public static void SaveStatic(int packid, string packnumber, string date, string time)
    {
        using (SqlConnection mysqlconn = new SqlConnection("Reports"))
        {
            // The trailing SELECT last_insert_rowid() is part of the same text; this overload
            // ignores its result, while Save_StaticGETID returns it.
            mysqlconn.Sql_calculate(@"INSERT INTO Activation(Active_packid,Active_packnumber,Active_Date,Active_Time) Values(" + packid + ",'" + Escape(packnumber) + "','" + Escape(date) + "','" + Escape(time) + "'); Select last_insert_rowid()");
        }
    }

    public static string Save_StaticGETID(int packid, string packnumber, string date, string time)
    {
        object returnrid;
        using (SqlConnection mysqlconn = new SqlConnection("Reports"))
        {
            returnrid = mysqlconn.Sql_calculate2(@"INSERT INTO Activation(Active_packid,Active_packnumber,Active_Date,Active_Time) Values(" + packid + ",'" + Escape(packnumber) + "','" + Escape(date) + "','" + Escape(time) + "'); Select last_insert_rowid()");
        }

        // Any result whose text contains Fail is reduced to exactly Fail, so callers compare
        // against one string; otherwise the result's text is returned, which the trailing SELECT
        // aims at the new row id.
        if (returnrid.ToString().Contains("Fail"))
        {
            returnrid = "Fail";
        }

        return returnrid.ToString();
    }

    /// <summary>
    /// Stamps rid on every row whose Active_Rid is still NULL, so it tags all rows inserted since
    /// the last stamp, not only the latest one.
    /// </summary>
    public static void Update_rid(int rid)
    {
        using (SqlConnection mysqlconn = new SqlConnection("Reports"))
        {
            mysqlconn.Sql_command(@"UPDATE Activation " + " SET " + "Active_Rid = " + rid +
                                @" WHERE Active_Rid IS NULL");
        }
    }

    public static void CreateTable()
    {
        using (SqlConnection mysqlconn = new SqlConnection("Reports"))
        {
            mysqlconn.Sql_command(@"CREATE TABLE if not exists Activation(" +
                                  @"Active_Id INTEGER," +
                                  @"Active_packid INT NOT NULL," +
                                  @"Active_packnumber TEXT NOT NULL," +
                                  @"Active_Rid INT NULL," +
                                  @"Active_Date TEXT NOT NULL," +
                                  @"Active_Time TEXT NULL," +
                                  @"Active_Set BOOLEAN NULL," +
                                  @"PRIMARY KEY (Active_Id))");
        }

        // Order matters: OneTimeAlterTable may rebuild the table without Active_Set, and
        // OneTimeAlterTable2 then adds that column back because the rebuilt table has only six
        // columns.
        OneTimeAlterTable();

        OneTimeAlterTable2();

        OneTimeAlterTable3();
    }

    public static void Delete(int id)
    {
        using (SqlConnection ece_conn = new SqlConnection("Reports"))
        {
            ece_conn.Sql_command(@"DELETE FROM Activation WHERE Active_Id = " + id);
        }
    }

    public static bool Exist(int packid, string packnumber)
    {
        bool exist;
        string sql;

        using (SqlConnection mysqlconn = new SqlConnection("Reports"))
        {
            sql = mysqlconn.Sql_calculate(@"Select COUNT(*) From Activation WHERE Active_packid = " + packid + " AND Active_packnumber = '" +
                                        Escape(packnumber) + "'");
        }

        // An empty result counts as no match; otherwise the COUNT text is parsed, e.g. 2 gives
        // true and 0 gives false.
        if (sql.Length > 0)
        {
            exist = (Convert.ToInt32(sql) > 0) ? true : false;
        }
        else
        {
            exist = false;
        }

        return exist;
    }

    public static DataTable Get_TableView()
    {
        using (SqlConnection ece_conn = new SqlConnection("Reports"))
        {
            DataTable dt = ece_conn.Sql_datagrid("Select Active_Id AS Id,Active_packid AS packid,Active_packnumber AS packnumber,Active_Rid AS Rid,Active_Date AS Date,Active_Time AS Time From Activation");
            return dt;
        }
    }

    public static void ErrorDelete()
    {
        using (SqlConnection ece_conn = new SqlConnection("Reports"))
        {
            // Removes the rows Update_rid has not yet stamped, matching the same NULL test.
            ece_conn.Sql_command(@"DELETE FROM Activation WHERE Active_Rid IS NULL");
        }
    }

    public static void OneTimeAlterTable()
    {
        using (SqlConnection ece_conn = new SqlConnection("Reports"))
        using (DataTable dtResults = ece_conn.Sql_datagrid("SELECT typeof(Active_packnumber) From Activation"))
        {
            if (dtResults.Rows.Count != 0)
            {
                // typeof reports the storage class of the first row's Active_packnumber; only when
                // it contains integer is the table rebuilt with that column declared TEXT.
                if (dtResults.Rows[0][0].ToString().Contains("integer"))
                {
                    // Rebuild by rename, create, copy and drop, carrying over six columns
                    // including Active_Id; the new table has no Active_Set.
                    ece_conn.Sql_command(@"ALTER TABLE Activation RENAME TO _Activation_old");

                    ece_conn.Sql_command(@"CREATE TABLE if not exists Activation(" +
                                      @"Active_Id INTEGER," +
                                      @"Active_packid INT NOT NULL," +
                                      @"Active_packnumber TEXT NOT NULL," +
                                      @"Active_Rid INT NULL," +
                                      @"Active_Date TEXT NOT NULL," +
                                      @"Active_Time TEXT NULL," +
                                      @"PRIMARY KEY (Active_Id))");

                    ece_conn.Sql_command(@"INSERT INTO Activation(Active_Id,Active_packid,Active_packnumber,Active_Rid,Active_Date,Active_Time) " +
                                      @"Select Active_Id,Active_packid,Active_packnumber,Active_Rid,Active_Date,Active_Time From _Activation_old");

                    ece_conn.Sql_command(@"DROP TABLE _Activation_old");
                }
            }
        }
    }

    public static void OneTimeAlterTable2()
    {
        using (SqlConnection ece_conn = new SqlConnection("Reports"))
        using (DataTable dtResults = ece_conn.Sql_datagrid("PRAGMA table_info(Activation)"))
        {
            if (dtResults.Rows.Count != 0)
            {
                if (dtResults.Rows.Count < 7)
                {
                    ece_conn.Sql_command("ALTER TABLE Activation ADD Active_Set BOOLEAN NULL");
                }
            }
        }
    }

    public static void OneTimeAlterTable3()
    {
        SqlConnection ece_conn = new SqlConnection("Reports");
        try
        {
            // A non-empty result is taken to mean at least one Active_Date contains a slash and
            // needs rewriting.
            if (ece_conn.Sql_calculate("Select Active_Date From Activation Where Active_Date LIKE '%/%'").Length > 0)
            {
                using (DataTable dtResults = ece_conn.Sql_datagrid("Select Active_Id,Active_packid,Active_packnumber,Active_Date From Activation Where Active_Date LIKE '%/%'"))
                {
                    if (dtResults.Rows.Count != 0)
                    {
                        for (int i = 0; i < dtResults.Rows.Count; i++)
                        {
                            // Each row has its own catch, so a date that fails to parse is
                            // skipped, keeps its slash form, and does not stop the remaining rows.
                            try
                            {
                                DateTime dt = Convert.ToDateTime(dtResults.Rows[i][3]);
                                // Format s gives yyyy-MM-ddTHH:mm:ss and the first ten characters
                                // keep yyyy-MM-dd, so a slash date read by Convert.ToDateTime
                                // under the current culture is stored in that fixed form.
                                ece_conn.Sql_calculate(@"UPDATE Activation " + " SET " + @"Active_Date = '" + dt.ToString("s").Substring(0, 10) + @"' " + @"WHERE Active_Id =" + dtResults.Rows[i][0]);

                                // After the date rewrite, an Activated entry is saved through
                                // TicketTracker with user System, the converted date and the
                                // current short time, unless Get_ExistPack already reports one for
                                // this pack id and number.
                                bool exist = TicketTracker.Get_ExistPack("Activated", dtResults.Rows[i][1].ToString(), dtResults.Rows[i][2].ToString());
                                if (exist != true)
                                {
                                    DateTime now = DateTime.Now;
                                    TicketTracker.SaveStatic(dtResults.Rows[i][1].ToString(), dtResults.Rows[i][2].ToString(), "System", dt.ToString("s").Substring(0, 10), now.ToShortTimeString(), 0, 0, "Activated");
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }

    public static void UnSettle(string pack_id, string pack_number)
    {
        using (SqlConnection ece_conn = new SqlConnection("Reports"))
        {
            // Concatenating a bool inserts its text, False here and True in Settle; every row
            // matching the pack id and number is changed.
            ece_conn.Sql_command(@"UPDATE Activation " + " SET " + @"Active_Set = " + false +
                                 @" WHERE Active_packid = '" + Escape(pack_id) + @"' AND Active_packnumber ='" + Escape(pack_number) + @"'");
        }
    }

    public static void Settle(string pack_id, string pack_number)
    {
        using (SqlConnection ece_conn = new SqlConnection("Reports"))
        {
            ece_conn.Sql_command(@"UPDATE Activation " + " SET " + @"Active_Set = " + true +
                                 @" WHERE Active_packid = '" + Escape(pack_id) + @"' AND Active_packnumber ='" + Escape(pack_number) + @"'");
        }
    }

    public static void DropTable()
    {
        using (SqlConnection sqlConn = new SqlConnection("Reports"))
        {
            sqlConn.Sql_command("DROP TABLE Activation");
        }
    }

    public static void CreateInsertText(int packid, string packnumber, string date, string time)
    {
        string quote = "'";
        // Appends one INSERT with the same columns as SaveStatic; nothing reaches the database
        // until SaveStatic() runs.
        sqlText = sqlText + (@"INSERT INTO Activation(Active_packid,Active_packnumber,Active_Date,Active_Time) Values (" +
                            packid + "," + quote + Escape(packnumber) + quote + "," + quote + Escape(date) + quote + "," +
                            quote + Escape(time) + quote + @"); ");
    }

    public static void resetText()
    {
        sqlText = "";
    }

}
