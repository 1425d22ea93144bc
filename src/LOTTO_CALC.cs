/*
 * Works out sold amounts for ticket packs from the gap between a pack's recorded positions and its
 * per-ticket value, then turns those amounts into report rows and a saved report. RunDailyClose
 * totals the Ticket3 list that calculate1 to calculate5 append to and hands Ticket4 to calculate6.
 * It then calls calculate8, which reloads the working text files, records activations, builds rows
 * through Totalshift and saves a Reports record. StartShiftActivation and autoactivate set the
 * next shift's starting positions, and onlineentry keeps sales figures in day.txt and
 * currentonlinesales.txt through write_online and read_online. State is shared through files named
 * by FilePath.Get, static stores such as Activation, Reportdata, Removed and ReportStats, and
 * Processdata.processdata.FileLock. The trep argument picks the mode: 1 reads and clears the
 * t-prefixed files and leads to a "Day" report, 10 skips many file writes and every report save,
 * and other values take the shift path.
 */
using cliext;
using cliext.impl;
using System;
using System.Data.SQLite;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;
using GUI;

/// <summary>
/// Every member is static and the class has no fields. Int, bool and string parameters are passed
/// by value, so assignments to them inside these methods stay local, and results come back only
/// through the lists, files, static stores and return values. Lists are appended to with insert_n
/// at index _Mysize, and a pack is identified everywhere by the string barcode + packnumber.
/// </summary>
class lotto_calc
{
    #region Calculations

    /// <summary>
    /// Prices each pack for Ticket3 once. The first loop covers the first cot packs of Ticket and
    /// also copies each of them into Ticket4. The second loop covers any Ticket2 pack still missing
    /// from Ticket3. rev chooses whether counting runs down from the end of the pack or up from
    /// StartPosition.
    /// </summary>
    public static void calculate1(TicketList Ticket, TicketList Ticket2, TicketList Ticket3, TicketList Ticket4, int sum, int sale,
                                  int cot, int cot2, int position, int times, bool rev, String Tic1,int StartPosition)
    {
        
        // cot must not exceed Ticket's size, because the indexer is read without a bounds check.
        for (int i = 0; i < cot; i++)
        {
            Tic1 = Ticket[i].barcode + Ticket[i].packnumber;

            // Packs already priced, for example by calculate3 inside calculate5, are skipped so a
            // pack is never counted twice.
            if (lotto_fuc.same(Ticket3, Tic1) == true)
                continue;

            String w = "";

            if (rev == true)
            {
                // Backward mode: the pack is stored one place before StartPosition, and times
                // counts the places from there up to the recorded position. With StartPosition 1,
                // position 5 and value 2, position becomes 0, times is 1 - 1 + 5 = 5 and sum is
                // 10.
                position = StartPosition - 1;
                times = 1 - StartPosition + Ticket[i].position;
                sum = Ticket[i].value * times;
            }
            else
            {
                w = "";
                // Forward mode: the position is the number getdata returns for selector 10,
                // integer-divided by the ticket value, then moved by StartPosition. With 300,
                // value 10 and StartPosition 0 this gives 30. A value of 0 throws
                // DivideByZeroException.
                position = Convert.ToInt32((Lotto_Data.getdata(Ticket[i].barcode, w, w, 10, 0))) /
                Ticket[i].value + StartPosition;

                w = "";
                // lotto_fuc.sum1 gets the value, the number of places past StartPosition and the
                // same selector-10 number, and returns the amount stored as this pack's sum.
                sum = lotto_fuc.sum1(Ticket[i].value, Ticket[i].position - StartPosition,
                Convert.ToInt32((Lotto_Data.getdata(Ticket[i].barcode, w, w, 10, 0))));
            }

            // The sum goes into the fifth constructor argument, which later reads back as value;
            // RunDailyClose adds up value across Ticket3.
            ticket Tic = new ticket(Ticket[i].barcode, Ticket[i].packnumber, position,
            Ticket[i].name, sum, Ticket[i].percent);
            Ticket4.insert_n(Ticket4._Mysize, 1, Tic);

            // A second instance is built so that the Ticket3 entry is not the object held in
            // Ticket4, whose names calculate6 overwrites with the date.
            ticket Tic2 = new ticket(Ticket[i].barcode, Ticket[i].packnumber, position,
            Ticket[i].name, sum, Ticket[i].percent);
            Ticket3.insert_n(Ticket3._Mysize, 1, Tic2);
        }

        // Whatever cot2 the caller passed is replaced by Ticket2's full size, so every Ticket2
        // pack is considered.
        cot2 = Ticket2._Mysize;

        for (int i = 0; i < cot2; i++)
        {
            Tic1 = Ticket2[i].barcode + Ticket2[i].packnumber;

            // The membership check also sees packs added by the first loop, so a pack in both
            // Ticket and Ticket2 keeps only its first-loop amount.
            if (lotto_fuc.same(Ticket3, Tic1) == true)
                continue;

            if (rev == true)
            {
                string w = "";

                w = "";
                    // sale is the pack's last position: StartPosition plus the selector-10 number
                    // divided by the selector-2 number, minus one. With StartPosition 0, 300 and
                    // 10 it is 29, and a pack at position 20 gives times 9.
                    sale = StartPosition +
                    Convert.ToInt32((Lotto_Data.getdata(Ticket2[i].barcode, w, w, 10, 0))) /
                    Convert.ToInt32((Lotto_Data.getdata(Ticket2[i].barcode, w, w, 2, 0))) - 1;

                    times = sale - Ticket2[i].position;
            }
            else
            {
                // Forward mode counts the places already passed since StartPosition.
                times = Ticket2[i].position - StartPosition;
            }

            sum = Ticket2[i].value * times;

            // The sign of times depends on direction, so the amount is made non-negative. Position
            // 20 and value 10 give 200 either way.
            if (sum < 0)
                sum = -sum;

            ticket Tic = new ticket(Ticket2[i].barcode, Ticket2[i].packnumber, Ticket2[i].position,
            Ticket2[i].name, sum, Ticket2[i].percent);
            // Unlike the first loop, the entry keeps Ticket2's own position and is not added to
            // Ticket4.
            Ticket3.insert_n(Ticket3._Mysize, 1, Tic);
        }

    }

    //ticket is active and in ticket2 but not in ticket3
    
    public static void calculate2(TicketList Ticket, TicketList Ticket2, TicketList Ticket3, TicketList Ticket4, int sum, int sale,
                                  int cot, int position, int times, bool NO, bool NO2, bool rev, int StartPosition)
    {

        // Same pricing as calculate1's first loop, but with no check against Ticket3, so each of
        // the first cot packs of Ticket is added to both Ticket4 and Ticket3. calculate5 calls
        // this only when Ticket3 was empty or could not be read.
        for (int i = 0; i < cot; i++)
        {
            string w = "";

            if (rev == false)
            {
                position = Convert.ToInt32((Lotto_Data.getdata(Ticket[i].barcode, w, w, 10, 0))) / Ticket[i].value
                + StartPosition;

                w = "";
                sum = lotto_fuc.sum1(Ticket[i].value, Ticket[i].position - StartPosition,
                Convert.ToInt32((Lotto_Data.getdata(Ticket[i].barcode, w, w, 10, 0))));
            }
            else
            {
                position = StartPosition - 1;
                times = 1 - StartPosition + Ticket[i].position;
                sum = Ticket[i].value * times;
            }

//ticket is active but not in the file
            ticket Tic = new ticket(Ticket[i].barcode, Ticket[i].packnumber, position,
            Ticket[i].name, sum, Ticket[i].percent);
            Ticket4.insert_n(Ticket4._Mysize, 1, Tic);
//ticket is sold
            ticket Tic2 = new ticket(Ticket[i].barcode, Ticket[i].packnumber, position,
            Ticket[i].name, sum, Ticket[i].percent);
            Ticket3.insert_n(Ticket3._Mysize, 1, Tic2);
        }

        //check if Ticket2 exists
        try
        {
            // cot is reused as the Ticket2 count. If Ticket2 is null the read throws and the
            // second loop is skipped.
            cot = Ticket2._Mysize;
        }
        catch (NullReferenceException)
        {
            // A caller can also pass NO as true to skip the Ticket2 loop entirely.
            NO = true;
        }

        if (NO == false)
        {
            for (int j = 0; j < cot; j++)
            {
                // Counted from StartPosition, or down from the last position, as calculate1 does.
                if (rev == false)
                    times = Ticket2[j].position - StartPosition;
                else
                {
                    string w = "";
                    // Backward count from the last position. StartPosition 0, 300, 10 and position
                    // 20 give 0 + 30 - 1 - 20 = 9, matching calculate1's sale minus position.
                    times = StartPosition + Convert.ToInt32((Lotto_Data.getdata(Ticket2[j].barcode, w, w, 10, 0))) /
                    Convert.ToInt32((Lotto_Data.getdata(Ticket2[j].barcode, w, w, 2, 0))) - 1 - Ticket2[j].position;
                }

                sum = Ticket2[j].value * times;

                // The forward difference goes negative for a pack behind StartPosition, so it is
                // made positive.
                if (sum < 0)
                    sum = -sum;

                ticket Tic3 = new ticket(Ticket2[j].barcode, Ticket2[j].packnumber, Ticket2[j].position,
                Ticket2[j].name, sum, Ticket2[j].percent);
                Ticket3.insert_n(Ticket3._Mysize, 1, Tic3);
            }
        }
    }

    //position changed in the file ticket is sold

