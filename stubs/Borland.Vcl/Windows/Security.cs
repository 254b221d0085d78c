// Stand-in for Borland.Vcl.Windows: the security records that the library's API declarations name.
using System.Runtime.InteropServices;

namespace Borland.Vcl.Windows
{
  [StructLayout(LayoutKind.Sequential)]
  public struct _LUID_AND_ATTRIBUTES
  {
    public long Luid;
    public uint Attributes;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct _TOKEN_PRIVILEGES
  {
    public uint PrivilegeCount;
    public _LUID_AND_ATTRIBUTES Privileges;
  }
}
