/*
 * Looks for a newer Lottery System.msi on the FTP server and starts the installer. The constructor
 * compares the server's update date with the creation date plus one day. It reuses the copy saved
 * in LTS UPDATE when that copy is at least as new and the same size, and otherwise downloads the
 * file. Run then starts the MSI and exits through Module1.exit. GetUpdateStats reads the progress
 * text from progress.txt under the Processdata file lock.
 */
using System;
using System.IO;
using System.Diagnostics;

class Update
{

    DateTime cdate; //creation date
    DateTime udate; // update date

    private static string updatestats;

    public Update(DateTime creationdate)
    {
       
        cdate = creationdate.AddDays(1);//due to system date and time glitch
        udate = FTPServer.Check_For_Update("Lottery System.msi", cdate);
        if (udate > cdate)  //update availabe
        {
            if (MSI_Exist()) //search for msi in folder
            {

                // When the saved file's date or size cannot be read, the fallback values cdate and
                // 0 make this test false, because udate is later than cdate, so the update is
                // downloaded.
                if ((Get_Save_MSI_ModDate() >= udate) && Get_Save_MSI_Size() == FTPServer.UpdateSize("Lottery System.msi"))//if MSI is equal or later than available update
                {
                    Run();
                }
                else //Downlaod update in msi
                {
                    // A failed download starts nothing, and the application keeps running.
                    if (FTPServer.getupdatefile("Lottery System.msi"))
                        Run();


                }

            }
            else //Downlaod update in msi
            {
                if (FTPServer.getupdatefile("Lottery System.msi"))
                    Run();
              

            }


        }
    
    }

    public Update()
    {
    }


  

    public  static string GetUpdateStats()
    {
        StreamReader stream = null;
        // This default is returned when progress.txt cannot be read. An existing empty file
        // returns an empty string instead.
        updatestats = "Updating....";
        try
        {
            
            Processdata.processdata.SetFileLock();
            stream = new StreamReader(new FileStream(FilePath.Get("progress.txt"), FileMode.OpenOrCreate, FileAccess.Read));
            updatestats = stream.ReadToEnd();
            stream.Close();
            Processdata.processdata.FileLock = 0;

        }

        catch (Exception) 
        {
            Processdata.processdata.FileLock = 0;
        }

        return updatestats;
    }

    private long Get_Save_MSI_Size()
    {
        try
        {
            return new FileInfo(FilePath.Get(@"LTS UPDATE\Lottery System.msi")).Length;

        }
        catch (Exception)
        {

            return 0;
        }
    }
    private DateTime Get_Save_MSI_ModDate()
    {
        try
        {
            return File.GetLastWriteTime(FilePath.Get(@"LTS UPDATE\Lottery System.msi"));

        }
        catch (Exception)
        {

            return cdate;
        }
    }

    private bool MSI_Exist()
    {
        try
        {
            return (new FileInfo(FilePath.Get(@"LTS UPDATE\Lottery System.msi")).Exists);
        }
        catch (Exception)
        {
            return (false);
        }

    }




    private void Run()
    {

       

        try
        {
           


            Process.Start(FilePath.Get(@"LTS UPDATE\Lottery System.msi"));


            // The exit happens only when Process.Start returns without throwing; a failed start
            // leaves the application running.
            Module1.exit(1);
        }
        catch (Exception)
        {
            
        }



    }


    

}
