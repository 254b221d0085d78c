using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Types;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORGraph;


namespace ZALNETOR.Vcl.ZALNETORCustomImageList
{
    public abstract partial class TLMDCustomImageList : TLMDCustomContainer
    {
        internal int FIndex;
        internal TLMDSavePixelFormat FDefaultPixel;

        /// <summary>The class reference of the list's class.</summary>
        public ComponentClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>The canvas of the bitmap that holds the images of list index.</summary>
        public abstract TCanvas BmpCanvas(int index);
        /// <summary>Where image item of list index lies in that list's bitmap.</summary>
        public abstract TRect ItemRect(int index, int item);
        /// <summary>The image width (tp 0) or height (tp 1) of list index; 0 for another tp or no such list.</summary>
        public abstract int Dimensions(int index, byte tp);
        /// <summary>Copies image item of list index into tb.</summary>
        public abstract void GetBitmapItem(int index, int item, TBitmap tb);
        /// <summary>True when list index holds image item.</summary>
        public abstract bool IsValidItem(int index, int item);
        /// <summary>The number of images of list index.</summary>
        public abstract int ItemCount(int index);
        /// <summary>True when the images of list index are drawn through their mask.</summary>
        public abstract bool Masked(int index);
        /// <summary>The palette of list index's bitmap.</summary>
        [return: Borland.Vcl.Windows.HPALETTE]
        public abstract uint Palette(int index);
        /// <summary>The colour drawn transparent for image item of list index.</summary>
        public abstract TColor TransparentColor(int index, int item);
        /// <summary>The colour of image item of list index at aPoint.</summary>
        public abstract TColor GetColorAtPoint(TPoint aPoint, int index, int item);
        /// <summary>Draws image Index of list ListIndex at its own size at X, Y.</summary>
        public abstract void Draw(TCanvas Canvas, int X, int Y, int ListIndex, int Index);
        /// <summary>Draws image Index of list ListIndex into target as the flags say; returns the rectangle drawn.</summary>
        public abstract TRect DrawExt(TCanvas Canvas, TRect target, ushort flags, int ListIndex, int Index);
        /// <summary>Draws image index of list ListIndex into target, tiles aligned to the origin pos (low word x, high word y).</summary>
        public abstract void ClipDraw(TCanvas Canvas, TRect target, ushort flags, int pos, TColor transColor, int ListIndex, int index);

        /// <summary>
        /// Only an upper bound is checked, so a negative index is accepted.
        /// </summary>
        internal void SetIndex(int aValue)
        {
            if (aValue != FIndex)
                if (aValue < FList.Count)
                    FIndex = (int)aValue;
                else Unit.InvalidOperation(Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.RTLConsts.Unit), "Borland.Vcl.RTLConsts:SListIndexError"));
        }

        /// <summary>
        /// Takes only sources of this list's own runtime type; others go to the base class. The
        /// list is cleared before the copy, and EndUpdate runs even if copying fails.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source)
        {
            if (ClassType().InstanceType().IsInstanceOfType(Source))
            {
                BeginUpdate();
                try
                {
                    Clear();
                    FDefault = (Source as TLMDCustomImageList).DefaultCompressed;
                    FDefaultPixel = (Source as TLMDCustomImageList).DefaultPixelFormat;
                    AddList(Source as TLMDCustomImageList);
                }
                finally { EndUpdate(true); }
            }
            else base.Assign(Source);
        }

        [Browsable(false)]
        public int Index { get { return FIndex; } set { SetIndex(value); } }
        [Browsable(false)]
        public TLMDSavePixelFormat DefaultPixelFormat { get { return FDefaultPixel; } set { FDefaultPixel = value; } }

        public TLMDCustomImageList(System.ComponentModel.Component aOwner) : base(aOwner) { }

        #region ImageListClassFactory
        [ComVisible(false), CLSCompliant(false)]
        public partial class ImageListClassFactory : TLMDCustomContainer.CustomContainerFactory
        {
            public static new ImageListClassFactory Instance;

            public ImageListClassFactory()
            {
                FInstanceTypeHandle = typeof(TLMDCustomImageList).TypeHandle;
                FClassParent = TLMDCustomContainer.CustomContainerFactory.Instance;
            }

            static ImageListClassFactory() { Instance = new ImageListClassFactory(); }
            public override object CreateInstance(System.ComponentModel.Component aOwner) { return System.Activator.CreateInstance(typeof(TLMDCustomImageList), aOwner); }
        }
        #endregion
    }
}
