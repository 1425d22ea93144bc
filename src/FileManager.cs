/*
 * Resets the program's working data. ClearAll truncates a fixed list of text files at paths
 * resolved by FilePath.Get and deletes the PDF folder with its contents. It then drops a series of
 * tables and rebuilds them through CreateTables. ClearFile takes the shared Processdata file lock
 * around each truncation and resets it on both the success and failure paths. The class keeps no
 * state, and disposing it does nothing beyond suppressing finalization.
 */
using System;
using System.Data.SqlClient;

class FileManager : IDisposable
{
    public FileManager()
    {
    }

    /// <summary>
    /// FileMode.Create truncates an existing file to zero length or creates an empty one, and
    /// writing an empty string adds nothing. Any exception is swallowed, so the caller never learns
    /// that a clear failed; the catch still resets the lock so it is not left set.
    /// </summary>
    public static void ClearFile(String f)
    {
        System.IO.StreamWriter sw = null;
        try
        {

            Processdata.processdata.SetFileLock();
            sw = new System.IO.StreamWriter(new System.IO.FileStream(f, System.IO.FileMode.Create, System.IO.FileAccess.Write));
            sw.Write("");
            sw.Close();
            if (sw != null)
            {
                sw.Dispose();
            }
            // Setting FileLock back to 0 releases the lock taken by SetFileLock at the start.
            Processdata.processdata.FileLock = 0;
        }
        catch (Exception)
        {
            Processdata.processdata.FileLock = 0;
        }
    }

    public static void ClearAll()
    {
        FileManager.ClearFile(FilePath.Get("start.txt"));
        FileManager.ClearFile(FilePath.Get("end.txt"));
        FileManager.ClearFile(FilePath.Get("end2.txt"));
        FileManager.ClearFile(FilePath.Get("Inventory.txt"));
        FileManager.ClearFile(FilePath.Get("begin.txt"));
        FileManager.ClearFile(FilePath.Get("first.txt"));
        FileManager.ClearFile(FilePath.Get("active.txt"));
        FileManager.ClearFile(FilePath.Get("tdis.txt"));
        FileManager.ClearFile(FilePath.Get("dis.txt"));
        FileManager.ClearFile(FilePath.Get("count.txt"));
        FileManager.ClearFile(FilePath.Get("tactive.txt"));
        FileManager.ClearFile(FilePath.Get("backup.txt"));
        FileManager.ClearFile(FilePath.Get("weekactive.txt"));
        FileManager.ClearFile(FilePath.Get("day.txt"));
        FileManager.ClearFile(FilePath.Get("sold.txt"));
        FileManager.ClearFile(FilePath.Get("online_org.txt"));
        FileManager.ClearFile(FilePath.Get("missed.txt"));

        FileManager.ClearFile(FilePath.Get("dbp.txt"));
        FileManager.ClearFile(FilePath.Get("NewPackPos.txt"));
        FileManager.ClearFile(FilePath.Get("Box.txt"));
        FileManager.ClearFile(FilePath.Get("removed.txt"));
        FileManager.ClearFile(FilePath.Get("tremoved.txt"));
        FileManager.ClearFile(FilePath.Get("end3.txt"));
        FileManager.ClearFile(FilePath.Get("end4.txt"));
        FileManager.ClearFile(FilePath.Get("dataset1.txt"));
        FileManager.ClearFile(FilePath.Get("dataset2.txt"));
        FileManager.ClearFile(FilePath.Get("Machine.txt"));
        FileManager.ClearFile(FilePath.Get("TMachine.txt"));
        FileManager.ClearFile(FilePath.Get("stopped.txt"));

        // The existence check avoids an exception when the folder is absent, and the true argument
        // deletes every file and subfolder inside it.
        if (System.IO.Directory.Exists(FilePath.Get("//PDF")))
        {
            System.IO.Directory.Delete(FilePath.Get("//PDF"), true);
        }

        // All of these tables are dropped first, so the CreateTables call at the end recreates
        // them after removal.
        TicketTracker.DropTable();
        Reports.DropTable();
        Reportdata.DropTable();
        history.DropTable();
        Vendor.DropTable();
        Activation.DropTable();
        Removed.DropTable();
        ReportStats.DropTable();
        Password.DropTable();
        TicketDatabase.DropTable();
        FileTransfer.DropTable();

        CreateTables();
    }

    public static void CreateTables()
    {
        TicketTracker.CreateTable();
        Reports.CreateTable();
        Reportdata.CreateTable();
        history.CreateTable();
        Activation.CreateTable();
        Vendor.CreateTable();
        Removed.CreateTable();
        ReportStats.CreateTable();
        Password.CreateTable();
        TicketDatabase.CreateTable();
        // Sync runs right after TicketDatabase's table is recreated and before FileTransfer's
        // table is created.
        TicketDatabase.Sync();
        FileTransfer.CreateTable();
    }

    /// <summary>
    /// No resources are held, so the disposing flag is unused.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

}
