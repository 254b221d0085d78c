using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORColorComboBox
{
  /// <summary>
  /// The colour combo box unit; its start-up runs the custom colour combo box unit.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomColorComboBox.Unit).TypeHandle);
    }
  }
}
