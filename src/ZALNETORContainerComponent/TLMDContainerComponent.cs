/*
 * Base for non-visual components that refer to an image list and pick images from it by index. A
 * change link created in the constructor forwards list changes to the virtual GetIMLChange.
 * Setting the list or either index also calls GetIMLChange, so descendants can refresh.
 * FreeNotification tells the component when its list is removed, and it then drops the reference.
 * Lists owned by the global container are streamed under an internal property name by ReadIdent
 * and WriteIdent, while other lists are stored through the ImageList property.
 */
using System;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.ImgList;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORBaseController;
namespace ZALNETOR.Vcl.ZALNETORContainerComponent
{
    public partial class TLMDContainerComponent : TLMDCustomComponent, global::System.IDisposable
    {
        /// <summary>
        /// Current list; SetImageList keeps the change link registered with whichever list this
        /// field holds.
        /// </summary>
        internal TLMDCustomImageList FImageList;
        internal TLMDChangeLink FChangeLink;
        internal int FIndex;
        internal int FListIndex;
        internal object FUserData;

        /// <summary>
        /// Unregisters from the old list first so its changes stop arriving, then registers and
        /// requests a free notification on the new one; GetIMLChange runs even when the new value
        /// is null.
        /// </summary>
        internal void SetImageList(TLMDCustomImageList aValue)
        {
            if (FImageList != null)
                FImageList.UnRegisterChanges(FChangeLink);
            FImageList = aValue;
            if (FImageList != null)
            {
                FImageList.RegisterChanges(FChangeLink);
                FImageList.FreeNotification(this);
            }
            GetIMLChange(null);
        }

        /// <summary>
        /// Index 0 sets ImageIndex and 1 sets ListIndex; other index values change nothing but
        /// still reach the notification. Negative or unchanged values return early: setting -1, or
        /// 3 when it is already 3, leaves the field as it is and sends no notice.
        /// </summary>
        internal void SetIndex(int index, int aValue)
        {
            switch (index)
            {
                case 0:
                    {
                        if ((aValue == FIndex) || (aValue < 0))
                        {
                            return;
                        }
                        FIndex = aValue;
                    }
                    break;
                case 1:
                    {
                        if ((aValue == FListIndex) || (aValue < 0))
                        {
                            return;
                        }
                        FListIndex = aValue;
                    }
                    break;
            }
            
            // Descendants hear of a new index only while a list is assigned.
            if (FImageList != null)
                GetIMLChange(null);
        }

        internal void ReadIdent(TReader Reader)
        {
            // Restores the list reference written by WriteIdent, going through SetImageList so the
            // change link gets registered.
            SetImageList((TLMDCustomImageList)ZALNETORCont.Unit.ZALNETORReadGlobalIdent(Reader));
        }

        internal void WriteIdent(TWriter Writer)
        {
            ZALNETORCont.Unit.ZALNETORWriteGlobalIdent(Writer, FImageList);
        }
        /// <summary>
        /// Decides whether the internal property is written: only when the list counts as a global
        /// identifier of the container.
        /// </summary>
        internal bool CheckCont()
        {
            return ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FImageList);
        }
        /// <summary>
        /// True when a list is assigned and its owner is not the global container; stored_ImageList
        /// uses this, so container lists are not stored through the ImageList property.
        /// </summary>
        internal bool HasControl()
        {
            bool Result = false;
            if ((FImageList == null) || (object.Equals(TComponentHelper.get_Owner(FImageList), ZALNETORCont.Unit.ZALNETORContainer)))
                Result = false;
            else
                Result = true;
            return Result;
        }
        protected internal override void DefineProperties(TFiler Filer)
        {
            // Define Property FImageList to Write/Read from IDFM
            base.DefineProperties(Filer);
            // The property name comes from IDS_INTERNAL, and the result of CheckCont decides
            // whether it is written.
            Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETORBase.Unit.IDS_INTERNAL), new TReaderProc(ReadIdent), new TWriterProc(WriteIdent), CheckCont()
            );
        }

        protected internal virtual void GetIMLChange(object Sender)
        {
            // Do Nothing
        }

        /// <summary>
        /// A setting of the component changed. A non-visual component shows nothing, so nothing is
        /// redrawn here; the setting takes effect the next time the component is used.
        /// </summary>
        protected internal virtual void GetChange(object Sender)
        {
        }

        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.Classes.TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove)
            {
                // Clearing the destroyed list through SetImageList also unregisters the change
                // link and notifies descendants.
                if (object.Equals(AComponent, FImageList))
                    SetImageList(null);
            }
        }
        protected internal TLMDCustomImageList ImageList
        {
            get
            {
                return FImageList;
            }
            set
            {
                SetImageList(value);
            }
        }
        protected internal bool stored_ImageList()
        {
            return HasControl();
        }
        protected internal int ImageIndex
        {
            get
            {
                return FIndex;
            }
            set
            {
                SetIndex(0, value);
            }
        }
        protected internal int ListIndex
        {
            get
            {
                return FListIndex;
            }
            set
            {
                SetIndex(1, value);
            }
        }
        /// <summary>
        ///Data, to store internal program data (example: a control handle)
        ///</summary>
        protected internal object UserData
        {
            get
            {
                return FUserData;
            }
            set
            {
                FUserData = value;
            }
        }
        public TLMDContainerComponent(System.ComponentModel.Component aOwner)
            : base(aOwner)
        {
            this.FListIndex = 0;
            this.FIndex = 0;
            this.FImageList = null;

            // Generic Constructor code (Called after the fields are initialized)
            FChangeLink = new TLMDChangeLink();
            // List changes reach GetIMLChange through this link, which must exist before
            // SetImageList first registers it.
            FChangeLink.set_OnChange(new TNotifyEvent(GetIMLChange));
        }
       public virtual void Dispose()
        {
            // Disposed_ prevents the change link from being freed twice; the link is freed before
            // base.Dispose runs.
            if (!Disposed_)
            {
                // Destructor Members
                FChangeLink.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        [global::System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class ContainerComponentFactory : TLMDCustomComponent.ComponentClassFactory
        {
            /// <summary>
            /// Records the created type and the parent factory; CreateInstance builds a
            /// TLMDContainerComponent for the given owner.
            /// </summary>
            public ContainerComponentFactory()
            {
                this.FInstanceTypeHandle = typeof(TLMDContainerComponent).TypeHandle;
                this.FClassParent = ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory.Instance;
            }
            public static new ContainerComponentFactory Instance = new ContainerComponentFactory();
            public override object CreateInstance(System.ComponentModel.Component aOwner)
            {
                return new ZALNETOR.Vcl.ZALNETORContainerComponent.TLMDContainerComponent(aOwner);
            }
        }

    }
}