    public static void calculate3(TicketList Ticket, TicketList Ticket2, TicketList Ticket3,
    int sum, int sale, int cot, int cot2, int times, string Tic1, string Tic2)
    {

        // Matches each of the first cot2 Ticket2 packs against the first cot Ticket packs by key.
        // It appends a Ticket3 entry for every match, so a key repeated in Ticket yields several
        // entries.
        for (int i = 0; i < cot2; i++)
        {
            Tic2 = Ticket2[i].barcode + Ticket2[i].packnumber;

            for (int j = 0; j < cot; j++)
            {
                try
                {
                    Tic1 = Ticket[j].barcode + Ticket[j].packnumber;
                }
                catch (ArgumentOutOfRangeException)
                {
                    // cot may be larger than Ticket. The indexer's ArgumentOutOfRangeException
                    // ends the inner scan for this Ticket2 pack instead of failing the call.
                    break;
                }

                if (Tic1.Equals(Tic2))
                {
                    // Ticket at position 20 and Ticket2 at position 12 with value 5 give times 8
                    // and sum 40. Reversed positions give -8, and the sign is removed below.
                    times = Ticket[j].position - Ticket2[i].position;

                    sum = Ticket[j].value * times;

                    if (sum < 0)
                        sum = -sum;

                    // The entry keeps Ticket2's position but takes name, value-based sum and
                    // percent from the Ticket side.
                    ticket Tic = new ticket(Ticket[j].barcode, Ticket[j].packnumber, Ticket2[i].position,
                    Ticket[j].name, sum, Ticket[j].percent);
                    Ticket3.insert_n(Ticket3._Mysize, 1, Tic);
                }
            }
        }

    }

    //ticket is sold but not in the file

    public static void calculate4(TicketList Ticket, TicketList Ticket3, TicketList Ticket4,
    int sum, int position, int cot, bool rev, int StartPosition)
    {

        // Runs only the first loop of calculate2: each of the first cot packs of Ticket is priced
        // and added to both Ticket4 and Ticket3, with no Ticket2 pass.
        for (int i = 0; i < cot; i++)
        {
            string w = "";

            if (rev == false)
            {
                position = Convert.ToInt32((Lotto_Data.getdata(Ticket[i].barcode, w, w, 10, 0))) / Ticket[i].value
                + StartPosition;

                w = "";
                sum = lotto_fuc.sum1(Ticket[i].value, Ticket[i].position - StartPosition,
                Convert.ToInt32((Lotto_Data.getdata(Ticket[i].barcode, w, w, 10, 0))));
            }
            else
            {
                position = StartPosition - 1 ;
                int times = 1 - StartPosition + Ticket[i].position;
                sum = Ticket[i].value * times;
            }

            ticket tic = new ticket(Ticket[i].barcode, Ticket[i].packnumber, position,
            Ticket[i].name, sum, Ticket[i].percent);

            Ticket4.insert_n(Ticket4._Mysize, 1, tic);

            ticket Tic3 = new ticket(Ticket[i].barcode, Ticket[i].packnumber, position,
            Ticket[i].name, sum, Ticket[i].percent);

            Ticket3.insert_n(Ticket3._Mysize, 1, Tic3);
        }
    }

    //ticket is sold 

    public static void calculate5(TicketList Ticket, TicketList Ticket2, TicketList Ticket3, TicketList Ticket4,
    int sum, int sale, int cot, int cot2, int position, int times, bool NO, bool NO2, bool rev,
    string Tic1, string Tic2, int StartPosition)
    {
        // Pairs matched between Ticket and Ticket2 are priced first, so the later calls can tell
        // from Ticket3 what is already counted.
        calculate3(Ticket, Ticket2, Ticket3, sum, sale, cot, cot2, times, Tic1, Tic2);

        try
        {
            // A null Ticket3 throws here and sets NO, which sends control to calculate2.
            cot2 = Ticket3._Mysize;
        }
        catch (NullReferenceException)
        {
            NO = true;
        }

        // An empty Ticket3 means no pairs matched, so calculate2 adds every pack without
        // membership checks.
        if (cot2 == 0 || NO == true)
        {
            calculate2(Ticket, Ticket2, Ticket3, Ticket4, sum, sale, cot, position, times, NO, NO2, rev, StartPosition);
        }

        if (NO == false && cot2 > 0)
        {
            // With matches present, calculate1 skips the packs calculate3 already placed in
            // Ticket3.
            calculate1(Ticket, Ticket2, Ticket3, Ticket4, sum, sale, cot, cot2, position, times, rev, Tic1, StartPosition);
        }

    }

    #endregion

    #region Detailed Calculations

    /// <summary>
    /// Copies Ticket4 packs into soldpks, stamps every Ticket4 entry's name with the current date,
    /// writes soldpks to sold.txt and empties it, so soldpks only stages the write.
    /// </summary>
    public static void calculate6(TicketList soldpks, TicketList Ticket4, int trep)
    {
        for (int i = 0; i < Ticket4._Mysize; i++)
        {
            // Only keys not yet in soldpks are added, so a pack appears once in sold.txt even if
            // Ticket4 repeats it.
            if (lotto_fuc.same(soldpks, Ticket4[i].barcode + Ticket4[i].packnumber) == false)
            {
                ticket tic = Ticket4[i];

                    soldpks.insert_n(soldpks._Mysize, 1, tic);

            }

            // The date is set on each Ticket4 entry, whether or not it was added above.
            Ticket4[i].name = lotto_views.gettime("date");
        }

        // With trep 10 nothing reaches sold.txt, but soldpks is still emptied below.
        if (trep != 10)
        {
            lotto_fuc.storeticket(soldpks, FilePath.Get("sold.txt"));

            lotto_fuc.re_size_sold_ticket();
        }

        soldpks.erase_n(0, soldpks._Mysize);
    }

    /// <summary>
    /// Returns true and clears count.txt when Lotto_Data.counter() reaches the threshold tied to a
    /// set flag: three needs 1, one needs 2, two needs 3 and zero needs 4. firstcount must be
    /// positive. counter() is evaluated again for each test.
    /// </summary>
    public static bool calculate7(object dates, bool one, bool two, bool three, bool zero, int firstcount)
    {

        // The first passing test wins. A count of 2 with three set returns true at once. A count
        // of 2 with only two set fails every test and returns false, leaving count.txt as it is.
        if (Lotto_Data.counter() >= 1 && three == true && firstcount > 0)
        {
            FileManager.ClearFile(FilePath.Get("count.txt"));
            return true;
        }

        if (Lotto_Data.counter() >= 2 && one == true && firstcount > 0)
        {
            FileManager.ClearFile(FilePath.Get("count.txt"));
            return true;
        }

        if (Lotto_Data.counter() >= 3 && two == true && firstcount > 0)
        {
            FileManager.ClearFile(FilePath.Get("count.txt"));
            return true;
        }

        if (Lotto_Data.counter() >= 4 && zero == true && firstcount > 0)
        {
            FileManager.ClearFile(FilePath.Get("count.txt"));
            return true;
        }

        return false;
    }

    #endregion

    #region Calculation 

