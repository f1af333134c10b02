namespace Comtest_RS232
{
  using System;
  using System.Windows.Forms;

  /// <summary>
  /// A text box that keeps its buddy on the same top line: when the user scrolls it, with the
  /// wheel or its scroll bar, the buddy is scrolled to the line shown at its own top.
  /// </summary>
  public class SyncTextBox : TextBox
  {
    #region Private Fields

    private const int WM_VSCROLL = 0x115;
    private const int WM_MOUSEWHEEL = 0x20A;

    #endregion Private Fields

    #region Public Properties

    public TextBox Buddy { get; set; }

    #endregion Public Properties

    #region Protected Methods

    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);
      if ((m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL) && this.Buddy != null)
      {
        // Mono hands WM_VSCROLL on before its scroll bar has moved the text, so the top line is
        // read once the message has been dealt with.
        this.BeginInvoke(new MethodInvoker(this.ScrollBuddy));
      }
    }

    #endregion Protected Methods

    #region Private Methods

    private void ScrollBuddy()
    {
      int topLine = 0;
      int secondLine = this.GetFirstCharIndexFromLine(1);
      if (secondLine > 0)
      {
        // The first character lies the scrolled height above the top under .NET and, as Mono adds
        // the offset instead, below it there; either way its distance is that height.
        int first = this.GetPositionFromCharIndex(0).Y;
        int lineHeight = this.GetPositionFromCharIndex(secondLine).Y - first;
        topLine = (Math.Abs(first) + (lineHeight / 2)) / lineHeight;
      }

      // ScrollToCaret scrolls no further than it must, so a line reached from the end comes to
      // the top.
      this.Buddy.Select(this.Buddy.TextLength, 0);
      this.Buddy.ScrollToCaret();
      int index = this.Buddy.GetFirstCharIndexFromLine(topLine);
      if (index >= 0)
      {
        this.Buddy.Select(index, 0);
        this.Buddy.ScrollToCaret();
      }
    }

    #endregion Private Methods
  }
}
