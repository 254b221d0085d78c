using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORListBox
{
  /// <summary>
  /// The list box unit; its start-up runs the custom list box unit it builds on.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomListBox.Unit).TypeHandle);
      InitializeZALNETORListBox();
    }

    public static void InitializeZALNETORListBox()
    {
    }
  }
}
