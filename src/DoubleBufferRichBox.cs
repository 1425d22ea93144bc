/*
 * A RichTextBox whose control styles enable double buffering and transparent back colors.
 */
using System.Windows.Forms;

internal class DoubleBufferRichBox : RichTextBox
{
  public DoubleBufferRichBox()
  {
    this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
    this.UpdateStyles();
  }
}
