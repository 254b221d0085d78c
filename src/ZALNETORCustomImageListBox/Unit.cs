using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomImageListBox
{
  /// <summary>
  /// The custom image list box unit; its start-up runs the units the image list box uses.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomListBox.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.Unit).TypeHandle);
    }
  }
}
