/*
 * Turns clicks on the panel's own buttons into public events, so a host form can react to each
 * edit action without reaching into the panel's child controls. Each private handler checks its
 * event and raises it with the panel as sender and null event data. The handlers keep no state of
 * their own, so the order of clicks does not matter.
 */
using System;
using System.Windows.Forms;

namespace GUI
{
    public partial class EditTicketPanel : UserControl
    {
        /// <summary>
        /// One event per button; each passes the panel itself as sender.
        /// </summary>
        public event EventHandler Click_btn_name;
        public event EventHandler Click_btn_price;
        public event EventHandler Click_btn_packvalue;
        public event EventHandler Click_btn_packrate;
        public event EventHandler Click_btn_allrates;
        public event EventHandler Click_btn_startposition;
        public event EventHandler Click_btn_closingposition;
        public event EventHandler Click_btn_missed;
        public event EventHandler Click_btn_disactive;
        public event EventHandler Click_btn_disinactive;

        public EditTicketPanel()
        {
            InitializeComponent();
        }

        private void btn_name_Click(object sender, EventArgs e)
        {
            // With no subscribers the event field is null, and invoking it would throw
            // NullReferenceException, so a click with nobody listening is dropped.
            if (this.Click_btn_name != null)
            {
                // The event data is always null here, so subscribers must not read e; the sender
                // is the panel, not the button that was clicked.
                this.Click_btn_name(this, null);
            }
        }

        private void btn_price_Click(object sender, EventArgs e)
        {
            if (this.Click_btn_price != null)
            {
                this.Click_btn_price(this, null);
            }
        }

        private void btn_packvalue_Click(object sender, EventArgs e)
        {
            if (this.Click_btn_packvalue != null)
            {
                this.Click_btn_packvalue(this, null);
            }
        }

        private void btn_packrate_Click(object sender, EventArgs e)
        {
            if (this.Click_btn_packrate != null)
            {
                this.Click_btn_packrate(this, null);
            }
        }

        private void btn_allrates_Click(object sender, EventArgs e)
        {
            if (this.Click_btn_allrates != null)
            {
                this.Click_btn_allrates(this, null);
            }
        }

        private void btn_startposition_Click(object sender, EventArgs e)
        {
            if (this.Click_btn_startposition != null)
            {
                this.Click_btn_startposition(this, null);
            }
        }

        private void btn_closingposition_Click(object sender, EventArgs e)
        {
            if (this.Click_btn_closingposition != null)
            {
                this.Click_btn_closingposition(this, null);
            }
        }

        private void btn_missed_Click(object sender, EventArgs e)
        {
            if (this.Click_btn_missed != null)
            {
                this.Click_btn_missed(this, null);
            }
        }

        /// <summary>
        /// Click_btn_disactive and Click_btn_disinactive are separate events, and each handler
        /// raises only its own, so a host that subscribes to one is not told about the other.
        /// </summary>
        private void btn_disactive_Click(object sender, EventArgs e)
        {
            if (this.Click_btn_disactive != null)
            {
                this.Click_btn_disactive(this, null);
            }
        }

        private void btn_disinactive_Click(object sender, EventArgs e)
        {
            if (this.Click_btn_disinactive != null)
            {
                // Raised only when this button's handler runs; no other handler in this control
                // raises it.
                this.Click_btn_disinactive(this, null);
            }
        }
    }
}
