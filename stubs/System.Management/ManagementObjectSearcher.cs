// Stand-in for WMI's System.Management on machines without WMI (Mono's own searcher throws
// NotImplementedException): the program's csproj references it where $(OS) is not Windows_NT.
// It knows one query, Win32_PnPEntity, and answers one entity per serial port present under a
// Windows name: each COMn link in the working folder, which Mono's SerialPort opens as a path,
// with Caption "<the path the link points to> (COMn)".
namespace System.Management
{
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Text.RegularExpressions;
  using Mono.Unix;

  public class ManagementObjectSearcher : IDisposable
  {
    private readonly string query;

    public ManagementObjectSearcher(string scope, string query)
    {
      this.query = query;
    }

    public ManagementObjectCollection Get()
    {
      if (!this.query.Contains("Win32_PnPEntity"))
      {
        throw new NotSupportedException("The WMI stand-in answers only Win32_PnPEntity: " + this.query);
      }

      return new ManagementObjectCollection(new UnixDirectoryInfo(Directory.GetCurrentDirectory()).GetFileSystemEntries()
        .OfType<UnixSymbolicLinkInfo>()
        .Where(link => Regex.IsMatch(link.Name, @"^COM[0-9]+$"))
        .Select(link => new ManagementObject(link.ContentsPath + " (" + link.Name + ")")));
    }

    // The stand-in holds no WMI connection, so there is nothing to release.
    public void Dispose()
    {
    }
  }

  public class ManagementObjectCollection : IEnumerable, IDisposable
  {
    private readonly IEnumerable<ManagementObject> objects;

    internal ManagementObjectCollection(IEnumerable<ManagementObject> objects)
    {
      this.objects = objects;
    }

    public IEnumerator GetEnumerator()
    {
      return this.objects.GetEnumerator();
    }

    // The stand-in's objects hold no WMI resources, so there is nothing to release.
    public void Dispose()
    {
    }
  }

  public class ManagementObject
  {
    private readonly string caption;

    internal ManagementObject(string caption)
    {
      this.caption = caption;
    }

    public object this[string propertyName]
    {
      get
      {
        if (propertyName != "Caption")
        {
          throw new NotSupportedException("The WMI stand-in has only Caption, not " + propertyName);
        }

        return this.caption;
      }
    }
  }
}
