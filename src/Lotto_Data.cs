/*
 * Keeps a ticket price list in memory and on disk as text files. The list lives in
 * cLocalTicketData and is stored in Database.txt as five-line records; Database2.txt holds a
 * backup list, dbp.txt holds barcode/counter pairs, and count.txt holds a single counter. Lookups
 * binary-search the in-memory list by numeric barcode, so they depend on update having sorted it.
 * A miss can fall back to reloading the file or fetching data online. Edits go through update,
 * which sorts, fills defaults, writes the file and reloads the list from it. Every file access
 * calls Processdata.processdata.SetFileLock first and sets FileLock back to 0 on both success and
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using cliext;
using cliext.impl;

internal class Lotto_Data : IDisposable
{
	/// <summary>
	/// Result of the last lookup, shared by both Get_QkData overloads and the single-record online
	/// fetch in getdata. When the list is empty, Get_QkData returns this earlier value unchanged.
	/// </summary>
	public static string QuickSearch;
    /// <summary>
    /// Typed as object and cast to LocalTicketDataSource at every use. LoadData must run first:
    /// while it is null, every method that casts it and reads _Mysize throws.
    /// </summary>
    public static object cLocalTicketData;
    /// <summary>
    /// Counts online catalogue downloads that added nothing. While it is nonzero, getdata makes no
    /// further online attempts; a local hit, a successful download or an added record sets it back
    /// to 0.
    /// </summary>
    private static int TicNetCount;

    public Lotto_Data()
    {
    }

    /// <summary>
    /// ReleaseResources has an empty body, so disposing has no effect on the static state all the
    /// other members use.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.ReleaseResources();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void ReleaseResources()
    {
    }

	/// <summary>
	/// Overwrites the file with Content. Any exception is swallowed after FileLock is cleared, so
	/// the caller gets no sign that the write failed.
	/// </summary>
	public static  void WriteTxt( string File, object Content ) {
		StreamWriter sw = null;
		Processdata.processdata.SetFileLock();
		try 
		{
			sw = new StreamWriter( File,false );
			sw.Write( Content ); 
			 sw.Close();
			 if( sw != null )
				 (( IDisposable )(sw) ).Dispose();
			Processdata.processdata.FileLock = 0;
		}
		catch( Exception )
		{
			Processdata.processdata.FileLock = 0;
		}
	}

	/// <summary>
	/// Returns the whole file as a string. Because of OpenOrCreate, a missing file is created and
	/// "" is returned; null comes back only when an exception occurs.
	/// </summary>
	public static object ReadTxt(string File)
	{
		StreamReader sr = null;
		object data = null;
		Processdata.processdata.SetFileLock();
		try
		{
			sr = new StreamReader(new FileStream(File, FileMode.OpenOrCreate, FileAccess.Read));
			data =  sr.ReadToEnd(); 
			sr.Close();
			if( sr != null )
				((IDisposable)(sr)).Dispose();
			Processdata.processdata.FileLock = 0;
				return data;
		}
		catch( Exception )
		{
			Processdata.processdata.FileLock = 0;
					return null;
		}
	}

	/// <summary>
	/// readdata returns an empty list on any read error, so a failed load leaves an empty list
	/// here, not null.
	/// </summary>
	public static void LoadData()
	{
		 cLocalTicketData =  readdata( FilePath.Get("Database.txt") )  ;
	}

	/// <summary>
	/// Reconciles dbp.txt, a flat list of [barcode, counter] pairs, with db. The outcome is that
	/// every barcode in db appears in dbp with its counter raised by one. Entries whose counter was
	/// already 45 or more move into the Database2.txt backup and out of the in-memory list. Any
	/// exception, such as a counter that is not a number, abandons the whole sync without writing
	/// dbp.txt.
	/// </summary>
	public static void SyncDatabase( LocalTicketDataSource db)
	{
        ConfigStore dbpList = null;
        string str = null;
        PriceList backupList = null;
        StreamWriter writer = null;
        string item = null;
        string time = null;

		try 
		{
			bool found = false;
			int index  = 0;
			// Element i holds a barcode and element i + 1 holds its counter, which is why the
			// loops below step by 2.
			dbpList = new ConfigStore( GetDbp() );
			str = "";
            int dbpSize = dbpList._Mysize;
            int size = db._Mysize;
			if( dbpSize > 0 && size > 0 )
			{
                for (int i = 0; i < dbpList._Mysize; i += 2)
                {
                    for (int k = 0; k < db._Mysize; k++)
                    {
                        if (dbpList[i].Equals(db[k].num))
                        {
                            found = true;
                            index = k;
                            break;
                        }
                    }
                    if (!found)
                    {
                        DbpIterator first;
                        first._Mycont = dbpList;
                        first._Myoffset = 0;
                        // The iterators cover positions i and i + 1, so erase removes one whole
                        // pair. Setting i back by 2 makes the loop look at the same position
                        // again, since the next pair has moved into it.
                        first.move(i);
                        DbpIterator last = first;
                        last.move(2);
                        dbpList.erase(first, last);
                        i -= 2;
                    }
                    else if (found)
                    {
                        // With a pair ("123", "44") and "123" in db, the db entry is erased and is
                        // never backed up. With "45" or more it stays in db and reaches the backup
                        // step below.
                        if ((Convert.ToInt32(dbpList[i + 1]) < 45) && (db[index].num.Length > 0))
                        {
                            PriceIterator first;
                            first._Mycont = db;
                            first._Myoffset = 0;
                            first.move(index);
                            PriceIterator last = first;
                            last.move(1);
                            db.erase(first, last);
                        }
                        // An empty dbp barcode can only match an empty db num; that pair is
                        // dropped from dbp.
                        if (dbpList[i].Length == 0)
                        {
                            DbpIterator first;
                            first._Mycont = dbpList;
                            first._Myoffset = 0;
                            first.move(i);
                            DbpIterator last = first;
                            last.move(2);
                            dbpList.erase(first, last);
                            i -= 2;
                        }
                        found = false;
                    }
                }

                // Second pass: barcodes in db that are not yet tracked get a new pair with counter
                // "0" and are removed from db. Afterwards db holds only barcodes whose dbp counter
                // is 45 or more.
                if (dbpList._Mysize > 0 && db._Mysize > 0)
                {
                    for (int k = 0; k < db._Mysize; k++)
                    {
                        for (int i = 0; i < dbpList._Mysize; i += 2)
                        {
                            if (dbpList[i].Equals(db[k].num))
                            {
                                found = true;
                                index = i;
                                break;
                            }
                        }
                        if (!found)
                        {
                            if (db[k].num.Trim().Length > 0)
                            {
                                item = db[k].num;
                                int position = dbpList._Mysize;
                                // Appends the barcode and then its counter, so the pair layout is
                                // kept.
                                dbpList.insert_n(position, 1, item);
                                time = "0";
                                int off = dbpList._Mysize;
                                dbpList.insert_n(off, 1, time);
                                PriceIterator first;
                                first._Mycont = db;
                                first._Myoffset = 0;
                                first.move(k);
                                PriceIterator last = first;
                                last.move(1);
                                db.erase(first, last);
                                k--;
                            }
                        }
                        else if (found)
                        {
                            found = false;
                        }
                    }
                }

                // Starts at 1 so that i points at counters. Every counter is raised by one,
                // including new "0" pairs. For example, ("123", "3") becomes "123\n4\n" in the
                // text for dbp.txt.
                for (int i = 1; i < dbpList._Mysize; i += 2)
                {
                    int count = Convert.ToInt32(dbpList[i]) + 1;
                    dbpList[i] = count.ToString();
                    str = str + dbpList[i - 1] + "\n";
                    str = str + dbpList[i] + "\n";
                }
                // The entries still in db are the ones whose counter reached the threshold. Each
                // is added to the backup if it is missing there and removed from the in-memory
                // list.
                if (db._Mysize > 0)
                {
                    backupList = new PriceList(readdata(FilePath.Get("Database2.txt")));
                    for (int i = 0; i < db._Mysize; i++)
                    {
                        for (int j = 0; j < backupList._Mysize; j++)
                        {
                            if (backupList[j].num.Equals(db[i].num))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            price value = db[i];
                            int off = backupList._Mysize;
                            backupList.insert_n(off, 1, value);
                        }
                        found = false;
                        // found was reset just above, so this search starts clean after the backup
                        // check.
                        for (int k = 0; k < ((LocalTicketDataSource)cLocalTicketData)._Mysize; k++)
                        {
                            if (((LocalTicketDataSource)cLocalTicketData)[k].num.Equals(db[i].num))
                            {
                                index = k;
                                found = true;
                                break;
                            }
                        }

                        if (found)
                        {
							LocalTicketDataSource localData = (LocalTicketDataSource)cLocalTicketData;
							PriceIterator first;
							first._Mycont = localData;
							first._Myoffset = 0;
							first.move(index);
							PriceIterator last = first;
							last.move(1);
							((LocalTicketDataSource)cLocalTicketData).erase(first, last);
							found = false;
						}
                    }
                    // update keeps only the last 500 sorted records of Database2.txt. Writing
                    // Database.txt also reloads the in-memory list from disk.
                    update(backupList, FilePath.Get("Database2.txt"));
                    update((LocalTicketDataSource)cLocalTicketData, FilePath.Get("Database.txt"));
                }
			}
			else if( size > 0 )
			{
				// This branch runs when dbp is empty: every db barcode is written with counter 0.
				// When dbp has pairs but db is empty, neither branch runs and dbp.txt is
				// overwritten with an empty string.
				for( int i = 0; i < db._Mysize; i += 1 )
				{
					str = str + db[i].num + "\n";
					str = str + "0" + "\n";
				}
			}

			// dbp.txt is rewritten in full, one value per line, in the same layout GetDbp reads
			// back.
			Processdata.processdata.SetFileLock();
			    writer = new StreamWriter( FilePath.Get("dbp.txt"),false );
				writer.Write( str );
				writer.Close();
			if( writer != null )
				 ((IDisposable)(writer) ).Dispose();
			Processdata.processdata.FileLock = 0;
		}
		catch( Exception )
		{
			Processdata.processdata.FileLock = 0;

		}
	}

	/// <summary>
	/// Binary-searches the in-memory list, starting from its middle element. The list must be
	/// sorted by numeric barcode, which update ensures. On an exception it returns "not found" and
	/// QuickSearch keeps its old value.
	/// </summary>
	public static  String Get_QkData( string pack, int select)
	{
        if (((LocalTicketDataSource)(cLocalTicketData))._Mysize > 0)
        {
		    try
		    {
			    int last = ((LocalTicketDataSource)(cLocalTicketData))._Mysize;
                int count = ((LocalTicketDataSource)(cLocalTicketData))._Mysize;
                // QuickSearch is passed in because search_ticket_data returns the incoming value
                // when none of its branches decides.
                QuickSearch = search_ticket_data(pack, (LocalTicketDataSource)(cLocalTicketData), count / 2, 0, last - 1, select, QuickSearch);
		    }
		    catch(Exception)
		    {
			    return "not found";
		    }
        }
		return QuickSearch;
	}

	/// <summary>
	/// Same search as the overload above, but over the list passed in instead of the shared one.
	/// </summary>
	public static  String Get_QkData(  LocalTicketDataSource V,  string pack, int select)
	{
        if (V._Mysize > 0)
        {
            try
            {
                int count = V._Mysize;
                int last = count;
                QuickSearch = search_ticket_data(pack, V, count / 2, 0, last - 1, select, QuickSearch);
            }
            catch (Exception)
            {
                return "not found";
            }
        }
		return QuickSearch;
	}

	/// <summary>
	/// Records are five lines in the order update writes them: barcode, name, price, rate, pack
	/// size. The filename "net" reads from the online source instead of a file.
	/// </summary>
	public static  PriceList readdata( String filename )
	{
        // Reads records from the file named by filename, or from the online source when filename
        // is "net".
        StreamReader sr = null;
        string data = null;
        string barcode = null;
        string name = null;
        string nprice = null;
        string nrate = null;
        price tic = null;

        PriceList temptic = new PriceList();


		try
		{
			Processdata.processdata.SetFileLock();
			sr = null;

			// The online source is read with the same five-line record parser as the files.
			if( filename.Equals( "net" ) )
				sr = new StreamReader(FTPServer.GetTicketData_net());
			else
				sr = new StreamReader( new FileStream( filename, FileMode.OpenOrCreate, FileAccess.Read ) );

			data = null;
			barcode = null;
			name = null;
			nprice = null;
			nrate = null;
			// The first barcode is read before the loop. Each pass then reads the rest of a record
			// and the next record's barcode, and Peek stops the loop once nothing follows the
			// barcode held in data.
			data = sr.ReadLine();

			while( sr.Peek() != -1 )
			{
				barcode = data;

				data = sr.ReadLine();
				name = data;		

				data = sr.ReadLine();
				nprice = data;		

				data = sr.ReadLine();
				nrate = data;		

				data = sr.ReadLine();

                // A blank line where the pack size should be is skipped, and the next line is used
                // as the pack size.
                if (data.Trim().Length == 0)
                {
                    data = sr.ReadLine();
                }

				tic = new price ( barcode , name , nprice , nrate ,data );
				int position = temptic._Mysize; 
				temptic.insert_n(position, 1, tic);
				data = sr.ReadLine();
			}

			sr.Close();
			if( sr != null )
				((IDisposable)(sr)).Dispose();
			Processdata.processdata.FileLock = 0;
				return temptic;
		}
		catch( Exception )
		{
			// On any exception the partly built list is cleared, so callers get an empty list and
			// never a partial one.
			Processdata.processdata.FileLock = 0;
            int off = temptic._Mysize;
            temptic.erase_n(0, off);
		}
		return temptic;
	}

	/// <summary>
	/// Sorts up in place, fills empty fields with defaults, and rewrites filename as five lines per
	/// record. For Database.txt it then reloads the in-memory list from the file it just wrote.
	/// </summary>
	public static  void update( LocalTicketDataSource up , String filename )
	 {
        StreamWriter ticwriter = null;
        int size = up._Mysize;
        // Sort runs outside the try. A barcode that Convert.ToInt32 cannot parse therefore sends
        // the exception to the caller, and the file is left unwritten.
        if (size > 0)
        {
            Sort(up, 0, size - 1);
        }


		try
		{

            int firstIndex = 0;
			int lenght = up._Mysize;

			int temp = 0;
			// A field that is empty or a single space gets a default: Price "1", Rate "0.05",
			// packvalue "300". A null field throws, and the catch below then skips the write.
			for( int i = 0; i < up._Mysize;i++ )
			{
				if( up[i].Price.Length == 0  || up[i].Price.Equals( " " ))
				{
					up[i].Price = "1";
				}

				if( up[i].Rate.Length == 0 || up[i].Rate.Equals( " " ) )
				{
					up[i].Rate = "0.05";
				}

				if( up[i].packvalue.Length == 0 || up[i].packvalue.Equals( " " ) )
				{
					up[i].packvalue = "300";
				}

			}

			// Only the backup file is capped. With 620 records, firstIndex is 120 and indices 120
			// to 619 are written, which are the 500 highest barcodes after sorting. The in-memory
			// list keeps all 620.
			if( lenght > 500 && filename.Equals( FilePath.Get("Database2.txt") ) )
			{
				firstIndex = lenght - 500;
			}

			Processdata.processdata.SetFileLock();
				// With an empty list the file is not rewritten, so its previous contents remain.
				if( lenght > 0 )
				{
					ticwriter = new StreamWriter( filename , false );
                    for (int k = firstIndex; k < lenght; k++)
					{
                        ticwriter.WriteLine(up[k].num);
                        // Each name is trimmed and then made exactly 14 characters long, by
                        // cutting or by padding with dots. For example, "Lucky 7" becomes "Lucky
                        // 7......." with seven dots. The change is made to the in-memory entry as
                        // well.
                        up[k].Name = up[k].Name.Trim();

                        temp = up[k].Name.Length;

                        if (temp != 14)
                        {
                            if (temp > 14)
                            {
                                up[k].Name = up[k].Name.Substring(0, 14);
                            }
                            else
                            {
                                while (temp != 14)
                                {
                                    up[k].Name = up[k].Name + ".";
                                    temp = up[k].Name.Length;
                                }
                            }
                        }

                        ticwriter.WriteLine(up[k].Name);
                        ticwriter.WriteLine(up[k].Price);
                        ticwriter.WriteLine(up[k].Rate);
                        ticwriter.WriteLine(up[k].packvalue);
					}
					ticwriter.Close();
					if( ticwriter != null )
						 ((IDisposable)(ticwriter) ).Dispose();
				}
			Processdata.processdata.FileLock = 0;
			// Reloading from disk keeps the in-memory list identical to what was written, padded
			// names included.
			if( filename.Equals( FilePath.Get("Database.txt") ) )
				((LocalTicketDataSource)(cLocalTicketData)).assign(readdata( FilePath.Get("Database.txt") ));
		}
		catch( Exception )
		{
			Processdata.processdata.FileLock = 0;
		}
	}

	/// <summary>
	/// Each line reads "$price barcode-name". For example, price "5", num "123", name "Lucky" gives
	/// "$5 123-Lucky".
	/// </summary>
	public static String ShowSoldOutPacks( LocalTicketDataSource db)
	{
        int total = db._Mysize;
        string str = "Total sold out packs :" + total + "\n\n";

        int size = db._Mysize;
		if( size > 0 )
		{
			for( int i = 0; i < size; i++ )
			{
				str = str + ("$" + db[i].Price + " ") + db[i].num + "-" + db[i].Name + "\n";
			}
		}
		return str;
	}
  
	/// <summary>
	/// Removes from db, in place, every entry whose barcode appears in Inventory.txt. What remains
	/// are the packs no longer in inventory, and db itself is returned cast to PriceList.
	/// </summary>
	public static  PriceList soldout( LocalTicketDataSource db)
	{
        InventoryPackList inventory = lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"));

        for (int i = 0; i < db._Mysize; i++)
        {
            for (int j = 0; j < inventory._Mysize; j++)
            {
                if (db[i].num.Equals(inventory[j].Bar))
                {
                    PriceIterator first;
                    first._Mycont = db;
                    first._Myoffset = 0;
                    first.move(i);
                    PriceIterator last = first;
                    last.move(1);
                    db.erase(first, last);
                    // Setting i to -1 restarts the scan from index 0 after each removal, because
                    // the loop increment follows the break.
                    i = -1;
                    break;
                }
            }
        }

        ((IDisposable)inventory).Dispose();
        if (inventory != null)
        {
            ((IDisposable)inventory).Dispose();
        }
       return (PriceList)db;
	}

	/// <summary>
	/// Updates price, pack size and name from the online data for each local barcode. Only the
	/// first online entry with that barcode is used, and the rate is neither compared nor copied.
	/// Database.txt is rewritten only if at least one entry changed.
	/// </summary>
	public static void autofixdatabase()
	{
        if (NetworkInterface.GetIsNetworkAvailable())
        {
            int change = 0;
            PriceList netData = new PriceList(readdata("net"));

            if (((LocalTicketDataSource)cLocalTicketData)._Mysize > 0)
            {
                for (int i = 0; i < ((LocalTicketDataSource)cLocalTicketData)._Mysize; i++)
                {
                    for (int j = 0; j < netData._Mysize; j++)
                    {
                        if (!netData[j].num.Equals(((LocalTicketDataSource)cLocalTicketData)[i].num))
                        {
                            continue;
                        }
                        if ((netData[j].Name.Equals(((LocalTicketDataSource)cLocalTicketData)[i].Name) && netData[j].Price.Equals(((LocalTicketDataSource)cLocalTicketData)[i].Price)) && netData[j].packvalue.Equals(((LocalTicketDataSource)cLocalTicketData)[i].packvalue))
                        {
                            break;
                        }
                        ((LocalTicketDataSource)cLocalTicketData)[i].Price = netData[j].Price;
                        ((LocalTicketDataSource)cLocalTicketData)[i].packvalue = netData[j].packvalue;
                        ((LocalTicketDataSource)cLocalTicketData)[i].Name = netData[j].Name;
                        change++;
                        break;
                    }
                }
                if (change > 0)
                {
                    update((LocalTicketDataSource)cLocalTicketData, FilePath.Get("Database.txt"));
                }
                ((IDisposable)netData).Dispose();
                if (netData != null)
                {
                    ((IDisposable)netData).Dispose();
                }
            }
        }
	}

	/// <summary>
	/// select decides the action. 1, 2, 7 and 10 look up name, price, rate or pack size. 3 adds a
	/// record. 4, 5, 6, 8 and 9 edit fields of a record. Other values go to the default branch and
	/// change nothing. mode 1 allows a single-record online fetch when a lookup misses.
	/// </summary>
	public static string getdata(string pack, string NN, string PP, int select, int mode)
    {
		try
		{
			String NAME = "";
			
			if( ((LocalTicketDataSource)(cLocalTicketData))._Mysize > 0 )
			{
				switch( select )
				{
					case 1://Name
					case 2://Price
					case 7://rate
					case 10://packvalue
                        int last = ((LocalTicketDataSource)(cLocalTicketData))._Mysize;
                        int count = ((LocalTicketDataSource)(cLocalTicketData))._Mysize;
						NAME = search_ticket_data( pack , ((LocalTicketDataSource)(cLocalTicketData)) , count / 2,0,last - 1, select ,NAME );
						// A miss first triggers an online attempt, and only when the network is
						// up, no failed download is pending and the configuration allows it.
						if( NAME.Equals( "not found" ) )
						{
							if( ( NetworkInterface.GetIsNetworkAvailable() ) && ( TicNetCount == 0 ) && ( ConfigValue.GetFromOnline() == true ) )
							{

								// Shared or batched setups reload Database.txt from disk before
								// searching again.
								if( ConfigValue.Shared() || ConfigValue.Batched() )
								{
									PriceList temp = new PriceList( readdata( FilePath.Get("Database.txt") ) );//for Shared Devices//
									if( temp._Mysize > 0 )
									{
										((LocalTicketDataSource)(cLocalTicketData)).assign(temp );
										int size = ((LocalTicketDataSource)(cLocalTicketData))._Mysize;
										NAME = search_ticket_data( pack , ((LocalTicketDataSource)(cLocalTicketData)) , size/2,0,size-1, select ,NAME );
									}
									if( temp != null )
										((IDisposable)(temp)).Dispose();
								}
	
								if( NAME.Equals( "not found" ) && ( mode == 1 ) && ConfigValue.GetFromOnline() == true )
								{
									QuickSearch = Ticketdata.GET_Data( pack , ConfigValue.Get_State() , 0);
									if(QuickSearch.Length > 0)
									{
										try
										{
											char[] sep = { ':' };
											 // The reply is split on ':' into name, price, rate
											 // and pack size. A reply with fewer than four fields
											 // throws, and the catch below handles it.
											 price tempTicData = new price(pack,QuickSearch.Split(sep)[0],
																			  QuickSearch.Split(sep)[1],
																			  QuickSearch.Split(sep)[2],
																			  QuickSearch.Split(sep)[3]);

											int position = ((LocalTicketDataSource)(cLocalTicketData))._Mysize;
											((LocalTicketDataSource)(cLocalTicketData)).insert_n(position, 1, tempTicData);
											
											String EmkData = QuickSearch.Split(sep)[0];

											// The record has already been appended to the
											// in-memory list. It is written to disk and searched
											// again only when the returned name is not empty.
											if( EmkData.Length > 0 )
											{
												update( ((LocalTicketDataSource)(cLocalTicketData)),FilePath.Get("Database.txt") );
												int size = ((LocalTicketDataSource)(cLocalTicketData))._Mysize;
												NAME =  search_ticket_data( pack , ((LocalTicketDataSource)(cLocalTicketData)) , size / 2,0,size - 1 , select , NAME );
											}
										}
										catch (Exception)
										{
											// The record was not added, so the counter is cleared
											// and a later miss can try online again.
											TicNetCount = 0;
										}
									}
								}
							}
						}
						else
							TicNetCount = 0;
						break;

					case 3://add new
						break;

					// Edits every entry whose barcode equals pack. The value returned is whatever
					// NAME holds: "" when the match is the first entry, or "not found" left by an
					// earlier mismatch. With select values other than 4, 5, 6, 8 and 9, nothing is
					// edited and NAME ends as "not found" unless the only entry matches.
					default:
						for(int i = 0; i < ((LocalTicketDataSource)(cLocalTicketData))._Mysize; i++)
						{
							if( pack.Equals( ((LocalTicketDataSource)(cLocalTicketData))[i].num ) )
							{
								if( select == 4 )//both
								{
									((LocalTicketDataSource)(cLocalTicketData))[i].Name = NN;
									((LocalTicketDataSource)(cLocalTicketData))[i].Price = PP;
								}
								else if( select == 5 )//Name
									((LocalTicketDataSource)(cLocalTicketData))[i].Name = NN;
								else if( select == 6 )//Price
									((LocalTicketDataSource)(cLocalTicketData))[i].Price = PP;
								else if( select == 8 )//rate
									((LocalTicketDataSource)(cLocalTicketData))[i].Rate = NN;
								else if( select == 9 )//packvalue
									((LocalTicketDataSource)(cLocalTicketData))[i].packvalue = NN;
								else
									continue;
								update( ((LocalTicketDataSource)(cLocalTicketData)) , FilePath.Get("Database.txt"));
								return NAME;
							}
							else
							{
								NAME = "not found";
							}
						}
						break;
				}

			}
			else
			{
				// With an empty list, the whole catalogue is downloaded, unless an earlier
				// download added nothing.
				NAME =  "not found";
				if( TicNetCount == 0 )
					NAME =  GetDataFromNET(  ((LocalTicketDataSource)(cLocalTicketData)) , NAME, pack, select  );
			}

			// Adding runs whether the list was empty or not. The rate comes from
			// ConfigValue.Get_ProfitRate() and the pack size is "300". An existing entry with the
			// same barcode is not checked for, so both are kept and written.
			if( select == 3 )
			{
				price tempTicData = new price(pack,NN,PP,ConfigValue.Get_ProfitRate(),"300");
				LocalTicketDataSource refTicData = ((LocalTicketDataSource)(cLocalTicketData));
				refTicData.insert_n(refTicData._Mysize, 1, tempTicData );
				update( ((LocalTicketDataSource)(cLocalTicketData)) , FilePath.Get("Database.txt") );
                NAME = "Database has been updated";
                TicNetCount = 0;
			}
            return NAME;
		}
		catch( Exception )
		{
		}
        // Reached on any exception, including a null cLocalTicketData.
        return "not found";
 	}

	/// <summary>
	/// Rewrites Database.txt sorted. Database2.txt is first cleaned by check_ticket_database so
	/// that Sort cannot throw on a bad barcode, then it is rewritten and capped at 500 records.
	/// </summary>
	public static  void sortdatabase()
	{

		if( ((LocalTicketDataSource)(cLocalTicketData))._Mysize > 0 )
			update( (LocalTicketDataSource)(cLocalTicketData) , FilePath.Get("Database.txt") );

		if( ( readdata( FilePath.Get("Database2.txt") ) )._Mysize > 0 )
				update(check_ticket_database( readdata( FilePath.Get("Database2.txt") )), FilePath.Get("Database2.txt") );
	}

	/// <summary>
	/// The rate string is stored as given for every record, then written out.
	/// </summary>
	public static  void changeallrates( string rate )
	{
		for( int l = 0; l < ((LocalTicketDataSource)(cLocalTicketData))._Mysize; l++ )
		{
			((LocalTicketDataSource)(cLocalTicketData))[l].Rate = rate;
		}
		update( (LocalTicketDataSource)(cLocalTicketData)  , FilePath.Get("Database.txt") );
	}

	/// <summary>
	/// Sets the counter that follows TicketID in dbp.txt to "0"; the pair itself stays. The file is
	/// then rewritten one line per value. If TicketID is the last element, the exception is caught
	/// and nothing is written.
	/// </summary>
	public static  void Removebdp( String TicketID )
	{
        ConfigStore dbpList = null;
        StreamWriter writer = null;

        try
        {
            dbpList = new ConfigStore(GetDbp());
            for (int i = 0; i < dbpList._Mysize; i++)
            {
                if (dbpList[i].Equals(TicketID))
                {
                    dbpList[i + 1] = "0";
                    break;
                }
            }
            Processdata.processdata.SetFileLock();
            writer = new StreamWriter(FilePath.Get("dbp.txt"), false);

            for (int j = 0; j < dbpList._Mysize; j++)
            {
                writer.WriteLine(dbpList[j]);
            }
            writer.Close();
            Processdata.processdata.FileLock = 0;
            if (writer != null)
            {
                ((IDisposable)writer).Dispose();
            }
            if (dbpList != null)
            {
                ((IDisposable)dbpList).Dispose();
            }
        }
        catch (Exception)
        {
            Processdata.processdata.FileLock = 0;
        }
	}

	public static void storecounter()
	{
        StreamWriter writer = null;
        try
        {
            // counter() clears FileLock before this method sets it again, so reading and writing
            // never overlap.
            int count = counter() + 1;
            Processdata.processdata.SetFileLock();
            writer = new StreamWriter(FilePath.Get("count.txt"), false);
            writer.WriteLine(count);
            writer.Close();
            if (writer != null)
            {
                ((IDisposable)writer).Dispose();
            }
            Processdata.processdata.FileLock = 0;
        }
        catch (Exception)
        {
            Processdata.processdata.FileLock = 0;
        }
	}

	public static void storecounter(int count )
	{
        StreamWriter writer = null;
        try
        {
            Processdata.processdata.SetFileLock();
            writer = new StreamWriter(FilePath.Get("count.txt"), false);
            writer.WriteLine(count);
            writer.Close();
            if (writer != null)
            {
                ((IDisposable)writer).Dispose();
            }
            Processdata.processdata.FileLock = 0;
        }
        catch (Exception)
        {
            Processdata.processdata.FileLock = 0;
        }
    }

	/// <summary>
	/// Keeps the value of the last line in count.txt. A line that cannot be parsed resets the count
	/// to 0. For lines "x" then "5" the result is 5; for "3" then "x" it is 0. A missing file is
	/// created empty and gives 0.
	/// </summary>
	public static int counter()
	{
		StreamReader sr = null;
		int count = 0;
		try
		{
			Processdata.processdata.SetFileLock();
			sr = new StreamReader(new FileStream(FilePath.Get("count.txt"), FileMode.OpenOrCreate, FileAccess.Read));
			while( sr.Peek() != -1 )
			{
				try
				{
					count = Convert.ToInt32(sr.ReadLine());
				}
				catch (Exception)
				{
					count = 0;
				}
			}
			sr.Close();
			if( sr != null )
				((IDisposable)(sr)).Dispose();
			Processdata.processdata.FileLock = 0;
		}
		catch( Exception )
		{
			Processdata.processdata.FileLock = 0;
		}
		return count;
	}

	/// <summary>
	/// prices is a flat cache of groups of four: barcode, price, name, and "p" followed by pack
	/// size. The price is the element right after the first occurrence of bar. mode 0 prevents
	/// single-record online fetches.
	/// </summary>
	public static int get_ticketpricefromlist(System.Collections.Generic.List<string> prices, string bar )
	{
		try
		{
			if( !prices.Contains( bar ) )
			{
				prices.Add(bar);
				String pack = "";
				prices.Add(getdata( bar ,  pack,  pack,2, 0 )  );
				pack = "";
				prices.Add(getdata( bar ,  pack,  pack,1, 0 )  );
				pack = "";
				prices.Add("p" + getdata( bar ,  pack,  pack,10, 0 )  );
				return  Convert.ToInt32(prices[prices.IndexOf(bar) + 1]);
			}
			
			return  Convert.ToInt32(prices[prices.IndexOf(bar) + 1]);
			
		}
		catch( Exception )
		{
			// A price that is not an integer, such as "2.50" or "not found", throws. The barcode
			// is then removed from inventory and 0 is returned, while its cache entries stay in
			// prices.
			lotto_Inventory.RemoveBarfromInventory(bar);
		}
		return 0;
	}

	/// <summary>
	/// Copies the first backup record with this barcode into the in-memory list. It then resets the
	/// barcode's dbp counter to 0 and rewrites Database.txt; the backup file is left as it was.
	/// </summary>
	public static void GetTicData2(string bar )
	{
        PriceList backupList = new PriceList(readdata(FilePath.Get("Database2.txt")));
        for (int i = 0; i < backupList._Mysize; i++)
        {
            if (backupList[i].num.Equals(bar))
            {
                price value = backupList[i];
                LocalTicketDataSource localData = (LocalTicketDataSource)(cLocalTicketData);
                localData.insert_n(localData._Mysize, 1, value);
                Removebdp(bar);
                update((LocalTicketDataSource)(cLocalTicketData), FilePath.Get("Database.txt"));
                break;
            }
        }
        ((IDisposable)(backupList)).Dispose();
        if (backupList != null)
        {
            ((IDisposable)(backupList)).Dispose();
        }
	}

	private static string search_ticket_data(string pack, LocalTicketDataSource V, int index, int start, int end, int select, object NAME)
	{

		// Recursive binary search over positions start to end, probing at index. With nums [100,
		// 200, 300, 400] and pack "150", the probes go index 2, then index 1 over 0 to 2, then
		// index 0 over 0 to 1. That last window has two elements, neither matches, and "not found"
		// is returned. A one-element list that does not match ends in the start + end == 0 case. A
		// non-numeric barcode makes Convert.ToInt32 throw to the caller.
		if( pack.Equals( V[index].num ) )
		{
			NAME =  get_search_datavalue( V , index , select );
		}
		else if( ( end - start ) == 1 )
		{
			if( pack.Equals( V[end].num ) )
				NAME =  get_search_datavalue( V , end , select );
			else if(  pack.Equals( V[ start ].num ) )
				NAME =  get_search_datavalue( V , start , select );
			else 
				NAME =  "not found";
		}
		else if( ( start + end ) == 0 )//Not Found
		{
			NAME =  "not found";
		}
		else if( Convert.ToInt32(V[index].num) > Convert.ToInt32(pack) )
		   NAME =  search_ticket_data( pack , V ,( index + start) / 2,start , index , select , NAME );
		else if ( Convert.ToInt32(V[index].num) < Convert.ToInt32(pack) )
			NAME =  search_ticket_data( pack , V , ( index + end )/2 ,index , end , select , NAME );	
		else if( ( Convert.ToInt32(V[index].num) == Convert.ToInt32(pack) ) && ( pack.Length == V[index].num.Length ) )
		{
			NAME =  get_search_datavalue( V , index , select );
		}
		else if( ( Convert.ToInt32(V[index].num) == Convert.ToInt32(pack) ) && ( pack.Length < V[index].num.Length ) && ( index - 1 > 0 ) )
		{
			// The numbers are equal but pack has fewer characters (for example "123" against
			// "0123"), so the preceding entry is returned, and only when it is past index 0.
			NAME =  get_search_datavalue( V , index - 1 , select );
		}

		// If no branch matched, such as pack "0123" against entry "123", the NAME passed in comes
		// back unchanged.
		return (string)NAME;
	}

	/// <summary>
	/// Replaces blank or non-numeric barcodes with "000" in place, so that Sort and the search can
	/// parse every barcode.
	/// </summary>
	private static PriceList check_ticket_database( LocalTicketDataSource data)
	{
		for( int i = 0; i < data._Mysize ; i++ )
		{
			if( data[i].num.Trim().Length == 0 )
			{
				data[i].num = "000";
			}
			else
			{
				try	
				{
					Convert.ToInt32(data[i].num.Trim());
				}
				catch( Exception )
				{
					data[i].num = "000";
				}			
			}
		}
		return (PriceList)data;
	}

	/// <summary>
	/// Downloads the whole catalogue and appends barcodes that V does not already have. Any
	/// addition rewrites Database.txt, searches again and clears TicNetCount. A download that adds
	/// nothing increments TicNetCount, which stops further online attempts from getdata.
	/// </summary>
	private static string GetDataFromNET( LocalTicketDataSource V ,object NAME, string pack ,int select )
	{
		if( NetworkInterface.GetIsNetworkAvailable() )
		{

			Sounds.Playsounds( "wait" );

			string catalogue = "";

			catalogue = Ticketdata.CopyAllFromNet( ConfigValue.Get_State() );
			try 
			{	
				if( catalogue.Length > 0 )
				{
					PriceList TicDatabase = new PriceList();

					char[] sep4 = { ':' };
					string[] EmkData = catalogue.Split(sep4);

					
					// The catalogue is a flat ':'-separated list, five fields per record: barcode,
					// name, price, rate, pack size. Records with an empty barcode are skipped.
					for( int i = 0; i < EmkData.Length ; i += 5 )
					{
						try
						{
							if( EmkData[i].Length > 0 )
							{
								 price temp = new price(EmkData[i],EmkData[i+1],EmkData[i+2],EmkData[i+3],EmkData[i+4]); 
								int position = TicDatabase._Mysize ; 
								TicDatabase.insert_n(position, 1, temp);
							}
						}
						catch( Exception )
						{
							// A short trailing record throws on the missing index. Parsing stops
							// there, and the records already read are kept.
							break;
						}

					}

					if( TicDatabase._Mysize > 0 )
					{
						int lenghta = V._Mysize;
						for( int i = 0; i < TicDatabase._Mysize ; i++ )
						{
							if( samedata( TicDatabase[i].num ,V) == false )			
							{
								price tempTicData = new price( TicDatabase[i].num , TicDatabase[i].Name , TicDatabase[i].Price ,TicDatabase[i].Rate , TicDatabase[i].packvalue );
								int off = V._Mysize;
								V.insert_n(off, 1, tempTicData );
							}
						}
						int lenghtb = V._Mysize;
						if( lenghta < lenghtb )
						{
							update( V , FilePath.Get( "Database.txt" ) );
							Sounds.Playsounds( "ready" );
							int size = V._Mysize;
							NAME =  search_ticket_data( pack , V , size / 2,0,size - 1 , select , NAME );
							TicNetCount = 0;
						}
						else
						{
							Sounds.Playsounds( "NotFound" );
							TicNetCount += 1;
						}
					}

					((IDisposable)(TicDatabase)).Dispose();
					if( TicDatabase != null )
						((IDisposable)(TicDatabase)).Dispose();
				}
			}
			catch( Exception )
			{
				NAME =  "not found";
			}	
		}

		return (string)NAME;
	}

	/// <summary>
	/// Reads dbp.txt one line per element. Unlike readdata, a missing file is not created: the
	/// reader throws and an empty store is returned.
	/// </summary>
	private static ConfigStore GetDbp()
	{
		StreamReader sr = null;
		string input2;

		 ConfigStore tempdbp = new ConfigStore();

		try
		{
			Processdata.processdata.SetFileLock();
			sr = new StreamReader( FilePath.Get("dbp.txt"),false );

			while( sr.Peek() != -1 )
			{
				input2 = sr.ReadLine();
				int position = tempdbp._Mysize ; 
				tempdbp.insert_n(position, 1, input2);
			}

			sr.Close();
			if( sr != null )
				((IDisposable)(sr)).Dispose();
			Processdata.processdata.FileLock = 0;
		}
		catch( Exception )
		{
			Processdata.processdata.FileLock = 0;
		}
		return tempdbp;
	}

	/// <summary>
	/// Besides the four field selectors, 21 returns the position as text, and 31 returns name,
	/// price and rate joined with "|".
	/// </summary>
	private static string get_search_datavalue(LocalTicketDataSource V,int index,int select)
	{
		if( select == 1 )
			return V[index].Name;
		else if( select == 2 )
			return V[index].Price;
		else if( select == 7 )
			return V[index].Rate;
		else if( select == 10 )
			return V[index].packvalue;
		else if( select == 21 )
		{
			return index.ToString();
		}
		else if( select == 31 )
			return V[index].Name + "|" +V[index].Price + "|" +V[index].Rate;
		else
			return "not found";
	}

    /// <summary>
    /// Exact string match, so "0123" and "123" count as different barcodes.
    /// </summary>
    private static bool samedata(string bar, LocalTicketDataSource V)
	{
		bool found = false;
		for( int i = 0 ; i < V._Mysize ; i++ )
		{
			if( V[i].num.Equals( bar ) )
			{
				found = true;
				break;
			}
		}
		return found;
	}

	/// <summary>
	/// In-place quicksort by numeric barcode with a middle pivot. Every barcode must parse as an
	/// Int32. For [300, 100, 200] the pivot 100 swaps positions 0 and 1, then the range 1 to 2
	/// swaps, giving [100, 200, 300].
	/// </summary>
	private static PriceList Sort(LocalTicketDataSource Ticket,int left,int right)
	{
		int i = left;
		int j = right;

		int pivot = Convert.ToInt32(Ticket[(left + right)/2].num);

		if( left <= right )
		{
			do
			{
				while( Convert.ToInt32(Ticket[i].num) < pivot )
				{
					++i;
				}
				while( Convert.ToInt32(Ticket[j].num) > pivot )
				{
					--j;
				}
				if( i > j ) 
					 break;
				price swap = Ticket[i];
				Ticket[i] = Ticket[j];
				Ticket[j] = swap;
				++i; --j;
			}
			while(i <= j);
		}

		// After partitioning, j is the last index of the left part and i the first of the right
		// part, so each side is sorted recursively.
		if( left < j)
		{
			Sort( Ticket , left, j );
		}

		if( i < right )
		{
			Sort( Ticket , i, right );
		}
		return (PriceList)Ticket;
	}

}
