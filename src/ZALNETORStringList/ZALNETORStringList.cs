/*
 * Stores lists of text lines as container items and streams them in a binary form.
 * TLMDStringListItem wraps a TStringList. Its WriteFlag sets bit 8 when the item has lines,
 * WriteData writes the standard header and then any lines, and ReadData reads lines back only when
 * the flag byte from ReadStd has bit 8, clearing them otherwise. TLMDStringList is the container
 * for these items and registers the item class once per list type. Each class has a factory
 * singleton that creates instances for an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORStreamUtils;
using ZALNETOR.Vcl.ZALNETORCustomContainer;

namespace ZALNETOR.Vcl.ZALNETORStringList
{
    //   TLMDStringListItem = class(TLMDListItem)
    public class TLMDStringListItem : TLMDListItem, IDisposable
    {
        /// <summary>
        /// Created in the constructor and freed in Dispose; GetList hands out this very object, so
        /// callers edit the item's lines in place.
        /// </summary>
        internal TStringList FStrList;

        // {P}    function GetList : TStrings;
        internal TStrings GetList()
        {
            return FStrList;
        }

        // {P}    procedure SetList(aValue : TStrings);
        internal void SetList(TStrings aValue)
        {
            // Copies the lines into the owned list instead of replacing it, so a reference
            // obtained from GetList stays valid.
            FStrList.Assign(aValue);
        }

        // {P}  procedure DefineProperties(Filer: TFiler); override;
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // The last argument is true, so the binary block is written even for an empty list; in
            // that case WriteData writes only the header.
            Filer.DefineBinaryProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL), new TStreamProc(this.ReadData), new TStreamProc(this.WriteData), true);
        }

        // {P}  function GetEmpty: boolean; override;
        protected internal override bool GetEmpty()
        {
            return FStrList.Count == 0;
        }

        // {P}  procedure ReadData(Stream: TStream); override;
        protected internal override void ReadData(TStream Stream)
        {
            // Bit 8 of the flag byte marks that lines follow. Without it the list is cleared, so
            // lines held before the load do not survive it.
            if ((this.ReadStd(Stream) & (byte)8) == 8)
                ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stReadStringList(Stream, FStrList, FCompressed);
            else
                FStrList.Clear();
        }

        // {P}  procedure WriteData(Stream: TStream); override;
        protected internal override void WriteData(TStream Stream)
        {
            // Header first, then the lines only when the list is not empty, which matches the bit
            // 8 test in ReadData.
            WriteStd(Stream);
            if (!Empty)
                ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stWriteStringList(Stream, FStrList, FCompressed);
        }

        // {P}  function WriteFlag: byte; override;
        protected internal override byte WriteFlag()
        {
            byte result = 0;
            result = base.WriteFlag();
            // Example: a base flag of 0 becomes 8 for an item with lines and stays 0 for an empty
            // one.
            if (!Empty)
                result = (byte)(result | 8);
            return result;
        }

        // {P}  procedure FreeData; override;
        protected internal override void FreeData()
        {
            // Empties the lines but keeps the TStringList object, which Dispose frees later.
            FStrList.Clear();
        }

        // {P}  constructor Create(AOwner: TComponent); override;
        public TLMDStringListItem(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            FStrList = new TStringList();
        }

        // {P}  procedure Dispose; override;
        public virtual void Dispose()
        {
            // Disposed_ guards against freeing the string list twice.
            if (Disposed_ == false)
            {
                FStrList.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        // {P}  procedure Assign(Source: TMarshalByRefObject); override;
        public override void Assign(MarshalByRefObject Source)
        {
            // A plain TStrings source replaces only the lines. Another TLMDStringListItem also
            // brings its standard item data through AssignStd before its lines are copied. Any
            // other source goes to base.Assign.
            if (Source is TStrings)
                FStrList.Assign((TStrings)(Source as TStrings));
            else
                if (Source is TLMDStringListItem)
                {
                    AssignStd(Source);
                    FStrList.Assign((Source as TLMDStringListItem).get_Items());
                }
            else
                base.Assign(Source);
        }

        // {P}  property Compressed : boolean read FCompressed write FCompressed default false;
        [BrowsableAttribute(false)]
        public bool Compressed
        {
            get
            {
                return base.Compressed;
            }
            set
            {
                base.Compressed = value;
            }
        }

        // {P}    property Items : TStrings read GetList write SetList;
        [SpecialName]
        public TStrings get_Items() { return GetList(); }
        [SpecialName]
        public void set_Items(TStrings aValue) { SetList(aValue); }

        // {P}    function stored_Items : Boolean;
        public bool stored_Items()
        {
            // Always false: the lines are not saved as the Items property but through the binary
            // property defined in DefineProperties.
            return false;
        }

        // {P}    property Description;
        [BrowsableAttribute(true)]
        public string Description
        {
            get
            {
                return base.Description;
            }
            set
            {
                base.Description = value;
            }
        }

        // {P}    property Ident;
        [BrowsableAttribute(true)]
        public ushort Ident
        {
            get
            {
                return base.Ident;
            }
            set
            {
                base.Ident = value;
            }
        }

        /// <summary>
        /// Forces Unit's class constructor before the item type is first used.
        /// </summary>
        static TLMDStringListItem()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class StringListItemFactory : ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItem.ListItemFactory
        {
            /// <summary>
            /// Singleton set by the static constructor; it hides the base list item factory's
            /// Instance, which serves as FClassParent.
            /// </summary>
            public static new StringListItemFactory Instance;

            public StringListItemFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(TLMDStringListItem).TypeHandle;
                FClassParent = ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItem.ListItemFactory.Instance;
            }

            static StringListItemFactory()
            {
                Instance = new TLMDStringListItem.StringListItemFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDStringListItem).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // Creates an empty item owned by AOwner, with a fresh TStringList.
                return new TLMDStringListItem(AOwner);
            }
        }
    }

    //   TLMDStringList = class(TLMDCustomContainer)
    public class TLMDStringList : ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDCustomContainer
    {
        // {P}    function GetArrayItem({P}index : Integer) : TLMDStringListItem;
        internal TLMDStringListItem GetArrayItem(int index)
        {
            // The as cast gives null for an index whose item is not a TLMDStringListItem instead
            // of throwing.
            return base[index] as TLMDStringListItem;
        }
        // {P}    function GetArrayNameItem({P}Index: string): TLMDStringListItem;
        internal TLMDStringListItem GetArrayNameItem(string Index)
        {
            // Same as GetArrayItem: a found item of another type comes back as null.
            return get_ContentsByName(Index) as TLMDStringListItem;
        }

        // {P}  constructor Create(AOwner: TComponent); override;
        public TLMDStringList(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // The factory and list type are set before registration, because the registration flag
            // is looked up by FListType.
            FListClass = TLMDStringListItem.StringListItemFactory.Instance;
            FListType = TLMDListItemClassType.icStringList;
            // ZALNETOR_ICRegistered is shared per list type, so only the first TLMDStringList
            // created calls RegisterClass for the item factory; later instances skip it.
            if (ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETOR_ICRegistered[(int)FListType] == false)
            {
                ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.ZALNETOR_ICRegistered[(int)FListType] = true;
                Borland.Vcl.Classes.Unit.RegisterClass(TLMDStringListItem.StringListItemFactory.Instance);
            }
        }

        // {P}property DefaultCompressed;
        [DefaultValueAttribute((short)0)]
        [BrowsableAttribute(true)]
        public bool DefaultCompressed
        {
            get
            {
                return base.DefaultCompressed;
            }
            set
            {
                base.DefaultCompressed = value;
            }
        }

        // {P}    property Items[index : Integer] : TLMDStringListItem{$IFDEF ZALNETOR_DEF}read GetArrayItem{$ENDIF ZALNETOR_DEF} {$IFDEF ZALNETOR_CPBD}read get_Contents{$ENDIF}; default;
        [IndexerName("Items")]
        [BrowsableAttribute(false)]
        public new TLMDStringListItem this[int index]
        {
            get
            {
                return GetArrayItem(index);
            }
        }

        // {P}    property ItemByName[Index : string] : TLMDStringListItem{$IFDEF ZALNETOR_DEF}read GetArrayNameItem{$ENDIF ZALNETOR_DEF} {$IFDEF ZALNETOR_CPBD}read get_ContentsByName{$ENDIF};
        [SpecialName]
        public new TLMDStringListItem get_ItemByName(string Index)
        {
            return GetArrayNameItem(Index);
        }

        static TLMDStringList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class StringListFactory : ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDCustomContainer.CustomContainerFactory
        {
            public static new StringListFactory Instance;

            public StringListFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(TLMDStringList).TypeHandle;
                FClassParent = ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDCustomContainer.CustomContainerFactory.Instance;
            }

            static StringListFactory()
            {
                // Builds the singleton, then forces TLMDStringList's class constructor and,
                // through it, Unit's.
                Instance = new TLMDStringList.StringListFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDStringList).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // The new list registers the item class on first construction, as the constructor
                // shows.
                return new TLMDStringList(AOwner);
            }
        }
    }
}
