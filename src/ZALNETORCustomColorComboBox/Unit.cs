using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomColorComboBox
{
  /// <summary>
  /// The custom colour combo box unit; its start-up runs the units the colour combo box uses.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
    }
  }
}
