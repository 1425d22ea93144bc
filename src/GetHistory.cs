/*
 * Builds the list of today's totals from the totatxt file, read as repeating three-line records of
 * date, time and amount. A record is kept only when its date line equals today's short date in the
 * current culture, and each kept record is added as a history entry. The shared lock in
 * Processdata.processdata is set before the file opens and FileLock is cleared to 0 on both the
 * success path and the failure path. Any exception shows a message and returns null instead of a
 * list.
 */
using System;
using System.Windows.Forms;

internal class GetHistory
{
    public GetHistory() { }

    public static cliext.DayTotalList gettotal()
    {
        cliext.DayTotalList temp = null;
        String tdatestr = null, ttimestr = null, Amount = null;
        System.IO.StreamReader file = null;
        int _mysize;
        try
        {
            temp = new cliext.DayTotalList();
            tdatestr = null;
            ttimestr = null;
            Amount = null;
            Processdata.processdata.SetFileLock();
            file = new System.IO.StreamReader(new System.IO.FileStream(FilePath.Get("totatxt"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read));
            // Each pass consumes three lines. If the file ends partway through a record, the
            // missing time or amount is read as null and passed on as it is.
            while (file.Peek() != -1)
            {
                tdatestr = file.ReadLine();
                ttimestr = file.ReadLine();
                Amount = file.ReadLine();
                // This is an exact string match, so dates written in another culture's short-date
                // format never count as today.
                if (tdatestr.Equals(DateTime.Now.ToShortDateString()))
                {
                    history p = new history(tdatestr, ttimestr, Amount);
                    _mysize = temp._Mysize;
                    temp.insert_n(_mysize, 1, p);
                }
            }
            file.Close();
            if (file != null) ((IDisposable)(file)).Dispose();
            // Clearing FileLock here pairs with SetFileLock above, so other users of the lock are
            // not blocked after a successful read.
            Processdata.processdata.FileLock = 0;
            return temp;
        }
        catch (Exception)
        {
            // Every failure, not just a missing file, ends here. Callers must check for a null
            // return.
            Processdata.processdata.FileLock = 0;
            MessageBox.Show("totatxt is not found");
            return null;
        }
    }
}
