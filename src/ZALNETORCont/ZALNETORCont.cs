/*
 * Keeps bitmap, image, wave and string lists in sync with one shared set held in
 * Unit.ZALNETORContainer. TLMDContainer owns four lists and routes each list's OnChange to
 * GetChange. At design time, GetChange copies the list that changed into the matching list of the
 * shared container, unless this instance is that container. TLMDContainerCtrl gets a private
 * TLMDContainer at design time and streams its four lists as binary properties through
 * DefineProperties, ReadStream and WriteStream, with FInternal choosing the list; at run time it
 * points at the shared container instead. Each class has a nested factory whose singleton Instance
 * builds objects for an owner.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORWaveList;
using ZALNETOR.Vcl.ZALNETORStringList;

namespace ZALNETOR.Vcl.ZALNETORCont
{
    //   TLMDContainer = class(TLMDBaseController)
    public class TLMDContainer : ZALNETOR.Vcl.ZALNETORBaseController.TLMDBaseController
    {
        // csDesigning in the component state set
        private const int csDesigningFlag = 16;

        /// <summary>
        /// The four lists are created in the constructor with this container as owner, and the
        /// setters below change their content through Assign rather than replacing these
        /// references.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList FBitmapList;
        internal ZALNETOR.Vcl.ZALNETORImageList.TLMDImageList FImageList;
        internal ZALNETOR.Vcl.ZALNETORStringList.TLMDStringList FStringList;
        internal ZALNETOR.Vcl.ZALNETORWaveList.TLMDWaveList FWaveList;

        // {P}    procedure SetBitmapList(aValue : TLMDBitmapList);
        internal void SetBitmapList(ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList aValue)
        {
            // Copies aValue's contents into the existing list instead of storing aValue itself, so
            // the OnChange handler attached in the constructor stays on the object this field
            // refers to.
            FBitmapList.Assign(aValue);
        }

        // {P}    procedure SetImageList(aValue : TLMDImageList);
        internal void SetImageList(ZALNETOR.Vcl.ZALNETORImageList.TLMDImageList aValue)
        {
            // Same content copy as SetBitmapList, keeping the owned image list and its change
            // handler in place.
            FImageList.Assign(aValue);
        }

        // {P}    procedure SetStringList(aValue : TLMDStringList);
        internal void SetStringList(ZALNETOR.Vcl.ZALNETORStringList.TLMDStringList aValue)
        {
            FStringList.Assign(aValue);
        }

        // {P}    procedure SetWaveList(aValue : TLMDWaveList);
        internal void SetWaveList(ZALNETOR.Vcl.ZALNETORWaveList.TLMDWaveList aValue)
        {
            FWaveList.Assign(aValue);
        }

        // {P}
        // {P}  procedure GetChange({P}Sender : TObject); override;
        protected internal override void GetChange(object Sender)
        {
            // Mirroring into the shared container happens only at design time; at run time a
            // change goes straight on to the base handler.
            if (((int)TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
                if (object.Equals(this, Unit.ZALNETORContainer) == false)
                {
                    // Skipping the shared container itself stops it from assigning its own lists
                    // onto themselves. Sender is compared with each owned list, so only the list
                    // that fired is copied: an edit to FImageList, for example, replaces the
                    // contents of the shared container's ImageList and leaves the other three
                    // untouched.
                    if (object.Equals(Sender, FBitmapList))
                        Unit.ZALNETORContainer.BitmapList.Assign(FBitmapList);
                    if (object.Equals(Sender, FImageList))
                        Unit.ZALNETORContainer.ImageList.Assign(FImageList);
                    if (object.Equals(Sender, FWaveList))
                        Unit.ZALNETORContainer.WaveList.Assign(FWaveList);
                    if (object.Equals(Sender, FStringList))
                        Unit.ZALNETORContainer.StringList.Assign(FStringList);
                }
            // Reached for every change, whether or not anything was mirrored, so the base
            // controller's own change handling always runs.
            base.GetChange(Sender);
        }

        // {P}
        // {P}  constructor Create(AOwner : TComponent); override;
        public TLMDContainer(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // Every list is owned by this container and reports back to GetChange, which is what
            // drives the design-time mirroring into the shared container.
            FBitmapList = new ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList(this);
            FBitmapList.set_OnChange(new TNotifyEvent(this.GetChange));
            FImageList = new TLMDImageList(this);
            FImageList.set_OnChange(new TNotifyEvent(this.GetChange));
            FStringList = new TLMDStringList(this);
            FStringList.set_OnChange(new TNotifyEvent(this.GetChange));
            FWaveList = new TLMDWaveList(this);
            FWaveList.set_OnChange(new TNotifyEvent(this.GetChange));
        }

        // {P}  procedure Dispose; override;
        public override void Dispose()
        {
            // Disposed_ guards against a second call freeing the lists again.
            if (Disposed_ == false)
            {
                // Handlers are detached before any list is freed, so a change raised during
                // freeing does not call GetChange on a container that is being torn down.
                FBitmapList.set_OnChange(null);
                FImageList.set_OnChange(null);
                FStringList.set_OnChange(null);
                FWaveList.set_OnChange(null);
                FBitmapList.Free();
                FImageList.Free();
                FWaveList.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        // {P}    property BitmapList: TLMDBitmapList read FBitmapList Write SetBitmapList;
        [BrowsableAttribute(false)]
        public ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList BitmapList
        {
            get
            {
                return FBitmapList;
            }
            // Assigning BitmapList copies content through SetBitmapList; the getter keeps
            // returning the same owned list object.
            set
            {
                SetBitmapList(value);
            }
        }

        // {P}    property ImageList: TLMDImageList read FImageList Write SetImageList;
        [BrowsableAttribute(false)]
        public ZALNETOR.Vcl.ZALNETORImageList.TLMDImageList ImageList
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

        // {P}    property StringList: TLMDStringList read FStringList Write SetStringList;
        [BrowsableAttribute(false)]
        public ZALNETOR.Vcl.ZALNETORStringList.TLMDStringList StringList
        {
            get
            {
                return FStringList;
            }
            set
            {
                SetStringList(value);
            }
        }

        // {P}    property WaveList: TLMDWaveList read FWaveList Write SetWaveList;
        [BrowsableAttribute(false)]
        public ZALNETOR.Vcl.ZALNETORWaveList.TLMDWaveList WaveList
        {
            get
            {
                return FWaveList;
            }
            set
            {
                SetWaveList(value);
            }
        }

        /// <summary>
        /// Forces the Unit class constructor to run first, so unit-level state such as
        /// Unit.ZALNETORContainer is set up before a TLMDContainer is used.
        /// </summary>
        static TLMDContainer()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        /// <summary>
        /// Class factory for TLMDContainer, chained to the base controller's factory through
        /// FClassParent.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class ContainerFactory : ZALNETOR.Vcl.ZALNETORBaseController.TLMDBaseController.BaseControllerFactory
        {
            /// <summary>
            /// Singleton set by the static constructor; the new modifier hides the base factory's
            /// Instance, which this factory uses as its parent.
            /// </summary>
            public static new ContainerFactory Instance;

            public ContainerFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(TLMDContainer).TypeHandle;
                FClassParent = ZALNETOR.Vcl.ZALNETORBaseController.TLMDBaseController.BaseControllerFactory.Instance;
            }

            static ContainerFactory()
            {
                // The singleton is built first, and then TLMDContainer's class constructor is
                // forced, which in turn initializes Unit.
                Instance = new TLMDContainer.ContainerFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDContainer).TypeHandle);
            }

            /// <summary>
            /// Creates a TLMDContainer for AOwner, giving it four fresh lists already hooked to
            /// GetChange.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDContainer(AOwner);
            }
        }
    }

    //   TLMDContainerCtrl = class(TLMDCustomComponent)
    public class TLMDContainerCtrl : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent, IDisposable
    {
        // csDesigning in the component state set
        private const int csDesigningFlag = 16;

        /// <summary>
        /// Chooses the list that ReadStream and WriteStream act on: 1 bitmap, 2 image, 3 wave, 4
        /// string. The 0 set by the constructor matches none of these, and Notification also tests
        /// this field.
        /// </summary>
        internal byte FInternal;
        /// <summary>
        /// At design time this is a private container owned by this control; at run time it is the
        /// shared Unit.ZALNETORContainer.
        /// </summary>
        internal TLMDContainer FContainer;

        // Class name without its four-letter prefix, at most 30 characters.
        private static string PropertyNameOf(string AClassName)
        {
            // A null name, or one of four characters or fewer, gives an empty name. Example:
            // "TLMDBitmapList" (14 characters) gives Substring(4, Math.Min(30, 10)) =
            // "BitmapList"; a 40-character name is cut to the 30 characters after the prefix.
            if (AClassName == null || AClassName.Length <= 4)
                return "";
            return AClassName.Substring(4, Math.Min(30, AClassName.Length - 4));
        }

        // {P}    procedure ReadStream(Stream: TStream);
        internal void ReadStream(TStream Stream)
        {
            // A value outside 1..4 matches no case, so nothing is read and the stream is left
            // where it was.
            switch (FInternal)
            {
                case 1:
                    FContainer.BitmapList.LoadFromStream(Stream);
                    break;
                case 2:
                    FContainer.ImageList.LoadFromStream(Stream);
                    break;
                case 3:
                    FContainer.WaveList.LoadFromStream(Stream);
                    break;
                case 4:
                    FContainer.StringList.LoadFromStream(Stream);
                    break;
            }
        }

        // {P}    procedure WriteStream(Stream: TStream);
        internal void WriteStream(TStream Stream)
        {
            // Uses the same FInternal codes as ReadStream, so a list saved under one code is
            // loaded back into the same kind of list.
            switch (FInternal)
            {
                case 1:
                    FContainer.BitmapList.SaveToStream(Stream);
                    break;
                case 2:
                    FContainer.ImageList.SaveToStream(Stream);
                    break;
                case 3:
                    FContainer.WaveList.SaveToStream(Stream);
                    break;
                case 4:
                    FContainer.StringList.SaveToStream(Stream);
                    break;
            }
        }

        // {P}
        // {P}  procedure DefineProperties(Filer: TFiler); override;
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // Each list is stored as its own binary property named after its class, written only
            // when the list is not empty, and FInternal is set just before each definition (and
            // again by each reader, for filers that read after DefineProperties returns).
            FInternal = 1;
            // Example: the bitmap list's type name TLMDBitmapList yields a binary property called
            // BitmapList.
            Filer.DefineBinaryProperty(PropertyNameOf(FContainer.BitmapList.GetType().Name), new TStreamProc(s => { FInternal = 1; ReadStream(s); }), new TStreamProc(WriteStream), !FContainer.BitmapList.Empty);
            FInternal = 2;
            Filer.DefineBinaryProperty(PropertyNameOf(FContainer.ImageList.GetType().Name), new TStreamProc(s => { FInternal = 2; ReadStream(s); }), new TStreamProc(WriteStream), !FContainer.ImageList.Empty);
            FInternal = 3;
            Filer.DefineBinaryProperty(PropertyNameOf(FContainer.WaveList.GetType().Name), new TStreamProc(s => { FInternal = 3; ReadStream(s); }), new TStreamProc(WriteStream), !FContainer.WaveList.Empty);
            FInternal = 4;
            Filer.DefineBinaryProperty(PropertyNameOf(FContainer.StringList.GetType().Name), new TStreamProc(s => { FInternal = 4; ReadStream(s); }), new TStreamProc(WriteStream), !FContainer.StringList.Empty);
        }

        // {P}
        // {P}  procedure Notification(AComponent: TComponent; Operation: TOperation); override;
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // Acts only when this control itself is being removed at design time and FInternal is
            // not 255; the four shared lists are then emptied, so the global container loses its
            // contents along with the control.
            if (((int)TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
                if (object.Equals(AComponent, this))
                    if (Operation == TOperation.opRemove)
                        if (FInternal != 255)
                        {
                            Unit.ZALNETORContainer.BitmapList.Clear();
                            Unit.ZALNETORContainer.ImageList.Clear();
                            Unit.ZALNETORContainer.WaveList.Clear();
                            Unit.ZALNETORContainer.StringList.Clear();
                        }
        }

        // {P}  constructor Create(AOwner : TComponent); override;
        public TLMDContainerCtrl(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // Starting at 0 means ReadStream and WriteStream do nothing until DefineProperties or
            // a reader sets a list code.
            FInternal = 0;
            // A design-time instance edits a private container, whose changes GetChange copies
            // into the shared one; a run-time instance uses the shared container directly.
            if (((int)TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
                FContainer = new TLMDContainer(this);
            else
                FContainer = Unit.ZALNETORContainer;
        }

        // {P}  procedure Dispose;
        public virtual void Dispose()
        {
            // Only the design-time container is freed, because at run time FContainer is the
            // shared unit-level container that other TLMDContainerCtrl instances also use.
            if (Disposed_ == false)
            {
                if (((int)TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
                    FContainer.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        // {P}    property Container : TLMDContainer read FContainer;
        [BrowsableAttribute(false)]
        public TLMDContainer Container
        {
            get
            {
                return FContainer;
            }
        }

        // {P}          property About;
        [ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
        [BrowsableAttribute(true)]
        public string About
        {
            [return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
            get
            {
                return base.About;
            }
            [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
            set
            {
                base.About = value;
            }
        }

        /// <summary>
        /// Forces Unit's class constructor so unit-level state is initialized before the instance
        /// constructor reads Unit.ZALNETORContainer.
        /// </summary>
        static TLMDContainerCtrl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        /// <summary>
        /// Class factory for TLMDContainerCtrl, chained to the custom component factory through
        /// FClassParent.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class ContainerCtrlFactory : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory
        {
            public static new ContainerCtrlFactory Instance;

            public ContainerCtrlFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(TLMDContainerCtrl).TypeHandle;
                FClassParent = ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory.Instance;
            }

            static ContainerCtrlFactory()
            {
                // Builds the singleton, then forces TLMDContainerCtrl's class constructor and,
                // through it, Unit's.
                Instance = new TLMDContainerCtrl.ContainerCtrlFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDContainerCtrl).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDContainerCtrl(AOwner);
            }
        }
    }
}
