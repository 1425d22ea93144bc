/*
 * A TableLayoutPanel with DoubleBuffered set, to cut flicker on repaint.
 */
using System.Windows.Forms;

internal class DoubleBufferedTableLayoutPanel : TableLayoutPanel
{
  public DoubleBufferedTableLayoutPanel()
  {
    this.DoubleBuffered = true;
  }
}
