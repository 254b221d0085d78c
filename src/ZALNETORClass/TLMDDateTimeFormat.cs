using System;

namespace ZALNETOR.Vcl.ZALNETORClass
{
  /// <summary>Marks a string property holding a date-time format, which the designer edits with the date-time format editor.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TLMDDateTimeFormat : Attribute
  {
  }
}
