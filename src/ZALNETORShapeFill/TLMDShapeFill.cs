/*
 * Holds the common state of a fill (style, picture, list picture, gradient and tile mode) and
 * answers queries about it for the drawing code. Each query switches on the fill style: which
 * bitmap is current, whether the fill is empty, whether it must be redrawn on resize, and which
 * palette handle applies. The picture and gradient report their own edits through GetChange. The
 * list picture is not hooked, so whoever refills it must raise the change itself, as
 * TLMDAlphaObject does after calling GetBitmapItem. The style and tile mode setters raise Change
 * only when the value differs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORGradient;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using ZALNETOR.Vcl.ZALNETORSysIn;


namespace ZALNETOR.Vcl.ZALNETORShapeFill
{
    public partial class TLMDShapeFill : TLMDObject, IDisposable
    {
      internal TLMDFillStyle FFillStyle;
      internal TBitmap FBitmap;
      /// <summary>
      /// Picture for the sfBitmapList style; unlike FBitmap it gets no OnChange handler.
      /// </summary>
      internal TBitmap FListBitmap;
      internal TLMDGradient FGradient;
      internal TLMDTileMode FTileMode;

        /// <summary>
        /// The bitmap, list bitmap and gradient setters copy into the owned instances rather than
        /// replacing them, keeping the handlers set in the constructor.
        /// </summary>
        internal void SetBitmap(TBitmap aValue) => FBitmap.Assign(aValue);
        internal void SetListBitmap(TBitmap aValue) => FListBitmap.Assign(aValue);
        internal void SetGradient(TLMDGradient aValue) => FGradient.Assign(aValue);
        internal void SetFillStyle(TLMDFillStyle aValue)
        {
            if (aValue != FFillStyle)
            {
                this.FFillStyle = aValue;
                this.Change();
            }
        }

        internal void SetTileMode(TLMDTileMode aValue)
        {
            if (aValue != FTileMode)
            {
                this.FTileMode = aValue;
                this.Change();
            }
        }
        /// <summary>
        /// Returns FBitmap for sfBitmap, FListBitmap for sfBitmapList, and null for every other
        /// style, sfBrushBitmap included.
        /// </summary>
        internal TBitmap GetBitmap()
        {
            TBitmap Result = default(TBitmap);
            Result = null;

            switch (this.FFillStyle)
            {
                case TLMDFillStyle.sfBitmap:
                    Result = this.FBitmap;
                    break;
                case TLMDFillStyle.sfBitmapList:
                    Result = this.FListBitmap;
                    break;
            }

            return Result;
        }
        
        /// <summary>
        /// sfNone always counts as empty, and the picture styles count as empty when their bitmap
        /// is; brush, gradient and brush-bitmap fills never do.
        /// </summary>
        internal bool GetEmpty()
        {
            bool Result = false;
            Result = false;
            switch (FFillStyle)
            {
                case TLMDFillStyle.sfBitmap:
                    Result = FBitmap.Empty;
                    break;
                case TLMDFillStyle.sfBitmapList:
                    Result = FListBitmap.Empty;
                    break;
                case TLMDFillStyle.sfNone:
                    Result = true;
                    break;
            }
            return Result;
        }
        /// <summary>
        /// True when the painted result depends on the target size and must be redrawn on resize.
        /// Brush and tiled pictures repeat the same pattern at any size, so they do not need it; a
        /// gradient spans the whole target, so it does.
        /// </summary>
        internal bool GetMustRedraw()
        {
            bool Result = false;
            // Starts true, so sfNone, sfGradient and sfBrushBitmap, which have no case below, all
            // report true, as do the picture styles in any mode but tmTile.
            Result = true;
            switch (FFillStyle)
            {
                case TLMDFillStyle.sfBrush:
                    Result = false;
                    break;

                case TLMDFillStyle.sfBitmap:
                case TLMDFillStyle.sfBitmapList:
                    if (this.FTileMode == TLMDTileMode.tmTile)
                        Result = false;
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Returns 0 for sfNone and sfBrush. sfBrushBitmap reads FBitmap's palette, since that
        /// style draws its pattern from Bitmap.
        /// </summary>
        [return: Borland.Vcl.Windows.HPALETTE]
        internal uint GetPalette()
        {
            uint Result = 0;

            Result = 0;
            switch (FFillStyle)
            {
                case TLMDFillStyle.sfBitmap:
                case TLMDFillStyle.sfBrushBitmap:
                    Result = FBitmap.Palette;
                    break;
                case TLMDFillStyle.sfBitmapList:
                    Result = FListBitmap.Palette;
                    break;
                case TLMDFillStyle.sfGradient:
                    Result = FGradient.Palette;
                    break;
            }

            return Result;
        }

        /// <summary>
        /// Defaults to a tiled brush fill; TLMDFillObject changes the style to sfNone after this
        /// runs.
        /// </summary>
        public TLMDShapeFill()
        {
            FBitmap = new TBitmap();
            FBitmap.OnChange = GetChange;
            FListBitmap = new TBitmap();
            FGradient = new TLMDGradient();
            FGradient.OnChange = GetChange;
            FFillStyle = TLMDFillStyle.sfBrush;
            FTileMode = TLMDTileMode.tmTile;

        }
        /// <summary>
        /// Handlers are cleared before Free so the owned objects cannot call back during teardown;
        /// FListBitmap never had one.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FBitmap.OnChange = null;
                FBitmap.Free();
                FListBitmap.Free();
                FGradient.OnChange = null;
                FGradient.Free();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Copies the fields directly, without their setters, inside BeginUpdate/EndUpdate(true); a
        /// source that is not a shape fill goes to the base Assign, and assigning an object to
        /// itself does nothing.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (!object.Equals(Source, this))
            {
                if (Source is TLMDShapeFill)
                {
                    BeginUpdate();
                    FBitmap.Assign((Source as TLMDShapeFill).Bitmap);
                    FListBitmap.Assign((Source as TLMDShapeFill).ListBitmap);
                    FGradient.Assign((Source as TLMDShapeFill).Gradient);
                    FFillStyle = (Source as TLMDShapeFill).Style;
                    FTileMode = (Source as TLMDShapeFill).TileMode;
                    EndUpdate(true);
                }
                else
                    base.Assign(Source);
            }
            return;
        }
        /// <summary>
        /// Wraps the style name in braces, for example {Gradient}. A style with no case leaves
        /// Result null, which C# concatenation treats as empty, giving {}.
        /// </summary>
        public override string GetSetStr()
        {
            string Result = null;
            switch (FFillStyle)
            {
                case TLMDFillStyle.sfNone:
                    Result = "Disabled";
                    break;
                case TLMDFillStyle.sfGradient:
                    Result = "Gradient";
                    break;
                case TLMDFillStyle.sfBrush:
                    Result = "Brush";
                    break;
                case TLMDFillStyle.sfBitmap:
                    Result = "Bitmap";
                    break;
                case TLMDFillStyle.sfBitmapList:
                    Result = "BitmapList";
                    break;
                case TLMDFillStyle.sfBrushBitmap:
                    Result = "BitmapBrush";
                    break;
            }
            Result = "{" + Result + "}";
            return Result;
        }

        #region Properties

        [Browsable(false)]
        public bool Empty { get => GetEmpty(); }

        [Browsable(false)]
        public uint Palette
        {
            [return: Borland.Vcl.Windows.HPALETTE]
            get => GetPalette();
        }

        [Browsable(false)]
        public bool SizeDependent { get => GetMustRedraw(); }

        [Browsable(false)]
        public TBitmap ListBitmap
        {
            get => FListBitmap;
            set => SetListBitmap(value);
        }
        [Browsable(false)]
        public TBitmap CurrentBitmap
        {
            get => GetBitmap();
        }
        [Browsable(true)]
        public TBitmap Bitmap
        {
            get => FBitmap;
            set => SetBitmap(value);
        }
        [Browsable(true)]
        [DefaultValue((short)2)]
        public TLMDFillStyle Style
        {
            get => FFillStyle;
            set => SetFillStyle(value);
        }
        [Browsable(true)]
        public TLMDGradient Gradient
        {
            get => FGradient;
            set => SetGradient(value);
        }
        [Browsable(true)]
        [DefaultValue((short)3)]
        public TLMDTileMode TileMode
        {
            get => FTileMode;
            set => SetTileMode(value);
        }
        #endregion
    }
}
