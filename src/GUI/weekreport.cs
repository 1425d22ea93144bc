namespace GUI
{
    public partial class weekreport : System.Windows.Forms.Form
    {
        /// <summary>
        /// The form has no controls, so it opens as an empty window.
        /// </summary>
        public weekreport()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        
    }
}
