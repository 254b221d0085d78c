// Stand-in for Borland.Vcl.Controls.TCaption: the caption string type, which marks a string as a
// control's caption (the attribute), and which typeof(TCaption) names where an editor is registered
// for captions (the class).
namespace Borland.Vcl.Controls
{
  /// <summary>The caption type, as typeof names it; a caption itself is a string marked [TCaption].</summary>
  public sealed class TCaption { TCaption() { } }

  /// <summary>Marks a string as a caption (TCaption).</summary>
  [global::System.AttributeUsage(global::System.AttributeTargets.All)]
  public class TCaptionAttribute : global::System.Attribute { }
}
