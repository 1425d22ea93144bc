/*
 * A Panel that paints through an off-screen buffer to reduce flicker.
 */
using System.Windows.Forms;

internal class DoubleBufferPanel : Panel
{
  public DoubleBufferPanel()
  {
    this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
    this.UpdateStyles();
  }
}
