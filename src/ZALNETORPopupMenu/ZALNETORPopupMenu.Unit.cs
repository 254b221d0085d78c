/*
 * Owner-draws a popup menu with a bar painted down its left edge. Popup hooks each direct item's
 * measure and draw events to ZALNETORMeasureItem and ZALNETORDrawItem, which share FHeight, FBack
 * and FDrawing. Measuring widens items and sums visible heights; the first drawn item paints the
 * whole bar into FBack, and later items copy their slice from it. The bar's look comes from the
 * owned fill, bevel, font, font effect, layout and bitmap objects, or from an item of a linked
 * image list. Streaming hooks keep the image list reference and swallow a stored OwnerDraw value.
 */
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.ImgList;
using Borland.Vcl.Menus;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORStrings;
using ZALNETOR.Vcl.ZALNETORUtils;

namespace ZALNETOR.Vcl.ZALNETORPopupMenu;

public partial class TLMDPopupMenu : TPopupMenu
{
	internal string FAbout;

	/// <summary>
	/// Image index inside the list selected by FListIndex; SetIndex rejects negative values.
	/// </summary>
	internal int FIndex;

	/// <summary>
	/// List index passed together with FIndex to the image list's IsValidItem and GetBitmapItem.
	/// </summary>
	internal int FListIndex;

	internal TFont FFont;

	/// <summary>
	/// Total height of the visible items, summed by ZALNETORMeasureItem after Popup resets it to
	/// zero; it becomes the height of the bar bitmap.
	/// </summary>
	internal ushort FHeight;

	internal ushort FGap;

	/// <summary>
	/// Bar width in pixels; together with FGap it is the offset by which every item is pushed
	/// right.
	/// </summary>
	internal ushort FWidth;

	internal TLMDPopUpOptions FOptions;

	internal string FCaption;

	internal bool FDummy;

	/// <summary>
	/// False until the first item of the current popup has painted the bar into FBack; after that,
	/// items only copy from it.
	/// </summary>
	internal bool FDrawing;

	internal TBitmap FBitmap;

	/// <summary>
	/// Bar bitmap cache, created at the start of Popup and freed and set to null when Popup ends.
	/// </summary>
	internal TBitmap FBack;

	internal TLMDOnPopUpEvent FOnBeforePopUp;

	internal TNotifyEvent FOnAfterPopup;

	internal TLMDBevel FBevel;

	internal TLMDFxCaption FFontFx;

	internal TLMDFillObject FFillObject;

	internal TLMDGlyphTextLayout FGlyphTextLayout;

	internal TLMDCustomImageList FImageList;

	/// <summary>
	/// Set once Destroy has run, so a repeated call frees nothing twice.
	/// </summary>
	internal bool Disposed_;

	internal void SetBitmap(TBitmap aValue)
	{
		FBitmap.Assign(aValue);
	}

	internal void SetDummy(bool aValue)
	{
	}

	internal void SetFont(TFont aValue)
	{
		FFont.Assign(aValue);
	}

	internal void SetBevel(TLMDBevel aValue)
	{
		FBevel.Assign(aValue);
	}

	internal void SetFontFx(TLMDFxCaption aValue)
	{
		FFontFx.Assign(aValue);
	}

	internal void SetFillObject(TLMDFillObject aValue)
	{
		FFillObject.Assign(aValue);
	}

	internal void SetGlyphText(TLMDGlyphTextLayout aValue)
	{
		FGlyphTextLayout.Assign(aValue);
	}

	/// <summary>
	/// Turning poDisplayBar off also turns off the base OwnerDraw, so the stock menu paints itself.
	/// </summary>
	internal void SetOptions(TLMDPopUpOptions aValue)
	{
		FOptions = aValue;
		base.OwnerDraw = (FOptions & TLMDPopUpOptions.poDisplayBar) != 0;
	}

	internal void SetImageList(TLMDCustomImageList aValue)
	{
		// FreeNotification makes Notification clear this reference if the list is freed elsewhere.
		FImageList = aValue;
		if (FImageList != null)
		{
			FImageList.FreeNotification(this);
		}
	}

