using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORClass
{
    public partial class TLMDTimerItem : IDisposable
    {
        /// <summary>
        /// Class-reference factory for TLMDTimerItem that creates items bound to a pool, a list and
        /// an index.
        /// </summary>
        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public class TimerItemFactory : Borland.Delphi.System.ComponentClass
        {
            public TimerItemFactory()
            {
                base.FInstanceTypeHandle = typeof(TLMDTimerItem).TypeHandle;
            }
            public static TLMDTimerItem.TimerItemFactory Default = new ZALNETOR.Vcl.ZALNETORClass.TLMDTimerItem.TimerItemFactory();

            static TimerItemFactory()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDTimerItem).TypeHandle);
            }

            public virtual object CreateInstance(TLMDTimerPool aOwner, TList aList, ushort aIndex)
            {
                TLMDTimerItem result;
                result = new TLMDTimerItem(aOwner, aList, aIndex);
                return result;
            }

        }

    }
}
