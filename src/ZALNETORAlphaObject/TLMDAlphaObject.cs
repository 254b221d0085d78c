/*
 * Blends a fill over a bitmap at a set strength. The fill can come from its own settings or from
 * an image list entry. Setting ImageList, ListIndex or ImageIndex runs GetIMLChange, which passes
 * the fill object's ListBitmap to the list's GetBitmapItem for the selected entry, or sets
 * ListBitmap to null when the entry is not valid, and then raises a change. The image list
 * notifies through FChangeLink and the fill object through its OnChange, so edits on either side
 * reach GetChange, which always forwards a null sender to the base. AlphaBlend paints the fill
 * into a temporary bitmap the size of the target and blends it into the target. ControlBlend
 * applies that to a region cut from a background bitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORBmp;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORCont;

namespace ZALNETOR.Vcl.ZALNETORAlphaObject
{
    public partial class TLMDAlphaObject : TLMDObject, IDisposable
    {
      internal TLMDCustomImageList FImageList;
      internal int FListIndex;
      internal int FImageIndex;
      /// <summary>
      /// Registered with the current image list so that list notifications run GetIMLChange;
      /// SetImageList moves it from one list to the next.
      /// </summary>
      internal TLMDChangeLink FChangeLink;
      internal TLMDFillObject FFillObject;
      /// <summary>
      /// Blend strength; the constructor sets 0.6, and HasNonDefaultStrength treats any value that
      /// rounds to 0.600000 as that default.
      /// </summary>
      internal float FStrength;
      internal bool FTransparent;

        /// <summary>
        /// Index 0 sets ImageIndex and index 1 sets ListIndex; any other index changes nothing.
        /// There is no equality check, so even an unchanged value refetches the list bitmap and
        /// raises a change.
        /// </summary>
        internal void SetInteger(int index, int aValue)
        {
            switch (index)
            {
                case 0:
                    FImageIndex = aValue;
                    break;
                case 1:
                    FListIndex = aValue;
                    break;
            }
            GetIMLChange(null);
        }
        /// <summary>
        /// Only index 0 (Transparent) is handled, and a change is raised only when the value
        /// actually differs.
        /// </summary>
        internal void SetBoolean(int index, bool aValue)
        {
            if (index == 0)
                if (aValue != FTransparent)
                {
                    FTransparent = aValue;
                    GetChange(null);
                }
        }
        internal void SetSingle(float aValue)
        {
            if (aValue != FStrength)
            {
                FStrength = aValue;
                GetChange(null);
            }
        }
        /// <summary>
        /// Copies the given fill's settings into the owned fill object instead of replacing it, so
        /// the OnChange hook set in the constructor stays in place.
        /// </summary>
        internal void SetFillObject(TLMDFillObject aValue) => FFillObject.Assign(aValue);
        internal void SetImageList(TLMDCustomImageList aValue)
        {
            // The link is unregistered from the old list before the new list registers it, so it
            // stays registered with at most the list currently held.
            if (FImageList != null)
                FImageList.UnRegisterChanges(FChangeLink);

            FImageList = aValue;

            if (FImageList != null)
                FImageList.RegisterChanges(FChangeLink);

            GetIMLChange(null);
        }

        /// <summary>
        /// Refreshes the fill object's ListBitmap for the entry chosen by ListIndex and ImageIndex.
        /// The change is raised here because the fill object does not hook its list bitmap's
        /// OnChange, so refilling that bitmap would not notify on its own.
        /// </summary>
        internal void GetIMLChange(object Sender)
        {
            if (!(this.IMLEmpty()))
                ImageList.GetBitmapItem(ListIndex, ImageIndex, FFillObject.ListBitmap);
            else FFillObject.ListBitmap = null;

            GetChange(FFillObject);
        }
        /// <summary>
        /// True when there is no list or the list reports the (ListIndex, ImageIndex) pair as not a
        /// valid item.
        /// </summary>
        internal bool IMLEmpty()
        {
            if ((FImageList == null) || !(FImageList.IsValidItem(FListIndex, FImageIndex))) return true; else return false;
        }

        /// <summary>
        /// Drops the sender, so listeners see null whether the change came from the fill object,
        /// the image list or a setter.
        /// </summary>
        protected internal override void GetChange(object Sender) => base.GetChange(null);
        /// <summary>
        /// Adds an extra streamed property named by IDS_INTERNAL, read with ReadIdent and written
        /// with WriteIdent; CheckCont decides whether it has data to write.
        /// </summary>
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL), ReadIdent, WriteIdent, CheckCont());
        }
        /// <summary>
        /// On load the identifier is resolved to an image list and installed through SetImageList,
        /// which also registers the change link and refreshes the list bitmap.
        /// </summary>
        protected internal void ReadIdent(TReader Reader) => SetImageList(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORReadGlobalIdent(Reader));
        protected internal void WriteIdent(TWriter Writer) => ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORWriteGlobalIdent(Writer, FImageList);
        protected internal bool CheckCont() => ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FImageList);
        /// <summary>
        /// False when there is no list or the list is owned by ZALNETORContainer; stored_ImageList
        /// uses this, so a list with that owner is not written as the ordinary ImageList property.
        /// </summary>
        protected internal bool HasControl()
        {
            if ((FImageList == null) || object.Equals(TComponentHelper.get_Owner(FImageList), ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer)) return false; else return true;
        }
        /// <summary>
        /// Compares at six decimals rather than with float equality. For example 0.6f is held as
        /// about 0.60000002; times 1e6 that is about 600000.02, which rounds to 600000, so it
        /// counts as default and is not stored, while 0.55 gives 550000 and is stored.
        /// </summary>
        protected internal bool HasNonDefaultStrength() => !(Math.Round(FStrength * 1e6) == 600000);
        protected internal bool Transparent { get => FTransparent; set => SetBoolean(index: 0, value); }

        /// <summary>
        /// FChangeLink and FFillObject are created here and owned by this object; Dispose unhooks
        /// and frees both.
        /// </summary>
        public TLMDAlphaObject() : base()
        {
            FListIndex = 0;
            FImageIndex = 0;
            FImageList = null;
            FChangeLink = new TLMDChangeLink();
            FChangeLink.set_OnChange(GetIMLChange);

            FFillObject = new TLMDFillObject();
            FFillObject.OnChange = GetChange;

            FImageIndex = 0;
            FListIndex = 0;
            FStrength = (float)0.6;
            FTransparent = false;
        }
        /// <summary>
        /// Handlers are cleared before each Free so the owned objects cannot call back into this
        /// object while being torn down; Disposed_ makes repeated calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FChangeLink.set_OnChange(null);
                FChangeLink.Free();
                FFillObject.OnChange = null;
                FFillObject.Free();
                Disposed_ = true;
            }
        }


        /// <summary>
        /// Fields are copied directly. The image list is shared and set through SetImageList, which
        /// moves the change link, refreshes the list bitmap and raises a change.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (!object.Equals(Source, this))
            {
                if (Source is TLMDAlphaObject)
                {
                    TLMDAlphaObject Src = Source as TLMDAlphaObject;
                    FFillObject.Assign(Src.FillObject);
                    FTransparent = Src.Transparent;
                    FStrength = Src.Strength;
                    FImageIndex = Src.ImageIndex;
                    FListIndex = Src.ListIndex;
                    // Runs last because GetIMLChange, called from SetImageList, reads FListIndex
                    // and FImageIndex, which must already hold the source's values. Transparent
                    // and Strength are copied without their setters, so this call is what raises
                    // the change.
                    SetImageList(Src.ImageList);
                }
                else
                    base.Assign(Source);
            }
            return;
        }
        /// <summary>
        /// A brush fill at the default strength gives {Enabled (brush), strength: 0.600}. Styles
        /// with no case below leave the parentheses empty, and sfNone gives {Disabled}.
        /// </summary>
        public override string GetSetStr()
        {
            string Result = "";
            if (FFillObject.Style != TLMDFillStyle.sfNone)
            {
                Result = "{Enabled (";
                switch (FillObject.Style)
                {
                    case TLMDFillStyle.sfBrush:
                        Result += "brush";
                        break;
                    case TLMDFillStyle.sfBitmap:
                    case TLMDFillStyle.sfBitmapList:
                        Result += "bmp";
                        break;
                    case TLMDFillStyle.sfGradient:
                        Result += "grad";
                        break;
                }
                Result += "), strength: " + Borland.Vcl.SysUtils.Unit.FloatToStrF(FStrength, TFloatFormat.ffFixed, 5, 3) + "}";
            }
            else
                Result = "{Disabled}";
            return Result;
        }
        public bool Enabled() => false;

        /// <summary>
        /// Returns the fill object's palette handle, or 0 when the fill style is sfNone.
        /// </summary>
        [return: Borland.Vcl.Windows.HPALETTE]
        public uint GetPalette()
        {
            uint Result = 0;
            Result = 0U;
            if (FFillObject.Style != TLMDFillStyle.sfNone) Result = FFillObject.Palette;
            return Result;
        }
        /// <summary>
        /// Does nothing when the fill style is sfNone.
        /// </summary>
        public void AlphaBlend(TBitmap Target)
        {

            if (FFillObject.Style != TLMDFillStyle.sfNone)
            {
                TBitmap tempFill;
                // An inclusive rectangle: a 100×50 target gives (0,0,99,49), so the +1 below sizes
                // the temporary bitmap back to 100×50, and the blend origin is (0,0).
                TRect aRect = Borland.Vcl.Types.Unit.Rect(0, 0, Target.Width - 1, Target.Height - 1);
                tempFill = new TBitmap();
                try
                {
                    tempFill.Width = aRect.Right - aRect.Left + 1;
                    tempFill.Height = aRect.Bottom - aRect.Top + 1;
                    // White is passed as orgC, the colour FillCanvas uses for inner fills and
                    // hatch backgrounds.
                    FFillObject.FillCanvas(tempFill.Canvas, tempFill.Canvas.ClipRect, Borland.Vcl.Graphics.Unit.clWhite);
                    tempFill.TransparentColor = FFillObject.Bitmap.TransparentColor;
                    // Both bitmaps are forced to 24-bit before blending; this converts the
                    // caller's Target even when it is empty and no blend follows.
                    Target.PixelFormat = TPixelFormat.pf24bit;
                    tempFill.PixelFormat = TPixelFormat.pf24bit;
                    // Target is passed as both the base image and the destination, so the blend at
                    // FStrength is written back into it.
                    if (!(Target.Empty)) ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPAlphaBlend(Target, tempFill, aRect, Borland.Vcl.Types.Unit.Point(0, 0), Target, FStrength, Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top));
                }
                finally
                {
                    tempFill.Free();
                }
            }
        }
        /// <summary>
        /// Copies ControlsRect out of OriginalBack into a bitmap of that size, blends the fill into
        /// it, then copies the Src part of the result to DestinationRect on Target. Src is in the
        /// temporary bitmap's coordinates, whose origin is ControlsRect's top-left corner.
        /// </summary>
        public void ControlBlend(TBitmap OriginalBack, TRect ControlsRect, TRect DestinationRect, TCanvas Target, TRect Src)
        {
            TBitmap aBitmap;
            aBitmap = new TBitmap();
            try
            {
                aBitmap.Width = ControlsRect.Right - ControlsRect.Left;
                aBitmap.Height = ControlsRect.Bottom - ControlsRect.Top;
                aBitmap.Canvas.CopyRect(aBitmap.Canvas.ClipRect, OriginalBack.Canvas, ControlsRect);
                AlphaBlend(aBitmap);
                Target.CopyRect(DestinationRect, aBitmap.Canvas, Src);
            }
            finally
            {
                aBitmap.Free();
            }
        }

        public TLMDCustomImageList ImageList
        {
            get => FImageList;
            set => SetImageList(value);
        }
        /// <summary>
        /// ImageList is streamed as a normal property only when HasControl is true.
        /// </summary>
        public bool stored_ImageList() => HasControl();


        #region Properties

        [Browsable(true)]
        [DefaultValue(0)]
        public int ImageIndex
        {
            get => FImageIndex;
            // Always refetches the list bitmap and raises a change, even when the value is
            // unchanged.
            set => SetInteger(0, value);
        }
        [Browsable(true)]
        [DefaultValue(0)]
        public int ListIndex
        {
            get => FListIndex;
            set => SetInteger(1, value);
        }
        public float Strength
        {
            get => FStrength;
            set => SetSingle(value);
        }
        public bool stored_Strength() => HasNonDefaultStrength();

        [Browsable(true)]
        public TLMDFillObject FillObject
        {
            get => FFillObject;
            set => SetFillObject(value);
        }
        #endregion
    }


}
