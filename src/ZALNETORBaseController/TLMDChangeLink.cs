using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORBaseController
{
    /// <summary>
    /// A client's link to a controller (an image list, a container): the controller calls Change
    /// on each registered link, which passes the controller on to OnChange.
    /// </summary>
    public partial class TLMDChangeLink : IDisposable
    {
        // The controller the link is registered with, null when none.
        internal TLMDBaseController FSender;
        internal TNotifyEvent FOnChange;
        protected bool Disposed_;

        public TLMDChangeLink()
        {
        }

        /// <summary>
        /// Leaves the controller it is registered with, so a freed link is never called.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (FSender != null)
                    FSender.UnRegisterChanges(this);
                FOnChange = null;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Reports a change of the controller through OnChange, with the controller as Sender.
        /// </summary>
        public virtual void Change()
        {
            if (FOnChange != null)
                FOnChange(FSender);
        }

        public void set_OnChange(TNotifyEvent Value) { FOnChange = Value; }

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
