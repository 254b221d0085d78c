/*
 * Declares the date-format choices, short or long system format or custom, and three internal
 * records: a pattern paired with a string, a token marked literal or not with its symbol, and a
 * text segment with its position.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace ZALNETOR.Vcl.ZALNETORDateFormat
{
	#region fields / properties

	public enum TLMDDateFormats : byte { dfShortSystem, dfLongSystem, dfCustom };

	#endregion

	#region complex datatypes

	[StructLayout(LayoutKind.Auto)]
    internal struct DateFormatPair
	{
		public string Pattern;
		public string str;
	}

	[StructLayout(LayoutKind.Auto)]
    internal struct DateFormatToken
	{
		public bool IsLiteral;
		public string Symbol;
	}

	[StructLayout(LayoutKind.Auto)]
    internal struct DateFormatSegment
	{
		public int Position;
		public string text;
	}

	#endregion
}
