/*
 * Fetches text from a URL and builds machine identifiers from hardware data queried through WMI.
 * The string indexer sends a web request and returns the response body, or "Connection Failed" on
 * a WebException. system_macid joins the processor IDs with the model and serial of the first disk
 * drive that reports a serial. Check_system_macid builds the same kind of string for each drive in
 * turn and compares it with a supplied value. Errors from a single drive go to ErrorManager's log
 * and the scan continues.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Management;
using System.Runtime.CompilerServices;


class Connection
{

    /// <summary>
    /// The key is a URL. IndexerName exposes the indexer as server_response to other .NET
    /// languages. Only WebException is caught, so an invalid URL makes WebRequest.Create throw to
    /// the caller.
    /// </summary>
    [IndexerName("server_response")]
    public string this[string command]
    {
        get
        {
            WebRequest request = WebRequest.Create(command);
            command = "No Response";
            try
            {
                
                Stream objStream = request.GetResponse().GetResponseStream();
                StreamReader objReader = new StreamReader(objStream);
                command = objReader.ReadToEnd();
                objReader.Close();
                objStream.Close();
            }
            catch (WebException)
            {
               command = "Connection Failed";
            }
            return command;
        }
    }

    public string system_macid
    {
        get
        {
            String data = "";

            // Every processor contributes its ProcessorId in enumeration order, so two CPUs give
            // both IDs back to back.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor ");
            foreach (ManagementObject wmi_HD2 in searcher.Get())
            {
                data += wmi_HD2["ProcessorId"].ToString();


            }

            ManagementObjectSearcher searcher2 = new ManagementObjectSearcher("select * from Win32_DiskDrive");
            foreach (ManagementObject wmi_HD in searcher2.Get())
            {
                
                    try
                    {
                        // The first drive with a non-null SerialNumber ends the scan. For example,
                        // "ABC" + "DiskX" + ":123" gives "ABCDiskX:123".
                        if (wmi_HD["SerialNumber"] != null)
                        {
                            data += wmi_HD["Model"].ToString();
                            data += ":" + wmi_HD["SerialNumber"].ToString();
                            break;
                        }
                    }
                    catch(Exception e)
                    {
                       ErrorManager.WriteMessage(e);
                    }
            }
            // Every '+' is removed from the finished string.
            if (data.Contains("+"))
                data = data.Replace("+", "");
            return data;
        }
               
    }
    /// <summary>
    /// Returns true on the first drive whose processor prefix + Model + ":" + SerialNumber equals
    /// onlineMac exactly, with case-sensitive matching and no '+' removal. Drives without a serial
    /// are skipped. A drive with a null Model throws inside the try, is logged, and the search
    /// moves on.
    /// </summary>
    public bool Check_system_macid(string onlineMac)
    {
        String data = "";
        bool check = false;
        
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor ");
            foreach (ManagementObject wmi_HD2 in searcher.Get())
            {
                data += wmi_HD2["ProcessorId"].ToString();
            }

            ManagementObjectSearcher searcher2 = new ManagementObjectSearcher("select * from Win32_DiskDrive");
            foreach (ManagementObject wmi_HD in searcher2.Get())
            {
                try
                {
                    //implmentation to continue searching untill we find a matching hard drive
                    String dataHolder =data;

                    // dataHolder starts each drive from the bare processor prefix, so one drive's
                    // model and serial never carry over into the next candidate.
                    dataHolder+= wmi_HD["Model"].ToString();
                    
                    if (wmi_HD["SerialNumber"] != null)
                    {
                        dataHolder += ":" + wmi_HD["SerialNumber"].ToString();
                        if(onlineMac.Equals(dataHolder))
                        {
                            check = true;
                            break;
                        }
                        
                    }
                }
                catch(Exception e)
                {
                    ErrorManager.WriteMessage(e);
                }
            }
        return check;
    }//end Checksystem_macid()
    /// <summary>
    /// Ordinal character-by-character equality. Different lengths give false at once; otherwise the
    /// loop stops at the first differing character. Two empty strings compare equal.
    /// </summary>
    private bool CompareHashStrings(String sha1, String sha2)
    {
        bool correct = true;
        if (sha1.Length == sha2.Length)
        {
            for (int step = 0; step < sha1.Length; step++)
            {
                if (sha1[step] != sha2[step])
                {

                    correct = false;
                    break;
                }
            
            }
        }
        else
        {
            correct = false;
        }
        return correct;
    }
}
