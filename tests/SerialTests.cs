/*
 * Runs frmMain against a pseudo-terminal pair. The base SetUp makes a fresh working folder, then
 * StartDevice links COM5 and COM5.peer there and opens the peer as the device. Each test clicks
 * buttons, writes or reads on the device, and pumps the message loop until the form catches up.
 */
namespace Comtest_RS232.Tests
{
  using System;
  using System.Diagnostics;
  using System.IO.Ports;
  using System.Linq;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using System.Text;
  using System.Threading;
  using System.Windows.Forms;
  using NUnit.Framework;

  /// <summary>
  /// frmMain on the serial device stand-in: the program opens COM5, the test plays the device on
  /// COM5.peer. Runs with stubs/modemlines.so preloaded (stubs/serial-device.sh).
  /// </summary>
  [TestFixture]
  public class SerialTests : FormFixture
  {
    /// <summary>
    /// Linux's ioctl request that reads a terminal's modem-control word, and the DTR and RTS bits
    /// of that word.
    /// </summary>
    private const int TIOCMGET = 0x5415;
    private const int TIOCM_DTR = 0x002;
    private const int TIOCM_RTS = 0x004;

    private Process socat;
    private SerialPort device;

    [SetUp]
    public void StartDevice()
    {
      // NUnit runs this after the base SetUp, so the links land in the test's own folder, where
      // the program opens COM5 by that relative name.
      this.socat = FormDriver.StartPtyPair("COM5");
      this.device = new SerialPort("COM5.peer");
      this.device.Open();
      this.Control<ComboBox>("cbComports").Text = "COM5";
    }

    [TearDown]
    public void StopDevice()
    {
      this.device.Close();
      this.socat.Kill();
    }

    [Test]
    public void ConnectOpensThePortWithTheChosenSettingsAndDisconnectClosesIt()
    {
      SerialPort port = this.Control<SerialPort>("serialPortDrv");
      // This is a caption like the ones the drop-down builds; the assertions show the port gets
      // only COM5, while the title and status keep the whole text.
      this.Control<ComboBox>("cbComports").Text = "COM5 | /dev/pts/7 ";
      this.Control<RadioButton>("rbBaud19200").Checked = true;
      this.Control<RadioButton>("rbParEven").Checked = true;
      this.Control<RadioButton>("rbHandXonXoff").Checked = true;
      this.Control<RadioButton>("rbDatabits7").Checked = true;

      this.Click("btnConnect");
      Assert.IsTrue(port.IsOpen);
      // Compared as one array, so a mismatch prints all five settings side by side.
      Assert.AreEqual(new object[] { "COM5", 19200, Parity.Even, Handshake.XOnXOff, 7 }, new object[] { port.PortName, port.BaudRate, port.Parity, port.Handshake, port.DataBits });
      Assert.AreEqual("Connected to: COM5 | /dev/pts/7 , Comtest RS232", this.form.Text);
      Assert.AreEqual("Connected to: COM5 | /dev/pts/7 ", this.Control<ToolStripStatusLabel>("lblStatus").Text);
      this.AssertConnectedMode(true);

      this.Click("btnDisconnect");
      Assert.IsFalse(port.IsOpen);
      Assert.AreEqual("Disconnected, Comtest RS232", this.form.Text);
      this.AssertConnectedMode(false);
    }

