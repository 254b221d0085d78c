// Stand-in for Borland.Vcl.Controls.TCaption: the caption string type, which marks a string as a
// control's caption.
namespace Borland.Vcl.Controls
{
  /// <summary>Marks a string as a caption (TCaption).</summary>
  [global::System.AttributeUsage(global::System.AttributeTargets.All)]
  public class TCaptionAttribute : global::System.Attribute { }
}
