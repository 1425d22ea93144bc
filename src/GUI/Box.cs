/*
 * Item card control whose clicks cycle between a detail view and a Switch/Change button view. All
 * of its labels and menu items share the same hover and click handlers. Entering the card turns it
 * orange, and leaving restores the saved colour. A click raises Click_OK first, then hides the
 * buttons or toggles the detail labels. A double click shows the buttons and scrolls the card into
 * view, unless the stats text mentions Vending.
 */
using System.Runtime.InteropServices;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GUI
{
    public partial class Box : UserControl
    {
        /// <summary>
        /// Background colour saved on mouse enter and restored on leave.
        /// </summary>
        Color CurrentColor;

        public bool switchActive;


        public Box()
        {
            InitializeComponent();

            switchActive = false;
        }

        /// <summary>
        /// Returns a GDI region handle that DeleteObject must free.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
         );

        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);


        void Box_MouseEnter(object sender, EventArgs e)
        {
            // Without this guard, a second enter with no leave between would save orange and the
            // card would stay orange.
            if (BackColor != Color.Orange)
            {
                CurrentColor = BackColor;

                BackColor = Color.Orange;
            }


        }
        void Box_MouseLeave(object sender, EventArgs e)
        {

            BackColor = CurrentColor;

        }

        public event EventHandler Click_OK;



        /// <summary>
        /// Click_OK is raised with null EventArgs before any toggling. If the buttons are showing,
        /// the click only hides them; otherwise it shows or hides the four detail labels as a
        /// group.
        /// </summary>
        void l_pos_Click(object sender, EventArgs e)
        {
            if (this.Click_OK != null)
            {
                this.Click_OK(this, null);
            }

            if (btn_switch.Visible == true)
            {
                btn_switch.Visible = false;

                btn_change.Visible = false;
            }
            else if (l_name.Visible == false)
            {
                l_name.Visible = true;
                l_id.Visible = true;
                l_pack.Visible = true;

                this.label2.Visible = true;

            }
            else if (l_name.Visible == true)
            {

                l_id.Visible = false;
                l_pack.Visible = false;

                this.label2.Visible = false;

                l_name.Visible = false;
            }
        }



        void Box_Load(object sender, EventArgs e)
        {

        }

        public void DrawRoundedRec()
        {
            // Uses the size at the time of the call with 20-pixel corner ellipses. Resize only
            // runs the empty Box_Load, so call this again after any size change.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
           

            // リージョン作成
            this.Region = Region.FromHrgn(hRgn);
            // FromHrgn copies the region, so the native handle is freed here.
            DeleteObject(hRgn);
        }

        void Box_DoubleClick(object sender, EventArgs e)
        {


            // The check is case-sensitive.
            if (l_stats.Text.Contains("Vending") == false)
            {
                if (btn_switch.Visible == false)
                {
                    btn_switch.Visible = true;

                    btn_change.Visible = true;

                    l_name.Visible = false;
                    l_id.Visible = false;
                    l_pack.Visible = false;

                    label2.Visible = false;

                    btn_switch.BackColor = SystemColors.Highlight;


                    try
                    {
                        // Label.ToString includes the type name, so this finds clicks that come
                        // from a child label, whose parent is this card.
                        if (sender.ToString().Contains("Label"))
                        {
                            (((Box)((Label)sender).Parent).Parent as FlowLayoutPanel).ScrollControlIntoView(this);//Determ The position of scrolling
                        }
                        else
                        {
                            (((Box)sender).Parent as FlowLayoutPanel).ScrollControlIntoView(this);//Determ The position of scrolling
                        }
                    }
                    catch (Exception ex)
                    {
                    }


                }
                else
                {
                    btn_switch.Visible = false;

                    btn_change.Visible = false;
                }
            }

        }

        void l_box_TextChanged(object sender, EventArgs e)
        {
            // New box text hides any pending Switch/Change prompt.
            btn_switch.Visible = false;
            btn_change.Visible = false;
        }

        void btn_switch_Click(object sender, EventArgs e)
        {

        }

        void btn_change_Leave(object sender, EventArgs e)
        {

        }

    }
}
