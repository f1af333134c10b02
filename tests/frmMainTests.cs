/*
 * Checks frmMain without a port: the title and icon at start, search with Ctrl+F and F3, coupled
 * scrolling of the two receive boxes, the port list built from COMn links in the test folder, and
 * Quit.
 */
namespace Comtest_RS232.Tests
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using Mono.Unix;
  using NUnit.Framework;

  [TestFixture]
  public class frmMainTests : FormFixture
  {
    [Test]
    public void OpensDisconnectedWithItsIcon()
    {
      Assert.AreEqual("Disconnected, Comtest RS232", this.form.Text);
      // Reads the icon from the form's own resources and compares one pixel at 8,8 rather than the
      // whole image.
      Icon placeholder = (Icon)new ComponentResourceManager(typeof(frmMain)).GetObject("$this.Icon");
      Assert.AreEqual(placeholder.ToBitmap().GetPixel(8, 8), this.form.Icon.ToBitmap().GetPixel(8, 8));
    }

    [Test]
    public void CtrlFSelectsTheFirstMatchAndF3TheNextWrappingAround()
    {
      TextBox receive = this.Control<TextBox>("tbReceive");
      receive.Text = "abb";
      receive.Select(1, 1);
      // The dialog starts with the selected text; OK takes it.
      EventHandler pressOk = null;
      // The dialog runs its own message loop, so OK is pressed from Application.Idle once a
      // visible frmSearch exists. The handler unhooks itself first, so it fires only once.
      pressOk = (sender, e) =>
      {
        frmSearch search = Application.OpenForms.OfType<frmSearch>().FirstOrDefault(f => f.Visible);
        if (search != null)
        {
          Application.Idle -= pressOk;
          ((Button)search.AcceptButton).PerformClick();
        }
      };
      Application.Idle += pressOk;

      // With "abb" and "b" selected, Ctrl+F opens the dialog holding "b" and selects the match at
      // 1. F3 finds the next at 2, and a second F3 wraps back to 1.
      int[] starts = new int[3];
      FormDriver.Raise(receive, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.F));
      starts[0] = receive.SelectionStart;
      FormDriver.Raise(receive, "OnKeyDown", new KeyEventArgs(Keys.F3));
      starts[1] = receive.SelectionStart;
      FormDriver.Raise(receive, "OnKeyDown", new KeyEventArgs(Keys.F3));
      starts[2] = receive.SelectionStart;

      Assert.AreEqual(new[] { 1, 2, 1 }, starts);
      Assert.AreEqual("b", receive.SelectedText);
    }

    [Test]
    public void ScrollingOneReceiveBoxScrollsTheOther()
    {
      TextBox receive = this.Control<TextBox>("tbReceive");
      TextBox dates = this.Control<TextBox>("tbDateTimeReceived");
      this.Control<CheckBox>("cbAddDateTimeReceived").Checked = true;
      // Both boxes are enabled once connected, and only then scroll.
      receive.Enabled = dates.Enabled = true;
      receive.Text = string.Join("\n", Enumerable.Range(0, 60).Select(i => "line" + i));
      dates.Text = string.Join("\n", Enumerable.Range(0, 60).Select(i => "time" + i));
      // The Y position of line ten in a box; the checks allow 7 pixels of difference between the
      // boxes.
      Func<TextBox, int> lineTenY = box => box.GetPositionFromCharIndex(box.GetFirstCharIndexFromLine(10)).Y;
      int atTop = lineTenY(receive);

      FormDriver.Wheel(receive, -5);
      FormDriver.PumpUntil(() => Math.Abs(lineTenY(dates) - lineTenY(receive)) < 7);
      Assert.AreNotEqual(atTop, lineTenY(receive), "the wheel scrolls tbReceive");
      Assert.AreEqual(lineTenY(receive), lineTenY(dates), 7, "tbDateTimeReceived follows");

      // Scrolling the timestamp box back up must carry tbReceive with it, so the coupling runs
      // both ways.
      FormDriver.Wheel(dates, 5);
      FormDriver.PumpUntil(() => Math.Abs(lineTenY(receive) - atTop) < 7);
      Assert.AreEqual(atTop, lineTenY(receive), 7, "tbReceive follows back to the top");
    }

    [Test]
    public void ComportListShowsEachComLinkByTheTextInItsLastBrackets()
    {
      ComboBox comports = this.Control<ComboBox>("cbComports");
      // This target holds brackets of its own. The items show that the port name comes from the
      // last brackets of "path (COMn)" and is placed before the path.
      new UnixSymbolicLinkInfo("COM12").CreateSymbolicLinkTo("/tmp/dev (usb)/ttyUSB0");
      new UnixSymbolicLinkInfo("COM3").CreateSymbolicLinkTo("/dev/pts/9");

      FormDriver.Raise(comports, "OnDropDown", EventArgs.Empty);
      Assert.AreEqual(new[] { "COM12 | /tmp/dev (usb)/ttyUSB0 ", "COM3 | /dev/pts/9 " }, comports.Items.Cast<string>().ToArray());

      File.Delete("COM12");
      // The list is rebuilt on each drop-down rather than added to.
      FormDriver.Raise(comports, "OnDropDown", EventArgs.Empty);
      Assert.AreEqual(new[] { "COM3 | /dev/pts/9 " }, comports.Items.Cast<string>().ToArray());
    }

    [Test]
    public void QuitClosesTheWindow()
    {
      this.Control<Button>("btnQuit").PerformClick();
      Assert.IsTrue(this.form.IsDisposed);
    }
  }
}
