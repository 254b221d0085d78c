// Stand-in for Borland.Vcl.Windows: BOOL, the 32-bit truth value the Windows API functions of
// this stand-in return (Delphi's LongBool). The library's code reads it as a Boolean, compares it
// with 0 as an integer and with LongBool(0), so it converts to bool, int and LongBool alike.
using Borland.Delphi.System;

namespace Borland.Vcl.Windows
{
  /// <summary>A Windows BOOL: nonzero is true.</summary>
  public struct BOOL
  {
    readonly int FValue;

    public BOOL(int Value) { FValue = Value; }

    public static implicit operator bool(BOOL B) { return B.FValue != 0; }
    public static implicit operator int(BOOL B) { return B.FValue; }
    public static implicit operator LongBool(BOOL B) { return (LongBool)B.FValue; }
    public static implicit operator BOOL(bool B) { return new BOOL(B ? 1 : 0); }

    public override string ToString() { return FValue != 0 ? "True" : "False"; }
  }
}