    /// <summary>
    /// Finishes a close. It reloads the discontinued and active lists from the working files,
    /// records activations for new active packs, and adds to sum for packs moved in NewPackPos.txt.
    /// Unless trep is 10, it then builds report rows through Totalshift, saves report statistics
    /// and saves a "Fix", "Day" or "Shift" Reports record. It then ties the saved rows to that
    /// record's id. It returns nothing. Its results are in the static stores, the database and the
    /// cleared files.
    /// </summary>
    public static void calculate8(TicketList Ticket2, TicketList Ticket5, TicketList Ticket6, TicketList Ticket, TicketList Ticket3,
int disize, double linesale, int trep, int sum, int lngh, double profit, int packsold, object three, object four,
object five, object six, object seven, object eight, string twenty, string user, object onlinesales, object Tic1,
bool check2, double scratchcash, double linecash, bool boxes, bool backwards, bool Machine, string BadPosition,
int StartPosition, bool Demo)
    {
        string date = "";
        int sReportid = 0;
        int rp = 0;

        int ticketSize = Ticket6._Mysize;

        // Ticket6 is emptied before assign so the active list holds only what the files give.
        Ticket6.erase_n(0, ticketSize);

        // Removed is cleared before RemovedStored fills it from the removed file below.
        Removed.ErrorDelete();

        if (trep == 1)
        {
            // Mode 1 reads the t-prefixed files. Other modes read the unprefixed ones.
            Ticket5.assign(lotto_fuc.retrieve(FilePath.Get("tdis.txt")));

            // When Machine is set, the machine file's packs are merged with the active ones
            // through AddTicket, so they get activation rows and row codes too.
            if (Machine == true)
                Ticket6.assign(lotto_fuc.AddTicket(lotto_fuc.retrieve(FilePath.Get("tactive.txt")),
                lotto_fuc.retrieve(FilePath.Get("TMachine.txt"))));

            else Ticket6.assign(lotto_fuc.retrieve(FilePath.Get("tactive.txt")));

            // tremoved.txt is reduced against the inventory list and rewritten first, so
            // RemovedStored then reads the reduced file.
            lotto_fuc.remove_common_packs(lotto_fuc.retrieve(FilePath.Get("tremoved.txt")),
            lotto_fuc.convert2(lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"))),
            FilePath.Get("tremoved.txt"));

            lotto_fuc.RemovedStored(lotto_fuc.retrieve(FilePath.Get("tremoved.txt")));
        }
        else
        {
            Ticket5.assign(lotto_fuc.retrieve(FilePath.Get("dis.txt")));
            
            if (Machine == true)
                Ticket6.assign(lotto_fuc.AddTicket(lotto_fuc.retrieve(FilePath.Get("active.txt")),
                lotto_fuc.retrieve(FilePath.Get("Machine.txt"))));

            else Ticket6.assign(lotto_fuc.retrieve(FilePath.Get("active.txt")));

            lotto_fuc.RemovedStored(lotto_fuc.retrieve(FilePath.Get("removed.txt")));
        }

        //check if tickets have been activated

        try
        {
            // A null list counts as size 0 here instead of failing.
            ticketSize = Ticket6._Mysize;
        }
        catch (NullReferenceException)
        {
            ticketSize = 0;
        }

        try
        {
            disize = Ticket5._Mysize;
        }
        catch (NullReferenceException)
        {
            disize = 0;
        }

        // The Activation store is cleared before this run's activation rows are inserted.
        Activation.ErrorDelete();
        Activation.resetText();

        if (ticketSize != 0)
        {
            TicketCollection p = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt")));

            for (int i = 0; i < ticketSize; i++)
            {
                // Modes 1 and 10 record no activations. Every other mode records each active pack
                // missing from Activation.
                switch (trep)
                {
                    case 1:
                        break;

                    case 10:
                        break;
                    default:

                        // Convert.ToInt32 requires a numeric barcode string; other text throws
                        // FormatException.
                        if (Activation.Exist(Convert.ToInt32(Ticket6[i].barcode), Ticket6[i].packnumber) == false)
                        {                            
                            // The "Activated" stat is saved only once per pack, and before the
                            // Get_RawDate and Get_Time reads below, which take the date and time
                            // from that tracker record.
                            if (!TicketTracker.Get_ExistPack("Activated", Ticket6[i].barcode, Ticket6[i].packnumber))
                            {
                                if (boxes == true)
                                {
                                    lotto_fuc.savestats(Ticket6[i].barcode, Ticket6[i].packnumber, "System",
                                    "Activated", Ticket6[i].position.ToString(), BoxClass.getbox(Ticket6[i].barcode +
                                    Ticket6[i].packnumber));
                                }
                                else lotto_fuc.savestats(Ticket6[i].barcode, Ticket6[i].packnumber, "System",
                                "Activated", Ticket6[i].position.ToString(), 0);
                            }

                            Activation.CreateInsertText(Convert.ToInt32(Ticket6[i].barcode),
                            Ticket6[i].packnumber, TicketTracker.Get_RawDate("Activated", Ticket6[i].barcode, Ticket6[i].packnumber),
                            TicketTracker.Get_Time("Activated", Ticket6[i].barcode, Ticket6[i].packnumber));
                        }
                        break;
                }

                // A pack gets an extra amount only when it is in Ticket2, has a NewPackPos.txt
                // entry, and xmlmissing returns "-10" for "Backward position fixed".
                if (lotto_fuc.same(Ticket2, Ticket6[i].barcode + Ticket6[i].packnumber) == true &&
                lotto_fuc.same(p,
                Ticket6[i].barcode + Ticket6[i].packnumber) == true &&
                xmlmissing.get_position(Ticket6[i].barcode, Ticket6[i].packnumber, "Backward position fixed").Equals("-10"))
                {
                    // Equal positions in Ticket2 and NewPackPos.txt mean the pack has not moved,
                    // so nothing is added.
                    if (Ticket2[lotto_fuc.getindex(Ticket2, Ticket6[i].barcode +
                    Ticket6[i].packnumber)].position == p[lotto_fuc.getindex(p,
                    Ticket6[i].barcode + Ticket6[i].packnumber)].position)
                        continue;

                    if (backwards == false)
                    {
                        // Forward: the places from the NewPackPos.txt position to the last
                        // position. StartPosition 0, 300, 10 and a recorded 25 give 0 + 30 - 25 =
                        // 5, and sum grows by 10 × 5 = 50.
                        int times = StartPosition + Convert.ToInt32((Lotto_Data.getdata(Ticket6[i].barcode, date, date, 10, 0))) /
                        Convert.ToInt32((Lotto_Data.getdata(Ticket6[i].barcode, date, date, 2, 0))) -
                        p[lotto_fuc.getindex(p, Ticket6[i].barcode + Ticket6[i].packnumber)].position;

                        sum = Convert.ToInt32((Lotto_Data.getdata(Ticket6[i].barcode, date, date, 2, 0))) *
                        times + sum;
                    }
                    else
                    {
                        // Backward: the places from StartPosition down to the recorded position.
                        // StartPosition 1 and recorded 6 give times 6.
                        int times = 1 - StartPosition + p[lotto_fuc.getindex(p, Ticket6[i].barcode +
                            Ticket6[i].packnumber)].position;

                        sum = Convert.ToInt32((Lotto_Data.getdata(Ticket6[i].barcode, date, date, 2, 0))) *
                        times + sum;
                    }
                }
            }
            // The activation rows are saved once, after the loop, and p is released.
            Activation.SaveStatic();
            p.Dispose();
        }

        if (trep != 10)
        {
            Reportdata.ErrorDelete();

            // Ticket6 goes in as Totalshift's Active list, which Totalshift disposes, so Ticket6
            // must not be read after this call. Convert.ToBoolean accepts only "True" or "False",
            // in any case, and throws FormatException on other text.
            Totalshift(Ticket, Ticket3, Convert.ToBoolean(twenty), boxes, StartPosition, trep, Ticket5, Ticket6, Machine);

            try
            {
                // rp is the count of packs in Ticket, reported as the first statistic.
                rp = Ticket._Mysize;
            }
            catch (NullReferenceException)
            {
                rp = 0;
            }

            if (trep == 1)
            {
                //total sold fifty

                if (Machine == true)
                {
                    // packsold from the caller is replaced: Ticket2's size less discontinued packs
                    // and, with Machine, less machine packs. 50 − 4 − 3 gives 47.
                    packsold = Ticket2._Mysize - disize -
                    lotto_fuc.retrieve(FilePath.Get("TMachine.txt"))._Mysize;
                }
                else packsold = Ticket2._Mysize - disize;

                // Mode 1 clears its t-prefixed files, plus first.txt and count.txt, after they
                // have been read above and in Totalshift.
                FileManager.ClearFile(FilePath.Get("tactive.txt"));
                FileManager.ClearFile(FilePath.Get("tdis.txt"));
                FileManager.ClearFile(FilePath.Get("TMachine.txt"));
                FileManager.ClearFile(FilePath.Get("tremoved.txt"));
                FileManager.ClearFile(FilePath.Get("first.txt"));
                FileManager.ClearFile(FilePath.Get("count.txt")); 
            }
            else
            {
                if (Machine == true)
                {
                    packsold = Ticket2._Mysize - disize -
                    lotto_fuc.retrieve(FilePath.Get("Machine.txt"))._Mysize;
                }
                else packsold = Ticket2._Mysize - disize;
            }

            FileManager.ClearFile(FilePath.Get("active.txt"));

            // totalsale comes from end.txt, with the direction and StartPosition passed through to
            // getactivetotals.
            double totalsale = Convert.ToDouble(lotto_fuc.getactivetotals(lotto_fuc.retrieve(FilePath.Get("end.txt")),
            backwards, StartPosition));

            ReportStats.ErrorDelete();

            // lngh here is the inventory count RunDailyClose passes in that slot, and the last
            // value is today's stored day total.
            ReportStats.SaveStatic(rp, packsold, totalsale, lotto_fuc.getinactivecount(true), BadPosition, lngh,
            Convert.ToDouble(lotto_fuc.daytotal(lotto_views.gettime("date"))));

            if (trep != 10)
            {
                // A fix report takes priority over mode 1. It saves a "Fix" record and ties the
                // rows to it, but runs no database sync.
                if (user.Equals("Fixed Previous Report"))
                {
                    DateTime date1 = DateTime.Now;

                    // ToString("s") is the sortable date-time form, so its first ten characters
                    // are the yyyy-MM-dd date.
                    Reports report2 = new Reports(0, date1.ToString("s").Substring(0, 10),
                    lotto_views.gettime("time"), user, "Fix", linesale, Convert.ToDouble(sum),
                    linecash, scratchcash, profit, "", 0, 0, 0d);

                    report2.PROFIT = profit;

                    // The new record id is pushed into each store after their SaveStatic calls,
                    // which links this run's saved rows to the report.
                    sReportid = Convert.ToInt32(report2.Save_GETID());
                    Activation.Update_rid(sReportid);
                    Reportdata.AssignReport(sReportid);
                    Removed.AssignReport(sReportid);
                    ReportStats.AssignReport(sReportid);

                    // Dispose runs only when Reports implements IDisposable.
                    IDisposable reportDisposable = report2 as IDisposable;
                    if (reportDisposable != null)
                        reportDisposable.Dispose();
                }
                else if (trep == 1)
                {
                    DateTime date1 = DateTime.Now;

                    Reports report2 = new Reports(0, date1.ToString("s").Substring(0, 10),
                    lotto_views.gettime("time"), user, "Day", linesale, Convert.ToDouble(sum),
                    linecash, scratchcash, profit, "", 0, 0, 0d);

                    report2.PROFIT = profit;

                    int dayid = Convert.ToInt32(report2.Save_GETID());

                    // Only the day report sets the day id and AssignActual before syncing
                    // TicketDatabase.
                    Reports.AssignDayID(dayid);
                    Reportdata.AssignReport(dayid);
                    Removed.AssignReport(dayid);
                    ReportStats.AssignReport(dayid);
                    Reports.AssignActual(dayid);

                    IDisposable reportDisposable = report2 as IDisposable;
                    if (reportDisposable != null)
                        reportDisposable.Dispose();

                    TicketDatabase.Sync();
                }
                else
                {
                    // A shift report asks for the drop amount. Outside demo mode, with the option
                    // on, the dialog is shown modally and kept on top.
                    GUI.ActualLottoTotal drop = new GUI.ActualLottoTotal(true);
                    
                    if (!Demo && ConfigValue.Get_ShowDropValue())
                    {
                        drop.TopMost = true;
                        drop.ShowDialog();
                        drop.TopMost = true;
                        
                        // The dialog reopens until the text box holds something other than
                        // whitespace.
                        if (drop.txt_amount.Text.Trim().Length == 0)
                        {
                            // It is a mandatory field

                            //Show the Dialog again if the value is not entered.

                            do
                            {
                                drop.ShowDialog();
                                
                            } while (drop.txt_amount.Text.Trim().Length == 0);
                        }

                    }
                    else
                    {
                        // Demo mode or a disabled option records a drop of 0.
                        drop.txt_amount.Text = "0";
                    }

                    DateTime date1 = DateTime.Now;

                    Reports report2 = new Reports(0, date1.ToString("s").Substring(0, 10),
                    lotto_views.gettime("time"), user, "Shift", linesale, Convert.ToDouble(sum),
                    linecash, scratchcash, profit, "", 0, 0, Convert.ToDouble(drop.txt_amount.Text));

                    report2.PROFIT = profit;

                    sReportid = Convert.ToInt32(report2.Save_GETID());
                    
                    Activation.Update_rid(sReportid);
                    Reportdata.AssignReport(sReportid);
                    Removed.AssignReport(sReportid);
                    ReportStats.AssignReport(sReportid);
                    // The dialog is disposed only after its text has been read into the report.
                    drop.Dispose();

                    IDisposable reportDisposable = report2 as IDisposable;
                    if (reportDisposable != null)
                        reportDisposable.Dispose();

                    TicketDatabase.Sync();
                }
            }
        }
    }

    /// <summary>
    /// Folds packs from the discontinued file, and with Machine from the machine file, into Ticket2
    /// so they are priced like ended packs. It drops entries already present and logs an undo for
    /// them. Then it trims NewPackPos.txt and adds packs recorded there that are in Ticket but not
    /// Ticket2 to both Ticket4 and Ticket2.
    /// </summary>
    public static void calculate9(TicketList Ticket, TicketList Ticket5, TicketList Ticket7, TicketList Ticket2, TicketList Ticket4,
    string dis, int trep, bool backward, bool Machine, int StartPosition)
    {
        try
        {
            // Ticket5 and Ticket7 are reassigned to new lists here, so the caller's lists are not
            // the ones filled. Any exception in this block is swallowed.
            Ticket5 = lotto_fuc.retrieve(dis);

            // Outside mode 1, Ticket7 holds the running tdis.txt list so this shift's discontinued
            // packs can be appended to it.
            if (trep != 1)
                Ticket7 = lotto_fuc.retrieve(FilePath.Get("tdis.txt"));
            
            if (Ticket5._Mysize != 0)
            {
                for (int i = 0; i < Ticket5._Mysize; i++)
                {
                    String w = "";

                    if (lotto_fuc.same(Ticket2, Ticket5[i].barcode + Ticket5[i].packnumber) == false)
                    {
                        // getdata selectors 1, 2 and 7 supply the name, value and percent
                        // arguments for the new entry.
                        ticket Tic = new ticket(Ticket5[i].barcode, Ticket5[i].packnumber,
                        Ticket5[i].position,
                        Lotto_Data.getdata(Ticket5[i].barcode, w, w, 1, 0),
                        Convert.ToInt32((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 2, 0))),
                        Convert.ToDouble((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 7, 0))));

                        Ticket2.insert_n(Ticket2._Mysize, 1, Tic);

                        // In mode 1 Ticket7 is not loaded from tdis.txt, so nothing is appended to
                        // it.
                        if (trep != 1)
                        {
                            ticket Tic2 = new ticket(Ticket5[i].barcode, Ticket5[i].packnumber,
                            Ticket5[i].position,
                            Lotto_Data.getdata(Ticket5[i].barcode, w, w, 1, 0),
                            Convert.ToInt32((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 2, 0))),
                            Convert.ToDouble((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 7, 0))));

                            Ticket7.insert_n(Ticket7._Mysize, 1, Tic2);
                        }
                    }
                    else
                    {
                        // A discontinued pack already in Ticket2 is logged as "Undo Discontinue"
                        // and removed from the list.
                        if (trep != 10)
                        {
                            lotto_fuc.savestats(Ticket5[i].barcode, Ticket5[i].packnumber, "System",
                            "Undo Discontinue", Ticket5[i].position.ToString(), 0);
                        }

                        TicketIterator position = new TicketIterator();
                        position._Mycont = Ticket5;
                        position._Myoffset = 0;
                        position.move(i);
                        // After the erase the next entry moves into index i, so i is stepped back
                        // to visit it.
                        Ticket5.erase(position);
                        i = i - 1;
                    }
                }

