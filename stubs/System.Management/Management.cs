// Stand-in for System.Management (WMI), whose Mono build throws on every query. It answers the one
// query the library makes, the Win32_Processor class, from this machine's /proc/cpuinfo (one object
// per physical processor), /sys/devices/system/cpu (cache sizes, maximum clock) and /proc/stat (the
// load over a tenth of a second); properties that cannot be known there are null, as WMI gives
// them. Any other class gives no objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.Management
{
  /// <summary>A WQL data query for the objects of a class.</summary>
  public class SelectQuery
  {
    readonly string FClassName;

    /// <summary>A class name ("Win32_Processor") or a query ("SELECT * FROM Win32_Processor").</summary>
    public SelectQuery(string queryOrClassName)
    {
      string s = (queryOrClassName ?? "").Trim();
      int from = s.IndexOf(" from ", StringComparison.OrdinalIgnoreCase);
      if (s.StartsWith("select ", StringComparison.OrdinalIgnoreCase) && from > 0)
        s = s.Substring(from + 6).Trim().Split(' ')[0];
      FClassName = s;
    }

    public string ClassName { get { return FClassName; } }
  }

  /// <summary>Runs a query and gives its objects.</summary>
  public class ManagementObjectSearcher : IDisposable
  {
    readonly SelectQuery FQuery;

    public ManagementObjectSearcher(SelectQuery query)
    {
      FQuery = query;
    }

    /// <summary>The objects answering the query, read anew on each call.</summary>
    public ManagementObjectCollection Get()
    {
      // Only Win32_Processor gives objects here, built again from this machine's Linux files on
      // each call. Any other class gives an empty collection, whereas the real searcher runs the
      // query against WMI.
      if (string.Equals(FQuery.ClassName, "Win32_Processor", StringComparison.OrdinalIgnoreCase))
        return new ManagementObjectCollection(Processors.Read());
      return new ManagementObjectCollection(new List<ManagementBaseObject>());
    }

    public void Dispose() { }
  }

  /// <summary>The objects a query gave.</summary>
  public class ManagementObjectCollection : IEnumerable, IDisposable
  {
    readonly List<ManagementBaseObject> FItems;

    internal ManagementObjectCollection(List<ManagementBaseObject> items)
    {
      FItems = items;
    }

    public int Count { get { return FItems.Count; } }

    public void CopyTo(ManagementBaseObject[] objectCollection, int index)
    {
      FItems.CopyTo(objectCollection, index);
    }

    public IEnumerator GetEnumerator() { return FItems.GetEnumerator(); }

    public void Dispose() { }
  }

  /// <summary>A WMI object: its properties by name (null when the property has no value).</summary>
  public class ManagementBaseObject : IDisposable
  {
    internal readonly Dictionary<string, object> FProperties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

    public object this[string propertyName]
    {
      get
      {
        object value;
        if (FProperties.TryGetValue(propertyName, out value)) return value;
        throw new ManagementException("Not found");
      }
    }

    public void Dispose() { }
  }

  /// <summary>
  /// This class adds nothing to the base here, unlike the real ManagementObject, which also offers
  /// Get, Put, InvokeMethod and a Path.
  /// </summary>
  public class ManagementObject : ManagementBaseObject { }

  public class ManagementException : SystemException
  {
    public ManagementException(string message) : base(message) { }
  }

  /// <summary>Builds the Win32_Processor objects of this machine.</summary>
  static class Processors
  {
    internal static List<ManagementBaseObject> Read()
    {
      List<Dictionary<string, string>> cpus = CpuInfo();
      ushort load = Load();
      List<ManagementBaseObject> result = new List<ManagementBaseObject>();
      HashSet<string> sockets = new HashSet<string>();
      foreach (Dictionary<string, string> cpu in cpus)
      {
        string socket = Get(cpu, "physical id") ?? "0";
        if (!sockets.Add(socket)) continue;
        result.Add(Processor(cpu, socket, result.Count, cpus, load));
      }
      if (result.Count == 0)
        result.Add(Processor(new Dictionary<string, string>(), "0", 0, cpus, load));
      return result;
    }

    static ManagementBaseObject Processor(Dictionary<string, string> cpu, string socket, int index, List<Dictionary<string, string>> all, ushort load)
    {
      ManagementObject o = new ManagementObject();
      Dictionary<string, object> p = o.FProperties;
      bool x64 = RuntimeInformation.OSArchitecture == Architecture.X64 || RuntimeInformation.OSArchitecture == Architecture.Arm64;
      ushort width = (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32);
      int family = Int(Get(cpu, "cpu family")), model = Int(Get(cpu, "model")), stepping = Int(Get(cpu, "stepping"));
      string vendor = Get(cpu, "vendor_id") ?? Get(cpu, "CPU implementer") ?? "";
      uint mhz = (uint)Math.Round(Double(Get(cpu, "cpu MHz")));
      uint max = (uint)(Int(Read("/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq")) / 1000);
      int logical = 0;
      foreach (Dictionary<string, string> c in all)
        if ((Get(c, "physical id") ?? "0") == socket) logical++;

      p["AddressWidth"] = width;
      p["Architecture"] = (ushort)(RuntimeInformation.OSArchitecture == Architecture.X64 ? 9 : RuntimeInformation.OSArchitecture == Architecture.Arm64 ? 12 : RuntimeInformation.OSArchitecture == Architecture.Arm ? 5 : 0);
      // Availability, CpuStatus, Family, PowerManagementSupported, ProcessorType, StatusInfo and
      // UpgradeMethod are set to the same values on every machine here. WMI reports them for the
      // actual processor.
      p["Availability"] = (ushort)3;
      p["CpuStatus"] = (ushort)1;
      p["CurrentClockSpeed"] = mhz != 0 ? mhz : max;
      p["CurrentVoltage"] = null;
      p["DataWidth"] = width;
      p["Description"] = (vendor == "GenuineIntel" ? (x64 ? "Intel64" : "x86") : vendor == "AuthenticAMD" ? (x64 ? "AMD64" : "x86") : RuntimeInformation.OSArchitecture.ToString())
        + " Family " + family + " Model " + model + " Stepping " + stepping;
      p["DeviceID"] = "CPU" + index;
      p["ExtClock"] = null;
      p["Family"] = (ushort)2;
      p["L2CacheSize"] = CacheSize(2);
      p["L2CacheSpeed"] = null;
      p["L3CacheSize"] = CacheSize(3);
      p["LastErrorCode"] = null;
      p["Level"] = (ushort)family;
      p["LoadPercentage"] = load;
      p["Manufacturer"] = vendor;
      p["MaxClockSpeed"] = max != 0 ? max : mhz;
      p["Name"] = Get(cpu, "model name") ?? "";
      p["NumberOfCores"] = (uint)(Int(Get(cpu, "cpu cores")) > 0 ? Int(Get(cpu, "cpu cores")) : logical);
      p["NumberOfLogicalProcessors"] = (uint)logical;
      p["OtherFamilyDescription"] = null;
      p["PowerManagementSupported"] = false;
      p["ProcessorId"] = ProcessorId(cpu, family, model, stepping);
      p["ProcessorType"] = (ushort)3;
      p["Revision"] = (ushort)(model << 8 | stepping);
      p["Role"] = "CPU";
      p["SocketDesignation"] = "CPU" + socket;
      p["Status"] = "OK";
      p["StatusInfo"] = (ushort)3;
      p["Stepping"] = Get(cpu, "stepping");
      p["SystemCreationClassName"] = "Win32_ComputerSystem";
      p["SystemName"] = Environment.MachineName;
      p["UniqueId"] = null;
      p["UpgradeMethod"] = (ushort)2;
      p["VoltageCaps"] = null;
      return o;
    }

    /// <summary>The CPUID signature (EDX feature bits of the flags, EAX family/model/stepping) as WMI writes it.</summary>
    static string ProcessorId(Dictionary<string, string> cpu, int family, int model, int stepping)
    {
      string flags = Get(cpu, "flags");
      if (flags == null) return null;
      string[] edxNames = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep", "mtrr", "pge", "mca", "cmov",
        "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };
      HashSet<string> set = new HashSet<string>(flags.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
      uint edx = 0;
      for (int i = 0; i < 32; i++)
        if (edxNames[i].Length > 0 && set.Contains(edxNames[i])) edx |= 1u << i;
      uint eax = (uint)(stepping & 0xF | (model & 0xF) << 4 | (Math.Min(family, 15) & 0xF) << 8 | (model >> 4 & 0xF) << 16 | (family > 15 ? family - 15 : 0) << 20);
      return edx.ToString("X8") + eax.ToString("X8");
    }

    /// <summary>The size in KB of cpu0's cache of a level; null when not known.</summary>
    static object CacheSize(int level)
    {
      try
      {
        string dir = "/sys/devices/system/cpu/cpu0/cache";
        if (!Directory.Exists(dir)) return null;
        foreach (string index in Directory.GetDirectories(dir, "index*"))
          if (Int(Read(Path.Combine(index, "level"))) == level && Read(Path.Combine(index, "type")) != "Instruction")
          {
            string size = Read(Path.Combine(index, "size")) ?? "";
            int kb = Int(size.TrimEnd('K', 'k'));
            if (size.EndsWith("M")) kb = Int(size.TrimEnd('M')) * 1024;
            return (uint)kb;
          }
      }
      catch (IOException) { }
      catch (UnauthorizedAccessException) { }
      return null;
    }

    /// <summary>The share of busy time of all processors over a tenth of a second (/proc/stat); 0 without it.</summary>
    static ushort Load()
    {
      long idle1, total1, idle2, total2;
      if (!Stat(out idle1, out total1)) return 0;
      Thread.Sleep(100);
      if (!Stat(out idle2, out total2) || total2 <= total1) return 0;
      return (ushort)Math.Round(100.0 * (1.0 - (double)(idle2 - idle1) / (total2 - total1)));
    }

    static bool Stat(out long idle, out long total)
    {
      idle = total = 0;
      string line = null;
      try
      {
        foreach (string l in File.ReadAllLines("/proc/stat"))
          if (l.StartsWith("cpu ", StringComparison.Ordinal)) { line = l; break; }
      }
      catch (IOException) { return false; }
      catch (UnauthorizedAccessException) { return false; }
      if (line == null) return false;
      string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      for (int i = 1; i < f.Length; i++)
      {
        long v;
        if (!long.TryParse(f[i], NumberStyles.None, CultureInfo.InvariantCulture, out v)) continue;
        total += v;
        if (i == 4 || i == 5) idle += v;
      }
      return true;
    }

    /// <summary>The blocks of /proc/cpuinfo, one per logical processor, as key-value pairs.</summary>
    static List<Dictionary<string, string>> CpuInfo()
    {
      List<Dictionary<string, string>> cpus = new List<Dictionary<string, string>>();
      string[] lines;
      try
      {
        lines = File.ReadAllLines("/proc/cpuinfo");
      }
      catch (IOException) { return cpus; }
      catch (UnauthorizedAccessException) { return cpus; }
      Dictionary<string, string> cur = null;
      foreach (string line in lines)
      {
        int colon = line.IndexOf(':');
        if (line.Trim().Length == 0 || colon < 0) { cur = null; continue; }
        string key = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
        if (cur == null || key == "processor" && cur.ContainsKey("processor"))
          cpus.Add(cur = new Dictionary<string, string>());
        cur[key] = value;
      }
      return cpus;
    }

    static string Get(Dictionary<string, string> d, string key)
    {
      string v;
      return d.TryGetValue(key, out v) ? v : null;
    }

    static string Read(string file)
    {
      try
      {
        return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
      }
      catch (IOException) { return null; }
      catch (UnauthorizedAccessException) { return null; }
    }

    static int Int(string s)
    {
      int v;
      return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
    }

    static double Double(string s)
    {
      double v;
      return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
    }
  }
}
