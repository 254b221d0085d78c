using System;
using System.Reflection;

namespace ZALNETOR.Vcl.ZALNETORUtils
{
  /// <summary>
  /// The helpers of the header panel: setting a boolean property of a component by its name.
  /// </summary>
  public partial class Unit
  {
    /// <summary>
    /// Sets the boolean property PropName of aObject to aValue, also when the object's class
    /// keeps it unpublished; the most derived declaration of that name is used. An object
    /// without such a property is left as it is.
    /// </summary>
    public static void ZALNETORSetBoolProp(object aObject, string PropName, bool aValue)
    {
      if (aObject == null)
        return;
      const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
      for (Type t = aObject.GetType(); t != null; t = t.BaseType)
      {
        PropertyInfo prop = t.GetProperty(PropName, flags);
        if (prop != null && prop.PropertyType == typeof(bool) && prop.CanWrite)
        {
          prop.SetValue(aObject, aValue, null);
          return;
        }
      }
    }
  }
}
