// Stand-in for Borland.Vcl.Windows: the locale and time-zone functions of the Windows API
// (GetThreadLocale, GetKeyboardLayout, GetLocaleInfo, GetTimeZoneInformation) and their record.
// Locale items come from .NET's culture data (CultureInfo.CurrentCulture for the thread's locale),
// the time zone from TimeZoneInfo.Local.
using System;
using System.Globalization;
using System.Text;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    /// <summary>The LCID of the thread's culture.</summary>
    public static uint GetThreadLocale()
    {
      return (uint)CultureInfo.CurrentCulture.LCID;
    }

    /// <summary>The keyboard layout handle: the culture's layout id in both words.</summary>
    public static uint GetKeyboardLayout(uint idThread)
    {
      uint id = (uint)CultureInfo.CurrentCulture.KeyboardLayoutId & 0xFFFF;
      return id | id << 16;
    }

    /// <summary>
    ///  A locale item (LOCALE_* type) of the locale as text. With cchData 0 it returns the size
    ///  the text needs (with the terminating null); else it fills lpLCData and returns that size,
    ///  or 0 when the buffer is too small or the item is not known here.
    /// </summary>
    public static int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData)
    {
      string value = LocaleItem(CultureOf(Locale), LCType & 0xFFFF);
      if (value == null) return 0;
      if (cchData == 0) return value.Length + 1;
      if (cchData < value.Length + 1) return 0;
      lpLCData.Length = 0;
      lpLCData.Append(value);
      return value.Length + 1;
    }

    /// <summary>The culture of an LCID: the current one for it and for the user/system defaults.</summary>
    static CultureInfo CultureOf(uint Locale)
    {
      CultureInfo current = CultureInfo.CurrentCulture;
      if (Locale == (uint)current.LCID || Locale == 0x400 || Locale == 0x800 || Locale == 0)
        return current;
      try
      {
        return CultureInfo.GetCultureInfo((int)Locale);
      }
      catch (ArgumentException)
      {
        return current;
      }
    }

    static string LocaleItem(CultureInfo c, uint LCType)
    {
      NumberFormatInfo n = c.NumberFormat;
      DateTimeFormatInfo d = c.DateTimeFormat;
      switch (LCType)
      {
        case 0x0C: return c.TextInfo.ListSeparator;                              // LOCALE_SLIST
        case 0x0D: return IsMetric(c) ? "0" : "1";                               // LOCALE_IMEASURE
        case 0x0E: return n.NumberDecimalSeparator;                              // LOCALE_SDECIMAL
        case 0x0F: return n.NumberGroupSeparator;                                // LOCALE_STHOUSAND
        case 0x10: return Grouping(n.NumberGroupSizes);                          // LOCALE_SGROUPING
        case 0x11: return Int(n.NumberDecimalDigits);                            // LOCALE_IDIGITS
        case 0x12: return "1";                                                   // LOCALE_ILZERO
        case 0x14: return n.CurrencySymbol;                                      // LOCALE_SCURRENCY
        case 0x16: return n.CurrencyDecimalSeparator;                            // LOCALE_SMONDECIMALSEP
        case 0x17: return n.CurrencyGroupSeparator;                              // LOCALE_SMONTHOUSANDSEP
        case 0x18: return Grouping(n.CurrencyGroupSizes);                        // LOCALE_SMONGROUPING
        case 0x19: return Int(n.CurrencyDecimalDigits);                          // LOCALE_ICURRDIGITS
        case 0x1B: return Int(n.CurrencyPositivePattern);                        // LOCALE_ICURRENCY
        case 0x1C: return Int(n.CurrencyNegativePattern);                        // LOCALE_INEGCURR
        case 0x1D: return d.DateSeparator;                                       // LOCALE_SDATE
        case 0x1E: return d.TimeSeparator;                                       // LOCALE_STIME
        case 0x1F: return d.ShortDatePattern;                                    // LOCALE_SSHORTDATE
        case 0x20: return d.LongDatePattern;                                     // LOCALE_SLONGDATE
        case 0x23: return d.ShortTimePattern.IndexOf('H') >= 0 ? "1" : "0";      // LOCALE_ITIME
        case 0x28: return d.AMDesignator;                                        // LOCALE_S1159
        case 0x29: return d.PMDesignator;                                        // LOCALE_S2359
        case 0x50: return n.PositiveSign;                                        // LOCALE_SPOSITIVESIGN
        case 0x51: return n.NegativeSign;                                        // LOCALE_SNEGATIVESIGN
        case 0x1003: return d.LongTimePattern;                                   // LOCALE_STIMEFORMAT
        case 0x1009: return Int(c.Calendar is GregorianCalendar g ? (int)g.CalendarType : 1); // LOCALE_ICALENDARTYPE
        case 0x100C: return Int(((int)d.FirstDayOfWeek + 6) % 7);                // LOCALE_IFIRSTDAYOFWEEK (0 = Monday)
        case 0x100D: return Int((int)d.CalendarWeekRule);                        // LOCALE_IFIRSTWEEKOFYEAR
        case 0x1010: return Int(n.NumberNegativePattern);                        // LOCALE_INEGNUMBER
        default: return null;
      }
    }

    static string Int(int Value) { return Value.ToString(CultureInfo.InvariantCulture); }

    /// <summary>.NET group sizes as a Windows grouping: {3} (repeating) is "3;0", {3,0} is "3".</summary>
    static string Grouping(int[] Sizes)
    {
      if (Sizes == null || Sizes.Length == 0) return "0";
      if (Sizes[Sizes.Length - 1] != 0) return string.Join(";", Array.ConvertAll(Sizes, Int)) + ";0";
      return Sizes.Length == 1 ? "0" : string.Join(";", Array.ConvertAll(Sizes, Int), 0, Sizes.Length - 1);
    }

    static bool IsMetric(CultureInfo c)
    {
      try
      {
        return c.IsNeutralCulture || c.LCID == CultureInfo.InvariantCulture.LCID || new RegionInfo(c.Name).IsMetric;
      }
      catch (ArgumentException)
      {
        return true;
      }
    }

    /// <summary>
    ///  The local time zone: Bias in minutes (UTC = local time + Bias) and its standard name.
    ///  Returns 0 when the zone has no daylight saving time, 1 in standard time, 2 in daylight
    ///  time.
    /// </summary>
    public static uint GetTimeZoneInformation(out _TIME_ZONE_INFORMATION lpTimeZoneInformation)
    {
      TimeZoneInfo zone = TimeZoneInfo.Local;
      lpTimeZoneInformation = default(_TIME_ZONE_INFORMATION);
      lpTimeZoneInformation.Bias = -(int)zone.BaseUtcOffset.TotalMinutes;
      lpTimeZoneInformation.StandardName = zone.StandardName;
      if (!zone.SupportsDaylightSavingTime) return 0;
      return zone.IsDaylightSavingTime(DateTime.Now) ? 2u : 1u;
    }
  }

  /// <summary>The time-zone record of GetTimeZoneInformation (the members the library reads).</summary>
  public struct _TIME_ZONE_INFORMATION
  {
    public int Bias;
    public string StandardName;
  }
}
