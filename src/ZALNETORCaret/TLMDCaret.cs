/*
 * Wraps a Windows system caret for an owning custom control. Shape, size, blink rate and optional
 * bitmap are kept in fields, and BuildCaret turns them into a CreateCaret call on the owner's
 * window handle. Enable builds the caret on its first call only, then applies the blink rate and
 * shows it. Disable and DestroyCaret restore the system blink time that was captured at
 * construction. Setters only store values, so shape changes reach Windows only when BuildCaret
 * runs again.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORUtils;
namespace ZALNETOR.Vcl.ZALNETORCaret
{
	public partial class TLMDCaret : ZALNETOR.Vcl.ZALNETORObject.TLMDObject, System.IDisposable
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class CaretFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
		{
			public static new CaretFactory Instance;

			public CaretFactory() : base()
			{
				FInstanceTypeHandle = typeof(TLMDCaret).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}

			static CaretFactory()
			{
				Instance = new ZALNETOR.Vcl.ZALNETORCaret.TLMDCaret.CaretFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCaret).TypeHandle);
			}

			public virtual object CreateWithOwner(ZALNETOR.Vcl.ZALNETORCustomControl.TLMDCustomControl Owner, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((CaretOption)0)]CaretOption option)
			{
				return new TLMDCaret(Owner, option);
			}

			public override object CreateInstance()
			{
				return new TLMDCaret();
			}
		}

		/// <summary>
		/// BuildCaret, Enable, Disable and SetCaretPos use this owner's Handle, Focused and
		/// ComponentState, so it must be set before any of them are called.
		/// </summary>
		internal ZALNETOR.Vcl.ZALNETORCustomControl.TLMDCustomControl FOwner;
		internal Borland.Vcl.Types.TPoint FPos;
		internal TLMDCaretStyles FStyle;
		internal ushort FWidth;
		internal ushort FHeight;
		internal ushort FImageIndex;
		internal ushort FListIndex;
		internal ushort FFontHeight;
		internal ushort FBlinkRate;
		/// <summary>
		/// The system blink time read in the constructor. It is written back whenever the caret is
		/// hidden or destroyed, because SetCaretBlinkTime changes a system-wide setting.
		/// </summary>
		internal ushort FOldBlinkRate;
		/// <summary>
		/// Set by Enable before its first BuildCaret. Later calls to Enable skip building the
		/// caret.
		/// </summary>
		internal bool FCreated;
		internal bool FEnabled;
		internal bool FCanEnable;
		internal TLMDCaretBitmap FCaretBmp;
		internal Borland.Vcl.Graphics.TBitmap FBitmap;
		/// <summary>
		/// The tiled or stretched bitmap whose handle is given to CreateCaret. It stays in a field
		/// so it outlives the call, and Dispose frees it.
		/// </summary>
		internal Borland.Vcl.Graphics.TBitmap FHBmp;
		internal ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList FImageList;

		/// <summary>
		/// Index 0 maps to the Y coordinate (Row) and index 1 to X (Col). Any other index reads 0,
		/// and SetPos ignores it.
		/// </summary>
		internal int GetPos(int Index)
		{
			switch (Index)
			{
				case 0:
					return FPos.Y;
				case 1:
					return FPos.X;
			}

			return 0;
		}

		internal void SetPos(int Index, int aValue)
		{
			switch (Index)
			{
				case 0:
					FPos.Y = aValue;
					break;
				case 1:
					FPos.X = aValue;
					break;
			}

		}

		internal void SetStyle(TLMDCaretStyles aValue)
		{
			FStyle = aValue;
		}

		/// <summary>
		/// Indexes 0 to 4 select Width, Height, ImageIndex, ListIndex and FontHeight. An unknown
		/// index is ignored. Nothing is rebuilt here.
		/// </summary>
		internal void SetWord(int Index, ushort aValue)
		{
			switch (Index)
			{
				case 0:
					if (FWidth != aValue)
						FWidth = aValue;
					break;
				case 1:
					if (FHeight != aValue)
						FHeight = aValue;
					break;
				case 2:
					FImageIndex = aValue;
					break;
				case 3:
					FListIndex = aValue;
					break;
				case 4:
					FFontHeight = aValue;
					break;
			}

		}

		internal void SetImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
		{
			FImageList = aValue;
		}

		/// <summary>
		/// The bitmap's contents are copied into the caret's own bitmap, which is created on
		/// demand.
		/// </summary>
		internal void SetBitmap(Borland.Vcl.Graphics.TBitmap aValue)
		{
			if (FBitmap == null)
				FBitmap = new Borland.Vcl.Graphics.TBitmap();
			FBitmap.Assign(aValue);
		}

		/// <summary>
		/// The default caret is 2 by 10 pixels in bitmap-size mode. The option argument is not
		/// read.
		/// </summary>
		public TLMDCaret(ZALNETOR.Vcl.ZALNETORCustomControl.TLMDCustomControl Owner, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((CaretOption)0)]CaretOption option) : base()
		{
			FOwner = Owner;
			FWidth = 2;
			FHeight = 10;
			FBitmap = null;
			FCreated = false;
			// GetCaretBlinkTime's value is cut to 16 bits by the unchecked cast. A typical value
			// such as 530 passes through unchanged.
			FOldBlinkRate = unchecked((ushort)Borland.Vcl.Windows.Unit.GetCaretBlinkTime());
			FBlinkRate = FOldBlinkRate;
			FEnabled = false;
			FCaretBmp = ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretBitmap.cbBmpSize;
			FCanEnable = true;
			FBitmap = new Borland.Vcl.Graphics.TBitmap();
			FHBmp = null;
		}

		/// <summary>
		/// Each style maps to one CreateCaret call with no bitmap (a solid caret) or with a bitmap
		/// handle. Every path ends by applying FBlinkRate.
		/// </summary>
		public void BuildCaret()
		{
			switch (FStyle)
			{
				case ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretStyles.csDefault:
					// csDefault ignores FWidth and FHeight: it creates a 1-pixel-wide caret as
					// tall as FFontHeight.
					Borland.Vcl.Windows.Unit.CreateCaret(FOwner.Handle, 0, 1, FFontHeight);
					break;
				case ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretStyles.csBlock:
					Borland.Vcl.Windows.Unit.CreateCaret(FOwner.Handle, 0, FWidth, FHeight);
					break;
				case ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretStyles.csOver:
					// csOver and csUnder both create the same FWidth by 1 caret here, and
					// csUnderBlock creates the same shape as csBlock.
					Borland.Vcl.Windows.Unit.CreateCaret(FOwner.Handle, 0, FWidth, 1);
					break;
				case ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretStyles.csUnder:
					Borland.Vcl.Windows.Unit.CreateCaret(FOwner.Handle, 0, FWidth, 1);
					break;
				case ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretStyles.csUnderBlock:
					Borland.Vcl.Windows.Unit.CreateCaret(FOwner.Handle, 0, FWidth, FHeight);
					break;
				case ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretStyles.csBitmap:
					switch (FCaretBmp)
					{
						case ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretBitmap.cbBmpSize:
							// With a bitmap handle, Windows takes the caret size from the bitmap,
							// so the 0, 0 size arguments are unused.
							Borland.Vcl.Windows.Unit.CreateCaret(FOwner.Handle, FBitmap.Handle, 0, 0);
							break;
						case ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretBitmap.cbTile:
							// Any existing caret is destroyed before the old FHBmp is freed, so
							// the caret never refers to a freed bitmap. A new FWidth by FHeight
							// bitmap is then filled from FBitmap.
							DestroyCaret();
							if (FHBmp != null)
							{
								FHBmp.Free();
								FHBmp = null;
							}

							FHBmp = new Borland.Vcl.Graphics.TBitmap();
							FHBmp.Height = FHeight;
							FHBmp.Width = FWidth;
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(FHBmp.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, FWidth, FHeight), FBitmap, 32, 0);
							Borland.Vcl.Windows.Unit.CreateCaret(FOwner.Handle, FHBmp.Handle, 0, 0);
							break;
						case ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretBitmap.cbStretch:
							DestroyCaret();
							if (FHBmp != null)
								FHBmp.Free();
							FHBmp = new Borland.Vcl.Graphics.TBitmap();
							FHBmp.Height = FHeight;
							FHBmp.Width = FWidth;
							// Apart from the ZALNETORBmpDraw mode argument (16 here, 32 for
							// tiling), this branch matches cbTile.
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(FHBmp.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, FWidth, FHeight), FBitmap, 16, 0);
							Borland.Vcl.Windows.Unit.CreateCaret(FOwner.Handle, FHBmp.Handle, 0, 0);
							break;
					}

					break;
			}

			Borland.Vcl.Windows.Unit.SetCaretBlinkTime(FBlinkRate);
		}

		/// <summary>
		/// Does nothing without an owner whose window handle has been allocated. Otherwise it
		/// restores the saved blink time before destroying the caret.
		/// </summary>
		public void DestroyCaret()
		{
			if ((FOwner != null) && (FOwner.HandleAllocated()))
			{
				Borland.Vcl.Windows.Unit.SetCaretBlinkTime(FOldBlinkRate);
				Borland.Vcl.Windows.Unit.DestroyCaret();
			}

		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				DestroyCaret();
				// The blink time is restored again unconditionally, which covers an owner that has
				// no handle, where DestroyCaret returned early.
				Borland.Vcl.Windows.Unit.SetCaretBlinkTime(FOldBlinkRate);
				if (FHBmp != null)
					FHBmp.Free();
				if (FBitmap != null)
					FBitmap.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Copies only the blink rate, size and style. A source that is not a TLMDCaret is ignored,
		/// with no fallback to the base Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if ((!object.Equals(Source, this)) && (Source is TLMDCaret))
			{
				TLMDCaret altSrc = (TLMDCaret)(Source);
				FBlinkRate = altSrc.BlinkRate;
				FWidth = altSrc.Width;
				FHeight = altSrc.Height;
				FStyle = altSrc.Style;
			}

		}

		/// <summary>
		/// Reloads FBitmap from FImageList, using FListIndex and FImageIndex, creating FBitmap if
		/// needed. FImageList must be set. The caret is not rebuilt.
		/// </summary>
		public void GetIMLChange(object Sender)
		{
			if (FBitmap == null)
				FBitmap = new Borland.Vcl.Graphics.TBitmap();
			FImageList.GetBitmapItem(FListIndex, FImageIndex, FBitmap);
		}

		/// <summary>
		/// Does nothing at design time or when CanEnable is false. Otherwise the caret is built on
		/// the first call only, and the blink rate and ShowCaret are applied on every call.
		/// </summary>
		public void Enable()
		{
			if (((byte)FOwner.ComponentState & (byte)Borland.Vcl.Classes.TComponentState.csDesigning) == 0)
			{
				if (FCanEnable)
				{
					FEnabled = true;
					if (!FCreated)
					{
						FCreated = true;
						BuildCaret();
					}

					Borland.Vcl.Windows.Unit.SetCaretBlinkTime(FBlinkRate);
					Borland.Vcl.Windows.Unit.ShowCaret(FOwner.Handle);
				}

			}

		}

		/// <summary>
		/// Not gated by CanEnable. Windows counts HideCaret calls, so each Disable needs a later
		/// Enable before the caret shows again.
		/// </summary>
		public void Disable()
		{
			FEnabled = false;
			Borland.Vcl.Windows.Unit.HideCaret(FOwner.Handle);
			Borland.Vcl.Windows.Unit.SetCaretBlinkTime(FOldBlinkRate);
		}

		/// <summary>
		/// The call is dropped while the owner lacks focus. Row and Col are separate stored values
		/// and are not updated here.
		/// </summary>
		public void SetCaretPos(int X, int Y)
		{
			if (FOwner.Focused())
				Borland.Vcl.Windows.Unit.SetCaretPos(X, Y);
		}

		[System.ComponentModel.Browsable(false)]
		public ushort FontHeight
		{
			get
			{
				return FFontHeight;
			}

			set
			{
				SetWord(4, value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool Enabled
		{
			get
			{
				return FEnabled;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool CanEnable
		{
			get
			{
				return FCanEnable;
			}

			set
			{
				FCanEnable = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int Row
		{
			get
			{
				return GetPos(0);
			}

			set
			{
				SetPos(0, value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int Col
		{
			get
			{
				return GetPos(1);
			}

			set
			{
				SetPos(1, value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public ushort BlinkRate
		{
			get
			{
				return FBlinkRate;
			}

			set
			{
				FBlinkRate = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretStyles Style
		{
			get
			{
				return FStyle;
			}

			set
			{
				SetStyle(value);
			}
		}

		[System.ComponentModel.DefaultValue((short)2)]
		[System.ComponentModel.Browsable(true)]
		public ushort Width
		{
			get
			{
				return FWidth;
			}

			set
			{
				SetWord(0, value);
			}
		}

		[System.ComponentModel.DefaultValue((short)10)]
		[System.ComponentModel.Browsable(true)]
		public ushort Height
		{
			get
			{
				return FHeight;
			}

			set
			{
				SetWord(1, value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageList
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

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public ushort ImageIndex
		{
			get
			{
				return FImageIndex;
			}

			set
			{
				SetWord(2, value);
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public ushort ListIndex
		{
			get
			{
				return FListIndex;
			}

			set
			{
				SetWord(3, value);
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORCaret.TLMDCaretBitmap CaretBmpMode
		{
			get
			{
				return FCaretBmp;
			}

			set
			{
				FCaretBmp = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.Graphics.TBitmap Bitmap
		{
			get
			{
				return FBitmap;
			}

			set
			{
				SetBitmap(value);
			}
		}

		static TLMDCaret()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		/// <summary>
		/// All fields keep their zero defaults: no owner, zero size, and CanEnable false, so Enable
		/// does nothing until CanEnable is set.
		/// </summary>
		public TLMDCaret()
		{
		}

	}
}
