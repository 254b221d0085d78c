/*
 * Declares the memo's helper types: a layout record grouping a rectangle, a top line, a count and
 * a canvas, the margin alignment and scroll-bar choices, and a margin-row paint callback that
 * receives the canvas, rectangle, first character and length.
 */
using System.Runtime.InteropServices;
using System.Drawing;
using Borland.Vcl;
namespace ZALNETOR.Vcl.ZALNETORCustomMemo
{
	#region tlmdmarginrow

	public enum MemoKind : byte { Default };

	[StructLayout(LayoutKind.Auto)]
    internal struct MemoLineLayout
	{
		public Borland.Vcl.Types.TRect aRect;
		public int LineTop;
		public int count;
		public Borland.Vcl.Graphics.TCanvas myCanvas;
	}

	#endregion

	#region fields / properties

	public enum TLMDMarginAlignment : byte { maLeft, maRight };
	public enum TLMDScrollBarKind : byte { skHorizontal, skVertical, skBoth, skAuto, skNone };

	#endregion

	#region events

	public delegate void TLMDOnMarginRowPaint(object Sender, Borland.Vcl.Graphics.TCanvas Canvas, Borland.Vcl.Types.TRect aRect, int firstChar, int length);
	#endregion
}
