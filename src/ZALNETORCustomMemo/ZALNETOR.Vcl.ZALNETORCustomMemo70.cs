/*
 * A multi-line text editor control that lays out and paints its own text rather than relying on a
 * native edit window. The text is one string with CR/LF breaks and 1-based character positions.
 * DrawText lays out the visible part row by row, starting at FFirstCharOut, and records where each
 * visible row starts in LineStarts. Caret placement, mouse hit-testing, key navigation and the
 * edit-control message handlers all read that table, so they rely on an earlier DrawText. Row
 * counts come from CountRows, which measures with the CharWidth table built by DoFontChanged;
 * optional scroll bars are child controls created and freed as the ScrollBars setting changes.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomMemo
{
	using System;
	
	using Borland.Delphi;
	
	using Borland.Delphi.System;
	
	using System.Runtime.InteropServices;
	
	using Borland.Vcl;
	
	using Borland.Vcl.TypInfo;
	
	using Borland.Vcl.WinUtils;
	
	using Borland.Vcl.Classes;
	
	using System.ComponentModel;
	
	using System.Runtime.CompilerServices;
	
	using Borland.Vcl.Messages;
	
	using Borland.Vcl.Forms;
	
	using Borland.Vcl.Controls;
	
	
	using Borland.Vcl.StdCtrls;
	
	using Borland.Vcl.Registry;
	
	using Borland.Vcl.ComCtrls;
	
	using Borland.Vcl.Windows;
	
	using Borland.Vcl.ExtCtrls;
	
	using Borland.Vcl.Graphics;
	
	using Borland.Vcl.Printers;
	
	using Borland.Vcl.Buttons;
	
	using Borland.Vcl.Types;
	
	using ZALNETOR.Vcl.ZALNETORUtils;
	
	using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
	
	using ZALNETOR.Vcl.ZALNETORBaseEdit;
	
	using ZALNETOR.Vcl.ZALNETORGraph;
	
	
	using ZALNETOR.Vcl.ZALNETORClass;
	
	
	using ZALNETOR.Vcl.LMDSBar;
	
	
	using static Borland.Vcl.Types.Unit;
	
	using static Borland.Vcl.Windows.Unit;
	
	using static Borland.Vcl.Messages.Unit;
	
	using static Borland.Vcl.Controls.Unit;
	
	using static Borland.Vcl.WinUtils.Unit;
	
	using static ZALNETOR.Vcl.ZALNETORUtils.Unit;
	
	using static ZALNETOR.Vcl.ZALNETORClass.Unit;
	
	/// <summary>
	/// Memo control whose view is described by a first visible character, a first row number and a
	/// horizontal pixel offset, all changed through scrolling helpers that end by calling DrawText.
	/// </summary>
	public class TLMDCustomMemo : TLMDBaseEdit
	{
		/// <summary>Class reference of TLMDCustomMemo (the class the memo editors are registered for).</summary>
		public class CustomMemoFactoryBase : Borland.Delphi.System.ComponentClass
		{
			/// <summary>
			/// Single shared instance, created by the static constructor.
			/// </summary>
			public static CustomMemoFactoryBase Instance;

			public CustomMemoFactoryBase()
			{
				FInstanceTypeHandle = typeof(TLMDCustomMemo).TypeHandle;
			}

			static CustomMemoFactoryBase()
			{
				Instance = new CustomMemoFactoryBase();
				// Forces TLMDCustomMemo's own static initialisation to run as soon as this factory
				// class is initialised.
				RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomMemo).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDCustomMemo(AOwner);
			}
		}

		/// <summary>
		/// Child scroll bars; each is null whenever the ScrollBars setting leaves it out, so every
		/// use checks for null first.
		/// </summary>
		internal TLMDScrollBar FHScroll;
		
		internal TLMDScrollBar FVScroll;
		
		internal TLMDScrollBarKind FScrollBars;
		
		internal float FVScrollFactor;
		
		internal int FOldHiddenLeft;
		
		internal int FOldFirstRow;
		
		internal int FOldCurrentRow;
		
		/// <summary>
		/// Pixel height of a text row without the separator line; -1 until DoFontChanged measures
		/// the font, and CountRows returns 0 while it is -1.
		/// </summary>
		internal int FRowHeight;
		
		/// <summary>
		/// 1-based row number of the top visible row; SetRows never stores a value below 1.
		/// </summary>
		internal int FFirstRowOut;
		
		/// <summary>
		/// Row count produced by CountRows; the public Rows property reports one more than this.
		/// </summary>
		internal int FRows;
		
		/// <summary>
		/// Rows lying outside the span being edited, stored by HandleReplaceText and added back by
		/// HandleInsertText.
		/// </summary>
		internal int FWorkRowCount;
		
		/// <summary>
		/// Caret's row number, set through RowCurrent in SetCaret so that OnCurrentRowChanged fires
		/// only on a real change.
		/// </summary>
		internal int FCurrentRow;
		
		internal int FCursorRowStart;
		
		internal int FCursorRowFirst;
		
		internal int FCursorFirst;
		
		internal int FHideLeftRight;
		
		/// <summary>
		/// Largest pixel overflow CountRows found for a row wider than the text area; SetRows makes
		/// it the horizontal bar's maximum.
		/// </summary>
		internal int FLongRow;
		
		/// <summary>
		/// Set by DrawText to the number of rows drawn plus one, and one more when the end of the
		/// text was reached. LineStarts[FRowsDrawnCount - 1] is therefore the start of the row just
		/// below the last drawn one.
		/// </summary>
		internal int FRowsDrawnCount;
		
		/// <summary>
		/// 1-based index in FText of the first character drawn; ScrollUp, ScrollDown and
		/// MakeCursorVisible move the view by changing it.
		/// </summary>
		internal int FFirstCharOut;
		
		internal bool FSoftLineBreak;
		
		/// <summary>
		/// True only around SetCaret calls made after a scroll, so SetCaret hides a caret that is
		/// out of view instead of scrolling the text back to it.
		/// </summary>
		internal bool FScrolled;
		
		internal bool FLined;
		
		/// <summary>
		/// True when the last DrawText laid out text up to its end.
		/// </summary>
		internal bool FTextEnd;
		
		internal bool FWantTabs;
		
		internal bool FWantReturns;
		
		internal bool FWordWrap;
		
		internal TRect FMarginRect;
		
		internal TPen FLineStyle;
		
		internal int FTabChars;
		
		/// <summary>
		/// Pixel width for each character code after a byte cast, so a character above 255 uses the
		/// entry for its low 8 bits; entry 9 holds one tab stop.
		/// </summary>
		internal int[] CharWidth;
		
		/// <summary>
		/// 1-based start positions of the drawn rows. Entry 0 is FFirstCharOut and entry k+1 is
		/// entry k plus the characters row k consumed, line break included. DrawText clears only
		/// the first 150 entries, and getRow searches no further than that.
		/// </summary>
		internal int[] LineStarts;
		
		internal TLMDMemoStrings FStrings;
		internal TLMDMarginObject FMargin;
		internal TLMDScrollBarObject FHScrollObj;
		internal TLMDScrollBarObject FVScrollObj;
		/// <summary>
		/// Called by DoDrawText once for each drawn row, with that row's slice of the margin.
		/// </summary>
		internal TLMDOnMarginRowPaint FOnMarginRowPaint;
		
		internal TNotifyEvent FOnRowChange;
		
		internal TNotifyEvent FOnRowCountChange;
		
		/// <summary>
		/// An empty memo with word wrap, returns and 8-character tabs and no scroll bars. The
		/// font is measured on the first paint; the row table holds the rows one screen can show.
		/// </summary>
		public TLMDCustomMemo(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			CharWidth = new int[256];
			LineStarts = new int[1024];
			// -1 marks the font as not yet measured; Paint calls DoFontChanged when it finds this
			// value.
			FRowHeight = -1;
			FWordWrap = true;
			FWantReturns = true;
			FWantTabs = false;
			FTabChars = 8;
			FScrollBars = TLMDScrollBarKind.skNone;
			FFirstRowOut = 1;
			FLineStyle = new TPen();
			FLineStyle.Color = TColor.clSilver;
			FStrings = new TLMDMemoStrings(this);
			FMargin = new TLMDMarginObject();
			// All three sub-objects report changes to GetChange, which tells them apart by the
			// sender.
			FMargin.set_OnChange(new TNotifyEvent(GetChange));
			FHScrollObj = new TLMDScrollBarObject();
			FHScrollObj.set_OnChange(new TNotifyEvent(GetChange));
			FVScrollObj = new TLMDScrollBarObject();
			FVScrollObj.set_OnChange(new TNotifyEvent(GetChange));
		}

		/// <summary>
		/// Length that accepts null, so a missing text counts as empty.
		/// </summary>
		private static int Length(string s)
		{
			return (s) != (null) ? s.Length : 0;
		}
		
		/// <summary>
		/// Sizes the vertical bar from the row count and the number of whole rows that fit.
		/// Example: FRows 30, text rect 300 px high, row height 15, giving 20 visible rows and Max
		/// = 30 - 20 + 2 = 12.
		/// </summary>
		internal void UpdateVScrollBar()
		{
			int VisibleRows = 0;
			if ((FVScroll) != (null)) {
				VisibleRows = (int)((FTextRect.Bottom - FTextRect.Top) / (double)(RowHeight("")));
				FVScroll.Max = FRows - VisibleRows + 2;
				// In auto mode, and only once a DrawText has run, the bar is hidden while the view
				// is at row 1 and every row is drawn.
				if ((FScrollBars == TLMDScrollBarKind.skAuto) && (FRowsDrawnCount != 0)) {
					FVScroll.Visible = ! ((FFirstRowOut == 1) && (FRows <= FRowsDrawnCount)
					);
					FVScroll.Position = FFirstRowOut;
				}
			}
		}
		
		/// <summary>
		/// Backing setter for RowCounter (0), RowFirst (1), RowLength (2), RowHide (3) and
		/// RowCurrent (4). Each case acts only when the value changes, then brings the matching
		/// scroll bar or event up to date.
		/// </summary>
		internal void SetRows(int index, int aValue)
		{
			switch (index)
			{
				case 0:
				{
					if (aValue != FRows) {
						FRows = aValue;
						if ((FOnRowCountChange) != (null))
							FOnRowCountChange(this);
						if ((FVScroll) != (null)) {
							FVScroll.BeginUpdate();
							UpdateVScrollBar();
							FVScroll.EndUpdate(true);
						}
					}
					
				}
				
				break;
				case 1:
				{
					if (aValue != FFirstRowOut) {
						// A value below 1 is stored as 1, so the top row never moves above the
						// first row.
						if (aValue < 1)
							aValue = 1;
						FFirstRowOut = aValue;
						if ((FVScroll) != (null))
							FVScroll.Position = FFirstRowOut;
					}
					
				}
				
				break;
				case 2:
				{
					if (aValue != FLongRow) {
						FLongRow = aValue;
						if ((FHScroll) != (null)) {
							FHScroll.BeginUpdate();
							FHScroll.Max = FLongRow;
							FHScroll.Position = FHideLeftRight;
							FHScroll.EndUpdate(true);
							// In auto mode the horizontal bar shows only while some row overflows,
							// that is while the stored overflow is non-zero.
							if (FScrollBars == TLMDScrollBarKind.skAuto) {
								if (aValue != 0)
									FHScroll.Visible = true;
								else FHScroll.Visible = false;
							}
						}
					}
					
				}
				
				break;
				case 3:
				{
					// FHiddenLeft is the number of pixels by which rows are shifted left when
					// drawn and when the caret is placed.
					if (aValue != FHiddenLeft) {
						FHiddenLeft = aValue;
						if ((FHScroll) != (null))
							FHScroll.Position = FHiddenLeft;
					}
					
				}
				
				break;
				case 4:
				{
					if (aValue != FCurrentRow) {
						FCurrentRow = aValue;
						if ((FOnRowChange) != (null))
							FOnRowChange(this);
					}
					
				}
				
				break;
			}
		}
		
		/// <summary>
		/// Creates or frees the child bars to match the new kind. An existing bar is reused or only
		/// made visible again, never created twice.
		/// </summary>
		internal void SetScrollBars(TLMDScrollBarKind aValue)
		{
			if (aValue != FScrollBars) {
				FScrollBars = aValue;
				switch (FScrollBars)
				{
					case TLMDScrollBarKind.skNone:
					{
						if ((FHScroll) != (null)) {
							FHScroll.Free();
							FHScroll = null;
						}
						if ((FVScroll) != (null)) {
							FVScroll.Free();
							FVScroll = null;
						}
					}
					
					break;
					case TLMDScrollBarKind.skVertical:
					{
						if ((FHScroll) != (null)) {
							FHScroll.Free();
							FHScroll = null;
						}
						if ((FVScroll) == (null))
							InitVScroll(this);
					}
					
					break;
					case TLMDScrollBarKind.skHorizontal:
					{
						if ((FVScroll) != (null)) {
							FVScroll.Free();
							FVScroll = null;
						}
						if ((FHScroll) == (null))
							InitHScroll(this);
					}
					
					break;
					case TLMDScrollBarKind.skBoth:
					{
						if ((FHScroll) == (null)) InitHScroll(this); else FHScroll.Visible = true;
						if ((FVScroll) == (null)) InitVScroll(this); else FVScroll.Visible = true;
					}
					
					break;
					case TLMDScrollBarKind.skAuto:
					{
						if ((FVScroll) == (null))
							InitVScroll(this);
						// Auto mode starts the vertical bar hidden when the view is at the top and
						// every row fits. The horizontal bar stays hidden while word wrap is on.
						FVScroll.Visible = ! ((FFirstRowOut == 1) && (FRows <= FRowsDrawnCount));
						if ((FHScroll) == (null))
							InitHScroll(this);
						FHScroll.Visible = ! FWordWrap;
					}
					
					break;
				}
				// Relayout and repaint are skipped while the control is being destroyed; Destroy
				// itself sets the kind to skNone.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0) {
					TRect R = Rect(0, 0, 0, 0);
					AlignControls(null, ref R);
					Paint();
				}
			}
		}
		
		/// <summary>
		/// Resets view, caret and selection to the top before taking the new text, so old positions
		/// cannot point past it.
		/// </summary>
		internal void SetStrings(TLMDMemoStrings aValue)
		{
			FFirstCharOut = 1;
			SelLength = 0;
			CurrentChar = 1;
			RowFirst = 1;
			RowLength = 0;
			RowHide = 0;
			FOldCurrentRow = 0;
			FOldFirstRow = 0;
			FOldHiddenLeft = 0;
			Text = aValue.Text;
			// CountRows takes FText by reference and can insert CR characters before bare LFs, so
			// this call can also rewrite the stored text.
			RowCounter = CountRows(ref FText);
		}
		
		/// <summary>
		/// Backing setter for WordWrap (0), WantTabs (1), WantReturns (2) and Lined (3).
		/// </summary>
		internal void SetBoolean(int index, bool aValue)
		{
			switch (index)
			{
				case 0:
				{
					if (aValue != FWordWrap) {
						FWordWrap = aValue;
						// Toggling wrap moves every row break, so the horizontal offset and
						// overflow are reset and rows recounted. The view is redrawn before the
						// caret is placed, because SetCaret reads LineStarts.
						RowHide = 0;
						RowLength = 0;
						RowCounter = CountRows(ref FText);
						DrawText(-1);
						if ((FScrollBars == TLMDScrollBarKind.skAuto) && ((FHScroll) != (null)))
							FHScroll.Visible = ! FWordWrap;
						if ((FHScroll) != (null))
							FHScroll.Enabled = (Alignment == TAlignment.taLeftJustify) && !FWordWrap;
						SetCaret();
					}
				}
				
				break;
				case 1:
				{
					FWantTabs = aValue;
				}
				
				break;
				case 2:
				{
					FWantReturns = aValue;
				}
				
				break;
				case 3:
				{
					if (aValue != FLined) {
						FLined = aValue;
						Paint();
					}
					
				}
				
				break;
			}
		}
		
		/// <summary>
		/// Adds one to FRows for the row that follows the last break CountRows counted.
		/// </summary>
		internal int GetRowCount()
		{
			return FRows + 1;
		}
		
		/// <summary>
		/// Copies the pen's settings into the owned pen rather than keeping the caller's object,
		/// then redraws.
		/// </summary>
		internal void SetLineStyle(TPen aValue)
		{
			FLineStyle.Assign(aValue);
			DrawText(-1);
		}
		
		/// <summary>
		/// Copies the settings into the stored object (0 horizontal, 1 vertical) and pushes them to
		/// the live bar only if that bar exists.
		/// </summary>
		internal void SetScrollObj(int index, TLMDScrollBarObject aValue)
		{
			switch (index)
			{
				case 0:
				{
					FHScrollObj.Assign(aValue);
					if ((FHScroll) != (null)) {
						FHScrollObj.AssignToScrollBar(FHScroll);
						FHScroll.Repaint();
					}
				}
				
				break;
				case 1:
				{
					FVScrollObj.Assign(aValue);
					if ((FVScroll) != (null)) {
						FVScrollObj.AssignToScrollBar(FVScroll);
						FVScroll.Repaint();
					}
				}
				
				break;
			}
		}
		
		internal void SetMargin(TLMDMarginObject aValue)
		{
			FMargin.Assign(aValue);
		}
		
		/// <summary>
		/// Accepts only 1 to 128. Posting CM_FONTCHANGED lets CMFontChanged remeasure later from
		/// the message queue instead of during this call.
		/// </summary>
		internal void SetTabChars(int aValue)
		{
			if ((aValue != FTabChars) && (aValue >= 1) && (aValue < 129)) {
				FTabChars = aValue;
				PostMessage(Handle, CM_FONTCHANGED, 0, 0);
			}
		}
		
		internal TLMDMemoStrings GetStrings()
		{
			return FStrings;
		}
		
		internal int GetRowNr()
		{
			return FCurrentRow;
		}
		
		/// <summary>
		/// 1-based column of the caret within its screen row. Example: the row starts at 41 and the
		/// caret is at 45, giving column 5.
		/// </summary>
		internal int GetColumn()
		{
			return FCurrentChar - LineStarts[getRow(FCurrentChar) + 1 - 1] + 1;
		}
		
		/// <summary>
		/// Characters from the start of the caret's screen row to the start of the next row, line
		/// break characters included.
		/// </summary>
		internal int GetColumns()
		{
			return LineStarts[getRow(FCurrentChar) + 2 - 1] - LineStarts[getRow(FCurrentChar) + 1 - 1];
		}
		
		/// <summary>
		/// Moves the view back one visual row per step with GetPrevLine, lowering RowFirst each
		/// time, until Rows steps are done or the text start is reached. Nothing happens when the
		/// view already starts at character 1.
		/// </summary>
		internal void ScrollUp(int Rows)
		{
			int p = 0;
			int TextEnd = 0;
			if (FFirstCharOut != 1) {
				p = 1;
				// With p = 1 these two lines leave TextEnd equal to FFirstCharOut.
				TextEnd = p + FFirstCharOut + 1;
				TextEnd -= 2;
				for (; (Rows > 0) && (TextEnd > p);) {
					GetPrevLine(ref TextEnd, p);
					RowFirst = FFirstRowOut - 1;
					Rows -= 1;
				}
				
				FFirstCharOut = TextEnd - p + 1;
				DrawText(-1);
			}
		}
		
		/// <summary>
		/// Moves the view forward by Rows visual rows.
		/// </summary>
		internal void ScrollDown(int Rows)
		{
			int TextEnd = 0;
			int p = 0;
			// Scrolls only when more than one row is drawn and either text continues past the
			// drawn rows or the screen is full.
			if ((FRowsDrawnCount > 1) && ((LineStarts[FRowsDrawnCount - 1 - 1] < Length(Text)) || (FRowsDrawnCount - 1 == (int)((FTextRect.Bottom - FTextRect.Top) / (double)(RowHeight("")))))) {
				// When the target row is already on screen, its start is read from LineStarts
				// without measuring. Example: ScrollDown(3) sets FFirstCharOut = LineStarts[3] and
				// raises RowFirst by 3.
				if (Rows < (FRowsDrawnCount - 1)) {
					FFirstCharOut = LineStarts[Rows + 1 - 1];
					RowFirst = FFirstRowOut + Rows;
				}
				else {
					// Otherwise layout resumes from the last drawn row start, and GetNextLine
					// walks the remaining rows.
					p = 1;
					TextEnd = p + Length(FText);
					p += LineStarts[FRowsDrawnCount - 1 - 1];
					RowFirst = FFirstRowOut + Rows - 1;
					Rows -= FRowsDrawnCount - 1;
					for (; (Rows > 0) && (p < TextEnd);) {
						GetNextLine(ref p, TextEnd);
						Rows -= 1;
					}
					
					FFirstCharOut = p + 1;
				}
				
				DrawText(-1);
			}
		}
		
		/// <summary>
		/// Vertical bar handler, attached in InitVScroll.
		/// </summary>
		internal void DoOnVScroll(object Sender, TScrollCode ScrollCode, ref int ScrollPos)
		{
			switch (ScrollCode)
			{
				case TScrollCode.scLineUp:
				{
					ScrollDown(1);
				}
				
				break;
				case TScrollCode.scLineDown:
				{
					ScrollUp(1);
				}
				
				break;
				case TScrollCode.scPageUp:
				{
					ScrollDown(FRowsDrawnCount - 2);
					DrawText(-1);
				}
				
				break;
				case TScrollCode.scPageDown:
				{
					ScrollUp(FRowsDrawnCount - 1);
				}
				
				break;
				case TScrollCode.scPosition:
				{
					// For a thumb drag, CalcRowNr both returns the row and moves FFirstCharOut to
					// that row's start, so the following redraw shows it.
					RowFirst = CalcRowNr(ScrollPos);
					DrawText(-1);
				}
				
				break;
			}
			// Set only around this SetCaret call, so a caret scrolled out of view is hidden rather
			// than pulling the view back to it.
			FScrolled = true;
			SetCaret();
			FScrolled = false;
		}
		
		internal void DoOnHScroll(object Sender, TScrollCode ScrollCode, ref int ScrollPos)
		{
			// Acts only for left-aligned text without wrap, and only when the bar's position
			// differs from the current offset. Every scroll code then takes that position as the
			// new offset.
			if (((Alignment) == (TAlignment.taLeftJustify)) && ((! FWordWrap) && (FHiddenLeft != (FHScroll).Position))) {
				switch (ScrollCode)
				{
					case TScrollCode.scLineUp:
					{
						FHiddenLeft = (FHScroll).Position;
					}
					
					break;
					case TScrollCode.scLineDown:
					{
						FHiddenLeft = (FHScroll).Position;
					}
					
					break;
					case TScrollCode.scPageUp:
					{
						FHiddenLeft = (FHScroll).Position;
					}
					
					break;
					case TScrollCode.scPageDown:
					{
						FHiddenLeft = (FHScroll).Position;
					}
					
					break;
					case TScrollCode.scPosition:
					{
						FHiddenLeft = (FHScroll).Position;
					}
					
					break;
				}
				DrawText(-1);
				FScrolled = true;
				SetCaret();
				FScrolled = false;
			}
		}
		
		/// <summary>
		/// Adds or clears DLGC_WANTTAB in the result from the base handler, so the Tab key reaches
		/// the control only when WantTabs is on.
		/// </summary>
		[MessageMethod(WM_GETDLGCODE)]
		public virtual void WMGetDlgCode(ref TWMNoParams Message)
		{
			base.WMGetDlgCode(ref Message);
			if (FWantTabs)
				Message.Result = Message.Result | DLGC_WANTTAB;
			else Message.Result = Message.Result & ~DLGC_WANTTAB;
		}
		
		/// <summary>
		/// Remeasures the font, rebuilds the caret at the new row height and repaints.
		/// </summary>
		[MessageMethod(CM_FONTCHANGED)]
		public virtual void CMFontChanged(ref TMessage Msg)
		{
			DoFontChanged();
			(Caret).DestroyCaret();
			(Caret).FontHeight = ((ushort)(RowHeight("")));
			(Caret).BuildCaret();
			Invalidate();
		}
		
		/// <summary>
		/// Rebuilds CharWidth and FRowHeight from the control's canvas. The font and its extra
		/// character spacing from Font3D are applied first, so the widths include that spacing.
		/// </summary>
		internal void DoFontChanged()
		{
			FRowHeight = -1;
			try
			{
				(this).Canvas.Font.Assign(Font);
				SetTextCharacterExtra((this).Canvas.Handle, Font3D.Tracing);
				{
					// Codes 0 to 31 get width 0; the tab entry is set again below.
					int i = 0;
					do
					{
						CharWidth[i] = 0;
						i++;
					}
					while (!(i == 32));
				}
				// Codes 32 to 255 are measured one at a time, and the tallest one sets the row
				// height.
				TSize Size = new TSize();
				{
					int ch = 32;
					string s = null;
					do
					{
						s = ((char)ch).ToString();
						GetTextExtentPoint32((this).Canvas.Handle, int_Ref(s), 1, out Size);
						CharWidth[ch] = Size.cx;
						if (Size.cy > FRowHeight)
							FRowHeight = Size.cy;
						ch++;
					}
					while (!(ch == 256));
					s = "\t";
					TRect R = Rect(0, 0, 0, 0);
					// The tab width is measured with DT_EXPANDTABS, so CharWidth[9] holds one full
					// tab stop.
					Borland.Vcl.Windows.Unit.DrawText((this).Canvas.Handle, int_Ref(s), 1, ref R, DT_CALCRECT | DT_EXPANDTABS);
					CharWidth[9] = R.Right;
				}
				
			}
			finally
			{
			}
			// Two pixels are added to the tallest measured character height.
			FRowHeight += 2;
		}
		
		/// <summary>
		/// Scrolls the view so the caret's row is on screen; does nothing at design time.
		/// </summary>
		internal void MakeCursorVisible()
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
				if (FCurrentChar < 0)
					FCurrentChar = 1;
				int crow = 0;
				int CharRowStart = 0;
				// Caret before the first visible character: its row becomes the top row. If the
				// first visible character still lies after the caret, the view scrolls back one
				// more row.
				if (FCurrentChar < LineStarts[0]) {
					crow = 0;
					FFirstCharOut = CalcCharRowStart(FCurrentChar, ref crow);
					RowFirst = crow;
					DrawText(-1);
					if (FFirstCharOut > FCurrentChar) {
						ScrollUp(1);
					}
				}
				// Caret past the start of the row below the last drawn one: the caret's row
				// becomes the top row.
				if ((FRowsDrawnCount >= 1) && (FCurrentChar > LineStarts[FRowsDrawnCount - 1])) {
					crow = 0;
					CharRowStart = CalcCharRowStart(FCurrentChar, ref crow);
					// The top row number is kept below FRows.
					if (crow >= FRows)
						crow -= 1;
					FFirstCharOut = CharRowStart;
					FCursorRowStart = CharRowStart;
					RowFirst = crow;
					int pos;
					// At the end of the text the view then scrolls back one screen less one row,
					// so the end shows near the bottom. Example: 300 px / 15 px = 20, giving
					// ScrollUp(19).
					if ((FCurrentChar) >= Length(FText)) {
						pos = ((int) ((FTextRect.Bottom - FTextRect.Top) / (double) RowHeight("")));
						ScrollUp(pos - 1);
					}
					SetCaret();
				}
			}
		}
		
		/// <summary>
		/// Walks visual rows from the text start until pos rows are counted or the text ends, and
		/// returns the count. It also sets FFirstCharOut to the start of the last row walked; when
		/// pos exceeds the text length it returns 0 and leaves the view alone.
		/// </summary>
		internal int CalcRowNr(int pos)
		{
			int result = 0;
			int crow = 0;
			int BufStart = 0;
			int p = 0;
			int TextEnd = 0;
			if ((pos) <= Length(FText)) {
				p = 0;
				BufStart = p;
				crow = 0;
				TextEnd = p + Length(FText);
				for (; (p < TextEnd) && (crow < pos);) {
					BufStart = p;
					GetNextLine(ref p, TextEnd);
					crow += 1;
				}
				
				FFirstCharOut = BufStart;
				result = crow;
			}
			return result;
		}
		
		/// <summary>
		/// 0-based row containing pos, counted from the start of the text rather than the view, by
		/// calling GetNextLine until position pos + 1 is passed. It returns 0 when pos exceeds the
		/// text length.
		/// </summary>
		internal int CalcRowFromChar(int pos)
		{
			int result = 0;
			int cn = 0;
			int rw = 0;
			int ce = 0;
			if ((pos) <= Length(FText)) {
				cn = 0;
				rw = 0;
				ce = cn + pos + 1;
				if (cn < ce) {
					do
					{
						GetNextLine(ref cn, ce);
						rw += 1;
					}
					while (!(cn >= ce));
				}
				result = rw - 1;
			}
			return result;
		}
		
		/// <summary>
		/// Repeats DrawText's layout character by character from the text start up to pos. It
		/// returns the 1-based start of the row holding pos and puts that row's 1-based number in
		/// crow. Empty text, or a text area of zero width, gives 1 with crow 0.
		/// </summary>
		internal int CalcCharRowStart(int pos, ref int crow)
		{
			int result = 1;
			int cw = 0;
			int wordbreak = 0;
			int x = 0;
			int i = 0;
			int cj = 1;
			int l = 0;
			bool WB = false;
			crow = 0;
			int ce = 0;
			if (Length(FText) != 0) {
				// Positions past the end are clamped to the last character.
				if ((pos) > Length(FText))
					pos = Length(FText);
				cw = 1;
				wordbreak = cw;
				int TextWidth = FTextRect.Right - FTextRect.Left;
				if (TextWidth > 0) {
					// Rows wrap whenever word wrap is on or the alignment is not left;
					// left-aligned text without wrap breaks only at CR.
					if (!(FWordWrap) && ((Alignment) == (TAlignment.taLeftJustify))) l = 0; else l = 1;
					WB = l != 0;
					int rw = 0;
					x = 0;
					ce = cw + pos;
					if (cw <= ce) {
						do
						{
							// On overflow the row break moves back to the last delimiter after the
							// current row start. Without one, the row breaks at the overflowing
							// character.
							if (x > TextWidth) {
								if (WB) {
									cw -= 1;
									i = cw;
									for (; (i > wordbreak) && !(Delimiters.IndexOf(FText[i - 1]) != -1); i--) {}
									if (i > wordbreak)
										cw = i;
									rw += 1;
									x = 0;
									wordbreak = cw;
								}
							}
							// A CR ends the row; this step plus the normal one below moves past
							// both CR and LF.
							if ((cw <= Length(FText)) && (FText[cw - 1] == '\r')) {
								cw += 1;
								rw += 1;
								x = 0;
								wordbreak = cw;
							}
							if (cw <= Length(FText)) {
								// A tab advances x to the next multiple of the tab width. Example:
								// tab 32 and x 10 gives 32; x 40 gives 64.
								if (FText[cw - 1] != '\t') x += CharWidth[(byte)FText[cw - 1]]; else x = x + CharWidth[9] - x % CharWidth[9];
							}
							cw += 1;
						}
						while (!(cw > ce));
					}
					crow = rw + 1;
					cj = wordbreak - 0 + 1;
					// A row start that lands on an LF is moved past it.
					if ((cj <= Length(FText)) && (FText[cj - 1] == '\n'))
						cj += 1;
				}
				result = cj;
			}
			return result;
		}
		
		/// <summary>
		/// Position reached after walking row visual rows from the text start. It returns 0 when
		/// the text has fewer rows, and 0 for row 0.
		/// </summary>
		internal int CalcRowStart(int row)
		{
			int result = 0;
			int cr = 0;
			int p = 0;
			int TextEnd = 0;
			p = 0;
			TextEnd = p + Length(FText);
			cr = 0;
			for (; (p < TextEnd) && (cr < row);) {
				GetNextLine(ref p, TextEnd);
				cr += 1;
			}
			
			if (cr == row)
				result = p;
			return result;
		}
		
		/// <summary>
		/// Advances LineStart from a row start to the start of the next visual row, using the same
		/// wrap and tab rules as DrawText. A text area of zero width leaves LineStart unchanged.
		/// </summary>
		internal void GetNextLine(ref int LineStart, int TextEnd)
		{
			int x = 0;
			int cw = 0;
			int i = 0;
			bool WB = false;
			int TextWidth = FTextRect.Right - FTextRect.Left;
			if (TextWidth > 0) {
				if (!(FWordWrap) && ((Alignment) == (TAlignment.taLeftJustify))) cw = 0; else cw = 1;
				WB = cw != 0;
				int i2 = 0;
				x = 0;
				// Position 0 is read as 1, so callers may start from 0.
				if (LineStart == 0)
					LineStart = 1;
				i = LineStart;
				// i2 never changes, so the loop ends only at TextEnd or at one of the breaks.
				while ((LineStart < TextEnd) && (i2 < 1)) {
					if (x >= TextWidth) {
						// On overflow the next row starts just after the last delimiter past the
						// row start. Without one, LineStart stays one before the overflowing
						// character.
						if (WB) {
							LineStart -= 1;
							cw = LineStart;
							for (; (cw > i) && !(Delimiters.IndexOf(FText[cw - 1]) != -1); cw--) {}
							if (cw <= i) {
								break;
							}
							LineStart = cw + 1;
							break;
						}
					}
					// A CR is taken as the first half of CRLF, so two characters are skipped.
					if (FText[LineStart - 1] == '\r') {
						LineStart += 2;
						break;
					}
					if (FText[LineStart - 1] != '\t') x += CharWidth[(byte)FText[LineStart - 1]]; else x = x + CharWidth[9] - x % CharWidth[9];
					LineStart += 1;
				}
				
			}
		}
		
		/// <summary>
		/// Moves LineStart back to the start of the visual row before it. It finds the start of the
		/// paragraph (just after the previous LF, or TextStart), then lays rows out forward with
		/// GetNextLine and keeps the last row start before the original position.
		/// </summary>
		internal void GetPrevLine(ref int LineStart, int TextStart)
		{
			int cl = 0;
			int l = 0;
			int TextEnd = 0;
			int TextWidth = FTextRect.Right - FTextRect.Left;
			if (TextWidth > 0) {
				l = LineStart;
				// When LineStart sits just after an LF, it steps back over the CRLF so the search
				// finds the previous paragraph rather than the current one.
				if (((LineStart - 1) > 0) && ((LineStart - 1) <= Length(FText)) && (FText[LineStart - 1 - 1] == '\n'))
					LineStart -= 2;
				while (LineStart > TextStart) {
					if ((LineStart > 0) && (LineStart <= Length(FText)) && (FText[LineStart - 1] == '\n'))
						break;
					LineStart -= 1;
				}
				// Adding 1 lands just after the LF that was found; at TextStart there is no LF to
				// skip.
				if (LineStart != TextStart) LineStart += 1;
				TextEnd = Length(FText);
				cl = LineStart;
				for (; LineStart < l; ) {
					if (((LineStart) > 0) && ((LineStart) <= Length(FText)) && (FText[LineStart - 1] == '\r'))
						break;
					cl = LineStart;
					GetNextLine(ref LineStart, TextEnd);
				}
				
				LineStart = cl;
			}
		}
		
		/// <summary>
		/// Fills the margin, or repaints the background under it when there is no fill style. It
		/// then draws a two-pixel white and gray divider on the edge facing the text. A zero width
		/// draws nothing.
		/// </summary>
		internal void PaintMargin(TCanvas toCanvas)
		{
			if (FMargin.Width != 0) {
				if ((FMargin.FillObject.Style) == (TLMDFillStyle.sfNone))
					RepaintBack(FMarginRect);
				else FMargin.FillObject.FillCanvas(toCanvas, FMarginRect, Color);
				if ((FMargin.Alignment) == (TLMDMarginAlignment.maLeft)) {
					toCanvas.Pen.Color = TColor.clWhite;
					toCanvas.MoveTo(FMarginRect.Right - 2, FMarginRect.Top);
					toCanvas.LineTo(FMarginRect.Right - 2, FMarginRect.Bottom);
					toCanvas.Pen.Color = TColor.clGray;
					toCanvas.MoveTo(FMarginRect.Right - 1, FMarginRect.Top);
					toCanvas.LineTo(FMarginRect.Right - 1, FMarginRect.Bottom);
				}
				else {
					toCanvas.Pen.Color = TColor.clWhite;
					toCanvas.MoveTo(FMarginRect.Left + 1, FMarginRect.Top);
					toCanvas.LineTo(FMarginRect.Left + 1, FMarginRect.Bottom);
					toCanvas.Pen.Color = TColor.clGray;
					toCanvas.MoveTo(FMarginRect.Left, FMarginRect.Top);
					toCanvas.LineTo(FMarginRect.Left, FMarginRect.Bottom);
				}
			}
		}
		
		/// <summary>
		/// Only records the WParam flag.
		/// </summary>
		[MessageMethod(EM_FMTLINES)]
		public virtual void EMFMTLINES(ref TMessage Message)
		{
			FSoftLineBreak = Message.WParam != 0;
		}
		
		/// <summary>
		/// Reports the 1-based top row number.
		/// </summary>
		[MessageMethod(EM_GETFIRSTVISIBLELINE)]
		public virtual void EMGETFIRSTVISIBLELINE(ref TMessage Message)
		{
			Message.Result = FirstRow;
		}
		
		[MessageMethod(EM_GETHANDLE)]
		public virtual void EMGETHANDLE(ref TMessage Message) {  }
		
		/// <summary>
		/// Copies the bytes of one row into the caller's buffer, whose first 16-bit word holds its
		/// capacity, as EM_GETLINE defines. The copy is cut to that capacity, no terminator is
		/// written, and the result is the smaller of the row's character count and the bytes
		/// copied. A null buffer gives 0.
		/// </summary>
		[MessageMethod(EM_GETLINE)]
		public virtual void EMGETLINE(ref TMessage Message)
		{
			if ((Message.LParam) == 0) {
				Message.Result = 0;
			}
			else {
				int ba = CalcRowStart(Message.WParam);
				int bb = CalcRowStart(Message.WParam + 1);
				// The copied span runs between the two row starts from CalcRowStart, one character
				// shorter.
				string s = ZALNETORCopy(FText, ba + 1, bb - ba - 1);
				byte[] b = Borland.Delphi.System.Unit.BytesOf(s);
				int n = (b) != (null) ? (b).Length : 0;
				int max = (ushort)Marshal.ReadInt16(new IntPtr(Message.LParam));
				if (n > max)
					n = max;
				Marshal.Copy(b, 0, new IntPtr(Message.LParam), n);
				Message.Result = Math.Min(Length(s), n);
			}
		}
		
		[MessageMethod(EM_GETLINECOUNT)]
		public virtual void EMGETLINECOUNT(ref TMessage Message)
		{
			Message.Result = Rows;
		}
		
		[MessageMethod(EM_GETMARGINS)]
		public virtual void EMGETMARGINS(ref TMessage Message)
		{
			Message.Result = 0;
		}
		
		[MessageMethod(EM_GETTHUMB)]
		public virtual void EMGETTHUMB(ref TMessage Message) {  }
		
		/// <summary>
		/// WParam -1 means the row of the selection start.
		/// </summary>
		[MessageMethod(EM_LINEFROMCHAR)]
		public virtual void EMLINEFROMCHAR(ref TMessage Message)
		{
			int val = Message.WParam;
			if (val == -1)
				Message.Result = CalcRowFromChar(SelStart);
			else Message.Result = CalcRowFromChar(Message.WParam);
		}
		
		/// <summary>
		/// WParam -1 returns the current row number; any other value returns CalcRowStart of that
		/// row.
		/// </summary>
		[MessageMethod(EM_LINEINDEX)]
		public virtual void EMLINEINDEX(ref TMessage Message)
		{
			int val = Message.WParam;
			if (val == -1)
				Message.Result = RowCurrent;
			else Message.Result = CalcRowStart(Message.WParam);
		}
		
		/// <summary>
		/// WParam -1 gives 0; any other value gives the length of the caret's row, whatever row
		/// WParam names.
		/// </summary>
		[MessageMethod(EM_LINELENGTH)]
		public virtual void EMLINELENGTH(ref TMessage Message)
		{
			int val = Message.WParam;
			if (val == -1)
				Message.Result = 0;
			else Message.Result = Columns;
		}
		
		/// <summary>
		/// Positive LParam moves the view forward with ScrollDown, anything else moves it back.
		/// WParam then moves the caret one character at a time; because i starts at 1, it moves at
		/// most |WParam| - 1 characters. Result is 1.
		/// </summary>
		[MessageMethod(EM_LINESCROLL)]
		public virtual void EMLINESCROLL(ref TMessage Message)
		{
			if (Message.LParam > 0) ScrollDown(Message.LParam); else ScrollUp(Math.Abs(Message.LParam));
			int i = 1;
			if (Message.WParam > 0) {
				for (; (Column < RowLength) && (i < Message.WParam);) {
					i += 1;
					CurrentChar += 1;
				}
				
			}
			else {
				for (; (Column > 1) && (i < Math.Abs(Message.WParam));) {
					i += 1;
					CurrentChar -= 1;
				}
				
			}
			Message.Result = 1;
		}
		
		/// <summary>
		/// Converts the character position in LParam to client pixels. The row is taken relative to
		/// FirstRow and x accounts for the horizontal offset. The result packs x in the low word
		/// and y in the high word, and a non-zero WParam also receives the point. Out-of-range
		/// positions leave the result unchanged.
		/// </summary>
		[MessageMethod(EM_POSFROMCHAR)]
		public virtual void EMPOSFROMCHAR(ref TMessage Message)
		{
			int x = 0;
			int y = 0;
			int row = 0;
			int CharRowStart = 0;
			byte[] tmp = null;
			y = FTextRect.Top;
			x = FTextRect.Left;
			if (Message.LParam <= Length(FText)) {
				var pos = Message.LParam;
				CharRowStart = CalcCharRowStart(pos, ref row);
				row -= FirstRow;
				y += RowHeight("") * row;
				x = x + RowWidth(ZALNETORCopy(FText, CharRowStart, pos - CharRowStart + 1)) - FHiddenLeft;
				Message.Result = MakeLong((ushort)x, (ushort)y);
				if (Message.WParam != 0) {
					tmp = StructureToBytes(((object)(Point(x, y))));
					Marshal.Copy(tmp, 0, new IntPtr(Message.WParam), (tmp) != (null) ? (tmp).Length : 0);
				}
			}
		}
		
		/// <summary>
		/// Line codes move one row; page codes always move five rows.
		/// </summary>
		[MessageMethod(EM_SCROLL)]
		public virtual void EMSCROLL(ref TMessage Message)
		{
			switch (Message.WParam)
			{
				case SB_LINEDOWN:
				{
					ScrollDown(1);
				}
				
				break;
				case SB_LINEUP:
				{
					ScrollUp(1);
				}
				
				break;
				case SB_PAGEDOWN:
				{
					ScrollDown(5);
				}
				
				break;
				case SB_PAGEUP:
				{
					ScrollUp(5);
				}
				
				break;
			}
		}
		
		[MessageMethod(EM_SCROLLCARET)]
		public virtual void EMSCROLLCARET(ref TMessage Message)
		{
			MakeCursorVisible();
		}
		
		[MessageMethod(EM_SETMARGINS)]
		public virtual void EMSETMARGINS(ref TMessage Message) {  }
		
		[MessageMethod(EM_SETTABSTOPS)]
		public virtual void EMSETTABSTOPS(ref TMessage Message) {  }
		
		/// <summary>
		/// With a back buffer and Lined on, draws the separator lines into the buffer, one per row
		/// height below the top. Each line is centred on its pen width: for width 3 and y 20, y
		/// drops by 1, the line goes at 18, and y returns to 20.
		/// </summary>
		protected internal override void CreateBack()
		{
			base.CreateBack();
			if (FOutBuffered) {
				try
				{
					if (Lined) {
						int y = 0;
						y = FTextRect.Top + RowHeight("");
						for (; y < FTextRect.Bottom; y += RowHeight("")) {
							y -= (int) (FLineStyle.Width / 2.0);
							FBack.Canvas.Pen.Assign(FLineStyle);
							FBack.Canvas.MoveTo(1, y - 1);
							FBack.Canvas.LineTo(FTextRect.Right - 1, y - 1);
							y += (int) (FLineStyle.Width / 2.0);
						}
					}
				}
				finally
				{
				}
			}
		}
		
		/// <summary>
		/// Routes a sub-object change by its sender. Scroll settings are pushed to a live bar; a
		/// margin change recomputes the rectangles, because the text area depends on the margin
		/// width.
		/// </summary>
		protected internal override void GetChange(object Sender)
		{
			base.GetChange(Sender);
			if ((Sender) == (FHScrollObj))
				if ((FHScroll) != (null))
					FHScrollObj.AssignToScrollBar(FHScroll);
			if ((Sender) == (FVScrollObj))
				if ((FVScroll) != (null))
					FVScrollObj.AssignToScrollBar(FVScroll);
			if ((Sender) == (FMargin)) {
				SetupRects();
				Invalidate();
			}
		}
		
		protected internal override void RepaintBack(TRect aRect)
		{
			base.RepaintBack(aRect);
		}
		
		/// <summary>
		/// Alignment decides whether rows wrap, so the horizontal offset and overflow are reset and
		/// rows recounted.
		/// </summary>
		protected internal override void DoAlignmentChange()
		{
			RowHide = 0;
			RowLength = 0;
			RowCounter = CountRows(ref FText);
		}
		
		protected internal void InitScrollBars()
		{
		}
		
		/// <summary>
		/// Pixel width of s from CharWidth, with tabs jumping to the next stop. Example with 8 px
		/// letters and 32 px tabs: "ab\tc" gives 8, 16, 32, 40.
		/// </summary>
		protected internal int RowWidth(string s)
		{
			int result = 0;
			int y = 0;
			int cw = 0;
			int ck = 0;
			y = 1;
			int k = Length(s);
			result = 0;
			for (; y <= k;) {
				cw = ((byte)(s[y - 1]));
				ck = CharWidth[cw];
				if (cw != 9) result += ck; else result = result + ck - result % ck;
				y += 1;
			}
			
			return result;
		}
		
		/// <summary>
		/// The argument is ignored; every row has the measured height, plus the separator width
		/// when Lined.
		/// </summary>
		protected internal override int RowHeight(string s)
		{
			int result = 0;
			result = FRowHeight;
			if (Lined)
				result += FLineStyle.Width;
			return result;
		}
		
		/// <summary>
		/// The view is scrolled to the caret before the base class handles the move.
		/// </summary>
		protected internal override void CursorPosChanged()
		{
			MakeCursorVisible();
			base.CursorPosChanged();
		}
		
		/// <summary>
		/// Linear search of LineStarts for the 0-based screen row containing ch, bounded by the
		/// drawn rows and by entry 149.
		/// </summary>
		protected internal int getRow(int ch)
		{
			int result = 0;
			int ce = 0;
			int pos = 0;
			do
			{
				ce += 1;
				if ((ch >= LineStarts[ce - 1]) && (ch < LineStarts[ce + 1 - 1])) {
					break;
				}
			}
			while (!((ce > FRowsDrawnCount + 1) || (ce == 149)));
			// The end-of-text adjustment uses FCurrentChar, whatever ch is passed. A caret just
			// past a final LF is put on the empty row after it.
			if ((Length(FText)) != (0)) {
				pos = FCurrentChar - 1;
				if ((pos == Length(Text)) && (FText[FCurrentChar - 1 - 1] == '\n')) ce += 1;
			}
			result = ce - 1;
			return result;
		}
		
		/// <summary>
		/// Places the bars inside the bevel: vertical on the right, horizontal along the bottom.
		/// Each is shortened by the other when the other is visible or at design time; the shift by
		/// 1 doubles the bevel width for both sides.
		/// </summary>
		protected internal override void AlignControls(TControl AControl, ref TRect Rect)
		{
			base.AlignControls(AControl, ref Rect);
			if ((FVScroll) != (null)) {
				FVScroll.Top = (this).GetBevel().BevelExtend;
				FVScroll.Left = ClientWidth - FVScroll.Width - (this).GetBevel().BevelExtend;
				if (((FHScroll) != (null)) && ((FHScroll.Visible) || ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)))
					FVScroll.Height = ClientHeight - ((this).GetBevel().BevelExtend << 1) - FHScroll.Height;
				else FVScroll.Height = ClientHeight - ((this).GetBevel().BevelExtend << 1);
			}
			if ((FHScroll) != (null)) {
				FHScroll.Left = Bevel.BevelExtend;
				FHScroll.Top = ClientHeight - FHScroll.Height - (this).GetBevel().BevelExtend;
				if (((FVScroll) != (null)) && ((FVScroll.Visible) || ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)))
					FHScroll.Width = ClientWidth - FVScroll.Width - ((this).GetBevel().BevelExtend << 1);
				else FHScroll.Width = ClientWidth - ((this).GetBevel().BevelExtend << 1);
			}
		}
		
		protected internal override TRect GetClientRect()
		{
			return base.GetClientRect();
		}
		
		/// <summary>
		/// Counts the visual rows of ctext for the current width, wrap and alignment. While
		/// loading, or before the font is measured, it returns 0.
		/// </summary>
		protected internal int CountRows(ref string ctext)
		{
			int result = 0;
			int x = 0;
			int y = 0;
			int i7 = 0;
			int crow = 0;
			int TextWidth = 0;
			int d = 0;
			int p = 0;
			bool WB = false;
			TextWidth = 0;
			int cw = 0;
			if (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) && !(FRowHeight == -1)) {
				x = 1;
				cw = Length(ctext);
				TextWidth = FTextRect.Right - FTextRect.Left;
				if (TextWidth > 0) {
					// d serves first as the wrap flag and later as a delimiter index.
					if (!(FWordWrap) && ((Alignment) == (TAlignment.taLeftJustify))) d = 0; else d = 1;
					WB = d != 0;
					crow = 0;
					if (x <= cw) do
					{
						y = 0;
						i7 = x;
						bool NL = false;
						do
						{
							if (ctext[x - 1] != '\t') y += CharWidth[(byte)ctext[x - 1]]; else y = y + CharWidth[9] - y % CharWidth[9];
							x += 1;
						}
						while ((x < cw) && (!(y >= TextWidth) || !WB) && !(ctext[x - 1] == '\n'));
						if (x > cw) {
							break;
						}
						if (ctext[x - 1] == '\n') {
							NL = true;
							x -= 1;
						}
						// A bare LF gets a CR inserted before it. ctext is passed by reference, so
						// passing FText rewrites the stored text; x and the length are recomputed
						// after the insertion.
						if (ctext[x - 1] != '\r') {
							if (NL) {
								d = 1;
								p = x - d + 2;
								ZALNETORInsert("\r", ref ctext, p);
								x = 1;
								cw = Length(ctext);
								x += p - 1;
							}
						}
						// On overflow the break moves back to just after the last delimiter in the
						// row and one row is counted.
						if (WB && (y >= TextWidth)) {
							x -= 1;
							d = x;
							for (; (d > i7) && !(Delimiters.IndexOf(ctext[d - 1]) != -1); d--) {}
							if (Delimiters.IndexOf(ctext[d - 1]) != -1) d++;
							if (d > i7)
								x = d;
							crow += 1;
							if ((ctext[x - 1]) == '\n')
								x += 1;
						}
						// A CR ends the paragraph. Overflow beyond the text width is stored as
						// RowLength when it exceeds the current maximum, and x skips both CR and
						// LF.
						if (ctext[x - 1] == '\r') {
							if (y - TextWidth > FLongRow)
								RowLength = y - TextWidth;
							x += 2;
							crow += 1;
						}
					}
					while (!(x > cw));
					result = crow;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Positive wheel deltas move the view back one row, others forward one row. Returning true
		/// reports the wheel message as handled.
		/// </summary>
		protected internal override bool DoMouseWheel(TShiftState Shift, int WheelDelta, TPoint MousePos)
		{
			base.DoMouseWheel(Shift, WheelDelta, MousePos);
			if (WheelDelta > 0)
				ScrollUp(1);
			else ScrollDown(1);
			FScrolled = true;
			SetCaret();
			FScrolled = false;
			return true;
		}
		
		/// <summary>
		/// Places the caret on its screen row from LineStarts, so it needs a DrawText first. Does
		/// nothing until the text rect has a right edge.
		/// </summary>
		protected internal override void SetCaret()
		{
			if (FTextRect.Right != 0) {
				(Caret).Enable();
				int x = 0;
				int cx = 0;
				int j9 = 0;
				string cs = ZALNETORCopy(Text, LineStarts[getRow(FCurrentChar) + 1 - 1], LineStarts[getRow(FCurrentChar) + 2 - 1] - LineStarts[getRow(FCurrentChar) + 1 - 1]);
				// While the caret is inside the drawn rows, its absolute row is the screen row
				// plus the top row number.
				if ((FRowsDrawnCount > 0) && (FCurrentChar >= LineStarts[0]) && (FCurrentChar < LineStarts[FRowsDrawnCount - 1])) {
					RowCurrent = getRow(FCurrentChar) + FFirstRowOut;
					FCursorFirst = LineStarts[0];
					FCursorRowFirst = FFirstRowOut;
				}
				x = 0;
				// The row's left edge follows the alignment, as in DoDrawText.
				switch (Alignment)
				{
					case TAlignment.taLeftJustify:
					{
						x = FTextRect.Left;
					}
					
					break;
					case TAlignment.taRightJustify:
					{
						x = FTextRect.Right - RowWidth(cs);
					}
					
					break;
					case TAlignment.taCenter:
					{
						x = FTextRect.Left + (int) ((FTextRect.Right - FTextRect.Left - RowWidth(cs)) / 2.0);
					}
					
					break;
				}
				j9 = getRow(FCurrentChar);
				cs = ZALNETORCopy(Text, LineStarts[j9 + 1 - 1], FCurrentChar - LineStarts[j9 + 1 - 1]);
				cx = RowWidth(cs) - FHiddenLeft + x;
				int y;
				// Horizontal auto-scroll applies only to left-aligned text without wrap.
				if (((Alignment) == (TAlignment.taLeftJustify)) && (! FWordWrap)) {
					if (cx > FTextRect.Right - 2) {
						// During a scroll an off-screen caret is hidden and the view is left where
						// the user put it.
						if (FScrolled) {
							(Caret).Disable();
							return;
						}
						// Otherwise the view shifts so the end of the caret's word, up to the next
						// delimiter, meets the right edge. Example: edge 200, word end 250, offset
						// 0 gives RowHide 50.
						y = FCurrentChar;
						for (; (y < Length(FText)) && !(Delimiters.IndexOf(FText[y - 1]) != -1); y++) {}
						cx = RowWidth(ZALNETORCopy(Text, LineStarts[getRow(FCurrentChar) + 1 - 1], y - LineStarts[getRow(FCurrentChar) + 1 - 1])) - FHiddenLeft + x;
						cx = cx - FTextRect.Right + FTextRect.Left;
						RowHide = FHiddenLeft + cx;
						DrawText(-1);
					}
					// A caret left of the text area reduces the offset by the amount it
					// overshoots.
					if ((cx < FTextRect.Left) && (FHiddenLeft != 0)) {
						if (FScrolled) {
							(Caret).Disable();
							return;
						}
						cx = Math.Abs(cx) + FTextRect.Left;
						RowHide = FHiddenLeft - cx;
						if (FHiddenLeft < 0)
							RowHide = 0;
						DrawText(-1);
					}
				}
				if (FScrolled)
					(Caret).Enable();
				cs = ZALNETORCopy(Text, LineStarts[getRow(FCurrentChar) + 1 - 1], FCurrentChar - LineStarts[getRow(FCurrentChar) + 1 - 1]);
				cx = RowWidth(cs) - FHiddenLeft + x;
				// The caret's y is its screen row times the row height, measured from the top of
				// the text area.
				y = getRow(FCurrentChar) * RowHeight("");
				(Caret).SetCaretPos(cx, y + FTextRect.Top);
			}
		}
		
		/// <summary>
		/// Row counting is skipped while loading; Loaded recounts through DoAlignmentChange.
		/// </summary>
		protected internal override void SetNewText()
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
				RowCounter = CountRows(ref FText);
			ChangedText(1);
		}
		
		protected internal override void GetNewText() {  }
		
		/// <summary>
		/// Lays out and paints the visible rows from FFirstCharOut and rebuilds LineStarts and
		/// FRowsDrawnCount. The from argument is not read.
		/// </summary>
		protected internal override void DrawText(int from)
		{
			TCanvas myCanvas = null;
			TRect aRect = new TRect();
			int y = 0;
			int count = 0;
			int cl = 0;
			int cw = 0;
			char c = '\x0';
			int wordbreak = 0;
			int j = 0;
			int k = 0;
			int m = 0;
			string s = null;
			uint HR = 0;

			// Draws into the back buffer when there is one and copies it to the screen at the end.
			if (FOutBuffered && !(FBack == null))
				myCanvas = FBack.Canvas;
			else myCanvas = (this).Canvas;
			myCanvas.Font.Assign(Font);
			y = 1;
			do
			{
				LineStarts[y - 1] = 0;
				y += 1;
			}
			while (!(y == 151));
			(Caret).Disable();
			PaintMargin(myCanvas);
			aRect = FTextRect;
			// An empty text rect means layout has not happened yet, so nothing is drawn.
			if (aRect.Left == 0 && aRect.Top == 0 && aRect.Right == 0 && aRect.Bottom == 0) {
				if (Focused())
					(Caret).Enable();
			}
			else {
				if (Length(FText) == 0) {
					if (Lined) {
						y = aRect.Top;
						for (; y + RowHeight("") < FTextRect.Bottom;) {
							RepaintBack(Rect(aRect.Left, y, aRect.Right, y + RowHeight("") - FLineStyle.Width));
							y += RowHeight("");
						}
					}
					else RepaintBack(FTextRect);
					// Empty text leaves one empty row, spanning what a CRLF would take.
					LineStarts[0] = 1;
					LineStarts[1] = 3;
					if (FOutBuffered && !(FBack == null))
						(this).Canvas.CopyRect(FPaintRect, FBack.Canvas, FPaintRect);
				}
				else {
					if (FFirstCharOut == 0)
						FFirstCharOut = 1;
					bool l2 = false;
					try
					{
						cl = FFirstCharOut;
						cw = cl + Length(FText) - FFirstCharOut + 1;
						y = aRect.Top;
						count = 1;
						LineStarts[0] = FFirstCharOut;
						// A non-zero horizontal offset clips drawing to the text area and shifts
						// every row's left edge left by that offset.
						if (FHiddenLeft != 0) {
							HR = CreateRectRgn(aRect.Left, aRect.Top, aRect.Right, aRect.Bottom);
							SelectObject(myCanvas.Handle, HR);
							aRect.Left -= FHiddenLeft;
						}
						// Only rows that fit whole above the bottom are drawn.
						while ((y < aRect.Bottom - RowHeight("")) && (cl < cw)) {
							wordbreak = cl;
							l2 = true;
							m = 0;
							do
							{
								c = FText[cl - 1];
								k = CharWidth[(byte)c];
								if (c != '\t') m += k; else m = m + k - m % k;
								cl += 1;
							}
							while (((byte)c != 10) && (cl < cw) && ((m < aRect.Right - aRect.Left) || (!(FWordWrap) && (Alignment == TAlignment.taLeftJustify))));
							if (cl <= Length(FText)) {
								// An LF that was not consumed stays for the next row.
								if (FText[cl - 1] == '\n')
									cl -= 1;
							}
							// On overflow the row ends just after the last delimiter, unless none
							// follows the row start; a row start on an LF is moved past it.
							if ((m >= aRect.Right - aRect.Left) && ((FWordWrap) || (Alignment != TAlignment.taLeftJustify))) {
								cl -= 1;
								j = cl;
								for (; (Delimiters.IndexOf(FText[j - 1]) == -1) && (j > wordbreak); j--) {}
								if (Delimiters.IndexOf(FText[j - 1]) != -1) j++;
								if (j > wordbreak)
									cl = j;
								c = FText[cl - 1];
								if (c == '\n')
									cl += 1;
							}
							s = "";
							j = wordbreak;
							if (j < cl) do
							{
								// Control characters other than tab are left out of the drawn
								// string but still count toward the row length in LineStarts.
								if (FText[j - 1] > 31) s += FText[j - 1].ToString(); else if (FText[j - 1] == '\t') s += "\t";
								j += 1;
							}
							while (!(j >= cl));
							LineStarts[count + 1 - 1] = cl - wordbreak + LineStarts[count - 1];
							if (l2) DoDrawText(ref myCanvas, ref aRect, s, ref count, ref y);
							y += RowHeight("");
							count += 1;
							// At the end of the text the next entry is moved on by 2 and one more
							// entry is added, so lookups one row past the end find values.
							if (cl >= cw) {
								LineStarts[count - 1] += 2;
								LineStarts[count + 1 - 1] = LineStarts[count - 1] + 2;
								count += 1;
							}
						}
						
						FRowsDrawnCount = count;
						FTextEnd = cl >= cw;
						if (FTextEnd) {
							if (Lined) {
								for (; y + RowHeight("") < aRect.Bottom;) {
									RepaintBack(Rect(aRect.Left, y, aRect.Right, y + RowHeight("") - FLineStyle.Width));
									y += RowHeight("");
								}
							}
							else RepaintBack(Rect(aRect.Left, y, aRect.Right, aRect.Bottom));
						}
						if (FOutBuffered && !(FBack == null))
							(this).Canvas.CopyRect(FPaintRect, FBack.Canvas, FPaintRect);
					}
					finally
					{
						// The clipping region is deleted even if drawing fails.
						if (FHiddenLeft != 0) DeleteObject(HR);
					}
					if (Focused()) (Caret).Enable();
					FOldCurrentRow = FCurrentRow;
					FOldFirstRow = FFirstRowOut;
					FOldHiddenLeft = FHiddenLeft;
				}
			}
		}
		
		/// <summary>
		/// Paints one laid-out row: its background, any selected part, the text and the margin
		/// callback.
		/// </summary>
		private void DoDrawText(ref TCanvas myCanvas, ref TRect aRect, string s, ref int count, ref int y)
		{
			int b = 0;
			int bottom = 0;
			int SelFirst = 0;
			int SelCount = 0;
			int SelLeft = 0;
			int SelRight = 0;
			int last = 0;
			int RowLeft = 0;
			switch (Alignment)
			{
				case TAlignment.taLeftJustify:
				{
					RowLeft = aRect.Left;
				}
				
				break;
				case TAlignment.taRightJustify:
				{
					RowLeft = aRect.Right - RowWidth(s);
				}
				
				break;
				case TAlignment.taCenter:
				{
					RowLeft = aRect.Left + (aRect.Right - aRect.Left - RowWidth(s)) / 2;
				}
				
				break;
			}
			bottom = y + RowHeight("");
			if (bottom == 0)
				bottom = RowHeight("");
			if (Lined)
				bottom -= FLineStyle.Width;
			if (bottom > aRect.Bottom)
				bottom = aRect.Bottom;
			RepaintBack(Rect(aRect.Left, y, aRect.Right, bottom));
			if ((SelLength != 0) && !FNoSelection) {
				// The row holds selected text when the selection starts inside it or starts
				// earlier and reaches into it.
				if (((SelStart >= LineStarts[count - 1]) && (SelStart < LineStarts[count + 1 - 1])) || ((SelStart + SelLength > LineStarts[count - 1]) && (SelStart < LineStarts[count - 1]))) {
					SelFirst = 0;
					SelCount = 0;
					SelLeft = -1;
					SelRight = -1;
					// An empty selected row gets a 3-pixel mark.
					if (Length(s) == 0) {
						SelLeft = RowLeft;
						SelRight = RowLeft + 3;
					}
					b = 1;
					last = Length(s);
					if (last >= b) {
						last += 1;
						// Finds the first selected character and the right edge of the last one by
						// comparing each character's text position with the selection.
						do
						{
							if ((LineStarts[count - 1] + b - 1 >= SelStart) && (SelFirst == 0)) {
								SelFirst = b;
								if (b != 1) SelLeft = RowWidth(ZALNETORCopy(s, 1, b - 1)) + RowLeft; else SelLeft = RowLeft;
								SelRight = SelLeft;
							}
							if (LineStarts[count - 1] + b - 1 <= SelStart + SelLength - 1) {
								SelRight = RowWidth(ZALNETORCopy(s, 1, b)) + RowLeft;
								SelCount = b - SelFirst + 1;
							}
							b += 1;
						}
						while (!(b == last));
					}
					myCanvas.Brush.Style = TBrushStyle.bsClear;
					myCanvas.Brush.Color = HighlightBack;
					myCanvas.Pen.Color = HighlightBack;
					myCanvas.Pen.Style = TPenStyle.psSolid;
					myCanvas.Pen.Width = 1;
					if (SelRight > aRect.Right)
						SelRight = aRect.Right;
					if (SelLeft != -1)
						myCanvas.Rectangle(SelLeft, y, SelRight, bottom);
				}
			}
			TLMDDrawTextStyles TextStyles = (TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0));
			myCanvas.Font.Color = Font.Color;
			ZALNETORDrawTextExt(myCanvas, s, Font3D, Rect(RowLeft, y, aRect.Right, bottom), DT_NOPREFIX | DT_EXPANDTABS | DT_SINGLELINE, TextStyles, IntPtr.Zero);
			// The selected part is drawn a second time over the highlight in the highlight text
			// color.
			if ((SelLength != 0) && !FNoSelection && (SelLeft != -1)) {
				myCanvas.Font.Color = HighlightText;
				ZALNETORDrawTextExt(myCanvas, ZALNETORCopy(s, SelFirst, SelCount), Font3D, Rect(SelLeft, y, SelRight, bottom), DT_NOPREFIX | DT_EXPANDTABS | DT_SINGLELINE, TextStyles, IntPtr.Zero);
			}
			if ((FOnMarginRowPaint) != (null))
				FOnMarginRowPaint(this, myCanvas, Rect(FMarginRect.Left + 2, y, FMarginRect.Right - 1, bottom), LineStarts[count - 1], Length(s));
		}
		
		/// <summary>
		/// Converts a client point to a text position, scrolling one row when the point is at or
		/// beyond the edges of the text area.
		/// </summary>
		protected internal override int CalcMousePos(TSmallPoint Pos)
		{
			int result = 0;
			int x = 0;
			int y = 0;
			int cw = 0;
			int i10 = 0;
			if (Pos.Y < FTextRect.Bottom - 3 && Pos.Y > FTextRect.Top) {
				// Row = (Y - top) / row height + 1, kept between 1 and the smaller of FRows + 1
				// and the drawn count.
				Pos.Y = (short)((Pos.Y - FTextRect.Top) / (double)(RowHeight("")) + 1);
				if (Pos.Y > FRows + 1)
					Pos.Y = (short)(FRows + 1);
				if (FRowsDrawnCount < Pos.Y) Pos.Y = (short)(FRowsDrawnCount);
				if (Pos.Y < 1) Pos.Y = 1;
				string s = ZALNETORCopy(Text, LineStarts[Pos.Y - 1], LineStarts[Pos.Y + 1 - 1] - LineStarts[Pos.Y - 1] - 1);
				x = 1;
				y = 0;
				switch (Alignment)
				{
					case TAlignment.taLeftJustify:
					{
						y = FTextRect.Left;
					}
					
					break;
					case TAlignment.taRightJustify:
					{
						y = FTextRect.Right - RowWidth(s) + x;
					}
					
					break;
					case TAlignment.taCenter:
					{
						y = FTextRect.Left + (int) ((FTextRect.Right - FTextRect.Left - RowWidth(s) + x) / 2.0);
					}
					
					break;
				}
				x = 0;
				cw = Length(s);

				// Counts characters whose midpoint lies left of the click. Example: 8 px letters,
				// click 21 px in: midpoints 4, 12 and 20 pass and 28 does not, so the caret goes
				// after the third character.
				for (; (x < cw) && (Pos.X + FHiddenLeft > y + RowWidth(ZALNETORCopy(s, 1, x)) + RowWidth(s[x + 1 - 1].ToString()) / 2); x++) {
					if (x > 0) {
						if (s[x - 1] == '\n') break;
						if (s[x - 1] == '\r') break;
					}
				}
				
				i10 = LineStarts[Pos.Y - 1] + x;
				if (i10 > Length(FText)) i10 = Length(FText) + 1;
				// A hit on the row just below the drawn ones scrolls forward one row.
				if ((FRowsDrawnCount > 0) && (i10 == LineStarts[FRowsDrawnCount - 1])) {
					if (i10 < Length(Text)) ScrollDown(1);
				}
			}
			else {
				// Points in the 3-pixel band at the bottom or below move to the next row and
				// scroll forward. Points above the text area scroll back and go to the first
				// visible character.
				if (Pos.Y >= FTextRect.Bottom - 3) {
					i10 = LineStarts[FRowsDrawnCount - 1] + 1;
					ScrollDown(1);
					SetCaret();
				}
				else {
					ScrollUp(1);
					i10 = LineStarts[0];
					SetCaret();
				}
			}
			result = i10;
			return result;
		}
		
		protected internal override int CalcMouseCol(int XPos)
		{
			int result = 0;
			return result;
		}
		
		protected internal override int CalcMouseRow(int YPos)
		{
			int result = 0;
			return result;
		}
		
		/// <summary>
		/// When the text shrinks below the first visible character, the view returns to the start
		/// before the base update and caret scroll.
		/// </summary>
		protected internal override void ChangedText(int At)
		{
			if ((FFirstCharOut) > Length(FText)) {
				FFirstCharOut = 1;
				FCursorRowStart = 1;
			}
			base.ChangedText(At);
			MakeCursorVisible();
		}
		
		/// <summary>
		/// Adjusts the view and caret for navigation and edit keys before the base class handles
		/// them. The view is first scrolled to the caret so LineStarts holds the caret's row.
		/// </summary>
		protected internal override void GetCommandKey(ref ushort KeyCode, TShiftState Shift)
		{
			MakeCursorVisible();
			SetCaret();
			int i = 0;
			int j = 0;
			int p = 0;
			switch (KeyCode)
			{
				case VK_UP:
				{
					// Up from the first row of the text does nothing. On the top screen row the
					// view scrolls back a row first; the column then stays, clamped to the target
					// row's length without its CRLF.
					if (getRow(FCurrentChar) == 0 && (FFirstCharOut == 1)) {
						return;
					}
					p = SelLength;
					j = FCurrentChar - LineStarts[getRow(FCurrentChar) + 1 - 1];
					if (j < 0)
						j = 0;
					if (getRow(FCurrentChar) == 0 && (FFirstCharOut != 1)) {
						ScrollUp(1);
						SetCaret();
					}
					i = LineStarts[getRow(FCurrentChar) - 1];
					if (j != 0)
						if (j > LineStarts[getRow(i) + 2 - 1] - 2 - LineStarts[getRow(i) + 1 - 1])
							j = LineStarts[getRow(i) + 2 - 1] - 2 - LineStarts[getRow(i) + 1 - 1];
					CurrentChar = i + j;
					if (p != SelLength) DrawText(FCurrentChar);
				}
				
				break;
				case VK_DOWN:
				{
					if ((FCurrentChar) < Length(Text)) {
						p = SelLength;
						j = FCurrentChar - LineStarts[getRow(FCurrentChar) + 1 - 1];
						i = LineStarts[getRow(FCurrentChar) + 2 - 1];
						// When the next row is the one below the drawn rows, the view scrolls
						// forward first.
						if (LineStarts[FRowsDrawnCount - 1] == i) {
							ScrollDown(1);
							SetCaret();
						}
						if (j > LineStarts[getRow(i) + 2 - 1] - 2 - LineStarts[getRow(i) + 1 - 1]) if (LineStarts[getRow(i) + 2 - 1] != 0) j = LineStarts[getRow(i) + 2 - 1] - 2 - LineStarts[getRow(i) + 1 - 1]; else j = 0;
						if (j >= 0) {
							CurrentChar = i + j;
							if (p != SelLength) DrawText(FCurrentChar);
						}
						if ((FCurrentChar) > Length(Text)) CurrentChar = Length(Text) + 1;
					}
				}
				
				break;
				case VK_TAB:
				{
					if (FWantTabs) SelText = "\t";
				}
				
				break;
				case VK_RETURN:
				{
					if (! TabOnEnter || ((ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0)) {
						// When the caret sits just before the row below the visible area, the view
						// moves forward one row before the line break is inserted.
						if (FCurrentChar + 2 == LineStarts[((FTextRect.Bottom - FTextRect.Top) / RowHeight("")) + 1 - 1]) {
							FFirstCharOut = LineStarts[1];
							FFirstRowOut += 1;
						}
						SelText = "\r\n";
						FCursorRowStart = LineStarts[getRow(FCurrentChar) + 1 - 1];
						SetCaret();
					}
				}
				
				break;
				case VK_PRIOR:
				{
					p = SelLength;
					i = getRow(FCurrentChar) + 1;
					j = FCurrentChar - LineStarts[getRow(FCurrentChar) + 1 - 1];
					// Page keys scroll by the drawn count minus 2, one less than the drawn rows,
					// and keep the caret's screen row and column.
					ScrollUp(FRowsDrawnCount - 2);
					if (LineStarts[i + 1 - 1] - LineStarts[i - 1] < j) j = LineStarts[i + 1 - 1] - LineStarts[i - 1] - 1;
					CurrentChar = LineStarts[i - 1] + j;
					if (p != SelLength) DrawText(FCurrentChar);
				}
				
				break;
				case VK_NEXT:
				{
					p = SelLength;
					i = getRow(FCurrentChar) + 1;
					j = FCurrentChar - LineStarts[getRow(FCurrentChar) + 1 - 1];
					ScrollDown(FRowsDrawnCount - 2);
					if (i > FRowsDrawnCount) i = FRowsDrawnCount;
					if (LineStarts[i + 1 - 1] - LineStarts[i - 1] < j) j = LineStarts[i + 1 - 1] - LineStarts[i - 1] - 1;
					if (LineStarts[i - 1] < Length(FText)) CurrentChar = LineStarts[i - 1] + j; else CurrentChar = Length(FText);
					if (p != SelLength) DrawText(FCurrentChar);
				}
				
				break;
				case VK_LEFT:
				{
					if (LineStarts[0] == FCurrentChar && LineStarts[0] > 1) ScrollUp(1);
				}
				
				break;
				case VK_BACK:
				{
					if (SelLength > 0) {
						p = SelLength;
						// With a selection starting above the view, the caret goes to the
						// selection start and the selection length is restored.
						if (FSelStart < LineStarts[0]) CurrentChar = FSelStart;
						SelLength = p;
					}
					else {
						if (LineStarts[0] == FCurrentChar && LineStarts[0] > 1) ScrollUp(1);
						if (LineStarts[getRow(FCurrentChar) + 1 - 1] == FCurrentChar) RowFirst += 1;
					}
				}
				
				break;
				case VK_RIGHT:
				{
					// Near the end of the drawn rows the view scrolls forward before the caret
					// moves right.
					if (FCurrentChar + 2 >= LineStarts[FRowsDrawnCount - 1]) {
						if ((FCurrentChar) < Length(Text)) {
							ScrollDown(1);
							SetCaret();
						}
					}
					FCursorRowStart = LineStarts[getRow(FCurrentChar) + 1 - 1];
				}
				
				break;
				case VK_END:
				{
					if ((ZALNETORApplication.EditMode & TLMDEditModes.emCtrl) != 0) {
						CurrentChar = Length(FText);
						CurrentChar += 1;
						DrawText(-1);
					}
				}
				
				break;
			}
			// The base handler moves the caret, then the caret's row start is recorded again.
			base.GetCommandKey(ref KeyCode, Shift);
			FCursorRowStart = LineStarts[getRow(FCurrentChar) + 1 - 1];
		}
		
		/// <summary>
		/// Recounts rows after an insert by measuring only the paragraph holding at, from the
		/// previous LF to the next CR, with aValue inserted. The result is added to FWorkRowCount,
		/// the count HandleReplaceText last left for the rest of the text.
		/// </summary>
		protected internal override void HandleInsertText(int at, ref string aValue)
		{
			int p = at;
			int TextEnd = at;
			string s = null;
			if ((Length(FText)) != (0)) {
				if (p > 0) {
					do
					{
						if ((p <= Length(FText)) && (FText[p - 1] == '\n'))
							break;
						p -= 1;
					}
					while (p > 0);
				}
				for (; (TextEnd < Length(FText)) && (FText[TextEnd - 1] != '\r');) TextEnd += 1;
			}
			s = string.Concat(ZALNETORCopy(FText, p, at - p), aValue, ZALNETORCopy(FText, at, TextEnd - at));
			RowCounter = FWorkRowCount + CountRows(ref s);
		}
		
		/// <summary>
		/// Counts the rows of the paragraph span that the replacement covers and stores FRows minus
		/// that in FWorkRowCount. aValue is reused as a local copy of that span.
		/// </summary>
		protected internal override void HandleReplaceText(int at, string aValue)
		{
			int p = 0;
			int TextEnd = 0;
			int i = 0;
			if (at != 1) p = at - 1; else p = at;
			if ((Length(FText)) != (0)) {
				if (p > 0) do
				{
					if ((p) <= Length(FText)) if (FText[p - 1] == '\n') {
							break;
						}
					p -= 1;
				}
				while (!(p <= 0));
				p += 1;
			}
			TextEnd = at + Length(aValue);
			for (; (TextEnd < Length(FText)) && (FText[TextEnd - 1] != '\r');) TextEnd += 1;
			aValue = ZALNETORCopy(FText, p, TextEnd - p);
			i = CountRows(ref aValue);
			FWorkRowCount = FRows - i;
		}
		
		/// <summary>
		/// Passes the theme flag on to the bars that exist.
		/// </summary>
		protected internal override void DoThemeChanged()
		{
			if ((FHScroll) != (null))
				FHScroll.CtlXP = CtlXP;
			if ((FVScroll) != (null))
				FVScroll.CtlXP = CtlXP;
			base.DoThemeChanged();
		}
		
		/// <summary>
		/// Rows counted as 0 while loading, so they are reset and recounted once loading ends.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			InitScrollBars();
			DoAlignmentChange();
		}
		
		/// <summary>
		/// Measures the font if needed, paints margin, background and separator lines, then redraws
		/// the text. The scroll bar and caret are updated last because both read what DrawText
		/// stored.
		/// </summary>
		protected internal override void Paint()
		{
			base.Paint();
			if (FRowHeight == -1) DoFontChanged();
			int y = 0;
			TCanvas myCanvas = null;
			if (FOutBuffered && !(FBack == null))
				myCanvas = FBack.Canvas;
			else myCanvas = (this).Canvas;
			PaintMargin(myCanvas);
			RepaintBack(FTextRect);
			try
			{
				if (Lined) {
					y = FTextRect.Top + RowHeight("");
					for (; y < FTextRect.Bottom; y += RowHeight("")) {
						y -= (int) (FLineStyle.Width / 2.0);
						myCanvas.Pen.Assign(FLineStyle);
						myCanvas.MoveTo(1, y - 1);
						myCanvas.LineTo(FTextRect.Right - 1, y - 1);
						y += (int) (FLineStyle.Width / 2.0);
					}
				}
			}
			finally
			{
			}
			DrawText(-1);
			UpdateVScrollBar();
			SetCaret();
		}
		
		/// <summary>
		/// The margin takes its width from the left or right of the paint area and reaches 2 pixels
		/// past it. The text area shrinks by the same width, so rows are recounted.
		/// </summary>
		protected internal override void ModifyTextRect()
		{
			UpdateVScrollBar();
			if ((FMargin.Alignment) == (TLMDMarginAlignment.maLeft)) {
				FMarginRect = Rect(FPaintRect.Left - 2, FPaintRect.Top - 2, FPaintRect.Left + FMargin.Width - 2, FPaintRect.Bottom + 2);
				FTextRect.Left += FMargin.Width;
			}
			else {
				FMarginRect = Rect(FPaintRect.Right - FMargin.Width + 2, FPaintRect.Top - 2, FPaintRect.Right + 2, FPaintRect.Bottom + 2);
				FTextRect.Right -= FMargin.Width;
			}
			RowLength = 0;
			RowCounter = CountRows(ref FText);
		}
		
		/// <summary>
		/// Shrinks the paint area by the size of each visible bar and refreshes the bar's look.
		/// </summary>
		protected internal override void ModifyPaintRect()
		{
			if ((FHScroll) != (null) && FHScroll.Visible) {
				FPaintRect.Bottom -= FHScroll.Height;
				FHScrollObj.AssignToScrollBar(FHScroll);
				FHScroll.Repaint();
			}
			if ((FVScroll) != (null) && FVScroll.Visible) {
				FPaintRect.Right -= FVScroll.Width;
				FVScrollObj.AssignToScrollBar(FVScroll);
				FVScroll.Repaint();
			}
		}
		
		/// <summary>
		/// RowCounter, RowFirst, RowLength, RowHide and RowCurrent all write through SetRows, so
		/// scroll bars and events follow every change.
		/// </summary>
		protected internal int RowCounter
		{
			get
			{
				return FRows;
			}
			set
			{
				SetRows(0, value);
			}
		}
		
		protected internal int RowFirst
		{
			get
			{
				return FFirstRowOut;
			}
			set
			{
				SetRows(1, value);
			}
		}
		
		protected internal int RowLength
		{
			get
			{
				return FLongRow;
			}
			set
			{
				SetRows(2, value);
			}
		}
		
		protected internal int RowHide
		{
			get
			{
				return FHiddenLeft;
			}
			set
			{
				SetRows(3, value);
			}
		}
		
		protected internal int RowCurrent
		{
			get
			{
				return FCurrentRow;
			}
			set
			{
				SetRows(4, value);
			}
		}
		
		/// <summary>
		/// Runs once, guarded by Disposed_. Change events are detached before their objects are
		/// freed, and setting ScrollBars to skNone frees the bars first.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_) {
				FMargin.set_OnChange(null);
				FMargin.Free();
				ScrollBars = TLMDScrollBarKind.skNone;
				FHScrollObj.set_OnChange(null);
				FHScrollObj.Free();
				FVScrollObj.set_OnChange(null);
				FVScrollObj.Free();
				if ((FHScroll) != (null)) FHScroll.Free();
				if ((FVScroll) != (null)) FVScroll.Free();
				FLineStyle.Free();
				FStrings.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Resets view, caret and selection to the top before the strings object loads the file.
		/// </summary>
		public void LoadFromFile(string  Filename)
		{
			FFirstCharOut = 1;
			SelLength = 0;
			FCurrentRow = 1;
			RowFirst = 1;
			CurrentChar = 1;
			FStrings.LoadFromFile(Filename);
		}
		
		public void SaveToFile(string  Filename)
		{
			FStrings.SaveToFile(Filename);
		}
		
		/// <summary>
		/// A CRLF goes before the new line unless the memo is empty.
		/// </summary>
		public void AddLine(string  s)
		{
			if ((Length(FText)) != 0)
				Add("\r\n" + s);
			else Add(s);
		}
		
		/// <summary>
		/// Finds the insertion point by counting LF characters. Index 0 puts S and a line break in
		/// front; any other index puts a line break before S; an empty memo gets S alone.
		/// </summary>
		public void InsertAtLine(int Index, string  S)
		{
			int i = 1;
			int j = 0;
			int k = 0;
			int l = Length(FText);

			j = 0;
			k = 1;
			while ((j < Index) && (i < l)) {
				i += 1;
				k += 1;
				if ((FText[i - 1]) == ('\n')) j += 1;
			}
			
			if (i == l) k += 1;
			SelStart = k;
			SelLength = 0;
			if ((Length(FText)) != 0)
				if (Index == 0) SelText = S + "\r\n"; else SelText = "\r\n" + S; 
			else SelText = S;
		}
		
		/// <summary>
		/// Selects line Index, found by counting LF characters, through its closing LF, and
		/// replaces it with nothing.
		/// </summary>
		public void DeleteLine(int Index)
		{
			int i = 1;
			int j = 0;
			int k = 0;
			int l = Length(FText);

			k = 0;
			j = 1;
			while ((k < Index) && (i < l)) {
				i += 1;
				j += 1;
				if ((FText[i - 1]) == ('\n')) k += 1;
			}
			if (1 <= j && j <= Length(FText) && FText[j - 1] == '\n') j += 1;
			SelStart = j;
			j = 0;
			while ((k < Index + 1) && (i < l)) {
				i += 1;
				j += 1;
				if ((FText[i - 1]) == ('\n')) k += 1;
			}
			
			SelLength = j;
			SelText = "";
		}
		
		public string GetLineParas(int Index, ref int Start, ref int Count)
		{
			int i = 0;
			int j = 0;
			int k = 0;
			string Result = null;
			if (Length(FText) == 0) {
				Start = 0;
				Count = 0;
			}
			else {
				i = 1;
				j = Length(FText);
				k = 0;
				Start = 1;
				for (; (k < Index) && (i < j);) {
					if ((FText[i - 1]) == ('\n'))
						k += 1;
					i += 1;
					Start += 1;
				}
				
				Count = 0;
				if (Start < j) {
					if (i <= j) do
					{
						if ((FText[i - 1]) == ('\n'))
							break;
						i += 1;
						Count += 1;
					}
					while (!(i > j));
					if (1 <= i && i <= Length(FText) && FText[i - 1] == '\n') Count -= 1;
				}
				else Start += 1;
			}
			return Result;
		}
		
		public string GetLine(int Index)
		{
			int Start = 0, Count = 0;
			GetLineParas(Index, ref Start, ref Count);
			return Copy(Start, Count);
		}
		
		public void MoveLine(int CurIndex, int NewIndex)
		{
			int Start = 0, Count = 0;
			GetLineParas(CurIndex, ref Start, ref Count);
			// Count + 2 takes the line together with its CRLF.
			string s = Cut(Start, Count + 2);
			GetLineParas(NewIndex, ref Start, ref Count);
			Insert(Start, s);
		}
		
		public void ExchangeLines(int FirstIndex, int SecondIndex)
		{
			int Start1 = 0, Count1 = 0;
			GetLineParas(FirstIndex, ref Start1, ref Count1);
			int Start2 = 0;
			int Count2 = 0;
			string s1 = Copy(Start1, Count1);
			GetLineParas(SecondIndex, ref Start2, ref Count2);
			string s2 = Copy(Start2, Count2);
			Replace(Start2, Count2, s1);
			// When the first line lies after the second, the replacement above has moved it, so
			// its position is read again.
			if (FirstIndex > SecondIndex) GetLineParas(FirstIndex, ref Start1, ref Count1);
			Replace(Start1, Count1, s2);
		}
		
		public void SetLine(int Index, string  S)
		{
			int Start = 0, Count = 0;
			GetLineParas(Index, ref Start, ref Count);
			Replace(Start, Count, S);
		}
		
		[Browsable(false)]
		public int Column
		{
			get
			{
				return GetColumn();
			}
		}
		
		[Browsable(false)]
		public int Row
		{
			get
			{
				return GetRowNr();
			}
		}
		
		[Browsable(false)]
		public int Rows
		{
			get
			{
				return GetRowCount();
			}
		}
		
		[Browsable(false)]
		public int Columns
		{
			get
			{
				return GetColumns();
			}
		}
		
		[Browsable(false)]
		public int FirstRow
		{
			get
			{
				return FFirstRowOut;
			}
		}
		
		[Browsable(false)]
		public TLMDMarginObject Margin
		{
			get
			{
				return FMargin;
			}
			set
			{
				SetMargin(value);
			}
		}
		
		[Browsable(false)]
		public TLMDScrollBarKind ScrollBars
		{
			get
			{
				return FScrollBars;
			}
			set
			{
				SetScrollBars(value);
			}
		}
		
		[Browsable(false)]
		public bool WordWrap
		{
			get
			{
				return FWordWrap;
			}
			set
			{
				SetBoolean(0, value);
			}
		}
		
		[Browsable(false)]
		public bool WantTabs
		{
			get
			{
				return FWantTabs;
			}
			set
			{
				SetBoolean(1, value);
			}
		}
		
		[Browsable(false)]
		public bool WantReturns
		{
			get
			{
				return FWantReturns;
			}
			set
			{
				SetBoolean(2, value);
			}
		}
		
		public TLMDMemoStrings Lines
		{
			get
			{
				return GetStrings();
			}
			set
			{
				SetStrings(value);
			}
		}
		
		/// <summary>
		/// Always false.
		/// </summary>
		public bool stored_Lines()
		{
			return false;
		}
		
		[Browsable(false)]
		public int TabChars
		{
			get
			{
				return FTabChars;
			}
			set
			{
				SetTabChars(value);
			}
		}
		
		[Browsable(false)]
		public bool Lined
		{
			get
			{
				return FLined;
			}
			set
			{
				SetBoolean(3, value);
			}
		}
		
		[Browsable(false)]
		public TPen LineStyle
		{
			get
			{
				return FLineStyle;
			}
			set
			{
				SetLineStyle(value);
			}
		}
		
		[Browsable(false)]
		public TLMDScrollBarObject HorizScrollBar
		{
			get
			{
				return FHScrollObj;
			}
			set
			{
				SetScrollObj(0, value);
			}
		}
		
		[Browsable(false)]
		public TLMDScrollBarObject VertScrollBar
		{
			get
			{
				return FVScrollObj;
			}
			set
			{
				SetScrollObj(1, value);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLMDOnMarginRowPaint get_OnMarginRowPaint()
		{
			return FOnMarginRowPaint;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMarginRowPaint(TLMDOnMarginRowPaint  Value)
		{
			FOnMarginRowPaint = Value;
		}
		
		/// <summary>
		/// Holds one handler: adding replaces it, and removing clears it only when the same handler
		/// is passed.
		/// </summary>
		[Browsable(false)]
		public event TLMDOnMarginRowPaint OnMarginRowPaint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnMarginRowPaint(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (((object)get_OnMarginRowPaint()) == ((object)value)) set_OnMarginRowPaint(null); }
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnCurrentRowChanged()
		{
			return FOnRowChange;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnCurrentRowChanged(TNotifyEvent  Value)
		{
			FOnRowChange = Value;
		}
		
		[Browsable(false)]
		public event TNotifyEvent OnCurrentRowChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnCurrentRowChanged(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (((object)get_OnCurrentRowChanged()) == ((object)value)) set_OnCurrentRowChanged(null); }
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnRowCountChanged()
		{
			return FOnRowCountChange;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRowCountChanged(TNotifyEvent  Value)
		{
			FOnRowCountChange = Value;
		}
		
		[Browsable(false)]
		public event TNotifyEvent OnRowCountChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnRowCountChanged(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (((object)get_OnRowCountChanged()) == ((object)value)) set_OnRowCountChanged(null); }
		}
		
		/// <summary>
		/// Creates the vertical bar as a child that cannot take focus, with range 0 to 0 until
		/// UpdateVScrollBar sizes it. Its scroll events go to DoOnVScroll.
		/// </summary>
		private static void InitVScroll(TLMDCustomMemo Self)
		{
			Self.FVScroll = new TLMDScrollBar(Self);
			Self.FVScroll.Parent = Self;
			Self.FVScroll.CanBeFocused = false;
			Self.FVScroll.Kind = ZALNETOR.Vcl.LMDSBar.TLMDScrollBarKind.skVertical;
			Self.FVScroll.Width = 16;
			Self.FVScroll.Min = 0;
			Self.FVScroll.Max = 0;
			Self.FVScroll.CtlXP = Self.CtlXP;
			Self.FVScroll.ThumbMode = TLMDThumbMode.tmAuto;
			Self.FVScroll.set_OnScroll(new TScrollEvent(Self.DoOnVScroll));
			Self.FVScroll.Bevel.StandardStyle = TLMDBorderStyle.lsNone;
			Self.FVScrollObj.AssignToScrollBar(Self.FVScroll);
		}
		
		/// <summary>
		/// Creates the horizontal bar as a child that cannot take focus, with its scroll events
		/// going to DoOnHScroll.
		/// </summary>
		private static void InitHScroll(TLMDCustomMemo Self)
		{
			Self.FHScroll = new TLMDScrollBar(Self);
			Self.FHScroll.Parent = Self;
			Self.FHScroll.CanBeFocused = false;
			Self.FHScroll.ThumbMode = TLMDThumbMode.tmAuto;
			Self.FHScroll.set_OnScroll(new TScrollEvent(Self.DoOnHScroll));
			Self.FHScroll.Min = 0;
			Self.FHScroll.Max = 0;
			Self.FHScroll.Height = 16;
			Self.FHScroll.CtlXP = Self.CtlXP;
			// The horizontal bar starts disabled unless the text is left-aligned without word wrap.
			// In auto mode it is also hidden.
			if ((Self.Alignment != TAlignment.taLeftJustify) || Self.FWordWrap) {
				Self.FHScroll.Enabled = false;
				if (Self.FScrollBars == TLMDScrollBarKind.skAuto)
					Self.FHScroll.Visible = false;
			}
			Self.FHScroll.Bevel.StandardStyle = TLMDBorderStyle.lsNone;
			Self.FHScrollObj.AssignToScrollBar(Self.FHScroll);
		}
	}
}
