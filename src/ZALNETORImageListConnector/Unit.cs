using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORImageListConnector
{
  /// <summary>
  /// The image list connector unit; its start-up runs the units the connector uses.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
      InitializeZALNETORImageListConnector();
    }

    public static void InitializeZALNETORImageListConnector()
    {
    }
  }
}
