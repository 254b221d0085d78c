using System;

namespace ZALNETOR.Vcl.ZALNETORBase
{
  /// <summary>Marks a component's About property, which the designer shows as the about box.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class TLMDAboutVar : Attribute
  {
  }
}
