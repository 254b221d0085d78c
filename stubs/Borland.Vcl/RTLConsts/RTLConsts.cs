// Stand-in for Borland.Vcl.RTLConsts, the VCL unit of that name: its start-up class and the resource
// strings the library reads, each loaded by LoadResString from RTLConsts.resx (Borland.Vcl.RTLConsts.resources).
namespace Borland.Vcl.RTLConsts
{
  public partial class Unit
  {
    static Unit() { }

    static string Res(string Ident)
    {
      return Borland.Delphi.System.Unit.LoadResString(typeof(Unit), "Borland.Vcl.RTLConsts:" + Ident);
    }

    /// <summary>"Cannot open file": callers add the file name.</summary>
    public static string SFOpenError { get { return Res("SFOpenError"); } }

    /// <summary>The list count error; a Format pattern taking the count.</summary>
    public static string SListCountError { get { return Res("SListCountError"); } }
  }
}
