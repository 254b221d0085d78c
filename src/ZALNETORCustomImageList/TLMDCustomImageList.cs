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
        /// <summary>
        /// Only an upper bound is checked, so a negative index is accepted.
        /// </summary>
        internal void SetIndex(int aValue)
        {
            if (aValue != FIndex)
                if (aValue < FList.Count)
                    FIndex = (int)aValue;
                else Unit.InvalidOperation(Borland.Delphi.System.Unit.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.RTLConsts.Unit), "Borland.Vcl.RTLConsts:SListIndexError"));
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
            public ImageListClassFactory()
            {
                FInstanceTypeHandle = typeof(TLMDCustomImageList).TypeHandle;
                FClassParent = TLMDCustomContainer.CustomContainerFactory.aex;
            }

            static ImageListClassFactory() { afm = new ImageListClassFactory(); }
            public override object CreateInstance(System.ComponentModel.Component aOwner) { return System.Activator.CreateInstance(typeof(TLMDCustomImageList), aOwner); }
        }
        #endregion
    }
}
