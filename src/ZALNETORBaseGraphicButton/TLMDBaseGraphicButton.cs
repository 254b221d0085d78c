/*
 * Implements a graphic button that draws a glyph and caption, tracks mouse and press state, and
 * can open a popup drop-down menu, optionally from a split area on its right edge. Mouse handlers
 * compute a target state, and StateChange applies it, records the previous state in FOldState,
 * repaints, and starts or stops a 100 ms mouse-over polling timer. Buttons with a nonzero
 * GroupIndex behave like option buttons: pressing one registers it in a static hashtable and
 * broadcasts its group index to the parent's controls, and CMButtonPressed in each sibling
 * releases that sibling. Auto-repeat clicking uses a second timer slot started in MouseDown and
 * stopped in MouseUp. Image-list, action and font changes rebuild the glyph or font through the
 * Get*Change handlers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl.Graphics;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;
using Borland.Vcl.Controls;
using Borland.Vcl.ActnList;
using Borland.Vcl.Menus;
using Borland.Vcl.Grids;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Mask;
using Borland.Vcl.Printers;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.ToolWin;
using TextFile = System.IO.TextWriter;
using FileMode = System.Int32;
using ShortInt = System.SByte;
using SmallInt = System.Int16;
using Integer = System.Int32;
using Byte = System.Byte;
using Word = System.UInt16;
using Cardinal = System.UInt32;
using LongWord = System.UInt32;
using LongInt = System.Int32;
using Int64 = System.Int64;
namespace ZALNETOR.Vcl
{
	namespace ZALNETORBaseGraphicButton
	{
		/// <summary>
		/// <para>Base button class for ZALNETOR graphic buttons.</para>
		/// </summary>
		public class TLMDBaseGraphicButton : ZALNETOR.Vcl.ZALNETORBaseControl.TLMDBaseControl
		{
			/// <summary>
			/// Component class used to create buttons from an owner. Its static constructor
			/// publishes a single Instance and forces the button's own class constructor to run
			/// first.
			/// </summary>
			public class TLMDBaseGraphicButtonFactory : Borland.Delphi.System.ComponentClass
			{
				public static TLMDBaseGraphicButtonFactory Instance;

				public TLMDBaseGraphicButtonFactory()
				{
					FInstanceTypeHandle = typeof(TLMDBaseGraphicButton).TypeHandle;
				}

				static TLMDBaseGraphicButtonFactory()
				{
					Instance = new TLMDBaseGraphicButtonFactory();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBaseGraphicButton).TypeHandle);
				}

				public override object CreateInstance(System.ComponentModel.Component AOwner)
				{
					return new TLMDBaseGraphicButton(AOwner);
				}
			}

			/// <summary>
			/// Layout, caption effects and glyph are owned sub-objects created in the constructor;
			/// their OnChange handlers feed GetChange and are detached and freed in Destroy.
			/// </summary>
			internal ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout FButtonLayout;
			internal ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FFontFx;

			internal bool FRepeatedClick;
			internal bool FAllowMouseOver;
			internal bool FAllowShadow;
			internal UInt16 FRepeatingDelay;
			internal UInt16 FRepeatingInterval;
			internal bool FDropDownCombo;
			/// <summary>
			/// Width in pixels of the split drop-down area at the right edge; it defaults to 12 and
			/// is added to or removed from Width when DropDownCombo toggles.
			/// </summary>
			internal Int32 FDropdownComboWidth;
			internal TNotifyEvent FOnDropDown;
			internal bool FHideHint;
			internal bool FUseCaption;
			internal TPopupMenu FDropDown;
			internal TColor FEnterColor;
			internal Int32 FDropDownIndent;
			internal System.Int32 FGroupIndex;
			internal bool FDisabledGrayed;
			internal bool FDropDownRight;
			internal bool FEnterColorChange;
			internal bool FMultiLine;
			internal bool FPressed;
			/// <summary>
			/// Set by a left press that is not taken by the drop-down menu, and cleared in MouseUp;
			/// while set, MouseMove treats motion as a drag and MouseUp does the release logic.
			/// </summary>
			internal bool FPrepareDrag;
			/// <summary>
			/// Two timer slots: index 0 polls whether the mouse has left the button, and index 1
			/// drives auto-repeat clicks. A slot is null when no timer is running.
			/// </summary>
			internal ZALNETOR.Vcl.ZALNETORClass.TLMDTimer[] FTimerID;
			/// <summary>
			/// Set to 1 only while UpdateStateAfterRelease calls StateChange, so that StateChange
			/// can allow that one mouse-over update on an inactive MDI form.
			/// </summary>
			internal System.Int32 FInternal;
			internal bool FUseGlobalTimer;
			protected ZALNETOR.Vcl.ZALNETORGraph.TLMDShadowDepth FShadowDepth;
			protected ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState FState;
			/// <summary>
			/// The state before the last StateChange; MouseMove and MouseExit return to it when the
			/// mouse leaves a bsMouseOver button.
			/// </summary>
			protected ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState FOldState;
			protected bool FAllowAllUp;
			/// <summary>
			/// When true, hit tests go through VerifyTransparency rather than the client rectangle,
			/// and MouseEnter does nothing, so MouseMove detects entry instead.
			/// </summary>
			protected bool FAllowTransparency;
			/// <summary>
			/// True only when a drop-down menu is set and DropDownCombo is on; this decides whether
			/// a click must be split between the main area and the right-hand arrow area.
			/// </summary>
			protected bool FUsed;
			protected bool FTransparent;
			//FGlyph has been declared as type Object
			protected System.Object FGlyph;
			/// <summary>
			/// Returns true when there is no image list, or when the list rejects the current
			/// ListIndex/ImageIndex pair, so GetIMLChange then clears the glyph.
			/// </summary>
			internal bool IMLEmpty()
			{
				bool Result;
				Result = !(ImageList != null && ImageList.IsValidItem(ListIndex, ImageIndex));
				return Result;
			}
			internal bool GetMouseOver()
			{
				return FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver;
			}
			/// <summary>
			/// Copies the given layout into the owned FButtonLayout instead of replacing it, so the
			/// OnChange hookup set in the constructor stays in place.
			/// </summary>
			internal void SetButtonLayout(ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout aValue)
			{
				FButtonLayout.Assign(aValue);
			}
			/// <summary>
			/// Registers for free notification so Notification can clear FDropDown when the menu is
			/// destroyed, then recomputes FUsed, because the split area needs both a menu and
			/// DropDownCombo.
			/// </summary>
			internal void SetDropDown(TPopupMenu aValue)
			{
				if (! Object.Equals(aValue, FDropDown))
				{
					this.FDropDown = aValue;
					if (FDropDown != null)
					{
						FDropDown.FreeNotification(this);
					}
					this.FUsed = FDropDown != null && FDropDownCombo;
					GetChange(null);
				}
			}
			/// <summary>
			/// Outside loading, Width grows or shrinks by the split-area width; with the default
			/// 12, a 25 pixel button becomes 37 and then back to 25. During loading, streamed Width
			/// values are applied unchanged.
			/// </summary>
			internal void SetDropDownCombo(bool aValue)
			{
				if (aValue != FDropDownCombo)
				{
					this.FDropDownCombo = aValue;
					if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csLoading) == 0)
					{
						if (FDropDownCombo)
						{
							base.Width = base.Width + FDropdownComboWidth;
						}
						else
						{
							base.Width = base.Width - FDropdownComboWidth;
						}
					}
					this.FUsed = FDropDown != null && FDropDownCombo;
					GetChange(null);
				}
			}
			/// <summary>
			/// When the split area is shown, Width is adjusted by the difference between the old
			/// and new widths before the field is replaced; for example Width 37 with old 12 and
			/// new 16 gives 37 - 12 + 16 = 41.
			/// </summary>
			internal void SetDropDownComboWidth(Int32 aValue)
			{
				if (FDropdownComboWidth != aValue)
				{
					if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csLoading) == 0 && FDropDownCombo)
					{
						base.Width = base.Width - FDropdownComboWidth + aValue;
					}
					this.FDropdownComboWidth = aValue;
					this.FUsed = FDropDown != null && FDropDownCombo;
					GetChange(null);
				}
			}
			internal void SetDropDownIndent(Int32 aValue)
			{
				if (aValue != FDropDownIndent)
				{
					this.FDropDownIndent = aValue;
					GetChange(null);
				}
			}
			internal void SetDropDownRight(bool aValue)
			{
				if (aValue != FDropDownRight)
				{
					this.FDropDownRight = aValue;
					GetChange(null);
				}
			}
			internal void SetEnterColor(TColor aValue)
			{
				if (aValue != FEnterColor)
				{
					this.FEnterColor = aValue;
					GetChange(null);
				}
			}
			internal void SetEnterColorChange(bool aValue)
			{
				if (aValue != FEnterColorChange)
				{
					this.FEnterColorChange = aValue;
					GetChange(null);
				}
			}
			internal void SetFontFx(ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption aValue)
			{
				FFontFx.Assign(aValue);
			}
			/// <summary>
			/// Setting a bitmap directly outside loading detaches the image list, so a later
			/// image-list change does not replace the bitmap just assigned.
			/// </summary>
			internal void SetGlyph(TBitmap aValue)
			{
				if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csLoading) == 0 && ImageList != null)
				{
					ImageList = null;
				}
				((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Glyph = aValue;
				Invalidate();
			}
			/// <summary>
			/// A changed group index is broadcast right away, so siblings in the new group
			/// synchronise pressed state and AllowAllUp.
			/// </summary>
			internal void SetGroupIndex(System.Int32 Value)
			{
				if (FGroupIndex != Value)
				{
					this.FGroupIndex = Value;
					InformOptionSet();
				}
			}
			internal void SetMultiLine(bool aValue)
			{
				if (aValue != FMultiLine)
				{
					this.FMultiLine = aValue;
					GetChange(null);
				}
			}
			/// <summary>
			/// Repaints straight away instead of invalidating, and only when the glyph count
			/// actually changes.
			/// </summary>
			internal void SetNumGlyphs(ZALNETOR.Vcl.ZALNETORGlyph.TLMDNumGlyphs aValue)
			{
				if (aValue != ((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).NumGlyphs)
				{
					((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).NumGlyphs = aValue;
					Paint();
				}
			}
			internal void SetRepeatedClick(bool aValue)
			{
				if (aValue != FRepeatedClick)
				{
					this.FRepeatedClick = aValue;
				}
			}
			internal void SetRepeatingInterval(UInt16 aValue)
			{
				if (aValue != FRepeatingInterval)
				{
					this.FRepeatingInterval = aValue;
				}
			}
			internal void SetUseCaption(bool aValue)
			{
				if (aValue != FUseCaption)
				{
					this.FUseCaption = aValue;
					GetChange(null);
				}
			}
			/// <summary>
			/// A transparent button drops csOpaque so the parent paints behind it; an opaque one
			/// sets it again.
			/// </summary>
			internal void SetTransparent(bool aValue)
			{
				if (aValue != FTransparent)
				{
					this.FTransparent = aValue;
					if (FTransparent)
					{
						base.ControlStyle = base.ControlStyle & (~TControlStyle.csOpaque);
					}
					else
					{
						base.ControlStyle = base.ControlStyle | TControlStyle.csOpaque;
					}
					Invalidate();
				}
			}
			internal bool GetDroppedState()
			{
				return FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen;
			}
			internal TBitmap GetGlyph()
			{
				return ((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Glyph;
			}
			/// <summary>
			/// With UseCaption off, an empty string is returned, so drawing and size calculation
			/// ignore Caption.
			/// </summary>
			internal System.String GetCaption()
			{
				if (FUseCaption)
				{
					return Caption;
				}
				else
				{
					return "";
				}
			}
			internal ZALNETOR.Vcl.ZALNETORGlyph.TLMDNumGlyphs GetNumGlyphs()
			{
				return ((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).NumGlyphs;
			}
			/// <summary>
			/// Does nothing for ungrouped or parentless buttons. Otherwise the button is stored in
			/// the shared BntHashTable under its identity hash code, that key goes in LParam and
			/// the group index in WParam, and the message is broadcast to the parent's controls.
			/// Siblings use the key to look up the sender object, since a message field cannot
			/// carry the reference itself.
			/// </summary>
			internal void InformOptionSet()
			{
				if (FGroupIndex != 0 && base.Parent != null)
				{
					TMessage hMsg;
					System.Object hMsgObj;
					if (Unit.BntHashTable == null)
					{
						Unit.BntHashTable = new Hashtable(); 
					}
					hMsg = new TMessage();
					hMsg.LParam = RuntimeHelpers.GetHashCode(this);
					Unit.BntHashTable[hMsg.LParam] = this;
					// Same message id that CMButtonPressed handles, so each sibling receives it.
					hMsg.Msg = (int)(Cardinal) 45080;
					hMsg.WParam = FGroupIndex;
					hMsg.Result = 0;
					hMsgObj = hMsg;
					base.Parent.Broadcast(ref hMsgObj);
				}
			}
			/// <summary>
			/// Timer callback for auto-repeat. It clicks only while the button is still in bsDown,
			/// so dragging off the button (which MouseMove turns into bsUp) pauses repeating
			/// without stopping the timer.
			/// </summary>
			internal void ExecuteRepeatedClick(System.Object Sender)
			{
				if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown)
				{
					DoRepeatedClick();
				}
			}
			/// <summary>
			/// Runs in every control that receives the group broadcast. Only buttons with the same
			/// group index respond, and the sender resolves through BntHashTable.
			/// </summary>
			[MessageMethodAttribute((long) 45080)]
			public virtual void CMButtonPressed(ref TMessage Message)
			{
				System.ComponentModel.Component sender;
				bool srcBool;
				if (Message.WParam == FGroupIndex)
				{
					if (Unit.BntHashTable != null)
					{
						sender = Unit.BntHashTable[Message.LParam] as System.ComponentModel.Component;
					}
					else
					{
						sender = null;
					}
					if (sender != null)
					{
						srcBool = ((sender as TLMDBaseGraphicButton)).Pressed;
						// The sender itself receives the broadcast too and is skipped. Any other
						// pressed member is released when the sender is pressed, and every member
						// copies the sender's AllowAllUp, so the whole group ends up with one
						// setting.
						if (! Object.Equals(sender, this))
						{
							if (srcBool && FPressed)
							{
								this.FPressed = false;
								// A released button that still has the mouse over it returns to
								// bsMouseOver only for explorer-style glyphs (IsHotState);
								// otherwise it goes to bsUp.
								if (MouseOver && IsHotState())
								{
									this.FState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver;
								}
								else
								{
									this.FState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
								}
								Invalidate();
							}
							this.FAllowAllUp = ((sender as TLMDBaseGraphicButton)).AllowAllUp;
						}
					}
				}
			}
			/// <summary>
			/// Handles the caption's accelerator key only when the button and its parent are
			/// enabled and showing. With a drop-down menu the key toggles the menu. For a grouped
			/// button it toggles the pressed state. A plain button just clicks.
			/// </summary>
			[MessageMethodAttribute((long) 45062)]
			public virtual void CMDialogChar(ref TWMKey Message)
			{
				if (Borland.Vcl.Forms.Unit.IsAccel(Message.CharCode, Caption) && Enabled && Visible && base.Parent != null && base.Parent.Enabled && base.Parent.Showing)
				{
					if (FDropDown != null)
					{
						if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen)
						{
							StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver, false);
						}
						else
						{
							DropDown();
						}
					}
					else
					{
						if (GroupIndex != 0)
						{
							// A pressed grouped button without AllowAllUp ignores the key, since
							// SetPressed would refuse to release it anyway.
							if (FAllowAllUp || FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
							{
								if (FAllowMouseOver)
								{
									SetPressed(!FPressed);
									if (FPressed)
									{
										StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet, false);
										Click();
									}
									else
									{
										StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp, false);
									}
								}
								else
								{
									SetPressed(!FPressed);
								}
							}
						}
						else
						{
							if (GroupIndex == 0)
							{
								Click();
							}
						}
					}
					// Marks the key as handled so it is not processed any further.
					Message.Result = 1;
				}
			}
			[MessageMethodAttribute((long) 45068)]
			public virtual void CMEnabledChanged(ref TMessage Message)
			{
				base.CMEnabledChanged(ref Message);
				// Maps the pressed flag onto the matching disabled or enabled state: pressed
				// becomes bsDisabledDown or bsOptionSet, unpressed becomes bsDisabledUp or bsUp.
				if (! Enabled)
				{
					if (FPressed)
					{
						this.FState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown;
					}
					else
					{
						this.FState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledUp;
					}
				}
				else
				{
					if (FPressed)
					{
						this.FState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet;
					}
					else
					{
						this.FState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
					}
				}
				Invalidate();
			}
			[MessageMethodAttribute((long) 45070)]
			public virtual void CMFontChanged(ref TMessage Message)
			{
				// FontChange is called with Font as the sender, so it also clears ParentFont. A
				// transparent button paints directly instead of passing the message to the base
				// handler.
				FontChange(Font);
				if (! Transparent)
				{
					base.CMFontChanged(ref Message);
				}
				else
				{
					Paint();
				}
			}
			[MessageMethodAttribute((long) 45074)]
			public virtual void CMTextChanged(ref TMessage Message)
			{
				if (FTransparent)
				{
					Paint();
				}
				else
				{
					Invalidate();
				}
			}
			/// <summary>
			/// A double click is reported only while the button is pressed (a grouped button in its
			/// set state).
			/// </summary>
			[MessageMethodAttribute((long) 515)]
			public virtual void WMLButtonDblClk(ref TWMMouse Message)
			{
				base.WMLButtonDblClk(ref Message);
				if (FPressed)
				{
					this.DblClick();
				}
			}
			/// <summary>
			/// Ungrouped buttons can never be pressed, because the value is forced to false. A
			/// pressed button can be released only when AllowAllUp is true. Pressing broadcasts
			/// through InformOptionSet so the other members of the group release themselves.
			/// </summary>
			protected void SetPressed(bool Value)
			{
				if (FGroupIndex == 0)
				{
					Value = false;
				}
				if (Value != FPressed)
				{
					if (! FPressed || FAllowAllUp)
					{
						this.FPressed = Value;
						if (Value)
						{
							this.FState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet;
							Invalidate();
							InformOptionSet();
						}
						else
						{
							this.FState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
							Invalidate();
						}
					}
				}
			}
			protected bool GetAllowAllUp()
			{
				return FAllowAllUp;
			}
			/// <summary>
			/// Broadcasts the new value, so CMButtonPressed copies it into every sibling in the
			/// same group.
			/// </summary>
			protected void SetAllowAllUp(bool Value)
			{
				if (FAllowAllUp != Value)
				{
					this.FAllowAllUp = Value;
					InformOptionSet();
				}
			}
			protected bool HasIML()
			{
				return ImageList != null;
			}
			/// <summary>
			/// Virtual hooks that descendants override; here they return fixed defaults, except
			/// that IsCustom reports whether an image list is set and IsHotState reports whether
			/// the glyph style is gsExplorer.
			/// </summary>
			protected internal virtual bool IsCustom()
			{
				return HasIML();
			}
			protected internal virtual bool IsHotOptionsetMode()
			{
				return false;
			}
			protected internal virtual bool IsHotState()
			{
				return ((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Style == ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyphStyle.gsExplorer;
			}
			protected internal virtual bool RepaintOnMouse()
			{
				return false;
			}
			protected internal virtual bool RestoreBack()
			{
				return false;
			}
			/// <summary>
			/// When the action's list has an image at a valid index, it is drawn into the glyph.
			/// Otherwise the glyph is cleared, except while the action itself is still loading.
			/// </summary>
			protected internal override void ActionChange(System.Object Sender, bool CheckDefaults)
			{
				base.ActionChange(Sender, CheckDefaults);
				if (ActionChangeable() && Sender is TCustomAction)
				{
					TCustomAction act;
					act = Sender as TCustomAction;
					if (act.ActionList != null && act.ActionList.Images != null && act.ImageIndex >= 0 && act.ImageIndex < act.ActionList.Images.Count)
					{
						DrawImageIntoGlyph(this, act.ActionList.Images, act.ImageIndex);
					}
					else
					{
						if ((TComponentHelper.get_ComponentState(act) & Borland.Vcl.Classes.TComponentState.csLoading) == 0)
						{
							Glyph = null;
						}
					}
				}
			}
			protected internal virtual bool ActionChangeable()
			{
				return true;
			}
			/// <summary>
			/// Sessions above 1 are ignored. An existing timer is left running, so repeated calls
			/// do not restart its interval.
			/// </summary>
			protected void ActivateTimer(System.Int32 aSession, UInt16 anInterval, TNotifyEvent aCallFunc)
			{
				if (aSession <= 1)
				{
					if (FTimerID[aSession] == null)
					{
						FTimerID[aSession] = new ZALNETOR.Vcl.ZALNETORClass.TLMDTimer(anInterval, aCallFunc, true, FUseGlobalTimer);
					}
				}
			}
			/// <summary>
			/// Stops the timer and unhooks its callback before freeing it and clearing the slot, so
			/// the slot can be reused by ActivateTimer.
			/// </summary>
			protected void DeActivateTimer(System.Int32 aSession)
			{
				if (FTimerID[aSession] != null)
				{
					FTimerID[aSession].Enabled = false;
					FTimerID[aSession].set_OnTimer(null);
					FTimerID[aSession].Free();
					FTimerID[aSession] = null;
				}
			}
			protected internal override bool CheckOptimized()
			{
				return BackBitmapCheck();
			}
			/// <summary>
			/// In MouseDown this first runs before the repeat timer exists, so it only clicks. Each
			/// later timer tick switches the interval to RepeatingInterval: with the defaults, the
			/// second click comes after 500 ms and each following one every 100 ms.
			/// </summary>
			protected internal virtual void DoRepeatedClick()
			{
				if (FTimerID[1] != null)
				{
					FTimerID[1].Interval = FRepeatingInterval;
				}
				Click();
			}
			/// <summary>
			/// Uses EnterColor for the caption in hover and pressed states, but only when both
			/// AllowMouseOver and EnterColorChange are on.
			/// </summary>
			protected internal virtual void DrawGlyphAndText(TCanvas aCanvas, Borland.Vcl.Types.TRect aRect)
			{
				Int32 TextFlags;
				ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyle aStyle;
				aCanvas.Font = Font;
				if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsCheckedMouseOver || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsCheckedMouseOverDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
				{
					if (FAllowMouseOver && FEnterColorChange)
					{
						aCanvas.Font.Color = FEnterColor;
					}
				}
				TextFlags = 0x0;
				TextFlags = DrawTextBiDiModeFlags(TextFlags);
				// Enabled converts to ordinal 1 and disabled to ordinal 0 of TLMDDrawTextStyle.
				// With DisabledGrayed off, a disabled button is drawn in the enabled style.
				aStyle = (ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyle) System.Convert.ToByte(Enabled);
				if (!FDisabledGrayed)
				{
					aStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyle.dtEnabled;
				}
				((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).DrawButtonGlyphAndText(aCanvas, GetCaption(), FFontFx, aRect, FState, ButtonLayout, (ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles) ((0x1 << (Byte) ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyle.dtIIF) | (0x1 << (Byte) (aStyle))), FMultiLine, TextFlags);
			}
			protected internal virtual System.Boolean ShapeButtonColorChange()
			{
				return false;
			}
			/// <summary>
			/// Called with Font as the sender from CMFontChanged and with the caption-effect object
			/// as the sender from its OnChange. A rotated caption needs a TrueType font: if the
			/// font changed, the angle is reset to its minimum; if the angle changed, the font is
			/// replaced by the default font. Nothing is updated while loading.
			/// </summary>
			protected void FontChange(System.Object Sender)
			{
				if (Object.Equals(Sender, Font))
				{
					ParentFont = false;
				}
				if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csLoading) == 0)
				{
					base.Canvas.Font = Font;
					if (FFontFx.Angle != 0 && ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORIsTrueTypeFontCheck(base.Canvas) == false)
					{
						if (Object.Equals(Sender, Font))
						{
							FontFX.Angle = ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle.MinValue;
						}
						else
						{
							Font.Name = Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETOR_DEFAULTFONT);
						}
					}
					GetChange(Sender);
				}
			}
			[return: HPALETTE]
			protected internal override UInt32 GetPalette()
			{
				return Glyph.Palette;
			}
			/// <summary>
			/// Copies the selected image-list bitmap into the glyph through a temporary bitmap,
			/// which is freed in the finally block even if the copy throws. An invalid index or a
			/// missing list clears the glyph instead.
			/// </summary>
			protected internal override void GetIMLChange(System.Object Sender)
			{
				if (! IMLEmpty())
				{
					TBitmap tb;
					tb = new TBitmap();
					try
					{
						ImageList.GetBitmapItem(ListIndex, ImageIndex, tb);
						((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Glyph = tb;
					}
					finally
					{
						tb.Free();
					}
				}
				else
				{
					((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Glyph = null;
				}
				Invalidate();
			}
			/// <summary>
			/// Recomputes FUsed once all streamed properties are in place, and pulls the glyph from
			/// collection-style or globally identified image lists, which are only resolved after
			/// loading.
			/// </summary>
			protected internal override void Loaded()
			{
				base.Loaded();
				this.FUsed = FDropDown != null && FDropDownCombo;
				if (ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsCollectionImageList(ImageList) || ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(ImageList))
				{
					GetIMLChange(null);
				}
			}
			/// <summary>
			/// Only a left press on an enabled button, inside the hit area, changes state. NewState
			/// starts as the current state, and the finally block always applies it, including
			/// after each early return.
			/// </summary>
			protected internal override void MouseDown(Borland.Vcl.Controls.TMouseButton Button, TShiftState Shift, System.Int32 X, System.Int32 Y)
			{
				ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState NewState;
				base.MouseDown(Button, Shift, X, Y);
				ButtonRects rects = default(ButtonRects);
				if (! FAllowTransparency || VerifyTransparency(X, Y))
				{
					NewState = FState;
					if (Enabled)
					{
						if (Button == TMouseButton.mbLeft)
						{
							try
							{
								if (FDropDown != null)
								{
									// A click while the menu is open closes back to bsMouseOver
									// through the finally block.
									if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen)
									{
										NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver;
										return ;
									}
									else
									{
										// Without a split area the whole button opens the menu.
										// With one, only a click in the right-hand rectangle from
										// SplitDropDownArea opens it, and a click in the main area
										// falls through to normal button handling. After DropDown
										// the finally block reapplies the state captured before
										// the click.
										if (! FUsed)
										{
											DropDown();
											return ;
										}
										else
										{
											SplitDropDownArea(this, ref rects);
											if (Borland.Vcl.Types.Unit.PtInRect(rects.bRect, Borland.Vcl.Types.Unit.Point(X, Y)))
											{
												DropDown();
												return ;
											}
										}
									}
								}
								FPrepareDrag = true;
								// Clicking a hovered grouped button whose previous state was
								// bsOptionSet keeps it shown as set until MouseUp decides whether
								// to release it.
								if (FOldState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet && FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver && FGroupIndex != 0)
								{
									NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet;
								}
								else
								{
									if (! FPressed)
									{
										NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown;
										// Auto-repeat fires one click right away and then starts
										// timer slot 1 with RepeatingDelay as the first interval.
										if (FRepeatedClick)
										{
											DoRepeatedClick();
											ActivateTimer(1, FRepeatingDelay, ExecuteRepeatedClick);
										}
									}
								}
							}
							finally
							{
								StateChange(NewState, false);
							}
						}
					}
				}
			}
			/// <summary>
			/// Hover is applied only at run time and when AllowMouseOver is on. A set option button
			/// re-enters bsOptionSet with a forced repaint only when the descendant enables hot
			/// option-set mode.
			/// </summary>
			protected internal override void MouseEnter()
			{
				if (! FAllowTransparency)
				{
					base.MouseEnter();
					if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csDesigning) == 0)
					{
						if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet && IsHotOptionsetMode())
						{
							if (FAllowMouseOver && Enabled)
							{
								if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
								{
									StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet, true);
								}
								else
								{
									StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver, false);
								}
							}
						}
					}
				}
			}
			/// <summary>
			/// Leaving restores the state saved before hover began, and hides any shown hint when
			/// HideHint is set.
			/// </summary>
			protected internal override void MouseExit()
			{
				base.MouseExit();
				if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csDesigning) == 0)
				{
					if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet && IsHotOptionsetMode())
					{
						if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
						{
							StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet, true);
						}
						else
						{
							StateChange(FOldState, false);
						}
					}
					if (FHideHint)
					{
						Borland.Vcl.Forms.Unit.Application.HideHint();
					}
				}
			}
			/// <summary>
			/// Ignored while the drop-down menu is open. With AllowTransparency, hover is decided
			/// here by hit testing. A pressed shadowed button is also tested at the point shifted
			/// back by ShadowDepth - 1 pixels, since the pressed image is offset by the shadow.
			/// </summary>
			protected internal override void MouseMove(TShiftState Shift, System.Int32 X, System.Int32 Y)
			{
				bool LookInRect;
				ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState NewState;
				if (FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen)
				{
					base.MouseMove(Shift, X, Y);
					if (Enabled)
					{
						NewState = FState;
						if (FAllowTransparency)
						{
							LookInRect = VerifyTransparency(X, Y);
							if (FAllowShadow && (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown) && LookInRect == false)
							{
								LookInRect = VerifyTransparency(X + (Byte) FShadowDepth - 1, Y + (Byte) FShadowDepth - 1);
							}
							if (FAllowMouseOver && LookInRect && (FGroupIndex == 0 || FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet))
							{
								NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver;
							}
							else
							{
								if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver)
								{
									NewState = FOldState;
								}
							}
						}
						else
						{
							LookInRect = !(X < 0 || X > base.ClientWidth || Y < 0 || Y > base.ClientHeight);
						}
						// While dragging, the pointer inside shows the pressed or set look.
						// Outside, an ungrouped or bsDown button shows bsUp, but a grouped button
						// keeps its set look.
						if (FPrepareDrag)
						{
							if (LookInRect)
							{
								if (FPressed)
								{
									NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet;
								}
								else
								{
									NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown;
								}
							}
							else
							{
								if (FGroupIndex == 0 || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown)
								{
									NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
								}
							}
						}
						StateChange(NewState, false);
						// Catches entry that MouseEnter skipped (transparent mode, or a move that
						// arrived first) and then applies hover.
						if (LookInRect && MouseOver == false)
						{
							base.MouseEnter();
							if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp && FAllowMouseOver)
							{
								StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver, false);
							}
						}
					}
				}
			}
			/// <summary>
			/// Ends a press that started in MouseDown: stops auto-repeat, hit-tests the release
			/// point, and works out the final state in a ButtonDragState record. Click fires only
			/// for an in-bounds release when auto-repeat is off, since repeated clicks were already
			/// sent.
			/// </summary>
			protected internal override void MouseUp(Borland.Vcl.Controls.TMouseButton Button, TShiftState Shift, System.Int32 X, System.Int32 Y)
			{
				ButtonDragState state = default(ButtonDragState);
				if (FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen)
				{
					base.MouseUp(Button, Shift, X, Y);
					if (FPrepareDrag)
					{
						state.NoChange = false;
						FPrepareDrag = false;
						state.InRect = false;
						if (RepeatedClick)
						{
							DeActivateTimer(1);
						}
						if (FAllowTransparency)
						{
							state.InRect = VerifyTransparency(X, Y);
							if (FAllowShadow && (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown) && state.InRect == false)
							{
								state.InRect = VerifyTransparency(X + (Byte) FShadowDepth - 1, Y + (Byte) FShadowDepth - 1);
							}
						}
						else
						{
							state.InRect = !(X < 0 || X >= base.ClientWidth || Y < 0 || Y > base.ClientHeight);
						}
						if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledUp)
						{
							state.NewState = FState;
						}
						else
						{
							state.NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
						}
						// For grouped buttons an in-bounds release toggles Pressed, but a set
						// button without AllowAllUp returns at once and stays set. An
						// out-of-bounds release keeps a pressed button in bsOptionSet.
						if (FGroupIndex != 0)
						{
							if (state.InRect)
							{
								if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet && FAllowAllUp == false)
								{
									return ;
								}
								if (FAllowMouseOver)
								{
									SetPressed(!FPressed);
									if (FPressed)
									{
										state.NewState = FState;
									}
									else
									{
										state.NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
									}
								}
								else
								{
									SetPressed(!FPressed);
									// Without mouse-over, SetPressed has already set the final
									// state, so NoChange blocks any further StateChange here and
									// in UpdateStateAfterRelease.
									state.NoChange = true;
								}
							}
							else
							{
								if (FPressed)
								{
									state.NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet;
								}
							}
						}
						else
						{
							if (state.InRect && AllowMouseOver && FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown && FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledUp)
							{
								state.NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver;
							}
						}
						if (state.InRect == false && state.NoChange == false)
						{
							StateChange(state.NewState, false);
						}
						if (state.InRect)
						{
							// Buttons with fewer than three glyph images and a non-explorer style
							// get their state applied here; the others get it from
							// UpdateStateAfterRelease, which rechecks the live cursor position.
							if (NumGlyphs < ZALNETOR.Vcl.ZALNETORGlyph.TLMDNumGlyphs.Three && ((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Style != ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyphStyle.gsExplorer && state.NoChange == false)
							{
								StateChange(state.NewState, false);
							}
							if (! FRepeatedClick)
							{
								Click();
							}
							UpdateStateAfterRelease(ref state, this);
						}
					}
				}
			}
			/// <summary>
			/// Pairs with FreeNotification in SetDropDown, so the button never keeps a reference to
			/// a menu that has been destroyed.
			/// </summary>
			protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.Classes.TOperation Operation)
			{
				base.Notification(AComponent, Operation);
				if (Operation == TOperation.opRemove && Object.Equals(AComponent, FDropDown))
				{
					FDropDown = null;
				}
			}
			/// <summary>
			/// Central state transition used by all handlers. On an MDI form or child while the
			/// application is inactive, changes are dropped. The one exception is FInternal = 1
			/// with a bsMouseOver target, which is applied as bsUp instead.
			/// </summary>
			protected void StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState NewState, System.Boolean ForceUpdate = false)
			{
				bool StateValid;
				if (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) is TForm)
				{
					TForm f;
					f = Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as TForm;
					TFormStyle wst;
					wst = f.FormStyle;
						switch (wst)
						{
							case Borland.Vcl.Forms.TFormStyle.fsMDIChild:
							case Borland.Vcl.Forms.TFormStyle.fsMDIForm:
							{
								if (Borland.Vcl.Forms.Unit.Application.Active == false)
								{
									if (FInternal != 1 || NewState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver)
									{
										return ;
									}
									NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
								}
								break;
							}
						}
				}
				StateValid = true;
				if (NewState != FState || ForceUpdate)
				{
					// Skips the repaint for a plain hover change between bsUp and bsMouseOver when
					// nothing drawn would differ: a single- or two-image non-explorer glyph, no
					// enter color, no descendant repaint or color change, and not a
					// TLMDCustomMMButton.
					if (((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Style != ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyphStyle.gsExplorer && !RepaintOnMouse() && NumGlyphs < ZALNETOR.Vcl.ZALNETORGlyph.TLMDNumGlyphs.Three && (!FAllowMouseOver || FEnterColorChange == false) && (!(this is ZALNETOR.Vcl.ZALNETORCustomMMButton.TLMDCustomMMButton)) && ShapeButtonColorChange() == false && ((FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver && NewState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp) || (NewState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver && FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp)))
					{
						StateValid = false;
					}
					if (NumGlyphs < ZALNETOR.Vcl.ZALNETORGlyph.TLMDNumGlyphs.Three)
					{
						if ((FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver && NewState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet) || (NewState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver && FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet))
						{
							StateValid = false;
						}
					}
					// Entering hover from any state other than bsOptionSet records bsUp as the
					// state to return to, so MouseExit does not restore a pressed look.
					if (NewState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver && FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
					{
						FOldState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
					}
					else
					{
						FOldState = FState;
					}
					this.FState = NewState;
					if (StateValid && Visible)
					{
						// A transparent button that cannot draw optimized over a saved background
						// is invalidated so the parent repaints behind it; otherwise it paints
						// directly.
						if (FTransparent && CheckOptimized() == false)
						{
							Invalidate();
						}
						else
						{
							Paint();
						}
					}
					// With mouse-over on, slot 0 polls every 100 ms while the button is hovered
					// and not pressed, and stops in any other state. This catches the pointer
					// leaving without a MouseExit.
					if (FAllowMouseOver)
					{
						if (FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver && FTimerID[0] != null)
						{
							DeActivateTimer(0);
						}
						if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver && ! Pressed)
						{
							ActivateTimer(0, (UInt16) 100, VerifyMouseOver);
						}
					}
				}
			}
			/// <summary>
			/// Default hit test: a point counts as inside when it lies in 0..Width and 0..Height,
			/// edges included. Descendants override it for shaped buttons.
			/// </summary>
			protected internal virtual bool VerifyTransparency(Int32 X, Int32 Y)
			{
				if (X >= 0 && Y >= 0 && X <= base.Width && Y <= base.Height)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			/// <summary>
			/// Timer callback that converts the screen cursor to client coordinates. For a client
			/// area at screen (200, 150) and a cursor at (215, 160), it tests (15, 10). An enabled,
			/// unpressed button with the cursor outside returns to bsUp.
			/// </summary>
			protected internal virtual void VerifyMouseOver(System.Object Sender)
			{
				bool InRect;
				Borland.Vcl.Types.TRect ScreenRect;
				TPoint Cursor;
				Borland.Vcl.Windows.Unit.GetCursorPos(out Cursor);
				ScreenRect = GetScreenRect(base.ClientRect);
				Cursor.X = Cursor.X - ScreenRect.Left;
				Cursor.Y = Cursor.Y - ScreenRect.Top;
				if (FAllowTransparency)
				{
					InRect = VerifyTransparency(Cursor.X, Cursor.Y);
				}
				else
				{
					InRect = !(Cursor.X < 0 || Cursor.X >= base.ClientWidth || Cursor.Y < 0 || Cursor.Y > base.ClientHeight);
				}
				if (Enabled && ! Pressed && InRect == false)
				{
					StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp, false);
				}
			}
			/// <summary>
			/// <para>Determines if a disabled button should have the gray shading or not.</para>
			/// </summary>
			protected bool DisabledGrayed
			{
				get
				{
					return FDisabledGrayed;
				}
				set
				{
					FDisabledGrayed = value;
				}
			}
			public TLMDBaseGraphicButton(System.ComponentModel.Component AOwner) : base(AOwner)
			{
				// Two timer slots are allocated up front: 0 for hover polling and 1 for
				// auto-repeat.
				FTimerID = new ZALNETOR.Vcl.ZALNETORClass.TLMDTimer[2];
				FHideHint = true;
				// The button captures the mouse, paints opaquely, accepts double clicks, and does
				// not take its component name as the default caption.
				base.ControlStyle = base.ControlStyle | TControlStyle.csCaptureMouse | TControlStyle.csOpaque | TControlStyle.csDoubleClicks;
				base.ControlStyle = base.ControlStyle & (~TControlStyle.csSetCaption);
				FDropdownComboWidth = 12;
				FFontFx = new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption();
				FFontFx.OnChange = FontChange;
				FGlyph = new ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph();
				((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).OnChange = GetChange;
				FButtonLayout = new ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout();
				FButtonLayout.OnChange = GetChange;
				this.FAllowAllUp = false;
				this.FAllowMouseOver = false;
				this.FAllowShadow = false;
				this.FAllowTransparency = true;
				this.FDropDown = null;
				this.FDropDownIndent = 0;
				this.FDropDownRight = false;
				this.FEnterColor = TColor.clCaptionText;
				this.FDisabledGrayed = true;
				this.FEnterColorChange = false;
				this.FGroupIndex = 0;
				this.FInternal = 0;
				this.FRepeatedClick = false;
				this.FRepeatingInterval = 100;
				this.FRepeatingDelay = 500;
				this.FShadowDepth = ZALNETOR.Vcl.ZALNETORGraph.TLMDShadowDepth.MinValue;
				this.FState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
				this.FTimerID[0] = null;
				this.FTimerID[1] = null;
				this.FTransparent = false;
				this.FUseCaption = true;
				base.Width = 25;
				base.Height = 25;
			}
			/// <summary>
			/// The Disposed_ flag makes a second call a no-op. Timers are stopped first so no
			/// callback runs against freed parts, and the OnChange handlers are detached before the
			/// owned objects are freed.
			/// </summary>
			public override void Destroy()
			{
				if (! Disposed_)
				{
					DeActivateTimer(0);
					DeActivateTimer(1);
					FButtonLayout.OnChange = null;
					((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).OnChange = null;
					FFontFx.OnChange = null;
					var tempObj = FButtonLayout as Object;
					Borland.Vcl.SysUtils.Unit.FreeAndNil(ref tempObj);
					FButtonLayout = tempObj as ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout;
					var tempObj2 = FFontFx as Object;
					Borland.Vcl.SysUtils.Unit.FreeAndNil(ref tempObj2);
					FFontFx = tempObj2 as ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption;
					((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Free();
					FGlyph = null;
					base.Destroy();
					Disposed_ = true;
				}
			}
			public override void Invalidate()
			{
				base.Invalidate();
			}
			/// <summary>
			/// Stops auto-repeat from outside, for example when the caller ends a press by some
			/// other means.
			/// </summary>
			public void EndRepeatedClick()
			{
				if (RepeatedClick)
				{
					DeActivateTimer(1);
				}
			}
			/// <summary>
			/// Raises OnClick directly when it is assigned.
			/// </summary>
			protected internal override void Click()
			{
				if (OnClick != null)
				{
					OnClick(this);
				}
			}
			/// <summary>
			/// Does nothing without a menu or while it is already open. The open state is shown
			/// before OnDropDown fires. The menu appears at the bottom-left corner, shifted right
			/// by DropDownIndent, or with DropDownRight at the top-right corner, shifted down. For
			/// a 25x25 button at screen (100, 50) with indent 4, that gives (104, 75) or (125, 54).
			/// </summary>
			public void DropDown()
			{
				TPoint P;
				if (FDropDown != null && Dropped == false)
				{
					StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen, false);
					if (FOnDropDown != null)
					{
						FOnDropDown(this);
					}
					if (FDropDownRight)
					{
						P = base.ClientToScreen(Borland.Vcl.Types.Unit.Point(base.Width, 0));
						FDropDown.Popup(P.X, P.Y + FDropDownIndent);
					}
					else
					{
						P = base.ClientToScreen(Borland.Vcl.Types.Unit.Point(0, base.Height));
						FDropDown.Popup(P.X + FDropDownIndent, P.Y);
					}
					Borland.Vcl.Windows.tagMSG Dummy;
					// Loops until PeekMessage reports no more messages in this range, then sends a
					// message to any window holding mouse capture, and finally returns the button
					// to bsMouseOver.
					while (Borland.Vcl.Windows.Unit.PeekMessage(out Dummy, 0, 0x200, 0x20A, 0x1) != (Borland.Delphi.System.LongBool) 0)
					{
					}
					if (Borland.Vcl.Windows.Unit.GetCapture() != 0)
					{
						Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Windows.Unit.GetCapture(), (UInt32) 0x1f, (Int32) 0, (Int32) 0);
					}
					StateChange(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver, false);
				}
			}
			/// <summary>
			/// Runs the shared text-and-glyph routine in calculation mode on an empty starting
			/// rectangle and returns the complete rectangle it reports for the current glyph,
			/// caption, effects and layout.
			/// </summary>
			public virtual TRect GetNeededSizeRect()
			{
				TRect Result;
				TRect DummyRect;
				Result = default(TRect);
				DummyRect = Borland.Vcl.Types.Unit.Rect(0, 0, ((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Glyph.Width, ((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Glyph.Height);
				Result = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyphExt(base.Canvas, GetCaption(), FontFX, Result, ((ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyph) FGlyph).Glyph.Canvas, ref DummyRect, null, ((TColor) ((UInt32) 0x1fffffff)), ButtonLayout, MultiLine, true, Transparent, ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles.dtCalculate, 0).CompleteRect;
				return Result;
			}
			public override bool isTransparentSet()
			{
				return FTransparent;
			}
			[Browsable(false)]
			public bool Dropped
			{
				get
				{
					return GetDroppedState();
				}
			}
			[Browsable(false)]
			public bool AllowMouseOver
			{
				get
				{
					return FAllowMouseOver;
				}
				set
				{
					FAllowMouseOver = value;
				}
			}
			[Browsable(false)]
			public bool AllowTransparency
			{
				get
				{
					return FAllowTransparency;
				}
				set
				{
					FAllowTransparency = value;
				}
			}
			[Browsable(false)]
			public bool MouseOver
			{
				get
				{
					return GetMouseOver();
				}
			}
			[Browsable(false)]
			public bool Transparent
			{
				get
				{
					return FTransparent;
				}
				set
				{
					SetTransparent(value);
				}
			}
			[Browsable(false)]
			public bool AllowAllUp
			{
				get
				{
					return FAllowAllUp;
				}
				set
				{
					SetAllowAllUp(value);
				}
			}
			[Browsable(false)]
			public bool DropDownCombo
			{
				get
				{
					return FDropDownCombo;
				}
				set
				{
					SetDropDownCombo(value);
				}
			}
			[Browsable(false)]
			public Int32 DropDownComboWidth
			{
				get
				{
					return FDropdownComboWidth;
				}
				set
				{
					SetDropDownComboWidth(value);
				}
			}
			/// <summary>
			/// The drop-down menu is always streamed.
			/// </summary>
			public TPopupMenu DropDownMenu
			{
				get
				{
					return FDropDown;
				}
				set
				{
					SetDropDown(value);
				}
			}
			public bool stored_DropDownMenu()
			{
				return true;
			}
			[Browsable(false)]
			public Int32 DropDownIndent
			{
				get
				{
					return FDropDownIndent;
				}
				set
				{
					SetDropDownIndent(value);
				}
			}
			[Browsable(false)]
			public bool DropDownRight
			{
				get
				{
					return FDropDownRight;
				}
				set
				{
					SetDropDownRight(value);
				}
			}
			[Browsable(false)]
			public Int32 GroupIndex
			{
				get
				{
					return FGroupIndex;
				}
				set
				{
					SetGroupIndex(value);
				}
			}
			[Browsable(false)]
			public bool Pressed
			{
				get
				{
					return FPressed;
				}
				set
				{
					SetPressed(value);
				}
			}
			/// <summary>
			/// Down is another name for Pressed and shares its setter and rules.
			/// </summary>
			[Browsable(false)]
			public bool Down
			{
				get
				{
					return FPressed;
				}
				set
				{
					SetPressed(value);
				}
			}
			[Browsable(false)]
			public bool MultiLine
			{
				get
				{
					return FMultiLine;
				}
				set
				{
					SetMultiLine(value);
				}
			}
			[Browsable(false)]
			public ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout ButtonLayout
			{
				get
				{
					return FButtonLayout;
				}
				set
				{
					SetButtonLayout(value);
				}
			}
			[Browsable(false)]
			public TColor EnterColor
			{
				get
				{
					return FEnterColor;
				}
				set
				{
					SetEnterColor(value);
				}
			}
			[Browsable(false)]
			public bool EnterColorChange
			{
				get
				{
					return FEnterColorChange;
				}
				set
				{
					SetEnterColorChange(value);
				}
			}
			public TBitmap Glyph
			{
				get
				{
					return GetGlyph();
				}
				set
				{
					SetGlyph(value);
				}
			}
			/// <summary>
			/// Streaming of the glyph follows IsCustom, which in this class is true when an image
			/// list is set.
			/// </summary>
			public bool stored_Glyph()
			{
				return IsCustom();
			}
			[Browsable(false)]
			public ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FontFX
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
			public TFont Font
			{
				get
				{
					return base.Font;
				}
				set
				{
					base.Font = value;
				}
			}
			public bool stored_Font()
			{
				return base.stored_Font();
			}
			public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageList
			{
				get
				{
					return base.ImageList;
				}
				set
				{
					base.ImageList = value;
				}
			}
			public bool stored_ImageList()
			{
				return base.stored_ImageList();
			}
			[Browsable(false)]
			public Int32 ImageIndex
			{
				get
				{
					return base.ImageIndex;
				}
				set
				{
					base.ImageIndex = value;
				}
			}
			[Browsable(false)]
			public Int32 ListIndex
			{
				get
				{
					return base.ListIndex;
				}
				set
				{
					base.ListIndex = value;
				}
			}
			[Browsable(false)]
			public ZALNETOR.Vcl.ZALNETORGlyph.TLMDNumGlyphs NumGlyphs
			{
				get
				{
					return GetNumGlyphs();
				}
				set
				{
					SetNumGlyphs(value);
				}
			}
			[Browsable(false)]
			public bool RepeatedClick
			{
				get
				{
					return FRepeatedClick;
				}
				set
				{
					SetRepeatedClick(value);
				}
			}
			[Browsable(false)]
			public System.UInt16 RepeatingInterval
			{
				get
				{
					return FRepeatingInterval;
				}
				set
				{
					SetRepeatingInterval(value);
				}
			}
			[Browsable(false)]
			public System.UInt16 RepeatingDelay
			{
				get
				{
					return FRepeatingDelay;
				}
				// RepeatingDelay is read only when auto-repeat starts, so changing it while a
				// button is held does not alter the running timer.
				set
				{
					this.FRepeatingDelay = value;
				}
			}
			[Browsable(false)]
			public bool UseCaption
			{
				get
				{
					return FUseCaption;
				}
				set
				{
					SetUseCaption(value);
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TNotifyEvent get_OnDropDown()
			{
				return FOnDropDown;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnDropDown(TNotifyEvent Value)
			{
				FOnDropDown = Value;
			}
			/// <summary>
			/// Holds a single handler: add replaces any existing one, and remove clears it only
			/// when the same delegate is passed.
			/// </summary>
			[Browsable(false)]
			public event TNotifyEvent OnDropDown
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnDropDown(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					if ((System.Object) get_OnDropDown() == (System.Object) value)
					{
						set_OnDropDown(null);
					}
				}
			}
			[ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
			[Browsable(true)]
			public System.String About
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
			public System.String Caption
			{
				get
				{
					return base.Caption;
				}
				set
				{
					base.Caption = value;
				}
			}
			public bool stored_Caption()
			{
				return base.stored_Caption();
			}
			public TColor Color
			{
				get
				{
					return base.Color;
				}
				set
				{
					base.Color = value;
				}
			}
			public bool stored_Color()
			{
				return base.stored_Color();
			}
			public bool Enabled
			{
				get
				{
					return base.Enabled;
				}
				set
				{
					base.Enabled = value;
				}
			}
			public bool stored_Enabled()
			{
				return base.stored_Enabled();
			}
			[DefaultValue((short) (-1))]
			[Browsable(true)]
			public bool HideHint
			{
				get
				{
					return FHideHint;
				}
				set
				{
					FHideHint = value;
				}
			}
			[Browsable(true)]
			[DefaultValue((short) (-1))]
			public bool ParentFont
			{
				get
				{
					return base.ParentFont;
				}
				set
				{
					base.ParentFont = value;
				}
			}
			[Browsable(true)]
			[DefaultValue((short) (-1))]
			public bool ParentShowHint
			{
				get
				{
					return base.ParentShowHint;
				}
				set
				{
					base.ParentShowHint = value;
				}
			}
			public bool ShowHint
			{
				get
				{
					return base.ShowHint;
				}
				set
				{
					base.ShowHint = value;
				}
			}
			public bool stored_ShowHint()
			{
				return base.stored_ShowHint();
			}
			[Browsable(true)]
			[DefaultValue((short) 0)]
			public bool UseGlobalTimer
			{
				get
				{
					return FUseGlobalTimer;
				}
				set
				{
					FUseGlobalTimer = value;
				}
			}
			public bool Visible
			{
				get
				{
					return base.Visible;
				}
				set
				{
					base.Visible = value;
				}
			}
			public bool stored_Visible()
			{
				return base.stored_Visible();
			}
			public TNotifyEvent OnClick
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{
					return base.OnClick;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					base.OnClick = value;
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public bool stored_OnClick()
			{
				return base.stored_OnClick();
			}
			public TNotifyEvent OnDblClick
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{
					return base.OnDblClick;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					base.OnDblClick = value;
				}
			}
			public TMouseEvent OnMouseDown
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{
					return base.OnMouseDown;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					base.OnMouseDown = value;
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TNotifyEvent get_OnMouseEnter()
			{
				return base.get_OnMouseEnter();
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnMouseEnter(TNotifyEvent Value)
			{
				base.set_OnMouseEnter(Value);
			}
			public event TNotifyEvent OnMouseEnter
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					base.OnMouseEnter += value;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					base.OnMouseEnter -= value;
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TNotifyEvent get_OnMouseExit()
			{
				return base.get_OnMouseExit();
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnMouseExit(TNotifyEvent Value)
			{
				base.set_OnMouseExit(Value);
			}
			public event TNotifyEvent OnMouseExit
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					base.OnMouseExit += value;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					base.OnMouseExit -= value;
				}
			}
			public TMouseMoveEvent OnMouseMove
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{
					return base.OnMouseMove;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					base.OnMouseMove = value;
				}
			}
			public TMouseEvent OnMouseUp
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{
					return base.OnMouseUp;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					base.OnMouseUp = value;
				}
			}
			[Browsable(true)]
			public TBasicAction Action
			{
				get
				{
					return base.Action;
				}
				set
				{
					base.Action = value;
				}
			}
			public TAnchors Anchors
			{
				get
				{
					return base.Anchors;
				}
				set
				{
					base.Anchors = value;
				}
			}
			public bool stored_Anchors()
			{
				return base.stored_Anchors();
			}
			public TBiDiMode BiDiMode
			{
				get
				{
					return base.BiDiMode;
				}
				set
				{
					base.BiDiMode = value;
				}
			}
			public bool stored_BiDiMode()
			{
				return base.stored_BiDiMode();
			}
			[Browsable(true)]
			[DefaultValue((short) 0)]
			public Borland.Vcl.Controls.TDragKind DragKind
			{
				get
				{
					return base.DragKind;
				}
				set
				{
					base.DragKind = value;
				}
			}
			[Browsable(true)]
			public TSizeConstraints Constraints
			{
				get
				{
					return base.Constraints;
				}
				set
				{
					base.Constraints = value;
				}
			}
			[Browsable(true)]
			[DefaultValue((short) (-1))]
			public bool ParentBiDiMode
			{
				get
				{
					return base.ParentBiDiMode;
				}
				set
				{
					base.ParentBiDiMode = value;
				}
			}
			public TEndDragEvent OnEndDock
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{
					return base.OnEndDock;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					base.OnEndDock = value;
				}
			}
			public TStartDockEvent OnStartDock
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{
					return base.OnStartDock;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					base.OnStartDock = value;
				}
			}
			/// <summary>
			/// Forces the unit's class constructor to run before any button is used.
			/// </summary>
			static TLMDBaseGraphicButton()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			}
			/// <summary>
			/// Resizes the glyph bitmap to the image list's size, fills it with a fixed background
			/// color, then draws the action's image over it.
			/// </summary>
			private static void DrawImageIntoGlyph([In] TLMDBaseGraphicButton Self, Borland.Vcl.ImgList.TCustomImageList ImageList, Int32 Index)
			{
				TBitmap Bmp;
				Bmp = Self.Glyph;
				Bmp.Width = ImageList.Width;
				Bmp.Height = ImageList.Height;
				Bmp.Canvas.Brush.Color = (TColor) (0x00ff00ff);
				Bmp.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, Bmp.Width, Bmp.Height));
				ImageList.Draw(Bmp.Canvas, 0, 0, Index, true);
			}
			/// <summary>
			/// With a split area, bRect is the rightmost DropDownComboWidth pixels and aRect is
			/// what remains; for a client rect of (0, 0, 37, 25) and width 12, bRect becomes (25,
			/// 0, 37, 25) and aRect ends at 25. Without it, aRect is the whole client rect.
			/// </summary>
			private static void SplitDropDownArea([In] TLMDBaseGraphicButton Self, [In] ref ButtonRects rects)
			{
				rects.aRect = Self.ClientRect;
				if (Self.FUsed)
				{
					rects.bRect = Borland.Vcl.Types.Unit.Rect(rects.aRect.Right - Self.FDropdownComboWidth, rects.aRect.Top, rects.aRect.Right, rects.aRect.Bottom);
					rects.aRect.Right = rects.bRect.Left;
				}
			}
			/// <summary>
			/// Only for buttons with more than two glyph images or explorer style. The live cursor
			/// position is tested again, because Click may have run code that moved or covered the
			/// button.
			/// </summary>
			private static void UpdateStateAfterRelease([In] ref ButtonDragState state, [In] TLMDBaseGraphicButton Self)
			{
				if (Self.NumGlyphs > ZALNETOR.Vcl.ZALNETORGlyph.TLMDNumGlyphs.Two || Self.IsHotState())
				{
					Borland.Vcl.Windows.Unit.GetCursorPos(out state.CursorPos);
					state.TempRect = Self.GetScreenRect(Self.ClientRect);
					state.CursorPos.X = state.CursorPos.X - state.TempRect.Left;
					state.CursorPos.Y = state.CursorPos.Y - state.TempRect.Top;
					if (Self.FAllowTransparency)
					{
						state.InRect = Self.VerifyTransparency(state.CursorPos.X, state.CursorPos.Y);
					}
					else
					{
						state.InRect = !(state.CursorPos.X < 0 || state.CursorPos.X >= Self.ClientWidth || state.CursorPos.Y < 0 || state.CursorPos.Y > Self.ClientHeight);
					}
					if (state.InRect && !state.NoChange && Self.FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledUp && Self.FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown)
					{
						// FInternal is raised around this call so StateChange lets the hover
						// update through on an inactive MDI form; bsUp is turned into bsMouseOver
						// because the pointer is still over the button.
						Self.FInternal = 1;
						if (state.NewState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp)
						{
							state.NewState = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver;
						}
						Self.StateChange(state.NewState, false);
						Self.FInternal = 0;
					}
					// A release whose cursor is now outside applies the computed state without
					// hover, unless the button is disabled.
					if (state.InRect == false && state.NoChange == false && Self.FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledUp && Self.FState != ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown)
					{
						Self.StateChange(state.NewState, false);
					}
				}
			}
		}
	}
}
