/*
 * Binds one TLMDTimer to a pool: the nested factory builds items, each item adds itself to the
 * pool's list when constructed and takes itself out on Dispose, and every tick becomes a counted
 * call of the pool's DoTimer carrying the item's ident.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORClass
{
    public partial class TLMDTimerItem : IDisposable
    {
        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public class TimerItemFactory : Borland.Delphi.System.ComponentClass
        {
            public TimerItemFactory()
            {
                // Ties this factory to the TLMDTimerItem type through the base class field.
                base.FInstanceTypeHandle = typeof(TLMDTimerItem).TypeHandle;
            }
            public static TLMDTimerItem.TimerItemFactory Default = new ZALNETOR.Vcl.ZALNETORClass.TLMDTimerItem.TimerItemFactory();

            static TimerItemFactory()
            {
                // Makes sure the item type's static start-up has run before the factory hands out
                // items.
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

namespace ZALNETOR.Vcl.ZALNETORClass
{
    /// <summary>
    /// One timer of a TLMDTimerPool: it sits at its index in the pool's list and reports each tick
    /// to the pool with its ident and how often it has fired.
    /// </summary>
    public partial class TLMDTimerItem : IDisposable
    {
        private readonly TLMDTimerPool FOwner;
        private readonly TList FList;
        private readonly ushort FIdent;
        private int FCounter;
        private TLMDTimer FTimer;

        public TLMDTimerItem(TLMDTimerPool aOwner, TList aList, ushort aIndex)
        {
            FOwner = aOwner;
            FList = aList;
            FIdent = aIndex;
            FList.Add(this);
            // The timer starts disabled at 1000 ms until the pool sets the real Interval and
            // Enabled; its global mode is taken from the pool's UseGlobalTimer at this moment, so
            // changing that setting later affects only items created afterwards.
            FTimer = new TLMDTimer(1000, GetTimer, false, aOwner.UseGlobalTimer);
        }

        private void GetTimer(object Sender)
        {
            // The counter rises before the pool is called, so the first tick reports 1, and
            // setting Counter changes what later ticks report.
            FCounter++;
            FOwner.DoTimer(FIdent, FCounter);
        }

        public ushort Ident { get { return FIdent; } }
        public int Counter { get { return FCounter; } set { FCounter = value; } }
        public ushort Interval { get { return FTimer.Interval; } set { FTimer.Interval = value; } }
        public bool Enabled { get { return FTimer.Enabled; } set { FTimer.Enabled = value; } }

        public void Dispose()
        {
            // Releases the timer first, then leaves the list so ItemByIdent and Count no longer
            // see this item.
            FTimer.Free();
            FList.Remove(this);
        }
    }
}
