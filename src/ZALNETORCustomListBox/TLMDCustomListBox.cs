using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORCustomListBox
{
	/// <summary>
	/// The library's list box: it draws its items itself, with the 3D text effect of Font3D, on the
	/// parent's colour when Transparent, wrapped when MultiLine, each as high as its text when
	/// ItemAutoHeight; text wider than the box gets an ellipsis, a horizontal scroll bar or a hint
	/// (LargeTextOptions). EditOptions let the user edit, insert and delete items in place.
	/// </summary>
	public class TLMDCustomListBox : TCustomListBox
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TLMDCustomListBoxFactory : ComponentClass
		{
			public static TLMDCustomListBoxFactory Instance;

			public TLMDCustomListBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDCustomListBox).TypeHandle;
			}

			static TLMDCustomListBoxFactory()
			{
				Instance = new TLMDCustomListBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomListBox).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TLMDCustomListBox(AOwner);
			}
		}

		internal TLMD3DCaption FFont3D;
		internal bool FTransparent;
		internal bool FMultiLine;
		internal bool FItemAutoHeight;
		internal int FMargin;
		internal TLMDListBoxLargeTextOptions FLargeTextOptions;
		internal TLMDListBoxEditOptions FEditOptions;
		internal TLMDCustomListBoxEdit FEdit;
		internal int FEditIndex;
		internal TLMDListBoxEditShowEvent FOnEditShow;
		internal TLMDListBoxEditChangeEvent FOnEditChange;
		internal TLMDListBoxEditMeasureEvent FOnEditMeasure;

		internal void SetFont3D(TLMD3DCaption aValue)
		{
			FFont3D.Assign(aValue);
		}

		/// <summary>
		/// Index 0 is Transparent, 1 MultiLine, 2 ItemAutoHeight, matching the property setters.
		/// </summary>
		internal void SetBoolean(int index, bool aValue)
		{
			switch (index)
			{
			case 0:
				if (aValue == FTransparent)
					return;
				FTransparent = aValue;
				break;
			case 1:
				if (aValue == FMultiLine)
					return;
				FMultiLine = aValue;
				break;
			case 2:
				if (aValue == FItemAutoHeight)
					return;
				FItemAutoHeight = aValue;
				// Only the variable style asks MeasureItem for each item's height.
				Style = FItemAutoHeight ? TListBoxStyle.lbOwnerDrawVariable : TListBoxStyle.lbOwnerDrawFixed;
				break;
			}
			// Item heights are measured when the window is made, so it is made again for them.
			if (index > 0 && HandleAllocated())
				RecreateWnd();
			Invalidate();
		}

		internal void SetLargeTextOptions(TLMDListBoxLargeTextOptions aValue)
		{
			if (aValue != FLargeTextOptions)
			{
				FLargeTextOptions = aValue;
				// Sets the scroll width for lbltHorzScrollBar and clears it for the other options.
				InitHorzExtent();
				Invalidate();
			}
		}

		/// <summary>
		/// Font3D changes the size of the text, so the scroll width and the item heights are
		/// worked out again.
		/// </summary>
		protected internal virtual void GetChange(object Sender)
		{
			if (FLargeTextOptions == TLMDListBoxLargeTextOptions.lbltHorzScrollBar)
				InitHorzExtent();
			if (FItemAutoHeight && HandleAllocated())
				RecreateWnd();
			Invalidate();
		}

		/// <summary>
		/// The DrawText flags of an item: one line or wrapped (MultiLine), and the ellipsis that
		/// LargeTextOptions asks for.
		/// </summary>
		protected internal int GetTextFlags()
		{
			int Result = Borland.Vcl.Windows.Unit.DT_NOPREFIX | Borland.Vcl.Windows.Unit.DT_EXPANDTABS;
			if (FMultiLine)
				Result |= Borland.Vcl.Windows.Unit.DT_WORDBREAK;
			else
				Result |= Borland.Vcl.Windows.Unit.DT_SINGLELINE | Borland.Vcl.Windows.Unit.DT_VCENTER;
			switch (FLargeTextOptions)
			{
			case TLMDListBoxLargeTextOptions.lbltEndEllipsis:
				Result |= Borland.Vcl.Windows.Unit.DT_END_ELLIPSIS;
				break;
			case TLMDListBoxLargeTextOptions.lbltPathEllipsis:
				Result |= Borland.Vcl.Windows.Unit.DT_PATH_ELLIPSIS;
				break;
			}
			return Result;
		}

		/// <summary>
		/// The framework has set the canvas font and brush for the item's state. A selected item
		/// keeps the highlight; any other is filled with the parent's colour when Transparent.
		/// Then the text of GetStringValue is drawn with the Font3D effect, two pixels in.
		/// </summary>
		protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
		{
			// An OnDrawItem handler draws the item itself.
			if (OnDrawItem != null)
			{
				base.DrawItem(Index, Rect, State);
				return;
			}
			if (FTransparent && (State & TOwnerDrawState.odSelected) == 0 && Parent != null)
				Canvas.Brush.Color = Parent.Color;
			Canvas.FillRect(Rect);
			if (Index < 0 || Index >= Items.Count)
				return;
			TRect textRect = Rect;
			Borland.Vcl.Windows.Unit.InflateRect(ref textRect, -2, 0);
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(Canvas, GetStringValue(Index), FFont3D, textRect, GetTextFlags(), (TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0)), IntPtr.Zero);
		}

		/// <summary>
		/// With ItemAutoHeight an item is as high as its text with the Font3D effect (wrapped to
		/// the client width when MultiLine), never lower than ItemHeight.
		/// </summary>
		protected internal override void MeasureItem(int Index, ref int Height)
		{
			base.MeasureItem(Index, ref Height);
			if (!FItemAutoHeight || Index < 0 || Index >= Items.Count)
				return;
			TRect r = Borland.Vcl.Types.Unit.Rect(0, 0, ClientWidth - 4, 0);
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalcExt(Canvas, GetStringValue(Index), FFont3D, ref r, Font, FMultiLine, false, 0, Borland.Vcl.Windows.Unit.DT_EXPANDTABS);
			Height = r.Bottom > ItemHeight ? r.Bottom : ItemHeight;
		}

		/// <summary>
		/// The text shown for item aValue. Descendants that keep more than the text in an item
		/// return just the text part.
		/// </summary>
		protected internal virtual string GetStringValue(int aValue)
		{
			return Items[aValue];
		}

		/// <summary>
		/// The width item index needs: its text with the Font3D effect, and a two-pixel margin each
		/// side.
		/// </summary>
		protected internal virtual int GetHorzExtent(int index)
		{
			TRect r = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalcExt(Canvas, GetStringValue(index), FFont3D, ref r, Font, false, false, 0, Borland.Vcl.Windows.Unit.DT_EXPANDTABS);
			return r.Right - r.Left + 4;
		}

		/// <summary>
		/// With lbltHorzScrollBar the scroll width becomes the widest item's, so the box scrolls
		/// to show it; otherwise there is no horizontal scrolling.
		/// </summary>
		protected internal void InitHorzExtent()
		{
			int extent = 0;
			if (FLargeTextOptions == TLMDListBoxLargeTextOptions.lbltHorzScrollBar)
			{
				for (int i = 0; i < Items.Count; i++)
				{
					int w = GetHorzExtent(i);
					if (w > extent)
						extent = w;
				}
			}
			ScrollWidth = extent;
		}

		/// <summary>
		/// Whether the items are text the user may change. A plain list holds its own strings, so
		/// it may; descendants whose items are generated say no.
		/// </summary>
		protected internal virtual bool CanEdit()
		{
			return true;
		}

		/// <summary>
		/// Where the in-place editor covers item index: the item's rectangle, as high as
		/// OnEditMeasure makes it.
		/// </summary>
		protected internal virtual TRect GetEditRect(int index)
		{
			TRect Result = ItemRect(index);
			int height = Result.Bottom - Result.Top;
			if (FOnEditMeasure != null)
				FOnEditMeasure(this, index, ref height);
			Result.Bottom = Result.Top + height;
			return Result;
		}

		/// <summary>
		/// Opens the in-place editor on item Index, when lboAllowEdit is set, CanEdit agrees and
		/// OnEditShow does not cancel. lboNo3DFrame gives it a flat frame, lboSelectText selects
		/// its text; otherwise the caret goes to the end.
		/// </summary>
		public void EditItem(int Index)
		{
			if ((FEditOptions & TLMDListBoxEditOptions.lboAllowEdit) == 0 || !CanEdit() || Index < 0 || Index >= Items.Count)
				return;
			bool cancel = false;
			if (FOnEditShow != null)
				FOnEditShow(this, Index, ref cancel);
			if (cancel)
				return;
			EndEdit(true);
			FEditIndex = Index;
			ItemIndex = Index;
			FEdit = new TLMDCustomListBoxEdit(null);
			FEdit.Parent = this;
			FEdit.Ctl3D = (FEditOptions & TLMDListBoxEditOptions.lboNo3DFrame) == 0;
			FEdit.WordWrap = FMultiLine;
			FEdit.Font = Font;
			FEdit.BoundsRect = GetEditRect(Index);
			FEdit.Text = GetStringValue(Index);
			FEdit.OnKeyDown = EditKeyDown;
			FEdit.OnExit = EditExit;
			// A list box on a form that is not showing cannot take the focus; the editor still opens.
			if (FEdit.CanFocus())
				FEdit.SetFocus();
			if ((FEditOptions & TLMDListBoxEditOptions.lboSelectText) != 0)
				FEdit.SelectAll();
			else
				FEdit.SelStart = FEdit.Text.Length;
		}

		/// <summary>
		/// Closes the in-place editor. Accepted text replaces the item and fires OnEditChange when
		/// it differs.
		/// </summary>
		internal void EndEdit(bool Accept)
		{
			if (FEdit == null)
				return;
			TLMDCustomListBoxEdit edit = FEdit;
			// Cleared first: freeing the editor makes it lose focus, which calls back here.
			FEdit = null;
			edit.OnExit = null;
			string s = edit.Text;
			edit.Free();
			if (Accept && FEditIndex < Items.Count && s != Items[FEditIndex])
			{
				Items[FEditIndex] = s;
				ItemIndex = FEditIndex;
				if (FOnEditChange != null)
					FOnEditChange(this, FEditIndex);
			}
		}

		/// <summary>
		/// Enter accepts the text, Escape drops it; both hand the focus back to the list.
		/// </summary>
		internal void EditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == Borland.Vcl.Windows.Unit.VK_RETURN || Key == Borland.Vcl.Windows.Unit.VK_ESCAPE)
			{
				EndEdit(Key == Borland.Vcl.Windows.Unit.VK_RETURN);
				Key = 0;
				if (CanFocus())
					SetFocus();
			}
		}

		internal void EditExit(object Sender)
		{
			EndEdit(true);
		}

		/// <summary>
		/// F2 edits the selected item; Insert adds an empty item after it and edits that
		/// (lboAllowInsert); Delete removes it (lboAllowDelete).
		/// </summary>
		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			base.KeyDown(ref Key, Shift);
			int index = ItemIndex;
			switch (Key)
			{
			case Borland.Vcl.Windows.Unit.VK_F2:
				EditItem(index);
				break;
			case Borland.Vcl.Windows.Unit.VK_INSERT:
				if ((FEditOptions & TLMDListBoxEditOptions.lboAllowInsert) != 0 && CanEdit())
				{
					Items.Insert(index + 1, "");
					EditItem(index + 1);
				}
				break;
			case Borland.Vcl.Windows.Unit.VK_DELETE:
				if ((FEditOptions & TLMDListBoxEditOptions.lboAllowDelete) != 0 && CanEdit() && index >= 0)
				{
					Items.Delete(index);
					ItemIndex = index < Items.Count ? index : Items.Count - 1;
				}
				break;
			}
		}

		protected internal override void DblClick()
		{
			base.DblClick();
			EditItem(ItemIndex);
		}

		/// <summary>
		/// With lbltShowHint the item under the mouse is shown as the hint when it is wider than
		/// the box.
		/// </summary>
		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			base.MouseMove(Shift, X, Y);
			if (FLargeTextOptions != TLMDListBoxLargeTextOptions.lbltShowHint)
				return;
			int index = ItemAtPos(Borland.Vcl.Types.Unit.Point(X, Y), true);
			if (index >= 0 && GetHorzExtent(index) > ClientWidth)
				Hint = GetStringValue(index);
			else
				Hint = "";
		}

		public TLMDCustomListBox(Component AOwner) : base(AOwner)
		{
			Style = TListBoxStyle.lbOwnerDrawFixed;
			FFont3D = new TLMD3DCaption();
			FFont3D.set_OnChange(GetChange);
			FLargeTextOptions = TLMDListBoxLargeTextOptions.lbltNone;
			FEditOptions = (TLMDListBoxEditOptions)0;
			FEditIndex = -1;
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				EndEdit(false);
				FFont3D.set_OnChange(null);
				FFont3D.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		[Browsable(true)]
		public TLMD3DCaption Font3D
		{
			get
			{
				return FFont3D;
			}
			set
			{
				SetFont3D(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Transparent
		{
			get
			{
				return FTransparent;
			}
			set
			{
				SetBoolean(0, value);
			}
		}

		/// <summary>
		/// The room left free at both sides of each item by descendants that draw their own items.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(0)]
		public int Margin
		{
			get
			{
				return FMargin;
			}
			set
			{
				if (value != FMargin)
				{
					FMargin = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Whether the items come from a handler instead of Items: never here, the list keeps its
		/// items.
		/// </summary>
		[Browsable(false)]
		public bool VirtualMode
		{
			get
			{
				return false;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool MultiLine
		{
			get
			{
				return FMultiLine;
			}
			set
			{
				SetBoolean(1, value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool ItemAutoHeight
		{
			get
			{
				return FItemAutoHeight;
			}
			set
			{
				SetBoolean(2, value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TLMDListBoxLargeTextOptions LargeTextOptions
		{
			get
			{
				return FLargeTextOptions;
			}
			set
			{
				SetLargeTextOptions(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TLMDListBoxEditOptions EditOptions
		{
			get
			{
				return FEditOptions;
			}
			set
			{
				FEditOptions = value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLMDListBoxEditShowEvent get_OnEditShow()
		{
			return FOnEditShow;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEditShow(TLMDListBoxEditShowEvent Value)
		{
			FOnEditShow = Value;
		}

		public event TLMDListBoxEditShowEvent OnEditShow
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnEditShow(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// One handler at a time: add replaces it, remove clears it only if it is the
				// current one.
				if (ReferenceEquals(get_OnEditShow(), value))
					set_OnEditShow(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLMDListBoxEditChangeEvent get_OnEditChange()
		{
			return FOnEditChange;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEditChange(TLMDListBoxEditChangeEvent Value)
		{
			FOnEditChange = Value;
		}

		public event TLMDListBoxEditChangeEvent OnEditChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnEditChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (ReferenceEquals(get_OnEditChange(), value))
					set_OnEditChange(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLMDListBoxEditMeasureEvent get_OnEditMeasure()
		{
			return FOnEditMeasure;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEditMeasure(TLMDListBoxEditMeasureEvent Value)
		{
			FOnEditMeasure = Value;
		}

		public event TLMDListBoxEditMeasureEvent OnEditMeasure
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnEditMeasure(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (ReferenceEquals(get_OnEditMeasure(), value))
					set_OnEditMeasure(null);
			}
		}
	}
}
