using System;
using System.Linq;
using System.IO;

/// <summary>
/// Manages the file paths for system text files. Configurable for either shared or single user usage.
/// </summary>
class FilePath
{

    /// <summary>
    /// Gets the file path.
    /// </summary>
    /// <param name="inputFile">The input file.</param>
    public static String Get(String inputFile)
    {


        //Dynamically assign file path with a directory check/creation based on input file name.
        DirectoryInfo directory = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System"));

        // The base folder is created first so every path returned below has an existing parent.
        if (!directory.Exists){ directory.Create(); }

        //Convert ticket data and username/password files to a shared location from config setting.

        if (inputFile.Equals("Inventory.txt") || inputFile.Equals("sold.txt") || inputFile.Equals("password.txt") || inputFile.Equals("Database.txt"))
        {

            // Only these four files can move to the batch address; every other name resolves under
            // the common application data folder.
            if (ConfigValue.Batched())
            {

                if (Directory.Exists(ConfigValue.BatchAddress().Trim()))
                {

                    try
                    {
                        // If combining the batch address fails, the catch falls back to the local
                        // folder.
                        return (Path.Combine(ConfigValue.BatchAddress().Trim(), "LT System\\" + inputFile));
                    }

                    catch (Exception) { return (Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\" + inputFile)); 
                    }
                   
                }

                else
                {

                    // The batch address is not an existing directory, so config entry 32 is set to
                    // "False" and this call uses the local folder.
                    ConfigValue.Set_ConfigValue(32, "False");

                    return (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\" + inputFile));

                }
            }

                //Special case that will use a shared database file when configured.
                else if (inputFile.Equals("Database.txt"))
                    {

                        // Database.txt alone can use the batch address without batching when
                        // Shared is set; this branch does not check that the directory exists.
                        if (ConfigValue.Shared())
                           {

                               try
                               {
                                   return (Path.Combine(ConfigValue.BatchAddress().Trim(), "LT System\\" + inputFile));
                               }
                               catch (Exception) { return (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\" + inputFile)); }
                               
                           }
                        else { return (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\" + inputFile)); }
                    }



            else{return (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\" + inputFile)); }


        }
        else { return (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LT System\\" + inputFile)); }



    }

    /// <summary>
    /// Gets the path.
    /// </summary>
    public static String GetPath()
    {
        // Unlike Get, this returns the batch address itself, with no subfolder and no existence
        // check.
        if (ConfigValue.Batched())
        {
       
                    try
                    {
                        return (ConfigValue.BatchAddress().Trim());
                    }
                    catch (Exception) { return (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)); }   
        }
        else
        {
            return (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
        }
      
    }


}
