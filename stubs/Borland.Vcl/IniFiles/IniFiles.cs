// Stand-in for Borland.Vcl.IniFiles: INI files.
namespace Borland.Vcl.IniFiles
{
  public class Unit
  {
    static Unit() { }
  }

  public abstract class TCustomIniFile { }
}
