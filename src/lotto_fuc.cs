/*
 * Reads, filters and rewrites the line-based ticket files named through FilePath.Get, and computes
 * pack totals, counts and position checks from them. Ticket files hold six-line records written by
 * storeticket (barcode, pack number, position, name and two "-" lines), which retrieve and
 * retrieve2 parse back with a stride of six. Inventory.txt and inactive.txt instead hold two-line
 * barcode and pack pairs. Most helpers load a file into a cliext collection, edit it in memory and
 * write the whole file back, and file access is bracketed by Processdata.processdata.SetFileLock()
 * and a reset of FileLock to 0. Packs are identified by barcode and pack number concatenated, and
 * several methods take that joined key as their barcode or packnumber argument.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

internal class lotto_fuc
{
	/// <summary>
	/// Builds an iterator for the erase calls in this class: it points the iterator at the list
	/// with offset 0 and then moves it by offset.
	/// </summary>
	private static cliext.TicketIterator TicketAt(cliext.impl.TicketList list, int offset)
	{
		cliext.TicketIterator it = new cliext.TicketIterator();
		it._Mycont = list;
		it._Myoffset = 0;
		it.move(offset);
		return it;
	}

	/// <summary>
	/// Prunes Inventory.txt to the packs found in start.txt, rewrites it and refreshes
	/// Temp_inventory.txt as a copy. The start records act as a pool that is used up: each match
	/// erases one start record, so two identical inventory entries need two identical start records
	/// to both survive.
	/// </summary>
	public static void ResetInventory()
	{
		cliext.InventoryPackList Invent = lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"));
		cliext.TicketCollection end = retrieve(FilePath.Get("start.txt"));
		int size = end._Mysize;
		int previous = size;

		// Whether an entry matched is judged by the start list's size: a match erases one record
		// and lowers size, while no match leaves size equal to previous. An unmatched entry is
		// erased and start steps back so the loop revisits the index that now holds the next
		// entry. Example: inventory A, B, C with only A and C in start keeps A, erases B at index
		// 1, reruns index 1 for C and keeps it.
		for (int start = 0; start < Invent._Mysize; ++start) {
			for (int j = 0; j < end._Mysize; j++)
				if (string.Concat(Invent[start].Bar, Invent[start].Packnumber)
					.Equals(string.Concat(end[j].barcode, end[j].packnumber))) {
					end.erase(TicketAt(end, j));
					size = end._Mysize;
					break;
				}

			if (size == previous) {
				cliext.InventoryIterator pos = Invent.begin();
				pos.move(start);
				Invent.erase(pos);
				start--;
			}
			previous = size;
		}

		// FileMode.Create truncates the old content first, so an emptied list leaves an empty
		// Inventory.txt.
		Processdata.processdata.SetFileLock();
		StreamWriter invWR = new StreamWriter(new FileStream(FilePath.Get("Inventory.txt"), FileMode.Create, FileAccess.Write));
		for (int i = 0; i < Invent._Mysize; i++) {
			invWR.WriteLine(Invent[i].Bar);
			invWR.WriteLine(Invent[i].Packnumber);
		}
		invWR.Close();
		Processdata.processdata.FileLock = 0;
		// The copy to Temp_inventory.txt is made only when packs remain and the reread text
		// contains the first pack number, so an empty inventory does not replace the copy.
		if (Invent._Mysize > 0) {
			Processdata.processdata.SetFileLock();
			string newline = System.IO.File.ReadAllText(FilePath.Get("Inventory.txt")).Trim();
			if (newline.Contains(Invent[0].Packnumber))
				System.IO.File.Copy(FilePath.Get("Inventory.txt"), FilePath.Get("Temp_inventory.txt"), true);
			Processdata.processdata.FileLock = 0;
		}

		((IDisposable)Invent).Dispose();
		((IDisposable)end).Dispose();
	}

	/// <summary>
	/// Parses six-line ticket records from filepath into a new collection. Only barcode, pack
	/// number and position come from the file; the name and the two numeric fields come from the
	/// '|'-separated quick data returned for the barcode with selector 31, so records without quick
	/// data are dropped. A failure inside one record skips that record only.
	/// </summary>
	public static cliext.TicketCollection retrieve(string filepath)
	{
		string[] data = null;
		ticket tic = null;
		StreamReader sr = null;
		int value = 0;
		cliext.TicketCollection Ticket = new cliext.TicketCollection();
		string text = null;

		try {
			Processdata.processdata.SetFileLock();
			// OpenOrCreate creates a missing file, so it reads as empty text and gives an empty
			// collection rather than an IOException.
			sr = new StreamReader(new FileStream(filepath, FileMode.OpenOrCreate));
			text = sr.ReadToEnd();
			// Splitting on '\n' alone leaves any '\r' from a CRLF ending on each piece; the Trim
			// calls below remove it.
			data = text.Split('\n');
			sr.Close();
			Processdata.processdata.FileLock = 0;
			int size = data.Length;

			// Fewer than five pieces cannot hold a whole record, so such files give an empty
			// collection.
			if (size > 4) {
				for (int i = 0; i < size; i++) {
					try {
						// A missing or non-numeric position line becomes position 0 instead of
						// dropping the record.
						value = Convert.ToInt32(data[i + 2].Trim());
					}
					catch (Exception) {
						value = 0;
					}
					try {
						text = Lotto_Data.Get_QkData((cliext.impl.LocalTicketDataSource)Lotto_Data.cLocalTicketData, data[i].Trim(), 31);

						if (!text.Equals("not found") && text.Length > 0)
						{
							tic = new ticket(data[i].Trim(), data[i + 1].Trim(), value,
								text.Split('|')[0], Convert.ToInt32(text.Split('|')[1]), Convert.ToDouble(text.Split('|')[2]));

							Ticket.insert_n(Ticket._Mysize, 1, tic);
						}//not found
					}
					catch (Exception) { }
					// The +5 here and the loop's ++ advance six lines per record, matching
					// storeticket. Example: two records split into 13 pieces (12 lines and a
					// trailing empty piece); i goes 0, then 5 (10 < 13 continues), then 6 for the
					// second record, then 11, where 16 >= 13 stops.
					i = i + 5;
					size = data.Length;  //to remove last empty box
					if (i + 5 >= size)
						break;
				}//for
			}//if

			data = null;
			if (sr != null)
				sr.Dispose();

			return Ticket;
		}
		catch (IOException) {
			// The lock is reset here because the exception can come before the reset inside the
			// try block.
			Processdata.processdata.FileLock = 0;
			if (sr != null)
				sr.Dispose();
			// On an IO failure the same name with "_temp.txt" is read instead, e.g.
			// "C:\x\start.txt" becomes "C:\x\start_temp.txt"; when the temp file fails too, the
			// empty collection is returned.
			if (filepath.EndsWith("_temp.txt"))
				return Ticket;
			return retrieve(Path.ChangeExtension(filepath, null) + "_temp.txt");
		}
		catch (Exception) {
			// Any other exception returns whatever was parsed so far, which may be an empty
			// collection.
			Processdata.processdata.FileLock = 0;
			if (sr != null)
				sr.Dispose();

			return Ticket;
		}
	}

	/// <summary>
	/// Like retrieve, but keeps the name stored in the file and sets the value fields to zero. Every
	/// record is kept, so a rewrite from the list loses none; a barcode whose quick-data field does
	/// not convert to an integer is also passed to GetTicData2.
	/// </summary>
	public static cliext.TicketCollection retrieve2(string filepath)
	{
		string data = null;
		string[] split = null;
		ticket tic = null;
		StreamReader sr = null;
		string barcode = null;
		string packnumber = null;
		int position = 0;
		string name = null;
		cliext.TicketCollection Ticket = new cliext.TicketCollection();

		try {
			Processdata.processdata.SetFileLock();
			sr = new StreamReader(new FileStream(filepath, FileMode.OpenOrCreate, FileAccess.Read));
			data = sr.ReadToEnd();
			sr.Close();
			Processdata.processdata.FileLock = 0;
			char[] split1 = new char[1];
			split1[0] = '\n';
			split = data.Split(split1);
			int size = split.Length;
			if (size > 4) {
				for (int i = 0; i < size; i++) {
					// Each record takes barcode, pack number, position and name from its first
					// four lines; the two "-" lines are passed over by the stride below.
					barcode = split[i].Trim();
					packnumber = split[i + 1].Trim();
					// A non-numeric position becomes 0, as in retrieve, so the records after it are
					// still read.
					int.TryParse(split[i + 2].Trim(), out position);
					// A record cut short throws when indexed, and the outer catch returns the
					// records already inserted.
					name = split[i + 3].Trim();

					try {
						// The converted number is discarded; only whether the conversion throws
						// matters here.
						Convert.ToInt32(Lotto_Data.Get_QkData((cliext.impl.LocalTicketDataSource)Lotto_Data.cLocalTicketData, barcode, 2));
					}
					catch (Exception) {
						Lotto_Data.GetTicData2(barcode);
					}
					tic = new ticket(barcode, packnumber, position, name, 0, 0.0);
					Ticket.insert_n(Ticket._Mysize, 1, tic);

					i = i + 5;
					size = split.Length;  //to remove last empty box
					if (i + 5 >= size)
						break;
				}//for
			}//if
			split = null;
			position = 0;

			if (sr != null)
				sr.Dispose();

			return Ticket;
		}
		catch (Exception) {
			// Unlike retrieve, an IOException gets no fallback to a "_temp.txt" file; the partial
			// collection is returned.
			if (sr != null)
				sr.Close();
			Processdata.processdata.FileLock = 0;
			return Ticket;
		}
	}

	/// <summary>
	/// Removes every sold.txt record whose joined barcode and pack number equals packnumber, then
	/// rewrites sold.txt from the rest. retrieve2 is used so stored names survive the rewrite. An
	/// empty sold.txt is left untouched.
	/// </summary>
	public static void Deletesoldticket(string packnumber)
	{
		cliext.TicketCollection Ticket = retrieve2(FilePath.Get("sold.txt"));
		cliext.TicketCollection Ticket1 = new cliext.TicketCollection();

		int size = Ticket._Mysize;
		if (size > 0) {
			for (int i = 0; i < Ticket._Mysize; i++) {
				if (!(Ticket[i].barcode + Ticket[i].packnumber).Equals(packnumber))
					Ticket1.insert_n(Ticket1._Mysize, 1, Ticket[i]);
			}
			storeticket(Ticket1, FilePath.Get("sold.txt"));
		}//if
	}

	/// <summary>
	/// Writes each ticket as six lines to the file named by Shift, replacing its content. The two
	/// "-" lines pad each record to the six-line stride that retrieve, retrieve2,
	/// direct_missed_search and direct_SoldTicket_search read, so changing the line count here
	/// breaks all of them. Exceptions are swallowed after the lock is reset.
	/// </summary>
	public static void storeticket(cliext.impl.TicketList Ticket, string Shift)
	{
		Processdata.processdata.SetFileLock();
		StreamWriter sr = null;
		try {
			int size = Ticket._Mysize;
			sr = new StreamWriter(new FileStream(Shift, FileMode.Create, FileAccess.Write));

			for (int a = 0; a < size; a++)
			{
				sr.WriteLine(Ticket[a].barcode);
				sr.WriteLine(Ticket[a].packnumber);
				sr.WriteLine(Ticket[a].position);
				sr.WriteLine(Ticket[a].name);
				sr.WriteLine("-");
				sr.WriteLine("-");
			}
			sr.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
		}
	}

	/// <summary>
	/// Machine.txt is reread on each call, and a match is decided by same, which uses
	/// ticket.CompareTic.
	/// </summary>
	public static string PackInMachine(bool Machine, string barcode)
	{
		if (Machine == true)
		{
			cliext.TicketCollection Machne = retrieve(FilePath.Get("Machine.txt"));
			if (same(Machne, barcode) == true)
				return " VM"; //free ticket
			else
				return "";
		}
		else
			return "";
	}

	/// <summary>
	/// Linear search with ticket.CompareTic on each element; it stops at the first hit and returns
	/// false for an empty list.
	/// </summary>
	public static bool same(cliext.impl.TicketList s, string packnumbers)
	{
		bool same = false;
		int size = s._Mysize;
		if (size > 0) {
			for (int i = 0; i < s._Mysize; i++)
				if (s[i].CompareTic(packnumbers))
				{
					same = true;
					break;
				}
		}
		return same;
	}

	/// <summary>
	/// Matches on barcode only, ignoring pack number, by collecting every barcode into a list.
	/// ticketid is cast to string, so a non-string argument throws InvalidCastException.
	/// </summary>
	public static bool same2(cliext.impl.TicketList s, object ticketid)
	{
		List<string> list = new List<string>();
		list.Clear();
		int size = s._Mysize;
		if (size > 0)
			for (int i = 0; i < s._Mysize; i++)
				list.Add(s[i].barcode);

		return list.Contains((string)ticketid);
	}

	/// <summary>
	/// Turns inventory entries into tickets with position 0, an empty name and the numeric fields 0
	/// and 0.05. A null input throws when its size is read, and the catch returns the empty list.
	/// </summary>
	public static cliext.TicketCollection convert2(cliext.impl.InventoryEntryList con)
	{
		cliext.TicketCollection ticketList = new cliext.TicketCollection();
		ticket tic = null;

		try {
			int count = con._Mysize;
			if (count != 0) {
				for (int i = 0; i < count; i++)
				{
					tic = new ticket(con[i].Bar, con[i].Packnumber, 0, "", 0, 0.05);
					ticketList.insert_n(ticketList._Mysize, 1, tic);
				}//for
			}//if
			return ticketList;
		}
		catch (Exception) { return ticketList; }
	}

	/// <summary>
	/// Returns the distance, in value units, between position and packvalue / value (integer
	/// division). Example: value 5, packvalue 300 and position 45 give multiple 60 and (45 - 60) *
	/// 5 = -75, returned as 75. A zero value throws DivideByZeroException and yields 0.
	/// </summary>
	public static int sum1(int value, int position, int packvalue)
	{
		int multiple, finalvalue;
		try {
			multiple = packvalue / value;
			finalvalue = (position - multiple) * value;
			if (finalvalue < 0)
				finalvalue = 0 - finalvalue; //change to positive

			return finalvalue;
		}
		catch (DivideByZeroException) {
			finalvalue = 0;
			return 0;
		}
	}

	public static int sum2(int value, int position)
	{
		//sold
		return value * position;
	}

	/// <summary>
	/// Sums an amount for each ticket in print. Without NewPackPos.txt records, forwards uses sum1
	/// on position - StartPosition with getdata selector 10 as packvalue, and backwards uses value
	/// * (1 - StartPosition + position). With records, a ticket that has one adds value times the
	/// gap between its position and the recorded one, and the rest use the same two formulas.
	/// Conversion errors from getdata are not caught here.
	/// </summary>
	public static int getactivetotals(cliext.impl.TicketList print, bool backwards, int StartPosition)
	{
		int lossMoney = 0;

		if (print._Mysize != 0)
		{
			cliext.TicketCollection NewPosition = new cliext.TicketCollection(retrieve(FilePath.Get("NewPackPos.txt")));

			if (NewPosition._Mysize == 0) {
				// Example for backwards: value 2, position 10 and StartPosition 0 add 2 * 11 = 22.
				for (int i = 0; i < print._Mysize; i++) {
					if (backwards == false) //forwards
						lossMoney = sum1(print[i].value, print[i].position - StartPosition, Convert.ToInt32(Lotto_Data.getdata(print[i].barcode, "", "", 10, 0))) + lossMoney; //sum1
					else
						lossMoney = print[i].value * (1 - StartPosition + print[i].position) + lossMoney; //add 1 because pos 0 is not zero 0r 1 whatever start position is is plus won cash value
				}
			}
			else
			{
				for (int i = 0; i < print._Mysize; i++) {
					bool found = false;
					for (int j = 0; j < NewPosition._Mysize; j++)
					{
						if ((NewPosition[j].barcode + NewPosition[j].packnumber).Equals(print[i].barcode + print[i].packnumber))
						{
							// Both branches take the absolute gap. Example: value 5, position 30
							// and recorded position 20 add 50; equal positions add 0.
							if (NewPosition[j].position < print[i].position)
								lossMoney = print[i].value * (print[i].position - NewPosition[j].position) + lossMoney;
							else //greater
								lossMoney = print[i].value * (NewPosition[j].position - print[i].position) + lossMoney;
							found = true;
							break;
						}
					}//new for

					if (!found) {
						if (backwards == true)
							lossMoney = print[i].value * (1 - StartPosition + print[i].position) + lossMoney; //add 1 because pos 0 is not zero 0r 1 whatever start position is is plus won cash value
						else
							lossMoney = sum1(print[i].value, print[i].position - StartPosition, Convert.ToInt32(Lotto_Data.getdata(print[i].barcode, "", "", 10, 0))) + lossMoney; //sum1, max value
					}
				}//for
			}//if

			((IDisposable)NewPosition).Dispose();
		}//if
		return lossMoney;
	}

	/// <summary>
	/// With value true, rebuilds inactive.txt and counts its two-line pairs. Otherwise it returns
	/// the inventory size minus the start.txt record count, which is negative when start holds more
	/// records.
	/// </summary>
	public static int getinactivecount(bool value)
	{
		int count = 0;

		if (value == true)
		{
			// Each storeinactive call rewrites inactive.txt, so the file counted below comes from
			// the end.txt pass: inventory packs found neither in end.txt (plus any batched files)
			// nor in start.txt.
			storeinactive(retrieve(FilePath.Get("start.txt")), "start.txt");
			cliext.TicketCollection test = retrieve(FilePath.Get("end.txt"));
			storeinactive(test, "end.txt");

			Processdata.processdata.SetFileLock();
			StreamReader sr = new StreamReader(new FileStream(FilePath.Get("inactive.txt"), FileMode.OpenOrCreate, FileAccess.Read));
			// Each pass consumes two lines, so an odd trailing line still counts as one pair.
			if (sr.Peek() != -1) {
				do {
					sr.ReadLine();
					sr.ReadLine();
					count++;
				} while (sr.Peek() != -1);
			}
			sr.Close();
			Processdata.processdata.FileLock = 0;

			((IDisposable)test).Dispose();
			return count;
		}
		else
		{
			int start = retrieve(FilePath.Get("start.txt"))._Mysize;
			return lotto_Inventory.getInventoryList(FilePath.Get("Inventory.txt")).Count - start;
		}
	}

	/// <summary>
	/// Writes to inactive.txt the inventory packs found neither in active nor in start.txt. active
	/// must be a TicketList, and in batched mode the records from other systems' files are appended
	/// to it, so the caller's list grows. A FileNotFoundException shows a message box; other
	/// exceptions propagate.
	/// </summary>
	public static void storeinactive(object active, string file)
	{

		try {
			cliext.InventoryPackList Invent = lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"));
			cliext.TicketCollection inactive = new cliext.TicketCollection();
			cliext.TicketCollection start = retrieve(FilePath.Get("start.txt"));

			//batch get files
			if (ConfigValue.Batched()) {
				cliext.TicketCollection list = new cliext.TicketCollection();
				string pass = ""; //must initialize
				try {
					// The tenth character of the machine name is read as this system's digit b,
					// and the files of the other systems from 1 to 4 are gathered; example: digit
					// 2 checks systems 1, 3 and 4. A shorter name or a non-digit there throws, and
					// the catch below skips batching entirely.
					char a = Convert.ToChar(Environment.MachineName[9]);
					int b = Convert.ToInt32(a.ToString());
					for (int c = 1; c < 5; c++)
						if (c != b)
							if (System.IO.File.Exists(Path.Combine(ConfigValue.BatchAddress().Trim(),
								"LT System\\lt_system" + c + "_" + file))) //get all other systems
							{
								// Each path gets a trailing '|', so the split below yields a final
								// empty piece that the length check skips.
								pass = pass + Path.Combine(ConfigValue.BatchAddress().Trim(), "LT System\\lt_system" + c + "_" + file) + "|";
							}

					char[] split = new char[1];
					split[0] = '|';
					string[] etc = pass.Split(split);
					if (pass.Length > 0)
						for (int i = 0; i < etc.Length; i++)
							if (etc[i].Trim().Length > 0 && etc[i].Trim().Length > 0)
							{
								// The scratch list is filled, copied onto the end of active and
								// then emptied for the next file.
								list.assign(retrieve(etc[i].Trim()));
								cliext.random_access_iterator_tag _Iter_cat = new cliext.random_access_iterator_tag();
								((cliext.impl.ITicketRangeCopier)active).insert_range(
									((cliext.impl.TicketList)active).get_bias(((cliext.impl.TicketList)active).end()), TicketAt(list, 0), list.end(), _Iter_cat); //add to active so it will be added from another system
								int count = list._Mysize;
								list.erase_n(0, count);
							}
					etc = null;
				}
				catch (Exception) { }
				((IDisposable)list).Dispose();
			}//batch

			for (int i = 0; i < Invent._Mysize; i++)
			{
				// A pack counts as inactive only when same finds it in neither active nor start.
				if ((same((cliext.impl.TicketList)active, Invent[i].Bar + Invent[i].Packnumber) != true)
					&& (same(start, Invent[i].Bar + Invent[i].Packnumber) != true))	//not in current active
				{
					ticket tic = new ticket(Invent[i].Bar, Invent[i].Packnumber, 0, "", 0, 0.0);
					inactive.insert_n(inactive._Mysize, 1, tic);
				}
			}//for

			try {
				// An IOException that survives StoreInactive's temp-file retry is ignored here.
				StoreInactive(FilePath.Get("inactive.txt"), inactive);
			}
			catch (IOException) { }

			((IDisposable)Invent).Dispose();
			((IDisposable)inactive).Dispose();
			((IDisposable)start).Dispose();
		}//try
		catch (FileNotFoundException) {
			MessageBox.Show("inactive.txt is not found");
		}
	}

	/// <summary>
	/// Writes barcode and pack pairs from last to first and empties the given list. When an IO
	/// error happens, it retries once on the "_temp.txt" name; an IO error there is thrown.
	/// </summary>
	public static void StoreInactive(string File, cliext.impl.TicketList inactive)
	{
		StreamWriter sr = null;

		try {
			Processdata.processdata.SetFileLock();
			sr = new StreamWriter(new FileStream(File, FileMode.Create, FileAccess.Write));
			// Popping from the back writes the pairs in reverse order and leaves the caller's list
			// empty; after an IOException the retry writes only the pairs not yet popped.
			while (inactive._Mysize != 0)
			{
				sr.WriteLine(inactive.back().barcode);
				sr.WriteLine(inactive.back().packnumber);
				inactive.pop_back();
			}
			sr.Close();
			sr.Dispose();
			Processdata.processdata.FileLock = 0;
			if (File.Contains("_temp.txt"))
			{
				try {
					Processdata.processdata.SetFileLock();
					Processdata.processdata.FileLock = 0;
				}
				catch (Exception) { }
			}
		}//try
		catch (IOException) {
			Processdata.processdata.FileLock = 0;
			if (!File.Contains("_temp.txt")) {
				// Path.ChangeExtension with null strips the extension, so "inactive.txt" becomes
				// "inactive_temp.txt"; the Contains check stops a second retry.
				StoreInactive(Path.ChangeExtension(File, null) + "_temp.txt", inactive);
			}
			else//temp exits
				throw;
		}
	}

	/// <summary>
	/// Compares Ticket against end2.txt and returns warning lines, or an empty string when none
	/// were added. A pack present in both with a different position adds a warning and a "Change
	/// Start Position (sys)" stat. An end2 pack missing from Ticket is appended to Ticket when
	/// Ticket4 holds it, and is otherwise reported and logged as missed, so Ticket is changed in
	/// place.
	/// </summary>
	public static string CheckForBadStartingNumbers(cliext.impl.TicketList Ticket, cliext.impl.TicketList Ticket4, string user, bool boxnumbers)
	{
		string warnings = "\nFor following tickets pos changed,deleted or missed\n";
		cliext.TicketCollection end2 = new cliext.TicketCollection(retrieve(FilePath.Get("end2.txt")));

		//Position has been changed
		for (int i = 0; i < Ticket._Mysize; i++)
			for (int j = 0; j < end2._Mysize; j++)
				if ((Ticket[i].barcode + Ticket[i].packnumber).Equals(end2[j].barcode + end2[j].packnumber))
					if (Ticket[i].position != end2[j].position) { //changed position
						string data = "";
						// Each line begins with '$' and the getdata results for selectors 2 and 1,
						// followed by barcode-pack and both positions; a pack listed twice in
						// end2.txt gives two lines.
						warnings = warnings + "$" + Lotto_Data.getdata(Ticket[i].barcode, data, data, 2, 0) + " " + Lotto_Data.getdata(Ticket[i].barcode, data, data, 1, 0) + " " + Ticket[i].barcode + "-" + Ticket[i].packnumber + " from  position " + end2[j].position + " to " + Ticket[i].position + "\n";

						// With boxnumbers the box comes from BoxClass.getbox on the joined key;
						// otherwise box 0 is logged.
						if (boxnumbers == true) {
							savestats(Ticket[i].barcode, Ticket[i].packnumber, user,
								"Change Start Position (sys)" + end2[j].position + " to " + Ticket[i].position, Ticket[i].position.ToString(), BoxClass.getbox(Ticket[i].barcode + Ticket[i].packnumber));
						}
						else {
							savestats(Ticket[i].barcode, Ticket[i].packnumber, user,
								"Change Start Position (sys)" + end2[j].position + " to " + Ticket[i].position, Ticket[i].position.ToString(), 0);
						}
					}//change position

		//missed or added pack
		for (int j = 0; j < end2._Mysize; j++) {
			if (same(Ticket, end2[j].barcode + end2[j].packnumber))
				continue;
			if (same(Ticket4, end2[j].barcode + end2[j].packnumber) == true)
				Ticket.insert_n(Ticket._Mysize, 1, end2[j]);	//missed or extra pack
			else {
				string data = "";
				warnings = warnings + "$" + Lotto_Data.getdata(end2[j].barcode, data, data, 2, 0) + " " + Lotto_Data.getdata(end2[j].barcode, data, data, 1, 0) + "-" + end2[j].packnumber + " missed at position: " + end2[j].position + "\n";

				if (boxnumbers == true) {
					savestats(end2[j].barcode, end2[j].packnumber, user, "Missed at " + end2[j].position, end2[j].position.ToString(), BoxClass.getbox(end2[j].barcode + end2[j].packnumber));
				}
				else {
					savestats(end2[j].barcode, end2[j].packnumber, user, "Missed at " + end2[j].position, end2[j].position.ToString(), 0);
				}
			}//missed
		}

		//Nothing wrong - move on
		if (warnings.Equals("\nFor following tickets pos changed,deleted or missed\n"))
			warnings = "";

		((IDisposable)end2).Dispose();

		return warnings;
	}

	/// <summary>
	/// Seeds first.txt from start.txt when first.txt has no records, including when it was missing,
	/// because retrieve creates it empty.
	/// </summary>
	public static void storeshifts()
	{
		int size = 0;
		try {
			size = retrieve(FilePath.Get("first.txt"))._Mysize;
		}
		catch (NullReferenceException) { size = 0; }
		if (size == 0) { //first file was deleted
			storeticket(retrieve(FilePath.Get("start.txt")), FilePath.Get("first.txt"));
		}
	}

	/// <summary>
	/// Returns the index of the first element whose joined key equals packnumber, or 0 when there
	/// is none or the list is empty. A miss therefore looks like a match at index 0, and callers
	/// that index with the result read element 0.
	/// </summary>
	public static int getindex(cliext.impl.TicketList Ticket, string packnumber)
	{
		int count = 0;
		if (Ticket._Mysize > 0) {
			for (int i = 0; i < Ticket._Mysize; i++)
				if ((Ticket[i].barcode + Ticket[i].packnumber).Equals(packnumber))
				{
					count = i;
					break;
				}
		}
		return count;
	}

	/// <summary>
	/// Copies barcode and pack number into PackItems; any exception, such as a null list, returns
	/// null instead of a list.
	/// </summary>
	public static cliext.InventoryPackList convert(cliext.impl.TicketList con)
	{
		try {
			cliext.InventoryPackList pack1 = new cliext.InventoryPackList();
			int count = con._Mysize;
			if (count != 0) {
				for (int a = 0; a < count; a++)
				{
					pack1.push_back(new PackItem(con[a].barcode, con[a].packnumber));
				}
			}
			return pack1;
		}
		catch (Exception) {
			return null; //in use by somebody else
		}
	}

	/// <summary>
	/// active.txt is cleared before lotto_views.activepacks() runs, so the count covers only the
	/// records in active.txt after that call.
	/// </summary>
	public static int getactivatedcount()
	{
		FileManager.ClearFile(FilePath.Get("active.txt"));
		lotto_views.activepacks();
		cliext.TicketCollection Ticket = new cliext.TicketCollection(retrieve(FilePath.Get("active.txt")));
		int count = 0;
		int size = Ticket._Mysize;
		count = (size > 0) ? size : count;
		((IDisposable)Ticket).Dispose();
		return count;
	}

	/// <summary>
	/// Logs a stat into the tracker table named by the joined key, with today's date taken as the
	/// yyyy-MM-dd part of the "s" format plus the short time. A blank pos logs position 0. Stats
	/// containing "Activated", "Pack Removed" or "Enter Inventory" are also saved through the
	/// overload without a table name. Any exception, such as a non-numeric pos, triggers one more
	/// save with position 0, so a failure after a first save leaves two entries; an exception
	/// inside the catch propagates.
	/// </summary>
	public static void savestats(string packid, string packnumber, string user, string stats, string pos, int box)
	{
		try {
			TicketTracker.CreateTable(packid + packnumber);
			if (pos.Trim().Length != 0) {
				DateTime finish = DateTime.Now;
				DateTime end = DateTime.Now;
				TicketTracker.SaveStatic(packid, packnumber, user, end.ToString("s").Substring(0, 10),
					finish.ToShortTimeString(), Convert.ToInt32(pos), box, stats, packid + packnumber);
				if (stats.Contains("Activated") || stats.Contains("Pack Removed") || stats.Contains("Enter Inventory")) {
					DateTime finish1 = DateTime.Now;
					DateTime end1 = DateTime.Now;
					TicketTracker.SaveStatic(packid, packnumber, user, end1.ToString("s").Substring(0, 10),
						finish1.ToShortTimeString(), Convert.ToInt32(pos), box, stats);
				}
			}
			else {
				DateTime finish = DateTime.Now;
				DateTime end = DateTime.Now;
				TicketTracker.SaveStatic(packid, packnumber, user, end.ToString("s").Substring(0, 10),
					finish.ToShortTimeString(), 0, box, stats, packid + packnumber);

				if (stats.Contains("Activated") || stats.Contains("Pack Removed") || stats.Contains("Enter Inventory")) {
					DateTime finish1 = DateTime.Now;
					DateTime end1 = DateTime.Now;

					TicketTracker.SaveStatic(packid, packnumber, user, end1.ToString("s").Substring(0, 10),
						finish1.ToShortTimeString(), 0, box, stats);
				}
			}
		}
		catch (Exception) {
			DateTime finish = DateTime.Now;
			DateTime end = DateTime.Now;
			TicketTracker.SaveStatic(packid, packnumber, user, end.ToString("s").Substring(0, 10),
				finish.ToShortTimeString(), 0, box, stats, packid + packnumber);
		}
	}

	/// <summary>
	/// Returns the first element whose joined key equals barcode, or null. The passed list is
	/// disposed before returning, even on a miss.
	/// </summary>
	public static ticket GetTicket(string barcode, object Ticket)
	{
		ticket end1 = null;
		int count = ((cliext.impl.TicketList)Ticket)._Mysize;

		if (count > 0) {
			for (int a = 0; a < count; a++)
				if ((((cliext.impl.TicketList)Ticket)[a].barcode +
					((cliext.impl.TicketList)Ticket)[a].packnumber).Equals(barcode))
				{
					end1 = ((cliext.impl.TicketList)Ticket)[a];
					break;
				}
		}

		((IDisposable)Ticket).Dispose();
		return end1;
	}

	/// <summary>
	/// Scans end2.txt for a barcode line followed by the pack line and returns the next line as the
	/// position. A non-matching barcode line consumes only one line, so the scan moves line by
	/// line. "none" means no match or a read error, and null comes back when the file ends right
	/// after the pack line.
	/// </summary>
	public static string Get_DirectPosValue(string bar, string pack)
	{
		Processdata.processdata.SetFileLock();
		StreamReader read = null;
		string pos = "none";
		try {
			read = new StreamReader(new FileStream(FilePath.Get("end2.txt"), FileMode.Open, FileAccess.Read));
			while (read.Peek() != -1) {
				if (read.ReadLine().Equals(bar) && read.ReadLine().Equals(pack)) {
					pos = read.ReadLine();
					break;
				}
			}
			read.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
		}
		return pos;
	}

	/// <summary>
	/// Runs the same scan as Get_DirectPosValue on filename and returns true only when the pack is
	/// found and its stored position line differs from pos. A missing pack, an equal position or a
	/// read error gives false.
	/// </summary>
	public static bool Get_DirectPos(string bar, string pack, string pos, string filename)
	{
		Processdata.processdata.SetFileLock();
		StreamReader read = null;
		bool active = false;
		try {
			read = new StreamReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
			while (read.Peek() != -1) {
				if (read.ReadLine().Equals(bar) && read.ReadLine().Equals(pack)) {
					if (!(read.ReadLine().Equals(pos)))
						active = true;
					break;
				}
			}
			read.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
		}
		return active;
	}

	/// <summary>
	/// Appends to Tic2 every Tic1 pack it lacks, but only when Tic2 already has entries. It returns
	/// Tic1 cast to TicketCollection, not Tic2, and the cast throws for another list type.
	/// </summary>
	public static cliext.TicketCollection AddTicket(cliext.impl.TicketList Tic1, cliext.impl.TicketList Tic2)
	{
		if (Tic2._Mysize > 0)
			for (int i = 0; i < Tic1._Mysize; i++) {
				if (same(Tic2, Tic1[i].barcode + Tic1[i].packnumber))
					continue;
				else
					Tic2.insert_n(Tic2._Mysize, 1, Tic1[i]);
			}

		return (cliext.TicketCollection)Tic1;
	}

	/// <summary>
	/// Reads dataset1.txt as key and class line pairs, as written by activation_history_data, and
	/// collects the Tic1 packs whose key is followed by the class equal to type. Each collected
	/// ticket's name is replaced by the activation date from xmlmissing, which also changes the
	/// caller's Tic1 entry. The result is sorted with Sorting.quickSort3_2 when it holds two or
	/// more, including after a read error.
	/// </summary>
	public static cliext.TicketCollection get_activation_date(cliext.impl.TicketList Tic1, int type)
	{
		ticket tic1 = null;
		Processdata.processdata.SetFileLock();
		StreamReader read = null;
		cliext.TicketCollection Ticket = new cliext.TicketCollection();
		string split = "";
		try {
			read = new StreamReader(new FileStream(FilePath.Get("dataset1.txt"), FileMode.OpenOrCreate, FileAccess.Read));
			while (read.Peek() != -1) {
				split = read.ReadLine();
				// An empty key line is skipped without reading a class line; the trailing empty
				// line that activation_history_data leaves is passed over this way.
				if (split.Length > 0) {
					if (read.ReadLine().Trim().Equals(type.ToString()))
						for (int i = 0; i < Tic1._Mysize; i++) {
							if (split.Equals(Tic1[i].barcode + Tic1[i].packnumber)) {
								Tic1[i].name = xmlmissing.get_activation_date(Tic1[i].barcode, Tic1[i].packnumber, "Activated");
								tic1 = Tic1[i];
								Ticket.insert_n(Ticket._Mysize, 1, tic1);
							}
						}
				}//data
			}//loop
			read.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
		}

		if (Ticket._Mysize > 1)
			Sorting.quickSort3_2(Ticket, 0, Ticket._Mysize - 1);
		return Ticket;
	}

	/// <summary>
	/// Returns the class number stored on the line after the one equal to barcode in dataset1.txt,
	/// where barcode is the joined key. It returns 0 when the key is absent or the file is
	/// unreadable or non-numeric.
	/// </summary>
	public static int direct_ahd(string barcode)
	{
		StreamReader read = null;
		int value = 0;

		try {
			Processdata.processdata.SetFileLock();

			read = new StreamReader(new FileStream(FilePath.Get("dataset1.txt"), FileMode.OpenOrCreate, FileAccess.Read));
			while (read.Peek() != -1) {
				if (read.ReadLine().Equals(barcode)) {
					value = Convert.ToInt32(read.ReadLine());
					break;
				}
			}
			read.Close();
			Processdata.processdata.FileLock = 0;
			return value;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
			return value;
		}
	}//end function

	/// <summary>
	/// Classifies each ticket with get_old_activation against dates counted back from today,
	/// testing color3 first, then color2, then color1, and rewrites dataset1.txt as key and class
	/// lines (3, 2 or 1). The colors are negated into day offsets, so a color3 of 30 checks against
	/// today minus 30 days. Packs that pass no test are left out, and when none pass the file is
	/// not rewritten and keeps its earlier classes.
	/// </summary>
	public static void activation_history_data(cliext.impl.TicketList Ticket, int color1, int color2, int color3)
	{
		StreamWriter writer = null;
		string value = "";

		color1 = -color1;
		color2 = -color2;
		color3 = -color3;

		for (int i = 0; i < Ticket._Mysize; i++) {
			if (xmlmissing.get_old_activation(Ticket[i].barcode, Ticket[i].packnumber, "Activated", DateTime.Now.Date.AddDays(color3)) == true)
				value = value + (Ticket[i].barcode + Ticket[i].packnumber) + "\n3\n";
			else
				if (xmlmissing.get_old_activation(Ticket[i].barcode, Ticket[i].packnumber, "Activated", DateTime.Now.Date.AddDays(color2)) == true)
				value = value + (Ticket[i].barcode + Ticket[i].packnumber) + "\n2\n";
			else
				if (xmlmissing.get_old_activation(Ticket[i].barcode, Ticket[i].packnumber, "Activated", DateTime.Now.Date.AddDays(color1)) == true)
				value = value + (Ticket[i].barcode + Ticket[i].packnumber) + "\n1\n";
		}//for

		if (value.Length > 0) {
			try {
				Processdata.processdata.SetFileLock();
				writer = new StreamWriter(new FileStream(FilePath.Get("dataset1.txt"), FileMode.Create, FileAccess.Write));
				writer.WriteLine(value);
				writer.Close();
				Processdata.processdata.FileLock = 0;
			}
			catch (Exception) {
				Processdata.processdata.FileLock = 0;
			}
		}
	}

	/// <summary>
	/// Removes the packs whose quick-data value for selector 2 is "0", both from Inventory.txt
	/// through RemovePack and from Tic1. The post-decrement passes the current index to TicketAt
	/// and then steps back, so the loop's ++ revisits the index that now holds the next ticket.
	/// Returns Tic1 cast to TicketCollection.
	/// </summary>
	public static cliext.TicketCollection deletebadtickets(cliext.impl.TicketList Tic1)
	{
		for (int i = 0; i < Tic1._Mysize; i++) {
			if (Lotto_Data.Get_QkData((cliext.impl.LocalTicketDataSource)Lotto_Data.cLocalTicketData, Tic1[i].barcode, 2).Equals("0"))
			{
				RemovePack(Tic1[i].barcode, Tic1[i].packnumber);
				Tic1.erase(TicketAt(Tic1, i--));
			}
		}

		return (cliext.TicketCollection)Tic1;
	}

	/// <summary>
	/// Returns true when the pack has at most two "Enter EndShift" stats, or when its stored
	/// positions never step the wrong way: forwards fails on any drop and backwards on any rise.
	/// The last ':' piece is overwritten by the one before it, so that pair compares equal.
	/// Example: "10:8:6:" becomes 10, 8, 6, 6; forwards counts 10 &gt; 8 and returns false, while
	/// backwards returns true. Non-numeric pieces throw to the caller.
	/// </summary>
	public static bool Check_backward_order(string bar, string pack, bool backwards)
	{
		if (xmlmissing.get_stats_Count(bar, pack, "Enter EndShift") <= 2)
			return true;

		char[] split1 = new char[1];
		split1[0] = ':';

		string[] positionCount = xmlmissing.get_stat_pos(bar, pack, "Enter EndShift").Split(split1);
		int i = positionCount.Length;
		positionCount[i - 1] = positionCount[i - 2];

		int count = 0;
		for (int ix = 1; ix < positionCount.Length; ix++)
			if (backwards == true) {
				if (Convert.ToInt32(positionCount[ix - 1]) < Convert.ToInt32(positionCount[ix]))
					count++;
			}
			else {
				if (Convert.ToInt32(positionCount[ix - 1]) > Convert.ToInt32(positionCount[ix]))
					count++;
			}

		if (count >= 1)
			return false;

		return true;
	}

	/// <summary>
	/// Removes from Ticket2 every entry whose barcode and pack number both equal those of some
	/// Ticket entry, and returns Ticket2 cast to TicketCollection. The i-- after each erase keeps
	/// the next element from being skipped.
	/// </summary>
	public static cliext.TicketCollection get_uncommon_packs(cliext.impl.TicketList Ticket, cliext.impl.TicketList Ticket2)
	{
		int size = Ticket._Mysize;
		if (size > 0)
			for (int j = 0; j < Ticket._Mysize; j++)
				for (int i = 0; i < Ticket2._Mysize; i++) {
					if (Ticket[j].barcode.Equals(Ticket2[i].barcode) && Ticket[j].packnumber.Equals(Ticket2[i].packnumber))
						Ticket2.erase(TicketAt(Ticket2, i--));
				}

		return (cliext.TicketCollection)Ticket2;
	}

	/// <summary>
	/// Removes from Ticket the packs that same finds in Ticket2 and rewrites savelist from what
	/// remains; nothing is written when Ticket starts empty.
	/// </summary>
	public static void remove_common_packs(cliext.impl.TicketList Ticket, cliext.impl.TicketList Ticket2, string savelist)
	{
		int size = Ticket._Mysize;
		if (size > 0) {
			for (int i = 0; i < Ticket._Mysize; i++) {
				if (same(Ticket2, Ticket[i].barcode + Ticket[i].packnumber) == true)
					Ticket.erase(TicketAt(Ticket, i--));
			}

			//write to file
			storeticket(Ticket, savelist); //Update *daytotal.txt
		}
	}

	/// <summary>
	/// Returns a position, or -10 for none. For a pack without a NewPackPos.txt record, it returns
	/// the first matching Ticket entry that moved past track.position in the counting direction,
	/// unless active.txt lists the pack; example: forwards with track at 20 and Ticket at 25
	/// returns 25. For a pack with a record, it returns -10 and rewrites NewPackPos.txt.
	/// </summary>
	public static int ticketpositiondiffer(int position, cliext.impl.TicketList Ticket, ticket trak, bool backwards, bool boxnumber)
	{
		int value = -10;
		ticket track = trak;

		if (!same(retrieve(FilePath.Get("NewPackPos.txt")), track.barcode + track.packnumber)) {
			lotto_views.activepacks();
			if (Ticket._Mysize > 0)
				for (int i = 0; i < Ticket._Mysize; i++)
					if ((Ticket[i].barcode + Ticket[i].packnumber).Equals(track.barcode + track.packnumber))
					{
						if (((Ticket[i].position > track.position) && backwards == false) ||
							((Ticket[i].position < track.position) && backwards == true))
						{
							if (!same(retrieve(FilePath.Get("active.txt")), Ticket[i].barcode + Ticket[i].packnumber))
								value = Ticket[i].position;
							else
								value = -10;
							break;
						}
					}//if same
		}
		else
		{
			// When the pack moved the other way and already has a "Backward position fixed" stat,
			// "undo backward fix" is logged and its record is dropped before the rewrite. getindex
			// gives 0 for a pack absent from Ticket, so that comparison then uses Ticket's first
			// element.
			cliext.TicketCollection Ticket4 = new cliext.TicketCollection(retrieve(FilePath.Get("NewPackPos.txt")));
			//CHECK FOR FIXED PACK

			if (((Ticket[getindex(Ticket, track.barcode + track.packnumber)].position < track.position)
					&& (xmlmissing.get_stats_Count(track.barcode, track.packnumber, "Backward position fixed") > 0) && backwards == false)
				||
				((Ticket[getindex(Ticket, track.barcode + track.packnumber)].position > track.position)
					&& (xmlmissing.get_stats_Count(track.barcode, track.packnumber, "Backward position fixed") > 0) && backwards == true))
			{
				if (boxnumber == true) {
					savestats(track.barcode, track.packnumber, "system", "undo backward fix", track.position.ToString(), BoxClass.getbox(track.barcode + track.packnumber));
				}
				else {
					savestats(track.barcode, track.packnumber, "system", "undo backward fix", track.position.ToString(), 0);
				}
				Ticket4.erase(TicketAt(Ticket4, getindex(Ticket4, track.barcode + track.packnumber)));
			}//undo

			//store pack
			storeticket(Ticket4, FilePath.Get("NewPackPos.txt"));
			((IDisposable)Ticket4).Dispose();
		}

		return value;
	}

	/// <summary>
	/// Scans missed.txt in six-line records: a barcode miss skips five more lines and a pack miss
	/// four, which keeps the reader on record boundaries. Returns true on a match, and false when
	/// the pack is absent or on any read error.
	/// </summary>
	public static bool direct_missed_search(string bar, string packnumber)
	{
		StreamReader read = null;
		bool truly = false;

		try {
			Processdata.processdata.SetFileLock();
			read = new StreamReader(new FileStream(FilePath.Get("missed.txt"), FileMode.OpenOrCreate, FileAccess.Read));
			while (read.Peek() != -1) {
				if (read.ReadLine().Equals(bar))
				{
					if (read.ReadLine().Equals(packnumber)) {
						truly = true;
						break;
					}
					else {
						read.ReadLine(); read.ReadLine(); read.ReadLine(); read.ReadLine();
					}
				}
				else {
					read.ReadLine(); read.ReadLine(); read.ReadLine(); read.ReadLine(); read.ReadLine();
				}
			}//while
			read.Close();
			Processdata.processdata.FileLock = 0;
			return truly;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
			return false;
		}
	}

	/// <summary>
	/// Runs the same six-line scan as direct_missed_search, on sold.txt.
	/// </summary>
	public static bool direct_SoldTicket_search(string bar, string packnumber)
	{
		StreamReader read = null;
		bool truly = false;

		try {
			Processdata.processdata.SetFileLock();
			read = new StreamReader(new FileStream(FilePath.Get("sold.txt"), FileMode.OpenOrCreate, FileAccess.Read));
			while (read.Peek() != -1) {
				if (read.ReadLine().Equals(bar))
				{
					if (read.ReadLine().Equals(packnumber)) {
						truly = true;
						break;
					}
					else {
						read.ReadLine(); read.ReadLine(); read.ReadLine(); read.ReadLine();
					}
				}
				else {
					read.ReadLine(); read.ReadLine(); read.ReadLine(); read.ReadLine(); read.ReadLine();
				}
			}//while
			read.Close();
			Processdata.processdata.FileLock = 0;
			return truly;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
			return false;
		}
	}

	/// <summary>
	/// Acts only when Ticket4 contains barcode, which is the joined key. It removes that pack from
	/// missed.txt and end2.txt and appends Tic to sold.txt. It then removes the pack from first.txt
	/// unless tactive.txt still lists it. Ticket4 serves as scratch space, so the caller's contents
	/// are replaced and the list is empty on return.
	/// </summary>
	public static void undoshiftpack(cliext.impl.TicketList Ticket4, string barcode, ticket Tic)
	{
		if (same(Ticket4, barcode) == true) { //still active or returned
			//delete from missed pack
			removeticket(barcode, FilePath.Get("missed.txt"));
			removeticket(barcode, FilePath.Get("end2.txt"));

			//reinsert back into sold
			Ticket4.erase_n(0, Ticket4._Mysize);
			// retrieve2 keeps every sold record and its stored name, so rewriting sold.txt drops
			// nothing.
			Ticket4.assign(retrieve2(FilePath.Get("sold.txt")));//get sold
			Ticket4.insert_n(Ticket4._Mysize, 1, Tic);//add new
			storeticket(Ticket4, FilePath.Get("sold.txt")); //Update *sold.txt

			Ticket4.erase_n(0, Ticket4._Mysize);
			Ticket4.assign(retrieve(FilePath.Get("tactive.txt")));//if activated, but still active

			if (same(Ticket4, barcode) == false)
				removeticket(barcode, FilePath.Get("first.txt"));//undo new start positions file/activated shifts
		}
		Ticket4.erase_n(0, Ticket4._Mysize); //clear
	}

	/// <summary>
	/// Erases the first record whose joined key equals barcode and rewrites filename. The rewrite
	/// writes out what retrieve parsed, so records retrieve skipped are lost and names come from
	/// quick data. The file is rewritten even without a match, but not when it parsed empty.
	/// </summary>
	public static void removeticket(string barcode, string filename)
	{
		cliext.TicketCollection Ticket = new cliext.TicketCollection(retrieve(filename));

		if (Ticket._Mysize > 0) {
			for (int count = 0; count < Ticket._Mysize; count++) {
				if ((Ticket[count].barcode + Ticket[count].packnumber).Equals(barcode)) {
					Ticket.erase(TicketAt(Ticket, count), TicketAt(Ticket, count + 1));
					break;
				}
			}//loop
			storeticket(Ticket, filename);
		}
		((IDisposable)Ticket).Dispose();
	}

	/// <summary>
	/// A position is valid when StartPosition &lt;= pos and pos + 1 &lt;= (getdata selector 10 /
	/// selector 2) + StartPosition. Example: values 300 and 5 allow 0 to 59 with StartPosition 0,
	/// and 1 to 60 with StartPosition 1. Conversion errors give false.
	/// </summary>
	public static bool iscorrectpos(string bar, int pos, int StartPosition)
	{
		try {
			string data = "";
			double end = Convert.ToDouble(Lotto_Data.getdata(bar, data, data, 10, 0)) / Convert.ToDouble(Lotto_Data.getdata(bar, data, data, 2, 0)) + StartPosition;
			if (pos + 1 <= end && pos >= StartPosition)
			{
				return true;
			}

			return false;
		}
		catch (Exception) { return false; }
	}

	/// <summary>
	/// Stores a corrected closing position in NewPackPos.txt when iscorrectpos accepts pos, after
	/// clearing Ticket4 and reloading it from that file. The stored value is pos + 1 forwards and
	/// pos - 1 backwards, reversed when bfix is set; example: pos "12" forwards without bfix stores
	/// 13. A new pack appends trak itself with its position set, and a known pack has its record
	/// updated. Ticket4 is emptied after a store but keeps the file's records when pos is rejected;
	/// errors are swallowed.
	/// </summary>
	public static void NewPackPos(cliext.impl.TicketList Ticket4, string pos, object name, ticket trak, string bar, string pack, bool backwards, int StartPosition, bool bfix)
	{
		//Forwards
		try {

			int size = Ticket4._Mysize;
			Ticket4.erase_n(0, size);
			Ticket4.assign(retrieve(FilePath.Get("NewPackPos.txt")));
			if (same(Ticket4, bar + pack) == false) { //new pos
				try {
					if (iscorrectpos(bar, Convert.ToInt32(pos), StartPosition) == true) {
						if (backwards == false) //forward normal
						{
							if (!bfix)
								trak.position = Convert.ToInt32(pos) + 1;
							else
								trak.position = Convert.ToInt32(pos) - 1;
						}
						else
						{
							if (!bfix)
								trak.position = Convert.ToInt32(pos) - 1; //backwards normal
							else
								trak.position = Convert.ToInt32(pos) + 1;
						}

						int count = Ticket4._Mysize;
						Ticket4.insert_n(count, 1, trak);

						//store pack
						storeticket(Ticket4, FilePath.Get("NewPackPos.txt"));
						size = Ticket4._Mysize;
						Ticket4.erase_n(0, size);
					}//good position
				}
				catch (Exception) {
					return;
				}
			}
			else { //new pos revised
				try {
					if (iscorrectpos(bar, Convert.ToInt32(pos), StartPosition) == true) {
						if (backwards == false) { //forward normal
							if (!bfix)
								Ticket4[getindex(Ticket4, bar + pack)].position = Convert.ToInt32(pos) + 1;
							else
								Ticket4[getindex(Ticket4, bar + pack)].position = Convert.ToInt32(pos) - 1;
						}
						else
						{
							if (!bfix)
								Ticket4[getindex(Ticket4, bar + pack)].position = Convert.ToInt32(pos) - 1; //backwards normal
							else
								Ticket4[getindex(Ticket4, bar + pack)].position = Convert.ToInt32(pos) + 1;
						}
						//store pack
						storeticket(Ticket4, FilePath.Get("NewPackPos.txt"));
						size = Ticket4._Mysize;
						Ticket4.erase_n(0, size);
					}
				}
				catch (Exception) {
				}
			}//known to be new pos
		}
		catch (Exception) { }
	}

	/// <summary>
	/// Takes the same steps as NewPackPos but returns a message. The confirmation quotes pos as
	/// entered, not the adjusted value. A rejected pos gives the retry text, a conversion failure
	/// adds " (Crash)", and an error before these checks returns "Error".
	/// </summary>
	public static string NewPackPosRtn(cliext.impl.TicketList Ticket4, string pos, string name, ticket trak, string bar, string pack, bool backwards, int StartPosition, bool bfix)
	{
		//Forwards
		try {
			string ret = "";
			int size = Ticket4._Mysize;
			Ticket4.erase_n(0, size);
			Ticket4.assign(retrieve(FilePath.Get("NewPackPos.txt")));
			if (same(Ticket4, bar + pack) == false) { //new pos
				try {
					if (iscorrectpos(bar, Convert.ToInt32(pos), StartPosition) == true) {
						if (backwards == false) //forward normal
						{
							if (!bfix)
								trak.position = Convert.ToInt32(pos) + 1;
							else
								trak.position = Convert.ToInt32(pos) - 1;
						}
						else
						{
							if (!bfix)
								trak.position = Convert.ToInt32(pos) - 1; //backwards normal
							else
								trak.position = Convert.ToInt32(pos) + 1;
						}

						int count = Ticket4._Mysize;
						Ticket4.insert_n(count, 1, trak);

						//store pack
						storeticket(Ticket4, FilePath.Get("NewPackPos.txt"));
						size = Ticket4._Mysize;
						Ticket4.erase_n(0, size);
						ret = "New closing position set for " + name +
							" pack#: " + pack + " at pos: " + pos;
					}//good position
					else
					{
						return ret = "Wrong Ticket Position! Try Again with correct position number";
					}//bad pos

					return ret;
				}//try
				catch (Exception) {
					return ret = "Wrong Ticket Position! Try Again with correct position number (Crash)";
				}
			}
			else { //new pos revised
				ret = "";
				try {
					if (iscorrectpos(bar, Convert.ToInt32(pos), StartPosition) == true) {
						if (backwards == false) { //forward normal
							if (!bfix)
								Ticket4[getindex(Ticket4, bar + pack)].position = Convert.ToInt32(pos) + 1;
							else
								Ticket4[getindex(Ticket4, bar + pack)].position = Convert.ToInt32(pos) - 1;
						}
						else
						{
							if (!bfix)
								Ticket4[getindex(Ticket4, bar + pack)].position = Convert.ToInt32(pos) - 1; //backwards normal
							else
								Ticket4[getindex(Ticket4, bar + pack)].position = Convert.ToInt32(pos) + 1;
						}
						//store pack
						storeticket(Ticket4, FilePath.Get("NewPackPos.txt"));
						size = Ticket4._Mysize;
						Ticket4.erase_n(0, size);

						ret = "New closing position set for " + name +
							" pack#: " + pack + " at pos: " + pos;
					}
					else
					{
						return ret = "Wrong Ticket Position! Try Again with correct position number";
					}
				}
				catch (Exception)
				{
					return ret = "Wrong Ticket Position! Try Again with correct position number (Crash)";
				}
				return ret;
			}//known to be new pos
		}
		catch (Exception) { return "Error"; }
	}

	/// <summary>
	/// Drops NewPackPos entries whose pack same cannot find in Invent, then rewrites
	/// NewPackPos.txt, or clears it when none remain. The one-element range erase followed by i--
	/// keeps the next entry from being skipped.
	/// </summary>
	public static void manageNewPackPos(cliext.impl.TicketList Ticket5, cliext.impl.TicketList Invent)
	{
		try {
			if (Ticket5._Mysize > 0) {
				for (int i = 0; i < Ticket5._Mysize; i++)
				{
					if (!same(Invent, Ticket5[i].barcode + Ticket5[i].packnumber))
					{
						Ticket5.erase(TicketAt(Ticket5, i), TicketAt(Ticket5, i + 1));
						i--; //exception of packs fixed
					}
				}
			}//if

			if (Ticket5._Mysize > 0)
				storeticket(Ticket5, FilePath.Get("NewPackPos.txt")); //different location
			else
				FileManager.ClearFile(FilePath.Get("NewPackPos.txt")); //different location
		}
		catch (Exception) { }
	}

	/// <summary>
	/// Deletes the first inventory pack whose joined key equals bar + pack and rewrites
	/// Inventory.txt as two-line pairs. Temp_inventory.txt is refreshed under the same condition as
	/// in ResetInventory, and a write error shows its message in a message box.
	/// </summary>
	public static void RemovePack(string bar, string pack)
	{
		StreamWriter sr = null;
		Exception er = null;

		//inventory edit
		cliext.InventoryPackList read = lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"));
		// A failed read (null) leaves Inventory.txt as it is instead of rewriting it empty.
		if (read == null)
			return;
		cliext.TicketCollection Inventory = new cliext.TicketCollection(lotto_fuc.convert2(read));
		string compare = null;
		string packarcode = bar + pack;
		try {
			for (int i = 0; i < Inventory._Mysize; i++) {
				compare = Inventory[i].barcode + Inventory[i].packnumber;
				if (compare.Equals(packarcode)) {
					Inventory.erase(TicketAt(Inventory, i));
					break;
				}
			}
		}
		catch (Exception) { }

		try {
			Processdata.processdata.SetFileLock();
			sr = new StreamWriter(new FileStream(FilePath.Get("Inventory.txt"), FileMode.Create, FileAccess.Write));
			for (int a = 0; a < Inventory._Mysize; a++)
			{
				sr.WriteLine(Inventory[a].barcode);
				sr.WriteLine(Inventory[a].packnumber);
			}
			sr.Close();
			Processdata.processdata.FileLock = 0;
			int size = Inventory._Mysize;
			if (size > 0) {
				Processdata.processdata.SetFileLock();
				string newline = System.IO.File.ReadAllText(FilePath.Get("Inventory.txt")).Trim();
				if (newline.Contains(Inventory[0].packnumber))
					System.IO.File.Copy(FilePath.Get("Inventory.txt"), FilePath.Get("Temp_inventory.txt"), true);
				Processdata.processdata.FileLock = 0;
			}
		}
		catch (Exception e) {
			er = e;
			Processdata.processdata.FileLock = 0;
			MessageBox.Show("Error :" + er.Message);
		}

		((IDisposable)Inventory).Dispose();
	}

	/// <summary>
	/// Trims sold.txt to its last 100 records when it holds more; example: 130 records keep indices
	/// 30 to 129. retrieve2 is used so stored names survive the rewrite.
	/// </summary>
	public static void re_size_sold_ticket()
	{
		cliext.TicketCollection ticket21 = new cliext.TicketCollection(retrieve2(FilePath.Get("sold.txt")));

		if (ticket21._Mysize > 100) {
			cliext.TicketCollection Ticket1 = new cliext.TicketCollection();
			int size = ticket21._Mysize;
			if (size != 0) {
				for (int i = (size - 100); i < ticket21._Mysize; i++)
					Ticket1.insert_n(Ticket1._Mysize, 1, ticket21[i]);
			}
			storeticket(Ticket1, FilePath.Get("sold.txt"));
		}
	}

	/// <summary>
	/// Adds up the time field of every history entry whose date string equals today and returns the
	/// sum as text; any read or conversion error returns "0".
	/// </summary>
	public static string daytotal(string today)
	{
		try {
			int totalmonthly = 0;
			cliext.DayTotalList gso = new cliext.DayTotalList(GetHistory.gettotal());
			for (int a = 0; a < gso._Mysize; a++) {
				if (gso[a].date.Equals(today))
					totalmonthly = Convert.ToInt32(gso[a].time) + totalmonthly;
			}//for

			return Convert.ToString(totalmonthly);
		}
		catch (Exception) { return "0"; }
	}

	/// <summary>
	/// Appends an entry to what GetHistory.gettotal returns and rewrites "totatxt" as date, time
	/// and data lines per entry. Entries are appended rather than merged, so daytotal adds every
	/// entry that shares a date.
	/// </summary>
	public static void storedaytotal(string date, string total, string profit)
	{
		cliext.DayTotalList Tickets = null;
		StreamWriter totalwriter = null;
		history tickets = null;
		try {
			Tickets = new cliext.DayTotalList(GetHistory.gettotal());
			tickets = new history(date, total, profit);
			Tickets.insert_n(Tickets._Mysize, 1, tickets);

			Processdata.processdata.SetFileLock();
			totalwriter = new StreamWriter(new FileStream(FilePath.Get("totatxt"), FileMode.Create, FileAccess.Write)); //Update *daytotal.txt
			for (int a = 0; a < Tickets._Mysize; a++)
			{
				totalwriter.WriteLine(Tickets[a].date);
				totalwriter.WriteLine(Tickets[a].time);
				totalwriter.WriteLine(Tickets[a].data);
			}
			totalwriter.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
		}
	}

	/// <summary>
	/// Replaces "totatxt" with a single entry: the date from lotto_views.gettime followed by two
	/// zeros.
	/// </summary>
	public static void resetdaytotal()
	{
		StreamWriter totalwriter = null;
		try {
			Processdata.processdata.SetFileLock();
			totalwriter = new StreamWriter(new FileStream(FilePath.Get("totatxt"), FileMode.Create, FileAccess.Write)); //Update *daytotal.txt
			totalwriter.WriteLine(lotto_views.gettime("date"));
			totalwriter.WriteLine(0);
			totalwriter.WriteLine(0);
			totalwriter.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
			MessageBox.Show("totatxt is not found");
		}
	}

	/// <summary>
	/// Parses the three characters from index 20 of the lotto_views.view_weekactive text for
	/// today's weekday number (0 to 6), trimmed, as the count. A shorter or non-numeric text throws
	/// to the caller.
	/// </summary>
	public static int getweekactivecount()
	{
		if (Convert.ToInt32(DateTime.Now.DayOfWeek) < 0)
			return Convert.ToInt32(lotto_views.view_weekactive(6).Substring(20, 3).Trim());
		else
			return Convert.ToInt32(lotto_views.view_weekactive(Convert.ToInt32(DateTime.Now.DayOfWeek)).Substring(20, 3).Trim());
	}

	/// <summary>
	/// Does the same parse, passing today's day of the month.
	/// </summary>
	public static int getmonthactivecount()
	{
		return Convert.ToInt32(lotto_views.view_weekactive(DateTime.Now.Day).Substring(20, 3).Trim());
	}

	/// <summary>
	/// Returns every line of file and creates the file empty when it is missing.
	/// </summary>
	public static List<string> GetFileLineToList(string file)
	{
		Processdata.processdata.SetFileLock();
		StreamReader sr = new StreamReader(new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read));
		List<string> list = new List<string>();
		if (sr.Peek() != -1)
			do {
				list.Add(sr.ReadLine());
			} while (sr.Peek() != -1);
		sr.Close();
		Processdata.processdata.FileLock = 0;
		return list;
	}

	/// <summary>
	/// The color strings are ARGB integers, and only classes 1 to 3 change the background.
	/// </summary>
	public static void ColorControl(Control read, ticket Ticket, bool box, string color1, string color2, string color3)
	{
		// Clears the text, then looks up the pack's class in dataset1.txt through direct_ahd.
		// Classes 3, 2 and 1 pick color3, color2 and color1. Any other result, including 0 for an
		// unknown pack, leaves BackColor as it was, and parse errors are swallowed.
		try {
			read.Text = "";
			Color end1 = Color.Empty;
			int value = 0;
			value = direct_ahd(Ticket.barcode + Ticket.packnumber);
			if (value == 3)
				end1 = Color.FromArgb(Convert.ToInt32(color3));
			else if (value == 2)
				end1 = Color.FromArgb(Convert.ToInt32(color2));
			else if (value == 1)
				end1 = Color.FromArgb(Convert.ToInt32(color1));
			if (value == 1 || value == 2 || value == 3)
				read.BackColor = end1;
		}
		catch (Exception) { }
	}

	/// <summary>
	/// Saves one Removed record per ticket, with getdata selector 1 as text and selectors 2 and 10
	/// as integers; a conversion error stops the loop and propagates.
	/// </summary>
	public static void RemovedStored(cliext.impl.TicketList Ticket)
	{
		for (int i = 0; i < Ticket._Mysize; i++) {
			string data = "";
			Removed.SaveStatic(Ticket[i].barcode, Ticket[i].packnumber, Lotto_Data.getdata(Ticket[i].barcode, data, data, 1, 0), Convert.ToInt32(Lotto_Data.getdata(Ticket[i].barcode, data, data, 2, 0)), Convert.ToInt32(Lotto_Data.getdata(Ticket[i].barcode, data, data, 10, 0)));
		}
	}

	/// <summary>
	/// Sets the position of the first entry whose joined key equals packnumber and returns the list
	/// cast to TicketCollection; a miss changes nothing.
	/// </summary>
	public static cliext.TicketCollection modTicket(cliext.impl.TicketList Ticket2, string packnumber, int pos)
	{
		for (int i = 0; i < Ticket2._Mysize; i++)
			if ((Ticket2[i].barcode + Ticket2[i].packnumber).Equals(packnumber))
			{
				Ticket2[i].position = pos;
				break;
			}
		return (cliext.TicketCollection)Ticket2;
	}

	/// <summary>
	/// Counts inventory packs with barcode bar and subtracts the Ticket entries with that barcode,
	/// so the result is negative when Ticket holds more. A null inventory becomes an empty list
	/// through convert2.
	/// </summary>
	public static int Active_inventory_count(string bar, cliext.impl.TicketList Ticket)
	{
		int value = 0;
		int invalue = 0;

		cliext.TicketCollection Invent = new cliext.TicketCollection(convert2(lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"))));

		try {
			for (int i = 0; i < Invent._Mysize; i++)
				if (bar.Equals(Invent[i].barcode))
					value++;

			for (int j = 0; j < Ticket._Mysize; j++)
				if (bar.Equals(Ticket[j].barcode))
					invalue++;
		}
		catch (Exception) { }
		return value - invalue;
	}

	/// <summary>
	/// Writes the flag with bool.ToString as "True" or "False", which currentshiftstat parses back.
	/// </summary>
	public static void currentshiftstore(bool current)
	{
		Processdata.processdata.SetFileLock();
		StreamWriter shift = new StreamWriter(new FileStream(FilePath.Get("currentshift.txt"), FileMode.Create, FileAccess.Write));
		try {
			shift.WriteLine(current);
			shift.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) { shift.Close(); Processdata.processdata.FileLock = 0; }
	}

	/// <summary>
	/// Returns the last non-empty line that Convert.ToBoolean accepts, so an unparsable line keeps
	/// the earlier value; an empty or new file gives false.
	/// </summary>
	public static bool currentshiftstat()
	{
		string value = null;
		bool blean = false;

		Processdata.processdata.SetFileLock();
		StreamReader sr = new StreamReader(new FileStream(FilePath.Get("currentshift.txt"), FileMode.OpenOrCreate, FileAccess.Read));
		try {
			while (sr.Peek() != -1) {
				value = sr.ReadLine().Trim();
				if (value.Length != 0) {
					try {
						blean = Convert.ToBoolean(value);
					}
					catch (Exception) { }
				}
			}
			sr.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) { Processdata.processdata.FileLock = 0; return blean; }
		return blean;
	}

	/// <summary>
	/// Replaces file f with the date from lotto_views.gettime, written as UTF-16 and with no
	/// sharing while the file is open.
	/// </summary>
	public static void storedate(string f)
	{
		try {
			Processdata.processdata.SetFileLock();
			StreamWriter sr = new StreamWriter(new FileStream(f, FileMode.Create, FileAccess.Write, FileShare.None), System.Text.Encoding.Unicode);
			sr.WriteLine(lotto_views.gettime("date"));
			sr.Flush();
			sr.Close();
			Processdata.processdata.FileLock = 0;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
			MessageBox.Show("preday.txt is missing");
		}
	}

	/// <summary>
	/// Concatenates all lines of file without separators, which for a file written by storedate is
	/// just the date; StreamReader detects the UTF-16 byte order mark that storedate writes.
	/// </summary>
	public static string preday(string file)
	{
		string preday = "";
		Processdata.processdata.SetFileLock();
		StreamReader read = new StreamReader(new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read));
		try {
			while (read.Peek() != -1)
				preday = preday + read.ReadLine();

			read.Close();
			Processdata.processdata.FileLock = 0;
			return preday;
		}
		catch (Exception) {
			Processdata.processdata.FileLock = 0;
			return preday;
		}
	}

	/// <summary>
	/// Returns true when backup.txt parses to at least one inventory pack; an empty file or any
	/// exception, including a null result, gives false.
	/// </summary>
	public static bool startdemo()
	{
		try {
			int count = lotto_Inventory.getInventory(FilePath.Get("backup.txt"))._Mysize;
			if (count > 0)
				return true;

			return false;
		}
		catch (Exception) { return false; }
	}
}
