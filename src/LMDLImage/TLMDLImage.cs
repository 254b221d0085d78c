/*
 * Draws one image-list entry, chosen by ListIndex and ImageIndex, inside a bevel on the control's
 * canvas, and publishes the inherited image properties to the designer. Paint does the work. It
 * first skips a pass while the component loads or after CorrectBounds has resized the control. It
 * then paints the bevel to get the inner rectangle. Finally it draws the image either straight
 * onto the canvas or, when SilentMove is on and CheckOptimized agrees, into an off-screen bitmap
 * that is copied over afterwards.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORCustomLImage;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.LMDLImage
{
    #region TLMDLImage
    public class TLMDLImage : TLMDCustomLImage
    {
        /// <summary>
        /// Class reference object whose CreateInstance builds a TLMDLImage for the given owner; its
        /// type handle names the class it stands for.
        /// </summary>
        public class LImageFactory : Borland.Delphi.System.ComponentClass
        {
            public static LImageFactory Instance;

            public LImageFactory()
            {
                FInstanceTypeHandle = typeof(TLMDLImage).TypeHandle;
            }

            /// <summary>
            /// Builds the shared Instance and forces TLMDLImage's static constructor to run, which
            /// in turn runs the unit type's static constructor.
            /// </summary>
            static LImageFactory()
            {
                Instance = new LImageFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDLImage).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDLImage(AOwner);
            }
        }

        protected internal override void Paint()
        {
            // Nothing is drawn while the csLoading bit is set in ComponentState, nor in a pass
            // where CorrectBounds changed the size in autosize style.
            if (((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (1 << ((int)Borland.Vcl.Classes.TComponentState.csLoading))) == 0)
                if (!this.CorrectBounds())
                {
                    if (!Transparent)
                    {
                        // An opaque control fills its background unless the buffered SilentMove
                        // path below will cover the area itself; an empty control is filled
                        // because no image will be drawn over it.
                        if (!SilentMove || !CheckOptimized() || GetEmpty())
                            FillControl();
                    }
                    else if (GetEmpty() && (BevelExt() == 0))
                    {
                        // A transparent control with no image and no bevel width has nothing of
                        // its own to draw, so painting is left to the base class.
                        base.Paint();
                        return;
                    };
                    ushort Ty;
                    Borland.Vcl.Graphics.TBitmap BackBmp;
                    ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageListCached;
                    // PaintBevel draws the bevel and returns the rectangle inside it, which is the
                    // area every later draw call targets.
                    Borland.Vcl.Types.TRect Bnds = base.Bevel.PaintBevel(base.Canvas, this.GetClientRect(), base.Transparent);
                    if (!GetEmpty())
                    {
                        // Ty collects draw flags for ClipDraw: 64 is added when ForceTransparent
                        // is set, then AddStyleFlags adds the bits for the current Style.
                        Ty = 0;
                        if (ForceTransparent)
                            Ty += 64;
                        AddStyleFlags(ref Ty);
                        ImageListCached = ImageList;
                        // An exception thrown while drawing the image is caught and dropped, so
                        // Paint returns with whatever was drawn before it.
                        try
                        {
                            if (SilentMove && CheckOptimized())
                            {
                                BackBmp = new Borland.Vcl.Graphics.TBitmap();
                                try
                                {
                                    // The buffer matches the inner rectangle: a bevel rectangle of
                                    // (2,2,50,34) gives a 48 by 32 bitmap. BackDrawArea fills it,
                                    // given the origin (2,2), before the image is drawn over it
                                    // and the whole bitmap is copied with one Draw.
                                    BackBmp.Width = Bnds.Right - Bnds.Left;
                                    BackBmp.Height = Bnds.Bottom - Bnds.Top;
                                    BackDrawArea(BackBmp.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, BackBmp.Width, BackBmp.Height),
                                            Borland.Vcl.Types.Unit.Point(Bnds.Left, Bnds.Top), 0);
                                    ImageListCached.ClipDraw(BackBmp.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, BackBmp.Width, BackBmp.Height),
                                            Ty, 0, ImageListCached.TransparentColor(ListIndex, ImageIndex), ListIndex, ImageIndex);
                                    // Unless QuickDraw is on, the bitmap's palette is selected and
                                    // realized on the target canvas before the copy.
                                    if (!QuickDraw)
                                    {
                                        Borland.Vcl.Windows.Unit.SelectPalette(base.Canvas.Handle, BackBmp.Palette, true);
                                        Borland.Vcl.Windows.Unit.RealizePalette(base.Canvas.Handle);
                                    };
                                    base.Canvas.Draw(Bnds.Left, Bnds.Top, BackBmp);
                                }
                                finally
                                {
                                    BackBmp.Free();
                                };
                            }
                            else
                            {
                                if (!QuickDraw)
                                {
                                    Borland.Vcl.Windows.Unit.SelectPalette(base.Canvas.Handle, ImageListCached.Palette(ListIndex), true);
                                    Borland.Vcl.Windows.Unit.RealizePalette(base.Canvas.Handle);
                                };
                                // Direct path: MakeLong packs Left into the low word and Top into
                                // the high word, so Left 10 and Top 20 give 0x0014000A; a negative
                                // Left such as -5 becomes 65531 after the ushort cast.
                                ImageListCached.ClipDraw(base.Canvas, Bnds, Ty,
                                        Borland.Vcl.Windows.Unit.MakeLong((ushort)Left, (ushort)Top),
                                        ImageListCached.TransparentColor(ListIndex, ImageIndex), ListIndex, ImageIndex);
                            };
                        }
                        catch (System.Exception) { }
                    }
                }
        }
        /// <summary>
        /// These redeclarations show ForceTransparent, ImageIndex, ListIndex, SilentMove and
        /// Transparent in the designer again, after the base class hides them; values pass straight
        /// through.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        public new bool ForceTransparent
        {
            get => base.ForceTransparent;
            set => base.ForceTransparent = ((bool)value);
        }
        public new ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList get_ImageList()
        {
            return ((ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList)base.ImageList);
        }
        public new void set_ImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
        {
            base.ImageList = ((ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList)aValue);
        }
        public new bool stored_ImageList()
        {
            return base.stored_ImageList();
        }
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public new int ImageIndex
        {
            get => base.ImageIndex;
            set => base.ImageIndex = value;
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public new int ListIndex
        {
            get => base.ListIndex;
            set => base.ListIndex = value;
        }
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public new bool SilentMove
        {
            get => base.SilentMove;
            set => base.SilentMove = ((bool)value);
        }
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public new ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle Style
        {
            get => base.Style;
            set => base.Style = ((ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle)value);
        }
        [System.ComponentModel.DefaultValueAttribute((short)(-1))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public new bool Transparent
        {
            get => base.Transparent;
            set => base.Transparent = value;
        }
        /// <summary>
        /// Forces the unit type's static constructor to run before TLMDLImage is used.
        /// </summary>
        static TLMDLImage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLImage.Unit).TypeHandle);
        }
        public TLMDLImage(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
    #endregion
}
