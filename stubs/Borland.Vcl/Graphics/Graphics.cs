// Stand-in for Borland.Vcl.Graphics: colours, canvas, bitmap, font and pen.
namespace Borland.Vcl.Graphics
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>A colour: 0x00BBGGRR, or a system colour (negative).</summary>
  public enum TColor
  {
    clBlack = 0x000000, clMaroon = 0x000080, clGreen = 0x008000, clOlive = 0x008080,
    clNavy = 0x800000, clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080,
    clSilver = 0xC0C0C0, clRed = 0x0000FF, clLime = 0x00FF00, clYellow = 0x00FFFF,
    clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00, clWhite = 0xFFFFFF,
    clBtnFace = -16777201, clNone = 0x1FFFFFFF, clDefault = 0x20000000
  }

  public class TCanvas { }
  public class TFont { }
  public class TPen { }
  public class TBitmap { }
}
