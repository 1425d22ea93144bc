/*
 * Shows a scan window that counts distinct barcodes typed into the text box and closes itself
 * after an idle wait. Each text change restarts the one-second timer from zero, and each Enter
 * recounts the lines. Each tick then closes the form after the short wait if one line was entered,
 * or after the long wait if more were.
 */
using System;
using System.Windows.Forms;

namespace GUI
{
    public partial class Rapidscan : Form
    {
        int seconds;
        int count;
        int onescan;
        int multiplescan;
        /// <summary>
        /// lows and highs are the idle seconds before closing after a single scan and after several
        /// scans.
        /// </summary>
        public Rapidscan(int lows, int highs)
        {
            InitializeComponent();
            seconds = 0;
            count = 0;
            onescan = lows;
            multiplescan = highs;
        }
        public Rapidscan()
        {
            InitializeComponent();
            seconds = 0;
            count = 0;
            onescan = 3;
            multiplescan = 20;
        }
         //RichTextBox Control
      public  RichTextBox txt_barcodes;

      //Timer Control
      public Timer timer1;

      private void timer1_Tick(object sender, EventArgs e)
      {
          seconds = seconds + 1;
          // Two lines means one barcode plus the empty line left by Enter; the equality holds
          // because seconds rises by one per tick and resets on each edit.
          if (seconds == onescan && txt_barcodes.Lines.Length == 2)
          {
              seconds = 0;
              this.Close();
          }
          if (seconds > multiplescan && txt_barcodes.Lines.Length > 2)
          {
              seconds = 0;
              this.Close();
          }
          // With fewer than two lines the long wait is shown, though neither close condition can
          // then be met.
          if (txt_barcodes.Lines.Length == 2)
          {
              int remaining = onescan - seconds;
              l_rtime.Text = remaining.ToString();
          }
          else
          {
              int remaining = multiplescan - seconds;
              l_rtime.Text = remaining.ToString();
          }
      }

      private void txt_barcodes_TextChanged(object sender, EventArgs e)
      {
          timer1.Start();
          seconds = 0;
      }

      private void countLines(String[] T)
      {
          count = 0;           
          // Sorting puts equal barcodes next to each other, so comparing with the previous entry
          // counts each distinct value once; X, Y, X sorts to X, X, Y and counts 2. Lines of 21
          // characters or fewer are skipped.
          Array.Sort(T);                    

          for (int i = 0; i < T.Length; i++)
          {

              if (T[i].Length > 21)
              {
                 
                  if (i>0)
                  {
                      if (!T[i - 1].Equals(T[i]))
                      {
                          count = count + 1;
                      }
                  }
                  else
                  {
                      count = count + 1;
                  }


              }



          }           
          l_count.Text = count.ToString();
      }

        private void txt_barcodes_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar.ToString().Equals("\r")) {
                countLines(txt_barcodes.Lines);
            }
        }

    }
}
