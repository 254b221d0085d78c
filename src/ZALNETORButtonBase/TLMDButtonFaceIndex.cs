using System.Runtime.InteropServices;

namespace ZALNETOR.Vcl.ZALNETORButtonBase
{
  /// <summary>
  /// One face of a multimedia button: the list and the image in that list that show the button
  /// in one state. A button keeps nine of them, one per TLMDButtonState.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  public struct TLMDButtonFaceIndex
  {
    public ushort ListIndex;
    public ushort ImageIndex;
  }
}
