/*
 * Defines three list components with their item types: an image list, a bitmap list whose entries
 * each hold one bitmap, and a wave list whose entries each hold one wave. Each list's constructor
 * sets the factory used to create its entries and its list-type tag. It also registers the item
 * class once per list type, through the shared ZALNETOR_ICRegistered flag array. The image and
 * bitmap lists answer the base class's index-based queries (size, palette, transparent colour,
 * drawing) by looking up the entry at a list index and working on it. Items stream their content
 * through a binary property, where a flag byte from WriteFlag tells ReadData which pixel format
 * applies and whether a payload follows. Bitmap items fill their bitmap only when it is first
 * read, from the source their owning container names.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORWave;


namespace ZALNETOR.Vcl.ZALNETORImageList
{
	/// <summary>
	/// Container whose entries are TLMDImageListItem objects; nearly every override casts
	/// FList[index] to that type and forwards to it, so callers must pass a list index that exists
	/// (only some methods check the upper bound).
	/// </summary>
	public class TLMDImageList : TLMDCustomImageList	
	{
		/// <summary>
		/// Returns the entry at FIndex, which the constructor and Assign set to 0; the as cast
		/// yields null if that entry is of another type.
		/// </summary>
		internal TLMDImageListItem GetList()
		{
			return FList[FIndex] as TLMDImageListItem;
		}
        
		internal TLMDImageListItem GetArrayItem(int Index)
		{
			return FList[Index] as TLMDImageListItem;
		}
        
		internal TLMDImageListItem GetArrayNameItem(string Index)
		{
			return get_ContentsByName(Index) as TLMDImageListItem;
		}

		/// <summary>
		/// Passes every entry to Proc in list order, from 0 to Count-1; with an empty list Proc is
		/// never called.
		/// </summary>
		public override void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			int last = FList.Count - 1;
            int _i = 0;
            while (_i <= last)
			{
				Proc(FList[_i] as TLMDImageListItem);
                _i++;
			}
		}

		/// <summary>
		/// Returning the list itself makes the list the owner reported for the children handed out
		/// by GetChildren.
		/// </summary>
		protected internal override System.ComponentModel.Component GetChildOwner()
		{
			return this;
		}
		/// <summary>
		/// From another image list: clears this list, appends the source's entries with AddList,
		/// copies its compression and pixel-format defaults and resets FIndex to 0; the finally
		/// makes EndUpdate(true) run even if copying throws. Any other source goes to base.Assign.
		/// </summary>
		public override void  Assign(MarshalByRefObject Source)
		{
			if ((Source) is TLMDImageList)
			{
				BeginUpdate();
				try
				{
					Clear();
					AddList((Source) as TLMDImageList);
					FDefault = ((Source) as TLMDImageList).DefaultCompressed;
					FDefaultPixel = ((Source) as TLMDImageList).DefaultPixelFormat;
					FIndex = 0;
				}
				finally
				{
					EndUpdate(true);
				}
			}
			else
				base.Assign(Source);
		}

		/// <summary>
		/// ZALNETOR_ICRegistered is indexed by the list-type byte, so only the first list of each
		/// type created in the process calls RegisterClass for its item factory; later instances
		/// skip it.
		/// </summary>
		public TLMDImageList(System.ComponentModel.Component aOwner)
			: base(aOwner)
		{
			FListClass = TLMDImageListItem.ImageListItemFactory.Instance;
			FListType = TLMDListItemClassType.icImageList;
            FIndex = 0;
			if (!ZALNETORCustomContainer.Unit.ZALNETOR_ICRegistered[(int)(byte)FListType])
			{
				ZALNETORCustomContainer.Unit.ZALNETOR_ICRegistered[(int)(byte)FListType] = true;
                Borland.Vcl.Classes.Unit.RegisterClass((ComponentClass)TLMDImageListItem.ImageListItemFactory.Instance);
			}
		}
		/// <summary>
		/// The Disposed_ flag makes a second Dispose call do nothing, so base.Dispose runs once.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				base.Dispose();
                Disposed_ = true;
			}
		}

		public override TCanvas BmpCanvas(int index)
		{
			return ((TLMDImageListItem)(FList[index])).GetImageBitmap().Canvas;
		}
		public override TRect ItemRect(int index, int item)
		{
			return ((TLMDImageListItem)(FList[index])).GetImageRect(item);
		}

		/// <summary>
		/// tp 0 gives the entry's Width and tp 1 its Height; any other tp, or index at or past
		/// Count, returns 0. Example: with two entries, Dimensions(1, 1) returns the second entry's
		/// Height and Dimensions(2, 0) returns 0.
		/// </summary>
		public override int Dimensions(int index, byte tp)
		{
			int result;
            result = 0;
            if (index < FList.Count)
			{
				switch (tp)
				{
					case 0:
						result = this[index].Width;
						break;
					case 1:
						result = this[index].Height;
						break;
				}
			}
            
			return result;
		}
		/// <summary>
		/// A null tb is ignored; otherwise the entry at index fills tb with picture number item.
		/// </summary>
		public override void GetBitmapItem(int index, int item, Borland.Vcl.Graphics.TBitmap tb)
		{
			if (tb != null)
				((TLMDImageListItem)(FList[index])).GetBitmap(item, tb);
		}

		/// <summary>
		/// True only when index &lt; Count and item lies in 0..entry.Count-1; the || stops before
		/// the entry is read when index is out of range. Example: an entry with 3 pictures accepts
		/// item 2 but rejects 3 and -1.
		/// </summary>
		public override bool IsValidItem(int index, int item)
		{
			bool result;
            if (index >= FList.Count || item >= ((TLMDImageListItem)(FList[index])).Count || item <= -1)
                result = false;
            else
                result = true;
			return result;
		}

		/// <summary>
		/// -1 marks an index past the end, which sets it apart from an entry that holds zero
		/// pictures.
		/// </summary>
		public override int ItemCount(int index)
		{
			if (index < FList.Count)
				return this[index].Count;
			return -1;
		}

		public override bool Masked(int index)
		{
			return this[index].Masked;
		}

		[return: Borland.Vcl.Windows.HPALETTE]
		public override uint Palette(int index)
		{
			uint result;
            result = 0;
            if (index < FList.Count)
                result = this[index].GetImageBitmap().Palette;
			return result;
		}

		/// <summary>
		/// 0xFFFFFF (white) is returned when index is at or past Count; otherwise the entry decides
		/// per item.
		/// </summary>
		public override TColor TransparentColor(int index, int item)
		{
			TColor result;
            result = (TColor)0xFFFFFF;
            if (index < FList.Count)
				result = this[index].TransparentColor(item);
			return result;
		}

		/// <summary>
		/// Same white default as TransparentColor when index is out of range; otherwise the entry
		/// reads the colour at aPoint in picture item.
		/// </summary>
		public override TColor GetColorAtPoint(TPoint aPoint, int index, int item)
		{
			TColor result;
            result = (TColor)0xFFFFFF;
            if (index < FList.Count)
				result = this[index].GetColorAtPoint(aPoint, item);
			return result;
		}

		/// <summary>
		/// Draw, DrawExt and ClipDraw do no range check; ListIndex picks the entry and Index the
		/// picture inside it.
		/// </summary>
		public override void Draw(TCanvas Canvas, int X, int Y, int ListIndex, int Index)
		{
			((TLMDImageListItem)(FList[ListIndex])).Draw(Canvas,X,Y,Index);
		}

		public override TRect DrawExt(TCanvas Canvas, TRect target, ushort flags, int ListIndex, int Index)
		{
			return ((TLMDImageListItem)(FList[ListIndex])).DrawExt(Canvas,target,flags,Index);
		}

		public override void ClipDraw(TCanvas Canvas, TRect target, ushort flags, int pos, TColor transColor, int ListIndex, int index)
		{
			((TLMDImageListItem)(FList[ListIndex])).ClipDraw(Canvas,target,flags,pos,transColor,index);
		}

		/// <summary>
		/// The entry at FIndex, the same one GetList returns.
		/// </summary>
		[Browsable(false)]
		public TLMDImageListItem Item 
		{
			get 
			{
				return GetList();
			}
		}

		[Browsable(false)]		
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public TLMDImageListItem this[int Index] 
		{ 
			get 
			{ 
				return GetArrayItem(Index); 
			} 
		}
        
		public TLMDImageListItem get_ItemByName(string Index) 
		{ 
			return GetArrayNameItem(Index); 
		}
        
		/// <summary>
		/// Redeclared with new only to add designer attributes; reads and writes go straight to the
		/// base property.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool DefaultCompressed 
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
        
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TLMDSavePixelFormat DefaultPixelFormat 
		{ 
			get
			{ 
				return base.DefaultPixelFormat; 
			} 
			set
			{ 
				base.DefaultPixelFormat = value; 
			} 
		}
		/// <summary>
		/// Forces the class constructor of Unit to run before this list type is first used.
		/// </summary>
		static TLMDImageList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		/// <summary>
		/// Factory the container uses to create lists: FInstanceTypeHandle names TLMDImageList and
		/// FClassParent links to the base list factory's Instance.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ImageListFactory : TLMDCustomImageList.ImageListClassFactory
		{
			public static ImageListFactory Instance;

			public ImageListFactory()
			{
				FInstanceTypeHandle = typeof(TLMDImageList).TypeHandle;
				FClassParent = TLMDCustomImageList.ImageListClassFactory.Instance;
			}
		    
			/// <summary>
			/// Creates the singleton Instance first, then runs TLMDImageList's static constructor.
			/// </summary>
			static ImageListFactory()
			{
				Instance = new ImageListFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDImageList).TypeHandle);
			}
			public override object CreateInstance(System.ComponentModel.Component aOwner)
			{
				return new TLMDImageList(aOwner);
			}
		} // class ImageListFactory
    } // class TLMDImageList
} // ns ZALNETOR.Vcl.ZALNETORImageList

namespace ZALNETOR.Vcl.ZALNETORBitmapList
{
	/// <summary>
	/// Entry holding one bitmap (FBitmap, created by the constructor and replaced by FreeData) plus
	/// the pixel format used when the bitmap is written out.
	/// </summary>
	public class TLMDBitmapListItem : TLMDListItem, IDisposable
	{
		internal Borland.Vcl.Graphics.TBitmap FBitmap;
		internal TLMDSavePixelFormat FPixelFormat;

		/// <summary>
		/// Loads FBitmap only when the component is neither loading nor in design mode and the
		/// bitmap is still empty; otherwise it returns FBitmap unchanged. An owner that is not a
		/// TLMDCustomContainer leaves it empty. BeginUpdate and EndUpdate(false) bracket the load,
		/// and the finally runs EndUpdate even if loading throws.
		/// </summary>
		internal Borland.Vcl.Graphics.TBitmap GetBitmap()
		{
			TLMDCustomContainer container;
			Borland.Vcl.Graphics.TBitmap result;
			result = FBitmap;
			if (!((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == TComponentState.csLoading) && !((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == TComponentState.csDesigning) && FBitmap.Empty)
			{
				try
				{
					BeginUpdate();
					if ((TComponentHelper.get_Owner(this)) is ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDCustomContainer)
					{
						container = (TComponentHelper.get_Owner(this)) as ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDCustomContainer;
						switch (container.Source)
						{
							// With a component source the bitmap only comes from streamed data, so
							// nothing is loaded here.
							case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDContainerSource.sdComponent: result = FBitmap;
								break;
							// Reads entry Ident from the file named by the owner's path prefix
							// joined with FileName.
							case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDContainerSource.sdFile: ZALNETOR.Vcl.ZALNETORBitmapList.Unit.LMDBMLGetItem((ZALNETORProcs.Unit.ZALNETORCreatePathPrefix(container.FilePrefix, true) + container.FileName), Ident, FBitmap);
								break;
							// Loads the resource named by Ident in decimal, with the owning bitmap
							// list's BaseName, from the executing assembly.
							case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDContainerSource.sdAppResource: FBitmap.LoadFromResourceName(Borland.Vcl.SysUtils.Unit.IntToStr(Ident), (container as TLMDBitmapList).BaseName, System.Reflection.Assembly.GetExecutingAssembly(), null);
								break;
							case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDContainerSource.sdLibResource:
								{
									string s;
									ZALNETORProcs.TLMDPathPrefix prefix = container.FilePrefix;
	                                // Prefix values below 2 load entry Ident from FileName itself;
	                                // larger values build a separate file per entry.
	                                if ((byte)prefix < 2)
									{
										ZALNETOR.Vcl.ZALNETORCustomImageList.Unit.ZALNETORBmpLoadFromFile(container.FileName, Ident, FBitmap);
									}
									else
									{
										if (((container.FilePrefix)) != ZALNETORProcs.TLMDPathPrefix.ppFixed)
											s = ZALNETORProcs.Unit.ZALNETORCreatePathPrefix(container.FilePrefix, true);
										else
											s = ZALNETORStrings.Unit.ZALNETORSlashAdd(Borland.Vcl.SysUtils.Unit.ExtractFilePath(container.FileName));
										// Name is directory + first three characters of FileName's
										// name part + Ident + the bitmap item suffix. Example: a
										// file name part "pics.lib" and Ident 7 give "pic7"
										// followed by the suffix.
										s = ((s + Borland.Delphi.System.Unit.Copy(Borland.Vcl.SysUtils.Unit.ExtractFileName(container.FileName), 1, 3) + Borland.Vcl.SysUtils.Unit.IntToStr(Ident)) + ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.LMDICGetItemSuffix(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap, true));
										ZALNETOR.Vcl.ZALNETORCustomImageList.Unit.ZALNETORBmpLoadFromFile(s, Ident, FBitmap);
									}
								}
								break;
							case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDContainerSource.sdPath:
								{
									string s;
									if (((container.FilePrefix)) != ZALNETORProcs.TLMDPathPrefix.ppFixed)
										s = ZALNETORProcs.Unit.ZALNETORCreatePathPrefix(container.FilePrefix, true);
									else
										s = ZALNETORStrings.Unit.ZALNETORSlashAdd(Borland.Vcl.SysUtils.Unit.ExtractFilePath(container.FileName));
									// Same per-entry file name as the library-resource case above,
									// but read with LoadFromFile instead of by Ident.
									s = ((s + Borland.Delphi.System.Unit.Copy(Borland.Vcl.SysUtils.Unit.ExtractFileName(container.FileName), 1, 3) + Borland.Vcl.SysUtils.Unit.IntToStr(Ident)) + ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.LMDICGetItemSuffix(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap, true));
									FBitmap.LoadFromFile(s);
								}
								break;
						}
					}
				}
				finally
				{
					EndUpdate(false);
				}
			}
            return result;
		}
		
		/// <summary>
		/// Assigns into the owned FBitmap rather than storing aValue, so FBitmap stays the same
		/// object the item frees.
		/// </summary>
		internal void SetBitmap(Borland.Vcl.Graphics.TBitmap aValue)
		{
			FBitmap.Assign(aValue);
		}
		protected internal override bool GetEmpty()
		{
			return FBitmap.Empty;
		}
		/// <summary>
		/// Registers a binary property named by IDS_INTERNAL whose reader and writer are ReadData
		/// and WriteData; the last argument true says there is data to write.
		/// </summary>
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineBinaryProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL),new TStreamProc(this.ReadData),new TStreamProc(this.WriteData),true);
		}

		/// <summary>
		/// Reads the flag byte and maps pixel-format bits in the order 16 mono, 32 4-bit, 64 8-bit,
		/// 128 16-bit, so the first set bit wins; none gives spfDefault. Bit 8 means bitmap data
		/// follows. Example: flag 72 (64+8) gives spf8bit and a bitmap is read.
		/// </summary>
		protected internal override void ReadData(TStream Stream)
		{
			byte fl;
			fl = ReadStd(Stream);
			if ((fl & 16) == 16)
				FPixelFormat = TLMDSavePixelFormat.spfMono;
			else if ((fl & 32) == 32)
				FPixelFormat = TLMDSavePixelFormat.spf4bit;
			else
				if ((fl & 64) == 64)
				FPixelFormat = TLMDSavePixelFormat.spf8bit;
			else
					if ((fl & 128) == 128)
				FPixelFormat = TLMDSavePixelFormat.spf16bit;
			else
						FPixelFormat = TLMDSavePixelFormat.spfDefault;
			if ((fl & 8) == 8)
				ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stReadBitmap(Stream, FBitmap, FCompressed);
		}

		/// <summary>
		/// The bitmap is written only when it is not empty, with the colour depth taken from
		/// ZALNETORPixelFormatColors at FPixelFormat's ordinal; WriteFlag sets bit 8 under the same
		/// condition.
		/// </summary>
		protected internal override void WriteData(TStream Stream)
		{
			WriteStd(Stream);
			if (!FBitmap.Empty)
				ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stWriteBitmap(Stream, FBitmap, FCompressed, ZALNETOR.Vcl.ZALNETORCustomImageList.Unit.ZALNETORPixelFormatColors[(int)(byte)FPixelFormat]);
		}

		/// <summary>
		/// Adds at most one pixel-format bit (spfDefault adds none) and bit 8 for a non-empty
		/// bitmap. Example: spf4bit with a bitmap gives the base flag OR 32 OR 8.
		/// </summary>
		protected internal override byte WriteFlag()
		{
			byte result;
            result = base.WriteFlag();
			switch (FPixelFormat)
			{
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDSavePixelFormat.spfMono: result = (byte)(result | 16u);
					break;
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDSavePixelFormat.spf4bit: result = (byte)(result | 32u);
					break;
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDSavePixelFormat.spf8bit: result = (byte)(result | 64u);
					break;
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDSavePixelFormat.spf16bit: result = (byte)(result | 128u);
					break;
			}
			if (!FBitmap.Empty)
				result = (byte)(result | 8u);
			return result;
		}

		/// <summary>
		/// Frees the bitmap and creates a new empty one, so FBitmap is not left pointing at a freed
		/// object.
		/// </summary>
		protected internal override void FreeData()
		{
			FBitmap.Free();
            FBitmap = new Borland.Vcl.Graphics.TBitmap();
		}
		public TLMDBitmapListItem(System.ComponentModel.Component aOwner)
			: base(aOwner)
		{
			FBitmap = new Borland.Vcl.Graphics.TBitmap();
		}
		
		/// <summary>
		/// Frees the bitmap before base.Dispose; the Disposed_ flag keeps a second call from
		/// freeing it again.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FBitmap.Free();
				base.Dispose();
                Disposed_ = true;
			}
		}

		/// <summary>
		/// Copies the shared fields with AssignStd, then the bitmap and pixel format; reading
		/// Source's Bitmap goes through its GetBitmap, which may load that item's picture first.
		/// </summary>
		public override void  Assign(MarshalByRefObject Source)
		{
			if ((Source) is TLMDBitmapListItem)
			{
				AssignStd(Source);
				FBitmap.Assign(((Source) as TLMDBitmapListItem).Bitmap);
				FPixelFormat = ((Source) as TLMDBitmapListItem).PixelFormat;
			}
			else
				base.Assign(Source);
		}

		/// <summary>
		/// Redeclared with new only to hide it from the designer; it passes through to the base.
		/// </summary>
		[Browsable(false)]
		public new bool Compressed 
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
        
		[Browsable(false)]
		public TLMDSavePixelFormat PixelFormat 
		{ 
			get
			{ 
				return FPixelFormat; 
			} 
			set
			{ 
				FPixelFormat = value; 
			} 
		}

		/// <summary>
		/// Reading goes through GetBitmap and may load the picture; writing goes through SetBitmap.
		/// </summary>
		public Borland.Vcl.Graphics.TBitmap Bitmap 
		{ 
			get
			{ 
				return GetBitmap(); 
			} 
			set
			{ 
				SetBitmap(value); 
			} 
		}
        
		/// <summary>
		/// Bitmap, Ident and Description report false here; the bitmap's content is streamed
		/// through the binary property defined in DefineProperties.
		/// </summary>
		public bool stored_Bitmap()
		{
			return false;
		}

		public ushort get_Ident()
		{
			return base.Ident;
		}
        
		public void set_Ident(ushort Value)
		{
			base.Ident = Value;
		}
        
		public bool stored_Ident()
		{
			return false;
		}

		public string get_Description()
		{
			return base.Description;
		}
        
		public void set_Description(string Value)
		{
			base.Description = Value;
		}
        
		public bool stored_Description()
		{
			return false;
		}

		/// <summary>
		/// Forces the class constructor of Unit to run before this item type is first used.
		/// </summary>
		static TLMDBitmapListItem()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		/// <summary>
		/// Item factory: FInstanceTypeHandle names TLMDBitmapListItem and FClassParent links to the
		/// base item factory's Instance; the static constructor builds Instance before touching the
		/// item type.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class BitmapListItemFactory : TLMDListItem.ListItemFactory
		{
			public static new BitmapListItemFactory Instance;

			public BitmapListItemFactory()
			{
				FInstanceTypeHandle = typeof(TLMDBitmapListItem).TypeHandle;
				FClassParent = TLMDListItem.ListItemFactory.Instance;
			}
		    
			static BitmapListItemFactory()
			{
				Instance = new BitmapListItemFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBitmapListItem).TypeHandle);
			}
			public override object CreateInstance(System.ComponentModel.Component aOwner)
			{
				return new TLMDBitmapListItem(aOwner);
			}
		} // class BitmapListItemFactory
    } // class TLMDBitmapListItem

	/// <summary>
	/// Container whose entries each hold one bitmap, so the item argument of most overrides is not
	/// used and an entry counts as 0 or 1 pictures.
	/// </summary>
	public class TLMDBitmapList : TLMDCustomImageList
	{
		internal string FBaseName = "";

		internal TLMDBitmapListItem GetArrayItem(int Index)
		{
			return FList[Index] as TLMDBitmapListItem;
		}
        
		internal TLMDBitmapListItem GetArrayNameItem(string Index)
		{
			return get_ContentsByName(Index) as TLMDBitmapListItem;
		}
        
		/// <summary>
		/// Bitmap of the entry at FIndex; reading it may trigger that entry's load.
		/// </summary>
		internal Borland.Vcl.Graphics.TBitmap GetBitmap()
		{
			return (FList[FIndex] as TLMDBitmapListItem).Bitmap;
		}

		/// <summary>
		/// Same one-time registration per list type as the image list, with the bitmap item
		/// factory.
		/// </summary>
		public TLMDBitmapList(System.ComponentModel.Component aOwner)
			: base(aOwner)
		{
			FListClass = TLMDBitmapListItem.BitmapListItemFactory.Instance;
			FListType = TLMDListItemClassType.icBitmap;
			FIndex = 0;
			if (!ZALNETORCustomContainer.Unit.ZALNETOR_ICRegistered[(int)(byte)FListType])
			{
				ZALNETORCustomContainer.Unit.ZALNETOR_ICRegistered[(int)(byte)FListType] = true;
                Borland.Vcl.Classes.Unit.RegisterClass((ComponentClass)TLMDBitmapListItem.BitmapListItemFactory.Instance);
			}
		}
		/// <summary>
		/// The Disposed_ flag keeps base.Dispose from running twice.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				base.Dispose();
                Disposed_ = true;
			}
		}

		public override TCanvas BmpCanvas(int index)
		{
			return this[index].Bitmap.Canvas;
		}

		/// <summary>
		/// The whole bitmap at the origin. Example: a 32x16 bitmap gives the rectangle 0, 0, 32,
		/// 16.
		/// </summary>
		public override TRect ItemRect(int index, int item)
		{
			return Borland.Vcl.Types.Unit.Rect(0, 0, this[index].Bitmap.Width, this[index].Bitmap.Height);
		}

		/// <summary>
		/// tp 0 gives the bitmap's Width and tp 1 its Height; other tp values, or index at or past
		/// Count, give 0.
		/// </summary>
		public override int Dimensions(int index, byte tp)
		{
			int result;
            result = 0;
            if (index < FList.Count)
			{
				switch (tp)
				{
					case 0: result = this[index].Bitmap.Width;
						break;
					case 1: result = this[index].Bitmap.Height;
						break;
				}
			}
            
			return result;
		}

		/// <summary>
		/// False when index is at or past Count or the entry is empty; item is not checked since
		/// each entry has one picture.
		/// </summary>
		public override bool IsValidItem(int index, int item)
		{
			bool result;
            if (index >= FList.Count || this[index].Empty)
                result = false;
            else
                result = true;
			return result;
		}

		/// <summary>
		/// A null tb is ignored; otherwise the entry's bitmap is assigned into tb.
		/// </summary>
		public override void GetBitmapItem(int index, int item, Borland.Vcl.Graphics.TBitmap tb)
		{
			if (tb != null)
				tb.Assign(this[index].Bitmap);
		}

		/// <summary>
		/// 1 for an existing non-empty entry, else 0.
		/// </summary>
		public override int ItemCount(int index)
		{
			int result;
            result = 0;
            if (index < FList.Count && !this[index].Empty)
				result = 1;
            
			return result;
		}

		/// <summary>
		/// Bitmap entries are always reported as unmasked.
		/// </summary>
		public override bool Masked(int index)
		{
			return false;
		}

		/// <summary>
		/// Returns the entry bitmap's palette handle, or 0 when index is at or past Count.
		/// </summary>
		[return: Borland.Vcl.Windows.HPALETTE]
		public override uint Palette(int index)
		{
			uint result;
            result = 0;
            if (index < FList.Count)
                result = this[index].Bitmap.Palette;
			return result;
		}

		/// <summary>
		/// Returns the bitmap's own TransparentColor, or white (0xFFFFFF) when index is at or past
		/// Count.
		/// </summary>
		public override TColor TransparentColor(int index, int item)
		{
			TColor result;
            result = (TColor)0xFFFFFF;
            if (index < FList.Count)
				result = this[index].Bitmap.TransparentColor;
			return result;
		}

		/// <summary>
		/// Reads the pixel at aPoint from the entry bitmap's canvas; white when index is at or past
		/// Count.
		/// </summary>
		public override TColor GetColorAtPoint(TPoint aPoint, int index, int item)
		{
			TColor result;
            result = (TColor)0xFFFFFF;
            if (index < FList.Count)
                result = this[index].Bitmap.Canvas.get_Pixels(aPoint.X, aPoint.Y);
			return result;
		}

		/// <summary>
		/// Draws into a rectangle the bitmap's own size placed at X, Y, passing 0 for both flags
		/// and transparent colour.
		/// </summary>
		public override void Draw(TCanvas Canvas, int X, int Y, int ListIndex, int Index)
		{
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(Canvas, 
			Borland.Vcl.Types.Unit.Bounds(X, Y, this[ListIndex].Bitmap.Width, this[ListIndex].Bitmap.Height), this[ListIndex].Bitmap, 0, 0);
		}

		/// <summary>
		/// Uses the bitmap's own TransparentColor, while ClipDraw below uses the colour the caller
		/// passes.
		/// </summary>
		public override TRect DrawExt(TCanvas Canvas, TRect target, ushort flags, int ListIndex, int Index)
		{
			return ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(Canvas, target, this[ListIndex].Bitmap, flags, this[ListIndex].Bitmap.TransparentColor);
		}

		public override void ClipDraw(TCanvas Canvas, TRect target, ushort flags, int pos, TColor transColor, int ListIndex, int index)
		{
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpClipDraw(Canvas, target, this[ListIndex].Bitmap, flags, pos, transColor);
		}

		[Browsable(false)]
		public Borland.Vcl.Graphics.TBitmap Item 
		{
			get 
			{
				return GetBitmap();
			}
		}
        
		[Browsable(false)]		
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public TLMDBitmapListItem this[int Index] 
		{ 
			get 
			{ 
				return GetArrayItem(Index); 
			} 
		}
        
		public TLMDBitmapListItem get_ItemByName(string Index) 
		{ 
			return GetArrayNameItem(Index); 
		}
        
		/// <summary>
		/// Passed with Ident's decimal text to LoadFromResourceName when entries load from
		/// application resources.
		/// </summary>
		[Browsable(true)]
		public string BaseName 
		{ 
			get
			{ 
				return FBaseName; 
			} 
			set
			{ 
				FBaseName = value; 
			} 
		}
        
		[Browsable(true)]
		[DefaultValue((short)0)]
		public new bool DefaultCompressed 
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
        
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TLMDSavePixelFormat DefaultPixelFormat 
		{ 
			get
			{ 
				return base.DefaultPixelFormat; 
			} 
			set
			{ 
				base.DefaultPixelFormat = value; 
			} 
		}
		/// <summary>
		/// Forces the class constructor of Unit to run before this list type is first used.
		/// </summary>
		static TLMDBitmapList()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		/// <summary>
		/// List factory: FInstanceTypeHandle names TLMDBitmapList; the static constructor builds
		/// Instance and then runs the list's static constructor.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class BitmapListFactory : TLMDCustomImageList.ImageListClassFactory
		{
			public static BitmapListFactory Instance;

			public BitmapListFactory()
			{
				FInstanceTypeHandle = typeof(TLMDBitmapList).TypeHandle;
				FClassParent = TLMDCustomImageList.ImageListClassFactory.Instance;
			}
		    
			static BitmapListFactory()
			{
				Instance = new BitmapListFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBitmapList).TypeHandle);
			}
			public override object CreateInstance(System.ComponentModel.Component aOwner)
			{
				return new TLMDBitmapList(aOwner);
			}
		} // class BitmapListFactory
    } // class TLMDBitmapList

} // ns ZALNETOR.Vcl.ZALNETORBitmapList

namespace ZALNETOR.Vcl.ZALNETORWaveList
{
	/// <summary>
	/// Entry holding one TLMDWave created in the constructor; FreeData empties it with FreeWave and
	/// keeps the same object.
	/// </summary>
	public class TLMDWaveListItem : TLMDListItem, IDisposable
	{
		internal TLMDWave FWave;

		/// <summary>
		/// Assigns into the owned FWave, so the item keeps the same wave object.
		/// </summary>
		internal void SetWave(TLMDWave aValue)
		{
			FWave.Assign(aValue);
		}

		/// <summary>
		/// Registers the IDS_INTERNAL binary property with ReadData and WriteData, as the bitmap
		/// item does.
		/// </summary>
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineBinaryProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL), new TStreamProc(this.ReadData), new TStreamProc(this.WriteData), true);
		}

		protected internal override bool GetEmpty()
		{
			return FWave.Empty;
		}

		/// <summary>
		/// Flag bit 8 means wave data follows; without it the wave is emptied, so a stored empty
		/// entry is read back empty.
		/// </summary>
		protected internal override void ReadData(TStream Stream)
		{
			if ((ReadStd(Stream) & 8) == 8)
				ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stReadWave(Stream, FWave, FCompressed);
			else
				FWave.FreeWave();
		}

		/// <summary>
		/// Writes the standard header, then hands the wave and the Compressed setting to
		/// stWriteWave.
		/// </summary>
		protected internal override void WriteData(TStream Stream)
		{
			WriteStd(Stream);
			ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stWriteWave(Stream, FWave, FCompressed);
		}

		/// <summary>
		/// Adds bit 8 only when the wave has content; ReadData tests the same bit.
		/// </summary>
		protected internal override byte WriteFlag()
		{
			byte result;
            result = base.WriteFlag();
			if (!FWave.Empty)
				result = (byte)(result | 8u);
			return result;
		}

		protected internal override void FreeData()
		{
			FWave.FreeWave();
		}
		public TLMDWaveListItem(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			FWave = new TLMDWave();
		}
	    
		/// <summary>
		/// Frees the wave before base.Dispose; the Disposed_ flag keeps a second call from freeing
		/// it again.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FWave.Free();
				base.Dispose();
                Disposed_ = true;
			}
		}

		/// <summary>
		/// Copies Ident, Description and Compressed into the fields, then assigns the source's wave
		/// into FWave; other sources go to base.Assign.
		/// </summary>
		public override void  Assign(MarshalByRefObject Source)
		{
			if ((Source) is TLMDWaveListItem)
			{
				FIdent = ((Source) as TLMDWaveListItem).Ident;
				FDescription = ((Source) as TLMDWaveListItem).Description;
				FCompressed = ((Source) as TLMDWaveListItem).Compressed;
				FWave.Assign(((Source) as TLMDWaveListItem).Wave);
			}
			else
				base.Assign(Source);
		}

		[Browsable(false)]
		public new bool Compressed 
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

		/// <summary>
		/// Unlike the bitmap item, reading returns FWave as it is, with no loading; writing goes
		/// through SetWave.
		/// </summary>
		public ZALNETOR.Vcl.ZALNETORWave.TLMDWave Wave
		{
			get
			{
				return FWave;
			}
			set
			{
				SetWave(value);
			}
		}

		/// <summary>
		/// The wave's content is streamed through the binary property, not as this property.
		/// </summary>
		public bool stored_Wave()
		{
			return false;
		}
        
		/// <summary>
		/// Description and Ident are redeclared with new to make them visible in the designer; both
		/// pass through to the base.
		/// </summary>
		[Browsable(true)]
		public new string Description 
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
        
		[Browsable(true)]
		public new ushort Ident 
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
		/// Forces the class constructor of Unit to run before this item type is first used.
		/// </summary>
		static TLMDWaveListItem()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		/// <summary>
		/// Item factory: FInstanceTypeHandle names TLMDWaveListItem; the static constructor builds
		/// Instance, then runs the item's static constructor.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class WaveListItemFactory : TLMDListItem.ListItemFactory
		{
			public static new WaveListItemFactory Instance;

			public WaveListItemFactory()
			{
				FInstanceTypeHandle = typeof(TLMDWaveListItem).TypeHandle;
				FClassParent = TLMDListItem.ListItemFactory.Instance;
			}
		    
			static WaveListItemFactory()
			{
				Instance = new WaveListItemFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDWaveListItem).TypeHandle);
			}
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDWaveListItem(AOwner);
			}
		} // class WaveListItemFactory
    } // class TLMDWaveListItem

	/// <summary>
	/// Container of wave entries based directly on TLMDCustomContainer, so it has none of the
	/// image-list drawing or size queries.
	/// </summary>
	public class TLMDWaveList : TLMDCustomContainer
	{
		/// <summary>
		/// Reads through the base class's indexer and casts; an entry of another type gives null.
		/// </summary>
		internal TLMDWaveListItem GetArrayItem(int index)
		{
			return (base[index] as TLMDWaveListItem);
		}
        
		internal TLMDWaveListItem GetArrayNameItem(string Index)
		{
			return get_ContentsByName(Index) as TLMDWaveListItem;
		}

		/// <summary>
		/// Sets the wave item factory and the icWave type, then registers the item class once per
		/// process through the shared flag array.
		/// </summary>
		public TLMDWaveList(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			FListClass = TLMDWaveListItem.WaveListItemFactory.Instance;
			FListType = TLMDListItemClassType.icWave;
			if (!ZALNETORCustomContainer.Unit.ZALNETOR_ICRegistered[(int)(byte)FListType])
			{
				ZALNETORCustomContainer.Unit.ZALNETOR_ICRegistered[(int)(byte)FListType] = true;
                Borland.Vcl.Classes.Unit.RegisterClass((ComponentClass)TLMDWaveListItem.WaveListItemFactory.Instance);
			}
		}

		[Browsable(false)]		
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public TLMDWaveListItem this[int index] 
		{ 
			get 
			{ 
				return GetArrayItem(index); 
			} 
		}
        
		public TLMDWaveListItem get_ItemByName(string Index) 
		{ 
			return GetArrayNameItem(Index); 
		}
        
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool DefaultCompressed 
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
		static TLMDWaveList()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		/// <summary>
		/// List factory: FInstanceTypeHandle names TLMDWaveList and FClassParent links to the base
		/// container factory's Instance.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class WaveListFactory : TLMDCustomContainer.CustomContainerFactory
		{
			public static WaveListFactory Instance;

			public WaveListFactory()
			{
				FInstanceTypeHandle = typeof(TLMDWaveList).TypeHandle;
				FClassParent = TLMDCustomContainer.CustomContainerFactory.Instance;
			}
		    
			/// <summary>
			/// Creates the singleton Instance first, then runs TLMDWaveList's static constructor.
			/// </summary>
			static WaveListFactory()
			{
				Instance = new WaveListFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDWaveList).TypeHandle);
			}
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDWaveList(AOwner);
			}
		} // class WaveListFactory
    } // class TLMDWaveList
} // ns ZALNETOR.Vcl.ZALNETORWaveList
