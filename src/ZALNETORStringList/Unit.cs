using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORStringList
{
  /// <summary>
  /// The string list unit; its start-up runs the units the string lists use.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStreamUtils.Unit).TypeHandle);
      InitializeZALNETORStringList();
    }

    public static void InitializeZALNETORStringList()
    {
    }
  }
}
