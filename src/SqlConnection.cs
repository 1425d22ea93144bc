/*
 * Wraps one SQLite database file in five query helpers. The constructor makes sure the storage
 * folder exists and builds a connection string. That string points to a batch location from
 * ConfigValue when batching is on and the file is not "history", and to the local common
 * application data folder otherwise. Each helper opens a fresh connection from that string, runs
 * its statement and closes the connection. Each calls Processdata.processdata.SetDataLock before
 * its work and sets DataLock back to 0 on both its normal and caught-error paths. Errors are shown
 * in a message box or turned into empty or default results rather than rethrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// 實際做sqlite連線的段落
/// </summary>
public class SqlConnection : IDisposable 
{

    
    /// <summary>
    /// Full "Data Source=..." connection string, set once in the constructor and reused by every
    /// query helper.
    /// </summary>
    string con;

    public SqlConnection(string inputFile)
    {

        // Create Directory File 
        System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"LT System"));
        // The "Tickets" subfolder is created locally only when the local folder is first made; if
        // the local folder already exists and batching is on, the subfolder is ensured under the
        // batch address instead.
        if (!dirinfo.Exists)
        {
            dirinfo.Create();
            dirinfo.CreateSubdirectory("Tickets");
        }
        else if (ConfigValue.Batched())
        {
            System.IO.DirectoryInfo dirtickets = new System.IO.DirectoryInfo(System.IO.Path.Combine(ConfigValue.BatchAddress().Trim(), @"LT System\Tickets"));
            if (!dirtickets.Exists)
            {
                dirtickets.Create();
            }
        }
        

        // Example: inputFile "history" resolves to the local folder even when batched, while a
        // name such as "X" resolves to the trimmed BatchAddress() combined with "LT System\X".
        if (ConfigValue.Batched()  && !inputFile.Equals("history"))
        {
            string temp = "";
            // If building the batch path throws, such as on an invalid batch address, the local
            // folder is used as the fallback.
            try
            {
                temp = string.Format("Data Source={0}", System.IO.Path.Combine(ConfigValue.BatchAddress().Trim(),@"LT System\"+inputFile+""));
            }
            catch (Exception)
            {
                temp = string.Format("Data Source={0}", System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"LT System\"+inputFile+""));
            }
            this.con = temp;
        }
        else
        {
            //load from system folder
            this.con = string.Format("Data Source={0}", System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"LT System\"+inputFile+""));
        }

    }


    // SQLITE
    public DataTable Sql_datagrid(string sql)
    {

        SQLiteCommand cmd = null;
        SQLiteDataReader dr = null;
        Exception error = null;

        // Returns every row of the query; on any error the same table, possibly empty, is returned
        // after the message is shown.
        DataTable dt = new DataTable();
        SQLiteConnection connObj = new SQLiteConnection(con);


        try
        {

            Processdata.processdata.SetDataLock();

            connObj.Open();
            cmd = new SQLiteCommand(connObj);
            cmd.CommandText = sql;
            dr = cmd.ExecuteReader();
            dt.Load(dr);
            dr.Close();
            connObj.Close();

            Processdata.processdata.DataLock = 0;

        }
        catch (Exception ex)
        {
            error = ex;
            Processdata.processdata.DataLock = 0;
            connObj.Close();
            MessageBox.Show(error.Message);
            if (error.Message.Contains("database disk image is malformed"))
            {
                // Strips the "Data Source=" prefix to get the file path. When SQLite reports the
                // file itself as corrupt, that database file is deleted, so the next open creates
                // an empty one.
                System.IO.File.Delete(con.Replace("Data Source=", ""));
            }
        }

        return dt;

    }

    public DataTable Sql_datagrid_Merge(string sql ,string mfile)
    {
        SQLiteConnection connObj = null;
        String attchDBSQL = null;
        SQLiteCommand cmd_merge = null;
        SQLiteDataReader dr = null;
        Exception error = null;
        DataTable dt = new DataTable();

        try
        {

            connObj = new SQLiteConnection(this.con);
            // Attaches a second file under the alias Merge so sql can name its tables as
            // Merge.table. The attached path is always taken from the local folder, whatever the
            // batching setting.
            attchDBSQL = "ATTACH @mergeFile AS Merge";
            cmd_merge = new SQLiteCommand(attchDBSQL);
            cmd_merge.Parameters.AddWithValue("@mergeFile", String.Format("{0}", System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"LT System\"+mfile+"")));
            cmd_merge.Connection = connObj;

            Processdata.processdata.SetDataLock();
            
            connObj.Open();

            // Failures of the attach or of the query are swallowed here, so the caller gets an
            // empty table with no message. Only failures outside this block, such as opening the
            // connection, reach the outer handler.
            try
            {
                cmd_merge.ExecuteNonQuery();

                // Cleared so the @mergeFile binding is not carried onto the caller's sql.
                cmd_merge.Parameters.Clear();
                cmd_merge.CommandText = sql;
                dr = cmd_merge.ExecuteReader();
                dt.Load(dr);
                dr.Close();

            }
            catch (Exception)
            {
            }

            connObj.Close();

            Processdata.processdata.DataLock = 0;
        }
        catch (Exception ex)
        {
            error = ex;
            Processdata.processdata.DataLock = 0;
            MessageBox.Show(error.Message);
        }
        return dt;
    }

    public int Sql_command(string sql)
    {

        SQLiteConnection connObj = null;
        SQLiteCommand cmd = null;
        Exception error = null;


        try
        {

            connObj = new SQLiteConnection(this.con);
            Processdata.processdata.SetDataLock();
            connObj.Open();

            cmd = new SQLiteCommand(connObj);
            cmd.CommandText = sql;

            // ExecuteNonQuery gives the affected row count, e.g. 3 for an UPDATE touching three
            // rows. The catch returns 0, which looks the same as a statement that changed nothing.
            int i = cmd.ExecuteNonQuery();
            connObj.Close();

            Processdata.processdata.DataLock = 0;
            return i;

        }
        catch (Exception ex)
        {

            error = ex;
            Processdata.processdata.DataLock = 0;
            MessageBox.Show(error.Message);
            return 0;

        }
    }

    public string Sql_calculate(string sql)
    {


        SQLiteCommand cmd = null;
        Object returnValue = null;
        SQLiteException getException = null;
        SQLiteConnection connObj = new SQLiteConnection(con);

        Processdata.processdata.SetDataLock();
        try
        {
            connObj.Open();
            cmd = new SQLiteCommand(connObj);
            cmd.CommandText = sql;
            returnValue = null;

            // Marks a result to discard: the method returns "" when this is set or when the scalar
            // is null.
            bool go2exception = false;
            try
            {
                returnValue = cmd.ExecuteScalar();
            }
            catch (SQLiteException ex)
            {

                getException = ex;

                // A missing TicketTracker table is created from TicketTracker.CreateTableString(),
                // and the original query is retried once on the same connection. If either step
                // fails, the result is discarded.
                if (getException.Message.Contains("no such table: TicketTracker"))
                {
                    cmd.CommandText = TicketTracker.CreateTableString();
                    try
                    {
                        returnValue = cmd.ExecuteScalar();

                        cmd.CommandText = sql;
                        returnValue = cmd.ExecuteScalar();
                    }
                    catch (Exception)
                    {
                        go2exception = true;
                    }

                }
                else
                {
                    MessageBox.Show(getException.Message);
                    go2exception = true;
                    cmd.CommandText = "PRAGMA integrity_check";
                    returnValue = cmd.ExecuteScalar();                    
                }

            }

            connObj.Close();

            Processdata.processdata.DataLock = 0;

            if (returnValue != null && go2exception == false)
            {
                return returnValue.ToString();
            }
            else
            {
                return "";
            }
        }
        catch (Exception)
        {

            // Reached by errors outside the inner handler, including a failing integrity check or
            // open, and gives "" with no message.
            Processdata.processdata.DataLock = 0;
            return "";
        }

    }

    public object Sql_calculate2(string sql)
    {
        SQLiteCommand cmd = null;
        Object returnValue = null;
        SQLiteConnection connObj = new SQLiteConnection(con);
        try
        {
            Processdata.processdata.SetDataLock();
            connObj.Open();
            cmd = new SQLiteCommand(connObj);
            cmd.CommandText = sql;
            // Returns the raw scalar, which may be null or DBNull. On any error the string "0" is
            // returned, so callers may receive either the database's value type or a string.
            returnValue = cmd.ExecuteScalar();
            connObj.Close();

            Processdata.processdata.DataLock = 0;

            if (returnValue != null)
            {
                return returnValue;
            }
            else
            {
                return returnValue;
            }
        }
        catch (Exception)
        {
            Processdata.processdata.DataLock = 0;
            return "0";

        }

    }

    /// <summary>
    /// Empty, since an instance holds only the connection string between calls.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
