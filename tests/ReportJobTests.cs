/*
 * Drives the main window's report jobs end to end. Open builds a signed-in, muted window with a
 * catalogue. RunShift receives two packs, activates them, ends the shift and can also take the
 * shift report. Each test then works the day report, its reminder, the reset, the week and month
 * counts or the report manager. Results are read from the status box and buttons, from the stored
 * report table through ReportTypes, from text files through Lines, and from written PDFs through
 * pdftotext.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GUI;
using Xunit;

/// <summary>The main window's report jobs: a new game, the day report and its reminder, resetting the
/// day, the so-far report, the weekly and monthly activation counts, and the report manager (view,
/// print, Excel).</summary>
public class ReportJobTests : DataFolder
{
	/// <summary>
	/// Fields of any visibility, so tests can reach the controls that forms keep private.
	/// </summary>
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

	/// <summary>The main window, muted (Mono's SoundPlayer reads the resource stream after the program
	/// has closed it, and ends the process), game 200 ($10, 30 tickets) in the catalogue and with
	/// both also game 123 ($5, 60 tickets), the master user signed in.</summary>
	static MainWindow Open(bool both = true)
	{
		var w = new MainWindow();
		w.Configs[36] = "True";
		// Without both, the catalogue holds game 200 alone, so game 123 is unknown to an inventory
		// scan.
		File.WriteAllLines(PathOf("Database.txt"), (both ? new[] { "123", "Lucky 7.......", "5", "0.05", "300" } : new string[0])
			.Concat(new[] { "200", "Big Money.....", "10", "0.05", "300" }));
		Lotto_Data.LoadData();
		PassFuc.setpassword("master", "pw", 2);
		w.SignIn("master", "pw");
		return w;
	}

	/// <summary>
	/// Builds a barcode from game, pack and ticket: Bar("123", "456789", 5) is
	/// 1234567890050000000000.
	/// </summary>
	static string Bar(string game, string pack, int ticket) => game + pack + ticket.ToString("000") + "0000000000";

	/// <summary>A short shift as a user runs it: packs 123-456789 and 200-111111 received (key s), a
	/// new shift (key q) activating them at tickets 5 and 2, End Shift (button2) closing them at 12
	/// and 10, then Get Report (button2) with the count check confirmed. New packs count from ticket
	/// 0: 12 x $5 + 10 x $10 = $160.</summary>
	static void RunShift(MainWindow w, bool report = true)
	{
		w.Key('s');
		w.Scan(Bar("123", "456789", 0));
		w.Scan(Bar("200", "111111", 0));
		w.Key('q');
		w.Scan(Bar("123", "456789", 5));
		w.Scan(Bar("200", "111111", 2));
		w.Click("button2");
		w.Scan(Bar("123", "456789", 12));
		w.Scan(Bar("200", "111111", 10));
		// Without the report, the shift is ended but not reported, and button2 waits as Get
		// Report.
		if (!report) return;
		// Queued first because Get Report shows the Scancheck count check; button1 confirms it.
		Dialogs.Answer<Scancheck>(s => s.button1.PerformClick());
		w.Click("button2");
	}

	/// <summary>
	/// The report view is a ShowData field of the window, and its Done button closes it.
	/// </summary>
	static void CloseView(MainWindow w) => Press(w.Get<ShowData>("ReportViewer"), "btn_done");

	static void Press(Control owner, string button)
	{
		((Button)owner.GetType().GetField(button, Any).GetValue(owner)).PerformClick();
		// Pumped so that the click's handlers, and any form the click opens, have run before the
		// test goes on.
		MainWindow.Pump();
	}

	static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

	/// <summary>
	/// A missing file reads as no lines, so Assert.Empty holds for a deleted file as well as for an
	/// emptied one.
	/// </summary>
	static string[] Lines(string name) => File.Exists(PathOf(name)) ? File.ReadAllLines(PathOf(name)) : new string[0];

	/// <summary>
	/// The Type column of every stored report, in table order. The shift report comes first and the
	/// day report after it once one is made.
	/// </summary>
	static string[] ReportTypes() => Reports.Get_TableView().Rows.Cast<System.Data.DataRow>().Select(r => r["Type"].ToString()).ToArray();

	static string Pdf(string name)
	{
		// Given - as output, pdftotext writes the text to standard output; the path is quoted so
		// spaces in it are kept.
		var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + PathOf(name) + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
		// The whole output is read before WaitForExit, so a full pipe cannot stall the child
		// process.
		string text = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return text;
	}

	[Fact]
	public void InventoryScanOfUnknownGameAddsItWithNameAndPriceAndValue()
	{
		using (var w = Open(both: false))
		{
			// Set before the scan, so that 150 can be chosen as the pack value in the entry panel.
			w.Configs[77] = "300:150";
			w.Key('s');
			w.Scan(Bar("123", "456789", 0));
			// Game 123 is not in the catalogue, so the scan stops, shows a message and opens the
			// NewPackEntry panel.
			Assert.Equal("No data entry found for this pack number \nCan ADD HERE-->", w.Status);
			Assert.StartsWith("123-456789\nThis Ticket is not in the database", Dialogs.Messages.Single());
			NewPackEntry panel = w.Find<NewPackEntry>();
			Assert.Equal(new object[] { "1", "2", "3", "5", "10", "15", "20" }, panel.PackPrice.Items.Cast<object>());
			// An all-digit name and a four-letter name are both refused, and the catalogue keeps
			// only the five lines of game 200.
			foreach (string name in new[] { "12345678", "Gold" })
			{
				panel.TicketName.Text = name;
				panel.PackPrice.SelectedItem = "5";
				panel.PackValue.SelectedItem = "150";
				Press(panel, "button3");
				Assert.Equal("Must enter a proper ticket name and value", w.Status);
				Assert.Equal(5, Lines("Database.txt").Length);
			}
			// A proper name, with price 5 and value 150 still selected, is saved as a new record
			// ahead of game 200. The name is padded with dots to 14 characters.
			panel.TicketName.Text = "Lucky Seven";
			Press(panel, "button3");
			Assert.Equal("Continue Scanning...", w.Status);
			Assert.Null(w.Find<NewPackEntry>());
			Assert.Equal(new[] { "123", "Lucky Seven...", "5", "0.05", "150", "200", "Big Money.....", "10", "0.05", "300" }, Lines("Database.txt"));
			// The game is known now: its next pack and a pack of the other game go straight in.
			w.Scan(Bar("123", "456790", 0));
			w.Scan(Bar("200", "111111", 0));
			// Three packs are received: the first once its game was added, then the two scanned
			// here. Inventory.txt holds them as pairs of game and pack lines.
			Assert.Equal("3", w.Count);
			Assert.Equal(new[] { "123", "456789", "123", "456790", "200", "111111" }, Lines("Inventory.txt"));
		}
	}

	[Fact]
	public void DayReportByKeyZClosesTheDayAfterTheReminderWasDeclined()
	{
		using (var w = Open())
		{
			RunShift(w);
			Assert.Equal("Total Sale = $ 160", w.Status);
			// Closing the shift report shows the day report reminder, and its button2 declines it.
			CloseView(w);
			Press(w.Find<DayRReminder>(), "button2");
			Assert.Null(w.Find<DayRReminder>());
			// Once the reminder is declined, button2 offers a new shift and only the shift report
			// is stored.
			Assert.Equal("Start new shift", w.Get<Button>("button2").Text);
			Assert.Equal(new[] { "Shift" }, ReportTypes());

			// Key z starts the day report by hand; button2 then waits to be clicked.
			w.Key('z');
			Assert.Equal("Now click above-------------------->\nCount1|2: 2 | 2", w.Status);
			Assert.Equal("Click Here", w.Get<Button>("button2").Text);
			w.Click("button2");
			Assert.Equal("Total Sale = $ 160", w.Status);
			Assert.Equal("Day Report", w.Get<Button>("button4").Text);
			// The second row of the report table is the day report, with the same $160 scratch
			// sale.
			var day = Reports.Get_TableView().Rows[1];
			Assert.Equal(new object[] { "Day", "160" }, new[] { day["Type"], day["ScratchSale"] }.Select(v => v.ToString()));
			// The day report is written to PDF/viewer1.pdf, and making it empties first.txt and
			// tactive.txt.
			Assert.Contains("Day Report", Pdf("PDF/viewer1.pdf"));
			Assert.Empty(Lines("first.txt"));
			Assert.Empty(Lines("tactive.txt"));
			// Closing a day report asks for no further day report.
			CloseView(w);
			Assert.Null(w.Find<DayRReminder>());
		}
	}

	[Fact]
	public void ReminderYesStartsTheDayReportAndResetDayEmptiesIt()
	{
		using (var w = Open())
		{
			RunShift(w);
			CloseView(w);
			// btn_done on the reminder accepts it: the day report is started and waits on button2,
			// as key z does.
			Press(w.Find<DayRReminder>(), "btn_done");
			Assert.Equal("Click Here", w.Get<Button>("button2").Text);
			Assert.Equal("Now click above-------------------->\nCount1|2: 2 | 2", w.Status);

			// Message boxes are answered No first, so the reset keeps tactive.txt at two records:
			// 12 lines divided by 6.
			Dialogs.MessageAnswer = DialogResult.No;
			w.Click("restDayReportToolStripMenuItem");
			Assert.Equal(2, Lines("tactive.txt").Length / 6);
			Dialogs.MessageAnswer = DialogResult.Yes;
			w.Click("restDayReportToolStripMenuItem");
			Assert.Equal("Day Report reset complete", w.Status);
			// Both confirmations are recorded, the declined one and the accepted one.
			Assert.Equal(new[] { "You are about to reset day Report\nContinue?", "You are about to reset day Report\nContinue?" }, Dialogs.Messages);
			Assert.Empty(Lines("tactive.txt"));
			Assert.Empty(Lines("first.txt"));
			// After the reset, key z finds nothing to report and no day report is stored.
			w.Key('z');
			Assert.Equal("No data is avalible to compute", w.Status);
			Assert.Equal(new[] { "Shift" }, ReportTypes());
		}
	}

	[Fact]
	public void SoFarReportShowsTheSaleAndStoresNothing()
	{
		using (var w = Open())
		{
			RunShift(w, report: false);
			// The so-far report gives the sale but stores no report and leaves button2 at Get
			// Report.
			w.Click("testReportToolStripMenuItem");
			Assert.Equal("So far... = $ 160", w.Status);
			Assert.Equal("Get Report", w.Get<Button>("button2").Text);
			Assert.Empty(ReportTypes());
			// The shift goes on to its real report with the same sale.
			Dialogs.Answer<Scancheck>(s => s.button1.PerformClick());
			w.Click("button2");
			Assert.Equal("Total Sale = $ 160", w.Status);
			Assert.Equal(new[] { "Shift" }, ReportTypes());
		}
	}

	[Fact]
	public void WeekAndMonthCountTodaysActivationsNotOlderOnes()
	{
		using (var w = Open())
		{
			// An activation 40 days back, which is older than this week and this month.
			TicketTracker.SaveStatic("200", "222222", "master", DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd"), "10:00 AM", 0, 0, "Activated");
			RunShift(w);
			// Only the two packs activated today count.
			Assert.Equal("This Week\n2", w.Get<Button>("button25").Text);
			Assert.Equal("This Month\n2", w.Get<Button>("button24").Text);
			// The monthly title keeps the trailing space that the status text has.
			foreach (var (button, title) in new[] { ("button25", "Weekly Activations"), ("button24", "Monthly Activations ") })
			{
				w.Click(button);
				Assert.Equal(title, w.Status);
				string list = w.Get<RichTextBox>("richTextBox2").Text;
				Assert.StartsWith("Total activations:  2", list);
				Assert.Contains("$5 Lucky 7.......  123-456789", list);
				Assert.Contains("$10 Big Money.....  200-111111", list);
				Assert.DoesNotContain("222222", list);
			}
		}
	}

	[Fact]
	public void ReportManagerViewsPrintsAndListsActivationsOfStoredReports()
	{
		using (var w = Open())
		{
			RunShift(w);
			CloseView(w);
			Press(w.Find<DayRReminder>(), "btn_done");
			// button2 finishes the day report that the accepted reminder started.
			w.Click("button2");
			CloseView(w);
			// Old PDFs are removed, so each viewer.pdf read below comes from the view just made.
			foreach (string f in Directory.GetFiles(PathOf("PDF"))) File.Delete(f);

			w.Key('d');
			ReportManager m = w.Find<ReportManager>();
			Assert.Same(m.tabPage1, m.tabControl1.SelectedTab);
			DataGridView list = Field<DataGridView>(m, "dgv_reports");
			// Column 4 holds the report type, and the day report is listed above the shift report.
			Assert.Equal(new object[] { "Day", "Shift" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value));
			// Row 1 (Shift) is viewed and then row 0 (Day). Each is written to PDF/viewer.pdf with
			// both packs and the $160.00 total.
			foreach (int row in new[] { 1, 0 })
			{
				list.CurrentCell = list.Rows[row].Cells[0];
				Press(m, "btn_view");
				string text = Pdf("PDF/viewer.pdf");
				Assert.Contains(list.Rows[row].Cells[4].Value + " Report", text);
				Assert.Contains("123-456789", text);
				Assert.Contains("200-111111", text);
				Assert.Contains("$160.00", text);
			}
			// Print opens the print dialog. OK would throw InvalidPrinterException (no printer here),
			// so the dialog is cancelled.
			string shown = null;
			// Answers whichever form opens next and records its type name.
			Dialogs.Answer<Form>(f => { shown = f.GetType().Name; f.DialogResult = DialogResult.Cancel; });
			Press(m, "btn_print");
			Assert.Equal("DialogForm", shown);
			Press(m, "btn_done");
			Assert.Null(w.Find<ReportManager>());

			// Best Selling Packs opens the manager on its Activations tab: each pack once.
			w.Click("bestSellingPacksToolStripMenuItem");
			// Best Selling Packs shows the manager on tabPage8. btn_activations lists each pack
			// once and writes the list to the viewer PDF.
			Assert.Same(m.tabPage8, m.tabControl1.SelectedTab);
			Press(m, "btn_activations");
			Assert.Equal(new object[] { "123-456789", "200-111111" }, Field<DataGridView>(m, "dgv_packs").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
			Assert.Contains("Activations: 2", Pdf("PDF/viewer.pdf"));
		}
	}

	[Fact]
	public void ReportManagerExportsTheChosenReportToExcel()
	{
		using (var w = Open())
		{
			w.Key('d');
			// With no report stored, the Excel export writes nothing and no Excel folder is made.
			Press(w.Find<ReportManager>(), "btn_excel");
			Assert.False(Directory.Exists(PathOf("Excel")));
			Press(w.Find<ReportManager>(), "btn_done");

			RunShift(w);
			CloseView(w);
			Press(w.Find<DayRReminder>(), "button2");
			w.Key('d');
			Press(w.Find<ReportManager>(), "btn_excel");
			// After a shift report, the export writes a single Book*.csv into the Excel folder.
			string[] sheet = File.ReadAllLines(Directory.GetFiles(PathOf("Excel"), "Book*.csv").Single());
			Assert.Contains(",,Shift Report,,,,,,", sheet);
			Assert.Contains(",User ID: master,,,,,,,", sheet);
			int head = Array.IndexOf(sheet, ",#,Pack Number,Name,Open,Close,Price,Total,Type");
			// The rows after the header show open 0, close 12, price 5 and total 60 for game 123,
			// and 0, 10, 10, 100 for game 200. New packs open at 0.
			Assert.Equal(",1,123-456789,Lucky 7.......,0,12,5,60,1", sheet[head + 1]);
			Assert.Equal(",2,200-111111,Big Money.....,0,10,10,100,1", sheet[head + 2]);
			// Opening count of 2 and the $160 total.
			Assert.Equal(",Opening Count,,2,,Total,,$160.0,", sheet[head + 3]);
		}
	}

	[Fact]
	public void TodayTakesTheLimitsColourAtTheDailyActivationLimit()
	{
		using (var w = Open())
		{
			// Stores setting 50 as on and setting 51 as 1, then reads the settings in again; the
			// test name calls these the daily activation limit.
			ConfigValue.Set_ConfigValue(50, "True");
			ConfigValue.Set_ConfigValue(51, "1");
			w.Call("reloadconfig");
			RunShift(w, report: false);
			// Two activations today reach the limit of 1, so the Today button turns red.
			Assert.Equal("Today\n2", w.Get<Button>("button13").Text);
			Assert.Equal(System.Drawing.Color.Red, w.Get<Button>("button13").BackColor);
		}
	}

	[Fact]
	public void APackOpenedAgainInTheNextShiftCountsOnceInThisWeek()
	{
		using (var w = Open())
		{
			RunShift(w);
			CloseView(w);
			Press(w.Find<DayRReminder>(), "button2");
			// Key q starts the next shift, which opens the same packs at their closing tickets 12
			// and 10.
			w.Key('q');
			w.Scan(Bar("123", "456789", 12));
			w.Scan(Bar("200", "111111", 10));
			w.Click("button25");
			// This week still counts each pack once.
			Assert.StartsWith("Total activations:  2  \n", w.Get<RichTextBox>("richTextBox2").Text);
		}
	}

	[Fact]
	public void ReportManagerShowsAllFourButtonsOfItsRow()
	{
		using (var w = Open())
		{
			// The window's starting size first, then 1024 by 768.
			foreach (var size in new[] { w.Form.Size, new System.Drawing.Size(1024, 768) })
			{
				w.Form.Size = size;
				w.Key('d');
				ReportManager m = w.Find<ReportManager>();
				var row = Field<FlowLayoutPanel>(m, "p_reportbuttons");
				// The manager's button row holds four buttons, and each must lie wholly inside the
				// row's client area.
				Assert.Equal(4, row.Controls.Count);
				foreach (Control button in row.Controls)
					Assert.True(row.ClientRectangle.Contains(button.Bounds), button.Text + " " + button.Bounds + " outside " + row.ClientRectangle);
				// The manager is closed each time, so the next key d opens it again.
				Press(m, "btn_done");
			}
		}
	}
}
