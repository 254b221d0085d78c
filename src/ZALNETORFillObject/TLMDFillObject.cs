/*
 * Extends the base shape fill with a brush, an alignment and offset for unscaled pictures, and
 * option flags, and paints the result onto a canvas. FillCanvas switches on Style. Brush styles
 * fill the rectangle, the picture styles draw Bitmap or the list bitmap according to the tile
 * mode, and the gradient style hands off to ZALNETORGradientPaintExt. FillInner paints the
 * background in orgC first when foFillInner is set, and ClipFill wraps FillCanvas in a rectangular
 * clip region. The alignment and offset setters raise Change only in the untiled picture case that
 * reads them. Assign copies everything inside a BeginUpdate/EndUpdate pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORShapeFill;
using Borland.Vcl;
using Borland.Vcl.Graphics;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORGradient;
using Borland.Vcl.Windows;
using Borland.Delphi;

namespace ZALNETOR.Vcl.ZALNETORFillObject
{
    public partial class TLMDFillObject : TLMDShapeFill
    {
      internal TLMDAlignment FAlignment;
      internal TBrush FBrush;
      internal int FOffsetX;
      internal int FOffsetY;
      internal TLMDFillOptions FOptions;

        /// <summary>
        /// Alignment is read only by the tmNone branch of the picture styles in FillCanvas. So
        /// Change is raised only when Style lies from sfBitmap up to but not including
        /// sfBrushBitmap and TileMode is tmNone; otherwise the new value is just stored.
        /// </summary>
        internal void SetAlignment(TLMDAlignment aValue)
        {
            if (FAlignment != aValue)
            {
                FAlignment = aValue;
                if (this.Style >= TLMDFillStyle.sfBitmap && this.Style < TLMDFillStyle.sfBrushBitmap && this.TileMode == TLMDTileMode.tmNone)
                    this.Change();
            }
        }
        /// <summary>
        /// Copies into the owned brush; its OnChange, hooked in the constructor, reports the
        /// change.
        /// </summary>
        internal void SetBrush(TBrush aValue) => FBrush.Assign(aValue);

        /// <summary>
        /// Index 0 sets OffsetX and index 1 OffsetY, returning early when the value is unchanged.
        /// Change is raised only in the untiled picture case, where FillCanvas shifts the drawn
        /// picture by these offsets.
        /// </summary>
        internal void SetInteger(int Index, int aValue)
        {
            switch (Index)
            {
                case 0:
                    if (aValue == FOffsetX) return;
                    this.FOffsetX = aValue;
                    break;

                case 1:
                    if (aValue == FOffsetY) return;
                    this.FOffsetY = aValue;
                    break;
            }

            if (this.Style >= TLMDFillStyle.sfBitmap && this.Style < TLMDFillStyle.sfBrushBitmap && this.TileMode == TLMDTileMode.tmNone)
                this.Change();
        }
        internal void SetOptions(TLMDFillOptions aValue)
        {
            if (aValue != FOptions)
            {
                FOptions = aValue;
                this.Change();
            }
        }
        /// <summary>
        /// sfNone is always transparent. A brush fill is transparent when the brush is not solid
        /// and foFillInner is off. A picture fill in a tile mode ordered before tmStretch is
        /// transparent when foFillInner is off, since FillInner would otherwise paint the
        /// background. Other styles report false.
        /// </summary>
        internal bool GetTransparent()
        {
            bool Result = false;
            Result = false;
            switch (FFillStyle)
            {
                case TLMDFillStyle.sfNone:
                    Result = true;
                    break;

                case TLMDFillStyle.sfBrush:
                    Result = FBrush.Style != TBrushStyle.bsSolid && (FOptions & TLMDFillOptions.foFillInner) == 0;
                    break;

                case TLMDFillStyle.sfBitmap:
                case TLMDFillStyle.sfBitmapList:
                    if (this.TileMode < TLMDTileMode.tmStretch)
                        Result = (FOptions & TLMDFillOptions.foFillInner) == 0;
                    break;
            }

            return Result;
        }
        /// <summary>
        /// Starts with foFillInner and foGrUseBitmap set and, inside an update bracket, changes the
        /// base default style sfBrush to sfNone; the brush's OnChange is hooked only after these
        /// defaults are in place.
        /// </summary>
        public TLMDFillObject() : base()
        {
            FBrush = new TBrush();
            FOptions = TLMDFillOptions.foFillInner | TLMDFillOptions.foGrUseBitmap;
            this.BeginUpdate();
            Style = TLMDFillStyle.sfNone;
            FAlignment = TLMDAlignment.agTopLeft;
            this.EndUpdate(false);
            FBrush.OnChange = GetChange;
        }
        /// <summary>
        /// Disposed_ is set only after base.Dispose, which checks the same flag; setting it first
        /// would make the base skip freeing the bitmaps and gradient.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FBrush.OnChange = null;
                FBrush.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }


        /// <summary>
        /// Copies the base state (bitmaps, gradient, style, tile mode) here as well instead of
        /// calling base.Assign. Style and TileMode go through their setters, so any Change they
        /// raise falls inside the update bracket that EndUpdate(true) closes.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (!object.Equals(Source, this))
            {
                if (Source is TLMDFillObject)
                {
                    TLMDFillObject Src = Source as TLMDFillObject;
                    BeginUpdate();
                    FBrush.Assign(Src.Brush);
                    FOptions = Src.Options;
                    FAlignment = Src.Alignment;
                    FOffsetX = Src.OffsetX;
                    FOffsetY = Src.OffsetY;
                    this.Bitmap.Assign(Src.Bitmap);
                    FListBitmap.Assign(Src.ListBitmap);
                    this.Gradient.Assign(Src.Gradient);
                    this.Style = Src.Style;
                    this.TileMode = Src.TileMode;
                    this.EndUpdate(true);
                }
                else
                    base.Assign(Source);
            }
            return;
        }
        /// <summary>
        /// Fills aRect through a clip region. A pos of 0 clips to aRect itself; otherwise the low
        /// word of pos shifts the region right and the high word shifts it down, while the fill
        /// still uses aRect. For example, pos = 196613 (3 × 65536 + 5) on aRect (0,0,20,20) clips
        /// to (5,3,25,23).
        /// </summary>
        public bool ClipFill(TCanvas aCanvas, TRect aRect, TColor orgC, int pos)
        {
            uint Rgn = 0;
            bool Result = false;
            // A gradient drawn through a bitmap skips the clip region and fills aRect directly.
            if (Style == TLMDFillStyle.sfGradient && ((FOptions & TLMDFillOptions.foGrUseBitmap) != 0))
                FillCanvas(aCanvas, aRect, orgC);
            else
            {

                if (pos == 0)
                    Rgn = Borland.Vcl.Windows.Unit.CreateRectRgnIndirect(ref aRect);
                else
                    Rgn = Borland.Vcl.Windows.Unit.CreateRectRgn((ushort)pos + aRect.Left,
                        Borland.Vcl.Windows.Unit.HiWord((uint)pos) + aRect.Top, (ushort)pos + aRect.Right,
                        Borland.Vcl.Windows.Unit.HiWord((uint)pos) + aRect.Bottom);

                try
                {
                    Borland.Vcl.Windows.Unit.SelectClipRgn(aCanvas.Handle, Rgn);
                    Result = FillCanvas(aCanvas, aRect, orgC);
                }
                finally
                {
                    // SelectClipRgn keeps its own copy of the region, so the handle can be deleted
                    // here. The second call then removes clipping from the canvas altogether,
                    // including any clip it had before.
                    Borland.Vcl.Windows.Unit.DeleteObject(Rgn);
                    Borland.Vcl.Windows.Unit.SelectClipRgn(aCanvas.Handle, 0);
                }
            }

            return Result;

        }
        /// <summary>
        /// Returns true when the chosen style drew. It returns false for sfNone or any unlisted
        /// style, and for a picture style whose bitmap is empty.
        /// </summary>
        public bool FillCanvas(TCanvas aCanvas, TRect aRect, TColor orgC)
        { 
            var context = new FillContext();
            context.orgC = orgC;
            context.aRect = aRect;
            context.aCanvas = aCanvas;

            bool Result = true;
            TBitmap TmpBitmap1 = null;
            TmpBitmap1 = null;
            TLMDGradient g = null;
            ushort ds = 0;
            TRect rc = default(TRect);
            switch (Style)
            {
                case TLMDFillStyle.sfBrush:
                    // Puts this object's brush on the canvas. For non-solid brushes the background
                    // colour is set to orgC, so a hatch drawn in opaque mode shows orgC between
                    // its lines.
                    context.aCanvas.Brush = Brush;
                    context.aCanvas.Pen.Color = context.orgC;
                    if (context.aCanvas.Brush.Style != TBrushStyle.bsSolid) Borland.Vcl.Windows.Unit.SetBkColor(context.aCanvas.Handle, (uint)Borland.Vcl.Graphics.Unit.ColorToRGB(context.orgC));
                    context.aCanvas.FillRect(context.aRect);
                    break;

                case TLMDFillStyle.sfBrushBitmap:
                    try
                    {
                        if (!Bitmap.Empty)
                        {
                            // On Windows NT the whole Bitmap becomes the pattern brush; elsewhere
                            // only its top-left 8×8 pixels are copied into a temporary pattern. An
                            // empty Bitmap fills with whatever brush the canvas already has.
                            if (ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIWindowsNT)
                                context.aCanvas.Brush.Bitmap = Bitmap;
                            else
                            {
                                TmpBitmap1 = new TBitmap();
                                TmpBitmap1.Width = 8;
                                TmpBitmap1.Height = 8;
                                TmpBitmap1.Canvas.CopyRect(Borland.Vcl.Types.Unit.Rect(0, 0, 8, 8), Bitmap.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, 8, 8));
                                context.aCanvas.Brush.Bitmap = TmpBitmap1;
                            }
                        }
                        context.aCanvas.FillRect(context.aRect);
                    }
                    finally
                    {
                        // The temporary copy is freed and the canvas brush's bitmap cleared, so
                        // the pattern does not stay on the canvas after this call or refer to the
                        // freed copy.
                        TmpBitmap1?.Free();
                        context.aCanvas.Brush.Bitmap = null;
                    }
                    break;

                case TLMDFillStyle.sfBitmap:
                case TLMDFillStyle.sfBitmapList:
                    if (Style == TLMDFillStyle.sfBitmap)
                        TmpBitmap1 = Bitmap;
                    else
                        TmpBitmap1 = FListBitmap;

                    // An empty picture leaves only the inner background (when foFillInner is set)
                    // and reports false.
                    if (TmpBitmap1.Empty) { FillInner(ref context, this); Result = false; break; }

                    ds = 0;
                    // The flag word passed to ZALNETORBmpDraw starts with 4096 unless foQuickDraw
                    // is set. Each tile mode below ORs in its own bit, and tmNone passes the word
                    // unchanged.
                    if ((FOptions & TLMDFillOptions.foQuickDraw) == 0) ds = 4096;

                    switch (TileMode)
                    {
                        case TLMDTileMode.tmStretch:
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(context.aCanvas, context.aRect, TmpBitmap1, (ushort)(ds | 16), 0);
                            break;

                        case TLMDTileMode.tmTile:
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(context.aCanvas, context.aRect, TmpBitmap1, (ushort)(ds | 32), 0);
                            break;

                        case TLMDTileMode.tmNone:
                            // Paints the background first, then places a rectangle of the
                            // picture's size within aRect by FAlignment and shifts it by the
                            // offsets. For example, OffsetX 5 and OffsetY 2 move the aligned
                            // rectangle 5 pixels right and 2 down.
                            FillInner(ref context, this);
                            rc = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORAlignRect(FAlignment, Borland.Vcl.Types.Unit.Rect(0, 0, TmpBitmap1.Width, TmpBitmap1.Height), context.aRect);
                            Borland.Vcl.Types.Unit.OffsetRect(ref rc, FOffsetX, FOffsetY);
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(context.aCanvas, rc, TmpBitmap1, ds, 0);
                            break;

                        case TLMDTileMode.tmCenter:
                            FillInner(ref context, this);
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(context.aCanvas, context.aRect, TmpBitmap1, (ushort)(ds | 8), 0);
                            break;
                    }

                    break;

                case TLMDFillStyle.sfGradient:
                    g = Gradient;
                    ds = 0;
                    // Unlike the picture styles, 4096 here depends on the gradient's
                    // PaletteRealize, not on foQuickDraw.
                    if ((FOptions & TLMDFillOptions.foGrUseBitmap) != 0) ds = 4;
                    if (g.PaletteRealize) ds = (ushort)(ds | 4096);
                    ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORGradientPaintExt(context.aCanvas, context.aRect, g.Style, g.ColorList, g.Palette, ds, 0);
                    break;

                default:
                    {
                        Result = false;
                        break;
                    }
            }

            return Result;
        }

        /// <summary>
        /// Static helper taking the shared FillContext by reference. When foFillInner is set it
        /// fills the whole aRect with solid orgC and leaves the canvas brush set to that solid
        /// colour.
        /// </summary>
        private static void FillInner(ref FillContext context, TLMDFillObject self)
        {
            if ((self.FOptions & TLMDFillOptions.foFillInner) != 0)
            {
                context.aCanvas.Brush.Style = TBrushStyle.bsSolid;
                context.aCanvas.Brush.Color = context.orgC;
                context.aCanvas.FillRect(context.aRect);
            }
        }



        #region Properties
        /// <summary>
        /// Recomputed on each read from the style, brush and options by GetTransparent.
        /// </summary>
        [Browsable(false)]
        public bool Transparent { get => GetTransparent(); }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDAlignment Alignment
        {
            get => FAlignment;
            set => SetAlignment(value);
        }
        [Browsable(true)]
        public TBrush Brush
        {
            get => FBrush;
            set => SetBrush(value);
        }
        [Browsable(true)]
        [DefaultValue(0)]
        public int OffsetX
        {
            get => FOffsetX;
            set => SetInteger(0, value);
        }
        [Browsable(true)]
        [DefaultValue(0)]
        public int OffsetY
        {
            get => FOffsetY;
            set => SetInteger(1, value);
        }
        [Browsable(true)]
        [DefaultValue((short)5)]
        public TLMDFillOptions Options
        {
            get => FOptions;
            set => SetOptions(value);
        }
        /// <summary>
        /// Redeclared only to carry its own DefaultValue; reads and writes go to the base Style, so
        /// SetFillStyle still raises the change.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TLMDFillStyle Style { get => base.Style; set => base.Style = value; }


        #endregion
    }


}
