using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GUI;
using Xunit;

/// <summary>
/// The jobs that talk to servers, against the local stand-ins tests/servers.sh starts (FTP
/// updates.example, HTTP packstats.example and ip-api.com, SMTP on localhost:26): cloud backup and
/// restore of a Monthly account, program update, online game catalogue, ticket type and state,
/// the automatic e-mail of a shift report.
/// </summary>
public class ServerJobTests : DataFolder
{
	const string Account = "teststore";
	internal static readonly string Servers = Environment.GetEnvironmentVariable("LTS_SERVERS") ?? "/srv/lts";
	static readonly string Ftp = Path.Combine(Servers, "ftp");
	static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
	// The inventory a restore reads (FTPServer.Inventory) as a new start of the program finds it.
	static readonly FieldInfo Inventory = typeof(Form1).Assembly.GetType("FTPServer").GetField("Inventory", BindingFlags.NonPublic | BindingFlags.Static);
	static readonly object NewStartInventory = Inventory.GetValue(null);

	public ServerJobTests() { CleanServer(); }

	public override void Dispose()
	{
		CleanServer();
		base.Dispose();
	}

	static void CleanServer()
	{
		foreach (string d in new[] { Account, "CAupload" })
			if (Directory.Exists(Path.Combine(Ftp, d))) Directory.Delete(Path.Combine(Ftp, d), true);
	}

	/// <summary>tests/servers.sh with these arguments (stop/start one server).</summary>
	internal static void Run(string args)
	{
		Process p = Process.Start(new ProcessStartInfo("bash", "tests/servers.sh " + args) { WorkingDirectory = Repo, UseShellExecute = false });
		p.WaitForExit();
		Assert.Equal(0, p.ExitCode);
	}

	static string Bar(string game, string pack, int ticket) => game + pack + ticket.ToString("000") + "0000000000";

	/// <summary>The main window of a Monthly account (muted: Mono's SoundPlayer ends the process on
	/// the program's sounds) with the account name set and the master user signed in.</summary>
	static MainWindow Open(string usertype = "Monthly")
	{
		var w = new MainWindow(usertype);
		ConfigValue.Set_ConfigValue(45, Account);
		ConfigValue.Set_ConfigValue(36, "True");
		w.Call("reloadconfig");
		PassFuc.setpassword("master", "pw", 2);
		w.SignIn("master", "pw");
		return w;
	}

	/// <summary>Two packs of game 123 received into inventory (their Tickets databases are made).</summary>
	static void ReceivePacks(MainWindow w)
	{
		File.WriteAllLines(PathOf("Database.txt"), new[] { "123", "Lucky Seven...", "5", "0.05", "300" });
		Lotto_Data.LoadData();
		w.Key('s');
		w.Scan(Bar("123", "456789", 0));
		w.Scan(Bar("123", "456790", 0));
	}

	/// <summary>The backup thread's start (remote folders) with its loops off, then one pass of each
	/// loop body: Backup.Service queues what changed since <paramref name="since"/>, UpLoadFileList sends it.</summary>
	static void BackupPass(MainWindow w, DateTime since)
	{
		w.Set("ActiveForm", false);
		w.Call("Backup_Service");
		w.Set("ActiveForm", true);
		var root = new DirectoryInfo(Root);
		Backup.Service(root, new DirectoryInfo(PathOf("Tickets")), null, since, since, since, since, null, Account);
		Backup.UpLoadFileList(null);
	}