    [Test]
    public void ReceivedDataFollowsTheEndOfLineModeWithItsTimestamps()
    {
      this.Click("btnConnect");
      TextBox receive = this.Control<TextBox>("tbReceive");
      TextBox dates = this.Control<TextBox>("tbDateTimeReceived");
      this.Control<CheckBox>("cbAddDateTimeReceived").Checked = true;
      // Mode, bytes sent at once, text shown, timestamps written.
      object[][] cases =
      {
        new object[] { 0, "a\r\nb\r", "a<CR>\n<LF>b<CR>\n", 1 },
        new object[] { 1, "a\r\nb\r\nc", "a<CR><LF>\nb<CR><LF>\nc", 2 },
        new object[] { 2, "a\nb\r", "a<LF>b<CR>\n", 1 },
      };
      // Each pass clears both boxes, picks the mode and sends every byte in one write. Control
      // bytes show as <CR> and <LF>. The break comes after CR in modes 0 and 2, and after the CR
      // LF pair in mode 1.
      foreach (object[] c in cases)
      {
        this.Click("btnReceiveClear");
        Assert.AreEqual(string.Empty, receive.Text + dates.Text);
        this.Control<ComboBox>("cbEndOfLineReceive").SelectedIndex = (int)c[0];
        this.device.Write((string)c[1]);
        FormDriver.PumpUntil(() => receive.Text == (string)c[2]);
        Assert.AreEqual(c[2], receive.Text, "mode " + c[0]);
        // Counts newline characters in the timestamp box.
        Assert.AreEqual(c[3], dates.Text.Count(ch => ch == '\n'), "timestamps in mode " + c[0]);
      }

      // Where DataReceived is raised, it runs on a worker thread, and Close on the UI thread waits
      // for that thread: the handler must hand the text on without waiting for the UI thread.
      this.Click("btnReceiveClear");
      SerialPort port = this.Control<SerialPort>("serialPortDrv");
      this.device.Write("c\r");
      // Waits for both bytes of "c\r" to sit in the driver's buffer, so the handler called below
      // has data to read.
      SpinWait.SpinUntil(() => port.BytesToRead == 2, 5000);
      // Calls the private handler by reflection on a worker thread, with null arguments, while the
      // UI thread is blocked in Join; a handler that waited for the UI thread would miss the
      // two-second limit.
      Thread reader = new Thread(() => typeof(frmMain).GetMethod("serialPortDrv_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.form, new object[] { port, null }));
      reader.IsBackground = true;
      reader.Start();
      Assert.IsTrue(reader.Join(2000), "the reader waits for the UI thread");
      // The text appears only once the message loop runs, because the handler passed it on without
      // waiting.
      FormDriver.PumpUntil(() => receive.Text == "c<CR>\n");
      Assert.AreEqual("c<CR>\n", receive.Text);

      this.Click("btnReceiveClear");
      this.Control<CheckBox>("cbShowValuesInHex").Checked = true;
      this.device.Write("A\rB");
      // In hex mode "A\rB" shows as 12 characters: "41 ", then "<CR>" with its line break, then "
      // 42 ".
      FormDriver.PumpUntil(() => receive.Text.Length >= 12);
      Assert.AreEqual("41 <CR>\n 42 ", receive.Text);
      Assert.AreEqual(string.Empty, dates.Text, "no timestamp in HEX");
    }

    [Test]
    public void EnterSendsTheCaretsLineWithTheTransmitEndOfLine()
    {
      this.Click("btnConnect");
      TextBox transmit = this.Control<TextBox>("tbTransmit");
      transmit.Text = "one\ntwo\nthree";
      // End of line, caret position, bytes the device gets, status text.
      object[][] cases =
      {
        new object[] { 0, 0, "one\r", "one<CR>" },
        new object[] { 1, 5, "two\r\n", "two<CR><LF>" },
        new object[] { 2, 13, "three", "three" },
      };
      // Caret 0 lies in "one", 5 in "two" (which starts at 4), and 13 at the end of "three". Only
      // that line is sent, followed by CR, CR LF or nothing for modes 0, 1 and 2.
      foreach (object[] c in cases)
      {
        this.Control<ComboBox>("cbEndOfLineTransmit").SelectedIndex = (int)c[0];
        transmit.Select((int)c[1], 0);
        this.PressEnter();
        Assert.AreEqual(c[2], Encoding.ASCII.GetString(this.ReadDevice(((string)c[2]).Length)));
        Assert.AreEqual(c[3], this.Control<ToolStripStatusLabel>("lblTransmittedData").Text);
      }

      this.Control<CheckBox>("cbShowValuesInHex").Checked = true;
      this.Control<ComboBox>("cbEndOfLineTransmit").SelectedIndex = 1;
      // Hex pairs are read regardless of case, and "-" and the space are skipped; the lone
      // trailing 3 sends no byte, yet the status shows the typed text.
      transmit.Text = "1a-2B 3";
      transmit.Select(7, 0);
      this.PressEnter();
      Assert.AreEqual(new byte[] { 0x1A, 0x2B, 0x0D, 0x0A }, this.ReadDevice(4));
      Assert.AreEqual("1a-2B 3<CR><LF>", this.Control<ToolStripStatusLabel>("lblTransmittedData").Text);

      this.Click("btnTransmitClear");
      Assert.AreEqual(string.Empty, transmit.Text);
    }

    [Test]
    public void DtrAndRtsButtonsSetTheModemLines()
    {
      this.Click("btnConnect");
      this.Click("btnSetDtr");
      this.Click("btnSetRts");
      Assert.AreEqual(TIOCM_DTR | TIOCM_RTS, ModemLines() & (TIOCM_DTR | TIOCM_RTS));
      this.Click("btnClearDtr");
      Assert.AreEqual(TIOCM_RTS, ModemLines() & (TIOCM_DTR | TIOCM_RTS));
      this.Click("btnClearRts");
      Assert.AreEqual(0, ModemLines() & (TIOCM_DTR | TIOCM_RTS));
    }

    // The modem lines of COM5 as another descriptor of the device sees them.
    private static int ModemLines()
    {
      // A fresh descriptor on the program's side of the pair, closed again before the bits are
      // returned.
      int fd = open("COM5", 0x902); // O_RDWR | O_NOCTTY | O_NONBLOCK
      int bits;
      Assert.AreEqual(0, ioctl(fd, TIOCMGET, out bits));
      close(fd);
      return bits;
    }

    // "__Internal" finds the preloaded ioctl ahead of libc's own.
    [DllImport("__Internal")]
    private static extern int ioctl(int fd, ulong request, out int bits);

    [DllImport("libc")]
    private static extern int open(string path, int flags);

    [DllImport("libc")]
    private static extern int close(int fd);

    private void Click(string button)
    {
      this.Control<Button>(button).PerformClick();
    }

    private void PressEnter()
    {
      FormDriver.Raise(this.Control<TextBox>("tbTransmit"), "OnKeyPress", new KeyPressEventArgs('\r'));
    }

    private byte[] ReadDevice(int count)
    {
      // Waits for at least count bytes, then takes everything buffered, so any extra byte the form
      // sent fails the caller's comparison.
      FormDriver.PumpUntil(() => this.device.BytesToRead >= count);
      byte[] bytes = new byte[this.device.BytesToRead];
      this.device.Read(bytes, 0, bytes.Length);
      return bytes;
    }

    private void AssertConnectedMode(bool connected)
    {
      // The settings groups and Connect must be enabled only while disconnected, the second list
      // only while connected, and Quit in both states. Each assertion names its control.
      foreach (string control in new[] { "grpComport", "grpBaudrate", "grpParity", "grpHandShaking", "grpDatabits", "btnConnect" })
      {
        Assert.AreEqual(!connected, this.Control<Control>(control).Enabled, control);
      }

      foreach (string control in new[] { "btnDisconnect", "btnReceiveClear", "btnTransmitClear", "tbReceive", "tbDateTimeReceived", "tbTransmit", "btnSetDtr", "btnClearDtr", "btnSetRts", "btnClearRts", "cbEndOfLineReceive", "cbEndOfLineTransmit", "cbAddDateTimeReceived", "cbShowValuesInHex" })
      {
        Assert.AreEqual(connected, this.Control<Control>(control).Enabled, control);
      }

      Assert.IsTrue(this.Control<Button>("btnQuit").Enabled);
    }
  }
}
