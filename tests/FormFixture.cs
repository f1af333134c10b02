namespace Comtest_RS232.Tests
{
  using System;
  using System.IO;
  using System.Reflection;
  using NUnit.Framework;

  /// <summary>
  /// frmMain as Program creates it, shown, in a working folder of its own: there Mono opens a
  /// port name such as COM5, and the WMI stand-in looks for COMn links. The folder is removed
  /// afterwards.
  /// </summary>
  [RequiresSTA]
  public abstract class FormFixture
  {
    protected frmMain form;
    private string oldFolder;

    [SetUp]
    public void OpenForm()
    {
      this.oldFolder = Environment.CurrentDirectory;
      Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "comtest-" + Guid.NewGuid().ToString("N"))).FullName;
      this.form = new frmMain();
      this.form.Show();
      FormDriver.PumpUntil(() => true);
    }

    [TearDown]
    public void CloseForm()
    {
      this.form.Dispose();
      string folder = Environment.CurrentDirectory;
      Environment.CurrentDirectory = this.oldFolder;
      Directory.Delete(folder, true);
    }

    protected T Control<T>(string field)
    {
      return (T)typeof(frmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
    }
  }
}
