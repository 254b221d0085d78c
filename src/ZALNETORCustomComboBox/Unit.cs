using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomComboBox
{
  /// <summary>
  /// The custom combo box unit; its start-up runs the units the combo box uses.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
    }
  }
}