	[Fact]
	public void BackupUploadsChangedFilesDatabasesTicketsAndPdfs()
	{
		using (var w = Open())
		{
			DateTime since = DateTime.Now.AddSeconds(-1);
			ReceivePacks(w);
			Directory.CreateDirectory(PathOf("PDF"));
			File.WriteAllText(PathOf("PDF/2024-01-02-00001.pdf"), "%PDF-1.4 report");
			Thread.Sleep(1100);
			// Written before the pass's start time: not changed, not sent.
			File.WriteAllText(PathOf("old.txt"), "old");
			File.SetLastWriteTime(PathOf("old.txt"), since.AddMinutes(-5));

			BackupPass(w, since);

			string remote = Path.Combine(Ftp, Account);
			Assert.Equal(File.ReadAllText(PathOf("Inventory.txt")), File.ReadAllText(Path.Combine(remote, "Inventory.txt")));
			Assert.Equal(File.ReadAllBytes(PathOf("TicketData2")), File.ReadAllBytes(Path.Combine(remote, "TicketData2")));
			Assert.True(File.Exists(Path.Combine(remote, "Tickets", "123456789")));
			Assert.True(File.Exists(Path.Combine(remote, "Tickets", "123456790")));
			Assert.Equal("%PDF-1.4 report", File.ReadAllText(Path.Combine(remote, "PDF", "2024-01-02-00001.pdf")));
			Assert.False(File.Exists(Path.Combine(remote, "old.txt")));
			Assert.False(File.Exists(Path.Combine(remote, "Otherdata2")));
			Assert.Equal(0, FileTransfer.Get_Table(1).Rows.Count);
		}
	}

	[Fact]
	public void BackupWithWrongPasswordKeepsTheQueueUntilTheServerTakesIt()
	{
		using (var w = Open())
		{
			DateTime since = DateTime.Now.AddSeconds(-1);
			ReceivePacks(w);
			Run("stop ftp");
			Run("start ftp backupftppass=wrong");
			try
			{
				BackupPass(w, since);
				Assert.False(Directory.Exists(Path.Combine(Ftp, Account)));
				Assert.NotEqual(0, FileTransfer.Get_Table(1).Rows.Count);
			}
			finally
			{
				Run("stop ftp");
				Run("start ftp");
			}
			BackupPass(w, DateTime.Now);
			Assert.True(File.Exists(Path.Combine(Ftp, Account, "Inventory.txt")));
			Assert.True(File.Exists(Path.Combine(Ftp, Account, "Tickets", "123456789")));
		}
	}

