/*
 * Keeps application settings in config.txt as newline-separated text, with each setting at a fixed
 * zero-based line index. Every getter rereads and splits the whole file, then picks its line. Each
 * boolean or integer getter that reads the file catches parse and index errors and returns a
 * default instead. Setters reread the file, replace one or more lines, rejoin every element with
 * "\n" and pass the result to Save, which rewrites the file from scratch. Each read and write
 * calls Processdata.processdata.SetConfigLock() first and sets ConfigLock back to 0 afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

class ConfigValue
{
    /// <summary>
    /// Returns the whole file as one string. FileMode.OpenOrCreate creates a missing config.txt and
    /// reads it as empty, so any indexed lookup on the result then goes out of range.
    /// </summary>
    private static string readall()
    {
        Processdata.processdata.SetConfigLock();
        StreamReader reader = new StreamReader(new FileStream(FilePath.Get("config.txt"), System.IO.FileMode.OpenOrCreate,
          System.IO.FileAccess.Read));
        String text = reader.ReadToEnd();
        reader.Close();
        Processdata.processdata.ConfigLock = 0;
        return text;
    }
    /// <summary>
    /// FileMode.Create truncates, so the text replaces the file completely. Trim drops the "\n"
    /// that setters append after the last element, and WriteLine then ends the file with one line
    /// break. For example, lines a and b are joined as "a\nb\n", trimmed to "a\nb" and written with
    /// one final newline. Trim also strips leading whitespace from the first line.
    /// </summary>
    public static void Save(String text)
    {
        Processdata.processdata.SetConfigLock();
        StreamWriter writer = new StreamWriter(new FileStream(FilePath.Get("config.txt"), System.IO.FileMode.Create,
        System.IO.FileAccess.Write));
        writer.WriteLine(text.Trim());
        writer.Close();
        Processdata.processdata.ConfigLock = 0;
    }
    public static bool GetFromOnline()
    {
        try
        {
            return ((readall().Split('\n'))[86].Length>0) ? Convert.ToBoolean(readall().Split('\n')[86]) : false;
        }
        catch (Exception)
        {
            return false;
        }
    }
    /// <summary>
    /// Returns a constant false and does not read the file.
    /// </summary>
    public static bool ShareToOnline()
    {
        return false;

    }

    /// <summary>
    /// The string getters here index the split file without a range check, so a file with too few
    /// lines throws IndexOutOfRangeException to the caller.
    /// </summary>
    public static string Get_State()
    {
        return readall().Split('\n')[41];
    }

    public static string Get_ProfitRate()
    {
        return readall().Split('\n')[85];
    }

    public static string Get_smtpserver()
    {
        return readall().Split('\n')[87];
    }

    public static bool Get_vendingMachine()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[42]);
        }
        catch (Exception)
        {
            return true;
        }
    }

    public static bool Get_BoxSort()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[23]);
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static string Get_Address(int value)
    {
        String Read = "";

        if (value == 1)
            Read = readall().Split('\n')[6];
        else
            if (value == 2)
                Read = readall().Split('\n')[7];
            else
                if (value == 3)
                    Read = readall().Split('\n')[8];
        return Read;
    }
    public static List<string> GetCashValues()
    {
        return new List<string>(readall().Split('\n')[76].Split(':'));
    }
    public static bool Get_ShowAddress()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[5]);
        }
        catch (Exception)
        {
            return false;
        }
    }
    public static bool Get_ShowProfit()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[3]);
        }
        catch (Exception)
        {
            return false;
        }
    }
    public static bool Get_ShowDropValue()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[4]);
        }
        catch (Exception)
        {
            return false;
        }
    }
    public static bool Get_ShowTicketValueT()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[64]);
        }
        catch (Exception)
        {
            return false;
        }
    }
    public static bool Get_ShowSummary()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[65]);
        }
        catch (Exception)
        {
            return false;
        }
    }
    public static String Get_PriPass()
    {
        return Processdata.processdata.decoder(readall().Split('\n')[84]);
    }
    public static String Get_PriEmail()
    {
        return readall().Split('\n')[19];
    }
    public static String Get_SecEmail()
    {
        return readall().Split('\n')[31];
    }
    public static bool Get_AutoPrint()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[21]);
        }
        catch (Exception)
        {
            return false;
        }
    }
    public static bool Backwards()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[20]);
        }
        catch (Exception)
        {
            return false;
        }
    }
    public static bool Batched()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[32]);
        }
        catch (Exception)
        {
            return false;
        }
    }
    public static String BatchAddress()
    {
        return readall().Split('\n')[34];
    }
    public static int Get_SlotCount()
    {

        try
        {
            return Convert.ToInt32(readall().Split('\n')[17]);
        }
        catch (Exception)
        {
            return 0;
        }
    }
    public static int Get_StartPos()
    {
        try
        {
            return Convert.ToInt32(readall().Split('\n')[40]);
        }
        catch (Exception)
        {
            return 0;
        }
    }
    public static int Get_PackSize()
    {
        try
        {
            string data = readall().Split('\n')[14];
            // Any value containing '-', such as "-1", is replaced by 7 before conversion. Other
            // unparsable text still gives 0.
            if (data.Contains("-")) data = "7";
            return Convert.ToInt32(data);
        }
        catch (Exception)
        {
            return 0;
        }

    }
    public static bool Get_Agreement()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[44]);
        }
        catch (Exception)
        {
            return true;
        }
    }
    public static bool Shared()
    {
        try
        {
            return Convert.ToBoolean(readall().Split('\n')[91]);
        }
        catch (Exception)
        {
            return false;
        }
    }
    /// <summary>
    /// Trim removes surrounding whitespace, including a trailing '\r'. Any failure returns the
    /// empty string.
    /// </summary>
    public static String Get_Account()
    {
        try
        {
            return readall().Split('\n')[45].Trim();
        }
        catch (Exception)
        {
            return "";
        }
    }

    public static void Set_PriEmail(object email)
    {
        String show = "";
        String[] settings = readall().Split('\n');
        settings[19] = (string)email;
        for (int step = 0; step < settings.Length; step++)
            show += settings[step] + "\n";
        Save(show);
    }
    public static void Set_PriPass(string pass)
    {
        String show = "";
        String[] settings = readall().Split('\n');
        settings[84] = (Processdata.processdata.encoder(pass));
        for (int step = 0; step < settings.Length; step++)
            show += settings[step] + "\n";
        Save(show);
    }
    public static void Set_smtp(object smtp)
    {
        String show = "";
        String[] settings = readall().Split('\n');
        settings[87] = (string)smtp;
        for (int step = 0; step < settings.Length; step++)
            show += settings[step] + "\n";
        Save(show);
    }

    /// <summary>
    /// Rebuilds the file by index rather than assigning into the array. If the file has 41 lines or
    /// fewer, no step equals 41 and State is not written, with no error.
    /// </summary>
    public static void Set_State(String State)
    {
        String[] settings = readall().Split('\n');
        String Final = "";
        for (int step = 0; step < settings.Length; step++)
            if (step == 41)
                Final += State + "\n";
            else Final += settings[step] + "\n";
        Save(Final);
    }

    /// <summary>
    /// bool.ToString writes "True" or "False", which GetFromOnline parses back with
    /// Convert.ToBoolean.
    /// </summary>
    public static void Set_GetOnline(bool value)
    {
        String show = "";
        String[] settings = readall().Split('\n');
        settings[86] = value.ToString();
        for (int step = 0; step < settings.Length; step++)
            show += settings[step] + "\n";
        Save(show);
    }

    /// <summary>
    /// Generic setter for any line index. An index outside the file, a value that is not a string,
    /// or an error inside Save is caught and reported in a message box naming the index instead of
    /// being thrown.
    /// </summary>
    public static void Set_ConfigValue(int index, object value)
    {
        String show = "";
        try
        {
            String[] settings = readall().Split('\n');
            settings[index] = (string)value;
            for (int step = 0; step < settings.Length; step++)
                show += settings[step] + "\n";
            Save(show);
        }
        catch (Exception)
        {
            MessageBox.Show("Config setting failed! for index: " + index);
        }

    }
    public static void Set_TicketType(string Data)
    {
        String[] settings = readall().Split('\n');
        string[] paper_data = Data.Split('|');
        String Final = "";
        for (int step = 0; step < settings.Length; step++)
            if (step == 16)
                Final += paper_data[1] + "\n";
            else
                if (step == 15)
                    Final += paper_data[2] + "\n";
                else
                    if (step == 38)
                        Final += paper_data[3] + "\n";
                    else
                        if (step == 49)
                            Final += paper_data[4] + "\n";
                        else
                            if (step == 14)
                                Final += paper_data[5] + "\n";
                            else
                                if (step == 85)
                                    Final += paper_data[6] + "\n";
                                else
                                    if (step == 48)
                                        Final += paper_data[7] + "\n";
                                    else
                                        if (step == 74)
                                            Final += paper_data[8] + "\n";
                                        else
                                            if (step == 40)
                                                Final += paper_data[9] + "\n";
                                            else
                                                if (step == 76)
                                                    Final += paper_data[10] + "\n";
                                                else
                                                    if (step == 77)
                                                        Final += paper_data[11] + "\n";
                                                    else
                                                        if (step == 75)
                                                            Final += paper_data[0] + "\n";
                                                        else
                                                            Final += settings[step] + "\n";
        Save(Final);
    }
    public static void Set_Agreement(bool value)
    {
        String show = "";
        String[] settings = readall().Split('\n');
        settings[44] = value.ToString();
        for (int step = 0; step < settings.Length; step++)
            show += settings[step] + "\n";
        Save(show);
    }

}
