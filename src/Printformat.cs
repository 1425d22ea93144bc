/*
 * Draws one printed page of report text and is called once per PrintPage event with the same
 * reader, so each call resumes where the previous one stopped. Each line is tested against title,
 * total, header and separator patterns in a fixed order and drawn with its own font or rule.
 * HasMorePages is then set from whether the loop stopped because the page was full.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

    class Printformat
    {
        public Printformat() { }
        public void createprintformat(PrintPageEventArgs ev, Font printFont, StringReader streamToPrint, int print)
        {
            // adjust moves only the first 64-dash separator on each page 16 units lower; it is set
            // to 0 once that rule is drawn.
            int adjust = 16;
            int count = 0;
            // A 900-unit margin height with an 18-unit font gives 50 lines.
            float linesPerPage = (ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics));
            float leftMargin = ev.MarginBounds.Left, topMargin = ev.MarginBounds.Top;
            // The count is checked before ReadLine, so once the page is full no line is read and
            // lost; the next call starts with it.
            String line = null;
            // Print each line of the file.
            while (count < linesPerPage &&
                  ((line = streamToPrint.ReadLine()) != null))
            {
                // Rows are spaced by font height from the top margin: row 2 with an 18-unit font
                // and a top of 100 lands at 136.
                float yPos = count * printFont.GetHeight(ev.Graphics)
                   + topMargin;
                int yDrawingPosition = Convert.ToInt32(yPos);
                // Title lines are replaced by a fixed heading at (80,100) and a rule at y 125,
                // independent of yPos, and the line's own text is not drawn.
                if (line.Contains("Shift Report"))
                {
                    Font fonttitle = new Font("Times New Roman", 16, FontStyle.Italic);
                    ev.Graphics.DrawString("    Lotto Shift Report", fonttitle, Brushes.Black, 80, 100);
                    Color myColor1 = Color.Gray;
                    ev.Graphics.DrawLine(new Pen(myColor1, 2), 103, 125, 645, 125);
                }
                else if (line.Contains("Total Day Report"))
                {
                    Font fonttitle = new Font("Times New Roman", 16, FontStyle.Italic);
                    ev.Graphics.DrawString("    Lotto Total Day Report", fonttitle, Brushes.Black, 80, 100);
                    Color myColor1 = Color.Black;
                    ev.Graphics.DrawLine(new Pen(myColor1, 1), 103, 125, 645, 125);
                }
                else if (line.Length > 10 && line.ToLower().Contains("total sale:"))
                {
                    // A length above 10 keeps Substring(11) in range; it drops the 11 characters
                    // of Total Sale:, so Total Sale: 250 prints the label, tab spacing, then 250.
                    Font TotalFont = new Font("Times New Roman", 12, FontStyle.Regular);
                    ev.Graphics.DrawString("Total Sale:" + "\t\t\t\t\t\t    " + line.Substring(11).Trim(), TotalFont, Brushes.Black, 100, yPos);
                }
                else if (line.Length > 10 && (line.ToLower().Contains("removed packs") || line.ToLower().Contains("activated") || line.ToLower().Contains("discontinue") || line.ToLower().Contains("total sold")))
                {
                    Font CExport = new Font("Times New Roman", 12, FontStyle.Regular);
                    ev.Graphics.DrawString(line, CExport, Brushes.Black, 100, yPos);
                }
                else if (line.Length > 10 && line.ToLower().Contains("ep") == false && line.ToLower().Contains("packnumber"))
                {
                    // The exact header lines tested next contain EP, so this branch skips them and
                    // they reach their own replacements; other packnumber lines are underlined in
                    // Courier.
                    Font fontline = new Font("Courier New", 10, FontStyle.Underline);
                    ev.Graphics.DrawString(line, fontline, Brushes.Black, 100, yPos);
                }
                else if (line.Equals("Packnumber\tName          \t\tSP\tEP\tVL\tTotal"))
                {
                    Font fontview = new Font("Times New Roman", 11, FontStyle.Underline);
                    ev.Graphics.DrawString("Packnumber        Name        \t\t\t     Open\t    Close\t  Value\t Total " + "", fontview, Brushes.Black, 100, yPos - 2);
                }
                else if (line.Equals("Packnumber\tBox\tName          \t\tSP\tEP\tVL\tTotal"))
                {
                    Font fontview = new Font("Times New Roman", 11, FontStyle.Underline);
                    ev.Graphics.DrawString("Packnumber        Box       Name        \t\t     Open\t    Close\t  Value\tTotal " + "", fontview, Brushes.Black, 100, yPos - 2);
                }
                else if (line.Equals("----------------------------------------------------------------"))
                {
                    Color myColor1 = Color.Gray;
                    ev.Graphics.DrawLine(new Pen(myColor1, 3), 103, yDrawingPosition + adjust, 645, yDrawingPosition + adjust);
                    adjust = 0;
                }
                else if (line.Length > 15)
                {
                    // Markers are read only on lines longer than 15, so Substring(0, 2) cannot
                    // fail; shorter lines print with any marker still in them.
                    if (line.Substring(0, 2).Equals("&&"))
                    {
                        ev.Graphics.DrawString(line.Substring(2).Trim(), printFont, Brushes.Black,leftMargin, yPos);
                    }
                    else if (line.Substring(0, 2).Equals("%%"))
                    {
                        Color myColor1 = Color.LightGray;
                        // The 14-unit light gray band, centred 7 below the row top, is drawn first
                        // so it shades behind the text; %% and ## render identically.
                        ev.Graphics.DrawLine(new Pen(myColor1, 14), 103, yDrawingPosition + 7, 645, yDrawingPosition + 7);
                        ev.Graphics.DrawString(line.Substring(2).Trim(), printFont, Brushes.Black, leftMargin, yPos);
                    }
                    else if (line.Substring(0, 2).Equals("##"))
                    {
                        Color myColor1 = Color.LightGray;
                        ev.Graphics.DrawLine(new Pen(myColor1, 14), 103, yDrawingPosition + 7, 645, yDrawingPosition + 7);
                        ev.Graphics.DrawString(line.Substring(2).Trim(), printFont, Brushes.Black, leftMargin, yPos);
                    }
                    else
                    {
                        ev.Graphics.DrawString(line.Trim(), printFont, Brushes.Black,leftMargin, yPos);
                    }
                }
                else
                {
                    ev.Graphics.DrawString(line.Trim(), printFont, Brushes.Black,
                       leftMargin, yPos);
                }
                count++;
                // Exit if There is no more data.
            }
            // A non-null line means the page filled first, so another PrintPage call is requested;
            // null means the reader ran out.
            if (line != null)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
        }
    }
