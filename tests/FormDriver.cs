namespace Comtest_RS232.Tests
{
  using System;
  using System.Diagnostics;
  using System.IO;
  using System.Reflection;
  using System.Threading;
  using System.Windows.Forms;

  /// <summary>
  /// Drives frmMain's controls as a user would: raises their events and lets the message loop
  /// run.
  /// </summary>
  internal static class FormDriver
  {
    // Raises a control's event through its protected On... method, as the control itself does.
    public static void Raise(Control control, string onEvent, EventArgs e)
    {
      control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }

    public static void Wheel(Control control, int notches)
    {
      Message m = Message.Create(control.Handle, 0x20A, new IntPtr(notches * 120 << 16), IntPtr.Zero);
      typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { m });
    }

    public static void PumpUntil(Func<bool> done)
    {
      DateTime end = DateTime.Now.AddSeconds(5);
      do
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      while (!done() && DateTime.Now < end);
    }

    // The serial device stand-in of stubs/serial-device.sh: COMn and COMn.peer in the working folder.
    public static Process StartPtyPair(string port)
    {
      Process socat = Process.Start("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={0}.peer", port));
      PumpUntil(() => File.Exists(port + ".peer"));
      return socat;
    }
  }
}
