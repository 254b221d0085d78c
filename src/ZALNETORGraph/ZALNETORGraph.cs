/*
 * Collects the shared drawing vocabulary of the controls: alignments, angles, bevel and border
 * styles and widths, color counts, arrow sizes, directions, text and fill styles, frame sides,
 * gradients, shadows, orientations, tile and transparency modes. Subrange enums carry TSubrange
 * and TUnsignedSubrange to mark their allowed range and name only a few values inside it. Flag-set
 * enums give the element of ordinal n the value 1 << n. Several enums add alias names that share
 * an ordinal with an earlier member, so both names compare equal.
 */
using System;
using System.Drawing.Imaging;
using ZALNETOR.Vcl.ZALNETORConst;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Jpeg;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
namespace ZALNETOR.Vcl.ZALNETORGraph
{
    #region fields / properties

    /// <summary>
    /// The first ten members have ordinals 0 to 9, agNoAlignment being 9; the rest are aliases, so
    /// Left, tlLeftTop, daLeftTop and lmaTopLeft all equal agTopLeft (0) and lmaBottomLeft equals
    /// agBottomLeft (6).
    /// </summary>
    public enum TLMDAlignment : byte { agTopLeft, agTopCenter, agTopRight, agCenterLeft, agCenter, agCenterRight, agBottomLeft, agBottomCenter, agBottomRight, agNoAlignment, agTL = agTopLeft, agTC = agTopCenter, agTR = agTopRight, Left = agTopLeft, Center = agCenter, tlLeftTop = agTopLeft, tlLeftCenter = agCenterLeft, daLeftTop = agTopLeft, lmaTopLeft = agTopLeft, lmaCenterLeft = agCenterLeft, lmaBottomLeft = agBottomLeft };
    /// <summary>
    /// 360 exceeds a byte, so the angle is a ushort; only 0, 90 and 360 are named, and other angles
    /// such as 45 are cast.
    /// </summary>
    [TSubrange, TUnsignedSubrange(0, 360, typeof(ushort))]
    public enum TLMDAngle : ushort { MinValue = 0, ag90 = 90, MaxValue = 360 };
    public enum TLMDBevelMode : byte { bmCustom, bmStandard, bmEdge, bmWindows };
    public enum TLMDBevelStyle : byte { bvNone, bvLowered, bvRaised, bvFrameLowered, bvFrameRaised, bvNormal, bvShadow };
    /// <summary>
    /// Bevel widths run from 0 to 50, with bw1 naming width 1.
    /// </summary>
    [TSubrange, TUnsignedSubrange(0, 50, typeof(byte))]
    public enum TLMDBevelWidth : byte { MinValue = 0, bw1 = 1, MaxValue = 50 };
    /// <summary>
    /// Border width is limited to 0 to 50, like the bevel width; bw0 is no border.
    /// </summary>
    [TSubrange, TUnsignedSubrange(0, 50, typeof(byte))]
    public enum TLMDBorderWidth : byte { MinValue = 0, bw0 = 0, MaxValue = 50 };
    public enum TLMDBitmapStyle : byte { sbNone, sbAutosize, sbCenter, sbStretch, sbTile, sbKeepAspRatio, sbKeepWidth, sbKeepHeight };
    public enum TLMDBorderStyle : byte { lsNone, lsSingle, lsLowered, lsRaised, lsRaisedspb, lsLoweredspb, lsRaisedExt, lsLoweredExt, lsFrameInset, lsFrameOffset, lsWindowBorder, lsSingleRaised, lsSingleLowered, lsDoubleRaised, lsDoubleLowered };
    /// <summary>
    /// Counts run from 2 to 236, with cc64 naming 64.
    /// </summary>
    [TSubrange, TUnsignedSubrange(2, 236, typeof(byte))]
    public enum TLMDColorCount : byte { MinValue = 2, cc64 = 64, MaxValue = 236 };
    /// <summary>
    /// ddsNormal is an alias of asMiddle, both 5; dasSmall is 3.
    /// </summary>
    [TSubrange, TUnsignedSubrange(2, 10, typeof(byte))]
    public enum TLMDDDArrowSize : byte { MinValue = 2, dasSmall = 3, asMiddle = 5, MaxValue = 10, ddsNormal = asMiddle };
    public enum TLMDDirection : byte { tdRight, tdDown, tdLeft, tdUp };
    public enum TLMDDisabledStyle : byte { dsAuto, dsStandard, ds3d, dsNone };
    /// <summary>
    /// Thirteen styles; dtRectClip has ordinal 11 and dtIIF 12.
    /// </summary>
    public enum TLMDDrawTextStyle : byte { dtDisabled, dtEnabled, dt3DDisabled, dtClip, dtAccelChar, dtAutoSize, dtRectText, dtRectGlyph, dtRectGlyphText, dtCalculate, dtGhostGlyph, dtRectClip, dtIIF };
    /// <summary>
    /// A ushort because the highest bit, dtRectClip at ordinal 11, is 1 &lt;&lt; 11 = 2048;
    /// dtNormal and defaultStyle are 0, the empty set, and ignoreForeColor is the same bit as
    /// dtDisabled, 1.
    /// </summary>
    [TSetElementType(typeof(TLMDDrawTextStyle)), Flags]
    public enum TLMDDrawTextStyles : ushort { dtNormal = 0, dtDisabled = 1 << (int)TLMDDrawTextStyle.dtDisabled, dtEnabled = 1 << (int)TLMDDrawTextStyle.dtEnabled, dt3DDisabled = 1 << (int)TLMDDrawTextStyle.dt3DDisabled, dtClip = 1 << (int)TLMDDrawTextStyle.dtClip, dtAccelChar = 1 << (int)TLMDDrawTextStyle.dtAccelChar, dtAutoSize = 1 << (int)TLMDDrawTextStyle.dtAutoSize, dtRectText = 1 << (int)TLMDDrawTextStyle.dtRectText, dtRectGlyph = 1 << (int)TLMDDrawTextStyle.dtRectGlyph, dtRectGlyphText = 1 << (int)TLMDDrawTextStyle.dtRectGlyphText, dtCalculate = 1 << (int)TLMDDrawTextStyle.dtCalculate, dtGhostGlyph = 1 << (int)TLMDDrawTextStyle.dtGhostGlyph, dtRectClip = 1 << (int)TLMDDrawTextStyle.dtRectClip, defaultStyle = dtNormal, ignoreForeColor = dtDisabled };
    public enum TLMDEdgeStyle : byte { etRaisedInner, etRaisedOuter, etSunkenInner, etSunkenOuter, etBump, etEtched, etRaised, etSunken };
    /// <summary>
    /// fsSolid is an alias of sfBrush, ordinal 2.
    /// </summary>
    public enum TLMDFillStyle : byte { sfNone, sfBrushBitmap, sfBrush, sfBitmap, sfBitmapList, sfGradient, sfCheckered, sfHorDock, sfSimpleShadowed, fsSolid = sfBrush };
    public enum TLMDFrameSide : byte { fsBottom, fsLeft, fsRight, fsTop };
    /// <summary>
    /// The four sides take bits 0 to 3, so all sides together are 15.
    /// </summary>
    [TSetElementType(typeof(TLMDFrameSide)), Flags]
    public enum TLMDFrameSides : byte { fsBottom = 1 << (int)TLMDFrameSide.fsBottom, fsLeft = 1 << (int)TLMDFrameSide.fsLeft, fsRight = 1 << (int)TLMDFrameSide.fsRight, fsTop = 1 << (int)TLMDFrameSide.fsTop };
    public enum TLMDGlyphTextFocusStyle : byte { fcControl, fcText, fcGlyph, fcGlyphText, fcNone, fcFace };
    public enum TLMDGradientStyle : byte { gstHorizontal, gstVertical, gstSquare, gstElliptic, gstTopLeft, gstTopRight, gstBottomLeft, gstBottomRight, gstTopLeftDiagonal, gstTopRightDiagonal };
    public enum TLMDLightColor : byte { lcNone, lcBlue, lcRed, lcGreen, lcYellow, lcMarine, lcPurple };
    public enum TLMDMeterDirection : byte { mdHorizontal, mdVertical, mdHorizontalReverse, mdVerticalReverse };
    /// <summary>
    /// mtNone and toNone are aliases of toNoText, 0.
    /// </summary>
    public enum TLMDMeterTextOptions : byte { toNoText, toCaption, toPercent, mtNone = toNoText, toNone = toNoText };
    public enum TLMDOrientation : byte { toHorizontal, toVertical };
    /// <summary>
    /// Percentages run from 0 to 100; no value inside is named.
    /// </summary>
    [TSubrange, TUnsignedSubrange(0, 100, typeof(byte))]
    public enum TLMDPercent : byte { MinValue = 0, MaxValue = 100 };
    public enum TLMDSavePixelFormat : byte { spfDefault, spfMono, spf4bit, spf8bit, spf16bit };
    /// <summary>
    /// Shadow depths run from 0 to 40.
    /// </summary>
    [TSubrange, TUnsignedSubrange(0, 40, typeof(byte))]
    public enum TLMDShadowDepth : byte { MinValue = 0, MaxValue = 40 };
    /// <summary>
    /// ssNone and hssNo are aliases of hssNone, 0.
    /// </summary>
    public enum TLMDShadowStyle : byte { hssNone, hssSolid, hssTracing, ssNone = hssNone, hssNo = hssNone };
    /// <summary>
    /// glTop equals taTop (4) and glBottom equals taBottomLeft (7).
    /// </summary>
    public enum TLMDTextArrange : byte { taLeft, taLeftTop, taRight, taRightTop, taTop, taTopLeft, taBottom, taBottomLeft, glTop = taTop, glBottom = taBottomLeft };
    public enum TLMDThreeDOrientation : byte { toBottomLeft, toBottomRight, toTopLeft, toTopRight };
    public enum TLMDThreeDStyle : byte { tdNone, tdSunken, tdRaised, tdSunkenShadow, tdRaisedShadow, tdPColorSunken, tdPColorRaised, tdShadow, tdOutline, tdExtrude, tdExtrudeEnh, tdOutlineRaised, tdOutlineLowered };
    public enum TLMDTileMode : byte { tmNone, tmCenter, tmStretch, tmTile };
    public enum TLMDTransparentMode : byte { tpNone, tpRestoreBack, tpTransparentColor, tpRBTranspColor };
    #endregion
}
