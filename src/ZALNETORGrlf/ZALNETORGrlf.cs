/*
 * Declares internal records for drawing a transformed label caption: one for a single draw with
 * canvas, caption and index, and two larger ones for layout and rendering that share the caption,
 * factor, minimum size, toggle, perspective depth, fonts, transform settings, a Windows LOGFONT
 * and a text size.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
namespace ZALNETOR.Vcl.ZALNETORGrlf
{
	#region complex datatypes

	[StructLayout(LayoutKind.Auto)]
    internal struct GrlfDrawInfo
	{
		public Borland.Vcl.Graphics.TCanvas Canvas;
		public string DCaption;
		public int Index;
	}

	[StructLayout(LayoutKind.Auto)]
    internal struct GrlfLayoutState
	{
		public int SecondHeight;
		public int ThirdHeight;
		public float Margin;
		public string DCaption;
		public int FFactor;
		public int minsize;
		public TLMDToggle FToggle;
		public int FPerspectiveDepth;
		public Borland.Vcl.Graphics.TFont FFont;
		public ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FFontFX;
		public TLMDTransLabelAttr FTransAttr;
		public TLMDTransLabelTypes FTransform;
		public Borland.Vcl.Graphics.TCanvas Canvas;
		/// <summary>
		/// LogRec is the Windows LOGFONT record that describes a font to GDI.
		/// </summary>
		public Borland.Vcl.Windows.tagLOGFONT LogRec;
		public Borland.Vcl.Types.TSize ts;
	}

	/// <summary>
	/// Holds the same state as GrlfLayoutState, except that a buffer string takes the place of the
	/// second and third heights.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
    internal struct GrlfRenderState
	{
		public Borland.Vcl.Graphics.TCanvas Canvas;
		public string buffer;
		public string DCaption;
		public int FFactor;
		public int MinSize;
		public TLMDToggle FToggle;
		public int FPerspectiveDepth;
		public Borland.Vcl.Graphics.TFont FFont;
		public ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FFontFX;
		public TLMDTransLabelAttr FTransAttr;
		public TLMDTransLabelTypes FTransform;
		public float Margin;
		public Borland.Vcl.Windows.tagLOGFONT LogRec;
		public Borland.Vcl.Types.TSize ts;
	}

	#endregion

	#region fields / properties

	/// <summary>
	/// Perspectives: frog, bird and top.
	/// </summary>
	public enum TLMDPerspective : byte { tpFrog, tpBird, tpTop };

	#endregion
}
