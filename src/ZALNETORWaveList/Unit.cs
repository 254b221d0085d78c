using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORWaveList
{
  /// <summary>
  /// The wave list unit; its classes live in ZALNETORImageList/TLMDImageList.cs.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit).TypeHandle);
      InitializeZALNETORWaveList();
    }

    public static void InitializeZALNETORWaveList()
    {
    }
  }
}
