// Stand-in for the WMI part of System.Management, which Mono leaves unimplemented (its
// ManagementObjectSearcher.Get throws NotImplementedException). It answers the one query that
// restartexplorer asks, "SELECT CommandLine FROM Win32_Process WHERE ProcessId = N", from Linux's
// /proc/N/cmdline, with no object for a process that is gone.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management {
  public class ManagementObjectSearcher : IDisposable {
    private readonly string queryString;

    public ManagementObjectSearcher(string queryString) { this.queryString = queryString; }

    public ManagementObjectCollection Get() {
      Match match = Regex.Match(queryString, @"^\s*SELECT\s+CommandLine\s+FROM\s+Win32_Process\s+WHERE\s+ProcessId\s*=\s*(\d+)\s*$", RegexOptions.IgnoreCase);
      if (!match.Success) { throw new NotSupportedException("Query not served by this stand-in: " + queryString); }
      List<ManagementBaseObject> objects = new List<ManagementBaseObject>();
      try {
        // The arguments are separated by NUL characters; WMI gives them joined by spaces.
        string commandLine = File.ReadAllText("/proc/" + match.Groups[1].Value + "/cmdline").TrimEnd('\0').Replace('\0', ' ');
        objects.Add(new ManagementBaseObject("CommandLine", commandLine));
      } catch (IOException) { }
      return new ManagementObjectCollection(objects);
    }

    public void Dispose() { }
  }

  public class ManagementObjectCollection : IEnumerable, IDisposable {
    private readonly List<ManagementBaseObject> objects;

    internal ManagementObjectCollection(List<ManagementBaseObject> objects) { this.objects = objects; }

    public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }

    public void Dispose() { }
  }

  public class ManagementBaseObject {
    private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

    internal ManagementBaseObject(string propertyName, object value) { properties[propertyName] = value; }

    public object this[string propertyName] { get { return properties[propertyName]; } }
  }
}
