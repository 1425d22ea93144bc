using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using cliext;
using cliext.impl;

/// <summary>
/// Builds the text views of the packs (activated, inventory status, weekly or monthly activations,
/// discontinued and missed packs) and the activation files active.txt and tactive.txt. The views
/// that TextFormats formats are also written to view.txt.
/// </summary>
internal static class lotto_views
{
	/// <summary>
	/// "date" gives today's short date, the form GetHistory.gettotal compares with; "time" gives
	/// the short time. Anything else gives "".
	/// </summary>
	public static string gettime(string type)
	{
		DateTime now = DateTime.Now;
		if (type.Equals("date"))
			return now.ToShortDateString();
		if (type.Equals("time"))
			return now.ToShortTimeString();
		return "";
	}

	private static void writeview(string text)
	{
		try {
			Processdata.processdata.SetFileLock();
			StreamWriter sw = new StreamWriter(new FileStream(FilePath.Get("view.txt"), FileMode.Create, FileAccess.Write));
			sw.Write(text);
			sw.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
		}
	}

	private static string packline(ticket tic)
	{
		string data = "";
		return "$" + Lotto_Data.getdata(tic.barcode, data, data, 2, 0) + " " + Lotto_Data.getdata(tic.barcode, data, data, 1, 0)
			+ "  " + tic.barcode + "-" + tic.packnumber;
	}

	/// <summary>
	/// The packs activated in the current shift are the packs of start.txt that were not on
	/// display at the last shift report (end2.txt). They are written to active.txt with their
	/// start.txt records, and listed in view.txt and the returned text.
	/// </summary>
	public static string activepacks()
	{
		TicketCollection start = lotto_fuc.retrieve(FilePath.Get("start.txt"));
		TicketCollection end2 = lotto_fuc.retrieve(FilePath.Get("end2.txt"));
		TicketCollection active = new TicketCollection();

		for (int i = 0; i < start._Mysize; i++)
			if (!lotto_fuc.same(end2, start[i].barcode + start[i].packnumber))
				active.insert_n(active._Mysize, 1, start[i]);

		lotto_fuc.storeticket(active, FilePath.Get("active.txt"));

		bool boxes = ConfigValue.Get_BoxSort();
		string text = "Total activated packs: " + active._Mysize + "\n\n";
		if (boxes)
			text = text + "Box   Name                 Pack number       Position\n";
		else
			text = text + "Name                 Pack number       Position\n";
		for (int i = 0; i < active._Mysize; i++) {
			string line = active[i].name + "       " + active[i].barcode + "-" + active[i].packnumber + "       " + active[i].position;
			if (boxes)
				line = BoxClass.getbox(active[i].barcode + active[i].packnumber).ToString().PadRight(6) + line;
			text = text + line + "\n";
		}

		writeview(text);
		((IDisposable)start).Dispose();
		((IDisposable)end2).Dispose();
		((IDisposable)active).Dispose();
		return text;
	}

	/// <summary>
	/// Adds the packs of active.txt that tactive.txt (today's activations) does not hold yet.
	/// </summary>
	public static void tactive()
	{
		TicketCollection today = lotto_fuc.retrieve(FilePath.Get("tactive.txt"));
		TicketCollection active = lotto_fuc.retrieve(FilePath.Get("active.txt"));
		int size = today._Mysize;

		for (int i = 0; i < active._Mysize; i++)
			if (!lotto_fuc.same(today, active[i].barcode + active[i].packnumber))
				today.insert_n(today._Mysize, 1, active[i]);

		if (today._Mysize != size)
			lotto_fuc.storeticket(today, FilePath.Get("tactive.txt"));

		((IDisposable)today).Dispose();
		((IDisposable)active).Dispose();
	}

