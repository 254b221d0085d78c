using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORImageList
{
    internal partial class TLMDImageInfo
    {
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
