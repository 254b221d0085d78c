/*
 * Declares the value types of a masked edit: the kinds of input a mask accepts, a number base
 * limited to 2 through 36, the numeric kinds, and two callbacks, one for out-of-range values and
 * one for per-character rules.
 */
using Borland.Delphi.System;
using Borland.Vcl;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
namespace ZALNETOR.Vcl.ZALNETORCustomMaskEdit
{
	#region fields / properties

	public enum TLMDMaskType : byte { meInteger, meWord, meFloat, meFloatFixed, meFloatNumber, meCurrency, meDate, meTime, meMask, meNone };
	[TSubrange, TUnsignedSubrange(2, 36, typeof(byte))]
	public enum TLMDNumberBase : byte { MinValue = 2, nb10 = 10, MaxValue = 36 };
	public enum TLMDNumberType : byte { ntInteger, ntFloat, ntFloatFixed, ntFloatNumber, ntCurrency };

	#endregion

	#region events

	/// <summary>
	/// Value is passed by reference, so a handler can replace the out-of-range number before it is
	/// used.
	/// </summary>
	public delegate void TLMDOnRangeError(object Sender, double Lower, double Upper, [Extended] ref double Value);
	public delegate void TLMDOnUserRule(object Sender, ref bool Ok, char c, int at);
	#endregion
}
