/*
 * Extends the stock combo box with a hand-drawn flat or sunken border, a timed type-ahead search,
 * a most-recently-used block kept at the top of Items, and a hand-off of focus to another control
 * after a selection or Enter. Message handlers set the flags FMouseAbove, FFocused, FKeyed and
 * FRepaint, and RepaintBorder reads them to pick a look. KeyDown arms a timer; when it fires,
 * DoTimerEvent selects the first item starting with the typed text and frees the timer. MRU
 * entries are copies inserted at index 0 and counted in FMRUCount, and owner-draw adds spacing and
 * a separator below the last one.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl.StdCtrls;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORBase;

namespace ZALNETOR.Vcl.ZALNETORCustomComboBox {
    public class TLMDCustomComboBox : TCustomComboBox 
	{
	/// <summary>Class reference of TLMDCustomComboBox.</summary>
	public class CustomComboBoxFactoryBase : Borland.Delphi.System.ComponentClass
	{
		/// <summary>
		/// Single shared class reference, created by the static constructor.
		/// </summary>
		public static CustomComboBoxFactoryBase Instance;

		public CustomComboBoxFactoryBase()
		{
			FInstanceTypeHandle = typeof(TLMDCustomComboBox).TypeHandle;
		}

		static CustomComboBoxFactoryBase()
		{
			Instance = new CustomComboBoxFactoryBase();
			// Runs the combo box type's static initializer as soon as this class reference is
			// first used, before CreateInstance can build any instance.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomComboBox).TypeHandle);
		}

		public override object CreateInstance(System.ComponentModel.Component AOwner)
		{
			return new TLMDCustomComboBox(AOwner);
		}
	}

		/// <summary>
		/// Backing store for About, which is never streamed because stored_About returns false.
		/// </summary>
		internal String FAbout;

		/// <summary>
		/// Search timer; null while no search is pending, built by CreateTimer and cleared by
		/// FreeTimer.
		/// </summary>
		internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimer FTimerId;
		internal Borland.Vcl.Classes.TNotifyEvent FOnSelect;
		/// <summary>
		/// True while the inner edit window has focus, tracked in ComboWndProc.
		/// </summary>
		internal bool FFocused;
		/// <summary>
		/// True after a navigation key; a selection change then leaves focus in the combo box.
		/// </summary>
		internal bool FKeyed;
		internal bool FSearch;
		internal bool FMouseAbove;
		/// <summary>
		/// Raised only around the RepaintBorder call in ExitCtrl, forcing the flat branch for a
		/// flat box.
		/// </summary>
		internal bool FRepaint;
		internal bool FFlat;
		internal int FWidth;
		internal int FTimerInterval;
		internal Borland.Vcl.Controls.TWinControl FFocusCtrl;
		/// <summary>
		/// Number of MRU copies at the top of Items; indices 0 to FMRUCount-1 are MRU entries.
		/// </summary>
		internal int FMRUCount;
		internal int FMRUMax;
		internal bool FMRUList;
		internal Borland.Vcl.Classes.TNotifyEvent FOnEditClick;
		internal bool FUseGlobalTimer;

		/// <summary>
		/// Shared setter: index 0 is Flat, index 1 is MRUList; other indices and unchanged values
		/// do nothing.
		/// </summary>
		internal void SetBoolean(int index, Boolean aValue) 
		{
			switch (index)
			{
				case 0: if (aValue != FFlat) 
					{
						FFlat = aValue;
						RepaintBorder();
					}
					break;
				case 1: if (aValue != FMRUList) 
					{
						FMRUList = aValue;
						// Switching MRU off deletes Items[0] once per MRU copy; with a count of 3
						// it deletes three times and ends at 0.
						if ((!FMRUList) && (FMRUCount != 0)) for (; FMRUCount > 0; FMRUCount--) Items.Delete(0);
						// Variable owner-draw style makes MeasureItem and DrawItem run, which add
						// the MRU spacing and separator.
						if (MRUList) Style = Borland.Vcl.StdCtrls.TComboBoxStyle.csOwnerDrawVariable;
					}
					break;
			}
		}

		/// <summary>
		/// Any change of Search, on or off, turns Sorted on; DoTimerEvent does nothing unless
		/// Sorted is true.
		/// </summary>
		internal void SetSearch(Boolean aValue) 
		{
			if (aValue != FSearch) 
			{
				FSearch = aValue;

          if (!Sorted) Sorted = true;
			}
		}

		internal void SetInteger(int index, int aValue) 
		{
			switch (index)
			{
				case 0: if (aValue != FWidth) 
					{
						FWidth = aValue;
						// CB_SETDROPPEDWIDTH asks the native combo box to make its drop-down list
						// FWidth pixels wide.
						Borland.Vcl.Windows.Unit.PostMessage(this.Handle, Borland.Vcl.Messages.Unit.CB_SETDROPPEDWIDTH, FWidth, 0);
					}
					break;
				case 1: if (aValue != FMRUMax) 
					{
						FMRUMax = aValue;
						// Lowering the maximum trims the bottom of the MRU block; count 5 with a
						// new maximum of 3 deletes Items[4] then Items[3], leaving 3.
						for (; (FMRUMax < FMRUCount) && (FMRUCount > 0); FMRUCount--) Items.Delete(FMRUCount - 1);
					}
					break;
			}
		}

		/// <summary>
		/// On a selection change this fires OnSelect, updates the MRU block, then may move focus to
		/// FocusControl.
		/// </summary>
		[Borland.Delphi.System.MessageMethodAttribute(Borland.Vcl.Controls.Unit.CN_COMMAND)]
    public virtual void CNCommand(ref Borland.Vcl.Messages.TWMCommand  Message) 
		{
			base.CNCommand(ref Message);
			if (Message.NotifyCode== Borland.Vcl.Messages.Unit.CBN_SELCHANGE) 
			{
				DoSelect();
				if (FMRUList) 
				{
					// The loop stops at the first MRU index whose text equals the selection,
					// otherwise at FMRUCount-1 (or 0 for an empty block), and the test below
					// checks that final index.
					int i;
					Boolean dupe = false;
					
					// determine position of duplicate
					for (i = 0; (i < FMRUCount - 1) && (Items[i].CompareTo(Items[ItemIndex])!=0); i++) {}
					// if dupe exists, skip add
					if ((Items[i].CompareTo(Items[ItemIndex])==0) && (FMRUCount != 0)) 
					{
						// A text already in the block is not copied again; the selection just
						// moves to the existing block entry.
						ItemIndex = i;
						dupe = true;
					}

					if (!dupe) 
					{
						// A full block loses its last entry first, so the count stays at FMRUMax;
						// with maximum and count both 5, Items[4] is deleted.
						if (FMRUMax == FMRUCount) Items.Delete(FMRUMax-1);
						else FMRUCount++;
						// The selected text and its object are copied to index 0 and selected,
						// while the original entry stays further down.
						Items.Insert(0,Items[ItemIndex]);
						Items.set_Objects(0, Items.get_Objects(ItemIndex));
						ItemIndex = 0;
					}
				}

				// Focus moves on only when the list is closed, the change did not come from
				// navigation keys, and a FocusControl is set.
				if ((!this.DroppedDown) && (!FKeyed) && (FFocusCtrl!=null)) 
				{
					// A FocusControl under a different top-level window gets WM_SETFOCUS posted to
					// its parent window and to itself; otherwise SetFocus is called directly.
					if (GetTopParentHandle() != GetTopParentHandleFocusCtrl()) 
					{
						FFocused = false;
						Borland.Vcl.Windows.Unit.PostMessage(FFocusCtrl.ParentWindow, Borland.Vcl.Messages.Unit.WM_SETFOCUS, 0, 0);
						Borland.Vcl.Windows.Unit.PostMessage(FFocusCtrl.Handle, Borland.Vcl.Messages.Unit.WM_SETFOCUS, 0, 0);
					}
					else FFocusCtrl.SetFocus();
					// Restores the normal border and drops the search timer.
					ExitCtrl();
				}
			}        
		}

		[Borland.Delphi.System.MessageMethodAttribute(Borland.Vcl.Controls.Unit.CM_MOUSEENTER)]
		public virtual void CMMouseEnter( ref Borland.Vcl.Messages.TMessage Message) 
		{
			base.CMMouseEnter(ref Message);
			if (!((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csDesigning)!=0)) 
			{
				FMouseAbove = true;
				// Hovering changes the look only for a flat box that does not have focus.
				if (Flat && !Focused()) RepaintBorder();
			}
		}

		[Borland.Delphi.System.MessageMethodAttribute(Borland.Vcl.Controls.Unit.CM_MOUSELEAVE)]
		public virtual void CMMouseLeave( ref Borland.Vcl.Messages.TMessage Message) 
		{
			base.CMMouseLeave(ref Message);
			if (!((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csDesigning)!=0 )) 
			{
				FMouseAbove = false;
				// The flat look returns only if nothing else keeps the border raised: no focus,
				// list closed, edit part unfocused.
				if (Flat && !Focused() && !this.DroppedDown&& !FFocused) RepaintBorder();
			}
		}

		[Borland.Delphi.System.MessageMethodAttribute(Borland.Vcl.Messages.Unit.WM_PAINT)]
    public virtual void WMPaint( ref Borland.Vcl.Messages.TWMPaint Msg) 
		{
			base.WMPaint(ref Msg);
			// The hand-drawn border is painted over the default one unless themed drawing is in
			// use.
			if (!UseXP()) RepaintBorder();
		}

		[Borland.Delphi.System.MessageMethodAttribute(Borland.Vcl.Messages.Unit.WM_LBUTTONDOWN)]
		public virtual void WMLButtonDown(ref Borland.Vcl.Messages.TWMMouse Msg) 
		{
			base.WMLButtonDown(ref Msg);
		}

		[Borland.Delphi.System.MessageMethodAttribute(Borland.Vcl.Messages.Unit.WM_THEMECHANGED)]
		public virtual void WMThemeChanged(ref Borland.Vcl.Messages.TMessage Msg) 
		{
			// DefaultHandler takes the message by reference as an object, so it goes through an
			// object variable and is copied back; RecreateWnd then rebuilds the handle for the new
			// theme.
			object tempMsg = Msg;
			((Borland.Vcl.Controls.TWinControl)(this)).DefaultHandler(ref tempMsg);
			Msg = tempMsg as Borland.Vcl.Messages.TMessage;
			RecreateWnd();
		}

		[Borland.Delphi.System.MessageMethodAttribute(Borland.Vcl.Controls.Unit.CM_ENTER)]
		public virtual void CMEnter(ref Borland.Vcl.Messages.TWMNoParams  Message) 
		{
			base.CMEnter(ref Message);
			RepaintBorder();
		}

		[Borland.Delphi.System.MessageMethodAttribute(Borland.Vcl.Controls.Unit.CM_EXIT)]
    public virtual void CMExit(ref Borland.Vcl.Messages.TWMNoParams  Message) 
		{
			base.CMExit(ref Message);
			ExitCtrl();
		}

		/// <summary>
		/// Draws on the window DC, so the non-client edge is reached too; does nothing while themed
		/// drawing is in use.
		/// </summary>
		internal void RepaintBorder()
		{
			if (!UseXP()) 
			{
				uint Canvas;
				// Three brushes from system colours are created on every call and deleted in the
				// finally block.
				uint BorderBrush  = Borland.Vcl.Windows.Unit.CreateSolidBrush(Borland.Vcl.Windows.Unit.GetSysColor(Borland.Vcl.Windows.Unit.COLOR_BTNFACE));
				uint ShadBrush = Borland.Vcl.Windows.Unit.CreateSolidBrush(Borland.Vcl.Windows.Unit.GetSysColor(Borland.Vcl.Windows.Unit.COLOR_WINDOW));
				uint FramBrush  = Borland.Vcl.Windows.Unit.CreateSolidBrush(Borland.Vcl.Windows.Unit.GetSysColor(Borland.Vcl.Windows.Unit.COLOR_WINDOWFRAME));

				// get combobox window area and paint border
				Canvas = Borland.Vcl.Windows.Unit.GetWindowDC(this.Handle);
				try 
				{
					Borland.Vcl.Types.TRect Rect;

					Borland.Vcl.Windows.Unit.GetWindowRect(this.Handle, out Rect);
					// GetWindowRect gives screen coordinates; shifting by the top-left makes them
					// DC-relative, so 300,200,420,221 becomes 0,0,120,21.
					Borland.Vcl.Windows.Unit.OffsetRect(ref Rect,-Rect.Left, -Rect.Top);
					// The sunken look is chosen for a non-flat box, at design time, or for a flat
					// box that is hovered or focused; FRepaint forces the flat branch for a flat
					// box.
					if (((((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this)) & Borland.Vcl.Classes.TComponentState.csDesigning) != 0) || (!Flat) || FMouseAbove || Focused() ||  FFocused)
						&& ((!FRepaint) || (!Flat)))
					{
						// paint sunken border effect
						Rect.Left = Rect.Left + 1;
						Rect.Top = Rect.Top + 1;
						// For 0,0,120,21 the frame goes at 1,1,120,21, the button-face outline at
						// 0,0,119,20, and the sunken edge covers 0,0,120,21.
						Borland.Vcl.Windows.Unit.FrameRect(Canvas, ref Rect, FramBrush);

						Rect.Top = Rect.Top - 1;
						Rect.Left = Rect.Left - 1;
						Rect.Bottom = Rect.Bottom - 1;
						Rect.Right = Rect.Right - 1;
						Borland.Vcl.Windows.Unit.FrameRect(Canvas, ref Rect, BorderBrush);

						Rect.Right = Rect.Right+1;
						Rect.Bottom = Rect.Bottom+1;
						Borland.Vcl.Windows.Unit.DrawEdge(Canvas, ref Rect, Borland.Vcl.Windows.Unit.BDR_SUNKENOUTER, Borland.Vcl.Windows.Unit.BF_LEFT | Borland.Vcl.Windows.Unit.BF_TOP | Borland.Vcl.Windows.Unit.BF_RIGHT | Borland.Vcl.Windows.Unit.BF_BOTTOM | Borland.Vcl.Windows.Unit.BF_ADJUST);
					}
					else
					{
						// paint flat button effect
						Borland.Vcl.Windows.Unit.FrameRect(Canvas, ref Rect, BorderBrush);
						// Each InflateRect shrinks the rect by one pixel per side, giving two
						// button-face rings around a window-coloured ring.
						Borland.Vcl.Windows.Unit.InflateRect(ref Rect, -1, -1);
						Borland.Vcl.Windows.Unit.FrameRect(Canvas, ref Rect, BorderBrush);
						Borland.Vcl.Windows.Unit.InflateRect(ref Rect, -1, -1);
						Borland.Vcl.Windows.Unit.FrameRect(Canvas, ref Rect, ShadBrush);
					}
				} 
				finally
				{
					// The DC is released and all brushes are deleted even if drawing throws.
					Borland.Vcl.Windows.Unit.ReleaseDC(this.Handle, Canvas);
            Borland.Vcl.Windows.Unit.DeleteObject(FramBrush);
					Borland.Vcl.Windows.Unit.DeleteObject(ShadBrush);
					Borland.Vcl.Windows.Unit.DeleteObject(BorderBrush);
				}
			}
		}

		/// <summary>
		/// When the timer fires, the first item starting with Text is selected and the completed
		/// tail is highlighted; typing "ap" over "apple" keeps SelStart 2 and sets SelLength 5-2=3.
		/// </summary>
		internal void DoTimerEvent(System.Object Sender)
		{
      int i;
      String st;

			if (Sorted) 
			{
				st = (Text != null) ? Text : "";
				// Matching is ordinal and case-sensitive; null items count as empty, and empty
				// text matches the first item.
				for(i = 0; (i < Items.Count) && !(Items[i] ?? "").StartsWith(st, StringComparison.Ordinal); i++) { }
				// loop through items to find partial match to text
				
				if  (i < Items.Count) 
				{
					if ((Items[i] ?? "").StartsWith(st, StringComparison.Ordinal))  
					{
						int selStart = SelStart;
						ItemIndex = i;
						SelStart = selStart;
						SelLength = ((Text != null) ? Text.Length : 0) - selStart;
					}
				}     
                // remove the timer
				FreeTimer();
			}
		}

		/// <summary>
		/// Builds the timer once, with DoTimerEvent as handler, FTimerInterval as a ushort and the
		/// UseGlobalTimer setting.
		/// </summary>
		internal void CreateTimer()
		{
            // create timer if not yet exists
			if (FTimerId == null) FTimerId = new ZALNETOR.Vcl.ZALNETORClass.TLMDTimer((ushort)FTimerInterval, 
				new Borland.Vcl.Classes.TNotifyEvent(DoTimerEvent), false,FUseGlobalTimer);
		}

		internal void FreeTimer() 
		{
			if (FTimerId != null) 
			{
				Object TempVar = FTimerId as Object;
        // FreeAndNil clears the temporary, and it is copied back so FTimerId becomes null and
        // CreateTimer can build a fresh timer.
        Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempVar);
        FTimerId = TempVar as ZALNETOR.Vcl.ZALNETORClass.TLMDTimer;
			}
		}

		internal void ExitCtrl()
		{
			// Repaint border to reflect normal state
            if (!FMouseAbove && (!FFocused)) 
			{
				// Raised only for this call so a flat box takes the flat branch whatever the other
				// flags say.
				FRepaint = true;
				RepaintBorder();
				FRepaint = false;
			}
			// Timer no longer necessary
			if (FSearch) FreeTimer();
		} 

		/// <summary>
		/// Returns the outermost VCL parent's ParentWindow when it is hosted in a foreign window,
		/// else its own handle; equal results from both methods mean a shared top window.
		/// </summary>
		internal uint GetTopParentHandle()
		{
            Borland.Vcl.Controls.TWinControl wc;
			uint result;

			// The same walk as GetTopParentHandleFocusCtrl, from the combo box itself.
			wc = this;
			while (wc.Parent!=null) wc = wc.Parent;
			result = wc.ParentWindow;
			if (result == 0) result = wc.Handle;
			return result;
		}

		/// <summary>
		/// Requires FFocusCtrl to be non-null; both callers check it first.
		/// </summary>
		internal uint GetTopParentHandleFocusCtrl()
		{
            Borland.Vcl.Controls.TWinControl wc;
			uint result;

			wc = FFocusCtrl;
			while (wc.Parent!=null) wc = wc.Parent;
			result = wc.ParentWindow;
			if (result == 0) result = wc.Handle;
			return result;
		}

		protected internal void PaintSeparatorLine(Borland.Vcl.Types.TRect  aRect, int index) 
		{
			if (DroppedDown && FMRUList && (FMRUCount - 1) == index) if (Canvas.ClipRect.Bottom > Height) 
			{
				Canvas.Pen.Color = Borland.Vcl.Graphics.TColor.clBlack;
				Canvas.Pen.Style = Borland.Vcl.Graphics.TPenStyle.psSolid;
				Canvas.Pen.Width = 0;
				Canvas.MoveTo(aRect.Left, aRect.Bottom - 3);
				Canvas.LineTo(aRect.Right, aRect.Bottom - 3);
				Canvas.MoveTo(aRect.Left, aRect.Bottom - 1);
				Canvas.LineTo(aRect.Right, aRect.Bottom - 1);
			}
		}

		protected internal override void Notification (System.ComponentModel.Component AComponent, TOperation Operation)
		{
			// Paired with FreeNotification in the FocusControl setter, so the reference is cleared
			// when that control is freed.
			if (Operation == Borland.Vcl.Classes.TOperation.opRemove && object.Equals(AComponent, FFocusCtrl)) FFocusCtrl = null;
			base.Notification(AComponent, Operation);
		} 
		
		protected internal override void DrawItem(int Index, Borland.Vcl.Types.TRect Rect, Borland.Vcl.Windows.TOwnerDrawState State) 
		{
			base.DrawItem(Index, Rect, State);
			PaintSeparatorLine(Rect, Index);
		} 

		protected internal override void MeasureItem(int Index, ref int Height) 
		{
			base.MeasureItem(Index, ref Height);
			// Every item gets ItemHeight; in MRU mode 4 pixels are added for the separator, so 13
			// becomes 17.
			Height = ItemHeight;
			if (MRUList) Height = Height + 4;
		} 

		protected internal virtual void DoSelect() 
		{
			if (FOnSelect != null) FOnSelect(this);
		}

		/// <summary>
		/// Watches the inner edit window after default handling, tracking its focus and raising
		/// OnEditClick on a left click.
		/// </summary>
		protected internal override void ComboWndProc(ref Borland.Vcl.Messages.TMessage Message, uint ComboWnd, System.IntPtr ComboProc)
		{
			base.ComboWndProc(ref Message, ComboWnd, ComboProc);
			if ((ComboWnd == EditHandle)) 
			{
				switch (Message.Msg) {
					case Borland.Vcl.Messages.Unit.WM_SETFOCUS:
						FFocused = true;
						break;
					case Borland.Vcl.Messages.Unit.WM_KILLFOCUS:
						FFocused = false;
						break;
					case Borland.Vcl.Messages.Unit.WM_LBUTTONDOWN:
                        if (FOnEditClick!=null) FOnEditClick(this); 
                        break;
				}
			}
		}

		protected internal override void MouseDown(Borland.Vcl.Controls.TMouseButton Button, Borland.Vcl.Classes.TShiftState Shift, int X, int Y)
		{
			base.MouseDown(Button, Shift, X, Y);
			// A mouse action clears FKeyed so the next selection change may move focus.
			FKeyed = false;
		}

		/// <summary>
		/// Every key stops the timer or creates it, even with Search off, so the search fires only
		/// after typing pauses.
		/// </summary>
		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			base.KeyDown(ref Key, Shift);

            // disable timer if it exists
			if (FTimerId != null) FTimerId.Enabled = false; else CreateTimer();
			// if valid key pressed then enable timer
			if (Key >= 32)
				if (FSearch) 
				{
					FTimerId.Interval = (ushort)FTimerInterval;
					FTimerId.Enabled = true;
				}

            // if backspace or delete pressed, start timer with additional delay
			switch (Key)
			{
				case Borland.Vcl.Windows.Unit.VK_BACK:
				case Borland.Vcl.Windows.Unit.VK_DELETE:
					if (FSearch)
					{
						// Delete (code 46) was already armed above and gets its interval
						// overridden here; 1500 becomes 2500 ms.
						FTimerId.Interval = (ushort)(FTimerInterval + 1000); // Delayed by 1 second
						FTimerId.Enabled = true;
					}
					break;
			}

			switch (Key)
			{
				case Borland.Vcl.Windows.Unit.VK_PRIOR:
				case Borland.Vcl.Windows.Unit.VK_NEXT:
				case Borland.Vcl.Windows.Unit.VK_LEFT:
				case Borland.Vcl.Windows.Unit.VK_UP:
				case Borland.Vcl.Windows.Unit.VK_RIGHT:
				case Borland.Vcl.Windows.Unit.VK_DOWN:
					// Marks the change as keyboard browsing so CNCommand leaves focus in the combo
					// box.
					FKeyed = true;
					break;
				default:
					FKeyed = false;
					break;
			}

			// Set focus to focus control on enter key
			if (Key == Borland.Vcl.Windows.Unit.VK_RETURN) 
				if (FFocusCtrl != null) 
				{
					// Here only the focus control itself receives the posted WM_SETFOCUS, unlike
					// in CNCommand.
					if (GetTopParentHandle() != GetTopParentHandleFocusCtrl()) 
					{
						FFocused = false;
						Borland.Vcl.Windows.Unit.PostMessage(FFocusCtrl.Handle, Borland.Vcl.Messages.Unit.WM_SETFOCUS, 0, 0);
					}
					else FFocusCtrl.SetFocus();
					ExitCtrl();
				}
		}

		protected internal override void Change()
		{
			base.Change();
		} 

		protected internal override void Loaded()
		{
			base.Loaded();
			// Applies the streamed DropDownWidth once loading ends, because SetInteger posts only
			// on a change.
			Borland.Vcl.Windows.Unit.PostMessage(this.Handle, Borland.Vcl.Messages.Unit.CB_SETDROPPEDWIDTH, FWidth, 0);
		} 
	


		/// <summary>
		/// True only when the application asks for XP themes and the manifest is available.
		/// </summary>
		protected internal bool UseXP() 
		{
			bool result;
			result = false;
			if (ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.UseXPThemes) result = ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.XPManifestAvailable;
			return result;
		}

		public TLMDCustomComboBox(System.ComponentModel.Component  aOwner) : base(aOwner)
		{
			this.ControlStyle = this.ControlStyle | Borland.Vcl.Controls.TControlStyle.csReplicatable;
			FFlat = false;
			FRepaint = false;
			FSearch = false;
			FFocused = false;
			FFocusCtrl = null;
			// Defaults: 1500 ms search delay and at most 5 MRU entries.
			FTimerInterval = 1500;
			FWidth = 0;
			FMRUList = false;
			FMRUMax = 5;
			FMRUCount = 0;
		}
		/// <summary>
		/// The Disposed_ guard makes repeated calls harmless; the timer is released before base
		/// destruction.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_ ) 
			{
				FreeTimer();
				base.Destroy();
				Disposed_ = true ;
			}
		}

		/// <summary>
		/// Indices below FMRUCount are MRU copies; with a count of 2, indices 0 and 1 return true
		/// and 2 returns false.
		/// </summary>
		public Boolean isMRUItem(int index)
		{
			return index < FMRUCount;
		}


		[return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
		public String get_About()
		{
			return FAbout;
		}
		public void set_About([ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]String Value)
		{
			FAbout = Value;
		}


		public bool stored_About()
		{
			return false;
		}
		[System.ComponentModel.Browsable(false)]
    public Boolean Flat 
		{
			get{return FFlat;}
			set{SetBoolean(0, value);}
		}

		[System.ComponentModel.Browsable(false)]
        public Boolean Search 
		{
			get{return FSearch;}
			set{SetSearch(value);}
		}

		[System.ComponentModel.Browsable(false)]
        public Borland.Vcl.Controls.TWinControl FocusControl 
		{
			get{return FFocusCtrl;}
			set{FFocusCtrl = value; if (value != null) value.FreeNotification(this);}
		}

		[System.ComponentModel.Browsable(false)]
        public int Interval 
		{
			get{return FTimerInterval;}
			// A new value takes effect at the next key press, where KeyDown copies it into the
			// timer.
			set{FTimerInterval = value;}
		}

		[System.ComponentModel.Browsable(false)]
        public int DropDownWidth 
		{
			get{return FWidth;}
			set{SetInteger(0, value);}
		}

		[System.ComponentModel.Browsable(false)]
		public Boolean MRUList 
		{
			get{return FMRUList;}
			set{SetBoolean(1, value);}
		}

		[System.ComponentModel.Browsable(false)]
        public int MRUMax 
		{
			get{return FMRUMax;}
			set{SetInteger(1, value);}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.Classes.TNotifyEvent get_OnSelect() 
		{
			return FOnSelect;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnSelect(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			FOnSelect = Value;
		}
    
		[System.ComponentModel.Browsable(false)]
		public event Borland.Vcl.Classes.TNotifyEvent OnSelect
		{
            // Holds a single handler: add replaces any earlier one, and remove clears it only when
            // it is the current handler.
            [MethodImpl(MethodImplOptions.Synchronized)] add{set_OnSelect(value);}
            [MethodImpl(MethodImplOptions.Synchronized)] remove{if (get_OnSelect() == value) set_OnSelect(null);}
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.Classes.TNotifyEvent get_OnEditClick() 
		{
			return FOnEditClick;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEditClick(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			FOnEditClick = Value;
		}
    
		[System.ComponentModel.Browsable(false)]
		public event Borland.Vcl.Classes.TNotifyEvent OnEditClick
		{
            [MethodImpl(MethodImplOptions.Synchronized)] add{set_OnEditClick(value);}
            [MethodImpl(MethodImplOptions.Synchronized)] remove{if (get_OnEditClick() == value) set_OnEditClick(null);}
		}

		[System.ComponentModel.Browsable(false)]
        public bool UseGlobalTimer 
		{
			get{return FUseGlobalTimer;}
			// Read only when a timer is created, so a change applies to the next timer.
			set{FUseGlobalTimer = value;}
		}
		
	}
}
