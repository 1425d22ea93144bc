using System;
using System.IO;
using System.Media;
using System.Reflection;
using System.Resources;

using System.Windows.Forms;
using System.Runtime.CompilerServices;





class Sounds
{

    /// <summary>
    /// fname names an entry in GUI.GlobalResources, not a file path.
    /// </summary>
    public static void Playsounds(string fname)
    {
        ResourceManager rm = new ResourceManager("GUI.GlobalResources", Assembly.GetExecutingAssembly());
       
        // Any failure, such as an entry that is not a Stream, is swallowed and no sound plays.
        try
        {
            Stream stream = (Stream)rm.GetObject(fname);
            // get the audio file from the resource asssembly

            // Prepare the system to play the audio from the stream   
            SoundPlayer play = new SoundPlayer(stream);

            // audio will play asynchronosly without freezing the application
            play.Load();
            play.Play();

            play.Dispose();
            stream.Close();


        }
        catch (Exception)
        {
        }
        rm.ReleaseAllResources(); 
    }



}
