// Stand-in for Borland.Vcl.Consts, the VCL unit of that name: its start-up class and the resource
// strings the library reads, each loaded by LoadResString from Consts.resx (Borland.Vcl.Consts.resources).
namespace Borland.Vcl.Consts
{
  public partial class Unit
  {
    static Unit() { }

    static string Res(string Ident)
    {
      return Borland.Delphi.System.Unit.LoadResString(typeof(Unit), "Borland.Vcl.Consts:" + Ident);
    }

    public static string SYesButton { get { return Res("SYesButton"); } }
    public static string SNoButton { get { return Res("SNoButton"); } }
    public static string SOKButton { get { return Res("SOKButton"); } }
    public static string SCancelButton { get { return Res("SCancelButton"); } }
    public static string SAbortButton { get { return Res("SAbortButton"); } }
    public static string SRetryButton { get { return Res("SRetryButton"); } }
    public static string SIgnoreButton { get { return Res("SIgnoreButton"); } }
    public static string SAllButton { get { return Res("SAllButton"); } }
    public static string SMsgDlgNoToAll { get { return Res("SMsgDlgNoToAll"); } }
    public static string SMsgDlgYesToAll { get { return Res("SMsgDlgYesToAll"); } }
    public static string SHelpButton { get { return Res("SHelpButton"); } }

    /// <summary>The file dialog filter of all files.</summary>
    public static string SDefaultFilter { get { return Res("SDefaultFilter"); } }

    /// <summary>"(None)": what a list shows for no item.</summary>
    public static string srNone { get { return Res("srNone"); } }

    /// <summary>"(Unknown)".</summary>
    public static string srUnknown { get { return Res("srUnknown"); } }
  }
}
