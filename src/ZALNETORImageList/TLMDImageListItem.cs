using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORImageList
{
	/// <summary>
	/// One list of an image list: images of one size (Width x Height) kept side by side in one
	/// bitmap, image i at x = i * Width, which grows by AllocBy images at a time. An image added with
	/// a mask or a mask colour is drawn with that colour left out while Masked is set. Streamed after
	/// the standard header as: Int32 Width, Height, AllocBy and image count, a Masked byte, for each
	/// image a mask byte and its Int32 mask colour, then the bitmap (flag 8) in the pixel format the
	/// flag bits 16..128 name, as the bitmap list item does.
	/// </summary>
	public class TLMDImageListItem : TLMDListItem, IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ImageListItemFactory : TLMDListItem.ListItemFactory
		{
			public static new ImageListItemFactory Instance;

			public ImageListItemFactory()
			{
				FInstanceTypeHandle = typeof(TLMDImageListItem).TypeHandle;
				FClassParent = TLMDListItem.ListItemFactory.Instance;
			}

			static ImageListItemFactory()
			{
				Instance = new ImageListItemFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDImageListItem).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDImageListItem(AOwner);
			}
		}

		// The colour written into the pixels a mask bitmap leaves out.
		internal const TColor MaskKeyColor = TColor.clFuchsia;

		internal TBitmap FBitmap;
		internal TList FInfos;
		internal int FWidth = 16;
		internal int FHeight = 16;
		internal int FAllocBy = 4;
		internal bool FMasked = true;
		internal TLMDSavePixelFormat FPixelFormat;

		public TLMDImageListItem(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			FBitmap = new TBitmap();
			FInfos = new TList();
		}

		public override void Dispose()
		{
			if (!Disposed_)
			{
				ClearInfos();
				FBitmap.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		internal TLMDImageInfo GetInfo(int Index)
		{
			if (Index < 0 || Index >= FInfos.Count)
				throw new EListError("List index out of bounds (" + Index + ")");
			return (TLMDImageInfo)FInfos[Index];
		}

		internal bool IsValid(int Index)
		{
			return Index >= 0 && Index < FInfos.Count;
		}

		void ClearInfos()
		{
			for (int i = 0; i < FInfos.Count; i++)
				Unit.DisposeImageInfo((TLMDImageInfo)FInfos[i]);
			FInfos.Clear();
		}

		// The images that fit into the bitmap as it is.
		int Capacity()
		{
			return FWidth > 0 ? FBitmap.Width / FWidth : 0;
		}

		void Grow(int Needed)
		{
			int cap = Capacity();
			if (cap >= Needed && FBitmap.Height == FHeight)
				return;
			while (cap < Needed)
				cap += Math.Max(1, FAllocBy);
			FBitmap.Height = FHeight;
			FBitmap.Width = cap * FWidth;
		}

		// Each image's Offset after images moved.
		void Renumber()
		{
			for (int i = 0; i < FInfos.Count; i++)
				((TLMDImageInfo)FInfos[i]).Offset = i * FWidth;
		}

		// Copies Count image slots from slot Src to slot Dst (the ranges may overlap).
		void MoveSlots(int Src, int Dst, int Count)
		{
			if (Count <= 0 || Src == Dst)
				return;
			TBitmap tmp = new TBitmap();
			try
			{
				tmp.Width = Count * FWidth;
				tmp.Height = FHeight;
				tmp.Canvas.CopyRect(new TRect(0, 0, tmp.Width, FHeight), FBitmap.Canvas, new TRect(Src * FWidth, 0, (Src + Count) * FWidth, FHeight));
				FBitmap.Canvas.CopyRect(new TRect(Dst * FWidth, 0, (Dst + Count) * FWidth, FHeight), tmp.Canvas, new TRect(0, 0, tmp.Width, FHeight));
			}
			finally
			{
				tmp.Free();
			}
		}

		// Room for Count images at Index: the images from Index on move up.
		void MakeRoom(int Index, int Count)
		{
			Grow(FInfos.Count + Count);
			MoveSlots(Index, Index + Count, FInfos.Count - Index);
			for (int i = 0; i < Count; i++)
				FInfos.Insert(Index + i, Unit.AllocImageInfo());
		}

		/// <summary>The rectangle of image item in the bitmap of GetImageBitmap.</summary>
		public TRect GetImageRect(int item)
		{
			int x = GetInfo(item).Offset;
			return new TRect(x, 0, x + FWidth, FHeight);
		}

		/// <summary>The bitmap holding the images side by side (without room kept for more).</summary>
		public TBitmap GetImageBitmap()
		{
			if (Capacity() > FInfos.Count)
				FBitmap.Width = FInfos.Count * FWidth;
			return FBitmap;
		}

		/// <summary>
		/// Adds the images of Image (one per Width pixels of it, at least one) with the mask Mask
		/// (white where the image is left out), or without a mask when Mask is null; returns the
		/// index of the first, -1 when Image is empty.
		/// </summary>
		public int Add(TBitmap Image, TBitmap Mask)
		{
			int first = AddImage(Image, false, MaskKeyColor);
			if (first < 0 || Mask == null || Mask.Empty)
				return first;
			// The pixels the mask leaves out take the key colour, which is then drawn transparent.
			int w = Image.Width / (FInfos.Count - first);
			for (int i = first; i < FInfos.Count; i++)
			{
				TLMDImageInfo info = GetInfo(i);
				int sx = (i - first) * w;
				for (int y = 0; y < FHeight; y++)
					for (int x = 0; x < FWidth; x++)
					{
						int mx = sx + x * w / FWidth, my = y * Image.Height / FHeight;
						if (mx < Mask.Width && my < Mask.Height && ((int)Mask.Canvas.get_Pixels(mx, my) & 0xFFFFFF) != 0)
							FBitmap.Canvas.set_Pixels(info.Offset + x, y, MaskKeyColor);
					}
				info.HasMask = true;
				info.TransColor = MaskKeyColor;
			}
			Change();
			return first;
		}

		/// <summary>As Add, the pixels of MaskColor being left out.</summary>
		public int AddMasked(TBitmap Image, TColor MaskColor)
		{
			return AddImage(Image, true, MaskColor);
		}

		int AddImage(TBitmap Image, bool HasMask, TColor MaskColor)
		{
			if (Image == null || Image.Empty || FWidth <= 0 || FHeight <= 0)
				return -1;
			int n = Math.Max(1, Image.Width / FWidth);
			int w = n == 1 ? Image.Width : FWidth;
			int first = FInfos.Count;
			MakeRoom(first, n);
			Renumber();
			for (int i = 0; i < n; i++)
			{
				TLMDImageInfo info = GetInfo(first + i);
				FBitmap.Canvas.CopyRect(GetImageRect(first + i), Image.Canvas, new TRect(i * w, 0, i * w + w, Image.Height));
				info.HasMask = HasMask;
				info.TransColor = (TColor)Borland.Vcl.Graphics.Unit.ColorToRGB(MaskColor);
			}
			Change();
			return first;
		}

		/// <summary>Inserts copies of all images of Source at Index.</summary>
		public void InsertImages(int Index, TLMDImageListItem Source)
		{
			if (Source == null || Source == this || Source.Count == 0)
				return;
			if (Index < 0 || Index > FInfos.Count)
				throw new EListError("List index out of bounds (" + Index + ")");
			int n = Source.Count;
			MakeRoom(Index, n);
			Renumber();
			for (int i = 0; i < n; i++)
			{
				TLMDImageInfo src = Source.GetInfo(i), info = GetInfo(Index + i);
				FBitmap.Canvas.CopyRect(GetImageRect(Index + i), Source.FBitmap.Canvas, Source.GetImageRect(i));
				info.HasMask = src.HasMask;
				info.TransColor = src.TransColor;
			}
			Change();
		}

		/// <summary>Appends copies of all images of Source.</summary>
		public void AddImages(TLMDImageListItem Source)
		{
			InsertImages(FInfos.Count, Source);
		}

		public void Delete(int Index)
		{
			Unit.DisposeImageInfo(GetInfo(Index));
			MoveSlots(Index + 1, Index, FInfos.Count - Index - 1);
			FInfos.Delete(Index);
			Renumber();
			Change();
		}

		public void Move(int CurIndex, int NewIndex)
		{
			if (CurIndex == NewIndex)
				return;
			TLMDImageInfo info = GetInfo(CurIndex);
			GetInfo(NewIndex);
			TBitmap img = new TBitmap();
			try
			{
				GetBitmap(CurIndex, img);
				MoveSlots(CurIndex + 1, CurIndex, FInfos.Count - CurIndex - 1);
				FInfos.Delete(CurIndex);
				MoveSlots(NewIndex, NewIndex + 1, FInfos.Count - NewIndex);
				FInfos.Insert(NewIndex, info);
				Renumber();
				FBitmap.Canvas.CopyRect(GetImageRect(NewIndex), img.Canvas, new TRect(0, 0, FWidth, FHeight));
			}
			finally
			{
				img.Free();
			}
			Change();
		}

		public void Clear()
		{
			if (FInfos.Count == 0 && FBitmap.Empty)
				return;
			ClearInfos();
			FBitmap.Width = 0;
			Change();
		}

		/// <summary>
		/// Replaces the images by those of a bitmap file cut into Count images side by side; with
		/// Transparent the colour of its bottom left pixel is left out.
		/// </summary>
		public void LoadFromBitmap(string FileName, int Count, bool Transparent)
		{
			TBitmap bm = new TBitmap();
			try
			{
				bm.LoadFromFile(FileName);
				BeginUpdate();
				try
				{
					ClearInfos();
					FBitmap.Width = 0;
					FWidth = Math.Max(1, bm.Width / Math.Max(1, Count));
					FHeight = Math.Max(1, bm.Height);
					FMasked = Transparent;
					if (Transparent)
						AddMasked(bm, bm.TransparentColor);
					else
						Add(bm, null);
				}
				finally
				{
					EndUpdate(true);
				}
			}
			finally
			{
				bm.Free();
			}
		}

		/// <summary>Copies image item into tb (sized to the image); the mask colour becomes tb's transparent colour.</summary>
		public void GetBitmap(int item, TBitmap tb)
		{
			TLMDImageInfo info = GetInfo(item);
			tb.Width = FWidth;
			tb.Height = FHeight;
			tb.Canvas.CopyRect(new TRect(0, 0, FWidth, FHeight), FBitmap.Canvas, GetImageRect(item));
			if (info.HasMask)
				tb.TransparentColor = info.TransColor;
		}

		/// <summary>The mask of image item into tb: white where the image is left out, black elsewhere.</summary>
		public void GetMaskBitmap(int item, TBitmap tb)
		{
			TLMDImageInfo info = GetInfo(item);
			tb.Width = FWidth;
			tb.Height = FHeight;
			tb.Canvas.Brush.Color = TColor.clBlack;
			tb.Canvas.FillRect(new TRect(0, 0, FWidth, FHeight));
			if (!info.HasMask)
				return;
			int key = Borland.Vcl.Graphics.Unit.ColorToRGB(info.TransColor) & 0xFFFFFF;
			for (int y = 0; y < FHeight; y++)
				for (int x = 0; x < FWidth; x++)
					if (((int)FBitmap.Canvas.get_Pixels(info.Offset + x, y) & 0xFFFFFF) == key)
						tb.Canvas.set_Pixels(x, y, TColor.clWhite);
		}

		/// <summary>The colour left out of image item: its mask colour, else its bottom left pixel's.</summary>
		public TColor TransparentColor(int item)
		{
			TLMDImageInfo info = GetInfo(item);
			if (info.HasMask)
				return info.TransColor;
			return FBitmap.Canvas.get_Pixels(info.Offset, FHeight - 1);
		}

		/// <summary>The colour of image item at aPoint; white outside the image.</summary>
		public TColor GetColorAtPoint(TPoint aPoint, int item)
		{
			if (!IsValid(item) || aPoint.X < 0 || aPoint.Y < 0 || aPoint.X >= FWidth || aPoint.Y >= FHeight)
				return TColor.clWhite;
			return FBitmap.Canvas.get_Pixels(GetInfo(item).Offset + aPoint.X, aPoint.Y);
		}

		/// <summary>Draws image Index at its own size at X, Y.</summary>
		public void Draw(TCanvas Canvas, int X, int Y, int Index)
		{
			DrawExt(Canvas, new TRect(X, Y, X + FWidth, Y + FHeight), 0, Index);
		}

		/// <summary>Draws image Index into target as the flags of ZALNETORBmpDraw say; returns where it went.</summary>
		public TRect DrawExt(TCanvas Canvas, TRect target, ushort flags, int Index)
		{
			if (!IsValid(Index))
				return new TRect(target.Left, target.Top, target.Left, target.Top);
			TColor trans = TransparentColor(Index);
			if (FMasked && GetInfo(Index).HasMask)
				flags |= 64;
			TBitmap img = new TBitmap();
			try
			{
				GetBitmap(Index, img);
				return ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(Canvas, target, img, flags, trans);
			}
			finally
			{
				img.Free();
			}
		}

		/// <summary>Draws image index into target, tiles aligned to the origin pos (see ZALNETORBmpClipDraw).</summary>
		public void ClipDraw(TCanvas Canvas, TRect target, ushort flags, int pos, TColor transColor, int index)
		{
			if (!IsValid(index))
				return;
			if (FMasked && GetInfo(index).HasMask)
			{
				flags |= 64;
				transColor = GetInfo(index).TransColor;
			}
			TBitmap img = new TBitmap();
			try
			{
				GetBitmap(index, img);
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpClipDraw(Canvas, target, img, flags, pos, transColor);
			}
			finally
			{
				img.Free();
			}
		}

		protected internal override bool GetEmpty()
		{
			return FInfos.Count == 0;
		}

		protected internal override void FreeData()
		{
			Clear();
		}

		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineBinaryProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL), new TStreamProc(this.ReadData), new TStreamProc(this.WriteData), true);
		}

		protected internal override byte WriteFlag()
		{
			byte result = base.WriteFlag();
			switch (FPixelFormat)
			{
				case TLMDSavePixelFormat.spfMono: result = (byte)(result | 16u);
					break;
				case TLMDSavePixelFormat.spf4bit: result = (byte)(result | 32u);
					break;
				case TLMDSavePixelFormat.spf8bit: result = (byte)(result | 64u);
					break;
				case TLMDSavePixelFormat.spf16bit: result = (byte)(result | 128u);
					break;
			}
			if (FInfos.Count > 0)
				result = (byte)(result | 8u);
			return result;
		}

		protected internal override void WriteData(TStream Stream)
		{
			WriteStd(Stream);
			Stream.Write(FWidth);
			Stream.Write(FHeight);
			Stream.Write(FAllocBy);
			Stream.Write(FInfos.Count);
			Stream.WriteBuffer(new byte[] { (byte)(FMasked ? 1 : 0) }, 1);
			for (int i = 0; i < FInfos.Count; i++)
			{
				Stream.WriteBuffer(new byte[] { (byte)(GetInfo(i).HasMask ? 1 : 0) }, 1);
				Stream.Write((int)GetInfo(i).TransColor);
			}
			if (FInfos.Count > 0)
				ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stWriteBitmap(Stream, GetImageBitmap(), FCompressed, ZALNETOR.Vcl.ZALNETORCustomImageList.Unit.ZALNETORPixelFormatColors[(int)(byte)FPixelFormat]);
		}

		protected internal override void ReadData(TStream Stream)
		{
			byte fl = ReadStd(Stream);
			if ((fl & 16) == 16)
				FPixelFormat = TLMDSavePixelFormat.spfMono;
			else if ((fl & 32) == 32)
				FPixelFormat = TLMDSavePixelFormat.spf4bit;
			else if ((fl & 64) == 64)
				FPixelFormat = TLMDSavePixelFormat.spf8bit;
			else if ((fl & 128) == 128)
				FPixelFormat = TLMDSavePixelFormat.spf16bit;
			else
				FPixelFormat = TLMDSavePixelFormat.spfDefault;
			FWidth = ReadInt(Stream);
			FHeight = ReadInt(Stream);
			FAllocBy = ReadInt(Stream);
			int count = ReadInt(Stream);
			byte[] b = new byte[1];
			Stream.ReadBuffer(b, 1);
			FMasked = b[0] != 0;
			ClearInfos();
			for (int i = 0; i < count; i++)
			{
				TLMDImageInfo info = Unit.AllocImageInfo();
				Stream.ReadBuffer(b, 1);
				info.HasMask = b[0] != 0;
				info.TransColor = (TColor)ReadInt(Stream);
				FInfos.Add(info);
			}
			FBitmap.Width = 0;
			if ((fl & 8) == 8)
				ZALNETOR.Vcl.ZALNETORStreamUtils.Unit.stReadBitmap(Stream, FBitmap, FCompressed);
			Renumber();
			Change();
		}

		static int ReadInt(TStream Stream)
		{
			int value = 0;
			if (Stream.Read(ref value) != 4)
				throw new EReadError("Stream read error");
			return value;
		}

		public override void Assign(MarshalByRefObject Source)
		{
			TLMDImageListItem src = Source as TLMDImageListItem;
			if (src != null)
			{
				if (src == this)
					return;
				AssignStd(src);
				FWidth = src.FWidth;
				FHeight = src.FHeight;
				FAllocBy = src.FAllocBy;
				FMasked = src.FMasked;
				FPixelFormat = src.FPixelFormat;
				ClearInfos();
				FBitmap.Assign(src.FBitmap);
				for (int i = 0; i < src.FInfos.Count; i++)
				{
					TLMDImageInfo info = Unit.AllocImageInfo();
					info.HasMask = src.GetInfo(i).HasMask;
					info.TransColor = src.GetInfo(i).TransColor;
					FInfos.Add(info);
				}
				Renumber();
				Change();
			}
			else
				base.Assign(Source);
		}

		[Browsable(false)]
		public int Count
		{
			get { return FInfos.Count; }
		}

		/// <summary>The image width; a new size empties the list.</summary>
		public int Width
		{
			get { return FWidth; }
			set { SetSize(value, FHeight); }
		}

		/// <summary>The image height; a new size empties the list.</summary>
		public int Height
		{
			get { return FHeight; }
			set { SetSize(FWidth, value); }
		}

		void SetSize(int aWidth, int aHeight)
		{
			if (aWidth == FWidth && aHeight == FHeight)
				return;
			ClearInfos();
			FBitmap.Width = 0;
			FWidth = Math.Max(1, aWidth);
			FHeight = Math.Max(1, aHeight);
			Change();
		}

		public bool Masked
		{
			get { return FMasked; }
			set
			{
				if (value != FMasked)
				{
					FMasked = value;
					Change();
				}
			}
		}

		/// <summary>How many images the bitmap grows by when full.</summary>
		public int AllocBy
		{
			get { return FAllocBy; }
			set { FAllocBy = Math.Max(1, value); }
		}

		[Browsable(false)]
		public TLMDSavePixelFormat PixelFormat
		{
			get { return FPixelFormat; }
			set { FPixelFormat = value; }
		}

		static TLMDImageListItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
