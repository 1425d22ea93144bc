/*
 * Checks and edits the user records that GetPassdata.getpassdata returns as name/password pairs.
 * grant looks a name up in them, while setpassword rebuilds the whole list in memory and rewrites
 * password.txt under the Processdata file lock, writing the encoded name and encoded password on
 * separate lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;



class PassFuc
{

    /// <summary>
    /// stl chooses the test: 1 needs both name and password to match one record, 2 needs only the
    /// name. Any other stl, or an empty list, returns false. Example: stl 2 with a known name and a
    /// wrong password returns true.
    /// </summary>
    public static bool grant(string n, string p, int stl)
    {


        bool exist = false;

        ManagedVector pass1 = GetPassdata.getpassdata();


        int count;

        count = pass1._Mysize;
        if (count != 0)
        {
            for (int i = 0; i < count; i++)
            {
                if (pass1[i].Name.Equals(n))
                {
                    if (pass1[i].Password.Equals(p))
                    {
                        if (stl == 1)
                        {
                            exist = true;
                            break;


                        }
                    }
                }
                if (pass1[i].Name.Equals(n))
                {
                    if (stl == 2)
                    {
                        exist = true;
                        break;
                    }
                }
            }
        }
        return exist;
    }

    /// <summary>
    /// Mode 1 adds the user, 2 sets the password of the user (adding the user when absent), 4
    /// removes the user. password.txt is rewritten as SystemConfigPanel writes it.
    /// </summary>
    public static void setpassword(string name, string password, int mode)
    {
        ManagedVector pass1 = GetPassdata.getpassdata();
        List<string> pass = new List<string>();
        bool found = false;

        // Each record is copied unchanged unless its name matches. On a match, mode 4 drops it and
        // mode 2 writes the new password in its place. Any other mode, such as 3, copies every
        // record and rewrites the file as it was.
        for (int i = 0; i < pass1._Mysize; i++)
        {
            if (pass1[i].Name.Equals(name))
            {
                if (mode == 4)
                    continue;
                if (mode == 2)
                {
                    pass.Add(name);
                    pass.Add(password);
                    found = true;
                    continue;
                }
            }
            pass.Add(pass1[i].Name);
            pass.Add(pass1[i].Password);
        }

        // Example: with records a and b, setpassword("b", "x", 2) emits a, then b with x; found is
        // true, so b is not appended again.
        if (mode == 1 || (mode == 2 && !found))
        {
            pass.Add(name);
            pass.Add(password);
        }

        try
        {
            Processdata.processdata.SetFileLock();
            StreamWriter fs = new StreamWriter(new FileStream(FilePath.Get("password.txt"), FileMode.Create, FileAccess.Write));
            for (int a = 0; a < pass.Count; a++)
                fs.WriteLine(Processdata.processdata.encoder(pass[a]));
            fs.Close();
            Processdata.processdata.FileLock = 0;
        }
        catch (Exception)
        {
            // A failed write still clears FileLock, so later readers of the shared files are not
            // left waiting.
            Processdata.processdata.FileLock = 0;
        }
    }

}
