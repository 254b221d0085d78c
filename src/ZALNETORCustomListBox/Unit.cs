using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomListBox
{
  /// <summary>
  /// The custom list box unit; its start-up runs the units the list box uses.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.Unit).TypeHandle);
      InitializeZALNETORCustomListBox();
    }

    public static void InitializeZALNETORCustomListBox()
    {
    }
  }
}