                // The updated list is written to tdis.txt only in shift modes, neither 1 nor 10.
                if (trep != 1 && trep != 10)
                    lotto_fuc.storeticket(Ticket7, FilePath.Get("tdis.txt"));
            }
        }
        catch (Exception)
        {

        }

        // When trep is 1 and no exception came first, Ticket7 is still the caller's list, so this
        // empties the caller's list.
        Ticket5.erase_n(0, Ticket5._Mysize);
        Ticket7.erase_n(0, Ticket7._Mysize);

        if (Machine == true)
        {
            try
            {
                // Shift modes read Machine.txt as the source and TMachine.txt as the running list.
                // Mode 1 reads TMachine.txt as the source and keeps the emptied Ticket7.
                if (trep != 1)
                {
                    Ticket5 = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("Machine.txt")));
                    Ticket7 = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("TMachine.txt")));
                }
                else
                {
                    Ticket5 = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("TMachine.txt")));
                }

                String w;

                if (Ticket5._Mysize > 0)
                {
                    for (int i = 0; i < Ticket5._Mysize; i++)
                    {
                        if (lotto_fuc.same(Ticket2, Ticket5[i].barcode + Ticket5[i].packnumber) == false)
                        {
                            // Backward puts the pack at its last position, StartPosition +
                            // selector 10 / selector 2 - 1. Forward puts it at StartPosition.
                            if (backward == true)
                            {
                                w = "";
                                ticket Tic = new ticket(Ticket5[i].barcode, Ticket5[i].packnumber,
                                StartPosition + Convert.ToInt32(Lotto_Data.getdata(Ticket5[i].barcode, w, w, 10, 0)) /
                                Convert.ToInt32(Lotto_Data.getdata(Ticket5[i].barcode, w, w, 2, 0)) - 1,
                                Lotto_Data.getdata(Ticket5[i].barcode, w, w, 1, 0),
                                Convert.ToInt32((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 2, 0))),
                                Convert.ToDouble((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 7, 0))));

                                Ticket2.insert_n(Ticket2._Mysize, 1, Tic);
                            }
                            else
                            {
                                w = "";
                                ticket Tic = new ticket(Ticket5[i].barcode, Ticket5[i].packnumber,
                                StartPosition,
                                Lotto_Data.getdata(Ticket5[i].barcode, w, w, 1, 0),
                                Convert.ToInt32((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 2, 0))),
                                Convert.ToDouble((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 7, 0))));

                                Ticket2.insert_n(Ticket2._Mysize, 1, Tic);
                            }

                            // Mode 1 continues the for loop and skips the Ticket7 append. Mode 10
                            // appends without removing. Other modes remove the pack and log
                            // "Removed" first.
                            switch (trep)
                            {
                                case 1:
                                    continue;
                                case 10:

                                    break;
                                default:
                                    lotto_fuc.RemovePack(Ticket5[i].barcode, Ticket5[i].packnumber);

                                    lotto_fuc.savestats(Ticket5[i].barcode, Ticket5[i].packnumber, "System",
                                    "Removed", Ticket5[i].position.ToString(), 0);

                                    break;
                            }

                            w = "";
                            // Ticket7 keeps the position read from the machine file, not the
                            // position given to Ticket2 above.
                            ticket Tic2 = new ticket(Ticket5[i].barcode, Ticket5[i].packnumber,
                            Ticket5[i].position,
                            Lotto_Data.getdata(Ticket5[i].barcode, w, w, 1, 0),
                            Convert.ToInt32((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 2, 0))),
                            Convert.ToDouble((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 7, 0))));

                            Ticket7.insert_n(Ticket7._Mysize, 1, Tic2);
                        }
                        else
                        {
                            // A machine pack already in Ticket2 is logged as "Undo Machine"
                            // outside mode 10, then erased with the same step-back as above.
                            if (trep != 10)
                                lotto_fuc.savestats(Ticket5[i].barcode, Ticket5[i].packnumber, "System",
                                "Undo Machine", Ticket5[i].position.ToString(), 0);

                            TicketIterator position = new TicketIterator();
                            position._Mycont = Ticket5;
                            position._Myoffset = 0;
                            position.move(i);
                            Ticket5.erase(position);
                            i = i - 1;
                        }
                    }

                    // TMachine.txt is rewritten from Ticket7 unless the mode is 10.
                    if (trep != 10)
                        lotto_fuc.storeticket(Ticket7, FilePath.Get("TMachine.txt"));
                }
            }
            catch (Exception)
            {

            }
        }

        Ticket5.erase_n(0, Ticket5._Mysize);
        Ticket7.erase_n(0, Ticket7._Mysize);
        // NewPackPos.txt is reloaded so it can be trimmed against the updated Ticket2.
        Ticket5.assign(lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt")));

        //remove ticket in new pack position when transaction backward doesnt
        //mean the tickets have been activated

        for (int i = 0; i < Ticket5._Mysize; i++)
        {
            // Only packs in Ticket2 whose xmlmissing marker is "-10" can be dropped from
            // NewPackPos.txt.
            if (lotto_fuc.same(Ticket2,
            Ticket5[i].barcode + Ticket5[i].packnumber) == true &&
            xmlmissing.get_position(Ticket5[i].barcode, Ticket5[i].packnumber, "Backward position fixed").Equals("-10"))
            {
                if (backward == false)
                {
                    // Forward: a Ticket2 position past the recorded one drops the entry. Recorded
                    // 5 and current 8 drop it, while current 5 keeps it.
                    if (Ticket2[lotto_fuc.getindex(Ticket2, Ticket5[i].barcode + Ticket5[i].packnumber)].position >
                    Ticket5[i].position)
                    {
                        TicketIterator position = new TicketIterator();
                        position._Mycont = Ticket5;
                        position._Myoffset = 0;
                        // getindex looks the key up again, so with repeated keys the first copy is
                        // erased. i is stepped back so the shifted entry is checked.
                        position.move(lotto_fuc.getindex(Ticket5, Ticket5[i].barcode + Ticket5[i].packnumber));
                        Ticket5.erase(position);

                        i = i - 1;

                        continue;
                    }
                    else continue;
                }
                else
                {
                    // Backward mirrors this: a Ticket2 position below the recorded one drops the
                    // entry.
                    if (Ticket2[lotto_fuc.getindex(Ticket2, Ticket5[i].barcode + Ticket5[i].packnumber)].position <
                    Ticket5[i].position)
                    {
                        TicketIterator position = new TicketIterator();
                        position._Mycont = Ticket5;
                        position._Myoffset = 0;
                        position.move(lotto_fuc.getindex(Ticket5, Ticket5[i].barcode + Ticket5[i].packnumber));
                        Ticket5.erase(position);

                        i = i - 1;

                        continue;
                    }
                    else continue;
                }
            }
        }

        // The trimmed list is saved before the pass below, which reads but does not change it.
        lotto_fuc.storeticket(Ticket5, FilePath.Get("NewPackPos.txt"));

        int StoreTicketLength = Ticket5._Mysize;

        if (StoreTicketLength > 0)
        {
            for (int i = 0; i < StoreTicketLength; i++)
            {
                // A recorded pack is added only if Ticket holds it and Ticket2 does not yet, so it
                // then ends at its recorded position.
                if (lotto_fuc.same(Ticket, Ticket5[i].barcode + Ticket5[i].packnumber) == false)
                    continue;

                if (lotto_fuc.same(Ticket2, Ticket5[i].barcode + Ticket5[i].packnumber) == true)
                    continue;

                else
                {
                    String w = "";

                    // Ticket4 and Ticket2 each receive their own instance built from the recorded
                    // position.
                    ticket Tic = new ticket(Ticket5[i].barcode, Ticket5[i].packnumber,
                    Ticket5[i].position,
                    Lotto_Data.getdata(Ticket5[i].barcode, w, w, 1, 0),
                    Convert.ToInt32((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 2, 0))),
                    Convert.ToDouble((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 7, 0))));

                    Ticket4.insert_n(Ticket4._Mysize, 1, Tic);

                    ticket Tic2 = new ticket(Ticket5[i].barcode, Ticket5[i].packnumber,
                    Ticket5[i].position,
                    Lotto_Data.getdata(Ticket5[i].barcode, w, w, 1, 0),
                    Convert.ToInt32((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 2, 0))),
                    Convert.ToDouble((Lotto_Data.getdata(Ticket5[i].barcode, w, w, 7, 0))));


                    Ticket2.insert_n(Ticket2._Mysize, 1, Tic2);

                }
            }
        }

        // Both work lists are emptied so nothing carries into the next call.
        Ticket5.erase_n(0, Ticket5._Mysize);
        Ticket7.erase_n(0, Ticket7._Mysize);
    }

    #endregion

    #region Report Totals
    /// <summary>
    /// Sums value and percent-weighted value over Ticket3, stores the day total, and derives
    /// packsold from the inventory. It hands off to calculate8 and then clears the shift files. It
    /// returns the summed value.
    /// </summary>
    public static int RunDailyClose(int Shifttotal, TicketList Ticket2, TicketList Ticket5, TicketList Ticket6, TicketList Ticket, TicketList Ticket3,
     int disize, double linesale, int trep, object three, object four, object five, object six, object seven,
     object eight, string twenty, string user, object onlinesales, object Tic1, bool check2, double scratchcash,
     double linecash, TicketList soldpks, TicketList Ticket4, bool boxes, bool backwards, bool Machine, string BadPosition,
     int StartPosition, bool Demo)
    {
        int sum = 0;
        double profit = 0;
        int packno = 0;

        // packno moves in step with i. Entries with value 30 at 0.05 and 20 at 0.06 give sum 50
        // and profit 1.5 + 1.2 = 2.7.
        for (int i = 0; i < Ticket3._Mysize; i++)
        {
            sum = Ticket3[packno].value + sum;

            double y = Ticket3[packno].value;

            profit = Ticket3[packno].percent * y + profit;

            packno = packno + 1; 
        }

        // The total is taken before calculate8 runs Totalshift, which raises Ticket3 values in
        // place, so the returned value and stored day total exclude those raises.
        int lngh = sum;

        // calculate6 writes sold.txt, which Totalshift later reads in calculate8, so this must run
        // first.
        if (Ticket4._Mysize != 0)
            calculate6(soldpks, Ticket4, trep);

        int TotalActivation = 0;
        int InventoryCount = 0;
        int packsold;

        if (trep != 10)
        {
            lotto_fuc.storedaytotal(lotto_views.gettime("date"), Convert.ToString(sum),
            Convert.ToString(profit));

            try
            {
                // Inventory size before and after the packs call. Their difference is the change
                // that call made to Inventory.txt. A failed read counts as 0.
                TotalActivation = lotto_fuc.convert2
                (lotto_Inventory.getInventory(FilePath.Get("Inventory.txt")))._Mysize;
            }
            catch (NullReferenceException)
            {
                TotalActivation = 0;
            }

            // Each Ticket4 pack goes to lotto_Inventory.packs together with 3.
            lotto_Inventory.packs(lotto_fuc.convert(Ticket4), 3);

            try
            {
                InventoryCount = lotto_fuc.convert2
                (lotto_Inventory.getInventory(FilePath.Get("Inventory.txt")))._Mysize;
            }
            catch (NullReferenceException)
            {
                InventoryCount = 0;
            }

        }

        if (trep == 1)
        {
            try
            {
                int ReminderCount = Ticket4._Mysize;
                // In mode 1 the count of Ticket4 entries is used instead.
                packsold = ReminderCount;
            }
            catch (NullReferenceException)
            {
                packsold = 0;
            }
        }
        else
        {
            // 40 before and 37 after give 3. In mode 10 both counts stay 0, giving 0.
            packsold = TotalActivation - InventoryCount;
        }

        // InventoryCount goes into calculate8's lngh slot, and sum into its sum, to which
        // calculate8 may add.
        calculate8(Ticket2, Ticket5, Ticket6, Ticket, Ticket3, disize, linesale, trep,
        sum, InventoryCount, profit, packsold, three, four, five, six, seven, eight, twenty, user,
        onlinesales, Tic1, check2, scratchcash, linecash, boxes, backwards, Machine, BadPosition,
        StartPosition, Demo);

        if (trep != 10)
        {
            // The shift's working files are cleared only after calculate8 has read them.
            FileManager.ClearFile(FilePath.Get("dis.txt"));
            FileManager.ClearFile(FilePath.Get("removed.txt"));
            FileManager.ClearFile(FilePath.Get("Machine.txt"));
            FileManager.ClearFile(FilePath.Get("active.txt"));
        }

        //reinitialize newpackPos to start new day

        Ticket5.erase_n(0, Ticket5._Mysize);
        // Ticket5 now holds NewPackPos.txt as rewritten above. In mode 1 it is further passed with
        // the inventory list to manageNewPackPos.
        Ticket5.assign(lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt")));

        if (trep == 1)
        {
            lotto_fuc.manageNewPackPos(Ticket5, lotto_fuc.convert2(lotto_Inventory.getInventory
            (FilePath.Get("Inventory.txt"))));
        }

        return lngh;
    }

    #endregion

    #region Shift Start, Sorting and Report Rows
    /// <summary>
    /// Starts a shift. Packs from the active file are given starting positions through
    /// autoactivate, and outside mode 10 the result is saved as start.txt and backup.txt. Ticket2
    /// is saved as end2.txt, and shift counters and views are refreshed depending on trep.
    /// </summary>
    public static TicketCollection StartShiftActivation(TicketList Ticket, TicketList Ticket2, int trep, bool backward, int StartPosition)
    {
        lotto_views.activepacks();

        if (trep != 1)
        {
            // Ticket is replaced by a new collection built from autoactivate's result, so the
            // caller's variable is not reassigned.
            Ticket = new TicketCollection(autoactivate(Ticket, backward, FilePath.Get("active.txt"), StartPosition));

            if (trep != 10)
            {
                lotto_fuc.storeticket(Ticket, FilePath.Get("start.txt"));
                lotto_fuc.storeticket(Ticket, FilePath.Get("backup.txt"));
                FileManager.ClearFile(FilePath.Get("active.txt"));
            }
        }
        else
        {
            // Mode 1 reads tactive.txt but clears active.txt.
            Ticket = new TicketCollection(autoactivate(Ticket, backward, FilePath.Get("tactive.txt"), StartPosition));
            FileManager.ClearFile(FilePath.Get("active.txt"));
        }

        lotto_views.activepacks();     

        // Ticket2 is kept in end2.txt unless the mode is 10.
        if (trep != 10)
            lotto_fuc.storeticket(Ticket2, FilePath.Get("end2.txt"));

        switch (trep)
        {
            case 1:

                break;
            case 10:
                break;

            default:

                // Only shift modes store the counter.
                Lotto_Data.storecounter();
                break;
        }
        
        // begin.txt is written after autoactivate has read the previous begin.txt, so each day's
        // check sees the prior state.
        if(trep == 1)
            lotto_fuc.storeticket(Ticket, FilePath.Get("begin.txt"));
        
        if (trep != 10)
            lotto_fuc.storeshifts();

        switch (trep)
        {
            case 1:
                break;
            case 10:
                break;
            default:
                lotto_views.tactive();
                break;
        }

        // Both branches assign a new TicketCollection, so this cast always succeeds.
        return (TicketCollection)Ticket;
    }

    /// <summary>
    /// Picks which discontinued file calculate9 should read. In mode 1 it also resets the day total
    /// before returning.
    /// </summary>
    public static string GetDiscontinueFilePath(int trep)
    {
        if (trep == 1)
        {
            lotto_fuc.resetdaytotal();
            return FilePath.Get("tdis.txt");
        }
        else return FilePath.Get("dis.txt");
    }

    /// <summary>
    /// The flags rank as sort3, sort1, sort2: the first set flag chooses the sorter. An empty
    /// Ticket3 or no flag returns Ticket3 itself, and that cast throws InvalidCastException unless
    /// it is a TicketCollection.
    /// </summary>
    public static TicketCollection SortTickets(TicketList Ticket, TicketList Ticket2, TicketList Ticket3, bool sort1, bool sort2, bool sort3)
    {
        if (Ticket3._Mysize > 0 && sort3 == true)
        {
            return Sorting.Boxsort(Ticket3); 
        }

        if (Ticket3._Mysize != 0 && sort1 == true)
        {
            return Sorting.sort(Ticket3);
        }

        if (Ticket3._Mysize > 0 && sort2 == true)
        {
            return Sorting.forcesort2(Ticket, Ticket2, Ticket3);
        }

        return (TicketCollection)Ticket3;
    }
    
    /// <summary>
    /// Optionally emails a sales summary, clears the active and missed files, and copies the newer
    /// report PDF into folder threefive under a time-stamped name. While copying it holds
    /// Processdata.processdata's file lock and releases it on success or failure.
    /// </summary>
    public static void ArchiveReportPdfs(bool oneeight, bool twofive, string six, string seven, string eight, string onenine,
    int trep, string textBox1, bool threezero, string threeone, bool threethree, object threefour,
    string threefive, bool twothree, object config84, int addon)
    {
        
        Exception Er = null;

        if (oneeight == true)
        {
            // The email goes out only when oneeight is set and the mode is 1 or twofive is set.
            // Any send error is swallowed.
            if (trep == 1 || twofive == true)
            {
                try
                {
                    if (trep != 10)
                    {
                        // The body joins the sale text and addon, for example "Total Sale 120.50"
                        // and "Total Activations: 4" on two lines.
                        Email.email(six, seven, eight, onenine, "Total Sale " + textBox1 +
                        "\nTotal Activations: " + addon, threezero, threeone,
                        config84);

                    }

                    addon = 0;
                      
                }
                catch (Exception)
                {

                }
            }
        }

        // These files are cleared outside mode 10 whether or not an email was sent.
        if (trep != 10)
        {
            FileManager.ClearFile(FilePath.Get("active.txt"));
            FileManager.ClearFile(FilePath.Get("missed.txt"));
            FileManager.ClearFile(FilePath.Get("holdmissed.txt"));
        }

        if (threethree == true && trep != 10)
        {
            //copy the report pdf to the report folder, named with the date

            try
            {
                // The lock is taken before any file check and reset to 0 on both exits below.
                Processdata.processdata.SetFileLock();

                // Nothing is copied when neither viewer1.pdf nor viewer.pdf exists.
                if (File.Exists(String.Format("{0}", Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer1.pdf"))) ||
                    File.Exists(String.Format("{0}", Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer.pdf"))))
                {
                    //compare the write times of viewer.pdf and viewer1.pdf

                    if (File.Exists(String.Format("{0}", Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer1.pdf"))))
                    {
                        // File.GetLastWriteTime does not throw for a missing file and returns a
                        // fixed earliest time, so viewer1.pdf wins when viewer.pdf is absent.
                        DateTime fileTime1 = File.GetLastWriteTime(String.Format("{0}",
                        Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer.pdf")));
                        DateTime fileTime2 = File.GetLastWriteTime(String.Format("{0}",
                        Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer1.pdf")));

                        if (fileTime2 > fileTime1)
                        {
                            if (trep == 1)
                            {
                                // The name is month text, day, year, hour, minute and second
                                // joined by hyphens, then "- Day -" or "- Shift -" and ".pdf".
                                // File.Copy throws if that name already exists.
                                File.Copy(String.Format("{0}", Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer1.pdf")), (threefive + "\\" +
                                    Processdata.processdata.getmonthstring(DateTime.Now.Month) + "-" + DateTime.Now.Day + "-" + DateTime.Now.Year + "-" + DateTime.Now.Hour +
                                    "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second + "- Day -" + ".pdf"));
                            }
                            else
                            {
                                File.Copy(String.Format("{0}", Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer1.pdf")), (threefive + "\\" +
                                Processdata.processdata.getmonthstring(DateTime.Now.Month) + "-" + DateTime.Now.Day + "-" + DateTime.Now.Year + "-" + DateTime.Now.Hour +
                                "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second + "- Shift -" + ".pdf"));
                            }
                        }
                        else
                        {
                            if (trep == 1)
                            {
                                File.Copy(String.Format("{0}", Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer.pdf")), (threefive + "\\" +
                                    Processdata.processdata.getmonthstring(DateTime.Now.Month) + "-" + DateTime.Now.Day + "-" + DateTime.Now.Year + "-" + DateTime.Now.Hour +
                                    "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second + "- Day -" + ".pdf"));
                            }
                            else
                            {
                                File.Copy(String.Format("{0}", Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer.pdf")), (threefive + "\\" +
                                Processdata.processdata.getmonthstring(DateTime.Now.Month) + "-" + DateTime.Now.Day + "-" + DateTime.Now.Year + "-" + DateTime.Now.Hour +
                                "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second + "- Shift -" + ".pdf"));
                            }
                        }
                    }
                    else
                    {
                        if (trep == 1)
                        {
                            File.Copy(String.Format("{0}", Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer.pdf")), (threefive + "\\" +
                                Processdata.processdata.getmonthstring(DateTime.Now.Month) + "-" + DateTime.Now.Day + "-" + DateTime.Now.Year + "-" + DateTime.Now.Hour +
                                "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second + "- Day -" + ".pdf"));
                        }
                        else
                        {
                            File.Copy(String.Format("{0}", Path.Combine(FilePath.GetPath(), "LT System\\PDF\\viewer.pdf")), (threefive + "\\" +
                            Processdata.processdata.getmonthstring(DateTime.Now.Month) + "-" + DateTime.Now.Day + "-" + DateTime.Now.Year + "-" + DateTime.Now.Hour +
                            "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second + "- Shift -" + ".pdf"));
                        }
                    }

                }

                Processdata.processdata.FileLock = 0;

            }
            catch (Exception k)
            {
                // A failed copy is shown in a message box. The lock is still released.
                Er = k;
                MessageBox.Show(Er.Message);
                Processdata.processdata.FileLock = 0;
            }
        }
    }

    /// <summary>
    /// Builds the Reportdata rows. Each sold pack in three gets a row per match in the start list
    /// one, and the row code comes from membership in Active, sold.txt, the machine file,
    /// discontinue and Missed.txt. A pack with a "-10" marked NewPackPos.txt entry gets an extra
    /// code 6 row, and its value in three is raised. A pack missing from one gets a row with a
    /// computed start position.
    /// </summary>
    public static void Totalshift(TicketList one, TicketList three, bool backwards, bool boxes, int StartPosition, int trep,
    TicketList discontinue, object Active, bool mech)
    {
        int two = 0, four = 0, box = 0, code = 0;

        bool Tic3 = false, Tic4 = false, InMachine = false;

        // MachineTickets is the size of one and packssold the size of three.
        int MachineTickets = one._Mysize;
        int packssold = three._Mysize;
        Reportdata.resetText();

        TicketCollection Ticket = new TicketCollection();

        // The machine list is loaded only when mech is set. Otherwise it stays empty and InMachine
        // stays false.
        if (mech == true)
        {
            if (trep == 1)
            {
                Ticket.assign(lotto_fuc.retrieve(FilePath.Get("TMachine.txt")));
            }
            else Ticket.assign(lotto_fuc.retrieve(FilePath.Get("Machine.txt")));
        }

        TicketCollection Ticket2 = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("sold.txt")));
        String Ticket3, TicketPos;

        TicketCollection Ticke = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt")));

        TicketCollection Ticket5 = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("Missed.txt")));

        for (int i = 0; i < packssold; i++)
        {
            Ticket3 = three[i].barcode + three[i].packnumber;

            // Without box numbers, the row's box is the pack's 1-based place in three.
            if (boxes == true)
                box = BoxClass.getbox(three[i].barcode + three[i].packnumber);
            else box = i + 1;

            for (int j = 0; j < MachineTickets; j++)
            {
                TicketPos = one[j].barcode + one[j].packnumber;

                if (Ticket3.Equals(TicketPos) == false)
                    continue;

                // Active is cast to TicketList, so callers must pass a TicketList.
                Tic3 = lotto_fuc.same((TicketList)Active, TicketPos);
                Tic4 = lotto_fuc.same(Ticket2, TicketPos);

                // Codes: active and unsold gives 4 in the machine list, 5 if discontinued, else 1.
                // Active and sold gives 3. Sold only gives 8 if missed, else 2. Discontinued only
                // gives 10 if missed, else 7. Otherwise 9 if missed, else 0.
                if (Tic3 == true && Tic4 == false)
                {
                    if (mech == true)
                        InMachine = lotto_fuc.same(Ticket, TicketPos);

                    if (InMachine == true)
                        code = 4;
                    else if (lotto_fuc.same(discontinue, TicketPos) == true)
                        code = 5;
                    else code = 1;
                }
                else if (Tic3 == true)
                {
                    code = 3;
                }
                else if (Tic4 == true)
                {
                    if (lotto_fuc.same(Ticket5, TicketPos) == true)
                        code = 8;
                    else code = 2;
                }
                else if (lotto_fuc.same(discontinue, TicketPos) == true)
                {
                    if (lotto_fuc.same(Ticket5, TicketPos) == true)
                        code = 10;
                    else code = 7;
                }
                else
                {
                    if (lotto_fuc.same(Ticket5, TicketPos) == true)
                        code = 9;
                    else code = 0;
                }

                // The row pairs the start position and value from one with the end position and
                // amount from three, and adds the selector 1, 10 and 7 values from Get_QkData.
                Reportdata.CreateInsertText(box, Convert.ToInt32(three[i].barcode),
                    three[i].packnumber, Lotto_Data.Get_QkData(three[i].barcode, 1),
                    Convert.ToDouble(one[j].value), one[j].position, three[i].position, Convert.ToDouble(three[i].value),
                    Convert.ToInt32(Lotto_Data.Get_QkData(three[i].barcode, 10)),
                    Convert.ToDouble(Lotto_Data.Get_QkData(three[i].barcode, 7)), code);

                // Same gate as calculate8's extra amount, limited to active, unsold packs.
                if (Tic3 == true && Tic4 == false &&
                    lotto_fuc.same(Ticke, TicketPos) == true &&
                    xmlmissing.get_position(three[i].barcode, three[i].packnumber, "Backward position fixed").Equals("-10"))
                {
                    two = Ticke[lotto_fuc.getindex(Ticke, three[i].barcode + three[i].packnumber)].position;

                    int times;

                    if (backwards == false)
                    {
                        // Forward: from the recorded position two to the last position four. 300 /
                        // 10 + 0 = 30 and two = 25 give times = value × 5.
                        four = Convert.ToInt32(Lotto_Data.Get_QkData(three[i].barcode, 10)) /
                        Convert.ToInt32(Lotto_Data.Get_QkData(three[i].barcode, 2)) + StartPosition;

                        times = one[j].value * (four - two);
                    }
                    else
                    {
                        // Backward: four is one before StartPosition, and times covers the places
                        // from it up to two.
                        four = StartPosition - 1;

                        times = one[j].value * (two - four);
                    }

                    // three's entry is changed in place, so later readers of that list see the
                    // raised value.
                    three[i].value = three[i].value + times;

                    Reportdata.CreateInsertText(box, Convert.ToInt32(three[i].barcode),
                        three[i].packnumber, Lotto_Data.Get_QkData(three[i].barcode, 1),
                        Convert.ToDouble(one[j].value), two, four, times,
                        Convert.ToInt32(Lotto_Data.Get_QkData(three[i].barcode, 10)),
                        Convert.ToDouble(Lotto_Data.Get_QkData(three[i].barcode, 7)), 6);
                }
            }

            // A sold pack missing from one gets its starting position assumed: the last position
            // when backward, else StartPosition.
            if (lotto_fuc.same(one, Ticket3) == false)
            {
                Tic3 = lotto_fuc.same((TicketList)Active, Ticket3);
                Tic4 = lotto_fuc.same(Ticket2, Ticket3);

                if (backwards == true)
                {
                    two = StartPosition +
                    Convert.ToInt32(Lotto_Data.Get_QkData(three[i].barcode, 10)) /
                    Convert.ToInt32(Lotto_Data.Get_QkData(three[i].barcode, 2)) - 1;
                }
                else two = StartPosition;

                if (Tic3 == true)
                {
                    // Without the machine, discontinued and missed checks only codes 3, 1, 2 and 0
                    // occur here.
                    if (Tic4 == true)
                        code = 3;
                    else code = 1;
                }
                else
                {
                    if (Tic4 == true)
                        code = 2;
                    else code = 0;
                }

                // The value column comes from Get_QkData selector 2, since one has no entry for
                // this pack.
                Reportdata.CreateInsertText(box, Convert.ToInt32(three[i].barcode),
                    three[i].packnumber, Lotto_Data.Get_QkData(three[i].barcode, 1),
                    Convert.ToDouble(Lotto_Data.Get_QkData(three[i].barcode, 2)), two, three[i].position,
                    Convert.ToDouble(three[i].value), Convert.ToInt32(Lotto_Data.Get_QkData(three[i].barcode, 10)),
                    Convert.ToDouble(Lotto_Data.Get_QkData(three[i].barcode, 7)), code);
            }
        }

        // All rows are saved together after the loop.
        Reportdata.SaveStatic();

        // Active is disposed along with the local lists, so the caller's list passed as Active is
        // no longer usable afterwards.
        Ticket2.Dispose();
        ((IDisposable)Active).Dispose();
        Ticke.Dispose();
        Ticket5.Dispose();
        Ticket.Dispose();
    }

    #endregion

    /// <summary>
    /// Turns the running line-sale, line-cash and scratch-cash figures into amounts since the last
    /// entry. Raw text goes to day.txt and the resulting amounts to currentonlinesales.txt, each as
    /// a date line then three values. Every failure is swallowed, leaving the files as far as they
    /// were written.
    /// </summary>
    public static void onlineentry(double linesale, double linecash, double scratchcash, int trep, object onlinesales,
    String lsale, String lcash, String scash, String config88)
    {
        //open file of yesterday sales
        ConfigStore DailySales = new ConfigStore(read_online(FilePath.Get("day.txt")));
        //open file of actual sales
        ConfigStore DailySales2 = new ConfigStore();

        //read config file

        int maxhr = Convert.ToInt32(config88);

        //read system time

        DateTime date = DateTime.Now;

        // The time as an hhmm integer, so 14:05 becomes 1405 and 01:45 becomes 145.
        int clock = Convert.ToInt32(date.ToString("HHmm"));

        try
        {
            // An empty text box keeps the value passed in for that figure.
            if (lsale.Length > 0)
                linesale = Convert.ToDouble(lsale);

            if (lcash.Length > 0)
                linecash = Convert.ToDouble(lcash);

            if (scash.Length > 0)
                scratchcash = Convert.ToDouble(scash);

            String linesalestr = linesale.ToString();

            DailySales2.insert_n(DailySales2._Mysize, 1, linesalestr);

            String linecashstr = linecash.ToString();

            DailySales2.insert_n(DailySales2._Mysize, 1, linecashstr);

            String sc = scratchcash.ToString();

            DailySales2.insert_n(DailySales2._Mysize, 1, sc);

            // online_org.txt receives the parsed figures, without a date line, outside mode 1.
            if (trep != 1)
                write_online(DailySales2, FilePath.Get("online_org.txt"));

            // Subtraction needs all four lines of day.txt. A shorter file, or mode 1, takes the
            // else branch and stores the figures whole.
            if (DailySales._Mysize >= 4 && trep != 1)//yesterday day's values are retained
            {
                // A different stored date counts as a new day unless config88 is at most 900 and
                // above the clock, or between 2300 and 2359 and above it. With 300 at 145 the old
                // values are still subtracted. At 1405 they are not.
                if (DailySales[0].Equals(lotto_views.gettime("date")) == false &&
                !(maxhr > clock && maxhr <= 900) &&
                !(2300 <= maxhr && maxhr <= 2359 && maxhr > clock))
                {
                    // New day: the raw text replaces day.txt, and the full figures go to
                    // currentonlinesales.txt.
                    DailySales.erase_n(0, DailySales._Mysize);
                    String data1 = lotto_views.gettime("date");
                    DailySales.insert_n(DailySales._Mysize, 1, data1);
                    DailySales.insert_n(DailySales._Mysize, 1, lsale);
                    DailySales.insert_n(DailySales._Mysize, 1, lcash);
                    DailySales.insert_n(DailySales._Mysize, 1, scash);
                    write_online(DailySales, FilePath.Get("day.txt"));

                    DailySales.erase_n(0, DailySales._Mysize);
                    String data2 = lotto_views.gettime("date");
                    DailySales.insert_n(DailySales._Mysize, 1, data2);

                    String linesalestr1 = linesale.ToString();

                    DailySales.insert_n(DailySales._Mysize, 1, linesalestr1);

                    String linecashstr1 = linecash.ToString();

                    DailySales.insert_n(DailySales._Mysize, 1, linecashstr1);

                    String sc1 = scratchcash.ToString();

                    DailySales.insert_n(DailySales._Mysize, 1, sc1);

                    write_online(DailySales, FilePath.Get("currentonlinesales.txt"));
                }
                else
                {
                    // Stored line sale 500 and current 750 leave 250. A stored blank line, written
                    // when that box was empty, subtracts nothing.
                    if (DailySales[1].Length > 0)
                        linesale = linesale - Convert.ToDouble(DailySales[1]);

                    if (DailySales[2].Length > 0)
                        linecash = linecash - Convert.ToDouble(DailySales[2]);

                    if (DailySales[3].Length > 0)
                        scratchcash = scratchcash - Convert.ToDouble(DailySales[3]);

                    // The raw text, not the difference, goes to day.txt, so the next entry
                    // subtracts from the latest running figures.
                    DailySales.erase_n(0, DailySales._Mysize);

                    String data1 = lotto_views.gettime("date");

                    DailySales.insert_n(DailySales._Mysize, 1, data1);
                    DailySales.insert_n(DailySales._Mysize, 1, lsale);
                    DailySales.insert_n(DailySales._Mysize, 1, lcash);
                    DailySales.insert_n(DailySales._Mysize, 1, scash);
                    write_online(DailySales, FilePath.Get("day.txt"));

                    DailySales.erase_n(0, DailySales._Mysize);

                    String data2 = lotto_views.gettime("date");

                    DailySales.insert_n(DailySales._Mysize, 1, data2);

                    String linesalestr1 = linesale.ToString();

                    DailySales.insert_n(DailySales._Mysize, 1, linesalestr1);

                    String linecashstr1 = linecash.ToString();

                    DailySales.insert_n(DailySales._Mysize, 1, linecashstr1);

                    String sc1 = scratchcash.ToString();

                    DailySales.insert_n(DailySales._Mysize, 1, sc1);

                    write_online(DailySales, FilePath.Get("currentonlinesales.txt"));
                }
            }
            else
            {
                // With no usable earlier record nothing is subtracted, and both files get today's
                // figures.
                DailySales.erase_n(0, DailySales._Mysize);

                String data1 = lotto_views.gettime("date");

                DailySales.insert_n(DailySales._Mysize, 1, data1);
                DailySales.insert_n(DailySales._Mysize, 1, lsale);
                DailySales.insert_n(DailySales._Mysize, 1, lcash);
                DailySales.insert_n(DailySales._Mysize, 1, scash);
                write_online(DailySales, FilePath.Get("day.txt"));

                DailySales.erase_n(0, DailySales._Mysize);

                String data2 = lotto_views.gettime("date");

                DailySales.insert_n(DailySales._Mysize, 1, data2);

                String linesalestr1 = linesale.ToString();

                DailySales.insert_n(DailySales._Mysize, 1, linesalestr1);

                String linecashstr1 = linecash.ToString();

                DailySales.insert_n(DailySales._Mysize, 1, linecashstr1);

                String sc1 = scratchcash.ToString();

                DailySales.insert_n(DailySales._Mysize, 1, sc1);

                write_online(DailySales, FilePath.Get("currentonlinesales.txt"));

            }
        }
        catch (Exception)
        {

        }

    }

    /// <summary>
    /// Rewrites sold.txt without any pack that is also in the inventory list.
    /// </summary>
    public static void re_evaluate_soldTicket()
    {
        TicketCollection sold = new TicketCollection(lotto_fuc.retrieve2(FilePath.Get("sold.txt")));

        TicketCollection full = new TicketCollection(lotto_fuc.convert2(lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"))));

        for (int j = 0; j < sold._Mysize; j++)
        {
            if (lotto_fuc.same(full, sold[j].barcode + sold[j].packnumber))
            {
                TicketIterator first = new TicketIterator();
                first._Mycont = sold;
                first._Myoffset = 0;
                first.move(j);

                TicketIterator last = new TicketIterator();
                last._Mycont = sold;
                last._Myoffset = 0;
                last.move(j + 1);

                // The range from j to j+1 removes exactly the entry at j.
                sold.erase(first, last);
                // Setting j to -1 restarts the scan from index 0 after each removal.
                j = -1;
                continue;
            }

            else continue;
        }

        lotto_fuc.storeticket(sold, FilePath.Get("sold.txt"));

        sold.Dispose();
        full.Dispose();
    }

    #region Auto Activation
    /// <summary>
    /// Sets starting positions in Ticket for packs listed in fname, edits the entries in place and
    /// returns Ticket. A pack with a NewPackPos.txt entry one place from the first position chosen
    /// gets the opposite end instead. Nothing changes if the fname list or begin.txt is empty or
    /// fails to load.
    /// </summary>
    public static TicketCollection autoactivate(TicketList Ticket, bool backwards, String fname, int StartPosition)
    {


        TicketCollection t = null;
        TicketCollection k = null;
        TicketCollection p = null;

        string Ticket3;
        int k1;

        string TicketPos;
        string w;

        int SIZE;

        // A NullReferenceException while loading the file list counts as an empty list.
        try
        {
            t = new TicketCollection(lotto_fuc.retrieve(fname));

            SIZE = t._Mysize;
        }
        catch (NullReferenceException)
        {
            SIZE = 0;
        }

        int SIZE2;

        // p is read only in the loop, which needs SIZE2 nonzero. A failure while loading p after
        // SIZE2 is set resets SIZE2 to 0, so p is loaded whenever the loop uses it.
        try
        {
            k = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("begin.txt")));

            SIZE2 = k._Mysize;

            //dis begin active

            p = new TicketCollection(lotto_fuc.retrieve(FilePath.Get("NewPackPos.txt")));

        }
        catch (NullReferenceException)
        {
            SIZE2 = 0;
        }

        if (SIZE2 != 0 && SIZE != 0)
        {
            //number of transaction packages

            for (int i2 = 0; i2 < SIZE; i2++)
            {
                // Each listed pack updates every Ticket entry with the same key.
                Ticket3 = t[i2].barcode + t[i2].packnumber;

                for (int j2 = 0; j2 < Ticket._Mysize; j2++)
                {
                    TicketPos = Ticket[j2].barcode + Ticket[j2].packnumber;

                    if (Ticket3.Equals(TicketPos) == false)
                        continue;

                    if (backwards == true)
                    {
                        w = "";

                        // Backward first puts the pack at its last position. With StartPosition 1,
                        // 300 and 10 that is 30.
                        int x = StartPosition +
                        Convert.ToInt32(Lotto_Data.getdata(Ticket[j2].barcode, w, w, 10, 0)) /
                        Convert.ToInt32(Lotto_Data.getdata(Ticket[j2].barcode, w, w, 2, 0)) - 1;

                        Ticket[j2].position = x;

                        if (lotto_fuc.same(p, (Ticket[j2].barcode + Ticket[j2].packnumber)) == false)
                            continue;

                        k1 = lotto_fuc.getindex(p, TicketPos);
                        int y = p[k1].position;

                        // y is the recorded NewPackPos.txt position moved one place, up when below
                        // 2 and down otherwise. Recorded 31 gives 30, and recorded 1 gives 2.
                        if (y < 2)
                            y = y + 1;

                        else y = y - 1;

                        if (y != Ticket[j2].position)
                            continue;

                        // Recorded 31 gives y = 30, equal to the last position, so the pack goes
                        // back to StartPosition.
                        Ticket[j2].position = StartPosition;
                    }
                    else
                    {
                        // Forward first puts the pack at StartPosition.
                        Ticket[j2].position = StartPosition;

                        if (lotto_fuc.same(p, (Ticket[j2].barcode + Ticket[j2].packnumber)) == false)
                            continue;

                        k1 = lotto_fuc.getindex(p, TicketPos);
                        int y = p[k1].position;

                        if (y < 2)
                            y = y + 1;

                        else y = y - 1;

                        // With StartPosition 1, a recorded 0 or 2 gives y = 1, so the pack moves
                        // to its last position. Other recorded values leave it at StartPosition.
                        if (y != Ticket[j2].position)
                            continue;

                        w = "";

                        int x = StartPosition +
                        Convert.ToInt32(Lotto_Data.getdata(Ticket[j2].barcode, w, w, 10, 0)) /
                        Convert.ToInt32(Lotto_Data.getdata(Ticket[j2].barcode, w, w, 2, 0)) - 1;

                        Ticket[j2].position = x;
                    }
                }
            }
        }

        if (t != null)
            t.Dispose();

        if (k != null)
            k.Dispose();

        if (p != null)
            p.Dispose();

        // Ticket is returned as the caller passed it, cast to TicketCollection, so it must be one.
        return (TicketCollection)Ticket;
    }

    #endregion

    #region Mobile Communication

    /// <summary>
    /// Overwrites file f with one line per entry of online, holding Processdata.processdata's file
    /// lock while writing. Any error is swallowed after the lock is reset.
    /// </summary>
    public static void write_online(ConfigList online, string f)
    {
        StreamWriter Online = null;
        
        try
        {
            Processdata.processdata.SetFileLock();

            // FileMode.Create makes the file or truncates it, so earlier lines are gone.
            Online = new StreamWriter(new FileStream(f, FileMode.Create, FileAccess.Write));

            for (int i = 0; i < online._Mysize; i++)
            {
                Online.WriteLine(online[i]);
            }

            Online.Close();
            Online.Dispose();
            // The lock is reset only after the writer is closed, so the full contents are on disk
            // first.
            Processdata.processdata.FileLock = 0;
        }
        catch (Exception)
        {
            Processdata.processdata.FileLock = 0;            
        }
    }

    /// <summary>
    /// Reads file into a ConfigStore line by line under the file lock. A read error returns the
    /// lines gathered so far.
    /// </summary>
    public static ConfigStore read_online(string file)
    {
        String s = "";

        ConfigStore Online = new ConfigStore();

        Processdata.processdata.SetFileLock();

        // OpenOrCreate does not fail on a missing file, so a missing file gives an empty list.
        StreamReader sr = new StreamReader(new FileStream(file,
        FileMode.OpenOrCreate, FileAccess.Read));

        try
        {
            // Peek returns -1 at end of stream, which ends the loop after the last line.
            while (sr.Peek() != -1)
            {
                s = sr.ReadLine();
                Online.insert_n(Online._Mysize, 1, s);                
            }

            sr.Close();
            sr.Dispose();
            Processdata.processdata.FileLock = 0;

            return Online;
        }
        catch (Exception)
        {
            Processdata.processdata.FileLock = 0;
            return Online;
        }
    }

    #endregion
}
