/*
 * Reads config.txt into a ConfigStore under the config lock, puts entries 45 and 46 into the
 * Connectuser form's username and password boxes, then tries to connect. If that fails, the form
 * is shown modally so the user can retry. Whatever the boxes then hold is stored back into those
 * entries, and the whole list is rewritten to config.txt. A failed connection or any exception
 * shows a message and exits with code 1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GUI;
using Processdata;

/// <summary>
/// Checks the stored user credentials against the server to grant application access.
/// </summary>
class Account
{
    /// <summary>
    /// Performs an account validation process with the username and password stored 
    /// in the config file, asking the user for them when the connection fails.
    /// </summary>
    public static void checkvalidation()
    {

        cliext.ConfigStore list = null;

        try
        {

            list = new cliext.ConfigStore();

            // The lock is held only around file access, and the catch block clears it so an
            // exception cannot leave it set.
            processdata.SetConfigLock();
            StreamReader r1 = new StreamReader(new FileStream(FilePath.Get("config.txt"), FileMode.OpenOrCreate, FileAccess.Read));

            while (r1.Peek() != -1)
            {
               
                String s3 = r1.ReadLine();

                list.insert_n(list._Mysize, 1, s3);
            }

            r1.Close();
            processdata.ConfigLock = 0;

            GUI.Connectuser validation = new GUI.Connectuser();

            validation.txt_username.Text = list[45];
            validation.txt_password.Text = list[46];

            validation.connect_toserver();

            if (validation.connection == false)
            {
                
                validation.ShowDialog();
            }
            
            // These entries are stored even when the connection still failed, so the user's last
            // input persists.
            list[45] = validation.txt_username.Text;
            list[46] = validation.txt_password.Text;

            processdata.SetConfigLock();
            // FileMode.Create truncates the file, so every line is rewritten from the list.
            StreamWriter wr = new StreamWriter(new FileStream(FilePath.Get("config.txt"), FileMode.Create, FileAccess.Write));


            if (list._Mysize != 0)
            {

                for (int p = 0; p < list._Mysize; p++)
                {

                    wr.WriteLine(list[p]);

                }
            }
    
            wr.Close();
            processdata.ConfigLock = 0;

            ((IDisposable)list).Dispose();
 
            if (validation.connection == false)
            {
                validation.Dispose();

                MessageBox.Show("System was unable to connect!\nFor more information contact LT System at info@support.example", "Unable to connect",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Module1.exit(1);
            }

            validation.Dispose();
        }

        catch (Exception e)
        {
            processdata.ConfigLock = 0;

            MessageBox.Show(e.Message);
            Module1.exit(1);
        }
    }




    }
