/*
 * Declares fill options with their flag set, foFillInner 1, foQuickDraw 2 and foGrUseBitmap 4, and
 * an internal record that groups a canvas, a color and a rectangle for a fill.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;
namespace ZALNETOR.Vcl.ZALNETORFillObject
{
	#region complex datatypes

	[StructLayout(LayoutKind.Auto)]
    internal struct FillContext
	{
		public Borland.Vcl.Graphics.TCanvas aCanvas;
		public Borland.Vcl.Graphics.TColor orgC;
		public Borland.Vcl.Types.TRect aRect;
	}

	#endregion

	#region fields / properties

	public enum TLMDFillOption : byte { foFillInner, foQuickDraw, foGrUseBitmap };
	[TSetElementType(typeof(TLMDFillOption)), Flags]
	public enum TLMDFillOptions : byte { foFillInner = 1 << (int)TLMDFillOption.foFillInner, foQuickDraw = 1 << (int)TLMDFillOption.foQuickDraw, foGrUseBitmap = 1 << (int)TLMDFillOption.foGrUseBitmap };

	#endregion
}
