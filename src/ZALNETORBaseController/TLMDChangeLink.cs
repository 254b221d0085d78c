using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORBaseController
{
    public partial class TLMDChangeLink : IDisposable
    {
        /// <summary>
        /// Class-reference factory for TLMDChangeLink.
        /// </summary>
        [CLSCompliantAttribute(false)]
        [ComVisibleAttribute(false)]
        public class ChangeLinkFactory : Borland.Delphi.System.ComponentClass
        {
            public ChangeLinkFactory()
            {
                base.FInstanceTypeHandle = typeof(TLMDChangeLink).TypeHandle;
            }
            public static TLMDChangeLink.ChangeLinkFactory Default = new ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink.ChangeLinkFactory();

            static ChangeLinkFactory()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDChangeLink).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                TLMDChangeLink result;
                result = new TLMDChangeLink();
                return result;
            }

        }
    }
}
