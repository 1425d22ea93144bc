using System.Windows.Forms;

namespace GUI
{
    /// <summary>
    /// End-of-shift count confirmation. The caller fills activations, Soldout, tslots and Slots.
    /// With confirm set, the computed activations and empty slots are not shown and the user types
    /// the counts into txt_active and txt_slots, which the caller compares with them.
    /// </summary>
    public partial class Scancheck : Form
    {
        public Scancheck(bool confirm)
        {
            InitializeComponent();
            activations.Visible = !confirm;
            Slots.Visible = !confirm;
            txt_active.Visible = confirm;
            txt_slots.Visible = confirm;
        }
    }
}
