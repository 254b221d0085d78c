using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;
using Borland.Vcl.Classes;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Variants;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Menus;
using Borland.Vcl.Forms;
using Borland.Vcl.UxTheme;
using Borland.Vcl.Clipbrd;
using Borland.Vcl.Messages;
using Borland.Vcl.Dialogs;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.intfZALNETORFaceControllerEditable;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORBitmapEffectObject;
using ZALNETOR.Vcl.ZALNETORBoundLabel;
using ZALNETOR.Vcl.ZALNETORCaret;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORConst;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORFaceController;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORUtils;

namespace ZALNETOR.Vcl.ZALNETORBaseEdit
{
	public abstract partial class TLMDBaseEdit : TLMDCustomBevelPanel, ILMDFaceControllerEditable
	{
		/// <summary>
		/// Class-reference object for TLMDBaseEdit. Each instance records this type's handle, and
		/// the static constructor builds the shared Instance.
		/// </summary>
		public class BaseEditFactory : Borland.Delphi.System.ComponentClass
		{
			public static BaseEditFactory Instance;

			public BaseEditFactory()
			{
				FInstanceTypeHandle = typeof(TLMDBaseEdit).TypeHandle;
			}

			static BaseEditFactory()
			{
				Instance = new BaseEditFactory();
				// Runs TLMDBaseEdit's static initialisation as soon as the factory type is first
				// touched, so that state is ready wherever Instance is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBaseEdit).TypeHandle);
			}
		}

		#region Private fields

		/// <summary>
		/// Last client position seen by WMMouseMove. DoLeftMouseBtn reuses it on every timer tick,
		/// so a selection keeps following the mouse while the button is held and the mouse is not
		/// moving.
		/// </summary>
		internal TSmallPoint FMousePos;
		internal bool FTabEnter;
		internal bool FEnableKeyInput;
		internal bool FHasBoundLabel;
		internal bool FSaveRes;
		internal bool FDraggingAllowed;
		/// <summary>
		/// When true, Search asks with a Yes/No box whether to wrap around at the start or end of
		/// the text. When false, reaching the end ends the search.
		/// </summary>
		internal bool FAskForLoop;
		/// <summary>
		/// FRedoing and FUndoing are set only while Redo or Undo run. SetSelText reads them to
		/// decide which stack receives the record of the replacement it performs.
		/// </summary>
		internal bool FRedoing;
		internal bool FUndoing;
		/// <summary>
		/// Cleared by EMEMPTYUNDOBUFFER and when an undo empties the stack. Reported by EM_CANUNDO
		/// and used to enable the Undo item of the built-in menu.
		/// </summary>
		internal bool FCanUndo;
		internal bool FCanRedo;
		internal TLMDEditOptions FOptions;
		internal TAlignment FAlignment;
		internal TCursor FCursor;
		/// <summary>
		/// Repeat timer created on a left-button press. It calls DoOnTimer every 200 ms until
		/// WMLButtonUp frees it through FreeTimer. At most one exists at a time.
		/// </summary>
		internal TLMDTimer FTimerID;
		/// <summary>
		/// Vertical inset of FTextRect inside FPaintRect: 0 when eoNarrowHeight is set, otherwise
		/// 1. SetupRects and CreateBack recompute it.
		/// </summary>
		internal int FTextRectBorderY;
		/// <summary>
		/// Caret position before the latest CurrentChar assignment. SetSelection uses it as the
		/// anchor side when Shift or FSelMode extends a selection.
		/// </summary>
		internal int FPrevCharPos;
		internal int FFirstLine;
		/// <summary>
		/// Zero means no limit. A nonzero value makes pSetText truncate, and makes SetSelText skip
		/// any insertion that would push the length past it.
		/// </summary>
		internal int FMaxLength;
		internal int FSelLength;
		internal TColor FHighTextColor;
		internal TColor FHighBackColor;
		internal bool FDragging;
		internal bool FLeftButtonPressed;
		internal bool FGetFocusOnMouseAbove;
		internal bool FOEMConvert;
		internal bool FAutoSelect;
		internal bool FModified;
		internal bool FReadOnly;
		internal bool FInsert;
		internal bool FHideSelection;
		/// <summary>
		/// Word-delimiter set of 256 bits in 32 bytes: bit (c &amp; 7) of byte (c &gt;&gt; 3) marks
		/// character code c. It is read through IsInSet and copied through CopySet.
		/// </summary>
		internal byte[] FDelimiters;
		internal TLMDTextChangeEvent FOnTextChange;
		internal TNotifyEvent FOnCursorPosChanged;
		internal TNotifyEvent FOnModified;
		internal TNotifyEvent FOnChange;
		internal TEditCharCase FCharCase;
		internal TLMDBoundLabel FEditLabel;
		internal TLabelPosition FLabelPosition;
		internal int FLabelSpacing;
		internal bool FLabelSync;
		internal bool FUseGlobalTimer;
		internal TLMDCaret FCaret;
		internal TLMD3DCaption FFont3D;
		/// <summary>
		/// Last-in-first-out stacks of TLMDUndoRecord values. Both report destroyed entries to
		/// DoDestroyBufferEntry, which frees them.
		/// </summary>
		internal ZALNETOR.Vcl.ZALNETORDynLIFOBuffer.TLMDDynLIFOBuffer FUndoBuffer;
		internal ZALNETOR.Vcl.ZALNETORDynLIFOBuffer.TLMDDynLIFOBuffer FRedoBuffer;
		#endregion

		#region Protected fields

		/// <summary>
		/// Off-screen bitmap used when FOutBuffered is set. CreateBack creates and sizes it on
		/// focus or resize, and WMKillFocus frees it when FSaveRes is set.
		/// </summary>
		protected internal TBitmap FBack;
		protected internal string FText;
		/// <summary>
		/// Makes SelectAll move the caret to the end of the current paragraph before selecting
		/// everything.
		/// </summary>
		protected internal bool FCursor2EndOnSelectAll;
		/// <summary>
		/// When false, Shift is stripped from EditMode in SetSelection, mouse drags do not set
		/// FSelMode, and double clicks do not select a word.
		/// </summary>
		protected internal bool FUserSelect;
		protected internal bool FOutBuffered;
		/// <summary>
		/// Set briefly during mouse moves and timer ticks so SetSelection extends the selection to
		/// the new caret position even without Shift.
		/// </summary>
		protected internal bool FSelMode;
		/// <summary>
		/// While set, WMSetText and WMGetText skip the SetNewText and GetNewText hooks.
		/// </summary>
		protected internal bool FSettingText;
		/// <summary>
		/// Set on focus loss when HideSelection is on and text is selected, just before a full
		/// redraw. WMSetFocus clears it again.
		/// </summary>
		protected internal bool FNoSelection;
		/// <summary>
		/// Layout chain rebuilt by SetupRects and CreateBack: FInnerRect is the client area inside
		/// the bevel, FPaintRect starts from it, and FTextRect is FPaintRect inset by 1 pixel
		/// sideways and FTextRectBorderY vertically. A Modify hook runs after each step.
		/// </summary>
		protected internal TRect FInnerRect;
		protected internal TRect FPaintRect;
		protected internal TRect FTextRect;
		/// <summary>
		/// 1-based caret index, kept by SetInteger within 1 to Length+1. Length+1 means after the
		/// last character.
		/// </summary>
		protected internal int FCurrentChar;
		protected internal int FLineStart;
		protected internal int FLineEnd;
		protected internal int FSelStart;
		/// <summary>
		/// Horizontal pixel offset subtracted from text positions in EMPOSFROMCHAR. SetAlignment
		/// resets it, and so does a backspace that empties the text.
		/// </summary>
		protected internal int FHiddenLeft;
		#endregion

		#region Methods

		/// <summary>
		/// An empty, editable text with the caret at 1, an I-beam cursor, the window colour, a
		/// sunken frame and the size of a one-line edit (121 x 21); the caret, the 3D font settings and the undo and redo stacks (last edit
		/// first) are made here. Words end at blanks, line breaks and punctuation.
		/// </summary>
		public TLMDBaseEdit(Component AOwner) : base(AOwner)
		{
			base.TabStop = true;
			base.ParentColor = false;
			base.Color = TColor.clWindow;
			base.Cursor = TCursor.crIBeam;
			Bevel.Mode = TLMDBevelMode.bmWindows;
			FText = "";
			// Caret, previous position and selection start all begin at 1, so an empty text has a
			// caret before its nonexistent first character.
			FCurrentChar = 1;
			FPrevCharPos = 1;
			FSelStart = 1;
			FSelLength = 0;
			FEnableKeyInput = true;
			FUserSelect = true;
			FDraggingAllowed = true;
			FHideSelection = true;
			FHighBackColor = TColor.clHighlight;
			FHighTextColor = TColor.clHighlightText;
			FAlignment = TAlignment.taLeftJustify;
			FLabelPosition = TLabelPosition.lpAbove;
			FLabelSpacing = 3;
			// Each delimiter character c sets bit c & 7 in byte c >> 3. For example, space (32)
			// sets bit 0 of byte 4.
			FDelimiters = new byte[32];
			foreach (char c in " \t\r\n.,;:!?\"'()[]{}<>/\\+-*=")
				FDelimiters[c >> 3] |= (byte)(1 << (c & 7));
			FCaret = new TLMDCaret(this, CaretOption.Default);
			FFont3D = new TLMD3DCaption();
			// Any change to the 3D font settings is routed to GetChange, which here only defers to
			// the base class.
			FFont3D.set_OnChange(new TNotifyEvent(GetChange));
			FUndoBuffer = new ZALNETOR.Vcl.ZALNETORDynLIFOBuffer.TLMDDynLIFOBuffer();
			// Both stacks hand every destroyed entry to DoDestroyBufferEntry, so Clear and Free
			// release the stored records.
			FUndoBuffer.OnDestroyItem += DoDestroyBufferEntry;
			FRedoBuffer = new ZALNETOR.Vcl.ZALNETORDynLIFOBuffer.TLMDDynLIFOBuffer();
			FRedoBuffer.OnDestroyItem += DoDestroyBufferEntry;
			// The size is set in an update, so that no layout runs before the descendants' parts exist.
			BeginUpdate();
			SetBounds(0, 0, 121, 21);
			EndUpdate(false);
		}

		/// <summary>
		/// Descendants map pixel coordinates to a column or row. EMCHARFROMPOS packs the two
		/// results into its reply.
		/// </summary>
		protected internal abstract int CalcMouseCol(int XPos);

		protected internal abstract int CalcMouseRow(int YPos);

		/// <summary>
		/// Places the system caret for FCurrentChar. It is called after caret moves, alignment
		/// changes, focus gain and every Paint.
		/// </summary>
		protected internal abstract void SetCaret();

		/// <summary>
		/// Hooks run after Text is replaced (SetNewText) and on each Text read (GetNewText);
		/// WMSetText and WMGetText call them unless FSettingText is set.
		/// </summary>
		protected internal abstract void SetNewText();

		protected internal abstract void GetNewText();

		/// <summary>
		/// Callers pass -1 or the current caret position; the meaning of the argument is left to
		/// the descendant.
		/// </summary>
		protected internal abstract void DrawText(int from);

		/// <summary>
		/// Converts a mouse point to a 1-based character position that callers assign to
		/// CurrentChar.
		/// </summary>
		protected internal abstract int CalcMousePos(TSmallPoint Pos);

