// Stand-in for Borland.Vcl.Windows: the file-time functions of the Windows API
// (SystemTimeToFileTime, CompareFileTime, FileTimeToLocalFileTime, FileTimeToDosDateTime, MakeLong)
// and the records FILETIME, SYSTEMTIME and WIN32_FIND_DATA. A file time counts 100-nanosecond
// intervals since 1601-01-01; local time is UTC plus the current offset of TimeZoneInfo.Local, as
// Windows does.
using System;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    static readonly long FileTimeBase = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Unspecified).Ticks;

    static long Ticks(_FILETIME ft)
    {
      return (long)((ulong)ft.dwHighDateTime << 32 | ft.dwLowDateTime);
    }

    static _FILETIME FileTimeOf(long Value)
    {
      _FILETIME ft;
      ft.dwLowDateTime = (uint)(Value & 0xFFFFFFFF);
      ft.dwHighDateTime = (uint)((ulong)Value >> 32);
      return ft;
    }

    /// <summary>The file time of a UTC moment (for filling WIN32_FIND_DATA).</summary>
    internal static _FILETIME FileTimeOfUtc(DateTime Utc)
    {
      return FileTimeOf(Utc.ToUniversalTime().Ticks - FileTimeBase);
    }

    /// <summary>The file time of a calendar date and time; false when the fields are not a valid date.</summary>
    public static bool SystemTimeToFileTime(ref _SYSTEMTIME lpSystemTime, out _FILETIME lpFileTime)
    {
      lpFileTime = default(_FILETIME);
      try
      {
        DateTime d = new DateTime(lpSystemTime.wYear, lpSystemTime.wMonth, lpSystemTime.wDay, lpSystemTime.wHour,
          lpSystemTime.wMinute, lpSystemTime.wSecond, lpSystemTime.wMilliseconds, DateTimeKind.Unspecified);
        if (d.Ticks < FileTimeBase) return false;
        lpFileTime = FileTimeOf(d.Ticks - FileTimeBase);
        return true;
      }
      catch (ArgumentOutOfRangeException)
      {
        return false;
      }
    }

    /// <summary>-1, 0 or 1 as the first file time is earlier than, equal to or later than the second.</summary>
    public static int CompareFileTime(ref _FILETIME lpFileTime1, ref _FILETIME lpFileTime2)
    {
      return Math.Sign(((ulong)Ticks(lpFileTime1)).CompareTo((ulong)Ticks(lpFileTime2)));
    }

    /// <summary>A UTC file time as local time (the same variable may be passed in and out).</summary>
    public static bool FileTimeToLocalFileTime(ref _FILETIME lpFileTime, out _FILETIME lpLocalFileTime)
    {
      long utc = Ticks(lpFileTime);
      lpLocalFileTime = FileTimeOf(utc + TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).Ticks);
      return true;
    }

    /// <summary>
    ///  A file time as MS-DOS date (bits: year-1980 9-15, month 5-8, day 0-4) and time (hour
    ///  11-15, minute 5-10, seconds/2 0-4); false outside 1980..2107.
    /// </summary>
    public static bool FileTimeToDosDateTime(ref _FILETIME lpFileTime, out ushort lpFatDate, out ushort lpFatTime)
    {
      lpFatDate = lpFatTime = 0;
      long ticks = Ticks(lpFileTime) + FileTimeBase;
      if (ticks < 0 || ticks > DateTime.MaxValue.Ticks) return false;
      DateTime d = new DateTime(ticks);
      if (d.Year < 1980 || d.Year > 2107) return false;
      lpFatDate = (ushort)((d.Year - 1980) << 9 | d.Month << 5 | d.Day);
      lpFatTime = (ushort)(d.Hour << 11 | d.Minute << 5 | d.Second / 2);
      return true;
    }

    /// <summary>A 32-bit value of a low and a high word.</summary>
    public static int MakeLong(ushort a, ushort b)
    {
      return (int)((uint)a | (uint)b << 16);
    }
  }

  /// <summary>A file time: 100-nanosecond intervals since 1601-01-01, in two 32-bit halves.</summary>
  public struct _FILETIME
  {
    public uint dwLowDateTime;
    public uint dwHighDateTime;
  }

  /// <summary>A calendar date and time by fields.</summary>
  public struct _SYSTEMTIME
  {
    public ushort wYear;
    public ushort wMonth;
    public ushort wDayOfWeek;
    public ushort wDay;
    public ushort wHour;
    public ushort wMinute;
    public ushort wSecond;
    public ushort wMilliseconds;
  }

  /// <summary>The find data of a directory entry (the members the library reads; times in UTC).</summary>
  public struct _WIN32_FIND_DATA
  {
    public _FILETIME ftCreationTime;
    public _FILETIME ftLastAccessTime;
    public _FILETIME ftLastWriteTime;
    public uint nFileSizeHigh;
    public uint nFileSizeLow;
  }
}
