using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORButtonBase
{
  /// <summary>
  /// The type of a button's ButtonFace property. It holds no data of its own: the faces are the
  /// button's face indices into its ButtonFaceImageList, and the designer opens the face editor
  /// for a property of this type.
  /// </summary>
  public class TLMDButtonFace : TPersistent
  {
  }
}
