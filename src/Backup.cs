/*
 * Scans watched folders for files changed since given cutoff times and hands each one to
 * FileTransfer.SaveStatic with a type code and a destination folder. It then works through the two
 * tables that FileTransfer.Get_Table returns: table 1 is sent with FTPServer.UploadFile and table
 * 2 is fetched with FTPServer.DownloadFile. Service and Sync share currentFile, which Sync sets to
 * the name of the file it is downloading so that Service does not pick up that file mid-transfer.
 * Rows leave a table through FileTransfer.DeleteAll only after the transfer reports success, so a
 * failed transfer leaves its row for a later pass.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Resources;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SQLite;


  class Backup
  {
    /// <summary>
    /// Rows queued for upload, from FileTransfer.Get_Table(1); column 1 holds the type code 1 to 4,
    /// column 3 is the local path that is read, and columns 4 and 2 are passed to
    /// FTPServer.UploadFile.
    /// </summary>
    static DataTable Uploads;
    /// <summary>
    /// Rows queued for download, from FileTransfer.Get_Table(2); columns 3, 2 and 4 are passed to
    /// FTPServer.DownloadFile, and column 2 is the name copied into currentFile.
    /// </summary>
    static DataTable Downloads; 
 
      /// <summary>
      /// Last-write time of the file being saved, read before Save and written back after it, so
      /// the file's timestamp ends as it was found.
      /// </summary>
      static DateTime LastDateTime;
      /// <summary>
      /// Progress bar and label created fresh by each Sync call and handed to
      /// FTPServer.DownloadFile.
      /// </summary>
      static ProgressBar bar;
      static Label label;
      /// <summary>
      /// Name of the file Sync is downloading, or empty after a successful download; every scan in
      /// Service skips a file with this name.
      /// </summary>
      static string currentFile;
      /// <summary>
      /// Makes four passes, each keeping only names without "journal" that differ from currentFile
      /// and were last written after that pass's cutoff. Top-level .txt files in dir go as type 1,
      /// top-level extensionless files in dir (except names with "Otherdata2") as type 2, and
      /// top-level extensionless files in dir2 as type 3 under DirectoryName/Tickets. The last pass
      /// takes .pdf files anywhere under dir as type 4 under DirectoryName/PDF. Nothing is scanned
      /// while no network interface is available.
      /// </summary>
      public static void Service(object dir, DirectoryInfo dir2, object DirFileInfo, DateTime FileTime, DateTime DataStartTime, DateTime TicketStartTime, DateTime PDFStartTime, object FileByte,string DirectoryName)
    {
        if (NetworkInterface.GetIsNetworkAvailable())
        {
            
            ((DirectoryInfo)dir).Refresh();

            // currentFile is null until Sync has set it, and the Equals calls below need a string
            // to call on.
            if (currentFile == null)
                currentFile = "";

            FileInfo[] textFiles = ((DirectoryInfo)dir).GetFiles("*.txt", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < textFiles.Length; i++)
            {
                if (!textFiles[i].Name.Contains("journal") && !currentFile.Equals(textFiles[i].Name))
                {
                    try
                    {
                        // A file is saved only when it is newer than the cutoff; an exception from
                        // one file is swallowed so the rest of the pass still runs.
                        if (textFiles[i].LastWriteTime > FileTime)
                        {
                            LastDateTime = textFiles[i].LastWriteTime;
                            Save(1, 1, textFiles[i],DirectoryName);
                            textFiles[i].LastWriteTime = LastDateTime; 
                        }
                    }
                    catch (Exception)  { }
                }
            }
            FileTime = DateTime.Now;
            // On Windows the "*." pattern matches names that have no extension.
            FileInfo[] dataFiles = ((DirectoryInfo)dir).GetFiles("*.", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < dataFiles.Length; i++)
            {
                if (!dataFiles[i].Name.Contains("journal") && !currentFile.Equals(dataFiles[i].Name))
                {
                    try
                    {
                        if (dataFiles[i].LastWriteTime > DataStartTime && !dataFiles[i].Name.Contains("Otherdata2"))
                        {
                            LastDateTime = dataFiles[i].LastWriteTime;
                            Save(2, 1, dataFiles[i],DirectoryName);
                            dataFiles[i].LastWriteTime = LastDateTime;
                        }

                    }
                    catch (Exception)  { }
                }
            }
            DataStartTime = DateTime.Now;
            FileInfo[] ticketFiles = ((DirectoryInfo)dir2).GetFiles("*.", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < ticketFiles.Length; i++)
            {
                if (!ticketFiles[i].Name.Contains("journal") && !currentFile.Equals(ticketFiles[i].Name))
                {
                    try
                    {
                        if (ticketFiles[i].LastWriteTime > TicketStartTime)
                        {
                            LastDateTime = ticketFiles[i].LastWriteTime;
                            Save(3, 1, ticketFiles[i], DirectoryName+"/Tickets");
                            ticketFiles[i].LastWriteTime = LastDateTime;
                        }

                    }
                    catch (Exception)  { }
                }
            }
            TicketStartTime = DateTime.Now;            
            // AllDirectories also takes PDFs in subfolders of dir; the FileInfo[] is kept in the
            // object parameter and read back through object[] casts.
            DirFileInfo = ((DirectoryInfo)dir).GetFiles("*.pdf", SearchOption.AllDirectories);
            for (int i = 0; i < ((Array)DirFileInfo).Length; i++)
            {
                try
                {
                    if (!((FileInfo)((object[])DirFileInfo)[i]).Name.Contains("journal") && !currentFile.Equals(((FileInfo)((object[])DirFileInfo)[i]).Name))
                    {
                        try
                        {
                            // File.Exists rechecks the path, because the listing may be stale by
                            // the time this entry is reached.
                            if (((FileInfo)((object[])DirFileInfo)[i]).LastWriteTime > PDFStartTime && File.Exists(((FileInfo)((object[])DirFileInfo)[i]).FullName))
                            {
                                LastDateTime = ((FileInfo)((object[])DirFileInfo)[i]).LastWriteTime;
                                Save(4, 1, ((object[])DirFileInfo)[i], DirectoryName + "/PDF");
                                ((FileInfo)((object[])DirFileInfo)[i]).LastWriteTime = LastDateTime;
                            }
                        }
                        catch (Exception)  { }
                    }
                }
                catch (Exception)  { }
            }
            PDFStartTime = DateTime.Now;

        }
      }

      public static void UpdateLocal(object dir, object dir2, object DirFileInfo, DateTime FileTime, DateTime DataStartTime, DateTime TicketStartTime, DateTime PDFStartTime, object FileByte, object DirectoryName)
      {
      }

    public static void GetUploads()
    {
        Uploads = FileTransfer.Get_Table(1);
    }
    public static void GetDownloads()
    {
        Downloads = FileTransfer.Get_Table(2);
    }
    
      /// <summary>
      /// Unwraps the FileInfo into its name and full path; type is passed through unchanged, and
      /// every call in Service passes 1.
      /// </summary>
      public static void Save(int filetype, int type, object fileinfo, string destination)
      {
          FileTransfer.SaveStatic(filetype,type, ((FileInfo)fileinfo).Name, ((FileInfo)fileinfo).FullName, destination);
      }

      /// <summary>
      /// Walks the upload table row by row. After a successful upload, the rows for that name are
      /// deleted, the table is reloaded and x is set to -1. The method returns once the table is
      /// empty or a full pass makes no upload. A failed UploadFile call hits continue, which leaves
      /// the row queued and moves on to the next one. FileByte serves only as a buffer for the
      /// bytes that are read.
      /// </summary>
      public static void UpLoadFileList(byte[] FileByte)
      {
          Uploads = FileTransfer.Get_Table(1);
        if(Uploads.Rows.Count!=0)
          {
              for (int x = 0; x < Uploads.Rows.Count;x++ )
              {              
                    if (Uploads.Rows.Count > 0)
                    {
                        if (Uploads.Rows[x][1].ToString().Equals("1"))
                        {
                            try
                            {
                                // Names containing "config" are read under the config lock and
                                // others under the file lock; the lock is released right after
                                // reading, before the upload starts.
                                if (Uploads.Rows[x][2].ToString().Contains("config"))
                                    Processdata.processdata.SetConfigLock();
                                else
                                    Processdata.processdata.SetFileLock();
                                FileByte = File.ReadAllBytes(Uploads.Rows[x][3].ToString());
                                if (Uploads.Rows[x][2].ToString().Contains("config"))
                                    Processdata.processdata.ConfigLock = 0;
                                else
                                    Processdata.processdata.FileLock = 0;
                                    if (!FTPServer.UploadFile(FileByte, Uploads.Rows[x][4].ToString(), Uploads.Rows[x][2].ToString())) continue;
                                    FileTransfer.DeleteAll(Uploads.Rows[x][2].ToString());
                                    // Set to -1 so that x++ makes the next index 0 on the reloaded
                                    // table.
                                    x = -1;
                                    GetUploads();
                                if (Uploads.Rows.Count == 0)
                                  break;
                            }
                            catch (Exception)
                            { 
                              // Releases whichever lock matches the name when reading or uploading
                              // throws; the row stays queued.
                              if(Uploads.Rows[x][2].ToString().Contains("config"))
                                Processdata.processdata.ConfigLock = 0; 
                              else
                                Processdata.processdata.FileLock = 0; 
                            }
                            
                        }
                        else if (Uploads.Rows[x][1].ToString().Equals("2") || Uploads.Rows[x][1].ToString().Equals("3"))
                        {
                            // A missing file cannot be uploaded, so FileNotFoundException drops
                            // its rows and restarts the scan, while any other error only releases
                            // the lock and keeps the row.
                            try
                            {
                                // Types 2 and 3 share the data lock.
                                Processdata.processdata.SetDataLock();
                                FileByte = File.ReadAllBytes(Uploads.Rows[x][3].ToString());
                                Processdata.processdata.DataLock = 0;
                                if (!FTPServer.UploadFile(FileByte, Uploads.Rows[x][4].ToString(), Uploads.Rows[x][2].ToString())) continue;
                                FileTransfer.DeleteAll(Uploads.Rows[x][2].ToString());
                                x = -1;
                                GetUploads();
                                if (Uploads.Rows.Count == 0)
                                    break;
                            }
                            catch (FileNotFoundException) { Processdata.processdata.DataLock=0; FileTransfer.DeleteAll(Uploads.Rows[x][2].ToString()); x = -1; Uploads = FileTransfer.Get_Table(1); if (Uploads.Rows.Count == 0)
                                break; }
                            catch (Exception) { Processdata.processdata.DataLock = 0; }
                        }
                        else if (Uploads.Rows[x][1].ToString().Equals("4") && !Processdata.processdata.ReportView)
                        {
                            // Type 4 rows are held back while Processdata.processdata.ReportView
                            // is true, and they are read without any lock.
                            try
                            {                                
                                FileByte = File.ReadAllBytes(Uploads.Rows[x][3].ToString());
                                if (!FTPServer.UploadFile(FileByte, Uploads.Rows[x][4].ToString(), Uploads.Rows[x][2].ToString())) continue;
                                FileTransfer.DeleteAll(Uploads.Rows[x][2].ToString());
                                x = -1;
                                GetUploads();
                                if (Uploads.Rows.Count == 0)
                                    break;
                            }
                            catch (Exception)  {  }
                        }
                    }                 
              }
          } 
       }

      /// <summary>
      /// Downloads every row of table 2 in order, with currentFile holding the row's name during
      /// the transfer. A successful row is deleted from the table, while on failure the network
      /// check decides whether to wait and retry the same row.
      /// </summary>
      public static void Sync()
      {
          Downloads = FileTransfer.Get_Table(2);
          if (Downloads.Rows.Count > 0)
          {
              FtpWebRequest request = null;
              // Resources from GUI.GlobalResources in this assembly are passed to DownloadFile
              // along with a request that is still null.
              ResourceManager rm = new ResourceManager("GUI.GlobalResources", System.Reflection.Assembly.GetExecutingAssembly());
              int x;
              bar = new ProgressBar();
              label = new Label();
              for (x = 0; x < Downloads.Rows.Count; x++)
              {
                  currentFile = Downloads.Rows[x][2].ToString();
                  if (FTPServer.DownloadFile(Downloads.Rows[x][3].ToString(), Downloads.Rows[x][2].ToString(), Downloads.Rows[x][4].ToString(), bar, label, request,rm))
                  {
                      currentFile = "";
                      // DoEvents lets the UI process pending messages between downloads.
                      Application.DoEvents();
                      FileTransfer.DeleteAll(Downloads.Rows[x][2].ToString());
                  }
                  else
                  {
                      if (!NetworkInterface.GetIsNetworkAvailable())
                      {
                          if (!NetworkInterface.GetIsNetworkAvailable())
                          {
                              // Polls once a minute, pumping messages before each sleep, until a
                              // network interface is available again.
                              do
                              {
                                  Application.DoEvents();
                                  Thread.Sleep(60000);
                              } while (!NetworkInterface.GetIsNetworkAvailable());
                          }
                          // A download that failed for want of a network is retried on the same
                          // row once the network is back. One that failed while the network was up
                          // is passed over, and its row stays queued.
                          x--;
                      }
                  }
              } 
          }
      }
  }
