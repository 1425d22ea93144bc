using System;


using System.IO;
using System.Windows.Forms;
class ErrorManager
{

   
    /// <summary>
    /// Adds the message at the end of log.txt and creates the file if it is missing.
    /// </summary>
    public static void WriteMessage(String message)
    {
        StreamWriter writer1 = new StreamWriter(new FileStream(FilePath.Get("log.txt"), System.IO.FileMode.Append,
     System.IO.FileAccess.Write));
        writer1.WriteLine(message);
        writer1.Close();
    }
    /// <summary>
    /// Only e.Message is logged, without the exception type or stack trace.
    /// </summary>
    public static void WriteMessage(Exception e)
    {

            StreamWriter writer1 = new StreamWriter(new FileStream(FilePath.Get("log.txt"), System.IO.FileMode.Append,
         System.IO.FileAccess.Write));
            writer1.WriteLine(e.Message);
            writer1.Close();
   
    }
}
