// Stand-in for Borland.Vcl.UxTheme, the theme engine's API. There is no theme engine here: the
// calls are recorded and report success.
namespace Borland.Vcl.UxTheme
{
  public partial class Unit
  {
    static Unit() { }

    /// <summary>How often the theme library was loaded.</summary>
    public static int ThemeLibraryLoads;

    /// <summary>Loads the theme library; reports success.</summary>
    public static bool InitThemeLibrary()
    {
      ThemeLibraryLoads++;
      return true;
    }
  }
}
