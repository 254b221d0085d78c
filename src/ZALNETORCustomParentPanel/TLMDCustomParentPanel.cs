/*
 * A panel that keeps an optional cached background bitmap, FBack, and paints from it. The cache is
 * filled either from an image list entry or, when the panel is transparent and back effects pass,
 * from whatever background lies beneath it. CreateBack builds, resizes or drops the cache. It runs
 * on resize, after loading, and through GetChange when the bevel, back effects or image list
 * change. Painting goes through BackDrawArea, which prefers the grandparent form display's
 * background, then the cache, then the base class. Component state flags keep rebuilds from
 * running while the component is loading, reading or being destroyed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Borland.Vcl;
using Borland.Vcl.Types;
using Borland.Vcl.Classes;
using Borland.Vcl.Windows;
using Borland.Vcl.Controls;
using Borland.Vcl.Menus;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.ImgList;
using Borland.Vcl.Dialogs;
using Borland.Delphi.System;
using static Borland.Vcl.Types.Unit;
using static Borland.Vcl.Windows.Unit;
using static Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.ZALNETORCustomParentPanel
{
    public class TLMDCustomParentPanel : ZALNETORCustomBevelPanel.TLMDCustomBevelPanel
    {
        /// <summary>
        /// When true, BackDrawArea skips selecting and realizing the background palette before it
        /// copies pixels.
        /// </summary>
        internal System.Boolean FQuickDraw;
        /// <summary>
        /// Backing field for FDSupport; it is one of the four conditions checked in
        /// FormDispSupport.
        /// </summary>
        internal System.Boolean FFDSupport;
        /// <summary>
        /// Owned by this panel and freed in Destroy; null whenever there is nothing to cache.
        /// </summary>
        protected internal TBitmap FBack;
        /// <summary>
        /// Set when the cached background was dropped, so the panel must be redrawn in full.
        /// </summary>
        protected internal bool NeedInvalidate;
        private TComponentState ComponentState => TComponentHelper.get_ComponentState(this);
        [MessageMethod(WM_SIZE)]
        public virtual void WMSIZE(ref TWMSize Message)
        {
            // Passing false only rebuilds when the client rect no longer fits the current cache;
            // during loading this is skipped because Loaded forces a rebuild.
            if (((int)ComponentState & (int)TComponentState.csLoading) is 0)
                CreateBack(false);
            base.WMSize(ref Message);
        }
        [MessageMethod(ZALNETOR.Vcl.ZALNETORBase.Unit.CM_LMDBACKCHANGED)]
        public virtual void CMLMDBackChanged(ref TMessage Message)
        {
            // Acts only when form display support is active, so this message is ignored otherwise.
            if (((int)ComponentState & (int)(TComponentState.csLoading | TComponentState.csReading | TComponentState.csDestroying)) is 0 && 
                FormDispSupport())
                BackUpdate();
        }
        internal void SetFDSupport(bool Value)
        {
            if (FFDSupport != Value)
            {
                FFDSupport = Value;
                // At design time or during loading the flag is only stored; Loaded rebuilds the
                // cache later.
                if (((int)ComponentState & (int)TComponentState.csLoading) is 0 && 
                    ((int)ComponentState & (int)TComponentState.csDesigning) is 0)
                    BackUpdate();
            }
        }
        protected internal override bool CheckOptimized()
        {
            // Reports the panel as optimized when a cache or any background bitmap exists, so
            // FillControl can copy pixels instead of filling.
            return (FBack != null || BackBitmapCheck()) ? true : false;
        }
        protected internal virtual void CreateBack(bool aValue)
        {
            var transp = GetTransparent();
            // The cache is dropped when the panel is opaque with no image, or transparent with
            // effects disabled or not passing.
            if ((IMLEmpty() && !transp) || 
                (transp && (!GetBackFX().Enabled() || !BackFXPass)))
            {
                if (FBack != null)
                {
                    // FreeAndNil takes an object by ref, so the field goes through a local and is
                    // read back afterwards.
                    object back = FBack;
                    Borland.Vcl.SysUtils.Unit.FreeAndNil(ref back);
                    FBack = back as TBitmap;
                }
                NeedInvalidate = true;
            }
            else
            {
                if (FBack == null)
                    FBack = new TBitmap();
                // Rebuilds when forced or when the client rect falls outside the cache. For
                // example, a 100x50 cache fails the test after a resize to 120x50 and is rebuilt,
                // but still passes after shrinking to 80x50.
                if (aValue ||
                    !ZALNETORProcs.Unit.ZALNETORRectinRect(ClientRect, Rect(0, 0, FBack.Width, FBack.Height)))
                {
                    FBack.Width = Width;
                    FBack.Height = Height;
                    // Starts at 32 and gains 4096 when palette auto-realizing is off or the colour
                    // depth is at least 9; it is passed only to ClipDraw.
                    ushort flags = 32;
                    if ((ZALNETORClass.Unit.ZALNETORApplication.Options & ZALNETORClass.TLMDApplicationOptions.aoAutoRealizePalette) is 0 || 
                        ZALNETORSysIn.Unit.LMDSIColorDepth() >= 9)
                        flags |= 4096;
                    if (transp && BackFXPass)
                    {
                        // The cache is cleared first, so BackBitmap and BackDrawArea below see
                        // FBack as null. They therefore draw from the form display or the base
                        // class. If no background bitmap exists, FBack stays null.
                        FBack.Free();
                        FBack = null;
                        if (BackBitmap() != null)
                        {
                            TBitmap temp = new TBitmap();
                            try
                            {
                                temp.Width = Width + 1;
                                temp.Height = Height + 1;
                                BackDrawArea(temp.Canvas, ClientRect, Point(0, 0), 0);
                                FBack = new TBitmap();
                                // FBack takes temp's contents through Assign. The finally block
                                // frees temp even if drawing throws.
                                FBack.Assign(temp);
                            }
                            finally
                            {
                                temp.Free();
                            }
                        }
                    }
                    else
                    {
                        var iml = ImageList;
                        // Draws the entry chosen by ListIndex and ImageIndex, clipped to the whole
                        // cache bitmap.
                        iml.ClipDraw(FBack.Canvas, Rect(0, 0, FBack.Width, FBack.Height), 
                                     flags, 0, TColor.clBlack, ListIndex, ImageIndex);
                    }
                }
            }
        }
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
        }
        protected internal override void DoForwardBackFX()
        {
            GetChange(GetBackFX());
        }
        protected internal void DrawBack(TCanvas Canvas, TRect aRect)
        {
        }
        protected internal override void FillControl()
        {
            // Falls back to the base fill when there is no optimized background or when
            // BackDrawArea declines to draw.
            if (!CheckOptimized() ||
                !BackDrawArea(Canvas, ClientRect, Point(0, 0)))
                base.FillControl();
        }
        protected internal bool FormDispSupport()
        {
            // All conditions must hold: the flag is set, the panel is transparent, and the
            // grandparent exists and is a form display.
            return FFDSupport && Transparent && Parent != null && 
                   Parent.Parent != null && Parent.Parent is ZALNETORFormDisplay.TLMDFormDisplay ? true : false;
        }
        protected internal override void GetChange(object Sender)
        {
            if (((int)ComponentState & (int)(TComponentState.csLoading | 
                TComponentState.csReading | TComponentState.csDestroying)) is 0)
            {
                CreateBack(true);
                // After the forced rebuild, bevel changes are also announced to this control
                // before it repaints.
                if (ReferenceEquals(Sender, Bevel))
                    Perform(ZALNETOR.Vcl.ZALNETORBase.Unit.CM_LMDBEVELCHANGED, 0, 0);
                Invalidate();
            }
        }
        protected internal override bool GetEmpty()
        {
            // The panel counts as empty only if the base class is empty and the image list has
            // nothing to show.
            return base.GetEmpty() && IMLEmpty() ? true : false;
        }
        protected internal override void GetIMLChange(object Sender)
        { 
            GetChange(Sender);
            // GetChange has already rebuilt and invalidated; BackUpdate may rebuild again when
            // BackFXPass is set.
            BackUpdate();
        }
        [return: HPALETTE]
        protected internal override uint GetPalette()
        {
            // Zero is returned when the image list is empty.
            uint palette = 0;
            if (!IMLEmpty())
                palette = ImageList.Palette(ListIndex);
            return palette;
        }
        protected internal override void Loaded()
        {
            base.Loaded();
            CreateBack(true);
        }
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // Clears the reference when the image list is removed, so it is not drawn from
            // afterwards, and asks for a full redraw.
            if (ReferenceEquals(AComponent, ImageList) && Operation == TOperation.opRemove)
            {
                NeedInvalidate = true;
                ImageList = null;
            }
        }
        protected internal override void Paint()
        {
            if (((int)ComponentState & (int)TComponentState.csLoading) is 0)
            {
                FillControl();
                // An empty panel draws a dashed frame, and only at design time; otherwise the
                // bevel is painted over the fill.
                if (GetEmpty())
                {
                    if (((int)ComponentState & (int)TComponentState.csDesigning) is not 0)
                        DrawDashedFrame();
                }
                else
                    Bevel.PaintBevel(Canvas, ClientRect, true);
            }
        }
        
        public TLMDCustomParentPanel(Component AOwner) : base(AOwner) { FBack = null; }
        public override void Destroy()
        {
            // Disposed_ makes a second Destroy call do nothing.
            if (!Disposed_)
            {
                if (FBack != null)
                    FBack.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        public override bool BackBitmapCheck()
        {
            // An opaque panel has a background only when its cache exists.
            if (!GetTransparent())
                return FBack != null;
            if (FormDispSupport() &&
                ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapCheck(Parent.Parent))
                return true;
            return base.BackBitmapCheck();
        }
        public override TBitmap BackBitmap()
        {
            // Lookup order is the form display's bitmap, then the cache, then the base class.
            if (FormDispSupport())
            {
                var bkBmp = ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmap(Parent.Parent);
                if (bkBmp != null)
                    return bkBmp;
            }
            if (FBack != null)
                return FBack;
            return base.BackBitmap();
        }
        public override TPoint BackMapPoint(TPoint aValue)
        {
            // The form display background maps points through Parent. The cache is panel-sized, so
            // points pass through unchanged.
            if (FormDispSupport() && 
                ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapCheck(Parent.Parent))
                return ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackMapPoint(Parent, aValue);
            if (FBack != null)
                return aValue;
            return base.BackMapPoint(aValue);
        }
        public override bool BackDrawArea(TCanvas Canvas, TRect dest, TPoint src, ushort flags = 0) //False if do not want to draw
        {
            bool Result = false;
            // Nothing is drawn while loading, so the result stays false.
            if (((int)ComponentState & (int)TComponentState.csLoading) is 0)
                if (FormDispSupport() && 
                    ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapCheck(Parent.Parent) && 
                    (Parent.Parent as ZALNETORFormDisplay.TLMDFormDisplay).BackDrawArea(Canvas, dest, BackMapPoint(src)))
                    Result = true;
                else if (FBack is null)
                    Result = base.BackDrawArea(Canvas, dest, src);
                else
                {
                    TPoint aLocation;
                    TRect aClip;
                    // For a full-client destination, only the canvas clip box is copied from the
                    // same spot. A clip box of (10,5,60,25) copies 50x20 pixels from (10,5).
                    // Otherwise the source starts at the dest origin plus src: dest (0,0,40,30)
                    // with src (5,5) copies 40x30 from (5,5).
                    if (EqualRect(ClientRect, dest))
                    {
                        GetClipBox(Canvas.Handle, out aClip);
                        aLocation = Point(aClip.Left, aClip.Top);
                    }
                    else
                    {
                        aLocation = Point(dest.Left + src.X, dest.Top + src.Y);
                        aClip = dest;
                    }
                    if (!FQuickDraw)
                    {
                        SelectPalette(Canvas.Handle, BackBitmapPalette(), false);
                        RealizePalette(Canvas.Handle);
                    }
                    Canvas.CopyRect(aClip, BackBitmap().Canvas, Bounds(aLocation.X, aLocation.Y, aClip.Right - aClip.Left, aClip.Bottom - aClip.Top));
                    Result = true;
                }
            return Result;
        }
        public override void BackUpdate()
        {
          // The cache is rebuilt only when BackFXPass is set; the base BackUpdate runs in every
          // case.
          if (BackFXPass)
            CreateBack(true);
          base.BackUpdate();
        }
        [Browsable(false)]
        public bool Empty { get { return GetEmpty(); } }
        [Browsable(false)]
        public bool QuickDraw { get => FQuickDraw; set => FQuickDraw = value; }
        [Browsable(false)]
        public bool FDSupport { get => FFDSupport; set => SetFDSupport(value); }
    }
}
