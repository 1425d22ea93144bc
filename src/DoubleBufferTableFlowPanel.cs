/*
 * A TableLayoutPanel drawn through a double buffer. Its empty OnPaint skips the base call, so
 * Paint handlers never run.
 */
using System.Windows.Forms;

internal class DoubleBufferTableFlowPanel : TableLayoutPanel
{
  public DoubleBufferTableFlowPanel()
  {
    this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    this.UpdateStyles();
  }

  protected override void OnPaint(PaintEventArgs e)
  {
  }
}
