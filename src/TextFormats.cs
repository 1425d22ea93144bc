/*
 * Renders view.txt into a RichTextBox as styled runs. Each step sets SelectionFont and sometimes
 * SelectionColor, then assigns SelectedText, so the text goes in at the current selection with the
 * styling last set. Branches that set no color inherit whatever color an earlier run left.
 * showinventory, viewinactive and viewactive each hold the Processdata file lock while reading,
 * match fixed line prefixes by length and Substring, and choose fonts and colors per line.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

class TextFormats
{

    /// <summary>
    /// Lines of 9 or more characters are tested against known prefixes, and lines of 8 or fewer are
    /// written plainly in 12-point Courier New. A prefix branch that writes a line clears status,
    /// so the generic fallback does not write the same line again.
    /// </summary>
    public static void showinventory(RichTextBox richTextBox2)
    {

        Font f1 = null;
        Font f2 = null;
        Font f3 = null;
        Font f4 = null;
        Font f5 = null;
        Font f6 = null;
        Font allPacksFont = null;
        Font font = null;
        Font font3 = null;
        Font font4 = null;

        // Stays true until a prefix branch writes the current line and is reset to true after each
        // line of 9 or more characters.
        bool status = true;

        Processdata.processdata.SetFileLock();
        StreamReader streamReader = new StreamReader(new FileStream(FilePath.Get("view.txt"), FileMode.OpenOrCreate, FileAccess.Read));
        // FileMode.OpenOrCreate creates view.txt when it is absent, so an empty or new file adds
        // nothing to the box.
        while (streamReader.Peek() != -1)
        {
            string str = (streamReader.ReadLine() ?? "");
            
            // An exception while formatting one line is swallowed, so that line may be only partly
            // written before the loop moves on to the next one.
            try
            {
                if (str.Length > 8)
                {
                    // A length above 20 keeps the 21-character and 19-character Substring calls in
                    // this block from throwing.
                    if (str.Length > 20)
                    {
                        if (str.Substring(0, 21).Equals("Active Inavtive Total"))
                        {
                            f1 = new Font("Times New Roman", 14f, FontStyle.Regular);
                            richTextBox2.SelectionFont = f1;
                            richTextBox2.SelectionColor = Color.Black;
                            // The header is replaced by a fixed, tab-indented column heading
                            // instead of keeping the file's own spacing.
                            richTextBox2.SelectedText = "\t\t\t\t     " + "Active          Inavtive         Total" + "\n";
                            status = false;
                        }
                        else if (str.Substring(0, 21).Equals("Total packs remaining"))
                        {
                            f2 = new Font("Times New Roman", 14f, FontStyle.Regular);
                            richTextBox2.SelectionFont = f2;
                            richTextBox2.SelectionColor = Color.Green;
                            richTextBox2.SelectedText = str.Substring(0, 21);

                            richTextBox2.SelectionColor = Color.Blue;

                            // Example: "Total packs remaining      12" gives a green "Total packs
                            // remaining" followed by a blue "\t\t12".
                            richTextBox2.SelectedText = "\t\t" + str.Substring(21).Trim() + "\n";

                            status = false;
                        }
                        else if (str.Contains("                     "))
                        {
                            f3 = new Font("Times New Roman", 14f, FontStyle.Underline);
                            richTextBox2.SelectionFont = f3;
                            richTextBox2.SelectedText = str.Substring(0, 20);

                            richTextBox2.SelectionColor = Color.Blue;

                            richTextBox2.SelectedText = "\t\t" + str.Substring(20).Trim() + "\n";

                            status = false;
                        }
                        else if (str.Substring(0, 19).Equals("Total active packs:"))
                        {
                            f4 = new Font("Times New Roman", 14f, FontStyle.Regular);
                            richTextBox2.SelectionFont = f4;

                            richTextBox2.SelectedText = str.Substring(0, 19);

                            richTextBox2.SelectionColor = Color.Blue;

                            richTextBox2.SelectedText = "\t" + str.Substring(19).Trim() + "\n";

                            status = false;
                        }

                       
                    }
                    // These checks are separate ifs rather than else branches, so they still run
                    // after an earlier branch has already written the line.
                    if (str.Length > 28)
                    {
                        if (str.Substring(0, 29).Equals("Remaining active packs value:"))
                        {
                            f5 = new Font("Times New Roman", 14f, FontStyle.Regular);
                            richTextBox2.SelectionFont = f5;

                            richTextBox2.SelectionColor = Color.Green;

                            richTextBox2.SelectedText = str.Substring(0, 29);

                            richTextBox2.SelectionColor = Color.Blue;

                            richTextBox2.SelectedText = "\t" + str.Substring(29).Trim() + "\n";

                            status = false;
                        }
                       


                    }

                    if (str.Length > 33)
                    {
                        // This note line is written trimmed in a smaller 11-point font.
                        if (str.Substring(0, 34).Equals("(Updates after every shift report)"))
                        {
                            f6 = new Font("Times New Roman", 11f, FontStyle.Regular);
                            richTextBox2.SelectionFont = f6;

                            richTextBox2.SelectedText = str.Trim() + "\n";

                            status = false;
                        }
                       
                    }


                    // The length above 8 guarantees that the 9-character and 4-character prefixes
                    // can be read. An ALL PACKS line is indented five tabs, and a Name line
                    // becomes a blue, underlined 16-point heading after a tab in Courier New.
                    if (str.Substring(0, 9).Equals("ALL PACKS"))
                    {
                        allPacksFont = new Font("Times New Roman", 14f, FontStyle.Regular);
                        richTextBox2.SelectionFont = allPacksFont;
                        richTextBox2.SelectedText = "\t\t\t\t\t" + str + "\n";
                        status = false;
                    }
                    else if (str.Substring(0, 4).Equals("Name"))
                    {
                        font = new Font("Courier New", 12f, FontStyle.Regular);
                        richTextBox2.SelectionFont = font;
                        richTextBox2.SelectedText = "\t";
                        font = new Font("Times New Roman", 16f, FontStyle.Underline);
                        richTextBox2.SelectionFont = font;

                        richTextBox2.SelectionColor = Color.Blue;

                        richTextBox2.SelectedText = str + "\n";
                        status = false;
                    }
                    else if (status == true)
                    {
                       

                        font3 = new Font("Courier New", 12f, FontStyle.Regular);
                        richTextBox2.SelectionFont = font3;
                        richTextBox2.SelectedText = "\t";
                        font3 = new Font("Courier New", 12f, FontStyle.Underline);
                        richTextBox2.SelectionFont = font3;
                        richTextBox2.SelectedText = str + "\n";
                    }
                    status = true;
                }
                else
                {
                    font4 = new Font("Courier New", 12f, FontStyle.Regular);
                    richTextBox2.SelectionFont = font4;
                    richTextBox2.SelectedText = str + "\n";
                }
            }
            catch (Exception)
            {
                
            }
        }
        // Closing the reader and clearing FileLock only happen after the loop, and the per-line
        // catch stops formatting errors from skipping them.
        streamReader.Close();
        Processdata.processdata.FileLock = 0;
    }

    /// <summary>
    /// Writes the inactive-pack view. The "Total inactive packs:" line gets a green label and a
    /// blue value, Name lines are blue and underlined, and every other line is underlined Courier
    /// New 12 in the inherited color.
    /// </summary>
    public static void viewinactive(RichTextBox richTextBox2)
    {
       
        Processdata.processdata.SetFileLock();
        StreamReader streamReader = new StreamReader(new FileStream(FilePath.Get("view.txt"), FileMode.OpenOrCreate, FileAccess.Read));
        // The Peek guard keeps the do-while from reading anything from an empty file.
        if (streamReader.Peek() != -1)
        {
            do
            {
                string strData = streamReader.ReadLine();
                // Only lines of 24 or more characters are tested. The label takes 22 characters,
                // which includes the character after the colon. Example: "Total inactive packs: 7"
                // is 23 characters, so it falls to the plain branch. "Total inactive packs: 12"
                // gives a green "Total inactive packs: " and a blue "\t12".
                if (strData.Length > 23)
                {
                    if (strData.Substring(0, 21).Equals("Total inactive packs:"))
                    {
                        Font font1 = new Font("Times New Roman", 14f, FontStyle.Regular);
                        richTextBox2.SelectionFont = font1;

                        richTextBox2.SelectionColor = Color.Green;
                        richTextBox2.SelectedText = strData.Substring(0, 22);

                        richTextBox2.SelectionColor = Color.Blue;

                        richTextBox2.SelectedText = "\t" + strData.Substring(22).Trim() + "\n";
                    }
                    else if (strData.Substring(0, 4).Equals("Name"))
                    {
                        Font font1 = new Font("Courier New", 12f, FontStyle.Underline);
                        richTextBox2.SelectionFont = font1;

                        richTextBox2.SelectionColor = Color.Blue;

                        richTextBox2.SelectedText = strData + "\n";

                    }
                    else
                    {
                        Font font1 = new Font("Courier New", 12f, FontStyle.Underline);
                        richTextBox2.SelectionFont = font1;
                        richTextBox2.SelectedText = strData + "\n";
                    }
                }
                else
                {
                    Font font1 = new Font("Courier New", 12f, FontStyle.Underline);
                    richTextBox2.SelectionFont = font1;
                    richTextBox2.SelectedText = strData + "\n";
                }
            }
            while (streamReader.Peek() != -1);
        }
        streamReader.Close();
        Processdata.processdata.FileLock = 0;
    }

    /// <summary>
    /// Writes the active-pack view in the same way as viewinactive. The "Total activated packs:"
    /// line gets a green label and a blue value, Name and Box lines are bold, underlined and blue,
    /// and all other lines are underlined Courier New 12.
    /// </summary>
    public static void viewactive(RichTextBox richTextBox2)
    {
       
        Processdata.processdata.SetFileLock();
        StreamReader streamReader = new StreamReader(new FileStream(FilePath.Get("view.txt"), FileMode.OpenOrCreate, FileAccess.Read));
        if (streamReader.Peek() != -1)
        {
            do
            {
                string strData = streamReader.ReadLine();
                // A length above 21 covers the 22-character Substring. Example: "Total activated
                // packs: 40" gives a green "Total activated packs:" and a blue "\t40".
                if (strData.Length > 21)
                {
                    if (strData.Substring(0, 22).Equals("Total activated packs:"))
                    {
                        Font font = new Font("Times New Roman", 14f, FontStyle.Regular);
                        richTextBox2.SelectionFont = font;

                        richTextBox2.SelectionColor = Color.Green;
                        richTextBox2.SelectedText = strData.Substring(0, 22);

                        richTextBox2.SelectionColor = Color.Blue;

                        richTextBox2.SelectedText = "\t" + strData.Substring(22).Trim() + "\n";
                    }
                    else if (strData.Substring(0, 4).Equals("Name"))
                    {
                        Font font = new Font("Courier New", 12f, FontStyle.Bold | FontStyle.Underline);
                        richTextBox2.SelectionFont = font;
                        richTextBox2.SelectionColor = Color.Blue;

                        richTextBox2.SelectedText = strData + "\n";

                    }
                    else if (strData.Substring(0, 3).Equals("Box"))
                    {
                        Font font = new Font("Courier New", 12f, FontStyle.Bold | FontStyle.Underline);
                        richTextBox2.SelectionFont = font;
                        richTextBox2.SelectionColor = Color.Blue;

                        richTextBox2.SelectedText = strData + "\n";

                    }
                    else
                    {
                        Font font = new Font("Courier New", 12f, FontStyle.Underline);
                        richTextBox2.SelectionFont = font;
                        richTextBox2.SelectedText = strData + "\n";
                    }
                }
                else
                {
                    Font font = new Font("Courier New", 12f, FontStyle.Underline);
                    richTextBox2.SelectionFont = font;
                    richTextBox2.SelectedText = strData + "\n";
                }
            }
            while (streamReader.Peek() != -1);
        }
        streamReader.Close();
        Processdata.processdata.FileLock = 0;

    }
}
