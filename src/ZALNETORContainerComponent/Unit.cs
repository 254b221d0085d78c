using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORContainerComponent
{
  /// <summary>
  /// The container component unit; its start-up runs the units the component uses.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCont.Unit).TypeHandle);
      InitializeZALNETORContainerComponent();
    }

    public static void InitializeZALNETORContainerComponent()
    {
    }
  }
}
