/*
 * Keeps barcode-to-box assignments in Box.txt as alternating lines of box number and barcode. It
 * reads them either as BoxClass records (getboxClass) or as raw lines (getboxnumber), and rewrites
 * the file after saves, deletions and pruning against a ticket list. saveboxnumber sorts entries
 * by the numeric value of the barcode before storing, and search_BoxNumber binary-searches that
 * order, returning 0 when a barcode has no box. The drawing methods lay out numbered box cells
 * with GDI+ and colour each by how many tickets map to it, taken from the static box_colors
 * counters or computed from TicketList contents; boxcount.txt carries those counts from one
 * A_drawcolor pass to a later one. SetValues must run first, since it creates the shared pens,
 * fonts and box_colors array, and file reads and writes call Processdata.processdata.SetFileLock()
 * first and reset FileLock to 0 afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using cliext;
using cliext.impl;

/// <summary>
/// Each instance is one assignment of a barcode to a box number, in the shape getboxClass reads
/// from Box.txt and storeBoxClass writes back; everything else is static and shared.
/// </summary>
class BoxClass
{
    /// <summary>
    /// Box number the barcode belongs to; search_BoxNumber also returns 0 for "not found", so an
    /// entry with box 0 reads the same as no entry.
    /// </summary>
    public int Box;
    public string Barcode;

    // var for connection between  modules
    public static Boolean Box_data;
  
    //drawing attri.
    private static Pen pen;
     /// <summary>
     /// The three 20-pixel pens draw the thick coloured bar through the middle of a 25 by 20 cell
     /// in drawcolor; they and the matching brushes are created only by SetValues and stay null
     /// until it runs.
     /// </summary>
     private static Pen limePen;
     private static Pen greenPen;
     private static Pen redPen;
     private static SolidBrush Green;
     private static SolidBrush Lime;
     private static SolidBrush Red;
     private static Font font;
     /// <summary>
     /// Per-box counters indexed directly by box number, so slot 0 is never drawn; 0 means no
     /// ticket, 1 one ticket, and more than 1 several, which choose lime, green or red in drawcolor
     /// and A_drawcolor.
     /// </summary>
     private static int[] box_colors;
     private static Font font2;
     /// <summary>
     /// Holds the raw lines of Box.txt only while getbox runs, which sets it back to null before
     /// returning.
     /// </summary>
     private static List<string> getboxes;

    // Function that checks if boxes are set
    // True - boxes are set, False - boxes are not set

    public static Boolean CheckBoxData()
    {
        StreamReader sr = null;

        Processdata.processdata.SetFileLock();

        try
        {
            // FileMode.Open throws when Box.txt does not exist, and the catch turns that into
            // false with the lock released.
            sr = new StreamReader(new FileStream(FilePath.Get("Box.txt"), FileMode.Open, FileAccess.Read));

            // Only non-whitespace text counts, so a file holding nothing but blank lines gives
            // false.
            Box_data = sr.ReadToEnd().Trim().Length > 0 ? true : false;
          
            sr.Close();

            Processdata.processdata.FileLock = 0;

            
            return Box_data;
        }
        catch (Exception e)
        {
            Processdata.processdata.FileLock = 0;
            return false;
        }
    }

    public BoxClass(int box, string barcode)
    {
        Box = box;
        Barcode = barcode;
    }

    // Draw stuff
    public static void SetValues(int config17)
    {
        // Must run before any draw method, because pen, font and font2 are used there without
        // checks. box_colors gets config17 + 1 slots so box numbers 1 to config17 index it
        // directly; calling this again replaces the array and drops every count.
        pen = new Pen(Color.Black);
        font = new Font("Times New Roman", 11, FontStyle.Regular);
        font2 = new Font("Times New Roman", 40, FontStyle.Regular);
        box_colors = new int[config17 + 1];
        Red = new SolidBrush(Color.Red);
        Green = new SolidBrush(Color.Green);
        Lime = new SolidBrush(Color.LimeGreen);
        redPen = new Pen(Color.Red, 20);
        greenPen = new Pen(Color.Green, 20);
        limePen = new Pen(Color.LimeGreen, 20);
    }

    // Search algorithm that binary searches the boxes for specified barcode
    public static int search_BoxNumber(String pack, List<BoxClass> boxes, int index, int start, int end, int boxnum)
    {
        // Recursive binary search over a list sorted ascending by the numeric value of Barcode,
        // the order saveboxnumber leaves Box.txt in. Callers pass index Count/2, start 0, end
        // Count-1 and boxnum 0, and get back the matching Box or 0. Bounds are inclusive and the
        // midpoint becomes the new bound. An empty list gives 0.
        if (boxes.Count == 0)
        {
            boxnum = 0;
       }
        else if (pack.Equals(boxes[index].Barcode))
        {
            boxnum = boxes[index].Box;
        }
        else if (end - start == 1)
        {
            // With two candidates left, halving would keep landing on start, so both ends are
            // checked directly. Example: barcodes 10,20,30,40,50 searching 45: index 2 (30) is
            // lower, recurse with index 3, start 2, end 4; 40 is lower, recurse with index 3,
            // start 3, end 4; here neither 50 nor 40 matches, giving 0.
            if (pack.Equals(boxes[end].Barcode))
            {
                boxnum = boxes[end].Box;
             }
            else if (pack.Equals(boxes[start].Barcode))
            {
                boxnum = boxes[start].Box;
            }
            else
            {
                boxnum = 0;
            }
        }
        else if (start + end == 0)
        {
            // start and end both 0 means a one-entry list whose only barcode failed the string
            // check at index, so nothing is left to search.
            boxnum = 0;
        }
        else if (Convert.ToInt64(boxes[index].Barcode) > Convert.ToInt64(pack))
        {
            // These numeric comparisons throw FormatException or OverflowException when a barcode
            // or pack is not a 64-bit integer; ticketsinbox and isboxset catch that, IsSetToBox
            // does not.
            boxnum = search_BoxNumber(pack, boxes, ((index + start) / 2), start, index, boxnum);
        }
        else if (Convert.ToInt64(boxes[index].Barcode) < Convert.ToInt64(pack))
        {
            boxnum = search_BoxNumber(pack, boxes, ((index + end) / 2), index, end, boxnum);
        }
        else if (Convert.ToInt64(boxes[index].Barcode) == Convert.ToInt64(pack))
        {
            // Reached when the strings differ but the numbers are equal, such as "007" against
            // "7", which still counts as a match.
            boxnum = boxes[index].Box;
        }
        
        return boxnum;
    }

    //Drawing function for graphical results
    public static void A_drawboxes(Boolean config23, int config17, int height, int left, Object fntString, Graphics graphDrawingArea)
    {
        //draws boxes if boxes are set
        if (config23 == true && config17> 0)
        {
            // Lays config17 outlined 100 by 100 squares in a single row from the given left,
            // numbered from 1 in font2, each 100 pixels right of the one before; nothing wraps.
            int count = 0;
           

            while (count < config17)
            {
                    // draws black box
                    Color c2 = Color.Black;
                    Pen p4 = new Pen(c2);
                    graphDrawingArea.DrawRectangle(p4, left, height, 100, 100);
                    count += 1;

                    // draws box number
                    graphDrawingArea.DrawString(count + "", font2, Brushes.Black, left, height);

                // goes to next box position
                left += 100;  
                               
            }
        }
    }

    // function for drawing boxes for multiple packs
    public static int A_getGraphicBox(int box)
    {
        // Example: box 2 gives 391 - 200 = 191, and each higher box number moves the result 100
        // pixels further down, the same step A_drawboxes uses between squares.
        return 391 - (box* 100);
    }

    public static List<String> boxcount()
    {
        StreamReader sr;

        List<String> box = new List<String>();

        Processdata.processdata.SetFileLock();

        // FileMode.OpenOrCreate creates an empty boxcount.txt when it is missing, so the first
        // call returns an empty list. The lines come back as alternating box number and count, the
        // layout storeboxcount writes and getboxcount reads.
        sr = new StreamReader(new FileStream(FilePath.Get("boxcount.txt"), FileMode.OpenOrCreate, FileAccess.Read));

        if (sr.Peek() != -1)
        {
            do
            {
                box.Add(sr.ReadLine());
            }
            while (sr.Peek() != -1);

        }
        sr.Close();
        Processdata.processdata.FileLock = 0;
        return box;
    }

    /// <summary>
    /// Appends the pair to the caller's list and rewrites the whole file from it. Earlier pairs for
    /// the same box in that list are kept, and getboxcount returns the first match.
    /// </summary>
    public static void storeboxcount(int boxnum, int bxct, List<String> BoxCount)
    {
        StreamWriter sw = null;
        try
        {
            // The caller's list is changed in place, so it keeps the two new entries.
            // FileMode.Create then truncates the file so it holds exactly that list.
            BoxCount.Add((boxnum).ToString());
            BoxCount.Add((bxct).ToString());


            Processdata.processdata.SetFileLock();


           

            sw = new StreamWriter(new FileStream(FilePath.Get("boxcount.txt"), FileMode.Create, FileAccess.Write));


            for (int loop = 0; loop < BoxCount.Count; loop++)
            {
                sw.WriteLine(BoxCount[loop]);
            }

            sw.Close();
            Processdata.processdata.FileLock = 0;
        }
        catch (Exception e)
        {
            // Any failure releases the lock and is swallowed; the pair stays in the caller's list
            // even when the file was not written.
            Processdata.processdata.FileLock = 0;
        }
    }

    public static int getboxcount(int boxnum, List<String> BoxCount)
    {
        int box=0;

        // Visits even positions only, treating each as a box number with its count on the next
        // line. Example: [3,1,5,2] with boxnum 5 checks "3", then "5", and returns 2. An unknown
        // box, or a box number on the last line with no count after it, returns 0; a non-numeric
        // even entry throws.
        for (int counb = 0; counb < BoxCount.Count; counb += 2)
        {
            if (Convert.ToInt32(BoxCount[counb]) == boxnum)
                if (counb + 1 < BoxCount.Count)
                {
                    box = Convert.ToInt32(BoxCount[counb + 1]);
                    break;
                }
        }
        
        return box;
    }

    //functions on the Box.txt file
    public static List<BoxClass> getboxClass()
    {
        Processdata.processdata.SetFileLock();

        StreamReader sr = new StreamReader(new FileStream(FilePath.Get("Box.txt"), FileMode.OpenOrCreate, FileAccess.Read));

        List<BoxClass> box = new List<BoxClass>();
        String barcode = "";
        String boxnum;

        // Reads two lines per entry, box number then barcode. A pair is kept only when its barcode
        // has more than one non-space character, so a missing final barcode line or a
        // one-character barcode is skipped. A box line that is not a 32-bit integer throws out of
        // the method.
        if (sr.Peek() != -1)
        {
            do
            {
                boxnum = sr.ReadLine();
                barcode = sr.ReadLine();

                if ((barcode != null) && barcode.Trim().Length > 1)
                {
                    box.Add(new BoxClass(Convert.ToInt32(boxnum), barcode));
                }

            }
            while (sr.Peek() != -1);

        }
        sr.Close();
        Processdata.processdata.FileLock = 0;
        return box;
       
    }

    public static List<BoxClass> SortBoxnumbers(List<BoxClass> box, int left, int right)
    {
        // In-place quicksort by the numeric value of Barcode over the inclusive range left to
        // right, with the middle element's value as pivot; the same list is returned, in the order
        // search_BoxNumber relies on.
        int l = left, r = right;
        long pivot = 0;

            try
            {
                pivot = Convert.ToInt64(box[(left + right) / 2].Barcode);          

                while (l <= r)
                {
                    while (Convert.ToInt64(box[l].Barcode) < pivot)
                    {
                        l++;
                    }
                    while (Convert.ToInt64(box[r].Barcode) > pivot)
                    {
                        r--;
                    }
                    // Partition step: entries left of l are at most the pivot and entries right of
                    // r at least the pivot. Equal keys are swapped too, so both indices always
                    // move and the loop ends.
                    if (l <= r)
                    {
                        BoxClass tmp = box[l];
                        box[l] = box[r];
                        box[r] = tmp;
                        l++;
                        r--;
                    }
                }


                if (left < r)
                    SortBoxnumbers(box, left, r);
                if (l < right)
                    SortBoxnumbers(box, l, right);

            }
            catch (Exception e)
            {
                // A barcode that is not a 64-bit integer ends that call here with a message box,
                // leaving the list partly sorted. Each recursive call has its own catch, so the
                // message can appear more than once.
                MessageBox.Show("Some boxes are not in the database!, Therefore \n boxes was enable to sort");
                return box;
            }

        return box;
    }

    public static List<String> getboxnumber()
    {
        StreamReader sr = null;

        List<String> box = new List<String>();

        try
        {
            Processdata.processdata.SetFileLock();

            // Returns Box.txt as raw lines, box numbers and barcodes alternating, without the
            // filtering getboxClass applies. On an error the lines read so far are returned and
            // the lock is released.
            sr = new StreamReader(new FileStream(FilePath.Get("Box.txt"), FileMode.OpenOrCreate, FileAccess.Read));
           

            // Store barcodes and box's listed in the Box.txt file
            while (sr.Peek() != -1)
            {

                box.Add(sr.ReadLine());

            }
            sr.Close();
            Processdata.processdata.FileLock = 0;
        }
        catch (Exception e)
        {
            Processdata.processdata.FileLock = 0;
            

        }
        return box;
    }

    public static void saveboxnumber(String boxnum, String pack)
    {
        // An empty boxnum leaves Box.txt untouched; a non-empty one that is not a 32-bit integer
        // throws from Convert.ToInt32.
        if (boxnum.Length > 0)
        {
            List<BoxClass> box = new List<BoxClass>(getboxClass());
           
            Boolean exists = false;

            // allows barcode to have a new box number

            
                for (int loopr = 0; loopr < box.Count; loopr++)
                {
                    // Only the first entry with this barcode is reassigned, and exists then keeps
                    // a second entry from being appended.
                    if (box[loopr].Barcode.Equals(pack))
                    {
                        exists = true;
                        box[loopr].Box = Convert.ToInt32(boxnum);
                        break;
                    }
                }
            
            

            // Remove unwanted data
            for (int loop = 0; loop < box.Count; loop++)
            {
                // Entries for the same barcode that still hold another box number are dropped
                // here. Blank barcodes are removed too, although getboxClass already skips them
                // when loading.
                if (box[loop].Barcode.Equals(pack) && box[loop].Box != Convert.ToInt32(boxnum))
                {
                    box.RemoveAt(loop);
                }
                if (box[loop].Barcode.Trim().Length == 0)
                {
                    box.RemoveAt(loop);
                }
            }

            // Adds new barcode if it is not a duplicate
            if (exists==false)
            {
                box.Add(new BoxClass(Convert.ToInt32(boxnum), pack));
            }

            // Sorting by barcode before writing keeps Box.txt in the order search_BoxNumber needs.
            // Example: saving box "3" for barcode "25" into 10→1, 20→2, 30→1 appends it, sorts to
            // 10, 20, 25, 30, and writes 1,10,2,20,3,25,1,30.
            SortBoxnumbers(box, 0, box.Count-1);
            // Stores new box numbers in Box.txt file
            storeBoxClass(box);
        }
    }

    public static void storeBoxClass(List<BoxClass> box)
    {
        // FileMode.Create truncates Box.txt first, so an empty list leaves an empty file. Each
        // entry becomes two lines, box number then barcode, the layout getboxClass reads back.
        Processdata.processdata.SetFileLock();
 
        // Write new data to Box.txt file
        StreamWriter sw = new StreamWriter(new FileStream(FilePath.Get("Box.txt"), FileMode.Create, FileAccess.Write));

        if (box.Count > 0)
        {
            for (int loop = 0; loop < box.Count; loop++)
            {
                sw.WriteLine(box[loop].Box);
                sw.WriteLine(box[loop].Barcode);
            }
        }

        sw.Close();
        Processdata.processdata.FileLock = 0;
    }

    public static void storeboxes(List<String> box)
    {
        Processdata.processdata.SetFileLock();

        // Write new data to Box.txt file
        StreamWriter sw = new StreamWriter(new FileStream(FilePath.Get("Box.txt"), FileMode.Create, FileAccess.Write));

        if (box.Count > 0)
        {
            // Writes a flat list back line by line. Every line, box number or barcode alike, must
            // parse as a 64-bit integer, and any blank or non-numeric line is written as "1"
            // instead. Pairing is by position only, so pairs stay aligned only if whole pairs were
            // removed.
            for (int loop = 0; loop < box.Count;)
            {
                if (box[loop].Trim().Length > 0 && !(box[loop].Equals(" ")))
                {
                    try
                    {
                        Convert.ToInt64(box[loop]);
                        sw.WriteLine(box[loop]);
                    }
                    catch (Exception e)
                    {
                        sw.WriteLine("1");
                    }
                }
                else
                {
                    sw.WriteLine("1");
                }
                loop++;
            }
        }

        sw.Close();
        Processdata.processdata.FileLock = 0;
    }


    public static void deleteboxnumber(String pack)
    {
        // Stores old data
        try
        {
            List<String> box = new List<String>(getboxnumber());

            // Loops through data to remove box number and barcode
            for (int loop = 0; loop < box.Count; loop++)
            {
                // A match removes the barcode line and then the box-number line before it, which
                // now sits at loop - 1. Any exception, including pack matching the very first
                // line, is swallowed before storeboxes runs, so Box.txt stays unchanged.
                if (box[loop].Equals(pack))
                {
                    box.RemoveAt(loop);
                    box.RemoveAt(loop - 1);
                }
            }

            storeboxes(box);
        }
        catch (Exception e)
        {
        }
    }

    // Search function that gets the barcode's box number
    public static int getbox(String pack)
    {

        // Defaults to 1, so a barcode with no entry reads as box 1 here, not 0 as in
        // search_BoxNumber.
        int box = 1;
        // Load box's from Box.txt file
        getboxes = getboxnumber();

        // loops through barcode and finds box number if it exists
        for (int loop = 1; loop < getboxes.Count; )
        {
            if (getboxes[loop].Equals(pack))
            {
                box = Convert.ToInt32(getboxes[loop - 1]);
                break;
            }
            
            loop += 2;
            
        }

        getboxes.Clear();
        getboxes = null;
        return box;
    }



    // Sort algorithm that sorts the barcodes and boxes in based on the the box
    public static List<String> sortbox(List<string> Box)
    {
        int innerBox = 0;
       

        // Orders a flat box/barcode list by box number ascending, moving each barcode with its
        // box. Every pair position is compared with every other and swapped when the outer box is
        // smaller, which ends in ascending order. The list is sorted in place and also returned.
        // An odd count can index past the end at Box[loop + 1].
        if (Box.Count > 0)
        {
            // Outer loop
            for (int loop = 0; loop < Box.Count; loop += 2)
            {
                // Inner loop
                for (int loop2 = 0; loop2 < Box.Count; loop2 += 2)
                {
                    try
                    {
                        innerBox = Convert.ToInt32(Box[loop2]);

                    }
                    catch (Exception e)
                    {
                        // A box number that is not a 32-bit integer is overwritten with "1" in the
                        // caller's list before comparing.
                        Box[loop2] = "1";
                        innerBox = Convert.ToInt32(Box[loop2]);
                    }

                    // compares box numbers
                    if (Convert.ToInt32(Box[loop]) < innerBox)
                    {
                        String tempString;
                        String tempString2 = Box[loop + 1];
                        tempString = Box[loop];

                        Box[loop + 1] = Box[loop2 + 1];
                        Box[loop] = Box[loop2];

                        Box[loop2 + 1] = tempString2;
                        Box[loop2] = tempString;
                    }
                }
            }
        }
        return Box;
    }

    //Drawing function for a single pack
    public static void drawboxes(Boolean config23, int config17, int height, int left, Graphics graphDrawingArea , int panelsize)
    {
        //draws boxes if boxes are set
        if (config23 == true)
        {
            // The left and height arguments are replaced by 0, so the grid always starts at the
            // top-left corner.
            left = 0;
            height = 0;

            if (config17 > 0)
            {

                for (int count = 0; count < config17;)
                {
                    int boxwidth = panelsize - 20;

                    graphDrawingArea.DrawRectangle(pen, left, height, 25, 20);
                    graphDrawingArea.DrawString((count+1) + "", font, Brushes.Black, left, height);
                    left += 25;
                    // Cells are 25 by 20 and wrap once left exceeds panelsize - 20. Example:
                    // panelsize 120 gives boxwidth 100; cells go at 0, 25, 50, 75 and 100, because
                    // 100 is not greater than 100, and the sixth starts a new row 20 pixels down.
                    if (left > boxwidth)
                    {
                        left = 0;
                        height += 20;
                    }

                    count += 1;
                }
            }

        }
    }

    public static Boolean IsSetToBox(String barcode)
    {
        // Reads Box.txt three times, once per getboxClass call, and searches it in file order,
        // which is sorted only as saveboxnumber leaves it. A result of 0 means no entry, so a
        // barcode assigned to box 0 also reports false; a non-numeric barcode can throw out of
        // here.
        if (search_BoxNumber(barcode, getboxClass(), getboxClass().Count/2, 0, getboxClass().Count - 1, 0) != 0)
            return true;
        else
            return false;

    }


    public static void drawHighlight(int boxnum, int config17, int height, int left,int start, int end, Graphics graphDrawingArea, int panelsize)
    {
        // boxnum is 1-based and is shifted to compare with the 0-based count. The loop walks the
        // same grid as drawboxes but paints only the matching cell: an orange 20-pixel bar through
        // its middle, then the outline and number on top. A boxnum of 0 or above config17
        // highlights nothing.
        boxnum -= 1;
        left = 0;
        height = 0;

        if (config17 > 0)
        {

            for (int count = 0;count < config17 ;)
            {
                int boxwidth = panelsize - 20;

                if (count == boxnum)
                {
                    Color c = Color.Orange;

                    graphDrawingArea.DrawLine(new Pen(c, 20), left, height+10, left + 25, height+10);
                    graphDrawingArea.DrawRectangle(pen, left, height, 25, 20);
                    graphDrawingArea.DrawString((count + 1) + "", font, Brushes.Black, left, height);
                }
                left += 25;

                if (left > boxwidth)
                {
                    left = 0;
                    height += 20;
                }

                count += 1;
            }
        }
    }

    public static void drawcolor(int config17, int height, int left, int start, int end, Graphics graphDrawingArea, int panelsize)
    {
        //draws boxes if boxes are set
        left = 0;

        if (config17 > 0)
        {

            int boxwidth = panelsize - 20;

            // box_colors must have at least config17 + 1 slots from SetValues, since count runs
            // from 1 to config17 with no check. height is ignored; height2 tracks the middle of
            // the current row, 10 pixels below the cell top.
            int count = 1; int height2 = 10; int count2 = config17;

            while (count2 > 0)
            {
                // start wins: with start == 1 a count of 1 is lime and more is green. Only when
                // that does not apply is end checked, where 1 is lime and more is red. A count of
                // 0 draws no bar, only the outline and number.
                if (box_colors[count] == 1 && start == 1)
                {
                    graphDrawingArea.DrawLine(limePen, left, height2, left + 25, height2);
                }
                else if (box_colors[count] > 1 && start == 1)
                {
                    graphDrawingArea.DrawLine(greenPen, left, height2, left + 25, height2);
                }
                else if (box_colors[count] == 1 && end == 1)
                {
                    graphDrawingArea.DrawLine(limePen, left, height2, left + 25, height2);
                }
                else if (box_colors[count] > 1 && end == 1)
                {
                    graphDrawingArea.DrawLine(redPen, left, height2, left + 25, height2);
                }

                graphDrawingArea.DrawRectangle(pen, left, height2 - 10, 25, 20);
                graphDrawingArea.DrawString(count + "", font, Brushes.Black, left, height2 - 10);
                left += 25;
                if (left > boxwidth)
                {
                    left = 0;
                    height2 += 20;
                }
                count += 1;
                count2 -= 1;
            }
        }
    }




    public static void drawcolor(int config17, int height, int left, int start, int end, TicketList Ticket, TicketList Ticket2, Graphics graphDrawingArea, int panelsize)
    {
        //draws boxes if boxes are set
        left = 0;

        if (config17 > 0)
        {
            // Counts come from ticketsinbox against Box.txt, loaded once here, instead of from
            // box_colors: Ticket drives the start colours and Ticket2 the end colours. This
            // overload draws only the bars, no outlines or numbers.
            List<BoxClass> box = new List<BoxClass>(getboxClass());

            int boxwidth = panelsize - 20;

            int count = 1; int height2 = 10; int count2 = config17;

            while (count2 > 0)
            {
                    // Each failing branch leads to another ticketsinbox call, so one cell can scan
                    // the ticket list up to four times.
                    if (ticketsinbox(count, Ticket, box) == 1 && start == 1)
                    {
                        Color c = Color.LimeGreen;

                        graphDrawingArea.DrawLine(new Pen(c, 20), left, height2, left + 25, height2);
                    }
                    else if (ticketsinbox(count, Ticket, box) > 1 && start == 1)
                    {
                        Color c = Color.Green;

                        graphDrawingArea.DrawLine(new Pen(c, 20), left, height2, left + 25, height2);
                    }
                    else if (ticketsinbox(count, Ticket2, box) == 1 && end == 1)
                    {
                        Color c = Color.LimeGreen;

                        graphDrawingArea.DrawLine(new Pen(c, 20), left, height2, left + 25, height2);
                    }
                    else if (ticketsinbox(count, Ticket2, box) > 1 && end == 1)
                    {
                        Color c = Color.Red;

                        graphDrawingArea.DrawLine(new Pen(c, 20), left, height2, left + 25, height2);
                    }

                left += 25;
                if (left > boxwidth)
                {
                    left = 0;
                    height2 += 20;
                }
                count += 1;
                count2 -= 1;
            }
            box.Clear();
            box = null;
        }
    }

    public static int ticketsinbox(int boxnum, TicketList Ticket, List<BoxClass> box)
    {
     try
     {

        // Looks up each ticket's barcode joined with its pack number and counts those assigned to
        // boxnum, stopping at 2, so the result is 0, 1 or 2. Any exception, such as a non-numeric
        // key inside the search, makes the whole count 0.
        int countsame = 0;
        for (int i = 0; i < Ticket._Mysize; i++)
        {
            if (search_BoxNumber((Ticket[i].barcode + Ticket[i].packnumber), box, (box.Count / 2), 0, (box.Count - 1), 0) == boxnum)
             {
                    countsame++;
                    if (countsame > 1) break;
             }
         }
        return countsame;
     }
     catch (Exception e)
     {
         return 0;
     }


    }



   

    // Added a draw type
    public static void A_drawcolor(int config17, int height, int left, int start, int end, Graphics graphDrawingArea, Boolean drawtype )
    {
        //draws boxes if boxes are set
        if (config17 > 0)
        {
            int i = 1;
            // drawtype false uses the same colour rule as drawcolor. drawtype true colours a
            // single-ticket box lime whatever start and end are, and a box with more tickets green
            // when start is 1 or red when end is 1. Both draw 100 by 100 squares left to right
            // from left, filled first so the outline and number land on top.
            if (!drawtype)
            {
                while (config17 > 0)
                {
                    if (box_colors[i] == 1 && start == 1)
                    {
                        graphDrawingArea.FillRectangle(Lime, left, height, 100, 100);
                    }
                    else if (box_colors[i] > 1 && start == 1)
                    {
                        graphDrawingArea.FillRectangle(Green, left, height, 100, 100);

                    }
                    else if (box_colors[i] == 1 && end == 1)
                    {
                        graphDrawingArea.FillRectangle(Lime, left, height, 100, 100);
                    }
                    else if (box_colors[i] > 1 && end == 1)
                    {
                        graphDrawingArea.FillRectangle(Red, left, height, 100, 100);

                    }

                    graphDrawingArea.DrawRectangle(pen, left, height, 100, 100);
                    graphDrawingArea.DrawString(i + "", font2, Brushes.Black, left, height);
                    left = left + 100;
                    i += 1;
                    config17 -= 1;

                }
            }
            else
            {
                while (config17 > 0)
                {
                    if (box_colors[i] == 1)
                    {
                        graphDrawingArea.FillRectangle(Lime, left, height, 100, 100);
                    }
                    else if (box_colors[i] > 1 && start == 1)
                    {
                        graphDrawingArea.FillRectangle(Green, left, height, 100, 100);

                    }

                    else if (box_colors[i] > 1 && end == 1)
                    {
                        graphDrawingArea.FillRectangle(Red, left, height, 100, 100);

                    }

                    graphDrawingArea.DrawRectangle(pen, left, height, 100, 100);
                    graphDrawingArea.DrawString(i + "", font2, Brushes.Black, left, height);
                    left = left + 100;
                    i += 1;
                    config17 -= 1;

                }
            }
        }
    }

    public static void A_drawcolor(int config17, int height, int left, int start, int end, TicketList Ticket, TicketList Ticket2, Graphics graphDrawingArea, Boolean drawtype)
    {
        
        //draws boxes if boxes are set
        if (config17 > 0)
        {
           
            int i = 1;

            if (!drawtype)
            {
                // This branch computes counts from the tickets and records 1 or 2 for each
                // coloured box in boxcount.txt, which the drawtype true branch later redraws from
                // without the tickets. Each storeboxcount call rewrites the whole file from boxes.
                // If no box gets a colour, storeboxcount never runs and the file keeps its earlier
                // contents.
                List<BoxClass> box = new List<BoxClass>(getboxClass());
                // Starts empty, so each coloured box has one pair, the one from this pass.
                List<String> boxes = new List<String>();

                while (config17 > 0)
                {
                        if (ticketsinbox(i, Ticket, box) == 1 && start == 1)
                        {
                            Color c = Color.LimeGreen;
                            graphDrawingArea.FillRectangle(new SolidBrush(c), left, height, 100, 100);
                            storeboxcount(i, 1, boxes);
                        }
                        else if (ticketsinbox(i, Ticket, box) > 1 && start == 1)
                        {
                            Color c = Color.Green;
                            graphDrawingArea.FillRectangle(new SolidBrush(c), left, height, 100, 100);
                            storeboxcount(i,2,boxes);


                        }
                        else if (ticketsinbox(i, Ticket2, box) == 1 && end == 1)
                        {
                            Color c = Color.LimeGreen;
                            graphDrawingArea.FillRectangle(new SolidBrush(c), left, height, 100, 100);
                            storeboxcount(i, 1, boxes);
                        }
                        else if (ticketsinbox(i, Ticket2, box) > 1 && end == 1)
                        {
                            Color c = Color.Red;
                            graphDrawingArea.FillRectangle(new SolidBrush(c), left, height, 100, 100);
                            storeboxcount(i, 2, boxes);


                        }

                        left = left + 100;
                        i += 1;
                        config17 -= 1;
                    

                }
                box.Clear();
                box = null;
                boxes.Clear();
                boxes = null;

            }
            else
            {

                // Reads the counts saved by the other branch; a box missing from the file gets 0
                // from getboxcount and stays unfilled. A count of 1 is lime whatever start and end
                // are, and neither branch draws outlines or numbers.
                List<String> boxes = new List<String>(boxcount());

                while (config17 > 0)
                {
                    if (getboxcount(i, boxes) == 1)
                    {
                        Color c = Color.LimeGreen;
                        graphDrawingArea.FillRectangle(new SolidBrush(c), left, height, 100, 100);
                    }
                    else if (getboxcount(i, boxes) > 1 && start == 1)
                    {
                        Color c = Color.Green;
                        graphDrawingArea.FillRectangle(new SolidBrush(c), left, height, 100, 100);
                    }
                    else if (getboxcount(i, boxes) > 1 && end == 1)
                    {
                        Color c = Color.Red;
                        graphDrawingArea.FillRectangle(new SolidBrush(c), left, height, 100, 100);

                    }

                    left = left + 100;
                    i += 1;
                    config17 -= 1;

                }

                boxes.Clear();
                boxes = null;

            }
        }
    }



    // Check if any barcode in Ticket is set to the box
    public static Boolean isboxset(TicketList Tic, int box)
    {
        Boolean b = false;

        List<BoxClass> barcode = new List<BoxClass>(getboxClass());

        try
        {
        // The key is the ticket's barcode joined with its pack number, as in ticketsinbox. The
        // loop breaks as soon as b is set, so an exception can only come before a match and the
        // method then returns false.
        for (int i = 0; i < Tic._Mysize; i++)
        {
            if (BoxClass.search_BoxNumber((Tic[i].barcode + Tic[i].packnumber), barcode, (barcode.Count / 2), 0, (barcode.Count - 1), 0) == box)
            {
                b = true;
                break;
            }
        }
        }
        catch (Exception e)
        {

        }
        barcode.Clear();
        barcode = null;
        return b;
    }

    public static void manageboxdata(TicketList Invent)
    {
        List<String> Box = new List<String>(getboxnumber());
        int count = Box.Count;
        // Walks the barcode lines at odd positions and drops each pair whose barcode matches no
        // ticket in Invent, removing at i - 1 twice because the barcode shifts into the box
        // number's place. Box.txt is rewritten through storeboxes only when the count changed,
        // which also turns any non-numeric line into "1".
        for (int i = 1; i < Box.Count; i += 2)
        {
            if (!same(Invent, Box[i]))
            {
                Box.RemoveAt(i - 1);
                Box.RemoveAt(i - 1);
            }
        }

        if (count != Box.Count)
        {
            storeboxes(Box);
        }
    }



    public static void setBoxColor(int box)
    {
        // Any error, including an out-of-range box or box_colors still null before SetValues, is
        // ignored, so an unknown box number does nothing.
        try
        {
            box_colors[box] += 1;
        }
        catch (Exception e)
        {

        }
    }

    public static int getBoxColor(int box)
    {
        try
        {
            // Returns 0 for an out-of-range box or before SetValues, the same as a box with no
            // tickets.
            return box_colors[box];
        }
        catch (Exception e)
        {

            return 0;
        }

        
    }

    public static void removeBoxColor(int box)
    {
        try
        {
            // There is no lower bound, so decrementing past 0 gives a negative count; neither the
            // == 1 nor the > 1 rule matches it, and the box draws uncoloured.
            box_colors[box] -= 1;
        }
        catch (Exception e)
        {

        }
    }

    public static void ClearBoxColor()
    {
        // Unlike the other colour helpers this has no catch, so calling it before SetValues throws
        // on the null array.
        for (int i = 0; i < box_colors.Length; i++)
        {
            box_colors[i] = 0;
        }
    }

    public static void setBoxColorValues(TicketList Ticket)
    {

        List<BoxClass> box = new List<BoxClass>(getboxClass());
        // Starts at 1 because slot 0 is not a box. A box with one ticket gets 1 and with more gets
        // 2, but a box with none keeps its previous value, so earlier counts persist unless
        // ClearBoxColor ran first.
        for (int i = 1; i < box_colors.Length; i++)
        {
            if (ticketsinbox(i, Ticket, box) == 1)
            {
                box_colors[i] = 1;
            }
            else if (ticketsinbox(i, Ticket, box) > 1)
            {
                box_colors[i] = 2;
            }
        }
    }



    public static void BoxRecovery()
    {
    }


    private static Boolean same(TicketList s, String packnumbers)
    {

        Boolean same1 = false;

        // True as soon as any ticket's CompareTic accepts packnumbers; an empty ticket list gives
        // false.
        for (int i = 0; i < s._Mysize; i++)
        {

            if (s[i].CompareTic(packnumbers))
            {
                same1 = true;
                break;
            }

        }

        return same1;

    }
}