	[Fact]
	public void BackupLoopSendsWhatChangesAfterItsFirstPass()
	{
		using (var w = Open())
		{
			ReceivePacks(w);
			w.Key('q');
			w.Scan(Bar("123", "456789", 5));
			// A store past its first start: backup.txt holds the shift's packs, so nothing is pulled.
			File.Copy(PathOf("start.txt"), PathOf("backup.txt"), true);
			// A report dated ahead, so the first pass sends it.
			Directory.CreateDirectory(PathOf("PDF"));
			File.WriteAllText(PathOf("PDF/2024-01-02-00001.pdf"), "%PDF-1.4 report");
			File.SetLastWriteTime(PathOf("PDF/2024-01-02-00001.pdf"), DateTime.Now.AddHours(1));
			string remote = Path.Combine(Ftp, Account);

			w.Call("MonthlyCustomerBackup", 0L, 0L);
			Thread loop = w.Get<Thread>("Backup_service");
			Func<string, bool> queued = name => FileTransfer.Get_Table(1).Rows.Cast<System.Data.DataRow>().Any(r => r[2].ToString() == name);
			// Queued, or already sent by the upload loop.
			Func<string, string, bool> sent = (name, file) => queued(name) || File.Exists(Path.Combine(remote, file));
			// The report is the first pass's last file; the loop then sleeps until the next pass.
			Dialogs.Pump(() => sent("2024-01-02-00001.pdf", "PDF/2024-01-02-00001.pdf") && (loop.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0, 120);
			Assert.True(sent("2024-01-02-00001.pdf", "PDF/2024-01-02-00001.pdf"));

			w.Scan(Bar("123", "456790", 10));
			Dialogs.Pump(() => queued("start.txt"), 60);
			Backup.UpLoadFileList(null);
			Assert.Contains("456790", File.ReadAllText(Path.Combine(remote, "start.txt")));
		}
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void RestoreBringsTheBackedUpStoreIntoAnEmptyDataFolder(bool withInventory)
	{
		string remote = Path.Combine(Ftp, Account);
		Inventory.SetValue(null, NewStartInventory);
		using (var w = Open())
		{
			// The store's backup on the server: settings, catalogue, inventory, one pack database of
			// the inventory, one of a pack sold earlier, a report PDF.
			Directory.CreateDirectory(Path.Combine(remote, "Tickets"));
			Directory.CreateDirectory(Path.Combine(remote, "PDF"));
			string[] config = File.ReadAllLines(PathOf("config.txt"));
			config[6] = "Corner Store";
			File.WriteAllLines(Path.Combine(remote, "config.txt"), config);
			File.WriteAllLines(Path.Combine(remote, "Database.txt"), new[] { "123", "Lucky Seven...", "5", "0.05", "300" });
			// (A backup that never sent Inventory.txt still brings back its pack databases and reports.)
			if (withInventory) File.WriteAllLines(Path.Combine(remote, "Inventory.txt"), new[] { "123", "456789" });
			File.WriteAllText(Path.Combine(remote, "Tickets", "123456789"), "pack in inventory");
			File.WriteAllText(Path.Combine(remote, "Tickets", "123111111"), "pack sold earlier");
			File.WriteAllText(Path.Combine(remote, "PDF", "2024-01-02-00001.pdf"), "%PDF-1.4 report");

			Dialogs.Leave.Add(typeof(WaitBar));
			// (ActiveForm off: the upload loops the restore starts afterwards end at once.)
			w.Set("ActiveForm", false);
			w.Call("MonthlyCustomerBackup", 0L, 0L);
			Assert.True(w.Get<Thread>("Backup_service3").Join(30000));

			Assert.Equal("100%", w.Get<WaitBar>("wb").l_overall.Text);
			Assert.Equal("Corner Store", w.Configs[6]);
			if (withInventory) Assert.Equal("123\n456789\n", File.ReadAllText(PathOf("Inventory.txt")).Replace("\r", ""));
			Assert.Equal("Lucky Seven...", File.ReadAllLines(PathOf("Database.txt"))[1]);
			Assert.Equal("pack in inventory", File.ReadAllText(PathOf("Tickets/123456789")));
			Assert.Equal("pack sold earlier", File.ReadAllText(PathOf("Tickets/123111111")));
			Assert.Equal("%PDF-1.4 report", File.ReadAllText(PathOf("PDF/2024-01-02-00001.pdf")));
			Assert.Equal(0, FileTransfer.Get_Table(2).Rows.Count);
			Assert.False(File.Exists(PathOf("uploadStart.txt")));
		}
	}

	[Fact]
	public void RestoreThatFailsSaysSo()
	{
		Inventory.SetValue(null, NewStartInventory);
		using (var w = Open())
		{
			// A backup folder without its Tickets folder, whose listing fails.
			Directory.CreateDirectory(Path.Combine(Ftp, Account));
			File.WriteAllLines(Path.Combine(Ftp, Account, "Database.txt"), new[] { "123", "Lucky Seven...", "5", "0.05", "300" });
			Dialogs.Leave.Add(typeof(WaitBar));
			w.Set("ActiveForm", false);
			w.Call("MonthlyCustomerBackup", 0L, 0L);
			Assert.True(w.Get<Thread>("Backup_service3").Join(30000));
			Assert.EndsWith("\nData download failed!", Dialogs.Messages.Single());
		}
	}

	[Fact]
	public void SyncPassesOverAFileMissingOnTheServerAndKeepsItQueued()
	{
		using (var w = Open())
		{
			Directory.CreateDirectory(Path.Combine(Ftp, Account, "PDF"));
			File.WriteAllText(Path.Combine(Ftp, Account, "PDF", "2024-01-02-00001.pdf"), "%PDF-1.4 report");
			Directory.CreateDirectory(PathOf("PDF"));
			FileTransfer.SaveStatic(4, 2, "2024-01-01-00001.pdf", Account + "/PDF", PathOf("PDF"));
			FileTransfer.SaveStatic(4, 2, "2024-01-02-00001.pdf", Account + "/PDF", PathOf("PDF"));
			var sync = new Thread(Backup.Sync) { IsBackground = true };
			sync.Start();
			Assert.True(sync.Join(120000));
			Assert.Equal("%PDF-1.4 report", File.ReadAllText(PathOf("PDF/2024-01-02-00001.pdf")));
			Assert.Equal("2024-01-01-00001.pdf", FileTransfer.Get_Table(2).Rows.Cast<System.Data.DataRow>().Single()[2]);
		}
	}

	[Fact]
	public void UpdateDownloadsANewerInstallerAndLeavesAnOlderOneAlone()
	{
		string msi = Path.Combine(Ftp, "Program", "Lottery System.msi");
		byte[] old = File.ReadAllBytes(msi);
		DateTime oldTime = File.GetLastWriteTime(msi);
		// No program here opens an .msi: starting it fails and the update returns, where Windows
		// would run the installer and end the program (Module1.exit).
		string path = Environment.GetEnvironmentVariable("PATH");
		Environment.SetEnvironmentVariable("PATH", Root);
		try
		{
			using (var w = new MainWindow())
			{
				// The start-up's update check: the server's installer is older than this program.
				Dialogs.Pump(() => !w.Get<bool>("updating"), 20);
				Assert.False(w.Get<bool>("updating"));
				Assert.False(Directory.Exists(PathOf("LTS UPDATE")));
				Assert.Contains(Globals.GlobalClass.creationdate.ToShortDateString(), w.Get<Label>("label16").Text);

				byte[] installer = Enumerable.Range(0, 50000).Select(i => (byte)i).ToArray();
				File.WriteAllBytes(msi, installer);
				File.SetLastWriteTime(msi, DateTime.Now.AddDays(30));
				new Update(Globals.GlobalClass.creationdate);

				Assert.Equal(installer, File.ReadAllBytes(PathOf("LTS UPDATE/Lottery System.msi")));
				Assert.Matches(@"^Updating\.\.\. 9\d%", Update.GetUpdateStats());
			}
		}
		finally
		{
			Environment.SetEnvironmentVariable("PATH", path);
			File.WriteAllBytes(msi, old);
			File.SetLastWriteTime(msi, oldTime);
		}
	}

	[Fact]
	public void UnknownGamesTakeTheOnlineCatalogueEntryAndNewGamesAreUploaded()
	{
		using (var w = Open())
		{
			ConfigValue.Set_State("CA");
			w.Call("reloadconfig");
			File.WriteAllLines(PathOf("Database.txt"), new[] { "123", "Lucky Seven...", "5", "0.05", "300" });
			Lotto_Data.LoadData();
			w.Key('s');
			// 502 is in the state's catalogue on the server: taken from there.
			w.Scan(Bar("502", "111111", 0));
			Assert.Contains("packs scanned so far = 1\tLast Scan: $10 Lucky Sevens..", w.Status);
			// 777 is not: typed in by hand, then sent to the server.
			w.Scan(Bar("777", "222222", 0));
			Assert.Contains("This Ticket is not in the database", Dialogs.Messages.Single());
			NewPackEntry panel = w.Find<NewPackEntry>();
			panel.TicketName.Text = "Silver Spin";
			panel.PackPrice.Text = "10";
			panel.PackValue.Text = "300";
			typeof(NewPackEntry).GetMethod("button3_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
			MainWindow.Pump();

			Assert.Equal(new[] { "123", "Lucky Seven...", "5", "0.05", "300", "502", "Lucky Sevens..", "10", "0.05", "150", "777", "Silver Spin...", "10", "0.05", "300" },
				File.ReadAllLines(PathOf("Database.txt")));
			Assert.Equal("777\r\nSilver Spin\r\n10\r\n0.05\r\n300\r\nteststore\r\n", File.ReadAllText(Path.Combine(Ftp, "CAupload", "777.txt")));
			Assert.False(File.Exists(Path.Combine(Ftp, "CAupload", "502.txt")));
		}
	}

	[Fact]
	public void StartUpAndGetDefaultSetTheStateAndTicketTypeUnlessTheServerIsAbsent()
	{
		using (var w = new MainWindow())
		{
			ConfigValue.Set_ConfigValue(77, "300");
			w.Call("set_ticketType");
			Assert.Empty(Dialogs.Messages);
			Assert.Equal("CA", ConfigValue.Get_State().Trim());
			string[] config = File.ReadAllLines(PathOf("config.txt"));
			Assert.Equal("1:2:3:5:10:20:30", config[76]);
			Assert.Equal("300:150", config[77]);
			Assert.Equal("0.05", config[85]);

			// Settings -> Ticket Type -> Get Default.
			ConfigValue.Set_ConfigValue(77, "300");
			var host = new Form();
			var panel = new SystemConfigPanel { Dock = DockStyle.Fill };
			host.Controls.Add(panel);
			host.Show();
			panel.LoadConfigs();
			((Control)typeof(SystemConfigPanel).GetField("state", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(panel)).Text = "CA";
			Action getDefault = () => typeof(SystemConfigPanel).GetMethod("button28_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
			getDefault();
			Assert.Equal("300:150", File.ReadAllLines(PathOf("config.txt"))[77]);

			Run("stop http");
			try
			{
				ConfigValue.Set_ConfigValue(77, "300");
				w.Call("set_ticketType");
				getDefault();
			}
			finally
			{
				Run("start http");
				host.Dispose();
			}
			Assert.Equal(new[] {
				"Error setting your ticket type settings\nplease correct them in Setting->Ticket Type->Get Default",
				"Ticket type settings are not set correctly\nPlease connect to the internet then try again" }, Dialogs.Messages);
			Assert.Equal("300", File.ReadAllLines(PathOf("config.txt"))[77]);
		}
	}

	[Fact]
	public void ShiftReportIsEmailedAutomaticallyWithItsPdf()
	{
		string mail = Path.Combine(Servers, "mail", "new");
		foreach (string f in Directory.GetFiles(mail)) File.Delete(f);
		using (var w = Open(""))
		{
			// Settings: e-mail on, every shift, to the store owner (the account's own mail server is
			// not set, so the program sends through its fallback server prihost:26).
			ConfigValue.Set_ConfigValue(18, "True");
			ConfigValue.Set_ConfigValue(25, "True");
			ConfigValue.Set_ConfigValue(19, "owner@store.example");
			ConfigValue.Set_ConfigValue(6, "Corner Store");
			w.Call("reloadconfig");
			ReceivePacks(w);
			w.Key('q');
			w.Scan(Bar("123", "456789", 5));
			w.Scan(Bar("123", "456790", 10));
			w.Key('w');
			w.Scan(Bar("123", "456789", 12));
			w.Scan(Bar("123", "456790", 11));
			Dialogs.Answer<Scancheck>(b => b.DialogResult = b.button1.DialogResult);
			w.Key('e');
			Dialogs.Pump(() => Directory.GetFiles(mail).Length > 0, 60);

			// Two new packs count from their first ticket: 12 + 11 tickets at $5.
			Assert.Equal("Total Sale = $ 115", w.Status);
			Assert.Empty(Dialogs.Messages);
			string message = File.ReadAllText(Directory.GetFiles(mail).Single()).Replace("\r", "");
			Assert.Contains("\nTo: owner@store.example\n", message);
			Assert.Contains("\nSubject: Lotto report Corner Store", message);
			Assert.Contains("\n\nTotal Sale 115\nTotal Activations: 2\n", message);
			string pdf = message.Split(new[] { "filename=viewer.pdf\n" }, StringSplitOptions.None)[1];
			pdf = pdf.Substring(0, pdf.IndexOf('-')).Replace("\n", "");
			Assert.Equal(File.ReadAllBytes(PathOf("PDF/viewer.pdf")), Convert.FromBase64String(pdf));
		}
	}
}
