/*
 * Forwards the page event, font and text reader to a new Printformat, which draws the page.
 */
using System.Drawing.Printing;
using System.Drawing;
using System.IO;

    class PrintPDF
    {
        public PrintPDF() { }
        public static void printpreview(PrintPageEventArgs ev, Font printFont, StringReader streamToPrint, int print)
        {
            Printformat pf = new Printformat();
            pf.createprintformat(ev, printFont, streamToPrint, 1);
        }
    }