		/// <summary>
		/// Places the label next to the edit with FLabelSpacing pixels between them. For example,
		/// with lpAbove, Top 100, a label height of 13 and spacing 3, the label's top becomes 84.
		/// Nothing moves while loading or reading; Loaded calls this again afterwards.
		/// </summary>
		internal void SetLabelPosition([In] TLabelPosition Value)
		{
			TPoint NewPos = new TPoint();
			if (FEditLabel != null)
			{
				// The position is stored only when a label exists, so setting LabelPosition
				// without a label leaves the old value in place.
				FLabelPosition = Value;
				if ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csReading)) == 0)
				{
					switch (Value)
					{
						case TLabelPosition.lpAbove:
							NewPos = Borland.Vcl.Types.Unit.Point(base.Left, base.Top - FEditLabel.Height - FLabelSpacing);
							break;
						case TLabelPosition.lpBelow:
							NewPos = Borland.Vcl.Types.Unit.Point(base.Left, base.Top + base.Height + FLabelSpacing);
							break;
						case TLabelPosition.lpLeft:
							NewPos = Borland.Vcl.Types.Unit.Point(base.Left - FEditLabel.Width - FLabelSpacing, base.Top);
							break;
						case TLabelPosition.lpRight:
							NewPos = Borland.Vcl.Types.Unit.Point(base.Left + base.Width + FLabelSpacing, base.Top);
							break;
						default:
							break;
					}
					// Without sync, the label keeps its own size. With sync, the first two VCL
					// label positions (above and below) take the edit's width, and left and right
					// take its height.
					if (!FLabelSync) FEditLabel.SetBounds(NewPos.X, NewPos.Y, FEditLabel.Width, FEditLabel.Height);
					else
					{
						if ((int)Value < 2) FEditLabel.SetBounds(NewPos.X, NewPos.Y, base.Width, FEditLabel.Height);
						else FEditLabel.SetBounds(NewPos.X, NewPos.Y, FEditLabel.Width, base.Height);
					}
				}
			}

		}

		/// <summary>
		/// Stores the new gap and reapplies the current position so the label moves at once.
		/// </summary>
		internal void SetLabelSpacing([In] int Value)
		{
			FLabelSpacing = Value;
			SetLabelPosition(FLabelPosition);
		}

		/// <summary>
		/// Setting true creates the label through SetupEditLabel, which also sets FHasBoundLabel.
		/// Setting false frees the label and clears the flag.
		/// </summary>
		internal void SetHasLabel(bool aValue)
		{
			if (aValue != FHasBoundLabel)
			{
				if (aValue)
					SetupEditLabel();
				else
				{
					// FreeAndNil works on an object reference, so the label goes through a local
					// object variable and the resulting null is read back into FEditLabel.
					object toTestFree = (TLMDBoundLabel)FEditLabel;
					Borland.Vcl.SysUtils.Unit.FreeAndNil(ref toTestFree);
					FEditLabel = toTestFree as TLMDBoundLabel;
					FHasBoundLabel = false;
				}
			}

		}

		internal void SetLabelSync([In]bool Value)
		{
			if (FLabelSync != Value)
			{
				FLabelSync = Value;
				// A synced label has its size set by SetLabelPosition, so AutoSize is turned off
				// to stop it from resizing itself afterwards.
				if (FLabelSync && FEditLabel != null && FEditLabel.AutoSize) FEditLabel.AutoSize = false;
				SetLabelPosition(FLabelPosition);
			}

		}

		/// <summary>
		/// Reader for the "SubLabel" binary property that DefineProperties registers when a label
		/// exists. It streams the stored data into the current FEditLabel instance.
		/// </summary>
		internal void ReadEditLabel(TStream Stream)
		{
			Stream.ReadComponent(FEditLabel);
		}

		[MessageMethod(ZALNETOR.Vcl.ZALNETORBase.Unit.CM_LMDBOUNDLABELCHANGE)]
		public virtual void CMLMDBOUNDLABELCHANGE(ref TMessage Message)
		{
			// The bound label reports its own changes through this message; the edit answers by
			// moving the label back to its position.
			SetLabelPosition(FLabelPosition);
		}

		[MessageMethod(45067)]
		public virtual new void CMVisibleChanged(ref TMessage Message)
		{
			base.CMVisibleChanged(ref Message);
			// The label's visibility, enabled state and bidi mode follow the edit in these
			// handlers.
			if (FEditLabel != null) FEditLabel.Visible = Visible;
		}

		[MessageMethod(45068)]
		public virtual new void CMEnabledChanged(ref TMessage Message)
		{
			base.CMEnabledChanged(ref Message);
			if (FEditLabel != null) FEditLabel.Enabled = Enabled;
			// The enabled state changes how text is drawn, so the whole text is redrawn.
			DrawText( - 1);
		}

		[MessageMethod(45116)]
		public virtual new void CMBiDiModeChanged(ref TMessage Message)
		{
			base.CMBiDiModeChanged(ref Message);
			if (FEditLabel != null) FEditLabel.BiDiMode = BiDiMode;
		}

		[MessageMethod(45074)]
		public virtual new void CMTextChanged(ref TMessage Msg)
		{
			base.CMTextChanged(ref Msg);
		}

		internal void SetFont3D(TLMD3DCaption aValue)
		{
			// The settings are copied rather than the object replaced. The font-changed message
			// then lets CMFontChanged rebuild the caret with the new row height, including the
			// shadow depth.
			FFont3D.Assign(aValue);
			base.Perform(Borland.Vcl.Controls.Unit.CM_FONTCHANGED, 0, 0);
		}

		/// <summary>
		/// Shared setter for indexed properties: 0 is MaxLength, 1 is SelStart, 2 is SelLength and
		/// 5 is CurrentChar. Other indices do nothing.
		/// </summary>
		internal void SetInteger(int Index, int aValue)
		{
			switch (Index)
			{
				case 0:
					// Only the limit is stored; text that is already longer is not shortened here.
					FMaxLength = aValue;
					break;
				case 1:
					// SelStart is stored as given, with no clamping and no redraw.
					FSelStart = aValue;
					break;
				case 2:
					if (aValue != FSelLength)
					{
						FSelLength = aValue;
						// Clearing the selection also moves its start to the caret, so callers
						// that clear a length and then set a start must do it in that order.
						if (FSelLength == 0) FSelStart = FCurrentChar;
						DrawText( - 1);
					}
					break;
				case 5:
					// The old caret is saved before clamping because SetSelection needs both ends.
					// For example, with text "abc", 10 becomes 4 and 0 becomes 1.
					FPrevCharPos = FCurrentChar;
					if ((aValue) > (FText == null ? 0 : FText.Length) + 1) aValue = (FText == null ? 0 : FText.Length) + 1;
					if (aValue < 1) aValue = 1;
					FCurrentChar = aValue;
					// The selection is settled before CursorPosChanged places the caret and raises
					// OnCursorPosChanged.
					SetSelection();
					CursorPosChanged();
					
					break;
			}
		}

		internal void SetAlignment(TAlignment aValue)
		{
			if (aValue != FAlignment)
			{
				FAlignment = aValue;
				// The scroll offset only has meaning for the old alignment, so it is zeroed before
				// DoAlignmentChange, the redraw and the caret placement.
				FHiddenLeft = 0;
				DoAlignmentChange();
				DrawText( - 1);
				SetCaret();
			}
		}

		/// <summary>
		/// Shared setter for indexed flags: 0 is HideSelection, 1 is ReadOnly, 2 is Modified, 4 is
		/// AutoSelect, 5 is OEMConvert and 6 is FocusOnMouseAbove.
		/// </summary>
		internal void SetBoolean(int Index, bool aValue)
		{
			switch (Index)
			{
				case 0:
					FHideSelection = aValue;
					break;
				case 1:
					FReadOnly = aValue;
					// The themed frame has a separate read-only state in GetThemedInnerRect, so a
					// themed control repaints when the flag changes.
					if (UseXP()) this.Invalidate();
					break;
				case 2:
					// OnModified fires only when the flag actually flips. Repeated edits that set
					// Modified to true raise it once.
					if (FModified != aValue)
					{
						FModified = aValue;
						if (FOnModified != null)
							FOnModified(this);
					}
					break;
				case 4:
					FAutoSelect = aValue;
					break;
				case 5:
					FOEMConvert = aValue;
					break;
				case 6:
					FGetFocusOnMouseAbove = aValue;
					break;
			}
		}

		internal void SetCaretVal(TLMDCaret aValue)
		{
			FCaret.Assign(aValue);
		}

		internal void SetCharCase(TEditCharCase aValue)
		{
			// Only stored; WMChar applies it to each typed character, and existing text is not
			// recased.
			FCharCase = aValue;
		}

		internal void pSetText([In]string aValue)
		{
			// Null and empty count as equal, so assigning "" to an empty edit does nothing. For
			// example, with MaxLength 5, "abcdefgh" is stored as "abcde".
			if ((aValue ?? "") != (FText ?? ""))
			{
				if (FMaxLength != 0)
					if ((aValue == null ? 0 : aValue.Length) > FMaxLength)
						FText = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(aValue, 1, FMaxLength);
					else
						FText = aValue;
				else
					FText = aValue;
				// The text is replaced without an undo record and without changing Modified. The
				// property setters then move the caret to 1 and clear the selection through the
				// usual SetSelection and CursorPosChanged path before SetNewText runs.
				CurrentChar = 1;
				SelLength = 0;
				SetNewText();
			}
		}

		internal string GetText()
		{
			// The value returned is FText as it was before the GetNewText hook is called.
			string Result = FText;
			GetNewText();
			return Result;
		}

		/// <summary>
		/// Replaces the selection, or inserts at the caret when nothing is selected. It records
		/// undo or redo, keeps CR LF pairs whole, enforces MaxLength, and leaves the caret after
		/// the inserted text. Hooks run in this order: BeforeChangeText, HandleReplaceText,
		/// HandleInsertText, ChangedText, FinishedSetSelText.
		/// </summary>
		internal void SetSelText(string aValue)
		{
			// AllowedOperation returns true unless ReadOnly in this class. When it refuses,
			// nothing changes, including the undo stacks.
			if (AllowedOperation(aValue))
			{
				// The text is converted to the OEM code page and back, so what gets inserted is
				// limited to what that character set can represent.
				if (FOEMConvert && !string.IsNullOrEmpty(aValue))
				{
					StringBuilder aTemp = new StringBuilder((aValue == null ? 0 : aValue.Length));
					Borland.Vcl.Windows.Unit.CharToOem(aValue, aTemp);
					Borland.Vcl.Windows.Unit.OemToChar(aTemp.ToString(), aTemp);
					aValue = aTemp.ToString();
				}
				BeforeChangeText();
				int at;
				TLMDUndoRecord undo;
				// The record is taken before any change: caret, selection, inserted length, the
				// text being replaced and the new text. Undo later selects newlength characters at
				// selstart and puts back the first sellength characters of oldText.
				undo.current = FCurrentChar;
				undo.selstart = FSelStart;
				undo.sellength = FSelLength;
				undo.newlength = (aValue == null ? 0 : aValue.Length);
				string New = SelText;
				undo.oldText = New;
				undo.newText = aValue;
				// A normal edit pushes onto the undo stack and, unless a redo is running, empties
				// the redo stack. During Undo, the inverse record goes onto the redo stack
				// instead.
				if (!FUndoing)
				{
					FCanUndo = true;
					FUndoBuffer.Put(undo);
					if (!FRedoing)
					{
						FRedoBuffer.Clear();
						FCanRedo = false;
					}
				}
				else
				{
					FCanRedo = true;
					FRedoBuffer.Put(undo);
				}
				int OldTop = SelStart;
				// A selection that ends on '\r' is widened to take the following '\n', and one
				// that starts on '\n' is moved back onto its '\r', so a CR LF pair is never split.
				// For example, in "ab\r\ncd", selecting only position 3 deletes "\r\n".
				if ((FSelLength != 0) && ((FText == null ? 0 : FText.Length) >= FSelStart + FSelLength - 1))
				{

					if ((FSelStart + FSelLength - 1 >= 1) && (FText[FSelStart + FSelLength - 1 - 1] == '\r')) FSelLength = FSelLength + 1;
					if ((FSelStart >= 1) && (FText[FSelStart - 1] == '\n'))
					{
						FSelStart = FSelStart - 1;
						FSelLength = FSelLength + 1;
					}
					
				}
				else
				{
					// With no selection, a caret sitting on a '\n' steps back before its '\r', so
					// text is inserted before the whole pair.
					if ((FText == null ? 0 : FText.Length) != 0 && ((FText == null ? 0 : FText.Length) >= FSelStart) && (FText[FSelStart - 1] == '\n')) FSelStart = FSelStart - 1;
					// When the shared emInsert flag is clear, typing overwrites: one character at
					// the caret is replaced, or two if it is the '\r' of a pair.
					if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emInsert) == 0)
					{
						FSelLength = 1;
						if ((FSelStart <= (FText == null ? 0 : FText.Length)) && (FText[FSelStart - 1] == '\r')) FSelLength++;
					}
				}
				// The hook receives the text about to be removed, then DeleteText removes it.
				// DeleteText ignores a start past the end, so overwriting at the end of the text
				// removes nothing.
				HandleReplaceText(FSelStart, ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(FText, FSelStart, FSelLength));
				DeleteText(ref FText, FSelStart, FSelLength);
				FSelLength = 0;
				at = FSelStart;
				HandleInsertText(FSelStart, ref aValue);
				// HandleInsertText may have changed aValue. The insertion happens only if the
				// whole result fits. For example, with MaxLength 5 and text "abcd", typing "xy"
				// inserts nothing, while any selection has already been deleted.
				if (MaxLength == 0 || (FText == null ? 0 : FText.Length) + (aValue == null ? 0 : aValue.Length) <= MaxLength)
				{
					ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORInsert(aValue, ref FText, FSelStart);
					at = FSelStart + (aValue == null ? 0 : aValue.Length);
				}
				// OldTop is SelStart as it was before the CR LF widening; it is passed to
				// OnTextChangedAt as the change position.
				Modified = true;
				ChangedText(OldTop);
				CurrentChar = at;
				// Only nonempty text is clamped here; the CurrentChar setter already limits the
				// caret to Length+1.
				if ((FCurrentChar > (FText == null ? 0 : FText.Length) + 1) && ((FText == null ? 0 : FText.Length) > 0))
					CurrentChar = (FText == null ? 0 : FText.Length) + 1;
				// The selection is cleared inside an update so that EndUpdate(true) performs a
				// single full redraw once the outermost update ends.
				BeginUpdate();
				SelLength = 0;
				EndUpdate(true);
				SelStart = CurrentChar;
				FinishedSetSelText();
			}

		}

		internal string GetSelText()
		{
			// Reads through the Text property, so the GetNewText hook runs on every SelText read.
			return ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(Text, FSelStart, FSelLength);
		}

		/// <summary>
		/// Adapters with the TNotifyEvent shape, wired to the items of the built-in context menu in
		/// WMRButtonUp.
		/// </summary>
		internal void DoUndo(object Sender)
		{
			Undo();
		}

		internal void DoCopy(object Sender)
		{
			CopyToClipboard();
		}

		internal void DoCut(object Sender)
		{
			CutToClipboard();
		}

		internal void DoPaste(object Sender)
		{
			PasteFromClipboard();
		}

		internal void DoClear(object Sender)
		{
			ClearSelection();
		}

		/// <summary>
		/// Runs on each repeat-timer tick while the left button is held. An existing selection is
		/// extended to the last mouse position; otherwise the caret simply follows it.
		/// </summary>
		internal void DoOnTimer(object Sender)
		{
			if (FSelLength != 0) FSelMode = true;
			DoLeftMouseBtn();
			FSelMode = false;
		}

		internal void DoSelectAll(object Sender)
		{
			SelectAll();
		}

		/// <summary>
		/// Moves the caret to the mouse. A press strictly inside the selection starts a text drag
		/// instead of a new selection. For example, with SelStart 3 and SelLength 4, a press at 4,
		/// 5 or 6 drags, while a press at 3 or 7 does not.
		/// </summary>
		internal void DoLeftMouseBtn()
		{
			int lastSelLength = SelLength;
			int mousePos = CalcMousePos(FMousePos);
			if (FDraggingAllowed && !FDragging && mousePos > FSelStart && mousePos < FSelStart + FSelLength)
			{
				// The screen cursor is saved so WMLButtonUp can restore it; -12 is the VCL drag
				// cursor. Because FDragging is set, SetSelection leaves the selection untouched
				// while the caret moves.
				FCursor = Borland.Vcl.Forms.Unit.Screen.Cursor;
				FDragging = true;
				Borland.Vcl.Forms.Unit.Screen.Cursor = unchecked((TCursor)(-12));
			}
			CurrentChar = mousePos;
			// Only a change in selection length triggers a redraw here; plain caret moves are
			// placed by CursorPosChanged.
			if (lastSelLength != SelLength) DrawText(FCurrentChar);
		}

		[MessageMethod(45075)]
		public virtual new void CMMouseEnter(ref TMessage Message)
		{
			base.CMMouseEnter(ref Message);
			// At run time, hovering takes focus when FocusOnMouseAbove is set and the control is
			// enabled. Otherwise, a themed flat edit is invalidated to show its hover look.
			if ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
				if (FGetFocusOnMouseAbove && Enabled) this.SetFocus();
				else if (UseXP() && Flat) this.Invalidate();
		}

		[MessageMethod(45076)]
		public virtual new void CMMouseLeave(ref TMessage Message)
		{
			base.CMMouseLeave(ref Message);
			// A themed flat edit redraws when the mouse leaves, to drop its hover look.
			if ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && UseXP() && Flat) DrawText( - 1);
		}

		internal void UpdateCaret()
		{
			// The caret height is the row height of the sample "Qp", which has both a tall and a
			// descending letter, plus any 3D shadow depth added by RowHeight.
			FCaret.FontHeight = (ushort)RowHeight("Qp");
			FCaret.BuildCaret();
		}

		[MessageMethod(Borland.Vcl.Controls.Unit.CM_FONTCHANGED)]
		public virtual new void CMFontChanged(ref TMessage Msg)
		{
			base.CMFontChanged(ref Msg);
			// The caret is rebuilt only once a window handle exists; WMSetFocus builds it later
			// otherwise.
			if (HandleAllocated()) UpdateCaret();
		}

		[MessageMethod(258)]
		public virtual void WMChar(ref TWMKey Msg)
		{
			if (FEnableKeyInput)
			{
				DoKeyPress(ref Msg);
				if (Msg.CharCode > 31)
				{
					// FInsert makes SetSelection skip its work while SelText moves the caret.
					// Without it, typing a capital letter, with Shift held, would select the
					// inserted character.
					FInsert = true;
					switch (CharCase)
					{
						case TEditCharCase.ecNormal:
							SelText = ((char)Msg.CharCode).ToString();
							break;
						case TEditCharCase.ecUpperCase:
							SelText = ((char)Msg.CharCode).ToString().ToUpper();
							break;
						case TEditCharCase.ecLowerCase:
							SelText = ((char)Msg.CharCode).ToString().ToLower();
							break;
						default:
							break;
					}
					FInsert = false;
				}
			}
		}

		[MessageMethod(771)]
		public virtual void WMClear(ref TWMNoParams Msg)
		{
			// WM_CLEAR deletes the selection through SelText, so ReadOnly and undo rules apply.
			SelText = "";
		}

		[MessageMethod(769)]
		public virtual void WMCopy(ref TWMNoParams Msg)
		{
			CopyToClipboard();
		}

		[MessageMethod(768)]
		public virtual void WMCut(ref TWMNoParams Msg)
		{
			CutToClipboard();
		}

		[MessageMethod(770)]
		public virtual void WMPaste(ref TWMNoParams Msg)
		{
			// Unlike WM_CLEAR and WM_CUT, paste by message honours EnableKeyInput.
			if (FEnableKeyInput) PasteFromClipboard();
		}

		[MessageMethod(5)]
		public virtual new void WMSize(ref TWMSize Msg)
		{
			base.WMSize(ref Msg);
			// A focused control rebuilds its buffer and rectangles through CreateBack, which acts
			// only when output is buffered. An unfocused one only recomputes the rectangles.
			if (this.Focused()) CreateBack();
			else SetupRects();
		}

		/// <summary>
		/// Reporting 1 tells Windows the background is already erased, so no default fill happens
		/// before the control paints.
		/// </summary>
		[MessageMethod(20)]
		public virtual void WMEraseBkGnd(ref TWMEraseBkgnd Msg)
		{
			((TWMNoParams)(Msg)).Result = 1;
		}

		[MessageMethod(515)]
		public virtual new void WMLButtonDblClk(ref TWMMouse Msg)
		{
			// The word under the caret is selected inside an update, and then the text is drawn
			// once from the caret.
			base.WMLButtonDblClk(ref Msg);
			if (Enabled && FUserSelect)
			{
				BeginUpdate();
				SelectCurrentWord();
				EndUpdate(true);
				DrawText(FCurrentChar);
			}
		}

		[MessageMethod(513)]
		public virtual new void WMLButtonDown(ref TWMMouse Msg)
		{
			base.WMLButtonDown(ref Msg);
			if (Enabled)
			{
				FLeftButtonPressed = true;
				if (!this.Focused() && Enabled) this.SetFocus();
				DoLeftMouseBtn();
				// The 200 ms repeat timer is created only if none exists; the press itself is
				// handled immediately by DoLeftMouseBtn.
				if (FTimerID == null) FTimerID = new TLMDTimer(200, DoOnTimer, true, FUseGlobalTimer);
			}
		}

		[MessageMethod(514)]
		public virtual new void WMLButtonUp(ref TWMMouse Msg)
		{
			base.WMLButtonUp(ref Msg);
			FreeTimer();
			FLeftButtonPressed = false;
			// Ends a drag begun in DoLeftMouseBtn. A drop inside the original selection (bounds
			// inclusive) just collapses it at the drop point. Otherwise the text is moved by a
			// delete followed by an insert, which leaves two undo records.
			if (FDragging)
			{
				Borland.Vcl.Forms.Unit.Screen.Cursor = FCursor;
				FDragging = false;
				if ((FCurrentChar >= FSelStart) && (FCurrentChar <= FSelStart + FSelLength))
				{
					SelLength = 0;
					SelStart = FCurrentChar;
					DrawText( - 1);
				}
				else
				{
					int at = FCurrentChar;
					string s = SelText;
					// A trailing '\r' is left behind, so a CR LF pair is not split by the move.
					if (s[(s == null ? 0 : s.Length) - 1] == '\r')
					{
						FSelLength = FSelLength - 1;
						s = SelText;
					}
					SelText = "";
					// A drop point after the removed text shifts left by the moved length. For
					// example, in "abcdef", moving "bc" (2, 2) to 6 deletes it to give "adef", the
					// target becomes 4, and the result is "adebcf".
					if (at > SelStart) at = at - (s == null ? 0 : s.Length);
					if (at <= (FText == null ? 0 : FText.Length) && FText[at - 1] == '\n') at = at - 1;
					CurrentChar = at;
					SelText = s;
					DrawText(at);
					CurrentChar = at;
				}
			}
		}

		[MessageMethod(517)]
		public virtual new void WMRButtonUp(ref TWMMouse Msg)
		{
			if (Enabled)
			{
				TMenuItem Item;
				TPoint aPoint = this.ClientToScreen(Borland.Vcl.Types.Unit.Point((int)Msg.XPos, (int)Msg.YPos));
				bool Handled = false;
				// OnContextPopup may set Handled to suppress the menu. eoSuppressDefaultMenu also
				// suppresses it, and an assigned PopupMenu is left to the inherited handler.
				if (OnContextPopup != null) OnContextPopup(this, aPoint, ref Handled);
				if (!Handled && ((FOptions & TLMDEditOptions.eoSuppressDefaultMenu) == 0))
				{
					TPopupMenu Menu = null;
					if (PopupMenu != null)
					{
						base.WMRButtonUp(ref Msg);
					}
					else
						try
						{
							// A temporary menu with Undo, Cut, Copy, Paste, Delete and Select All
							// is built for each right click. Items are enabled from the undo flag,
							// the selection, ReadOnly, CF_TEXT on the clipboard and the text
							// length.
							Menu = new TPopupMenu(this);
							Item = new TMenuItem(Menu);
							Item.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_UNDO");
							Item.Enabled = FCanUndo;
							Item.OnClick = DoUndo;
							Menu.Items.Add(Item);
							Item = new TMenuItem(Menu);
							Item.Caption = "-";
							Menu.Items.Add(Item);
							Item = new TMenuItem(Menu);
							Item.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_CUT");
							Item.Enabled = (FSelLength <= 0) || ReadOnly ? false : true;
							Item.OnClick = DoCut;
							Menu.Items.Add(Item);
							Item = new TMenuItem(Menu);
							Item.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_COPY");
							Item.Enabled = FSelLength > 0;
							Item.OnClick = DoCopy;
							Menu.Items.Add(Item);
							Item = new TMenuItem(Menu);
							Item.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_INSERT");
							Item.Enabled = Borland.Vcl.Clipbrd.Unit.Clipboard().HasFormat(1) && !ReadOnly ? true : false;
							Item.OnClick = DoPaste;
							Menu.Items.Add(Item);
							Item = new TMenuItem(Menu);
							Item.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_DELETE");
							Item.Enabled = FSelLength > 0;
							Item.OnClick = DoClear;
							Menu.Items.Add(Item);
							Item = new TMenuItem(Menu);
							Item.Caption = "-";
							Menu.Items.Add(Item);
							Item = new TMenuItem(Menu);
							Item.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_SELECTALL");
							Item.Enabled = (this.Text == null ? 0 : this.Text.Length) > 0;
							Item.OnClick = DoSelectAll;
							Menu.Items.Add(Item);
							Menu.Popup(aPoint.X, aPoint.Y);
							// ProcessMessages lets the command chosen from the popup be dispatched
							// while the menu and its items still exist; the finally block then
							// frees them.
							Borland.Vcl.Forms.Unit.Application.ProcessMessages();
						}
						finally
						{
							Menu.Free();
						}
					
				}
			}
		}

		[MessageMethod(33)]
		public virtual void WMMouseActivate(ref TWMMouseActivate Msg)
		{
			// Goes straight to DefaultHandler, bypassing any inherited WM_MOUSEACTIVATE handler,
			// and copies the message back through an object variable.
			object _temp_Msg5 = Msg as object;
			this.DefaultHandler(ref _temp_Msg5);
			Msg = _temp_Msg5 as TWMMouseActivate;
		}

		[MessageMethod(512)]
		public virtual new void WMMouseMove(ref TWMMouse Msg)
		{
			base.WMMOUSEMOVE(ref Msg);
			if (Enabled)
			{
				FMousePos = Msg.Pos;
				// Keys must equal exactly MK_LBUTTON (1), so moving with another button or the
				// Shift or Ctrl flag also down does not move the caret here.
				if (Msg.Keys == 1)
				{
					if (FUserSelect) FSelMode = true;
					int OldPos = CurrentChar;
					CurrentChar = CalcMousePos(Msg.Pos);
					FSelMode = false;
					if (OldPos != CurrentChar) DrawText(FCurrentChar);
				}
			}
		}

		[MessageMethod(135)]
		public virtual void WMGetDlgCode(ref TWMNoParams Msg)
		{
			object _temp_Msg6 = Msg as object;
			this.DefaultHandler(ref _temp_Msg6);
			Msg = _temp_Msg6 as TWMNoParams;
			// Adds DLGC_WANTCHARS (128) and DLGC_WANTARROWS (1) to the default reply, so a dialog
			// passes character and arrow keys to the control.
			Msg.Result = Msg.Result | 128 | 1;
		}

		[MessageMethod(7)]
		public virtual new void WMSetFocus(ref TWMSetFocus Msg)
		{
			base.WMSETFOCUS(ref Msg);
			// On focus gain, the back buffer is made, and the caret is sized from the current font
			// for the default style, then built and shown before any redraw.
			CreateBack();
			if (Caret.Style == TLMDCaretStyles.csDefault)
			{
				Canvas.Font = GetFont();
				Caret.FontHeight = (ushort)RowHeight("Qp");
			}
			Caret.BuildCaret();
			Caret.Enable();
			if (RedrawOnEnter()) DrawText( - 1);
			if (Flat)
			{
				RestoreBorderFront();
				if (UseXP()) DrawText( - 1);
			}
			FNoSelection = false;
			if (FHideSelection || FAutoSelect)
			{
				// AutoSelect selects everything only when focus did not come from a left-button
				// press, so clicking into the edit places the caret instead.
				if (AutoSelect && ((ControlState & TControlState.csLButtonDown) == 0))
					SelectAll();
				if (SelLength != 0) DrawText( - 1);
			}
			// The caret is placed last, after any selection or redraw changes made above.
			SetCaret();
		}

		[MessageMethod(8)]
		public virtual new void WMKillFocus(ref TWMKillFocus Msg)
		{
			// The hidden-selection redraw happens before the inherited handling, while the control
			// still has focus.
			if (FHideSelection && (SelLength > 0))
			{
				FNoSelection = true;
				DrawText( - 1);
			}
			base.WMKILLFOCUS(ref Msg);
			if (RedrawOnExit()) DrawText( - 1);
			Caret.DestroyCaret();
			// With FSaveRes, the back buffer exists only while the control is focused.
			if (FSaveRes && FBack != null)
			{
				FBack.Free();
				FBack = null;
			}
		}

		[MessageMethod(12)]
		public virtual void WMSetText(ref TWMSetText Msg)
		{
			object _temp_Msg7 = Msg as object;
			this.DefaultHandler(ref _temp_Msg7);
			Msg = _temp_Msg7 as TWMSetText;
			// The default handler stores the window text first; SetNewText then runs unless the
			// text is being set from inside the control.
			if (!FSettingText) SetNewText();
			GetChange(null);
		}

		[MessageMethod(13)]
		public virtual void WMGetText(ref TWMGetText Msg)
		{
			object _temp_Msg8 = Msg as object;
			this.DefaultHandler(ref _temp_Msg8);
			Msg = _temp_Msg8 as TWMGetText;
			if (!FSettingText) GetNewText();
		}

		[MessageMethod(14)]
		public virtual void WMGetTextLength(ref TMessage Message)
		{
			// Reports the length of FText in characters, not the length of the window text.
			Message.Result = (this.FText == null ? 0 : this.FText.Length);
		}

		[MessageMethod(18)]
		public virtual void WMQuit(ref TWMQuit Msg)
		{
			object _temp_Msg9 = Msg as object;
			this.DefaultHandler(ref _temp_Msg9);
			Msg = _temp_Msg9 as TWMQuit;
		}

		[MessageMethod(198)]
		public virtual void EMCANUNDO(ref TMessage Message)
		{
			// Nonzero means Undo has something to do, in the sense used by EM_CANUNDO.
			Message.Result = FCanUndo ? 1 : 0;
		}

		[MessageMethod(215)]
		public virtual void EMCHARFROMPOS(ref TMessage Message)
		{
			Message.Result = Borland.Vcl.Windows.Unit.MakeLong((ushort)CalcMouseRow(Message.LParamLo), (ushort)CalcMouseCol(Message.LParamHi));
		}

		[MessageMethod(205)]
		public virtual void EMEMPTYUNDOBUFFER(ref TMessage Message)
		{
			// Only the undo stack is emptied; the redo stack and FCanRedo are left alone.
			FUndoBuffer.Clear();
			FCanUndo = false;
		}

		/// <summary>
		/// Edit messages that have no meaning for this control are accepted and ignored, and their
		/// result is left as it is.
		/// </summary>
		[MessageMethod(200)]
		public virtual void EMFMTLINES(ref TMessage Message)
		{ }

		[MessageMethod(206)]
		public virtual void EMGETFIRSTVISIBLELINE(ref TMessage Message)
		{
			Message.Result = 0;
		}

		[MessageMethod(189)]
		public virtual void EMGETHANDLE(ref TMessage Message)
		{
			Message.Result = 0;
		}

		[MessageMethod(213)]
		public virtual void EMGETLIMITTEXT(ref TMessage Message)
		{
			Message.Result = FMaxLength;
		}

		[MessageMethod(196)]
		public virtual void EMGETLINE(ref TMessage Message)
		{
			// As with EM_GETLINE, the caller stores the buffer capacity in the first 16-bit word
			// of the buffer. The text's bytes are copied up to that count with no terminator. For
			// example, "hello" with capacity 3 copies "hel" and returns 3.
			if (Message.LParam != 0)
			{
				byte[] textBytes = Borland.Delphi.System.Unit.BytesOf(FText);
				int count = FText == null ? 0 : FText.Length;
				int bufSize = (ushort)Marshal.ReadInt16(new IntPtr(Message.LParam));
				if (count > bufSize) count = bufSize;
				Marshal.Copy(textBytes, 0, new IntPtr(Message.LParam), count);
				Message.Result = count;
			}
			else Message.Result = 0;
		}

		[MessageMethod(186)]
		public virtual void EMGETLINECOUNT(ref TMessage Message)
		{
			Message.Result = 1;
		}

		[MessageMethod(212)]
		public virtual void EMGETMARGINS(ref TMessage Message)
		{
			Message.Result = 0;
		}

		[MessageMethod(184)]
		public virtual void EMGETMODIFY(ref TMessage Message)
		{
			Message.Result = Modified ? 1 : 0;
		}

		[MessageMethod(210)]
		public virtual void EMGETPASSWORDCHAR(ref TMessage Message)
		{
			Message.Result = 0;
		}

		[MessageMethod(178)]
		public virtual void EMGETRECT(ref TMessage Message)
		{
			if (Message.LParam != 0) ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopyStructToPtr(FTextRect, Message.LParam);
		}

		[MessageMethod(176)]
		public virtual void EMGETSEL(ref TMessage Message)
		{
			// Converts to 0-based offsets. For example, SelStart 3 and SelLength 2 report a start
			// of 2 and an end of 4. Non-null pointers receive 32-bit values, and the result packs
			// both as 16-bit halves.
			if (Message.WParam != 0) Marshal.WriteInt32(new IntPtr(Message.WParam), 0, FSelStart - 1);
			if (Message.LParam != 0) Marshal.WriteInt32(new IntPtr(Message.LParam), 0, FSelStart + FSelLength - 1);
			Message.Result = Borland.Vcl.Windows.Unit.MakeLong((ushort)(FSelStart - 1), (ushort)(FSelStart + FSelLength - 1));
		}

		[MessageMethod(190)]
		public virtual void EMGETTHUMB(ref TMessage Message)
		{
			Message.Result = 0;
		}

		[MessageMethod(209)]
		public virtual void EMGETWORDBREAKPROC(ref TMessage Message)
		{
			Message.Result = 0;
		}

		[MessageMethod(197)]
		public virtual void EMLIMITTEXT(ref TMessage Message)
		{
			// Sets the limit directly, with no truncation; 0 keeps the text unlimited.
			FMaxLength = Message.WParam;
		}

		[MessageMethod(201)]
		public virtual void EMLINEFROMCHAR(ref TMessage Message)
		{
			int LinePos = Message.WParam;
			if (LinePos == -1) Message.Result = 0;
			else Message.Result = 0;
		}

		[MessageMethod(187)]
		public virtual void EMLINEINDEX(ref TMessage Message)
		{
			int LinePos = Message.WParam;
			if (LinePos == -1) Message.Result = 0;
			else Message.Result = 0;
		}

		[MessageMethod(193)]
		public virtual void EMLINELENGTH(ref TMessage Message)
		{
			int LinePos = Message.WParam;
			// The length of the whole text is reported whatever line or position is asked for.
			if (LinePos == -1) Message.Result = (this.FText == null ? 0 : this.FText.Length);
			else Message.Result = (this.FText == null ? 0 : this.FText.Length);
		}

		[MessageMethod(182)]
		public virtual void EMLINESCROLL(ref TMessage Message)
		{ }

		[MessageMethod(214)]
		public virtual void EMPOSFROMCHAR(ref TMessage Message)
		{
			if (Message.WParam != 0)
			{
				// x is the left of the text rectangle plus the pixel width of the first LParam
				// characters, minus the scroll offset; y is 0. The point is written to the WParam
				// pointer.
				TPoint ab = Borland.Vcl.Types.Unit.Point(FTextRect.Left + this.RowWidth(ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(FText, 1, Message.LParam)) - FHiddenLeft, 0);
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopyStructToPtr(ab, Message.WParam);
			}
		}

		[MessageMethod(194)]
		public virtual void EMREPLACESEL(ref TMessage Message)
		{
			// The replacement goes through SelText, so it is recorded. A zero WParam then empties
			// both undo and redo stacks, making it non-undoable.
			SelText = Marshal.PtrToStringAuto(new IntPtr(Message.LParam));
			if (Message.WParam == 0) ClearUndo();
		}

		[MessageMethod(181)]
		public virtual void EMSCROLL(ref TMessage Message)
		{ }

		[MessageMethod(183)]
		public virtual void EMSCROLLCARET(ref TMessage Message)
		{ }

		[MessageMethod(188)]
		public virtual void EMSETHANDLE(ref TMessage Message)
		{ }

		[MessageMethod(211)]
		public virtual void EMSETMARGINS(ref TMessage Message)
		{ }

		[MessageMethod(185)]
		public virtual void EMSETMODIFY(ref TMessage Message)
		{
			Modified = Message.WParam != 0;
		}

		[MessageMethod(204)]
		public virtual void EMSETPASSWORDCHAR(ref TMessage Message)
		{ }

		[MessageMethod(207)]
		public virtual void EMSETREADONLY(ref TMessage Message)
		{
			ReadOnly = Message.WParam != 0;
			// Returning 1 reports success.
			Message.Result = 1;
		}

		[MessageMethod(179)]
		public virtual void EMSETRECT(ref TMessage Message)
		{ }

		[MessageMethod(180)]
		public virtual void EMSETRECTNP(ref TMessage Message)
		{ }

		[MessageMethod(177)]
		public virtual void EMSETSEL(ref TMessage Message)
		{
			// WParam -1 removes the selection, and (0, -1) selects everything. Otherwise, a start
			// s and an end e give a caret of s+1 and a length of e-(s+1)+1. For example, (2, 5)
			// selects positions 3 to 5.
			if (Message.WParam == -1) SelLength = 0;
			else if (Message.WParam == 0 && Message.LParam == -1) this.SelectAll();
			else
			{
				CurrentChar = Message.WParam + 1;
				SelLength = Message.LParam - SelStart + 1;
			}
		}

		[MessageMethod(203)]
		public virtual void EMSETTABSTOPS(ref TMessage Message)
		{ }

		[MessageMethod(208)]
		public virtual void EMSETWORDBREAKPROC(ref TMessage Message)
		{ }

		[MessageMethod(199)]
		public virtual void EMUNDO(ref TMessage Message)
		{
			Undo();
			// After undoing, the result reports whether another undo step remains.
			Message.Result = FCanUndo ? 1 : 0;
		}

		protected internal virtual void SetupRects()
		{
			// Skipped while updating, loading, reading or destroying; Loaded calls it again after
			// streaming. For example, a 121x21 client with a bevel extent of 2 gives an inner
			// rectangle of (2,2,119,19) and a text rectangle of (3,3,118,18).
			if (!IsUpdating() && ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csReading | TComponentState.csDestroying)) == 0))
			{
				FInnerRect = this.GetClientRect();
				ModifyInnerRect();
				FPaintRect = FInnerRect;
				ModifyPaintRect();
				if ((FOptions & TLMDEditOptions.eoNarrowHeight) != 0) FTextRectBorderY = 0;
				else FTextRectBorderY = 1;
				FTextRect = FPaintRect;
				Borland.Vcl.Windows.Unit.InflateRect(ref FTextRect, -1, -FTextRectBorderY);
				ModifyTextRect();
			}
		}

		protected internal virtual void CreateBack()
		{
			// Works only when output is buffered. The bitmap is sized to the control and its
			// background painted, then the same rectangle chain as SetupRects runs, but without
			// the update and loading checks.
			if (FOutBuffered)
			{
				if (FBack == null) FBack = new TBitmap();
				FBack.Width = base.Width;
				FBack.Height = base.Height;
				RepaintBack(this.GetClientRect());
				FInnerRect = this.GetClientRect();
				ModifyInnerRect();
				FPaintRect = FInnerRect;
				ModifyPaintRect();
				FTextRect = FPaintRect;
				if ((FOptions & TLMDEditOptions.eoNarrowHeight) != 0) FTextRectBorderY = 0;
				else FTextRectBorderY = 1;
				Borland.Vcl.Windows.Unit.InflateRect(ref FTextRect, -1, -FTextRectBorderY);
				ModifyTextRect();
			}
		}

		protected internal override void FillControl()
		{
			base.FillControl();
		}

		/// <summary>
		/// Acts on virtual key codes from KeyDown, using the modifier flags KeyDown has just copied
		/// into EditMode. Caret moves go through CurrentChar, so Shift extends the selection in
		/// SetSelection. Ctrl+A, C, X and V zero KeyCode after handling it.
		/// </summary>
		protected internal virtual void GetCommandKey(ref ushort KeyCode, TShiftState Shift)
		{

			// Used at the end to redraw when the selection length changed on a path that did not
			// redraw by itself.
			int lastSelLength = SelLength;

			// Process only if enabled
			if (Enabled)
			{
				switch (KeyCode)
				{
					// With TabOnEnter and no Ctrl, Enter sends WM_NEXTDLGCTL (40) to the top
					// parent with a zero WParam, which moves focus to the next control.
					case 13:
						if (FTabEnter && ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) == 0))
							Borland.Vcl.Windows.Unit.SendMessage(this.GetTopParentHandle(), 40u, 0, 0);
						break;
					// Shift+Insert pastes and Ctrl+Insert copies. Alt+Insert does nothing, and
					// plain Insert toggles the application-wide emInsert flag, so every edit
					// sharing EditMode changes between insert and overwrite.
					case 45:
						if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emShift) != 0 && FEnableKeyInput)
						{
							PasteFromClipboard();
							break;
						}
						else
							if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0)
							{
								CopyToClipboard();
								break;
							}
							else
								if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emAlt) != 0)
									break;
								else
									if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emInsert) != 0)
									{
										ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode = (ZALNETOR.Vcl.ZALNETORClass.TLMDEditModes)(byte)((byte)(ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode) & (~(byte)(TLMDEditModes.emInsert)));
										break;
									}
									else
									{
										ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode = ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode | TLMDEditModes.emInsert;
										break;
									}
					// Ctrl+Home goes to the very start; Home and End go to the start or end of the
					// current paragraph.
					case 36:
						if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0)
							CurrentChar = 1;
						else
							GotoParaStart();
						break;
					case 35:
						GotoParaEnd();
						break;
					// Left steps back one place, and once more if it would land on a '\n', so a CR
					// LF pair is crossed in one press. For example, in "ab\r\ncd", a caret at 5
					// moves to 3. Ctrl then continues to the previous word.
					case 37:
						if (FCurrentChar > 1)
						{
							int lcchar = FCurrentChar - 1;
							if (Text[lcchar - 1] == '\n')
								CurrentChar = lcchar - 1;
							else
								CurrentChar = lcchar;
							if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0)
								GotoPrevWord();
							break;
						}
						else
							if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emShift) != 0)
								break;
							else
								this.SelLength = 0;
						break;
					// Right mirrors Left: a caret at 3 in "ab\r\ncd" lands on 4, which is '\n',
					// and moves on to 5.
					case 39:
						if ((FCurrentChar < (this.Text == null ? 0 : this.Text.Length) + 1) && ((this.Text == null ? 0 : this.Text.Length) != 0))
						{
							CurrentChar = FCurrentChar + 1;
							if ((FCurrentChar <= (Text == null ? 0 : Text.Length)) && (Text[FCurrentChar - 1] == '\n'))
								CurrentChar = FCurrentChar + 1;
							if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0)
								GotoNextWord();
							break;
						}
						else
							if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emShift) != 0)
								break;
							else
								this.SelLength = 0;
						break;
					// Shift+Delete cuts. Plain Delete removes the selection, or the single
					// character at the caret, which SetSelText widens to a whole CR LF pair.
					case 46:
						if (FEnableKeyInput)
						{
							if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emShift) != 0)
								CutToClipboard();
							else
							{
								if (!ReadOnly && (this.Text == null ? 0 : this.Text.Length) > 0)
								{
									if (FSelLength == 0) FSelLength = 1;
									SelText = "";
								}
							}
						}
						break;
					case 27:
						this.SelLength = 0;
						break;
					// Backspace at the very start with no selection does nothing and returns
					// before the final redraw check.
					case 8:
						if (FEnableKeyInput && !ReadOnly && FSelStart >= 1)
						{
							if ((FCurrentChar == 1) && (FSelStart == 1) && (FSelLength == 0))
								return;
							// With no selection, or when BackOneMore allows it, the character
							// before the caret is added to the selection, which is then deleted.
							// Otherwise, only the existing selection is deleted.
							if ((SelLength == 0) || BackOneMore())
							{
								SelStart = FCurrentChar - 1;
								SelLength = SelLength + 1;
							}
							SelText = "";
							// Emptying the text also resets the scroll offset.
							if (string.IsNullOrEmpty(FText)) FHiddenLeft = 0;
						}
						break;
					case 65:
						if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0)
						{
							this.SelectAll();
							KeyCode = 0;
						}
						break;
					case 67:
						if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0)
						{
							CopyToClipboard();
							KeyCode = 0;
						}
						break;
					case 88:
						if (FEnableKeyInput && ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0))
						{
							CutToClipboard();
							KeyCode = 0;
						}
						break;
					case 86:
						if (FEnableKeyInput && ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0))
						{
							PasteFromClipboard();
							KeyCode = 0;
						}
						break;
					default:
						break;
				}
				// Only a change in selection length redraws here; edits redraw through
				// ChangedText.
				if (lastSelLength != SelLength)
					DrawText(FCurrentChar);
			}
		}

		protected internal virtual void DoAlignmentChange()
		{ }

		/// <summary>
		/// Returning true makes Backspace also take the character before the caret when a selection
		/// already exists.
		/// </summary>
		protected internal virtual bool BackOneMore()
		{
			return false;
		}

		protected internal virtual void Change()
		{
			if (FOnChange != null) FOnChange(this);
		}

		protected internal override void GetChange(object Sender)
		{
			base.GetChange(Sender);
		}

		protected internal override bool GetReadOnly()
		{
			return FReadOnly;
		}

		protected internal virtual int RowHeight(string s)
		{
			int Result;
			// Font metrics are used while updating, and the canvas measurement otherwise. Outline
			// and shadow styles add ShadowDepth; for example, a text height of 16 with a depth of
			// 2 gives 18.
			if (this.IsUpdating())
				Result = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORGetFontHeight(this.Font);
			else
				Result = Canvas.TextHeight(s);
			switch (FFont3D.Style)
			{
				case TLMDThreeDStyle.tdOutlineRaised:
				case TLMDThreeDStyle.tdOutlineLowered:
				case TLMDThreeDStyle.tdShadow:
					Result = Result + FFont3D.ShadowDepth;
					break;
				default:
					break;
			}
			return Result;
		}

		protected internal int RowWidth(string s)
		{
			// Measures the string with the 3D caption settings inside a copy of FTextRect. An
			// empty string always counts as zero pixels wide.
			TRect aRect = FTextRect;
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalcExt(Canvas, s, FFont3D, ref aRect, GetFont(), false, false, 0, 0);
			if (string.IsNullOrEmpty(s)) aRect = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
			return aRect.Right - aRect.Left;
		}

		protected internal virtual void CursorPosChanged()
		{
			SetCaret();
			if (FOnCursorPosChanged != null) FOnCursorPosChanged(this);
		}

		protected internal virtual void ChangedText(int At)
		{
			// While updating nothing happens, so EndUpdate(true) provides the redraw. During
			// loading the text is drawn but OnTextChangedAt and OnChange are not raised.
			if (!this.IsUpdating())
			{
				DrawText(FCurrentChar);

				if ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
				{
					if (FOnTextChange != null) FOnTextChange(this, At);
					Change();
				}
			}
		}

		/// <summary>
		/// Hooks for descendants, called by SetSelText. HandleInsertText can rewrite the text to
		/// insert through its ref argument before the MaxLength check runs.
		/// </summary>
		protected internal virtual void BeforeChangeText()
		{ }

		protected internal virtual void FinishedSetSelText()
		{ }

		protected internal virtual void HandleInsertText(int at, ref string aValue)
		{ }

		protected internal virtual void HandleReplaceText(int at, string aValue)
		{ }

		protected internal virtual void RepaintBack(TRect aRect)
		{
			TCanvas FTempCanvas;
			// Paints into the back bitmap when output is buffered and the bitmap exists, and
			// otherwise onto the control's canvas.
			if (FOutBuffered && (FBack != null)) FTempCanvas = FBack.Canvas;
			else FTempCanvas = Canvas;
			try
			{
				// Optimised background drawing goes first and ends the call when it succeeds.
				// Themed controls draw their bevel clipped to aRect, through a region that is
				// deselected and deleted afterwards. Other controls are filled with the background
				// colour.
				if (CheckOptimized())
					if (BackDrawArea(FTempCanvas, aRect, Borland.Vcl.Types.Unit.Point(0, 0), 0))
					{
						return;
					}
				if (UseXP())
				{
					try
					{
						uint rReg = Borland.Vcl.Windows.Unit.CreateRectRgn(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom);
						Borland.Vcl.Windows.Unit.SelectClipRgn(FTempCanvas.Handle, rReg);
						BevelXP(FTempCanvas, ClientRect);
						Borland.Vcl.Windows.Unit.SelectClipRgn(FTempCanvas.Handle, 0);
						Borland.Vcl.Windows.Unit.DeleteObject(rReg);
					}
					finally
					{ }
					return;
				}
				FTempCanvas.Brush.Color = this.GetBackColor();
				FTempCanvas.Brush.Style = TBrushStyle.bsSolid;
				FTempCanvas.FillRect(aRect);
			}
			finally
			{ }
		}

		/// <summary>
		/// Gate for every SelText replacement. A descendant may also inspect the text that would be
		/// inserted.
		/// </summary>
		protected internal virtual bool AllowedOperation(string textToInsert)
		{
			return !this.ReadOnly;
		}

		protected internal void DoDestroyBufferEntry(object Sender, object item)
		{
			// Called for each entry the undo or redo stack destroys, including on Clear and on
			// Free in Destroy.
			Borland.Delphi.System.TObjectHelper.Free(item);
		}

		/// <summary>
		/// Returning false blocks copy, cut and paste from keys, messages and the built-in menu
		/// alike.
		/// </summary>
		protected internal virtual bool AllowCopyPaste()
		{
			return true;
		}

		protected internal virtual bool RedrawOnExit()
		{
			return UseXP() && Flat ? true : false;
		}

		protected internal virtual bool RedrawOnEnter()
		{
			return false;
		}

		protected internal override bool ControlSupportsXP()
		{
			return true;
		}

		protected internal override bool IsXPPartiallyTransparent()
		{
			return false;
		}

		protected internal override void DoThemeChanged()
		{
			base.DoThemeChanged();
			// The window is recreated after a theme change.
			base.RecreateWnd();
		}

		/// <summary>
		/// Moves the system caret, first shifting underline styles down to the bottom of the row.
		/// For example, with a text height of 16 and a block caret 4 high, csUnderBlock adds 10 to
		/// Y.
		/// </summary>
		protected internal void SetZALNETORCaretPos(int X, int Y)
		{

			// Check for underline carets
			if (FCaret.Style == TLMDCaretStyles.csUnder) Y += Canvas.TextHeight("Qp") - 3;
			if (FCaret.Style == TLMDCaretStyles.csUnderBlock) Y += Canvas.TextHeight("Qp") - FCaret.Height - 2;

			Borland.Vcl.Windows.Unit.SetCaretPos(X, Y);
		}

		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			base.KeyDown(ref Key, Shift);
			// The Alt, Ctrl and Shift flags in the shared EditMode are rewritten from this key's
			// shift state before GetCommandKey reads them. The flag set is written only when it
			// changes.
			TLMDEditModes LCTempModes = ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode;

			if ((Shift & TShiftState.ssAlt) != 0)
				LCTempModes = LCTempModes | TLMDEditModes.emAlt;
			else
				LCTempModes = (TLMDEditModes)((byte)LCTempModes & ~(byte)TLMDEditModes.emAlt);

			if ((Shift & TShiftState.ssCtrl) != 0)
				LCTempModes = LCTempModes | TLMDEditModes.emCtrl;
			else
				LCTempModes = (TLMDEditModes)((byte)LCTempModes & ~(byte)TLMDEditModes.emCtrl);

			if ((Shift & TShiftState.ssShift) != 0)
				LCTempModes = LCTempModes | TLMDEditModes.emShift;
			else
				LCTempModes = (TLMDEditModes)((byte)LCTempModes & ~(byte)TLMDEditModes.emShift);
			if (ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode != LCTempModes) ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode = LCTempModes;

			GetCommandKey(ref Key, Shift);
		}

		protected internal override void KeyUp(ref ushort Key, TShiftState Shift)
		{
			// Refreshes the same modifier flags on key release, so a released Shift or Ctrl stops
			// affecting later caret moves.
			base.KeyUp(ref Key, Shift);
			TLMDEditModes LCTempModes = ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode;

			if ((Shift & TShiftState.ssAlt) != 0)
				LCTempModes = LCTempModes | TLMDEditModes.emAlt;
			else
				LCTempModes = (TLMDEditModes)((byte)LCTempModes & ~(byte)TLMDEditModes.emAlt);

			if ((Shift & TShiftState.ssCtrl) != 0)
				LCTempModes = LCTempModes | TLMDEditModes.emCtrl;
			else
				LCTempModes = (TLMDEditModes)((byte)LCTempModes & ~(byte)TLMDEditModes.emCtrl);

			if ((Shift & TShiftState.ssShift) != 0)
				LCTempModes = LCTempModes | TLMDEditModes.emShift;
			else
				LCTempModes = (TLMDEditModes)((byte)LCTempModes & ~(byte)TLMDEditModes.emShift);
			if (ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode != LCTempModes) ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode = LCTempModes;
		}

		protected internal override void RestoreBorderFront()
		{
			// Themed controls with a Windows-style bevel repaint by invalidating when transparent,
			// or by redrawing the text when flat. Other controls use the base border painting.
			if (UseXP() && (GetBevel().Mode == TLMDBevelMode.bmWindows))
			{
				if (Transparent) this.Invalidate();
				else
					if (Flat) DrawText( - 1);
			}
			else
			{
				base.RestoreBorderFront();
			}
		}

		protected internal override void RestoreBorderBack()
		{
			if (UseXP())
			{
				if (Transparent) this.Invalidate();
				else
					if (Flat) DrawText( - 1);
			}
			else
			{
				base.RestoreBorderBack();
			}
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// The label was registered with FreeNotification in SetupEditLabel, so its removal
			// clears the reference.
			if (Equals(AComponent, FEditLabel) && (Operation == TOperation.opRemove)) FEditLabel = null;
		}

		protected internal override void SetName([In][TComponentName]string Value)
		{
			// At design time, the label caption follows a rename while it is empty or equal to the
			// old name, compared without case. For example, an Edit1 label becomes Edit2.
			if (FEditLabel != null && ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
				if (FEditLabel.GetTextLen() == 0 || Borland.Vcl.SysUtils.Unit.CompareText(FEditLabel.Caption, base.Name) == 0) FEditLabel.Caption = Value;
			base.SetName(Value);
		}

		protected internal override void SetParent(TWinControl AParent)
		{
			base.SetParent(AParent);
			if (FEditLabel != null)
			{
				// The label is moved to the same parent and made visible whenever the edit is
				// reparented.
				FEditLabel.Parent = AParent;
				FEditLabel.Visible = true;
			}
		}

		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// Only a reader is registered, and only when a label exists.
			if (FHasBoundLabel) Filer.DefineBinaryProperty("SubLabel", ReadEditLabel, null, false);
		}

		protected internal override void Loaded()
		{
			// Label placement, rectangles and painting are skipped during loading, so they are
			// redone here once streaming is complete.
			base.Loaded();
			SetLabelPosition(FLabelPosition);
			SetupRects();
			Paint();
		}

		protected internal override void Paint()
		{
			if (!IsUpdating() && ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csReading | TComponentState.csDestroying)) == 0))
			{
				FillControl();
				// Focused, non-flat, design-time and themed controls get their full bevel. An
				// unfocused flat control gets RestoreBorderBack instead.
				if (this.Focused() || !Flat || ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) || UseXP())
					if (UseXP() && (GetBevel().Mode == TLMDBevelMode.bmWindows)) BevelXP(Canvas, this.GetClientRect());
					else
						GetBevel().PaintBevel(Canvas, this.GetClientRect(), Transparent);
				else
					RestoreBorderBack();
				SetCaret();
			}
		}

		/// <summary>
		/// Each interface method forwards to a virtual method, so descendants can change what the
		/// face controller sees.
		/// </summary>
		protected internal virtual bool fcGetModified()
		{
			return Modified;
		}

		bool ILMDFaceControllerEditable.fcGetModified()
		{
			return this.fcGetModified();
		}

		protected internal virtual bool fcGetReadOnly()
		{
			return ReadOnly;
		}

		bool ILMDFaceControllerEditable.fcGetReadOnly()
		{
			return this.fcGetReadOnly();
		}

		protected internal virtual bool fcGetInvalidData()
		{
			return false;
		}
		bool ILMDFaceControllerEditable.fcGetInvalidData()
		{
			return this.fcGetInvalidData();
		}

		#endregion

		#region Properties

		protected internal TLMDBoundLabel EditLabel { get { return FEditLabel; } }

		protected internal int LabelSpacing
		{
			get { return FLabelSpacing; }
			[param: In]
			set { SetLabelSpacing(value); }
		}

		protected internal bool HasBoundLabel
		{
			get { return FHasBoundLabel; }
			set { SetHasLabel(value); }
		}

		protected internal void FreeTimer()
		{
			// The timer is disabled and its handler detached before it is freed, so no further
			// tick reaches DoOnTimer.
			if (FTimerID != null)
			{
				FTimerID.Enabled = false;
				FTimerID.set_OnTimer(null);
				object _toFree = FTimerID as object;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref _toFree);
				FTimerID = _toFree as TLMDTimer;
			}
		}

		protected internal virtual void ModifyTextRect()
		{ }

		protected internal virtual void ModifyPaintRect()
		{ }

		protected internal virtual void ModifyInnerRect()
		{
			// Themed Windows bevels take the theme's content rectangle; other bevels shrink the
			// rectangle by BevelExtend on every side.
			if (UseXP() && (GetBevel().Mode == TLMDBevelMode.bmWindows)) GetThemedInnerRect(this);
			else Borland.Vcl.Windows.Unit.InflateRect(ref FInnerRect, -this.GetBevel().BevelExtend, -this.GetBevel().BevelExtend);
		}

		protected internal bool Undoing
		{
			get { return FUndoing; }
		}

		protected internal bool TabOnEnter
		{
			get { return FTabEnter; }
			set { FTabEnter = value; }
		}

		protected internal TLabelPosition LabelPosition
		{
			get { return FLabelPosition; }
			[param: In]
			set { SetLabelPosition(value); }
		}

		protected internal bool LabelSync
		{
			get { return FLabelSync; }
			[param: In]
			set { SetLabelSync(value); }
		}

		protected internal bool DraggingAllowed
		{
			get { return FDraggingAllowed; }
			set { FDraggingAllowed = value; }
		}

		protected internal bool EnableKeyInput
		{
			get { return FEnableKeyInput; }
			set { FEnableKeyInput = value; }
		}

		protected internal TLMDEditOptions Options
		{
			get { return FOptions; }
			set { FOptions = value; }
		}

		public override void Destroy()
		{
			// Disposed_ makes later calls do nothing. The Font3D change handler is detached before
			// Font3D is freed.
			if (!Disposed_)
			{
				if (FBack != null)
				{
					FBack.Free();
					FBack = null;
				}
				FreeTimer();
				FRedoBuffer.Free();
				FUndoBuffer.Free();
				FCaret.Free();
				FFont3D.set_OnChange(null);
				FFont3D.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override void EndUpdate([DefaultParameterValue(false)] bool repaint)
		{
			// The base always ends without repainting. A requested repaint happens here as one
			// full redraw, and only when the outermost update ends.
			base.EndUpdate(false);
			if (repaint && !IsUpdating()) DrawText( - 1);
		}

		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
			SetLabelPosition(FLabelPosition);
		}

		public void SetupEditLabel()
		{
			// Creates the label only once. FreeNotification lets Notification clear the reference,
			// and FocusControl ties the label to this edit.
			if (FEditLabel == null)
			{
				FHasBoundLabel = true;
				FEditLabel = new TLMDBoundLabel(this);
				FEditLabel.FreeNotification(this);
				FEditLabel.FocusControl = this;
			}
		}

		/// <summary>
		/// Recomputes the selection after a caret move. Without Shift or FSelMode, the selection
		/// collapses to the caret. It does nothing while typing or dragging.
		/// </summary>
		public void SetSelection()
		{


			if (!FInsert && !FDragging)
			{
				// When user selection is off, Shift is removed from the shared flags, so it stays
				// off for later moves too.
				if (!FUserSelect && (ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emShift) != 0)
					ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode = (ZALNETOR.Vcl.ZALNETORClass.TLMDEditModes)(byte)((byte)(ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode) & (~(byte)(TLMDEditModes.emShift)));
				if ((ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.EditMode & TLMDEditModes.emShift) != 0 || FSelMode)
					if (FSelLength == 0)
					{
						// A new selection spans from the previous caret to the new one. For
						// example, Shift+Right from 3 to 7 gives SelStart 3 and SelLength 4.
						FSelLength = System.Math.Abs(FPrevCharPos - FCurrentChar);
						if (FCurrentChar < FPrevCharPos) FSelStart = FCurrentChar;
					}
					else
						if (FCurrentChar > FSelStart)
							if (FCurrentChar < FSelStart + FSelLength)
								if (FCurrentChar > FPrevCharPos)
								{
									FSelLength = FSelStart + FSelLength - FCurrentChar;
									FSelStart = FCurrentChar;
								}
								else
									FSelLength = FCurrentChar - FSelStart;
							else
								if (FPrevCharPos > FSelStart)
									FSelLength = FCurrentChar - FSelStart;
								else
								{
									FSelStart = FSelStart + FSelLength;
									FSelLength = FCurrentChar - FSelStart;
								}
						else
							if (FPrevCharPos == FSelStart)
							{
								FSelLength = FSelLength + FSelStart - FCurrentChar;
								FSelStart = FCurrentChar;
							}
							else
							{
								FSelLength = FSelStart - FCurrentChar;
								FSelStart = FCurrentChar;
							}
				else
				{
					FSelLength = 0;
					FSelStart = FCurrentChar;
				}
			}
		}

		public virtual void SelectCurrentWord()
		{

			// The caret steps back off a delimiter, scans left to just after the previous
			// delimiter, then scans right from the caret to the next one. For example, in "foo
			// bar", a caret at 6 selects "bar", and a caret at 4 (the space) selects "foo".
			if (!string.IsNullOrEmpty(Text))
			{
				int i = FCurrentChar;
				int len = (Text == null ? 0 : Text.Length);
				if (i > len) i = len;
				if (i > 1 && i <= len && IsInSet(FDelimiters, FText[i - 1]))
					i--;
				if (i <= len) while ((i > 1 && (!IsInSet(FDelimiters, Text[i - 1])))) i--;
				if (i != 1) i++;
				FSelStart = i;
				i = FCurrentChar;
				while ((i <= len) && (!IsInSet(FDelimiters, Text[i - 1])))
					i++;
				SelLength = i - SelStart;
			}
		}

		public void SelectRightWord()
		{
			// Selects from the caret to the character before the next delimiter. For example, in
			// "foo bar", a caret at 1 selects "foo".
			int i = FCurrentChar;
			int len = (Text == null ? 0 : Text.Length);
			SelLength = 0;
			while ((i < len) && (!IsInSet(FDelimiters, Text[i - 1])))
				i++;
			if ((i <= len) && IsInSet(FDelimiters, Text[i - 1]))
			{ i--; }
			SelStart = FCurrentChar;
			SelLength = i - FSelStart + 1;
		}

		public void SelectLeftWord()
		{
			// Selects from just after the previous delimiter up to the caret. For example, in "foo
			// bar", a caret at 7 selects "ba".
			int i = FCurrentChar;
			int len = (Text == null ? 0 : Text.Length);
			SelLength = 0;
			if (i <= len) while ((i > 1 && (!IsInSet(FDelimiters, Text[i - 1])))) i--;
			if ((i <= len) && IsInSet(FDelimiters, Text[i - 1]))
			{ i++; }
			SelStart = i;
			SelLength = FCurrentChar - i;
		}

		public void SetSelTextBuf(string Buffer)
		{

			SelText = Buffer;
		}

		public virtual int GetSelTextBuf(ref string Buffer, int BufSize)
		{

			// Copies at most BufSize characters of the selection and returns how many were copied.
			if (SelLength <= BufSize) Buffer = SelText;
			else Buffer = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(SelText, 1, BufSize);
			return Buffer == null?0:Buffer.Length;
		}

		/// <summary>
		/// Slides a window as long as s through the text, one character at a time, upward or
		/// downward, comparing in upper case when not case sensitive. On a hit, the match is
		/// selected and true is returned.
		/// </summary>
		public bool Search(string s, TLMDSearchStart from, bool caseSensitive, bool wholeWords, TLMDSearchDirection direction)
		{
			int sPos;
			bool stop, processed;
			bool Result = false;
			if ((Text == null ? 0 : Text.Length) != 0)
			{
				stop = false;
				processed = false;
				if (!caseSensitive) s = Borland.Vcl.SysUtils.Unit.AnsiUpperCase(s);
				switch (from)
				{
					case TLMDSearchStart.stTop:
						sPos = 1;
						break;
					case TLMDSearchStart.stBottom:
						sPos = (Text == null ? 0 : Text.Length);
						break;
					// From the caret, a downward search that starts past the end stops at once,
					// and an upward one starts at the last character.
					case TLMDSearchStart.stCursor:
						sPos = FCurrentChar;
						if (direction == TLMDSearchDirection.sdDown && sPos > (Text == null ? 0 : Text.Length)) processed = true;
						if (direction == TLMDSearchDirection.sdUp && sPos > (Text == null ? 0 : Text.Length)) sPos = Text.Length;
						break;
					default:
						sPos = 0;
						break;
				}
				string temp = "";
				while ((!(stop)) && (!(processed)))
				{
					switch (direction)
					{
						case TLMDSearchDirection.sdUp:
							temp = Text[sPos - 1].ToString() + temp;
							sPos--;
							break;
						case TLMDSearchDirection.sdDown:
							temp = temp + Text[sPos - 1].ToString();
							sPos++;
							break;
						default:
							break;
					}
					// Once the window is as long as s it is compared, then one character is
					// dropped from the far end. For example, searching "ca" downward in "abcabc"
					// from the top matches at position 3.
					if ((temp == null ? 0 : temp.Length) == (s == null ? 0 : s.Length))
					{
						if (caseSensitive) stop = temp == s;
						else
							stop = Borland.Vcl.SysUtils.Unit.AnsiUpperCase(temp) == s;
						// wholeWords rejects a match unless the characters found around it through
						// sPos are delimiters. The test is skipped when sPos + 1 reaches the text
						// length or the match starts at position 1.
						if (stop)
							if (wholeWords)
								if (sPos + 1 < (FText == null ? 0 : FText.Length))
								{
									if (((sPos - (s == null ? 0 : s.Length)) > 1) &&
										(!IsInSet(FDelimiters, Text[sPos - (s == null ? 0 : s.Length) - 1 - 1]) ||
										(!IsInSet(FDelimiters, Text[sPos - 1])))) stop = false;
								}
						switch (direction)
						{
							case TLMDSearchDirection.sdUp:
								DeleteText(ref temp, temp == null ? 0 : temp.Length, 1);
								break;
							case TLMDSearchDirection.sdDown:
								DeleteText(ref temp, 1, 1);
								break;
							default:
								break;
						}
					}
					switch (direction)
					{
						case TLMDSearchDirection.sdUp:
							// At either end, with AskForLoop set, a Yes answer (6) to the Yes/No
							// box restarts from the other end. Otherwise the search ends without a
							// match.
							if (sPos == 0)
								if (FAskForLoop && Borland.Vcl.Forms.Unit.Application.MessageBox(ZALNETOR.Vcl.ZALNETORUtils.Unit.int_Ref(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_SEARCHMSG1")), ZALNETOR.Vcl.ZALNETORUtils.Unit.int_Ref(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_SEARCH")), 4) == 6)
								{
									sPos = (Text == null ? 0 : Text.Length);
									temp = "";
								}
								else processed = true;
							break;
						case TLMDSearchDirection.sdDown:
							if (!stop && sPos > (Text == null ? 0 : Text.Length))
								if (FAskForLoop && Borland.Vcl.Forms.Unit.Application.MessageBox(ZALNETOR.Vcl.ZALNETORUtils.Unit.int_Ref(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_SEARCHMSG2")), ZALNETOR.Vcl.ZALNETORUtils.Unit.int_Ref(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_SEARCH")), 4) == 6)
								{
									sPos = 1;
									temp = "";
								}
								else processed = true;
							break;
						default:
							break;
					}
				}
				// Downward, sPos is one past the match, so its start is sPos minus the length of
				// s; upward, sPos is one before it. The caret is left at sPos and the match is
				// selected.
				if (stop)
				{
					int newStart = 0;
					switch (direction)
					{
						case TLMDSearchDirection.sdUp:
							newStart = sPos + 1;
							break;
						case TLMDSearchDirection.sdDown:
							newStart = sPos - (s == null ? 0 : s.Length);
							break;
						default:
							break;
					}
					CurrentChar = newStart;
					CurrentChar = sPos;
					SelStart = newStart;
					SelLength = s == null ? 0 : s.Length;
				}
				Result = stop;
			}
			return Result;
		}

		public bool SearchAndReplace(string s, string r, TLMDSearchStart from, bool caseSensitive, bool wholeWords, TLMDSearchDirection direction, bool ask, bool all)
		{
			bool Result = false;
			bool cancelled = false;
			// After the first hit the search continues from the caret, which SetSelText leaves
			// after the replacement. Replacements go through SelText and are each undoable.
			while (Search(s, from, caseSensitive, wholeWords, direction))
			{
				from = TLMDSearchStart.stCursor;
				if (ask)
				{
					if (all == false)
					{
						// VCL results: 6 is Yes, 2 is Cancel and 8 is All. Without all, the loop
						// ends after the first match. Result becomes true on each replacement and
						// false on Cancel.
						switch (Borland.Vcl.Dialogs.Unit.MessageDlg(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_REPLACE") + '?', TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo | TMsgDlgButtons.mbCancel | TMsgDlgButtons.mbAll, 0))
						{
							case 6:
								Result = true;
								SelText = r;
								break;
							case 2:
								Result = false;
								cancelled = true;
								break;
							case 8:
								all = true;
								break;
							default:
								break;
						}
					}
					else
						switch (Borland.Vcl.Dialogs.Unit.MessageDlg(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_REPLACE") + '?', TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo | TMsgDlgButtons.mbCancel, 0))
						{
							case 2:
								Result = false;
								cancelled = true;
								break;
							case 6:
								Result = true;
								SelText = r;
								break;
							default:
								break;
						}
				}
				else
				{
					SelText = r;
					Result = true;
				}
				if (cancelled || !(all))
				{
					break;
				}
				// The selection is cleared so the next search from the caret starts after the
				// replacement.
				SelLength = 0;
			}
			return Result;
		}

		public void GotoParaStart()
		{
			// Moves back to just after the previous '\n', or to position 1.
			int at = FCurrentChar;
			while ((at > 1 && ((Text[at - 1 - 1]) != '\n'))) at--;
			CurrentChar = at;
		}

		public void GotoParaEnd()
		{
			int at, len;
			len = (Text == null ? 0 : Text.Length) + 1;
			at = FCurrentChar;
			// Moves forward to the next '\r', leaving the caret before it, or to Length+1.
			if (at > 0) while ((at < len) && ((Text[at - 1]) != '\r')) ++at;
			CurrentChar = at;
		}

		public void GotoNextWord()
		{

			// Skips one delimiter at the caret, then advances to the next delimiter. For example,
			// in "foo bar", a caret at 4 ends at 8. Each step goes through CurrentChar, so Shift
			// extends the selection.
			if ((FCurrentChar < (Text == null ? 0 : Text.Length)) && IsInSet(FDelimiters, Text[FCurrentChar - 1]))
				CurrentChar += 1;
			while ((FCurrentChar <= (Text == null ? 0 : Text.Length)) && !IsInSet(FDelimiters, Text[FCurrentChar - 1]))
				CurrentChar += 1;
		}

		public void GotoPrevWord()
		{
			// Steps back off a delimiter, then moves left until a delimiter or position 1. For
			// example, in "foo bar", a caret at 7 ends at 4.
			int i = CurrentChar;
			int len = (Text == null ? 0 : Text.Length);
			if (i > len) i = len;

			if (i > 1 && i <= len && IsInSet(Delimiters, Text[i - 1]))
				i--;
			if (i <= len) while ((i > 1 && (!IsInSet(FDelimiters, Text[i - 1])))) i--;
			CurrentChar = i;
		}

		public string GetCurrentWord()
		{
			// Uses the same bounds as SelectCurrentWord but returns the word and leaves the
			// selection unchanged.
			int i = CurrentChar;
			int k, len = (Text == null ? 0 : Text.Length);
			if (i > len) i = len;
			if (i > 1 && i <= len && IsInSet(FDelimiters, Text[i - 1]))
				i--;
			if (i <= len) while ((i > 1 && (!IsInSet(FDelimiters, Text[i - 1])))) i--;
			if (i != 1) i++;
			k = CurrentChar;
			while ((k <= len) && (!IsInSet(FDelimiters, Text[k - 1])))
				k++;
			return ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(Text, i, k - i);
		}

		public int GetLength()
		{
			return FText == null?0:FText.Length;
		}

		public int CountWords()
		{

			int i, len;
			bool inWord;
			StringBuilder t;
			// Counts runs of non-delimiter characters. For example, "  foo, bar " gives 2.
			int Result = 0;
			inWord = false;
			t = new StringBuilder(Text);
			len = t.Length;
			for (i = 0; i < len; i++)
			{
				if (IsInSet(FDelimiters, t[i]))
				{
					if (inWord) Result++;
					inWord = false;
				}
				else
					inWord = true;
			}
			if (inWord) Result++;
			return Result;
		}

		public void Replace(int start, int count, string s)
		{
			// Replaces the given range through SelText, so it is undoable, and then restores the
			// old SelStart and SelLength values exactly as they were, without shifting them by the
			// change in length.
			int oldStart = SelStart;
			int oldLength = SelLength;
			SelStart = start;
			SelLength = count;
			SelText = s;
			SelStart = oldStart;
			SelLength = oldLength;
		}

		public void Upper(int start, int count)
		{
			// Upper and Lower replace the range with a recased copy through Replace, so each is
			// one undoable edit.
			Replace(start, count, ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(FText, start, count).ToUpper());
		}

		public void Lower(int start, int count)
		{
			Replace(start, count, ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(FText, start, count).ToLower());
		}

		public string Cut(int start, int count)
		{
			string Result;
			SelStart = start;
			SelLength = count;
			Result = SelText;
			SelText = "";
			return Result;
		}

		public void Add([In]string S)
		{
			// Goes through the Text setter, so the caret returns to 1, the selection clears and no
			// undo record is made.
			Text = FText + S;
		}

		public void Insert(int at, [In]string S)
		{
			// The length is cleared first because clearing a nonzero SelLength moves SelStart to
			// the caret.
			SelLength = 0;
			SelStart = at;
			SelText = S;
		}

		public string Copy(int start, int count)
		{
			return ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(FText, start, count);
		}

		public void SelectAll()
		{
			// Sets the fields directly, bypassing SetSelection, then redraws everything.
			if (FCursor2EndOnSelectAll) GotoParaEnd();
			FSelStart = 1;
			FSelLength = (Text == null ? 0 : Text.Length);
			DrawText( - 1);
		}

		public virtual void Clear()
		{
			// Deleting through SelText after selecting everything makes the clear undoable, unlike
			// assigning Text.
			SelectAll();
			SelText = "";
		}

		public void ClearSelection()
		{
			SelText = "";
		}

		public void CopyToClipboard()
		{
			if (AllowCopyPaste()) Borland.Vcl.Clipbrd.Unit.Clipboard().AsText = SelText;
		}

		public virtual void CutToClipboard()
		{
			if (AllowCopyPaste())
			{
				Borland.Vcl.Clipbrd.Unit.Clipboard().AsText = SelText;
				SelText = "";
			}
		}

		public virtual void PasteFromClipboard()
		{
			if (AllowCopyPaste()) SelText = Borland.Vcl.Clipbrd.Unit.Clipboard().AsText;
		}

		public void Undo()
		{
			// Pops the last record, selects the newlength characters it inserted and puts back the
			// old text. FUndoing sends the inverse record to the redo stack. For example, typing
			// "x" at 3 is undone by selecting one character at 3 and replacing it with "".
			if (FCanUndo && (FUndoBuffer.Count != 0))
			{
				FUndoing = true;
				TLMDUndoRecord undo = (TLMDUndoRecord)(FUndoBuffer.Get());
				SelStart = undo.selstart;
				SelLength = undo.newlength;
				SelText = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(undo.oldText, 1, undo.sellength);
				FUndoing = false;
				if (FUndoBuffer.Count == 0) FCanUndo = false;
				// The caret is restored first, and then SelStart is written directly because the
				// CurrentChar setter resets it through SetSelection. SelLength restores the
				// original selection.
				CurrentChar = undo.current;
				FSelStart = undo.selstart;
				SelLength = undo.sellength;
			}
		}

		public void ClearUndo()
		{
			// Empties both stacks; FCanUndo and FCanRedo keep their values, and Undo also checks
			// the stack count.
			FRedoBuffer.Clear();
			FUndoBuffer.Clear();
		}

		public void Redo()
		{
			// Mirrors Undo on the redo stack. FRedoing stops the replacement from emptying the
			// redo stack while its inverse goes onto the undo stack.
			if (FCanRedo)
			{
				FRedoing = true;
				TLMDUndoRecord Redo = (TLMDUndoRecord)(FRedoBuffer.Get());
				SelStart = Redo.selstart;
				SelLength = Redo.newlength;
				SelText = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(Redo.oldText, 1, Redo.sellength);
				FRedoing = false;
				CurrentChar = Redo.current;
				FSelStart = Redo.selstart;
				SelLength = Redo.sellength;
				if (FRedoBuffer.Count == 0) FCanRedo = false;
			}
		}

		public string Text { get { return this.GetText(); } [param: In]set { this.pSetText(value); } }
		public bool stored_Text() { return true; }

		[Browsable(false)]
		public int CurrentChar { get { return FCurrentChar; } set { SetInteger(5, value); } }

		/// <summary>
		/// Reading returns a fresh 32-byte copy, so changing that array does not change the set.
		/// Assigning copies at most 32 bytes.
		/// </summary>
		[Browsable(false)]
		public byte[] Delimiters
		{
			get
			{
				byte[] Result = null;
				CopySet(ref Result, FDelimiters);
				return Result;
			}
			set { CopySet(ref FDelimiters, value); }
		}

		public TFont Font { get { return base.Font; } set { base.Font = value; } }
		public bool stored_Font() { return base.stored_Font(); }

		[Browsable(false)]
		public TLMD3DCaption Font3D { get { return FFont3D; } set { SetFont3D(value); } }

		[Browsable(false)]
		public int MaxLength { get { return FMaxLength; } set { SetInteger(0, value); } }

		[Browsable(false)]
		public int SelStart { get { return FSelStart; } set { SetInteger(1, value); } }

		[Browsable(false)]
		public int SelLength { get { return FSelLength; } set { SetInteger(2, value); } }

		[Browsable(false)]
		public int FirstLine { get { return FFirstLine; } }

		[Browsable(false)]
		public string SelText { get { return GetSelText(); } set { SetSelText(value); } }

		[Browsable(false)]
		public bool HideSelection { get { return FHideSelection; } set { SetBoolean(0, value); } }

		[Browsable(false)]
		public TAlignment Alignment { get { return FAlignment; } set { SetAlignment(value); } }

		[Browsable(false)]
		public bool ReadOnly { get { return FReadOnly; } set { SetBoolean(1, value); } }

		[Browsable(false)]
		public bool Modified { get { return FModified; } set { SetBoolean(2, value); } }

		[Browsable(false)]
		public bool AutoSelect { get { return FAutoSelect; } set { SetBoolean(4, value); } }

		[Browsable(false)]
		public bool OEMConvert { get { return FOEMConvert; } set { SetBoolean(5, value); } }

		[Browsable(false)]
		public TEditCharCase CharCase { get { return FCharCase; } set { SetCharCase(value); } }
		[Browsable(false)]
		public bool AskForLoop { get { return FAskForLoop; } set { FAskForLoop = value; } }

		[Browsable(true)][TLMDAboutVar()]
		public new string About { [return: TLMDAboutVar()]get { return base.About; } [param: TLMDAboutVar()]set { base.About = value; } }

		[Browsable(true)]
		public new TLMDBitmapEffectObject BackFX { get { return base.BackFX; } set { base.BackFX = value; } }

		[Browsable(true)]
		public new TLMDFaceController FaceController { get { return base.FaceController; } set { base.FaceController = value; } }

		[Browsable(true)]
		[DefaultValue(-16777203)]
		public TColor HighlightBack { get { return FHighBackColor; } set { FHighBackColor = value; } }

		[Browsable(true)]
		[DefaultValue(-16777202)]
		public TColor HighlightText { get { return FHighTextColor; } set { FHighTextColor = value; } }

		[Browsable(true)]
		public new TLMDBevel Bevel { get { return base.Bevel; } set { base.Bevel = value; } }

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool FocusOnMouseAbove { get { return FGetFocusOnMouseAbove; } set { SetBoolean(6, value); } }

		[Browsable(true)]
		public TLMDCaret Caret { get { return FCaret; } set { SetCaretVal(value); } }

		public TColor Color { get { return base.Color; } set { base.Color = value; } }
		public bool stored_Color() { return base.stored_Color(); }

		[Browsable(true)]
		[DefaultValue((short)(-4))]
		public new TCursor Cursor { get { return base.Cursor; } set { base.Cursor = value; } }

		public bool Ctl3D { get { return base.Ctl3D; } set { base.Ctl3D = value; } }
		public bool stored_Ctl3D() { return base.stored_Ctl3D(); }

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool CtlXP { get { return base.CtlXP; } set { base.CtlXP = value; } }

		[Browsable(true)]
		[DefaultValue((short)(-12))]
		public new TCursor DragCursor { get { return base.DragCursor; } set { base.DragCursor = value; } }

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new TDragMode DragMode { get { return base.DragMode; } set { base.DragMode = value; } }

		public bool Enabled { get { return base.Enabled; } set { base.Enabled = value; } }
		public bool stored_Enabled() { return base.stored_Enabled(); }

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new bool Flat { get { return base.Flat; } set { base.Flat = value; } }

		public string Hint { get { return base.Hint; } set { base.Hint = value; } }
		public bool stored_Hint() { return base.stored_Hint(); }

		public TLMDCustomImageList ImageList { get { return base.ImageList; } set { base.ImageList = value; } }
		public bool stored_ImageList() { return base.stored_ImageList(); }

		[Browsable(true)]
		[DefaultValue(0)]
		public new int ImageIndex { get { return base.ImageIndex; } set { base.ImageIndex = value; } }

		[Browsable(true)]
		[DefaultValue((short)3)]
		public new TImeMode ImeMode { get { return base.ImeMode; } set { base.ImeMode = value; } }

		[Browsable(true)]
		[TImeName()]
		public new string ImeName { [return: TImeName()]get { return base.ImeName; } [param: TImeName()]set { base.ImeName = value; } }

		[Browsable(true)]
		[DefaultValue(0)]
		public new int ListIndex { get { return base.ListIndex; } set { base.ListIndex = value; } }

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new bool ParentColor { get { return base.ParentColor; } set { base.ParentColor = value; } }

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentCtl3D { get { return base.ParentCtl3D; } set { base.ParentCtl3D = value; } }

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentShowHint { get { return base.ParentShowHint; } set { base.ParentShowHint = value; } }

		[Browsable(true)]
		public new TPopupMenu PopupMenu { get { return base.PopupMenu; } set { base.PopupMenu = value; } }

		public bool ShowHint { get { return base.ShowHint; } set { base.ShowHint = value; } }
		public bool stored_ShowHint() { return base.stored_ShowHint(); }

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new TTabOrder TabOrder { get { return base.TabOrder; } set { base.TabOrder = value; } }

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool TabStop { get { return base.TabStop; } set { base.TabStop = value; } }

		/// <summary>
		/// Any assigned value is converted to an int before being stored.
		/// </summary>
		[Browsable(true)]
		[Variant()]
		public new object Tag { [return: Variant()]get { return base.Tag; } [param: Variant()]set { base.Tag = System.Convert.ToInt32(value); } }

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new bool Transparent { get { return base.Transparent; } set { base.Transparent = value; } }

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool UseGlobalTimer { get { return FUseGlobalTimer; } set { FUseGlobalTimer = value; } }
		public new bool Visible { get { return base.Visible; } set { base.Visible = value; } }
		public bool stored_Visible() { return base.stored_Visible(); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnCursorPosChanged() { return FOnCursorPosChanged; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnCursorPosChanged(TNotifyEvent Value) { FOnCursorPosChanged = Value; }

		/// <summary>
		/// Single-handler events: add replaces any existing handler, and remove clears it only when
		/// the same delegate is passed.
		/// </summary>
		public event TNotifyEvent OnCursorPosChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnCursorPosChanged(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if ((object)get_OnCursorPosChanged() == (object)value) set_OnCursorPosChanged(null); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLMDTextChangeEvent get_OnTextChangedAt() { return FOnTextChange; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnTextChangedAt(TLMDTextChangeEvent Value) { FOnTextChange = Value; }

		public event TLMDTextChangeEvent OnTextChangedAt
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnTextChangedAt(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if ((object)get_OnTextChangedAt() == (object)value) set_OnTextChangedAt(null); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange() { return FOnChange; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value) { FOnChange = Value; }

		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnChange(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if ((object)get_OnChange() == (object)value) set_OnChange(null); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnModified() { return FOnModified; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnModified(TNotifyEvent Value) { FOnModified = Value; }

		public event TNotifyEvent OnModified
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnModified(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if ((object)get_OnModified() == (object)value) set_OnModified(null); }
		}

		public new TContextPopupEvent OnContextPopup
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnContextPopup; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnContextPopup = value; }
		}

		public new TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnClick; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnClick = value; }
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new bool stored_OnClick() { return base.stored_OnClick(); }

		public new TNotifyEvent OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnDblClick; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnDblClick = value; }
		}

		public new TDragDropEvent OnDragDrop
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnDragDrop; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnDragDrop = value; }
		}

		public new TDragOverEvent OnDragOver
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnDragOver; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnDragOver = value; }
		}

		public new TEndDragEvent OnEndDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnEndDrag; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnEndDrag = value; }
		}

		public new TNotifyEvent OnEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnEnter; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnEnter = value; }
		}

		public new TNotifyEvent OnExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnExit; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnExit = value; }
		}

		public new TKeyEvent OnKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnKeyDown; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnKeyDown = value; }
		}

		public new TKeyPressEvent OnKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnKeyPress; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnKeyPress = value; }
		}

		public new TKeyEvent OnKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnKeyUp; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnKeyUp = value; }
		}

		public new TMouseEvent OnMouseDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseDown; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseDown = value; }
		}

		public new TMouseMoveEvent OnMouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseMove; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseMove = value; }
		}

		public new TMouseEvent OnMouseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseUp; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseUp = value; }
		}

		public new TStartDragEvent OnStartDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnStartDrag; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnStartDrag = value; }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnAfterEnter() { return base.get_OnAfterEnter(); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterEnter(TNotifyEvent Value) { base.set_OnAfterEnter(Value); }

		/// <summary>
		/// These events pass handlers straight through to the base class's events.
		/// </summary>
		public new event TNotifyEvent OnAfterEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnAfterEnter += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnAfterEnter -= value; }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnAfterExit() { return base.get_OnAfterExit(); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterExit(TNotifyEvent Value) { base.set_OnAfterExit(Value); }

		public new event TNotifyEvent OnAfterExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnAfterExit += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnAfterExit -= value; }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseEnter() { return base.get_OnMouseEnter(); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter(TNotifyEvent Value) { base.set_OnMouseEnter(Value); }

		public new event TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnMouseEnter += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnMouseEnter -= value; }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseExit() { return base.get_OnMouseExit(); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseExit(TNotifyEvent Value) { base.set_OnMouseExit(Value); }

		public new event TNotifyEvent OnMouseExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnMouseExit += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnMouseExit -= value; }
		}

		public new TMouseWheelEvent OnMouseWheel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseWheel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseWheel = value; }
		}

		public TAnchors Anchors { get { return base.Anchors; } set { base.Anchors = value; } }
		public bool stored_Anchors() { return base.stored_Anchors(); }

		[Browsable(true)]
		public new TSizeConstraints Constraints { get { return base.Constraints; } [param: In]set { base.Constraints = value; } }

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new TDragKind DragKind { get { return base.DragKind; } set { base.DragKind = value; } }

		public TBiDiMode BiDiMode { get { return base.BiDiMode; } set { base.BiDiMode = value; } }
		public bool stored_BiDiMode() { return base.stored_BiDiMode(); }

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentBiDiMode { get { return base.ParentBiDiMode; } set { base.ParentBiDiMode = value; } }

		public new TEndDragEvent OnEndDock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnEndDock; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnEndDock = value; }
		}

		public new TStartDockEvent OnStartDock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnStartDock; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnStartDock = value; }
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Only the low 8 bits of the character are used, so a code above 255 tests the bit of its
		/// low byte (0x120 tests the same bit as 0x20). A null set contains nothing.
		/// </summary>
		private static bool IsInSet(byte[] aSet, char c)
		{
			int b = (byte)c;
			return aSet != null && (b >> 3) < aSet.Length && (aSet[b >> 3] & (1 << (b & 7))) != 0;
		}

		private static void CopySet(ref byte[] dest, byte[] source)
		{
			// A new 32-byte array is always allocated; a null source gives an empty set, and a
			// longer one is cut to 32 bytes.
			dest = new byte[32];
			if (source != null) Array.Copy(source, dest, System.Math.Min(source.Length, 32));
		}

		/// <summary>
		/// 1-based removal. An index outside the text or a count of zero or less changes nothing,
		/// and the count is clipped at the end. For example, "hello" with index 4 and count 10
		/// becomes "hel".
		/// </summary>
		private static void DeleteText(ref string s, int index, int count)
		{
			int len = s == null ? 0 : s.Length;
			if (index < 1 || index > len || count <= 0) return;
			if (count > len - index + 1) count = len - index + 1;
			s = s.Remove(index - 1, count);
		}

		private static void GetThemedInnerRect([In] TLMDBaseEdit Self)
		{
			// Theme state for the edit part (1): later tests override earlier ones, so disabled
			// beats read-only, read-only beats hover and hover beats focused. Theme handles are
			// created if missing.
			int state = 1;
			if (Self.Focused()) state = 5;
			if (Self.MouseAbove) state = 2;
			if (Self.ReadOnly) state = 6;
			if (!Self.Enabled) state = 4;
			if (Self.FXPTheme == 0) Self.CreateXPThemeHandles();
			Borland.Vcl.UxTheme.Unit.GetThemeBackgroundContentRect(Self.FXPTheme, Self.Canvas.Handle, 1, state, Self.FInnerRect, out Self.FInnerRect);
		}

		/// <summary>
		/// Searches the parent's tab order, wrapping, for the next or previous focusable control
		/// that passes the filters. If none is found, it climbs to the grandparent and continues
		/// from the parent. It returns null when no control qualifies.
		/// </summary>
		private static TWinControl FindNextTabControl([In] TLMDBaseEdit Self, bool GoForward, bool CheckTabStop, bool CheckParent)
		{
			TWinControl Result;
			int i;
			TList TabOrderList;
			TWinControl P = null;
			int d;

			TWinControl Current = Self.Parent;
			Result = Self;
			while (P == null && Current != null)
			{
				TabOrderList = new TList();
				try
				{
					Current.GetTabOrderList(TabOrderList);
					if (TabOrderList.Count > 0)
					{
						// When the start control is not in the list, a forward search begins after
						// the last index, so index 0 is checked first.
						d = TabOrderList.IndexOf(Result);
						if (d == -1)
							if (GoForward)
								d = TabOrderList.Count - 1;
							else
								d = 0;
						i = d;
						do
						{
							if (GoForward)
							{
								i++;
								if (i == TabOrderList.Count) i = 0;
							}
							else
							{
								if (i == 0) i = TabOrderList.Count;
								i--;
							}
							Result = TabOrderList.get_Items(i) as TWinControl;
							if (Result.CanFocus() && (!CheckTabStop || Result.TabStop) &&
								(!CheckParent || object.Equals(Result.Parent, Self)) && !object.Equals(Self, Result))
								P = Result;
						} while (P == null && i != d);
					}
				}
				finally
				{
					TabOrderList.Free();
				}
				Result = Current;
				if (P == null)
					Current = Current.Parent;

			}
			return P;
		}
		#endregion

	}
}
