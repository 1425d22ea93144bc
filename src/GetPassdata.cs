using System;
using System.IO;

/// <summary>
/// Reads password.txt: alternating name and password lines, each one processdata.encoder-ed. A
/// trailing name without a password line is left out.
/// </summary>
class GetPassdata
{
    public static ManagedVector getpassdata()
    {
        ManagedVector pass = new ManagedVector();
        StreamReader sr = null;
        try
        {
            Processdata.processdata.SetFileLock();
            sr = new StreamReader(new FileStream(FilePath.Get("password.txt"), FileMode.OpenOrCreate, FileAccess.Read));
            while (sr.Peek() != -1)
            {
                string name = sr.ReadLine();
                string password = sr.ReadLine();
                if (password == null)
                    break;
                pass.push_back(new ManagedVector.Entry(Processdata.processdata.decoder(name), Processdata.processdata.decoder(password)));
            }
            sr.Close();
            Processdata.processdata.FileLock = 0;
        }
        catch (Exception)
        {
            if (sr != null)
                sr.Close();
            Processdata.processdata.FileLock = 0;
        }
        return pass;
    }
}
