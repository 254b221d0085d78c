/*
 * Declares the glyph styles and the glyph count, a subrange of 0 to 5 with names for 1, 2 and 3.
 */
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORGradient;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORImageList;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;
namespace ZALNETOR.Vcl.ZALNETORGlyph
{
	#region tlmdglyphsets

	public enum GlyphKind : byte { Default };
	#endregion

	#region fields / properties

	public enum TLMDGlyphStyle : byte { gsStandard, gsExplorer };
	/// <summary>
	/// Only the listed counts are named; 4 is reached by a cast.
	/// </summary>
	[TSubrange, TUnsignedSubrange(0, 5, typeof(byte))]
	public enum TLMDNumGlyphs : byte { MinValue = 0, ng1_Width = 1, Two = 2, Three = 3, MaxValue = 5 };

	#endregion
}
