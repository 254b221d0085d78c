// Stand-in for Borland.Vcl.ShellAPI: SHGetFileInfo and its record. There is no shell here, so no
// system image list either: asking for it (SHGFI_SYSICONINDEX) gives 0, the failure answer; the
// record comes back empty.
namespace Borland.Vcl.ShellAPI
{
  public partial class Unit
  {
    /// <summary>Information about a file from the shell; 0 here (no shell, no system image list).</summary>
    public static uint SHGetFileInfo(string pszPath, uint dwFileAttributes, out _SHFILEINFO psfi, uint cbFileInfo, uint uFlags)
    {
      psfi = default(_SHFILEINFO);
      return 0;
    }
  }

  /// <summary>The record SHGetFileInfo fills.</summary>
  [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
  public struct _SHFILEINFO
  {
    public int hIcon;
    public int iIcon;
    public uint dwAttributes;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
    public string szDisplayName;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 80)]
    public string szTypeName;
  }
}
