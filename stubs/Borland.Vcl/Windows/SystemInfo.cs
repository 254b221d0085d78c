// Stand-in for Borland.Vcl.Windows: the system-information functions of the Windows API (version,
// processors, memory, computer and user name, temp folder and files, drives, system parameters,
// tick count and performance counter) and their records. Each hands on to .NET (Environment,
// DriveInfo, Stopwatch) or reads /proc/meminfo, so the values are this machine's.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi.System;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    /// <summary>The platform code GetVersionEx reports: 0 Win32s, 1 Windows 9x, 2 NT, else the .NET PlatformID.</summary>
    static uint PlatformId()
    {
      switch (Environment.OSVersion.Platform)
      {
        case PlatformID.Win32S: return 0;
        case PlatformID.Win32Windows: return 1;
        case PlatformID.Win32NT: return 2;
        default: return (uint)Environment.OSVersion.Platform;
      }
    }

    /// <summary>The version of the running system: major in the low byte, minor in the next, build in the high word.</summary>
    public static uint GetVersion()
    {
      Version v = Environment.OSVersion.Version;
      uint build = (uint)Math.Max(0, v.Build) & 0x7FFF;
      return (uint)(v.Major & 0xFF) | (uint)(v.Minor & 0xFF) << 8 | build << 16 | (PlatformId() == 2 ? 0u : 0x80000000u);
    }

    /// <summary>Fills the version record from Environment.OSVersion (on Linux the kernel version).</summary>
    public static LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation)
    {
      Version v = Environment.OSVersion.Version;
      lpVersionInformation.dwMajorVersion = (uint)v.Major;
      lpVersionInformation.dwMinorVersion = (uint)Math.Max(0, v.Minor);
      lpVersionInformation.dwBuildNumber = (uint)Math.Max(0, v.Build);
      lpVersionInformation.dwPlatformId = PlatformId();
      lpVersionInformation.szCSDVersion = Environment.OSVersion.ServicePack ?? "";
      return true;
    }

    /// <summary>The processor count and type of this machine (8664 for x64, 586 for x86).</summary>
    public static void GetSystemInfo(out _SYSTEM_INFO lpSystemInfo)
    {
      lpSystemInfo = default(_SYSTEM_INFO);
      lpSystemInfo.dwNumberOfProcessors = (uint)Environment.ProcessorCount;
      switch (RuntimeInformation.OSArchitecture)
      {
        case Architecture.X64: lpSystemInfo.dwProcessorType = 8664; break;
        case Architecture.X86: lpSystemInfo.dwProcessorType = 586; break;
        default: lpSystemInfo.dwProcessorType = 0; break;
      }
    }

    /// <summary>
    ///  The memory state: physical memory from /proc/meminfo (MemTotal, MemAvailable), the
    ///  commit limit as physical memory plus swap, and the process's address space
    ///  (/proc/self/status VmSize in use). Where /proc is missing, the GC's view of it.
    /// </summary>
    public static LongBool GlobalMemoryStatusEx(ref _MEMORYSTATUSEX lpBuffer)
    {
      ulong total = MemInfo("MemTotal"), avail = MemInfo("MemAvailable");
      if (total == 0)
      {
        total = (ulong)Math.Max(0L, GC.GetTotalMemory(false));
        avail = 0;
      }
      if (avail == 0 && total != 0)
        avail = MemInfo("MemFree") + MemInfo("Buffers") + MemInfo("Cached");
      ulong swapTotal = MemInfo("SwapTotal"), swapFree = MemInfo("SwapFree");
      ulong virtTotal = IntPtr.Size == 8 ? 1UL << 47 : 1UL << 31;
      ulong virtUsed = ProcStatus("VmSize");
      lpBuffer.dwMemoryLoad = total == 0 ? 0 : (uint)((total - Math.Min(avail, total)) * 100 / total);
      lpBuffer.ullTotalPhys = total;
      lpBuffer.ullAvailPhys = avail;
      lpBuffer.ullTotalPageFile = total + swapTotal;
      lpBuffer.ullAvailPageFile = avail + swapFree;
      lpBuffer.ullTotalVirtual = virtTotal;
      lpBuffer.ullAvailVirtual = virtTotal - Math.Min(virtUsed, virtTotal);
      lpBuffer.ullAvailExtendedVirtual = 0;
      return true;
    }

    /// <summary>A "Name: value kB" line of /proc/meminfo in bytes; 0 when absent.</summary>
    static ulong MemInfo(string Name) { return KiloLine("/proc/meminfo", Name); }

    static ulong ProcStatus(string Name) { return KiloLine("/proc/self/status", Name); }

    static ulong KiloLine(string File, string Name)
    {
      try
      {
        foreach (string line in System.IO.File.ReadAllLines(File))
          if (line.StartsWith(Name + ":", StringComparison.Ordinal))
          {
            string[] parts = line.Substring(Name.Length + 1).Trim().Split(' ');
            ulong value;
            if (ulong.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out value))
              return parts.Length > 1 && parts[parts.Length - 1] == "kB" ? value * 1024 : value;
          }
      }
      catch (IOException) { }
      catch (UnauthorizedAccessException) { }
      return 0;
    }

    /// <summary>
    ///  The computer's name as NetBIOS has it: the host name up to its first dot, at most 15
    ///  characters. nSize is the buffer size in, the name's length out (with the terminator
    ///  when the buffer is too small).
    /// </summary>
    public static LongBool GetComputerName(StringBuilder lpBuffer, ref uint nSize)
    {
      string name = Environment.MachineName.Split('.')[0];
      return CopyOut(name.Length > 15 ? name.Substring(0, 15) : name, lpBuffer, ref nSize, false);
    }

    /// <summary>The logged-on user's name; nSize comes back as the length with the terminating null.</summary>
    public static LongBool GetUserName(StringBuilder lpBuffer, ref uint nSize)
    {
      return CopyOut(Environment.UserName, lpBuffer, ref nSize, true);
    }

    static bool CopyOut(string Value, StringBuilder Buffer, ref uint Size, bool CountNull)
    {
      if (Value.Length + 1 > Size)
      {
        Size = (uint)Value.Length + 1;
        return false;
      }
      Buffer.Length = 0;
      Buffer.Append(Value);
      Size = (uint)Value.Length + (CountNull ? 1u : 0u);
      return true;
    }

    /// <summary>The temp folder with a trailing separator; with too small a buffer, the size it needs (with the null).</summary>
    public static uint GetTempPathW(uint nBufferLength, StringBuilder lpBuffer)
    {
      string path = Path.GetTempPath();
      if (!path.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
        path += Path.DirectorySeparatorChar;
      if (nBufferLength < path.Length + 1)
        return (uint)path.Length + 1;
      lpBuffer.Length = 0;
      lpBuffer.Append(path);
      return (uint)path.Length;
    }

    /// <summary>
    ///  A temp file name Path + Prefix (3 chars) + hex number + ".tmp". With uUnique 0 a number
    ///  not yet used is taken and the file is created; returns the number, 0 on failure.
    /// </summary>
    public static uint GetTempFileName(string lpPathName, string lpPrefixString, uint uUnique, StringBuilder lpTempFileName)
    {
      string prefix = (lpPrefixString ?? "").Length > 3 ? lpPrefixString.Substring(0, 3) : lpPrefixString ?? "";
      uint number = uUnique != 0 ? uUnique & 0xFFFF : (uint)Environment.TickCount & 0xFFFF;
      for (int tries = 0; tries < 0x10000; tries++)
      {
        if (number == 0) number = 1;
        string name = Path.Combine(lpPathName ?? "", prefix + number.ToString("X", CultureInfo.InvariantCulture) + ".tmp");
        try
        {
          if (uUnique == 0)
            new FileStream(name, FileMode.CreateNew, FileAccess.Write).Dispose();
          lpTempFileName.Length = 0;
          lpTempFileName.Append(name);
          return number;
        }
        catch (IOException) when (File.Exists(name))
        {
          number = (number + 1) & 0xFFFF;
        }
        catch (Exception)
        {
          return 0;
        }
      }
      return 0;
    }

    /// <summary>
    ///  The kind of drive holding the root path: 0 unknown, 1 no such root, 2 removable, 3 fixed,
    ///  4 network, 5 CD-ROM, 6 RAM disk (DriveInfo's DriveType). A null or empty root is the
    ///  current drive.
    /// </summary>
    public static uint GetDriveType(string lpRootPathName)
    {
      DriveInfo d = DriveOfPath(string.IsNullOrEmpty(lpRootPathName) ? Directory.GetCurrentDirectory() : lpRootPathName);
      if (d == null) return 1;
      switch (d.DriveType)
      {
        case DriveType.NoRootDirectory: return 1;
        case DriveType.Removable: return 2;
        case DriveType.Fixed: return 3;
        case DriveType.Network: return 4;
        case DriveType.CDRom: return 5;
        case DriveType.Ram: return 6;
        default: return 0;
      }
    }

    /// <summary>
    ///  The geometry and cluster counts of the drive holding the root path (statvfs where there
    ///  is one: fragment size as the cluster, counted in 512-byte sectors; else DriveInfo's sizes
    ///  in 4096-byte clusters). Counts above 32 bits are cut to 0xFFFFFFFF, as Windows does.
    /// </summary>
    public static LongBool GetDiskFreeSpace(string lpRootPathName, out uint lpSectorsPerCluster, out uint lpBytesPerSector, out uint lpNumberOfFreeClusters, out uint lpTotalNumberOfClusters)
    {
      lpSectorsPerCluster = lpBytesPerSector = lpNumberOfFreeClusters = lpTotalNumberOfClusters = 0;
      DriveInfo d = DriveOfPath(string.IsNullOrEmpty(lpRootPathName) ? Directory.GetCurrentDirectory() : lpRootPathName);
      if (d == null) return false;
      ulong cluster = 4096, free, total;
      StatVfs st;
      if (Environment.OSVersion.Platform == PlatformID.Unix && TryStatVfs(d.RootDirectory.FullName, out st) && st.f_frsize >= 512)
      {
        cluster = st.f_frsize;
        free = st.f_bavail;
        total = st.f_blocks;
      }
      else
      {
        try
        {
          free = (ulong)d.AvailableFreeSpace / cluster;
          total = (ulong)d.TotalSize / cluster;
        }
        catch (IOException)
        {
          return false;
        }
      }
      lpBytesPerSector = 512;
      lpSectorsPerCluster = (uint)(cluster / 512);
      lpNumberOfFreeClusters = (uint)Math.Min(free, uint.MaxValue);
      lpTotalNumberOfClusters = (uint)Math.Min(total, uint.MaxValue);
      return true;
    }

    /// <summary>
    ///  The drive (mounted file system) holding the path: the longest root that starts it; null
    ///  when none (on Unix a path not starting with "/", such as "C:\", is on no drive).
    /// </summary>
    static DriveInfo DriveOfPath(string Path)
    {
      DriveInfo best = null;
      if (Environment.OSVersion.Platform == PlatformID.Unix && !Path.StartsWith("/", StringComparison.Ordinal))
        return null;
      try
      {
        string full = System.IO.Path.GetFullPath(Path);
        foreach (DriveInfo d in DriveInfo.GetDrives())
        {
          string root = d.Name;
          bool under = Environment.OSVersion.Platform == PlatformID.Unix
            ? full == root || full.StartsWith(root.EndsWith("/") ? root : root + "/", StringComparison.Ordinal)
            : full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
          if (under && (best == null || root.Length > best.Name.Length))
            best = d;
        }
      }
      catch (ArgumentException) { }
      catch (IOException) { }
      catch (UnauthorizedAccessException) { }
      return best;
    }

    [StructLayout(LayoutKind.Sequential)]
    struct StatVfs
    {
      public ulong f_bsize, f_frsize, f_blocks, f_bfree, f_bavail, f_files, f_ffree, f_favail, f_fsid, f_flag, f_namemax;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public int[] f_spare;
    }

    [DllImport("libc", EntryPoint = "statvfs", SetLastError = true)]
    static extern int statvfs(string path, ref StatVfs buf);

    static bool TryStatVfs(string Path, out StatVfs st)
    {
      st = new StatVfs { f_spare = new int[6] };
      try
      {
        return IntPtr.Size == 8 && statvfs(Path, ref st) == 0;
      }
      catch (DllNotFoundException) { return false; }
      catch (EntryPointNotFoundException) { return false; }
    }

    /// <summary>The language id (low word of the LCID) of the system's installed UI culture.</summary>
    public static ushort GetSystemDefaultLangID()
    {
      return (ushort)(CultureInfo.InstalledUICulture.LCID & 0xFFFF);
    }

    /// <summary>
    ///  The system parameters the library reads: 14 screen-saver timeout (seconds; 0, there is
    ///  no screen saver here), 74 font smoothing (on: System.Drawing draws text antialiased),
    ///  92 the Windows extensions (present). Other actions fail.
    /// </summary>
    public static LongBool SystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni)
    {
      return uiAction == 92;
    }

    public static LongBool SystemParametersInfo(uint uiAction, uint uiParam, ref LongBool pvParam, uint fWinIni)
    {
      if (uiAction != 74) return false;
      pvParam = true;
      return true;
    }

    public static LongBool SystemParametersInfo(uint uiAction, uint uiParam, ref int pvParam, uint fWinIni)
    {
      if (uiAction != 14) return false;
      pvParam = 0;
      return true;
    }

    /// <summary>Milliseconds since the system started (wraps after 49.7 days).</summary>
    public static uint GetTickCount()
    {
      return (uint)Environment.TickCount;
    }

    /// <summary>The high-resolution counter (Stopwatch's, whose Frequency is the counts per second).</summary>
    public static bool QueryPerformanceCounter(out long lpPerformanceCount)
    {
      lpPerformanceCount = Stopwatch.GetTimestamp();
      return true;
    }
  }

  /// <summary>The version record of GetVersionEx.</summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  public struct _OSVERSIONINFO
  {
    public uint dwOSVersionInfoSize;
    public uint dwMajorVersion;
    public uint dwMinorVersion;
    public uint dwBuildNumber;
    public uint dwPlatformId;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string szCSDVersion;
  }

  /// <summary>The processor fields of GetSystemInfo's record.</summary>
  public struct _SYSTEM_INFO
  {
    public uint dwNumberOfProcessors;
    public uint dwProcessorType;
  }

  /// <summary>The record of GlobalMemoryStatusEx: sizes in bytes.</summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct _MEMORYSTATUSEX
  {
    public uint dwLength;
    public uint dwMemoryLoad;
    public ulong ullTotalPhys;
    public ulong ullAvailPhys;
    public ulong ullTotalPageFile;
    public ulong ullAvailPageFile;
    public ulong ullTotalVirtual;
    public ulong ullAvailVirtual;
    public ulong ullAvailExtendedVirtual;
  }

  /// <summary>A 64-bit integer record (LARGE_INTEGER).</summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct _LARGE_INTEGER
  {
    public long QuadPart;
  }
}
