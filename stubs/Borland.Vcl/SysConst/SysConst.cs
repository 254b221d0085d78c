// Stand-in for Borland.Vcl.SysConst, the runtime's unit of message texts: the one text the library
// reads (the clock's stopwatch raises it in an EConvertError).
namespace Borland.Vcl.SysConst
{
  public partial class Unit
  {
    static Unit() { }

    /// <summary>The text of a conversion error for a time that is not valid.</summary>
    public static string SInvalidTime { get { return "Invalid time"; } }
  }
}
