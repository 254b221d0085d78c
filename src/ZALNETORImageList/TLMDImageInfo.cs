using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORImageList
{
    /// <summary>
    /// What an image list item keeps about each of its images: where it lies in the item's bitmap
    /// (Offset, the x of its left edge), whether it is drawn through a mask (HasMask) and the colour
    /// that mask leaves out (TransColor). Reserved marks an entry that holds no image.
    /// </summary>
    internal partial class TLMDImageInfo
    {
        internal int Offset;
        internal bool HasMask;
        internal bool Reserved;
        internal Borland.Vcl.Graphics.TColor TransColor;

        /// <summary>
        /// Class-reference factory for TLMDImageInfo.
        /// </summary>
        [CLSCompliantAttribute(false)]
        [ComVisibleAttribute(false)]
        protected internal class ImageInfoFactory : Borland.Delphi.System.ComponentClass
        {
            public ImageInfoFactory()
            {
                base.FInstanceTypeHandle = typeof(TLMDImageInfo).TypeHandle;
            }
            public static TLMDImageInfo.ImageInfoFactory Default = new ZALNETOR.Vcl.ZALNETORImageList.TLMDImageInfo.ImageInfoFactory();

            static ImageInfoFactory()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDImageInfo).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                TLMDImageInfo result;
                result = new TLMDImageInfo();
                return result;
            }

        }
    }
}
