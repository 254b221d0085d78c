using System;
using System.Globalization;

namespace ZALNETOR.Vcl.ZALNETORUtils
{
  /// <summary>
  /// The helpers the labels call: a number shown in a picture format.
  /// </summary>
  public partial class Unit
  {
    /// <summary>
    /// aValue, a number as text, written again in the picture format aFormat ("#,##0.00": digit
    /// places, thousands and decimal separators of the current locale). Text that is not a
    /// number, and an empty format, give aValue unchanged.
    /// </summary>
    public static string ZALNETORFormatNumber(string aValue, string aFormat)
    {
      double v;
      if (string.IsNullOrEmpty(aFormat) || !double.TryParse(aValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out v))
        return aValue;
      return v.ToString(aFormat, CultureInfo.CurrentCulture);
    }
  }
}
