// Stand-in for Borland.Vcl.ShellAPI.ShellAbout: there is no shell here to show its about box, so
// the call is recorded in LastShellAbout (title, text) and reports success (nonzero), as the
// shell does once its box is closed.
namespace Borland.Vcl.ShellAPI
{
  public partial class Unit
  {
    /// <summary>The title and the text of the last ShellAbout call; null before the first.</summary>
    public static string[] LastShellAbout;

    /// <summary>Shows the shell's about box with szApp's title and szOtherStuff's text; nonzero on success.</summary>
    public static int ShellAbout(uint hWnd, string szApp, string szOtherStuff, uint hIcon)
    {
      LastShellAbout = new[] { szApp, szOtherStuff };
      return 1;
    }
  }
}
