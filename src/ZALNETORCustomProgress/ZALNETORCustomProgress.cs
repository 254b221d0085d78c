/*
 * Lists the progress bar's drawing styles and two callbacks: one lets a handler replace a color
 * through its reference parameter, the other gives an owner-draw painter the canvas and three
 * rectangles.
 */
using System.Drawing;
using Borland.Vcl;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomControl;
namespace ZALNETOR.Vcl.ZALNETORCustomProgress
{
	#region fields / properties

	public enum TLMDProgressStyle : byte { pgBar, pgSmallBar, pgSmallBarColor, pgOwnerDraw, pgXPBar };

	#endregion

	#region events

	public delegate void TLMDProgressColorEvent(object Sender, byte nr, ref Borland.Vcl.Graphics.TColor aColor);
	public delegate void TLMDProgressPaintEvent(object Sender, Borland.Vcl.Graphics.TCanvas aCanvas, Borland.Vcl.Types.TRect dest, Borland.Vcl.Types.TRect notDest, Borland.Vcl.Types.TRect aRect);
	#endregion
}
