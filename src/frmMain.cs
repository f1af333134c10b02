/*
 * A Windows Forms terminal for one serial port. The port list comes from a WMI query, and the
 * radio buttons set baud rate, parity, handshake and data bits. Connect opens serialPortDrv with
 * those settings, and GroupsEnable switches the form between its setup and session states.
 * Incoming data is read on the DataReceived worker thread, or by a timer under Mono, either as
 * text or as hex pairs. AddReceivedData then moves it to the UI thread and appends it with visible
 * line-end marks and optional time lines. Enter sends the caret's line from the transmit box, and
 * Ctrl+F/F3 search the receive box through the shared m_find and m_findCnt.
 */
namespace Comtest_RS232
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;

  // *************************************************************************
  // this are the extra needed namespaces
  using System.IO.Ports;
  using System.Linq;
  using System.Management;
  using System.Windows.Forms;

  // *************************************************************************

  public class frmMain : Form
  {
    #region Private Fields

    /// <summary>
    /// Index where the next SearchReceive scan starts; it is set to 0 on a new Ctrl+F search or
    /// when the scan wraps.
    /// </summary>
    private int m_findCnt;
    /// <summary>
    /// Text being searched for; while it is empty, F3 does nothing.
    /// </summary>
    private string m_find = string.Empty;
    /// <summary>
    /// Owns serialPortDrv and the Mono timer, both created with this container, so Dispose releases
    /// them together.
    /// </summary>
    private IContainer components;

    private GroupBox grpComport;
    private ComboBox cbComports;
    private Button btnConnect;
    private Button btnDisconnect;
    private Button btnQuit;
    private GroupBox grpBaudrate;
    private TableLayoutPanel tbpBaudrate;
    private RadioButton rbBaud110;
    private RadioButton rbBaud115200;
    private RadioButton rbBaud300;
    private RadioButton rbBaud57600;
    private RadioButton rbBaud600;
    private RadioButton rbBaud56000;
    private RadioButton rbBaud1200;
    private RadioButton rbBaud38400;
    private RadioButton rbBaud2400;
    private RadioButton rbBaud19200;
    private RadioButton rbBaud4800;
    private RadioButton rbBaud14400;
    private RadioButton rbBaud9600;
    private GroupBox grpParity;
    private TableLayoutPanel tbpParity;
    private RadioButton rbParNone;
    private RadioButton rbParOdd;
    private RadioButton rbParEven;
    private RadioButton rbParMark;
    private RadioButton rbParSpace;
    private GroupBox grpHandShaking;
    private TableLayoutPanel tbpHandshaking;
    private RadioButton rbHandNone;
    private RadioButton rbHandRtsCts;
    private RadioButton rbHandXonXoff;
    private RadioButton rbHandRtsCtsXonXoff;
    private GroupBox grpDatabits;
    private TableLayoutPanel tbpDatabits;
    private RadioButton rbDatabits5;
    private RadioButton rbDatabits6;
    private RadioButton rbDatabits7;
    private RadioButton rbDatabits8;
    /// <summary>
    /// Paired with tbDateTimeReceived through Buddy, and the designer sets the same link in the
    /// other direction.
    /// </summary>
    private SyncTextBox tbReceive;
    private Label lblReceive;
    private Button btnReceiveClear;
    private Label lblTransmit;
    private Button btnTransmitClear;
    private Button btnSetDtr;
    private Button btnClearDtr;
    private Button btnSetRts;
    private Button btnClearRts;
    private TextBox tbTransmit;
    /// <summary>
    /// The only port; its line settings are written in btnConnect_Click just before Open.
    /// </summary>
    private System.IO.Ports.SerialPort serialPortDrv;
    private StatusStrip ssStatus;
    private ToolStripStatusLabel lblStatus;
    private ToolStripStatusLabel lblTransmittedDataText;
    private ToolStripStatusLabel lblTransmittedData;
    private CheckBox cbAddDateTimeReceived;
    private ComboBox cbEndOfLineTransmit;
    private Label lblEndLineTransmitText;
    private Label lblEndLineReceiveText;
    private ComboBox cbEndOfLineReceive;
    /// <summary>
    /// Receives one time line per received line, and stays hidden until "Add date/time" is checked.
    /// </summary>
    private SyncTextBox tbDateTimeReceived;
    private CheckBox cbShowValuesInHex;
    #endregion Private Fields

    #region Public Constructors

    public frmMain()
    {
      this.InitializeComponent();
      // Both end-of-line boxes start on "<CR>". At -1 no branch matches, so received text would
      // not be shown and typed text would not be sent.
      this.cbEndOfLineReceive.SelectedIndex = 0;
      this.cbEndOfLineTransmit.SelectedIndex = 0;
      if (Type.GetType("Mono.Runtime") != null)
      {
        // Mono never raises DataReceived, so a timer hands on what has arrived.
        Timer receiveTimer = new Timer(this.components);
        // The timer ticks on the UI thread, so AddReceivedData takes its direct path. The null
        // event args are fine because serialPortDrv_DataReceived never reads them.
        receiveTimer.Tick += (sender, e) => { if (this.serialPortDrv.IsOpen && this.serialPortDrv.BytesToRead > 0) this.serialPortDrv_DataReceived(this.serialPortDrv, null); };
        receiveTimer.Start();
      }
    }

    #endregion Public Constructors

    #region Private Methods

    /// <summary>
    /// Appends one received chunk to tbReceive. Carriage returns and line feeds are replaced by the
    /// visible marks &lt;CR&gt; and &lt;LF&gt;, and a time stamp goes to tbDateTimeReceived per
    /// displayed line.
    /// </summary>
    private void AddReceivedData(string receivedData)
    {
      if (this.InvokeRequired)
      {
        // DataReceived is raised on a worker thread; controls may only be touched on the UI
        // thread, so the call is marshalled there. BeginInvoke does not wait for the UI thread,
        // which may itself be waiting in Close for this reader to end.
        this.BeginInvoke(new StringDelegate(this.AddReceivedData), receivedData);
      }
      else
      {
        // In hex mode the text is "XX " pairs, so "0D" can only match a whole carriage-return
        // byte. For example, "41 0D " becomes "41 <CR>" plus a line break and " ". No time stamps
        // are written in this mode.
        if (this.cbShowValuesInHex.Checked)
        {
          this.tbReceive.AppendText(receivedData.Replace("0D", "<CR>" + Environment.NewLine));
        }

        else
        {
          // "None" renders the same way as the "<CR>" branch below: each CR breaks the line and
          // each chunk gets one time line.
          if (this.cbEndOfLineReceive.SelectedIndex == 2)
          {
            this.tbReceive.AppendText(receivedData.Replace(Convert.ToChar(0x0A).ToString(), "<LF>").Replace(Convert.ToChar(0x0D).ToString(), "<CR>" + Environment.NewLine));
            this.tbDateTimeReceived.AppendText(DateTime.Now.ToLongTimeString() + Environment.NewLine);
          }
          else if (this.cbEndOfLineReceive.SelectedIndex == 1)
          {
            // For "<CR><LF>" the line is broken at LF only, so CR is marked without a break.
            string validLines = receivedData.Replace(Convert.ToChar(0x0D).ToString(), "<CR>");

            // Each LF adds one time line, and the segment before the first LF adds none. For
            // "a\r\nb\r\n" the split gives three parts, which produces two stamps.
            bool first = true;
            foreach (string line in validLines.Split(Convert.ToChar(0x0A)))
            {
              if (first)
              {
                first = false;
              }
              else
              {
                this.tbDateTimeReceived.AppendText(DateTime.Now.ToLongTimeString() + Environment.NewLine);
              }
            }
            validLines = validLines.Replace(Convert.ToChar(0x0A).ToString(), "<LF>" + Environment.NewLine);
            this.tbReceive.AppendText(validLines);
          }
          else if (this.cbEndOfLineReceive.SelectedIndex == 0)
          {
            // Each CR ends a displayed line. The whole chunk gets one time line however many CRs
            // it holds.
            this.tbReceive.AppendText(receivedData.Replace(Convert.ToChar(0x0A).ToString(), "<LF>").Replace(Convert.ToChar(0x0D).ToString(), "<CR>" + Environment.NewLine));
            this.tbDateTimeReceived.AppendText(DateTime.Now.ToLongTimeString() + Environment.NewLine);
          }
        }
        this.tbReceive.ScrollToCaret();
      }
    }

    /// <summary>
    /// Keeps only hex digits, drops a final unpaired digit and converts each pair to a byte. For
    /// example, "4A 0d x7" gives the digits "4A0d7", which are cut to "4A0d" and become 0x4A, 0x0D.
    /// Input with no hex digits returns an empty list.
    /// </summary>
    private List<byte> GetBytes(string hexString)
    {
      string digits = "";

      for (int i = 0; i < hexString.Length; i++)
      {
        char c = hexString[i];
        if (this.IsHexDigit(c))
        {
          digits += c;
        }
      }

      if ((digits.Length % 2) != 0)
      {
        digits = digits.Substring(0, digits.Length - 1);
      }

      List<byte> returnBytes = new List<byte>();

      string hexDigit;
      int charCounter = 0;
      for (int i = 0; i < (digits.Length / 2); i++)
      {
        hexDigit = new string(new char[] { digits[charCounter], digits[charCounter + 1] });
        returnBytes.Add(frmMain.HexToByte(hexDigit));
        charCounter += 2;
      }

      return returnBytes;
    }

    /// <summary>
    /// The radio buttons share one panel, so at most one is checked. If none is checked, 9600 is
    /// returned, which is also the designer's default.
    /// </summary>
    private int GetBaudRate()
    {
      int ret = 9600;
      if (this.rbBaud110.Checked)
        ret = 110;
      else if (this.rbBaud300.Checked)
        ret = 300;
      else if (this.rbBaud600.Checked)
        ret = 600;
      else if (this.rbBaud1200.Checked)
        ret = 1200;
      else if (this.rbBaud2400.Checked)
        ret = 2400;
      else if (this.rbBaud4800.Checked)
        ret = 4800;
      else if (this.rbBaud9600.Checked)
        ret = 9600;
      else if (this.rbBaud14400.Checked)
        ret = 14400;
      else if (this.rbBaud19200.Checked)
        ret = 19200;
      else if (this.rbBaud38400.Checked)
        ret = 38400;
      else if (this.rbBaud56000.Checked)
        ret = 56000;
      else if (this.rbBaud57600.Checked)
        ret = 57600;
      else if (this.rbBaud115200.Checked)
        ret = 115200;
      return ret;
    }

    /// <summary>
    /// Falls back to 8 data bits, matching the designer's checked button.
    /// </summary>
    private int GetDatabits()
    {
      int ret = 8;
      if (this.rbDatabits5.Checked)
        ret = 5;
      else if (this.rbDatabits6.Checked)
        ret = 6;
      else if (this.rbDatabits7.Checked)
        ret = 7;
      else if (this.rbDatabits8.Checked)
        ret = 8;
      return ret;
    }

    /// <summary>
    /// Maps the buttons to the Handshake enum; RTS/CTS becomes RequestToSend. None is the fallback.
    /// </summary>
    private Handshake GetHandshaking()
    {
      Handshake ret = Handshake.None;
      if (this.rbHandNone.Checked)
        ret = Handshake.None;
      else if (this.rbHandRtsCts.Checked)
        ret = Handshake.RequestToSend;
      else if (this.rbHandXonXoff.Checked)
        ret = Handshake.XOnXOff;
      else if (this.rbHandRtsCtsXonXoff.Checked)
        ret = Handshake.RequestToSendXOnXOff;
      return ret;
    }

    /// <summary>
    /// Maps the five parity buttons to the Parity enum, with None as the fallback.
    /// </summary>
    private Parity GetParity()
    {
      Parity ret = Parity.None;
      if (this.rbParNone.Checked)
        ret = Parity.None;
      else if (this.rbParOdd.Checked)
        ret = Parity.Odd;
      else if (this.rbParEven.Checked)
        ret = Parity.Even;
      else if (this.rbParMark.Checked)
        ret = Parity.Mark;
      else if (this.rbParSpace.Checked)
        ret = Parity.Space;
      return ret;
    }

    /// <summary>
    /// GetBytes always passes two characters. HexNumber parsing accepts either case, so "0d" gives
    /// 13, and a non-hex character throws a FormatException.
    /// </summary>
    private static byte HexToByte(string hex)
    {
      if (hex.Length > 2 || hex.Length <= 0)
        throw new ArgumentException("hex must be 1 or 2 characters in length");
      byte newByte = byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
      return newByte;
    }

    /// <summary>
    /// true restores the disconnected state: port settings become editable and the session controls
    /// are disabled. false is the connected state, the exact inverse. The status label and window
    /// title are rewritten to match.
    /// </summary>
    private void GroupsEnable(bool val)
    {
      this.grpComport.Enabled = val;
      this.grpBaudrate.Enabled = val;
      this.grpParity.Enabled = val;
      this.grpHandShaking.Enabled = val;
      this.grpDatabits.Enabled = val;
      this.btnConnect.Enabled = val;
      this.btnDisconnect.Enabled = !val;
      this.btnReceiveClear.Enabled = !val;
      this.btnTransmitClear.Enabled = !val;
      this.tbReceive.Enabled = !val;
      this.tbDateTimeReceived.Enabled = !val;
      this.tbTransmit.Enabled = !val;
      this.btnSetDtr.Enabled = !val;
      this.btnSetRts.Enabled = !val;
      this.btnClearDtr.Enabled = !val;
      this.btnClearRts.Enabled = !val;
      cbEndOfLineReceive.Enabled = !val;
      cbEndOfLineTransmit.Enabled = !val;
      cbAddDateTimeReceived.Enabled = !val;
      cbShowValuesInHex.Enabled = !val;
      if (val)
      {
        this.lblStatus.Text = "Disconnected";
        this.Text = this.lblStatus.Text + ", Comtest RS232";
      }
      else
      {
        this.lblStatus.Text = "Connected to: " + cbComports.Text;
        this.Text = this.lblStatus.Text + ", Comtest RS232";
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposing the container also disposes serialPortDrv and any Mono timer, since both were
      // created with it.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires every event handler. The buttons checked by default (9600, none,
    /// none, 8) match the fallbacks of the Get methods. The session controls start disabled,
    /// matching GroupsEnable(true).
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      this.grpComport = new System.Windows.Forms.GroupBox();
      this.cbComports = new System.Windows.Forms.ComboBox();
      this.btnConnect = new System.Windows.Forms.Button();
      this.btnDisconnect = new System.Windows.Forms.Button();
      this.btnQuit = new System.Windows.Forms.Button();
      this.grpBaudrate = new System.Windows.Forms.GroupBox();
      this.tbpBaudrate = new System.Windows.Forms.TableLayoutPanel();
      this.rbBaud110 = new System.Windows.Forms.RadioButton();
      this.rbBaud115200 = new System.Windows.Forms.RadioButton();
      this.rbBaud300 = new System.Windows.Forms.RadioButton();
      this.rbBaud57600 = new System.Windows.Forms.RadioButton();
      this.rbBaud600 = new System.Windows.Forms.RadioButton();
      this.rbBaud56000 = new System.Windows.Forms.RadioButton();
      this.rbBaud1200 = new System.Windows.Forms.RadioButton();
      this.rbBaud38400 = new System.Windows.Forms.RadioButton();
      this.rbBaud2400 = new System.Windows.Forms.RadioButton();
      this.rbBaud19200 = new System.Windows.Forms.RadioButton();
      this.rbBaud4800 = new System.Windows.Forms.RadioButton();
      this.rbBaud14400 = new System.Windows.Forms.RadioButton();
      this.rbBaud9600 = new System.Windows.Forms.RadioButton();
      this.grpParity = new System.Windows.Forms.GroupBox();
      this.tbpParity = new System.Windows.Forms.TableLayoutPanel();
      this.rbParNone = new System.Windows.Forms.RadioButton();
      this.rbParOdd = new System.Windows.Forms.RadioButton();
      this.rbParEven = new System.Windows.Forms.RadioButton();
      this.rbParMark = new System.Windows.Forms.RadioButton();
      this.rbParSpace = new System.Windows.Forms.RadioButton();
      this.grpHandShaking = new System.Windows.Forms.GroupBox();
      this.tbpHandshaking = new System.Windows.Forms.TableLayoutPanel();
      this.rbHandNone = new System.Windows.Forms.RadioButton();
      this.rbHandRtsCts = new System.Windows.Forms.RadioButton();
      this.rbHandXonXoff = new System.Windows.Forms.RadioButton();
      this.rbHandRtsCtsXonXoff = new System.Windows.Forms.RadioButton();
      this.grpDatabits = new System.Windows.Forms.GroupBox();
      this.tbpDatabits = new System.Windows.Forms.TableLayoutPanel();
      this.rbDatabits5 = new System.Windows.Forms.RadioButton();
      this.rbDatabits6 = new System.Windows.Forms.RadioButton();
      this.rbDatabits7 = new System.Windows.Forms.RadioButton();
      this.rbDatabits8 = new System.Windows.Forms.RadioButton();
      this.lblReceive = new System.Windows.Forms.Label();
      this.btnReceiveClear = new System.Windows.Forms.Button();
      this.lblTransmit = new System.Windows.Forms.Label();
      this.btnTransmitClear = new System.Windows.Forms.Button();
      this.btnSetDtr = new System.Windows.Forms.Button();
      this.btnClearDtr = new System.Windows.Forms.Button();
      this.btnSetRts = new System.Windows.Forms.Button();
      this.btnClearRts = new System.Windows.Forms.Button();
      this.tbTransmit = new System.Windows.Forms.TextBox();
      this.serialPortDrv = new System.IO.Ports.SerialPort(this.components);
      this.ssStatus = new System.Windows.Forms.StatusStrip();
      this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblTransmittedDataText = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblTransmittedData = new System.Windows.Forms.ToolStripStatusLabel();
      this.cbAddDateTimeReceived = new System.Windows.Forms.CheckBox();
      this.cbEndOfLineTransmit = new System.Windows.Forms.ComboBox();
      this.lblEndLineTransmitText = new System.Windows.Forms.Label();
      this.lblEndLineReceiveText = new System.Windows.Forms.Label();
      this.cbEndOfLineReceive = new System.Windows.Forms.ComboBox();
      this.cbShowValuesInHex = new System.Windows.Forms.CheckBox();
      this.tbDateTimeReceived = new SyncTextBox();
      this.tbReceive = new SyncTextBox();
      this.grpComport.SuspendLayout();
      this.grpBaudrate.SuspendLayout();
      this.tbpBaudrate.SuspendLayout();
      this.grpParity.SuspendLayout();
      this.tbpParity.SuspendLayout();
      this.grpHandShaking.SuspendLayout();
      this.tbpHandshaking.SuspendLayout();
      this.grpDatabits.SuspendLayout();
      this.tbpDatabits.SuspendLayout();
      this.ssStatus.SuspendLayout();
      this.SuspendLayout();
      //
      // grpComport
      //
      this.grpComport.Controls.Add(this.cbComports);
      this.grpComport.Location = new System.Drawing.Point(12, 12);
      this.grpComport.Name = "grpComport";
      this.grpComport.Size = new System.Drawing.Size(224, 48);
      this.grpComport.TabIndex = 0;
      this.grpComport.TabStop = false;
      this.grpComport.Text = "Comport";
      //
      // cbComports
      //
      this.cbComports.DropDownWidth = 500;
      this.cbComports.FormattingEnabled = true;
      this.cbComports.Location = new System.Drawing.Point(6, 21);
      this.cbComports.Name = "cbComports";
      this.cbComports.Size = new System.Drawing.Size(212, 21);
      this.cbComports.TabIndex = 0;
      this.cbComports.DropDown += new System.EventHandler(this.cbComports_DropDown);
      //
      // btnConnect
      //
      this.btnConnect.Location = new System.Drawing.Point(12, 66);
      this.btnConnect.Name = "btnConnect";
      this.btnConnect.Size = new System.Drawing.Size(86, 23);
      this.btnConnect.TabIndex = 1;
      this.btnConnect.Text = "Connect";
      this.btnConnect.UseVisualStyleBackColor = true;
      this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
      //
      // btnDisconnect
      //
      this.btnDisconnect.Enabled = false;
      this.btnDisconnect.Location = new System.Drawing.Point(146, 66);
      this.btnDisconnect.Name = "btnDisconnect";
      this.btnDisconnect.Size = new System.Drawing.Size(86, 23);
      this.btnDisconnect.TabIndex = 2;
      this.btnDisconnect.Text = "Disconnect";
      this.btnDisconnect.UseVisualStyleBackColor = true;
      this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
      //
      // btnQuit
      //
      this.btnQuit.Location = new System.Drawing.Point(12, 95);
      this.btnQuit.Name = "btnQuit";
      this.btnQuit.Size = new System.Drawing.Size(86, 23);
      this.btnQuit.TabIndex = 3;
      this.btnQuit.Text = "Quit";
      this.btnQuit.UseVisualStyleBackColor = true;
      this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
      //
      // grpBaudrate
      //
      this.grpBaudrate.Controls.Add(this.tbpBaudrate);
      this.grpBaudrate.Location = new System.Drawing.Point(242, 14);
      this.grpBaudrate.Name = "grpBaudrate";
      this.grpBaudrate.Size = new System.Drawing.Size(222, 135);
      this.grpBaudrate.TabIndex = 4;
      this.grpBaudrate.TabStop = false;
      this.grpBaudrate.Text = "Baudrate";
      //
      // tbpBaudrate
      //
      this.tbpBaudrate.ColumnCount = 3;
      this.tbpBaudrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpBaudrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpBaudrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpBaudrate.Controls.Add(this.rbBaud110, 0, 0);
      this.tbpBaudrate.Controls.Add(this.rbBaud115200, 2, 2);
      this.tbpBaudrate.Controls.Add(this.rbBaud300, 0, 1);
      this.tbpBaudrate.Controls.Add(this.rbBaud57600, 2, 1);
      this.tbpBaudrate.Controls.Add(this.rbBaud600, 0, 2);
      this.tbpBaudrate.Controls.Add(this.rbBaud56000, 2, 0);
      this.tbpBaudrate.Controls.Add(this.rbBaud1200, 0, 3);
      this.tbpBaudrate.Controls.Add(this.rbBaud38400, 1, 4);
      this.tbpBaudrate.Controls.Add(this.rbBaud2400, 0, 4);
      this.tbpBaudrate.Controls.Add(this.rbBaud19200, 1, 3);
      this.tbpBaudrate.Controls.Add(this.rbBaud4800, 1, 0);
      this.tbpBaudrate.Controls.Add(this.rbBaud14400, 1, 2);
      this.tbpBaudrate.Controls.Add(this.rbBaud9600, 1, 1);
      this.tbpBaudrate.Location = new System.Drawing.Point(6, 21);
      this.tbpBaudrate.Name = "tbpBaudrate";
      this.tbpBaudrate.RowCount = 5;
      this.tbpBaudrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpBaudrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpBaudrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpBaudrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpBaudrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpBaudrate.Size = new System.Drawing.Size(210, 108);
      this.tbpBaudrate.TabIndex = 13;
      //
      // rbBaud110
      //
      this.rbBaud110.AutoSize = true;
      this.rbBaud110.Location = new System.Drawing.Point(3, 3);
      this.rbBaud110.Name = "rbBaud110";
      this.rbBaud110.Size = new System.Drawing.Size(43, 15);
      this.rbBaud110.TabIndex = 0;
      this.rbBaud110.Text = "110";
      this.rbBaud110.UseVisualStyleBackColor = true;
      //
      // rbBaud115200
      //
      this.rbBaud115200.AutoSize = true;
      this.rbBaud115200.Location = new System.Drawing.Point(143, 45);
      this.rbBaud115200.Name = "rbBaud115200";
      this.rbBaud115200.Size = new System.Drawing.Size(61, 15);
      this.rbBaud115200.TabIndex = 12;
      this.rbBaud115200.Text = "115200";
      this.rbBaud115200.UseVisualStyleBackColor = true;
      //
      // rbBaud300
      //
      this.rbBaud300.AutoSize = true;
      this.rbBaud300.Location = new System.Drawing.Point(3, 24);
      this.rbBaud300.Name = "rbBaud300";
      this.rbBaud300.Size = new System.Drawing.Size(43, 15);
      this.rbBaud300.TabIndex = 1;
      this.rbBaud300.Text = "300";
      this.rbBaud300.UseVisualStyleBackColor = true;
      //
      // rbBaud57600
      //
      this.rbBaud57600.AutoSize = true;
      this.rbBaud57600.Location = new System.Drawing.Point(143, 24);
      this.rbBaud57600.Name = "rbBaud57600";
      this.rbBaud57600.Size = new System.Drawing.Size(55, 15);
      this.rbBaud57600.TabIndex = 11;
      this.rbBaud57600.Text = "57600";
      this.rbBaud57600.UseVisualStyleBackColor = true;
      //
      // rbBaud600
      //
      this.rbBaud600.AutoSize = true;
      this.rbBaud600.Location = new System.Drawing.Point(3, 45);
      this.rbBaud600.Name = "rbBaud600";
      this.rbBaud600.Size = new System.Drawing.Size(43, 15);
      this.rbBaud600.TabIndex = 2;
      this.rbBaud600.Text = "600";
      this.rbBaud600.UseVisualStyleBackColor = true;
      //
      // rbBaud56000
      //
      this.rbBaud56000.AutoSize = true;
      this.rbBaud56000.Location = new System.Drawing.Point(143, 3);
      this.rbBaud56000.Name = "rbBaud56000";
      this.rbBaud56000.Size = new System.Drawing.Size(55, 15);
      this.rbBaud56000.TabIndex = 10;
      this.rbBaud56000.Text = "56000";
      this.rbBaud56000.UseVisualStyleBackColor = true;
      //
      // rbBaud1200
      //
      this.rbBaud1200.AutoSize = true;
      this.rbBaud1200.Location = new System.Drawing.Point(3, 66);
      this.rbBaud1200.Name = "rbBaud1200";
      this.rbBaud1200.Size = new System.Drawing.Size(49, 15);
      this.rbBaud1200.TabIndex = 3;
      this.rbBaud1200.Text = "1200";
      this.rbBaud1200.UseVisualStyleBackColor = true;
      //
      // rbBaud38400
      //
      this.rbBaud38400.AutoSize = true;
      this.rbBaud38400.Location = new System.Drawing.Point(73, 87);
      this.rbBaud38400.Name = "rbBaud38400";
      this.rbBaud38400.Size = new System.Drawing.Size(55, 17);
      this.rbBaud38400.TabIndex = 9;
      this.rbBaud38400.TabStop = true;
      this.rbBaud38400.Text = "38400";
      this.rbBaud38400.UseVisualStyleBackColor = true;
      //
      // rbBaud2400
      //
      this.rbBaud2400.AutoSize = true;
      this.rbBaud2400.Location = new System.Drawing.Point(3, 87);
      this.rbBaud2400.Name = "rbBaud2400";
      this.rbBaud2400.Size = new System.Drawing.Size(49, 17);
      this.rbBaud2400.TabIndex = 4;
      this.rbBaud2400.Text = "2400";
      this.rbBaud2400.UseVisualStyleBackColor = true;
      //
      // rbBaud19200
      //
      this.rbBaud19200.AutoSize = true;
      this.rbBaud19200.Location = new System.Drawing.Point(73, 66);
      this.rbBaud19200.Name = "rbBaud19200";
      this.rbBaud19200.Size = new System.Drawing.Size(55, 15);
      this.rbBaud19200.TabIndex = 8;
      this.rbBaud19200.TabStop = true;
      this.rbBaud19200.Text = "19200";
      this.rbBaud19200.UseVisualStyleBackColor = true;
      //
      // rbBaud4800
      //
      this.rbBaud4800.AutoSize = true;
      this.rbBaud4800.Location = new System.Drawing.Point(73, 3);
      this.rbBaud4800.Name = "rbBaud4800";
      this.rbBaud4800.Size = new System.Drawing.Size(49, 15);
      this.rbBaud4800.TabIndex = 5;
      this.rbBaud4800.Text = "4800";
      this.rbBaud4800.UseVisualStyleBackColor = true;
      //
      // rbBaud14400
      //
      this.rbBaud14400.AutoSize = true;
      this.rbBaud14400.Location = new System.Drawing.Point(73, 45);
      this.rbBaud14400.Name = "rbBaud14400";
      this.rbBaud14400.Size = new System.Drawing.Size(55, 15);
      this.rbBaud14400.TabIndex = 7;
      this.rbBaud14400.TabStop = true;
      this.rbBaud14400.Text = "14400";
      this.rbBaud14400.UseVisualStyleBackColor = true;
      //
      // rbBaud9600
      //
      this.rbBaud9600.AutoSize = true;
      this.rbBaud9600.Checked = true;
      this.rbBaud9600.Location = new System.Drawing.Point(73, 24);
      this.rbBaud9600.Name = "rbBaud9600";
      this.rbBaud9600.Size = new System.Drawing.Size(49, 15);
      this.rbBaud9600.TabIndex = 6;
      this.rbBaud9600.TabStop = true;
      this.rbBaud9600.Text = "9600";
      this.rbBaud9600.UseVisualStyleBackColor = true;
      //
      // grpParity
      //
      this.grpParity.Controls.Add(this.tbpParity);
      this.grpParity.Location = new System.Drawing.Point(464, 12);
      this.grpParity.Name = "grpParity";
      this.grpParity.Size = new System.Drawing.Size(72, 135);
      this.grpParity.TabIndex = 5;
      this.grpParity.TabStop = false;
      this.grpParity.Text = "Parity";
      //
      // tbpParity
      //
      this.tbpParity.ColumnCount = 1;
      this.tbpParity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpParity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpParity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpParity.Controls.Add(this.rbParNone, 0, 0);
      this.tbpParity.Controls.Add(this.rbParOdd, 0, 1);
      this.tbpParity.Controls.Add(this.rbParEven, 0, 2);
      this.tbpParity.Controls.Add(this.rbParMark, 0, 3);
      this.tbpParity.Controls.Add(this.rbParSpace, 0, 4);
      this.tbpParity.Location = new System.Drawing.Point(6, 21);
      this.tbpParity.Name = "tbpParity";
      this.tbpParity.RowCount = 5;
      this.tbpParity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpParity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpParity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpParity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpParity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpParity.Size = new System.Drawing.Size(60, 108);
      this.tbpParity.TabIndex = 13;
      //
      // rbParNone
      //
      this.rbParNone.AutoSize = true;
      this.rbParNone.Checked = true;
      this.rbParNone.Location = new System.Drawing.Point(3, 3);
      this.rbParNone.Name = "rbParNone";
      this.rbParNone.Size = new System.Drawing.Size(49, 15);
      this.rbParNone.TabIndex = 0;
      this.rbParNone.TabStop = true;
      this.rbParNone.Text = "none";
      this.rbParNone.UseVisualStyleBackColor = true;
      //
      // rbParOdd
      //
      this.rbParOdd.AutoSize = true;
      this.rbParOdd.Location = new System.Drawing.Point(3, 24);
      this.rbParOdd.Name = "rbParOdd";
      this.rbParOdd.Size = new System.Drawing.Size(43, 15);
      this.rbParOdd.TabIndex = 1;
      this.rbParOdd.Text = "odd";
      this.rbParOdd.UseVisualStyleBackColor = true;
      //
      // rbParEven
      //
      this.rbParEven.AutoSize = true;
      this.rbParEven.Location = new System.Drawing.Point(3, 45);
      this.rbParEven.Name = "rbParEven";
      this.rbParEven.Size = new System.Drawing.Size(49, 15);
      this.rbParEven.TabIndex = 2;
      this.rbParEven.Text = "even";
      this.rbParEven.UseVisualStyleBackColor = true;
      //
      // rbParMark
      //
      this.rbParMark.AutoSize = true;
      this.rbParMark.Location = new System.Drawing.Point(3, 66);
      this.rbParMark.Name = "rbParMark";
      this.rbParMark.Size = new System.Drawing.Size(48, 15);
      this.rbParMark.TabIndex = 3;
      this.rbParMark.Text = "mark";
      this.rbParMark.UseVisualStyleBackColor = true;
      //
      // rbParSpace
      //
      this.rbParSpace.AutoSize = true;
      this.rbParSpace.Location = new System.Drawing.Point(3, 87);
      this.rbParSpace.Name = "rbParSpace";
      this.rbParSpace.Size = new System.Drawing.Size(54, 17);
      this.rbParSpace.TabIndex = 4;
      this.rbParSpace.Text = "space";
      this.rbParSpace.UseVisualStyleBackColor = true;
      //
      // grpHandShaking
      //
      this.grpHandShaking.Controls.Add(this.tbpHandshaking);
      this.grpHandShaking.Location = new System.Drawing.Point(542, 12);
      this.grpHandShaking.Name = "grpHandShaking";
      this.grpHandShaking.Size = new System.Drawing.Size(163, 135);
      this.grpHandShaking.TabIndex = 6;
      this.grpHandShaking.TabStop = false;
      this.grpHandShaking.Text = "Handshaking";
      //
      // tbpHandshaking
      //
      this.tbpHandshaking.ColumnCount = 1;
      this.tbpHandshaking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpHandshaking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpHandshaking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpHandshaking.Controls.Add(this.rbHandNone, 0, 0);
      this.tbpHandshaking.Controls.Add(this.rbHandRtsCts, 0, 1);
      this.tbpHandshaking.Controls.Add(this.rbHandXonXoff, 0, 2);
      this.tbpHandshaking.Controls.Add(this.rbHandRtsCtsXonXoff, 0, 3);
      this.tbpHandshaking.Location = new System.Drawing.Point(6, 21);
      this.tbpHandshaking.Name = "tbpHandshaking";
      this.tbpHandshaking.RowCount = 5;
      this.tbpHandshaking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpHandshaking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpHandshaking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpHandshaking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpHandshaking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpHandshaking.Size = new System.Drawing.Size(150, 108);
      this.tbpHandshaking.TabIndex = 13;
      //
      // rbHandNone
      //
      this.rbHandNone.AutoSize = true;
      this.rbHandNone.Checked = true;
      this.rbHandNone.Location = new System.Drawing.Point(3, 3);
      this.rbHandNone.Name = "rbHandNone";
      this.rbHandNone.Size = new System.Drawing.Size(49, 15);
      this.rbHandNone.TabIndex = 0;
      this.rbHandNone.TabStop = true;
      this.rbHandNone.Text = "none";
      this.rbHandNone.UseVisualStyleBackColor = true;
      //
      // rbHandRtsCts
      //
      this.rbHandRtsCts.AutoSize = true;
      this.rbHandRtsCts.Location = new System.Drawing.Point(3, 24);
      this.rbHandRtsCts.Name = "rbHandRtsCts";
      this.rbHandRtsCts.Size = new System.Drawing.Size(73, 15);
      this.rbHandRtsCts.TabIndex = 1;
      this.rbHandRtsCts.Text = "RTS/CTS";
      this.rbHandRtsCts.UseVisualStyleBackColor = true;
      //
      // rbHandXonXoff
      //
      this.rbHandXonXoff.AutoSize = true;
      this.rbHandXonXoff.Location = new System.Drawing.Point(3, 45);
      this.rbHandXonXoff.Name = "rbHandXonXoff";
      this.rbHandXonXoff.Size = new System.Drawing.Size(80, 15);
      this.rbHandXonXoff.TabIndex = 2;
      this.rbHandXonXoff.Text = "XON/XOFF";
      this.rbHandXonXoff.UseVisualStyleBackColor = true;
      //
      // rbHandRtsCtsXonXoff
      //
      this.rbHandRtsCtsXonXoff.AutoSize = true;
      this.rbHandRtsCtsXonXoff.Location = new System.Drawing.Point(3, 66);
      this.rbHandRtsCtsXonXoff.Name = "rbHandRtsCtsXonXoff";
      this.rbHandRtsCtsXonXoff.Size = new System.Drawing.Size(140, 15);
      this.rbHandRtsCtsXonXoff.TabIndex = 3;
      this.rbHandRtsCtsXonXoff.Text = "RTS/CTS + XON/XOFF";
      this.rbHandRtsCtsXonXoff.UseVisualStyleBackColor = true;
      //
      // grpDatabits
      //
      this.grpDatabits.Controls.Add(this.tbpDatabits);
      this.grpDatabits.Location = new System.Drawing.Point(711, 12);
      this.grpDatabits.Name = "grpDatabits";
      this.grpDatabits.Size = new System.Drawing.Size(61, 135);
      this.grpDatabits.TabIndex = 7;
      this.grpDatabits.TabStop = false;
      this.grpDatabits.Text = "Databits";
      //
      // tbpDatabits
      //
      this.tbpDatabits.ColumnCount = 1;
      this.tbpDatabits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpDatabits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpDatabits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tbpDatabits.Controls.Add(this.rbDatabits5, 0, 0);
      this.tbpDatabits.Controls.Add(this.rbDatabits6, 0, 1);
      this.tbpDatabits.Controls.Add(this.rbDatabits7, 0, 2);
      this.tbpDatabits.Controls.Add(this.rbDatabits8, 0, 3);
      this.tbpDatabits.Location = new System.Drawing.Point(6, 21);
      this.tbpDatabits.Name = "tbpDatabits";
      this.tbpDatabits.RowCount = 5;
      this.tbpDatabits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpDatabits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpDatabits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpDatabits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpDatabits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tbpDatabits.Size = new System.Drawing.Size(49, 108);
      this.tbpDatabits.TabIndex = 13;
      //
      // rbDatabits5
      //
      this.rbDatabits5.AutoSize = true;
      this.rbDatabits5.Location = new System.Drawing.Point(3, 3);
      this.rbDatabits5.Name = "rbDatabits5";
      this.rbDatabits5.Size = new System.Drawing.Size(31, 15);
      this.rbDatabits5.TabIndex = 0;
      this.rbDatabits5.Text = "5";
      this.rbDatabits5.UseVisualStyleBackColor = true;
      //
      // rbDatabits6
      //
      this.rbDatabits6.AutoSize = true;
      this.rbDatabits6.Location = new System.Drawing.Point(3, 24);
      this.rbDatabits6.Name = "rbDatabits6";
      this.rbDatabits6.Size = new System.Drawing.Size(31, 15);
      this.rbDatabits6.TabIndex = 1;
      this.rbDatabits6.Text = "6";
      this.rbDatabits6.UseVisualStyleBackColor = true;
      //
      // rbDatabits7
      //
      this.rbDatabits7.AutoSize = true;
      this.rbDatabits7.Location = new System.Drawing.Point(3, 45);
      this.rbDatabits7.Name = "rbDatabits7";
      this.rbDatabits7.Size = new System.Drawing.Size(31, 15);
      this.rbDatabits7.TabIndex = 2;
      this.rbDatabits7.Text = "7";
      this.rbDatabits7.UseVisualStyleBackColor = true;
      //
      // rbDatabits8
      //
      this.rbDatabits8.AutoSize = true;
      this.rbDatabits8.Checked = true;
      this.rbDatabits8.Location = new System.Drawing.Point(3, 66);
      this.rbDatabits8.Name = "rbDatabits8";
      this.rbDatabits8.Size = new System.Drawing.Size(31, 15);
      this.rbDatabits8.TabIndex = 3;
      this.rbDatabits8.TabStop = true;
      this.rbDatabits8.Text = "8";
      this.rbDatabits8.UseVisualStyleBackColor = true;
      //
      // lblReceive
      //
      this.lblReceive.AutoSize = true;
      this.lblReceive.Location = new System.Drawing.Point(12, 159);
      this.lblReceive.Name = "lblReceive";
      this.lblReceive.Size = new System.Drawing.Size(47, 13);
      this.lblReceive.TabIndex = 9;
      this.lblReceive.Text = "Receive";
      //
      // btnReceiveClear
      //
      this.btnReceiveClear.Enabled = false;
      this.btnReceiveClear.Location = new System.Drawing.Point(65, 153);
      this.btnReceiveClear.Name = "btnReceiveClear";
      this.btnReceiveClear.Size = new System.Drawing.Size(75, 19);
      this.btnReceiveClear.TabIndex = 10;
      this.btnReceiveClear.Text = "CLEAR";
      this.btnReceiveClear.UseVisualStyleBackColor = true;
      this.btnReceiveClear.Click += new System.EventHandler(this.btnReceiveClear_Click);
      //
      // lblTransmit
      //
      this.lblTransmit.AutoSize = true;
      this.lblTransmit.Location = new System.Drawing.Point(12, 387);
      this.lblTransmit.Name = "lblTransmit";
      this.lblTransmit.Size = new System.Drawing.Size(47, 13);
      this.lblTransmit.TabIndex = 11;
      this.lblTransmit.Text = "Transmit";
      //
      // btnTransmitClear
      //
      this.btnTransmitClear.Enabled = false;
      this.btnTransmitClear.Location = new System.Drawing.Point(65, 381);
      this.btnTransmitClear.Name = "btnTransmitClear";
      this.btnTransmitClear.Size = new System.Drawing.Size(75, 19);
      this.btnTransmitClear.TabIndex = 12;
      this.btnTransmitClear.Text = "CLEAR";
      this.btnTransmitClear.UseVisualStyleBackColor = true;
      this.btnTransmitClear.Click += new System.EventHandler(this.btnTransmitClear_Click);
      //
      // btnSetDtr
      //
      this.btnSetDtr.Enabled = false;
      this.btnSetDtr.Location = new System.Drawing.Point(146, 381);
      this.btnSetDtr.Name = "btnSetDtr";
      this.btnSetDtr.Size = new System.Drawing.Size(75, 19);
      this.btnSetDtr.TabIndex = 13;
      this.btnSetDtr.Text = "SET DTR";
      this.btnSetDtr.UseVisualStyleBackColor = true;
      this.btnSetDtr.Click += new System.EventHandler(this.btnSetDtr_Click);
      //
      // btnClearDtr
      //
      this.btnClearDtr.Enabled = false;
      this.btnClearDtr.Location = new System.Drawing.Point(227, 381);
      this.btnClearDtr.Name = "btnClearDtr";
      this.btnClearDtr.Size = new System.Drawing.Size(75, 19);
      this.btnClearDtr.TabIndex = 14;
      this.btnClearDtr.Text = "CLR DTR";
      this.btnClearDtr.UseVisualStyleBackColor = true;
      this.btnClearDtr.Click += new System.EventHandler(this.btnClearDtr_Click);
      //
      // btnSetRts
      //
      this.btnSetRts.Enabled = false;
      this.btnSetRts.Location = new System.Drawing.Point(308, 381);
      this.btnSetRts.Name = "btnSetRts";
      this.btnSetRts.Size = new System.Drawing.Size(75, 19);
      this.btnSetRts.TabIndex = 15;
      this.btnSetRts.Text = "SET RTS";
      this.btnSetRts.UseVisualStyleBackColor = true;
      this.btnSetRts.Click += new System.EventHandler(this.btnSetRts_Click);
      //
      // btnClearRts
      //
      this.btnClearRts.Enabled = false;
      this.btnClearRts.Location = new System.Drawing.Point(389, 381);
      this.btnClearRts.Name = "btnClearRts";
      this.btnClearRts.Size = new System.Drawing.Size(75, 19);
      this.btnClearRts.TabIndex = 16;
      this.btnClearRts.Text = "CLR RTS";
      this.btnClearRts.UseVisualStyleBackColor = true;
      this.btnClearRts.Click += new System.EventHandler(this.btnClearRts_Click);
      //
      // tbTransmit
      //
      this.tbTransmit.Enabled = false;
      this.tbTransmit.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbTransmit.Location = new System.Drawing.Point(12, 406);
      this.tbTransmit.Multiline = true;
      this.tbTransmit.Name = "tbTransmit";
      this.tbTransmit.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tbTransmit.Size = new System.Drawing.Size(760, 118);
      this.tbTransmit.TabIndex = 17;
      this.tbTransmit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTransmit_KeyPress);
      //
      // serialPortDrv
      //
      this.serialPortDrv.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPortDrv_DataReceived);
      //
      // ssStatus
      //
      this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.lblTransmittedDataText,
            this.lblTransmittedData});
      this.ssStatus.Location = new System.Drawing.Point(0, 538);
      this.ssStatus.Name = "ssStatus";
      this.ssStatus.Size = new System.Drawing.Size(784, 24);
      this.ssStatus.TabIndex = 18;
      this.ssStatus.Text = "statusStrip1";
      //
      // lblStatus
      //
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(79, 19);
      this.lblStatus.Text = "Disconnected";
      //
      // lblTransmittedDataText
      //
      this.lblTransmittedDataText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
      this.lblTransmittedDataText.Name = "lblTransmittedDataText";
      this.lblTransmittedDataText.Size = new System.Drawing.Size(78, 19);
      this.lblTransmittedDataText.Text = "Transmitted:";
      //
      // lblTransmittedData
      //
      this.lblTransmittedData.Name = "lblTransmittedData";
      this.lblTransmittedData.Size = new System.Drawing.Size(0, 19);
      //
      // cbAddDateTimeReceived
      //
      this.cbAddDateTimeReceived.AutoSize = true;
      this.cbAddDateTimeReceived.Enabled = false;
      this.cbAddDateTimeReceived.Location = new System.Drawing.Point(396, 155);
      this.cbAddDateTimeReceived.Name = "cbAddDateTimeReceived";
      this.cbAddDateTimeReceived.Size = new System.Drawing.Size(93, 17);
      this.cbAddDateTimeReceived.TabIndex = 19;
      this.cbAddDateTimeReceived.Text = "Add date/time";
      this.cbAddDateTimeReceived.UseVisualStyleBackColor = true;
      this.cbAddDateTimeReceived.CheckedChanged += new System.EventHandler(this.cbAddDateTimeReceived_CheckedChanged);
      //
      // cbEndOfLineTransmit
      //
      this.cbEndOfLineTransmit.Enabled = false;
      this.cbEndOfLineTransmit.FormattingEnabled = true;
      this.cbEndOfLineTransmit.Items.AddRange(new object[] {
            "<CR>",
            "<CR><LF>",
            "None"});
      this.cbEndOfLineTransmit.Location = new System.Drawing.Point(651, 379);
      this.cbEndOfLineTransmit.Name = "cbEndOfLineTransmit";
      this.cbEndOfLineTransmit.Size = new System.Drawing.Size(121, 21);
      this.cbEndOfLineTransmit.TabIndex = 21;
      //
      // lblEndLineTransmitText
      //
      this.lblEndLineTransmitText.AutoSize = true;
      this.lblEndLineTransmitText.Location = new System.Drawing.Point(543, 384);
      this.lblEndLineTransmitText.Name = "lblEndLineTransmitText";
      this.lblEndLineTransmitText.Size = new System.Drawing.Size(102, 13);
      this.lblEndLineTransmitText.TabIndex = 22;
      this.lblEndLineTransmitText.Text = "Transmit end of line:";
      //
      // lblEndLineReceiveText
      //
      this.lblEndLineReceiveText.AutoSize = true;
      this.lblEndLineReceiveText.Location = new System.Drawing.Point(543, 156);
      this.lblEndLineReceiveText.Name = "lblEndLineReceiveText";
      this.lblEndLineReceiveText.Size = new System.Drawing.Size(102, 13);
      this.lblEndLineReceiveText.TabIndex = 24;
      this.lblEndLineReceiveText.Text = "Receive end of line:";
      //
      // cbEndOfLineReceive
      //
      this.cbEndOfLineReceive.Enabled = false;
      this.cbEndOfLineReceive.FormattingEnabled = true;
      this.cbEndOfLineReceive.Items.AddRange(new object[] {
            "<CR>",
            "<CR><LF>",
            "None"});
      this.cbEndOfLineReceive.Location = new System.Drawing.Point(651, 151);
      this.cbEndOfLineReceive.Name = "cbEndOfLineReceive";
      this.cbEndOfLineReceive.Size = new System.Drawing.Size(121, 21);
      this.cbEndOfLineReceive.TabIndex = 23;
      //
      // cbShowValuesInHex
      //
      this.cbShowValuesInHex.AutoSize = true;
      this.cbShowValuesInHex.Enabled = false;
      this.cbShowValuesInHex.Location = new System.Drawing.Point(288, 155);
      this.cbShowValuesInHex.Name = "cbShowValuesInHex";
      this.cbShowValuesInHex.Size = new System.Drawing.Size(48, 17);
      this.cbShowValuesInHex.TabIndex = 26;
      this.cbShowValuesInHex.Text = "HEX";
      this.cbShowValuesInHex.UseVisualStyleBackColor = true;
      //
      // tbDateTimeReceived
      //
      this.tbDateTimeReceived.BackColor = System.Drawing.Color.White;
      this.tbDateTimeReceived.Buddy = this.tbReceive;
      this.tbDateTimeReceived.Enabled = false;
      this.tbDateTimeReceived.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbDateTimeReceived.Location = new System.Drawing.Point(600, 175);
      this.tbDateTimeReceived.Multiline = true;
      this.tbDateTimeReceived.Name = "tbDateTimeReceived";
      this.tbDateTimeReceived.ReadOnly = true;
      this.tbDateTimeReceived.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tbDateTimeReceived.Size = new System.Drawing.Size(172, 200);
      this.tbDateTimeReceived.TabIndex = 25;
      this.tbDateTimeReceived.Visible = false;
      //
      // tbReceive
      //
      this.tbReceive.BackColor = System.Drawing.Color.White;
      this.tbReceive.Buddy = this.tbDateTimeReceived;
      this.tbReceive.Enabled = false;
      this.tbReceive.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbReceive.Location = new System.Drawing.Point(12, 175);
      this.tbReceive.Multiline = true;
      this.tbReceive.Name = "tbReceive";
      this.tbReceive.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tbReceive.Size = new System.Drawing.Size(760, 200);
      this.tbReceive.TabIndex = 8;
      this.tbReceive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbReceive_KeyDown);
      //
      // frmMain
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(784, 562);
      this.Controls.Add(this.cbShowValuesInHex);
      this.Controls.Add(this.tbDateTimeReceived);
      this.Controls.Add(this.lblEndLineReceiveText);
      this.Controls.Add(this.cbEndOfLineReceive);
      this.Controls.Add(this.lblEndLineTransmitText);
      this.Controls.Add(this.cbEndOfLineTransmit);
      this.Controls.Add(this.cbAddDateTimeReceived);
      this.Controls.Add(this.ssStatus);
      this.Controls.Add(this.tbTransmit);
      this.Controls.Add(this.btnClearRts);
      this.Controls.Add(this.btnSetRts);
      this.Controls.Add(this.btnClearDtr);
      this.Controls.Add(this.btnSetDtr);
      this.Controls.Add(this.btnTransmitClear);
      this.Controls.Add(this.lblTransmit);
      this.Controls.Add(this.btnReceiveClear);
      this.Controls.Add(this.lblReceive);
      this.Controls.Add(this.tbReceive);
      this.Controls.Add(this.grpDatabits);
      this.Controls.Add(this.grpHandShaking);
      this.Controls.Add(this.grpParity);
      this.Controls.Add(this.grpBaudrate);
      this.Controls.Add(this.btnDisconnect);
      this.Controls.Add(this.btnQuit);
      this.Controls.Add(this.btnConnect);
      this.Controls.Add(this.grpComport);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(800, 600);
      this.Name = "frmMain";
      this.Text = "Disconnected, Comtest RS232";
      this.Resize += new System.EventHandler(this.frmMain_Resize);
      this.grpComport.ResumeLayout(false);
      this.grpBaudrate.ResumeLayout(false);
      this.tbpBaudrate.ResumeLayout(false);
      this.tbpBaudrate.PerformLayout();
      this.grpParity.ResumeLayout(false);
      this.tbpParity.ResumeLayout(false);
      this.tbpParity.PerformLayout();
      this.grpHandShaking.ResumeLayout(false);
      this.tbpHandshaking.ResumeLayout(false);
      this.tbpHandshaking.PerformLayout();
      this.grpDatabits.ResumeLayout(false);
      this.tbpDatabits.ResumeLayout(false);
      this.tbpDatabits.PerformLayout();
      this.ssStatus.ResumeLayout(false);
      this.ssStatus.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    // *************************************************************************
    // FORM_RESIZE
    private void frmMain_Resize(object sender, EventArgs e)
    {
      // The receive box leaves 220 px of width when time stamps are shown, so the time box can sit
      // at Width - 200. For an 800×600 form, tbReceive becomes 580×200, or 760×200 without stamps.
      if (this.cbAddDateTimeReceived.Checked)
      {
        this.tbReceive.Size = new System.Drawing.Size(this.Size.Width - 220, this.Size.Height - 400);
      }

      else
      {
        this.tbReceive.Size = new System.Drawing.Size(this.Size.Width - 40, this.Size.Height - 400);
      }

      // The offsets reproduce the designer positions at the 800×600 minimum size. For example, 600
      // - 213 = 387 for the label, 600 - 219 = 381 for the buttons and 600 - 194 = 406 for
      // tbTransmit.
      this.lblTransmit.Location = new System.Drawing.Point(this.lblTransmit.Location.X, this.Size.Height - 213);
      this.btnTransmitClear.Location = new System.Drawing.Point(this.btnTransmitClear.Location.X, this.Size.Height - 219);
      this.btnSetDtr.Location = new System.Drawing.Point(this.btnSetDtr.Location.X, this.Size.Height - 219);
      this.btnSetRts.Location = new System.Drawing.Point(this.btnSetRts.Location.X, this.Size.Height - 219);
      this.btnClearDtr.Location = new System.Drawing.Point(this.btnClearDtr.Location.X, this.Size.Height - 219);
      this.btnClearRts.Location = new System.Drawing.Point(this.btnClearRts.Location.X, this.Size.Height - 219);
      this.cbEndOfLineTransmit.Location = new System.Drawing.Point(this.cbEndOfLineTransmit.Location.X, this.Size.Height - 219);
      this.lblEndLineTransmitText.Location = new System.Drawing.Point(this.lblEndLineTransmitText.Location.X, this.Size.Height - 219);

      this.tbTransmit.Location = new System.Drawing.Point(this.tbTransmit.Location.X, this.Size.Height - 194);
      this.tbTransmit.Size = new System.Drawing.Size(this.Size.Width - 40, this.tbTransmit.Size.Height);

      // The time box takes the receive box's height, which was just computed, so the two boxes
      // stay level.
      this.tbDateTimeReceived.Size = new System.Drawing.Size(this.tbDateTimeReceived.Size.Width, this.tbReceive.Size.Height);
      this.tbDateTimeReceived.Location = new System.Drawing.Point(this.Size.Width - 200, this.tbDateTimeReceived.Location.Y);
    }

    // END_FORM_RESIZE
    // *************************************************************************

    // *************************************************************************
    // CB_COMPORTS_DROP_DOWN
    private void cbComports_DropDown(object sender, EventArgs e)
    {
      // The list is rebuilt on every drop-down, so ports added or removed since the last look are
      // picked up.
      this.cbComports.Items.Clear();

      // Queries every Plug and Play device and keeps only those whose caption contains "(COM".
      using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_PnPEntity"))
      using (ManagementObjectCollection items = searcher.Get())
      foreach (ManagementObject item in items)
      {
        if (Convert.ToString(item["Caption"]).Contains("(COM"))
        {
          string caption = (string)item["Caption"];
          // The port is taken from between the last '(' and the final character. For example, "USB
          // Serial Port (COM3)" gives "COM3" and the name "USB Serial Port ", so the item reads
          // "COM3 | USB Serial Port ".
          string port = caption.Substring(caption.LastIndexOf('(') + 1, caption.Length - caption.LastIndexOf('(') - 2);
          string name = caption.Substring(0, caption.LastIndexOf('('));
          this.cbComports.Items.Add(string.Format("{0} | {1}", port, name));
        }
      }

      // Sorting is by text, so "COM10" comes before "COM2".
      this.cbComports.Sorted = true;
    }

    // END_CB_COMPORTS_DROP_DOWN
    // *************************************************************************

    // *************************************************************************
    // BT_CONNECT_CLICK
    private void btnConnect_Click(object sender, EventArgs e)
    {
      // The combo box is editable, so its text can also be a port name typed by hand.
      if (this.cbComports.Text == string.Empty)
      {
        MessageBox.Show("Select a comport first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // The port name is the text before '|'. Text without a '|' (separator -1), or with '|' first
      // (separator 0), is used whole after trimming.
      int separator = cbComports.Text.IndexOf('|');
      string portName = separator > 0 ? cbComports.Text.Substring(0, separator).Trim() : cbComports.Text.Trim();

      try
      {
        // Every setting is applied before Open; the settings groups stay disabled while the port
        // is open.
        this.serialPortDrv.PortName = portName;
        this.serialPortDrv.BaudRate = this.GetBaudRate();
        this.serialPortDrv.Parity = this.GetParity();
        this.serialPortDrv.Handshake = this.GetHandshaking();
        this.serialPortDrv.DataBits = this.GetDatabits();
        this.serialPortDrv.Open();
        // The form switches to its connected state only after a successful Open.
        if (this.serialPortDrv.IsOpen)
        {
          this.GroupsEnable(false);
        }
      }
      catch (Exception ex)
      {
        // Any failure while setting the properties or opening the port is reported with the full
        // exception text, and the form stays in its disconnected state.
        MessageBox.Show("Error while opening comport: " + this.cbComports.Text + Environment.NewLine + ex.ToString());
      }
    }

    // END_BT_CONNECT_CLICK
    // *************************************************************************

    // *************************************************************************
    // BT_DISCONNECT_CLICK
    private void btnDisconnect_Click(object sender, EventArgs e)
    {
      if (this.serialPortDrv.IsOpen)
      {
        // The controls return to the disconnected state only once the port reports closed.
        this.serialPortDrv.Close();
        if (!this.serialPortDrv.IsOpen)
        {
          GroupsEnable(true);
        }
      }
    }

    // END_BT_DISCONNECT_CLICK
    // *************************************************************************

    // *************************************************************************
    // DATA_RECEIVED
    private void serialPortDrv_DataReceived(object sender, SerialDataReceivedEventArgs e)
    {
      // Runs on a worker thread for the hardware event and on the UI thread for the Mono timer. In
      // hex mode every pending byte is read one at a time and formatted as "X2 ", so 0x41 0x0D
      // gives "41 0D ".
      if (this.cbShowValuesInHex.Checked)
      {
        string hexText = "";
        while (this.serialPortDrv.BytesToRead > 0)
        {
          hexText = hexText + this.serialPortDrv.ReadByte().ToString("X2") + " ";
        }
        this.AddReceivedData(hexText);
      }
      else
      {
        // ReadExisting returns everything buffered, decoded with the port's Encoding.
        this.AddReceivedData(this.serialPortDrv.ReadExisting());
      }
    }

    // END_DATA_RECEIVED
    // *************************************************************************

    // *************************************************************************
    // BT_QUIT_CLICK
    private void btnQuit_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    // END_BT_QUIT_CLICK
    // *************************************************************************

    // *************************************************************************
    // BT_RECEIVE_CLEAR_CLICK
    private void btnReceiveClear_Click(object sender, EventArgs e)
    {
      // Both boxes are cleared together so the time lines stay aligned with the received lines.
      this.tbDateTimeReceived.Clear();
      this.tbReceive.Clear();
    }

    // END_BT_RECEIVE_CLEAR_CLICK
    // *************************************************************************

    // *************************************************************************
    // BT_TRANSMIT_CLEAR_CLICK
    private void btnTransmitClear_Click(object sender, EventArgs e)
    {
      this.tbTransmit.Clear();
    }

    // END_BT_TRANSMIT_CLEAR_CLICK
    // *************************************************************************

    // *************************************************************************
    // BT_SET_DTR_CLICK
    private void btnSetDtr_Click(object sender, EventArgs e)
    {
      // The DTR and RTS buttons are enabled only while connected (see GroupsEnable), so the port
      // is open whenever these handlers run.
      this.serialPortDrv.DtrEnable = true;
    }

    // END_BT_SET_DTR_CLICK
    // *************************************************************************

    // *************************************************************************
    // BT_CLEAR_DTR_CLICK
    private void btnClearDtr_Click(object sender, EventArgs e)
    {
      this.serialPortDrv.DtrEnable = false;
    }

    // END_BT_CLEAR_DTR_CLICK
    // *************************************************************************

    // *************************************************************************
    // BT_SET_RTS_CLICK
    private void btnSetRts_Click(object sender, EventArgs e)
    {
      this.serialPortDrv.RtsEnable = true;
    }

    // END_BT_SET_RTS_CLICK
    // *************************************************************************

    // *************************************************************************
    // BT_CLEAR_RTS_CLICK
    private void btnClearRts_Click(object sender, EventArgs e)
    {
      this.serialPortDrv.RtsEnable = false;
    }

    // END_BT_CLEAR_RTS_CLICK
    // *************************************************************************

    // *************************************************************************
    // TB_TRANSMIT_KEY_PRESS
    private void tbTransmit_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only Enter sends. KeyPress runs before the new line is inserted, so SelectionStart still
      // points into the line being sent.
      if (e.KeyChar == '\r')
      {
        string transmitData = "";
        // An empty box has no lines, so only the chosen end-of-line characters are sent.
        if (this.tbTransmit.Lines.Count() > 0)
        {
          // Counting '\n' before the caret gives the caret's line index. For example, "AT\r\nATI"
          // with the caret at the end gives one '\n', so Lines[1] = "ATI" is sent.
          transmitData = this.tbTransmit.Lines[this.tbTransmit.Text.Substring(0, this.tbTransmit.SelectionStart).Count(c => c == '\n')];
        }

        if (cbShowValuesInHex.Checked)
        {
          // In hex mode the line is sent as bytes parsed by GetBytes. The status label still shows
          // the typed text rather than the parsed bytes.
          List<byte> transmitValues = this.GetBytes(transmitData);

          if (cbEndOfLineTransmit.SelectedIndex == 0)
          {
            this.lblTransmittedData.Text = transmitData + "<CR>";
            transmitValues.Add(0x0D);
          }
          else if (cbEndOfLineTransmit.SelectedIndex == 1)
          {
            this.lblTransmittedData.Text = transmitData + "<CR><LF>";
            transmitValues.Add(0x0D);
            transmitValues.Add(0x0A);
          }
          else if (cbEndOfLineTransmit.SelectedIndex == 2)
          {
            this.lblTransmittedData.Text = transmitData;
          }
          // With "None" the parsed bytes are written without an end byte.
          this.serialPortDrv.Write(transmitValues.ToArray(), 0, transmitValues.Count());
        }
        else
        {
          // In text mode the line is written as a string, encoded by the port's Encoding, followed
          // by CR, CR LF or nothing.
          if (cbEndOfLineTransmit.SelectedIndex == 0)
          {
            this.lblTransmittedData.Text = transmitData + "<CR>";
            this.serialPortDrv.Write(transmitData + Convert.ToChar(0x0D));
          }
          else if (cbEndOfLineTransmit.SelectedIndex == 1)
          {
            this.lblTransmittedData.Text = transmitData + "<CR><LF>";
            this.serialPortDrv.Write(transmitData + Convert.ToChar(0x0D) + Convert.ToChar(0x0A));
          }
          else if (cbEndOfLineTransmit.SelectedIndex == 2)
          {
            this.lblTransmittedData.Text = transmitData;
            this.serialPortDrv.Write(transmitData);
          }
        }
      }
    }

    // END_TB_TRANSMIT_KEY_PRESS
    // *************************************************************************

    // *************************************************************************
    // CB_ADD_DATE_TIME_RECEIVED_CHECKED_CHANGED
    private void cbAddDateTimeReceived_CheckedChanged(object sender, EventArgs e)
    {
      // Uses the same size formulas as frmMain_Resize, so toggling the box and resizing the form
      // give the same layout.
      if (this.cbAddDateTimeReceived.Checked)
      {
        this.tbDateTimeReceived.Visible = true;
        this.tbReceive.Size = new System.Drawing.Size(this.Size.Width - 220, this.Size.Height - 400);
      }
      else
      {
        this.tbDateTimeReceived.Visible = false;
        this.tbReceive.Size = new System.Drawing.Size(this.Size.Width - 40, this.Size.Height - 400);
      }
    }

    // END_CB_ADD_DATE_TIME_RECEIVED_CHECKED_CHANGED
    // *************************************************************************

    // *************************************************************************
    // TB_RECEIVE_KEY_DOWN
    private void tbReceive_KeyDown(object sender, KeyEventArgs e)
    {
      // Ctrl+F opens the modal search dialog seeded with the current selection, then restarts the
      // search from index 0 with the text it returns. F3 continues from m_findCnt.
      if (e.KeyData == (Keys.Control | Keys.F))
      {
        frmSearch search = new frmSearch(this.tbReceive.SelectedText);
        search.ShowDialog();
        this.m_findCnt = 0;
        this.m_find = search.Find;
        search.Dispose();
        this.SearchReceive();
      }
      else if (e.KeyData == Keys.F3)
      {
        SearchReceive();
      }
    }

    // END_TB_RECEIVE_KEY_DOWN
    // *************************************************************************

    // *************************************************************************
    // SEARCH_RECEIVE

    private bool IsHexDigit(Char c)
    {
      // Upper-cases the character, then checks the code ranges 'A'..'F' and '0'..'9'. For example,
      // 'a' is true and 'G' is false.
      int numChar;
      int numA = Convert.ToInt32('A');
      int num0 = Convert.ToInt32('0');
      c = Char.ToUpper(c);
      numChar = Convert.ToInt32(c);
      if (numChar >= numA && numChar < (numA + 6))
        return true;
      if (numChar >= num0 && numChar < (num0 + 10))
        return true;
      return false;
    }

    /// <summary>
    /// A case-sensitive linear scan of tbReceive from m_findCnt that selects the first match.
    /// m_findCnt is then set to one past the match start. For "abcab" and "ab", successive calls
    /// select index 0, then 3, then wrap to 0.
    /// </summary>
    private void SearchReceive()
    {
      if (this.m_find.Count() > 0)
      {
        bool done = false;
        // When the text left from m_findCnt is shorter than the search text, the scan restarts at
        // the beginning.
        if ((this.m_findCnt + this.m_find.Count()) > this.tbReceive.Text.Count())
        {
          this.m_findCnt = 0;
        }

        try
        {
          for (int i = this.m_findCnt; (i < this.tbReceive.Text.Count()) && !done; i++)
          {
            if (this.tbReceive.Text.Substring(i, this.m_find.Count()) == this.m_find)
            {
              this.tbReceive.Select(i, this.m_find.Count());
              done = true;
            }

            // Moving one past the match start rather than past its end lets the next F3 find
            // overlapping matches.
            this.m_findCnt = i + 1;
          }
        }
        catch (ArgumentOutOfRangeException)
        {
          // Substring throws once i + length passes the end of the text, which means no further
          // match. The selection is then cleared and the next search starts again from the
          // beginning.
          this.tbReceive.Select(0, 0);
          this.m_findCnt = 0;
        }
      }
    }

    // END_SEARCH_RECEIVE
    // *************************************************************************
    #endregion Private Methods

    #region Private Delegates

    private delegate void StringDelegate(string data);

    #endregion Private Delegates
  }
}
