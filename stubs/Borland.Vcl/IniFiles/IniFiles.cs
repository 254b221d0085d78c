// Stand-in for Borland.Vcl.IniFiles: INI files.
namespace Borland.Vcl.IniFiles
{
  public partial class Unit
  {
    static Unit() { }
  }

  public abstract class TCustomIniFile { }
}
