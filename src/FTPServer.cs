/*
 * Talks to one FTP host on behalf of a WinForms client. It fetches the ticket database stream,
 * checks, sizes and downloads program update files, uploads backup files, and creates or probes
 * remote folders. It also mirrors a remote folder, its Tickets subfolder and its PDF listing into
 * local folders. Every call builds a fresh FtpWebRequest with passive, binary mode and credentials
 * read from the GUI.GlobalResources resource set, and reports failure through a sentinel return
 * value instead of throwing. Progress reaches the UI through the Invoke-marshalling helpers at the
 * end, or through a progress.txt file for update downloads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using GUI;

internal class FTPServer
{
	/// <summary>
	/// Hidden progress bar that DownloadDirectory creates afresh on each run;
	/// DownloadDirectoryFiles passes it to DownloadFile, so per-file byte progress lands here
	/// rather than on the caller's bar1.
	/// </summary>
	private static ProgressBar bar;

	/// <summary>
	/// Shared between the two directory methods: DownloadDirectoryFiles fills it with the raw text
	/// of Inventory.txt, and DownloadDirectory then rewrites it into a dash-joined string of line
	/// pairs and clears it before reuse.
	/// </summary>
	private static string Inventory = "";

	/// <summary>
	/// Returns the open response stream, or null on any failure; the caller must dispose it, and
	/// the FtpWebResponse itself is not closed here.
	/// </summary>
	public static Stream GetTicketData_net()
	{
		Stream responseStream;
		try
		{
			// The state value is prefixed straight onto the file name with no separator, so a
			// state of "TX " becomes "TXdatabase.txt".
			FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/" + ConfigValue.Get_State().Trim() + "database.txt");
			global::System.Resources.ResourceManager rm = new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly());
			ftpWebRequest.Credentials = new NetworkCredential(rm.GetString("ftpid"), rm.GetString("ftppass"));
			rm.ReleaseAllResources();
			ftpWebRequest.UsePassive = true;
			ftpWebRequest.UseBinary = true;
			ftpWebRequest.KeepAlive = false;
			responseStream = ((FtpWebResponse)ftpWebRequest.GetResponse()).GetResponseStream();
		}
		catch (Exception)
		{
			responseStream = null;
		}
		return responseStream;
	}

	/// <summary>
	/// Returns the server's MDTM timestamp for a program file, or echoes creationdate back when
	/// offline or on any error, so callers can compare the two without special-casing failure.
	/// </summary>
	public static DateTime Check_For_Update(string filename, DateTime creationdate)
	{
		if (NetworkInterface.GetIsNetworkAvailable())
		{
			DateTime lastModified;
			try
			{
				FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/Program/" + filename);
				ftpWebRequest.Method = "MDTM";
				global::System.Resources.ResourceManager rm = new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly());
				ftpWebRequest.Credentials = new NetworkCredential(rm.GetString("ftpid"), rm.GetString("ftppass"));
				rm.ReleaseAllResources();
				ftpWebRequest.UsePassive = true;
				ftpWebRequest.UseBinary = true;
				ftpWebRequest.KeepAlive = false;
				FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
				lastModified = ftpWebResponse.LastModified;
				// The reader is opened and closed without reading, because only the LastModified
				// header is needed.
				StreamReader streamReader = new StreamReader(ftpWebResponse.GetResponseStream());
				streamReader.Close();
				ftpWebResponse.Close();
				if (streamReader != null)
				{
					streamReader.Dispose();
				}
				if (ftpWebResponse != null)
				{
					ftpWebResponse.Dispose();
				}
			}
			catch (Exception)
			{
				return creationdate;
			}
			return lastModified;
		}
		return creationdate;
	}

	/// <summary>
	/// A result of 0 covers offline, any error and an empty remote file alike; callers cannot tell
	/// these apart.
	/// </summary>
	public static long UpdateSize(string FileName)
	{
		if (NetworkInterface.GetIsNetworkAvailable())
		{
			try
			{
				FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/Program/" + FileName);
				ftpWebRequest.Method = "SIZE";
				ftpWebRequest.Credentials = new NetworkCredential(new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("ftpid"), new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("ftppass"));
				ftpWebRequest.UsePassive = true;
				ftpWebRequest.UseBinary = true;
				ftpWebRequest.KeepAlive = false;
				FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
				long contentLength = ftpWebResponse.ContentLength;
				ftpWebResponse.Close();
				if (ftpWebResponse != null)
				{
					ftpWebResponse.Dispose();
				}
				return contentLength;
			}
			catch (Exception)
			{
				return 0L;
			}
		}
		return 0L;
	}

	/// <summary>
	/// Downloads a program update in two round trips: SIZE first to learn the length for progress
	/// reporting, then RETR for the bytes. Returns false on any exception, including a partly
	/// written file.
	/// </summary>
	public static bool getupdatefile(string filename)
	{
		try
		{
			FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/Program/" + filename);
			ftpWebRequest.Method = "SIZE";
			global::System.Resources.ResourceManager rm = new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly());
			ftpWebRequest.Credentials = new NetworkCredential(rm.GetString("ftpid"), rm.GetString("ftppass"));
			ftpWebRequest.UsePassive = true;
			ftpWebRequest.UseBinary = true;
			ftpWebRequest.KeepAlive = true;
			// The long ContentLength is cast to int, so sizes above int.MaxValue wrap.
			int fileSize = (int)ftpWebRequest.GetResponse().ContentLength;
			// Pumps the message loop between the two requests so the calling form stays
			// responsive.
			global::System.Windows.Forms.Application.DoEvents();
			ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/Program/" + filename);
			ftpWebRequest.Method = "RETR";
			ftpWebRequest.Credentials = new NetworkCredential(rm.GetString("ftpid"), rm.GetString("ftppass"));
			rm.ReleaseAllResources();
			ftpWebRequest.UsePassive = true;
			ftpWebRequest.UseBinary = true;
			ftpWebRequest.KeepAlive = false;
			FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
			Stream responseStream = ftpWebResponse.GetResponseStream();
			// Creates the common-application-data update folder if it is absent; the file below is
			// opened at whatever path FilePath.Get returns for "LTS UPDATE\" plus the name.
			DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.CommonApplicationData), "LT System\\LTS UPDATE"));
			if (!directoryInfo.Exists)
			{
				directoryInfo.Create();
			}
			FileStream fileStream = new FileStream(FilePath.Get("LTS UPDATE\\" + filename), FileMode.Create, FileAccess.Write);
			FTPServer.downloadfile(new byte[1024], responseStream, fileStream, fileSize);
			responseStream.Close();
			fileStream.Close();
			ftpWebResponse.Close();
		}
		catch (Exception)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Copies reader into fileStream in 1 KB chunks until Read returns 0. It overwrites
	/// progress.txt with a single "Updating... N%" line after each chunk while the running total
	/// stays within dataLength.
	/// </summary>
	public static void downloadfile(byte[] buffer, Stream reader, FileStream fileStream, int dataLength)
	{
		StreamWriter streamWriter = null;
		int downloaded = 0;
		for (;;)
		{
			// A 1 ms sleep per chunk, so a 1 MB file in 1 KB chunks adds at least about a second.
			Thread.Sleep(1);
			int bytesRead = reader.Read(buffer, 0, buffer.Length);
			if (bytesRead == 0)
			{
				break;
			}
			fileStream.Write(buffer, 0, bytesRead);
			// Progress is written only while the total stays within the expected size; the
			// percentage uses the count before this chunk. With dataLength 4096 and two 1 KB
			// chunks already counted, the third chunk writes 50%.
			if (bytesRead + downloaded <= dataLength)
			{
				try
				{
					// The lock flag is reset to 0 on both the success and the exception path, so a
					// failed progress write never leaves it held.
					Processdata.processdata.SetFileLock();
					streamWriter = new StreamWriter(new FileStream(FilePath.Get("progress.txt"), FileMode.Create, FileAccess.Write));
					double percent = Convert.ToDouble(downloaded) / Convert.ToDouble(dataLength) * 100.0;
					streamWriter.WriteLine("Updating... " + percent.ToString("N0") + "%");
					streamWriter.Close();
					if (streamWriter != null)
					{
						streamWriter.Dispose();
					}
					Processdata.processdata.FileLock = 0;
				}
				catch (Exception)
				{
					Processdata.processdata.FileLock = 0;
				}
				downloaded = bytesRead + downloaded;
			}
		}
	}

	/// <summary>
	/// Stores Data at FolderName/FileName with the backup credential pair. Returns true only when
	/// the network is up and every step succeeds; offline returns false without trying.
	/// </summary>
	public static bool UploadFile(byte[] Data, string FolderName, string FileName)
	{
		if (NetworkInterface.GetIsNetworkAvailable())
		{
			try
			{
				FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/" + FolderName.Trim() + "/" + FileName);
				ftpWebRequest.Method = "STOR";
				ftpWebRequest.Credentials = new NetworkCredential(new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftp"), new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftppass"));
				ftpWebRequest.UsePassive = true;
				ftpWebRequest.UseBinary = true;
				ftpWebRequest.KeepAlive = false;
				// ContentLength is set before the request stream is opened, so the declared size
				// matches the bytes written next.
				ftpWebRequest.ContentLength = Data.Length;
				Stream requestStream = ftpWebRequest.GetRequestStream();
				requestStream.Write(Data, 0, Data.Length);
				requestStream.Close();
				FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
				ftpWebResponse.Close();
				if (ftpWebResponse != null)
				{
					ftpWebResponse.Dispose();
				}
				if (requestStream != null)
				{
					requestStream.Dispose();
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Issues MKD with the backup credentials; any failure, whatever the server's reason, yields
	/// false.
	/// </summary>
	public static bool CreateFTPDirectory(string directory)
	{
		if (NetworkInterface.GetIsNetworkAvailable())
		{
			try
			{
				FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/" + directory.Trim());
				ftpWebRequest.Method = "MKD";
				ftpWebRequest.Credentials = new NetworkCredential(new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftp"), new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftppass"));
				ftpWebRequest.UsePassive = true;
				ftpWebRequest.UseBinary = true;
				ftpWebRequest.KeepAlive = false;
				FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
				Stream responseStream = ftpWebResponse.GetResponseStream();
				responseStream.Close();
				ftpWebResponse.Close();
				if (responseStream != null)
				{
					responseStream.Dispose();
				}
				if (ftpWebResponse != null)
				{
					ftpWebResponse.Dispose();
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Uses a listing request purely as an existence probe: a successful NLST returns true, and any
	/// exception or no network returns false.
	/// </summary>
	public static bool Check_Directory(string FolderName)
	{
		if (NetworkInterface.GetIsNetworkAvailable())
		{
			try
			{
				FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/" + FolderName.Trim());
				ftpWebRequest.Method = "NLST";
				ftpWebRequest.Credentials = new NetworkCredential(new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftp"), new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftppass"));
				ftpWebRequest.UsePassive = true;
				ftpWebRequest.UseBinary = true;
				ftpWebRequest.KeepAlive = false;
				((FtpWebResponse)ftpWebRequest.GetResponse()).Close();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same 0-on-offline-or-error convention as UpdateSize, but against the backup folders and
	/// credentials.
	/// </summary>
	public static long FileSize(string FolderName, string FileName)
	{
		if (NetworkInterface.GetIsNetworkAvailable())
		{
			try
			{
				FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/" + FolderName.Trim() + "/" + FileName);
				ftpWebRequest.Method = "SIZE";
				ftpWebRequest.Credentials = new NetworkCredential(new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftp"), new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftppass"));
				ftpWebRequest.UsePassive = true;
				ftpWebRequest.UseBinary = true;
				ftpWebRequest.KeepAlive = false;
				FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
				long contentLength = ftpWebResponse.ContentLength;
				ftpWebResponse.Close();
				if (ftpWebResponse != null)
				{
					ftpWebResponse.Dispose();
				}
				return contentLength;
			}
			catch (Exception)
			{
				return 0L;
			}
		}
		return 0L;
	}

	/// <summary>
	/// Returns the remote modification time as text, or an empty string when offline or on error.
	/// </summary>
	public static string FileWriteTime(string FolderName, string FileName)
	{
		if (NetworkInterface.GetIsNetworkAvailable())
		{
			try
			{
				FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/" + FolderName.Trim() + "/" + FileName);
				ftpWebRequest.Method = "MDTM";
				ftpWebRequest.Credentials = new NetworkCredential(new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftp"), new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly()).GetString("backupftppass"));
				ftpWebRequest.UsePassive = true;
				ftpWebRequest.UseBinary = true;
				ftpWebRequest.KeepAlive = false;
				FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
				DateTime lastModified = ftpWebResponse.LastModified;
				// Formatted with the current culture's default DateTime format.
				string result = lastModified.ToString();
				ftpWebResponse.Close();
				if (ftpWebResponse != null)
				{
					ftpWebResponse.Dispose();
				}
				return result;
			}
			catch (Exception)
			{
				return "";
			}
		}
		return "";
	}

	/// <summary>
	/// Downloads one file into Destination, moving bar1 by bytes and writing the percentage to l2.
	/// The request argument is overwritten before use, so its incoming value is ignored. Returns
	/// false when offline, on any error, or when the name resolves outside Destination.
	/// </summary>
	public static bool DownloadFile(string FolderName, string FileName, string Destination, ProgressBar bar1, object l2, FtpWebRequest request, global::System.Resources.ResourceManager rm)
	{
		if (NetworkInterface.GetIsNetworkAvailable())
		{
			try
			{
				// Example: Destination "C:\Data" and FileName "..\x.txt" resolve to "C:\x.txt",
				// which IsWithinFolder rejects before any network call.
				string targetPath = Path.GetFullPath(Destination + "\\" + FileName);
				if (!FTPServer.IsWithinFolder(Destination, targetPath))
				{
					return false;
				}
				request = (FtpWebRequest)WebRequest.Create("ftp://updates.example/" + FolderName.Trim() + "/" + FileName);
				request.Method = "RETR";
				request.Credentials = new NetworkCredential(rm.GetString("backupftp"), rm.GetString("backupftppass"));
				request.UsePassive = true;
				request.UseBinary = true;
				request.KeepAlive = false;
				FtpWebResponse ftpWebResponse = (FtpWebResponse)request.GetResponse();
				// A negative (unknown) length is clamped to 0; with Maximum 0 the progress branch
				// below never runs, but the file is still written in full.
				int fileSize = (int)ftpWebResponse.ContentLength;
				if (fileSize < 0)
				{
					fileSize = 0;
				}
				FTPServer.SetMax(bar1, fileSize);
				FTPServer.SetValue(bar1, 0);
				Stream responseStream = ftpWebResponse.GetResponseStream();
				FileStream fileStream = new FileStream(targetPath, FileMode.Create, FileAccess.Write);
				byte[] buffer = new byte[1024];
				int reads = 0;
				for (;;)
				{
					reads++;
					// Sleeps 1 ms on every sixth read instead of every read, which throttles the
					// loop less than downloadfile does.
					if (reads > 5)
					{
						Thread.Sleep(1);
						reads = 0;
					}
					int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
					if (bytesRead == 0)
					{
						break;
					}
					fileStream.Write(buffer, 0, bytesRead);
					// The bar only advances while it stays within Maximum, so ProgressBar.Value is
					// never set past its upper bound here.
					if (bytesRead + bar1.Value <= bar1.Maximum)
					{
						// The percentage uses the value before this chunk: with Maximum 4096 and
						// Value 1024 the label reads 25%.
						double percent = Convert.ToDouble(bar1.Value) / Convert.ToDouble(bar1.Maximum) * 100.0;
						FTPServer.SetLabel(l2, percent.ToString("N0") + "%");
						FTPServer.SetValue(bar1, bar1.Value + bytesRead);
						FTPServer.Refresh(bar1);
						global::System.Windows.Forms.Application.DoEvents();
					}
				}
				FTPServer.SetMax(bar1, bar1.Maximum);
				responseStream.Close();
				fileStream.Close();
				ftpWebResponse.Close();
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
				if (ftpWebResponse != null)
				{
					ftpWebResponse.Dispose();
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true only for a path strictly inside folder: it must start with folder plus a
	/// trailing separator, ignoring case, and be longer than that prefix, so the folder itself is
	/// rejected.
	/// </summary>
	private static bool IsWithinFolder(string folder, string fullPath)
	{
		// The separator is appended before normalising so that "C:\Data" cannot match a sibling
		// such as "C:\DataX\file".
		string baseDir = Path.GetFullPath(folder + "\\");
		if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
		{
			baseDir += Path.DirectorySeparatorChar;
		}
		return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) && fullPath.Length > baseDir.Length;
	}

	/// <summary>
	/// Lists a remote folder by NLST and drops every entry containing "PDF" or "Tickets"; the
	/// filter applies to all listings, including those of the Tickets and PDF subfolders. The
	/// request argument is never used.
	/// </summary>
	private static List<string> GetDirectoryList(string FolderName, object request, global::System.Resources.ResourceManager rm)
	{
		FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://updates.example/" + FolderName.Trim());
		ftpWebRequest.Method = "NLST";
		ftpWebRequest.Credentials = new NetworkCredential(rm.GetString("backupftp"), rm.GetString("backupftppass"));
		ftpWebRequest.UsePassive = true;
		ftpWebRequest.UseBinary = true;
		ftpWebRequest.KeepAlive = false;
		FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
		StreamReader streamReader = new StreamReader(ftpWebResponse.GetResponseStream());
		List<string> list = new List<string>();
		string text;
		// Reading stops at the first empty line as well as at end of stream, so entries after a
		// blank line are not returned.
		while (!string.IsNullOrEmpty(text = streamReader.ReadLine()))
		{
			if (!text.Contains("PDF"))
			{
				if (!text.Contains("Tickets"))
				{
					list.Add(text);
				}
			}
		}
		streamReader.Close();
		ftpWebResponse.Close();
		if (streamReader != null)
		{
			streamReader.Dispose();
		}
		if (ftpWebResponse != null)
		{
			ftpWebResponse.Dispose();
		}
		return list;
	}

	/// <summary>
	/// Downloads each named file in order, updating l1 with the name, bar2 and l3 with list
	/// progress, and bar1 and l2 with overall progress. The max argument is the count already
	/// completed before this list, so bar1 continues across lists.
	/// </summary>
	private static void DownloadDirectoryFiles(List<string> fileNames, string FolderName, string Destination, FtpWebRequest request, global::System.Resources.ResourceManager rm, ProgressBar bar1, Control bar2, object l1, object l2, object l3, object l4, int max)
	{
		for (int i = 0; i < fileNames.Count; i++)
		{
			FTPServer.SetLabel(l1, fileNames[i]);
			// A failure while the network is down waits for it to return and then retries the same
			// file. A failure while the network is up falls through and is counted like a
			// completed file.
			if (!FTPServer.DownloadFile(FolderName, fileNames[i], Destination, FTPServer.bar, l2, request, rm) && !NetworkInterface.GetIsNetworkAvailable())
			{
				FTPServer.SetLabel(l4, "Connect to internet to continue");
				if (!NetworkInterface.GetIsNetworkAvailable())
				{
					while (!NetworkInterface.GetIsNetworkAvailable())
					{
						Thread.Sleep(250);
						FTPServer.SetLabel(l4, "Connect to internet to continue.");
						Thread.Sleep(250);
						FTPServer.SetLabel(l4, "Connect to internet to continue..");
						Thread.Sleep(250);
						FTPServer.SetLabel(l4, "Connect to internet to continue...");
						global::System.Windows.Forms.Application.DoEvents();
					}
				}
				FTPServer.SetLabel(l4, "Please Wait");
				// Decrementing i before continue makes the loop retry the same index after the
				// network returns.
				i--;
				continue;
			}
			// The inventory is read from FilePath.Get("Inventory.txt") right after any file whose
			// name contains "Inventory.txt" is downloaded, so it must be in the first, root-level
			// list to affect ticket filtering.
			if (fileNames[i].Contains("Inventory.txt"))
			{
				FTPServer.Inventory = File.ReadAllText(FilePath.Get("Inventory.txt"));
			}
			FTPServer.SetValue(bar2, i + 1);
			double listPercent = Convert.ToDouble(i + 1) / Convert.ToDouble(fileNames.Count) * 100.0;
			FTPServer.SetLabel(l3, listPercent.ToString("N0") + "%");
			FTPServer.Refresh(bar2);
			// bar1 is set to max + 1, the completed count across all lists; with 3 root files done
			// and max 3, the first ticket sets it to 4.
			FTPServer.SetValue(bar1, max + 1);
			double totalPercent = Convert.ToDouble(i + 1) / bar1.Maximum * 100.0;
			FTPServer.SetLabel(l2, totalPercent.ToString("N0") + "%");
			FTPServer.Refresh(bar1);
			max++;
			global::System.Windows.Forms.Application.DoEvents();
		}
	}

	/// <summary>
	/// Mirrors a remote folder in stages. It first lists the root, Tickets and PDF, then downloads
	/// the root files, which may load the inventory. Next, tickets missing from the inventory and
	/// every PDF go to FileTransfer.CreateInsertText, and FileTransfer.SaveStatic runs. Finally the
	/// remaining ticket files are downloaded. Errors show a message box and are not rethrown.
	/// </summary>
	public static void DownloadDirectory(string FolderName, string Destination, ProgressBar bar1, Control bar2, object l1, object l2, object l3, object l4)
	{
		if (NetworkInterface.GetIsNetworkAvailable())
		{
			try
			{
				global::System.Resources.ResourceManager rm = new global::System.Resources.ResourceManager("GUI.GlobalResources", global::System.Reflection.Assembly.GetExecutingAssembly());
				FTPServer.bar = new ProgressBar();
				FtpWebRequest request = null;
				// The three listings are taken up front, so files added on the server during the
				// download are not picked up.
				List<string> files = FTPServer.GetDirectoryList(FolderName, request, rm);
				List<string> ticketFiles = FTPServer.GetDirectoryList(FolderName + "/Tickets", request, rm);
				List<string> pdfFiles = FTPServer.GetDirectoryList(FolderName + "/PDF", request, rm);
				// bar1 initially spans root plus ticket files; PDFs are never downloaded here, so
				// they are not counted.
				int fileCount = ticketFiles.Count + files.Count;
				FTPServer.SetValue(bar1, 0);
				FTPServer.SetMax(bar1, fileCount);
				FTPServer.SetValue(bar2, 0);
				FTPServer.SetMax(bar2, files.Count);
				fileCount = 0;
				FTPServer.DownloadDirectoryFiles(files, FolderName, Destination, request, rm, bar1, bar2, l1, l2, l3, l4, 0);
				FTPServer.SetValue(bar2, 0);
				FTPServer.SetMax(bar2, 100);
				// Ticket filtering runs only if a root file named like Inventory.txt was
				// downloaded and read as non-empty; otherwise every ticket file is downloaded.
				if (FTPServer.Inventory.Length > 0)
				{
					FileTransfer.resetText();
					// Line endings are normalised to "\n" before splitting, so CRLF and LF files
					// give the same pairs.
					string[] inventoryLines = FTPServer.Inventory.Replace("\r", "").Split(new char[]
					{
						'\n'
					});
					FTPServer.Inventory = "";
					// Lines are joined in pairs with a dash after each pair: lines "A", "1", "B"
					// give "A1-", and an unpaired last line is dropped.
					for (int i = 0; i < inventoryLines.Length; i += 2)
					{
						int next = i + 1;
						if (next == inventoryLines.Length)
						{
							break;
						}
						FTPServer.Inventory += inventoryLines[i] + inventoryLines[next] + "-";
					}
					// Matching is a substring test on the joined inventory string, so a ticket
					// name found anywhere in it, even across a pair boundary, counts as present.
					for (int j = 0; j < ticketFiles.Count; j++)
					{
						if (!FTPServer.Inventory.Contains(ticketFiles[j]))
						{
							FileTransfer.CreateInsertText(3, 2, ticketFiles[j], FolderName + "/Tickets", Destination + "\\Tickets");
							// Removing a ticket and stepping j back keeps the next element from
							// being skipped; the tickets handed to CreateInsertText are also left
							// out of the download below.
							ticketFiles.RemoveAt(j);
							j--;
						}
						// After a removal at index 0, j is -1 here, which SetValue ignores because
						// it skips negative values.
						FTPServer.SetValue(bar2, j);
						FTPServer.SetMax(bar2, ticketFiles.Count);
					}
				}
				// Every PDF entry is handed to CreateInsertText, with no inventory check.
				FTPServer.SetMax(bar2, pdfFiles.Count);
				for (int k = 0; k < pdfFiles.Count; k++)
				{
					FileTransfer.CreateInsertText(4, 2, pdfFiles[k], FolderName + "/PDF", Destination + "\\PDF");
					FTPServer.SetValue(bar2, k);
				}
				FileTransfer.SaveStatic();
				// bar1's maximum is recomputed from the shrunken ticket list. The ticket pass
				// starts its count at files.Count, so bar1 carries on from where the root pass
				// ended.
				fileCount = ticketFiles.Count + files.Count;
				FTPServer.SetMax(bar1, fileCount);
				FTPServer.SetValue(bar2, 0);
				FTPServer.SetMax(bar2, ticketFiles.Count);
				fileCount = files.Count;
				FTPServer.DownloadDirectoryFiles(ticketFiles, FolderName + "/Tickets", Destination + "\\Tickets", request, rm, bar1, bar2, l1, l2, l3, l4, fileCount);
				FTPServer.SetValue(bar2, 0);
			}
			catch (Exception ex)
			{
				// Shown on the wait bar's thread, so it stays above the wait bar until answered.
				((Control)l4).Invoke(new MethodInvoker(delegate { MessageBox.Show(ex.Message + "\nData download failed!", "Download Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }));
			}
		}
	}

	/// <summary>
	/// Sets a ProgressBar's value from any thread by re-invoking itself through Control.Invoke,
	/// which blocks until the UI thread runs it; negative values are dropped silently.
	/// </summary>
	private static void SetValue(object cbar, int value)
	{
		if (value > -1)
		{
			if (((Control)cbar).InvokeRequired)
			{
				FTPServer.SetTextCallback2 method = new FTPServer.SetTextCallback2(FTPServer.SetValue);
				object[] args = new object[]
				{
					cbar,
					value
				};
				((Control)cbar).Invoke(method, args);
				return;
			}
			((ProgressBar)cbar).Value = value;
		}
	}

	/// <summary>
	/// Same marshalling and negative-value rule as SetValue, applied to Maximum.
	/// </summary>
	private static void SetMax(object cbar, int value)
	{
		if (value > -1)
		{
			if (((Control)cbar).InvokeRequired)
			{
				FTPServer.SetTextCallback2 method = new FTPServer.SetTextCallback2(FTPServer.SetMax);
				object[] args = new object[]
				{
					cbar,
					value
				};
				((Control)cbar).Invoke(method, args);
				return;
			}
			((ProgressBar)cbar).Maximum = value;
		}
	}

	/// <summary>
	/// Marshals to the UI thread the same way; the object must be a Label or the final cast throws.
	/// </summary>
	private static void SetLabel(object l, string value)
	{
		if (((Control)l).InvokeRequired)
		{
			FTPServer.SetTextCallback1 method = new FTPServer.SetTextCallback1(FTPServer.SetLabel);
			object[] args = new object[]
			{
				l,
				value
			};
			((Control)l).Invoke(method, args);
			return;
		}
		((Label)l).Text = value;
	}

	/// <summary>
	/// Marshals a synchronous repaint to the control's UI thread when called from another thread.
	/// </summary>
	private static void Refresh(Control cbar)
	{
		if (cbar.InvokeRequired)
		{
			FTPServer.SetTextCallback3 method = new FTPServer.SetTextCallback3(FTPServer.Refresh);
			object[] args = new object[]
			{
				cbar
			};
			cbar.Invoke(method, args);
			return;
		}
		cbar.Refresh();
	}

	/// <summary>
	/// Delegates used to re-invoke the helpers on the UI thread; their narrower parameter types
	/// still bind to the object-typed methods through reference-type contravariance.
	/// </summary>
	private delegate void SetTextCallback1(Label l, string text);

	private delegate void SetTextCallback2(ProgressBar cbar, int value);

	private delegate void SetTextCallback3(ProgressBar cbar);
}
