// Stand-in for Borland.Vcl.Controls.TBorderWidth, the framework's 0..MaxInt subrange type of
// TWinControl.BorderWidth: a number that converts from and to int.
namespace Borland.Vcl.Controls
{
  public struct TBorderWidth
  {
    readonly int FValue;
    TBorderWidth(int value) { FValue = value; }
    public static explicit operator TBorderWidth(int value) { return new TBorderWidth(value); }
    public static implicit operator int(TBorderWidth value) { return value.FValue; }
  }
}