	/// <summary>
	/// Index 0 sets FIndex and 1 sets FListIndex. A negative value or the current value is ignored,
	/// so ImageIndex = -1 leaves the old index in place.
	/// </summary>
	internal void SetIndex(int index, int aValue)
	{
		switch (index)
		{
		case 0:
			if (aValue != FIndex && aValue >= 0)
			{
				FIndex = aValue;
			}
			break;
		case 1:
			if (aValue != FListIndex && aValue >= 0)
			{
				FListIndex = aValue;
			}
			break;
		}
	}

	/// <summary>
	/// Restores the image list through the global ident reader; WriteIdent is its counterpart, and
	/// CheckCont decides whether the pair is used at all.
	/// </summary>
	internal void ReadIdent(TReader Reader)
	{
		SetImageList(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORReadGlobalIdent(Reader));
	}

	internal void WriteIdent(TWriter Writer)
	{
		ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORWriteGlobalIdent(Writer, FImageList);
	}

	internal bool CheckCont()
	{
		return ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FImageList);
	}

	/// <summary>
	/// True only when a list is set and its owner is not the global container. stored_ImageList
	/// streams the list normally only in that case; container lists go through the internal
	/// property instead.
	/// </summary>
	internal bool HasControl()
	{
		if (FImageList != null)
		{
			return !object.Equals(TComponentHelper.get_Owner(FImageList), ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer);
		}
		return false;
	}

	/// <summary>
	/// Consumes the ident of an OwnerDraw value in a stream and discards it.
	/// </summary>
	internal void FakeReadMethod(TReader Reader)
	{
		Reader.ReadIdent();
	}

	protected internal override void DefineProperties(TFiler Filer)
	{
		base.DefineProperties(Filer);
		// A null writer and false mean OwnerDraw can be read from a stream but is never written.
		Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL), ReadIdent, WriteIdent, CheckCont());
		Filer.DefineProperty("OwnerDraw", FakeReadMethod, null, false);
	}

	/// <summary>
	/// True when no list is linked or the pair (FListIndex, FIndex) is not a valid item; the bar
	/// then falls back to FBitmap.
	/// </summary>
	protected internal bool IMLEmpty()
	{
		if (FImageList != null)
		{
			return !FImageList.IsValidItem(FListIndex, FIndex);
		}
		return true;
	}

	/// <summary>
	/// With the bar on, each item grows by FWidth + FGap, so with the defaults 26 and 1 a 100-pixel
	/// item becomes 127. Visible items add their height to FHeight, so three visible 20-pixel items
	/// give a 26 by 60 bar. FHeight is a ushort, so the cast wraps on very tall menus.
	/// </summary>
	protected internal void ZALNETORMeasureItem(object Sender, TCanvas aCanvas, ref int Width, ref int Height)
	{
		if ((FOptions & TLMDPopUpOptions.poDisplayBar) != 0)
		{
			Width = Width + FWidth + FGap;
			if ((Sender as TMenuItem).Visible)
			{
				FHeight += (ushort)Height;
			}
		}
	}

	protected internal void ZALNETORDrawItem(object Sender, TCanvas aCanvas, TRect aRect, TOwnerDrawState State)
	{
		PopupItemState itemState = new PopupItemState();
		itemState.State = State;
		itemState.aCanvas = aCanvas;
		itemState.MenuItem = Sender as TMenuItem;
		// Without the bar, the item is drawn by the stock painter in its full rectangle.
		if ((FOptions & TLMDPopUpOptions.poDisplayBar) == 0)
		{
			DrawMenuItemWithoutHandler(ref itemState, aRect);
			return;
		}
		// The stock item is drawn to the right of the bar, starting at Left + FWidth + FGap.
		DrawMenuItemWithoutHandler(ref itemState, Borland.Vcl.Types.Unit.Rect(aRect.Left + FWidth + FGap, aRect.Top, aRect.Right, aRect.Bottom));
		// Later items copy the strip of the cached bar beside their own rows; aRect2 serves as
		// both source and destination because the bar was drawn at the canvas origin.
		if (FDrawing)
		{
			TRect aRect2 = Borland.Vcl.Types.Unit.Rect(0, aRect.Top, FWidth, aRect.Bottom);
			itemState.aCanvas.CopyRect(aRect2, FBack.Canvas, aRect2);
			return;
		}
		// On the first item of the popup, FBack is sized to FWidth by FHeight and the whole bar is
		// painted into it.
		TBitmap val2 = FBack;
		TRect aRect3 = Borland.Vcl.Types.Unit.Rect(0, 0, FWidth, FHeight);
		FBack.Width = FWidth;
		FBack.Height = FHeight;
		string text = FCaption;
		// An empty caption falls back to the application title when poUseAppTitle is set and the
		// application has a window handle.
		if (ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(text) && (FOptions & TLMDPopUpOptions.poUseAppTitle) != 0 && Borland.Vcl.Forms.Unit.Application.Handle != 0)
		{
			text = Borland.Vcl.Forms.Unit.Application.Title;
		}
		FFillObject.FillCanvas(val2.Canvas, aRect3, FFillObject.Brush.Color);
		// PaintBevel returns the rectangle left inside the bevel, which then bounds the text and
		// glyph.
		aRect3 = FBevel.PaintBevel(val2.Canvas, aRect3, true);
		val2.Canvas.Font = FFont;
		// A valid image list item is copied into a temporary bitmap, which is freed even if
		// drawing fails; otherwise FBitmap is the glyph.
		if (!IMLEmpty())
		{
			TBitmap val3 = new TBitmap();
			try
			{
				FImageList.GetBitmapItem(ListIndex, ImageIndex, val3);
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyph(val2.Canvas, text, FFontFx, aRect3, val3, null, FGlyphTextLayout, false, false, true, TLMDDrawTextStyles.dtEnabled, 0);
			}
			finally
			{
				val3.Free();
			}
		}
		else
		{
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyph(val2.Canvas, text, FFontFx, aRect3, FBitmap, null, FGlyphTextLayout, false, false, true, TLMDDrawTextStyles.dtEnabled, 0);
		}
		// The whole bar is drawn once at the top left of the menu canvas; FDrawing then routes
		// later items to the copy path above.
		itemState.aCanvas.Draw(0, 0, FBack);
		FDrawing = true;
	}

	/// <summary>
	/// Clears the image list reference when the linked list is being removed.
	/// </summary>
	protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
	{
		base.Notification(AComponent, Operation);
		if (Operation == TOperation.opRemove && object.Equals(AComponent, FImageList))
		{
			SetImageList(null);
		}
	}

	/// <summary>
	/// Fired by Popup after base.Popup returns.
	/// </summary>
	protected internal virtual void DoAfterPopup()
	{
		if (FOnAfterPopup != null)
		{
			FOnAfterPopup(this);
		}
	}

	/// <summary>
	/// The inherited OwnerDraw is shadowed here. Reads return FDummy, writes have no effect, and
	/// stored_OwnerDraw keeps the value out of streams, so the base flag is set only by SetOptions
	/// and the constructor.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	protected internal bool get_OwnerDraw()
	{
		return FDummy;
	}

	[System.Runtime.CompilerServices.SpecialName]
	protected internal void set_OwnerDraw(bool aValue)
	{
		SetDummy(aValue);
	}

	protected internal bool stored_OwnerDraw()
	{
		return false;
	}

	/// <summary>
	/// Defaults are a 26-pixel bar and a 1-pixel gap, with display bar and application title on.
	/// Text is white bold italic 14-point Arial turned 90 degrees, over a 64-colour gradient ending
	/// in blue. Text is aligned above the glyph at bottom centre, with OffsetY -2.
	/// </summary>
	public TLMDPopupMenu(System.ComponentModel.Component AOwner)
		: base(AOwner)
	{
		FWidth = 26;
		FGap = 1;
		FOptions = TLMDPopUpOptions.poDisplayBar | TLMDPopUpOptions.poUseAppTitle;
		FListIndex = 0;
		FIndex = 0;
		FImageList = null;
		FBitmap = new TBitmap();
		FBevel = new TLMDBevel();
		FFont = new TFont();
		TFont tFont = FFont;
		tFont.Color = TColor.clWhite;
		tFont.Name = "Arial";
		tFont.Size = 14;
		tFont.Style = TFontStyles.fsBold | TFontStyles.fsItalic;
		FFontFx = new TLMDFxCaption();
		TLMDFxCaption tZALNETORFxCaption = FFontFx;
		tZALNETORFxCaption.Angle = TLMDAngle.ag90;
		FFillObject = new TLMDFillObject();
		TLMDFillObject tZALNETORFillObject = FFillObject;
		tZALNETORFillObject.Gradient.ColorCount = TLMDColorCount.cc64;
		tZALNETORFillObject.Gradient.Color = (TColor)0;
		tZALNETORFillObject.Gradient.EndColor = TColor.clBlue;
		tZALNETORFillObject.Style = TLMDFillStyle.sfGradient;
		FGlyphTextLayout = new TLMDGlyphTextLayout();
		TLMDGlyphTextLayout tZALNETORGlyphTextLayout = FGlyphTextLayout;
		tZALNETORGlyphTextLayout.AlignText2Glyph = TLMDTextArrange.taTop;
		tZALNETORGlyphTextLayout.Alignment = TLMDAlignment.agBottomCenter;
		tZALNETORGlyphTextLayout.OffsetY = -2;
		base.OwnerDraw = true;
	}

	/// <summary>
	/// Frees the objects the menu created; the image list is only referenced and is not freed.
	/// </summary>
	public override void Destroy()
	{
		if (!Disposed_)
		{
			if (FBack != null)
			{
				FBack.Free();
			}
			FBitmap.Free();
			FGlyphTextLayout.Free();
			FBevel.Free();
			FFont.Free();
			FFontFx.Free();
			FFillObject.Free();
			base.Destroy();
			Disposed_ = true;
		}
	}

	/// <summary>
	/// An OnBeforePopup handler can set its flag to true to cancel the popup before any state is
	/// touched.
	/// </summary>
	public override void Popup(int X, int Y)
	{
		if (FOnBeforePopUp != null)
		{
			bool flag = false;
			FOnBeforePopUp(this, X, Y, ref flag);
			if (flag)
			{
				return;
			}
		}
		TCustomImageList val = null;
		FBack = new TBitmap();
		FDrawing = false;
		try
		{
			// FHeight must be zeroed before base.Popup triggers measuring, since measuring only
			// adds to it.
			FHeight = 0;
			int num = 0;
			// Only direct children of Items are hooked, and any measure or advanced draw handlers
			// they already had are replaced.
			int num2 = base.Items.Count - 1;
			if (num2 >= num)
			{
				num2++;
				int num3 = num;
				do
				{
					base.Items.get_Items(num3).OnMeasureItem = new TMenuMeasureItemEvent(ZALNETORMeasureItem);
					base.Items.get_Items(num3).OnAdvancedDrawItem = new TAdvancedMenuDrawItemEvent(ZALNETORDrawItem);
					num3++;
				}
				while (num3 != num2);
			}
			// When the menu has no Images, a temporary empty list is attached for this popup, then
			// detached and freed in the finally block.
			if (base.Images == null)
			{
				val = new TCustomImageList(null);
				base.Images = val;
			}
			base.Popup(X, Y);
			DoAfterPopup();
		}
		finally
		{
			if (val != null)
			{
				base.Images = null;
				val.Free();
			}
			// FBack is freed and set to null so Destroy does not free it again.
			FBack.Free();
			FBack = null;
		}
	}

	[BrowsableAttribute(true)]
	[TLMDAboutVar]
	public string About
	{
		[return: TLMDAboutVar]
		get
		{
			return FAbout;
		}
		[param: TLMDAboutVar]
		set
		{
			FAbout = value;
		}
	}

	[BrowsableAttribute(true)]
	public TBitmap Bitmap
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

	[BrowsableAttribute(true)]
	public TLMDGlyphTextLayout Layout
	{
		get
		{
			return FGlyphTextLayout;
		}
		set
		{
			SetGlyphText(value);
		}
	}

	[DefaultValue((short)26)]
	[BrowsableAttribute(true)]
	public ushort BarWidth
	{
		get
		{
			return FWidth;
		}
		set
		{
			FWidth = value;
		}
	}

	[BrowsableAttribute(true)]
	[DefaultValue((short)1)]
	public ushort BarGap
	{
		get
		{
			return FGap;
		}
		set
		{
			FGap = value;
		}
	}

	[BrowsableAttribute(true)]
	public TLMDBevel Bevel
	{
		get
		{
			return FBevel;
		}
		set
		{
			SetBevel(value);
		}
	}

	[BrowsableAttribute(true)]
	public string Caption
	{
		get
		{
			return FCaption;
		}
		set
		{
			FCaption = value;
		}
	}

	[BrowsableAttribute(true)]
	public TLMDFillObject FillObject
	{
		get
		{
			return FFillObject;
		}
		set
		{
			SetFillObject(value);
		}
	}

	[BrowsableAttribute(true)]
	public TFont Font
	{
		get
		{
			return FFont;
		}
		set
		{
			SetFont(value);
		}
	}

	[BrowsableAttribute(true)]
	public TLMDFxCaption FontFX
	{
		get
		{
			return FFontFx;
		}
		set
		{
			SetFontFx(value);
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	public TLMDCustomImageList get_ImageList()
	{
		return FImageList;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void set_ImageList(TLMDCustomImageList aValue)
	{
		SetImageList(aValue);
	}

	public bool stored_ImageList()
	{
		return HasControl();
	}

	[DefaultValue(0)]
	[BrowsableAttribute(true)]
	public int ImageIndex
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

	[DefaultValue(0)]
	[BrowsableAttribute(true)]
	public int ListIndex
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

	[DefaultValue((short)3)]
	[BrowsableAttribute(true)]
	public TLMDPopUpOptions Options
	{
		get
		{
			return FOptions;
		}
		set
		{
			SetOptions(value);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TLMDOnPopUpEvent get_OnBeforePopup()
	{
		return FOnBeforePopUp;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnBeforePopup(TLMDOnPopUpEvent Value)
	{
		FOnBeforePopUp = Value;
	}

	/// <summary>
	/// Single-handler event: add replaces any handler, and remove clears it only if the same
	/// delegate is passed.
	/// </summary>
	public event TLMDOnPopUpEvent OnBeforePopup
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
			set_OnBeforePopup(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
			if ((object)get_OnBeforePopup() == (object)value)
			{
				set_OnBeforePopup(null);
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnAfterPopUp()
	{
		return FOnAfterPopup;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnAfterPopUp(TNotifyEvent Value)
	{
		FOnAfterPopup = Value;
	}

	/// <summary>
	/// Follows the same single-handler rules as OnBeforePopup.
	/// </summary>
	public event TNotifyEvent OnAfterPopUp
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
			set_OnAfterPopUp(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
			if ((object)get_OnAfterPopUp() == (object)value)
			{
				set_OnAfterPopUp(null);
			}
		}
	}

	/// <summary>
	/// Draws an item with the stock menu painter into dRect.
	/// </summary>
	private static void DrawMenuItemWithoutHandler(ref PopupItemState itemState, TRect dRect)
	{
		TAdvancedMenuDrawItemEvent onAdvancedDrawItem = itemState.MenuItem.OnAdvancedDrawItem;
		// The advanced draw handler is detached while the stock painter runs, so the stock painter
		// does not call back into ZALNETORDrawItem, then restored for the next item.
		itemState.MenuItem.OnAdvancedDrawItem = null;
		Borland.Vcl.Menus.Unit.DrawMenuItem(itemState.MenuItem, itemState.aCanvas, dRect, itemState.State);
		itemState.MenuItem.OnAdvancedDrawItem = onAdvancedDrawItem;
	}
}