	/// <summary>
	/// Inventory status: per game and in total, the inventory packs that are active (in start.txt
	/// or end2.txt), inactive and all, the number of active packs and the value left in them. The
	/// text is written to view.txt in the lines TextFormats.showinventory formats, and returned.
	/// </summary>
	public static string viewpack(bool backwards, int startPos)
	{
		TicketCollection invent = lotto_fuc.convert2(lotto_Inventory.getInventory(FilePath.Get("Inventory.txt")));
		TicketCollection start = lotto_fuc.retrieve(FilePath.Get("start.txt"));
		TicketCollection end2 = lotto_fuc.retrieve(FilePath.Get("end2.txt"));
		TicketCollection active = new TicketCollection();

		// Positions of the last shift report first, then packs activated since.
		for (int i = 0; i < end2._Mysize; i++)
			if (lotto_fuc.same(invent, end2[i].barcode + end2[i].packnumber))
				active.insert_n(active._Mysize, 1, end2[i]);
		for (int i = 0; i < start._Mysize; i++)
			if (lotto_fuc.same(invent, start[i].barcode + start[i].packnumber) && !lotto_fuc.same(active, start[i].barcode + start[i].packnumber))
				active.insert_n(active._Mysize, 1, start[i]);

		List<string> games = new List<string>();
		for (int i = 0; i < invent._Mysize; i++)
			if (!games.Contains(invent[i].barcode))
				games.Add(invent[i].barcode);

		string text = "ALL PACKS\n\nActive Inavtive Total\n";
		for (int g = 0; g < games.Count; g++) {
			int all = 0;
			int on = 0;
			for (int i = 0; i < invent._Mysize; i++)
				if (invent[i].barcode.Equals(games[g]))
					all++;
			for (int i = 0; i < active._Mysize; i++)
				if (active[i].barcode.Equals(games[g]))
					on++;
			string data = "";
			string name = ("$" + Lotto_Data.getdata(games[g], data, data, 2, 0) + " " + Lotto_Data.getdata(games[g], data, data, 1, 0)).PadRight(20).Substring(0, 20);
			text = text + name + new string(' ', 21) + on.ToString().PadRight(16) + (all - on).ToString().PadRight(16) + all + "\n";
		}
		text = text + "Total packs remaining     " + active._Mysize.ToString().PadRight(16) + (invent._Mysize - active._Mysize).ToString().PadRight(16) + invent._Mysize + "\n\n";
		text = text + "Total active packs: " + active._Mysize + "\n";
		text = text + "Remaining active packs value: $" + lotto_fuc.getactivetotals(active, backwards, startPos) + "\n";
		text = text + "(Updates after every shift report)\n";

		writeview(text);
		((IDisposable)invent).Dispose();
		((IDisposable)start).Dispose();
		((IDisposable)end2).Dispose();
		((IDisposable)active).Dispose();
		return text;
	}

	/// <summary>
	/// Activations from the given number of days back up to today. Characters 20 to 22 hold the
	/// count (lotto_fuc.getweekactivecount reads them). The text is also kept in weekactive.txt.
	/// </summary>
	public static string view_weekactive(int days)
	{
		DateTime today = DateTime.Now.Date;
		string list = "";
		int count = 0;
		try {
			DataTable dt = TicketTracker.Get_Activations(today.AddDays(-days).ToString("yyyy-MM-dd"), today.ToString("yyyy-MM-dd"));
			for (int i = 0; i < dt.Rows.Count; i++) {
				string data = "";
				string bar = dt.Rows[i][2].ToString();
				list = list + dt.Rows[i][0] + " " + dt.Rows[i][1] + "   $" + Lotto_Data.getdata(bar, data, data, 2, 0) + " "
					+ Lotto_Data.getdata(bar, data, data, 1, 0) + "  " + bar + "-" + dt.Rows[i][3] + "\n";
				count++;
			}
		}
		catch (Exception) { }

		string text = "Total activations:  " + count.ToString().PadRight(3) + "\n\n" + list;

		try {
			Processdata.processdata.SetFileLock();
			StreamWriter sw = new StreamWriter(new FileStream(FilePath.Get("weekactive.txt"), FileMode.Create, FileAccess.Write));
			sw.Write(text);
			sw.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
		}
		return text;
	}

	/// <summary>
	/// One line per pack: price, name and pack; mode 1 adds the position.
	/// </summary>
	public static string Scan_view(TicketList Ticket, int mode)
	{
		string text = "";
		for (int i = 0; i < Ticket._Mysize; i++) {
			text = text + packline(Ticket[i]);
			if (mode == 1)
				text = text + "  pos: " + Ticket[i].position;
			text = text + "\n";
		}
		return text;
	}

	/// <summary>
	/// The packs of the start list (Ticket) that the end scan (Ticket2) does not have, one line
	/// each, with the box number first when boxes is set.
	/// </summary>
	public static string viewmissed(TicketList Ticket, TicketList Ticket2, bool boxes)
	{
		string text = "";
		for (int i = 0; i < Ticket._Mysize; i++) {
			if (lotto_fuc.same(Ticket2, Ticket[i].barcode + Ticket[i].packnumber))
				continue;
			if (boxes)
				text = text + "Box " + BoxClass.getbox(Ticket[i].barcode + Ticket[i].packnumber) + ": ";
			text = text + packline(Ticket[i]) + "\n";
		}
		return text;
	}
}
