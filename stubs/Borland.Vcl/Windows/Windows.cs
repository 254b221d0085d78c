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

  /// <summary>Marks a value as a palette handle.</summary>
  [global::System.AttributeUsage(global::System.AttributeTargets.All)]
  public class HPALETTEAttribute : global::System.Attribute { }
}

namespace Borland.Vcl.Windows
{
  /// <summary>Marks a value as a registry key handle (HKEY).</summary>
  [global::System.AttributeUsage(global::System.AttributeTargets.All)]
  public class HKEYAttribute : global::System.Attribute { }

  public partial class Unit
  {
    // The predefined registry root keys.
    public const uint HKEY_CLASSES_ROOT = 0x80000000;
    public const uint HKEY_CURRENT_USER = 0x80000001;
    public const uint HKEY_LOCAL_MACHINE = 0x80000002;
    public const uint HKEY_USERS = 0x80000003;
    public const uint HKEY_PERFORMANCE_DATA = 0x80000004;
    public const uint HKEY_CURRENT_CONFIG = 0x80000005;
    public const uint HKEY_DYN_DATA = 0x80000006;
  }
}
