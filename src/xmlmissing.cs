/*
 * Static helpers that ask TicketTracker about a pack, identified by barcode and pack number, and
 * reshape the answers. They return activation dates, an age test, a colon-joined list of
 * positions, a single position that falls back to "-10", and a count of position rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

public class xmlmissing
{



    private static int count;

    public xmlmissing()
    {
        count = 0;
    }

    public static string get_activation_date(string barcode, string packnumber, string status)
    {
        return TicketTracker.Get_DateTime("Activated", barcode, packnumber);
    }

    /// <summary>
    /// True when the pack's last event of this status is dated before the cutoff day. A pack
    /// with no such event counts as dated today.
    /// </summary>
    public static bool get_old_activation(string bar, string pack, string status, DateTime cutoff)
    {
        try
        {
            // A raw value that is not exactly in yyyy-MM-dd form, or any exception from the
            // lookup, returns false. The time of day in cutoff is ignored because only dates are
            // compared.
            DateTime date = DateTime.ParseExact(TicketTracker.Get_RawDate(status, bar, pack).Trim(), "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            return date < cutoff.Date;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static string get_stat_pos(string bar, string pack, string status)
    {

        string st = string.Empty;

        DataTable dt = new DataTable();
        dt = TicketTracker.Get_Positions(status, bar, pack);
        int i = 0;
        if (0 < dt.Rows.Count)
        {
            do
            {
                // Each first-column value is followed by a colon, so rows holding 3 and 7 give
                // "3:7:", and no rows give an empty string.
                st += (dt.Rows[i][0].ToString() + ":");
                i += 1;

            } while (i < dt.Rows.Count);
        }

        return st;
    }


    public static string get_position(string bar, string pack, string status)
    {

        string st = "";
      
        st = TicketTracker.Get_Position(status, bar, pack).Trim();
        if (st.Length == 0)
        {
            // "-10" marks a missing position, so callers get a numeric-looking string instead of
            // an empty one.
            st = "-10";
        }


        return st;
    }

    public static int get_stats_Count(string bar, string pack, string status)
    {
        

        // Returns the number of rows Get_Positions yields for this status, barcode and pack.
        string cout = TicketTracker.Get_Positions(status, bar, pack).Rows.Count.ToString();
        if (cout.Length == 0)
            return 0;
        else
            return Convert.ToInt32(cout) ;
    }
}
