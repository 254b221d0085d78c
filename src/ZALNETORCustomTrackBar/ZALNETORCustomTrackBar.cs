/*
 * Declares track-bar support types: an internal record carrying a bitmap, two rectangles and a
 * theme part and state id for themed drawing, the thumb, tick-mark, tick and focus styles, and a
 * callback that draws one tick at a given value and point.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using ZALNETOR.Vcl.ZALNETORCustomControl;
namespace ZALNETOR.Vcl.ZALNETORCustomTrackBar
{
	#region complex datatypes

	[StructLayout(LayoutKind.Auto)]
    internal struct TrackBarThemeDrawInfo
	{
		public Borland.Vcl.Graphics.TBitmap ThemeBitmap;
		public Borland.Vcl.Types.TRect bRect;
		public int partId;
		public int stateId;
		public Borland.Vcl.Types.TRect aRect;
	}

	#endregion

	#region fields / properties

	public enum TLMDThumbStyle : byte { tsStandard, tsCustom };
	public enum TLMDTickMarks : byte { tmBoth, tmBottomRight, tmTopLeft };
	public enum TLMDTickStyle : byte { tsAuto, tsOwnerDraw, tsNone };
	public enum TLMDTrackBarFocusStyle : byte { tbFocus, tbInvisibleFocus, tbNoFocus };

	#endregion

	#region events

	public delegate void TLMDDrawTickEvent(object Sender, Borland.Vcl.Graphics.TCanvas aCanvas, int aValue, Borland.Vcl.Types.TPoint pos);
	#endregion
}
