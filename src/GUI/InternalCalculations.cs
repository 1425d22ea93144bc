namespace GUI
{
    /// <summary>
    /// The values Calculatereport hands to the report worker thread: the number of end-shift
    /// tickets and the online sale, online cash and scratch-off cash entered for this report.
    /// </summary>
    public class InternalCalculations
    {
        public int T2SIZE;
        public double LINESALE;
        public double SCRATCHCASH;
        public double LINECASH;

        public InternalCalculations(int T2SIZE, double LINESALE, double LINECASH, double SCRATCHCASH)
        {
            this.T2SIZE = T2SIZE;
            this.LINESALE = LINESALE;
            this.SCRATCHCASH = SCRATCHCASH;
            this.LINECASH = LINECASH;
        }
    }
}
