// Stand-in for Borland.Vcl.Windows, the Windows API unit.
namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>The state of an owner-drawn item (a set).</summary>
  [global::System.Flags]
  public enum TOwnerDrawState
  {
    odSelected = 1, odGrayed = 2, odDisabled = 4, odChecked = 8, odFocused = 16,
    odDefault = 32, odHotLight = 64, odInactive = 128, odNoAccel = 256, odNoFocusRect = 512,
    odReserved1 = 1024, odReserved2 = 2048, odComboBoxEdit = 4096
  }

  /// <summary>Marks a value as a window handle.</summary>
  [global::System.AttributeUsage(global::System.AttributeTargets.All)]
  public class HWNDAttribute : global::System.Attribute { }
}
