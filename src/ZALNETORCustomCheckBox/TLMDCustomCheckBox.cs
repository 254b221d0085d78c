/*
 * Implements a check box control with three states (unchecked, checked, grayed) that paints its
 * box either through the Windows visual-styles theme API or from a horizontal strip of glyph
 * cells. The strip is built lazily. CreateGlyph either copies a bitmap from an assigned image list
 * or calls CreateStandardGlyph, which draws the cells with DrawFrameControl, and FInternal holds
 * the width of one cell. GetGlyphNumber turns state, enabled, down, flat, hover and focus into a
 * cell index. DrawItem uses that index to lay out caption and glyph, and stores the resulting
 * positions in FItemPositions, which DrawGlyph later reuses to repaint only the box. Clicks, the
 * space key and accelerator characters change the state through Toggle, and SetState repaints and
 * raises OnChange. Most remaining members republish inherited properties and events unchanged.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomCheckBox;
using Borland.Delphi.System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
using Borland.Vcl.Windows;
using Borland.Vcl.Controls;
using System.ComponentModel;
using Borland.Vcl.Menus;
using Borland.Vcl.Classes;
using Borland.Vcl.UxTheme;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.Consts;
using Borland.Vcl.Messages;
using Borland.Vcl.Variants;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
using ZALNETOR.Vcl.ZALNETORProcs;
using Borland.Vcl.SysUtils;
using Borland.Vcl.StdCtrls;

using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORButtonControl;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORUtils;
using Borland.Vcl.Forms;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORCustomImageList;

public class TLMDCustomCheckBox : TLMDButtonControl {
	
	/// <summary>
	/// Theme part id and state id passed to GetThemePartSize, and the part id also passed to
	/// DrawThemeBackground.
	/// </summary>
	private const int BP_CHECKBOX = 3;
	private const int CBS_CHECKEDNORMAL = 5;
	
	internal	bool FAllowGrayed;
	/// <summary>
	/// Current state. SetState is the only shown writer, and it is the path that repaints and
	/// raises OnChange; assigning the field directly skips both.
	/// </summary>
	internal	TCheckBoxState FState;
	/// <summary>
	/// Number of state kinds in the built-in strip. CreateStandardGlyph resets it to 3, and
	/// GetNumGlyphs uses it whenever no image list is assigned.
	/// </summary>
	internal	byte FIntNumGlyphs;
	/// <summary>
	/// State count used only for image-list bitmaps, set through GlyphNumber. It divides the bitmap
	/// width in CreateGlyph and clamps the state in GetGlyphNumber.
	/// </summary>
	internal	byte FNumGlyphs;
	/// <summary>
	/// Only index 1 is handled (AllowGrayed); any other index is ignored. No repaint follows, so a
	/// control that is already grayed stays grayed after AllowGrayed is cleared.
	/// </summary>
	internal void SetBool(int index, bool aValue) {
		if (index == 1) {
			if (aValue != this.FAllowGrayed) {
				this.FAllowGrayed = aValue;
			}
		}
	}
	
	internal void SetNumGlyphs(byte aValue) {
		if (this.FNumGlyphs != aValue) {
			// Zero is raised to 1 so that CreateGlyph never divides by zero and GetGlyphNumber
			// never clamps to −1. The check against the old value happens first, so assigning 0
			// when the count is already 1 still rebuilds.
			if (aValue == 0) {
				aValue = 1;
			}
			this.FNumGlyphs = aValue;
			// Rebuilds the glyph strip and cell width at once, because both depend on the count.
			this.GetIMLChange(null);
		}
	}
	
	internal void SetState(TCheckBoxState aValue) {
		if (aValue != this.FState) {
			this.FState = aValue;
			// With a null canvas DrawGlyph paints onto the control's own Canvas. It reuses the
			// glyph rectangle from the last DrawItem pass, so only the box is repainted.
			this.DrawGlyph(null);
			// OnChange is suppressed while the component is loading, so streaming in a stored
			// state does not fire the handler.
			if (((int)(Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) && (object)this.get_OnChange() != null) {
				this.get_OnChange()(this);
			}
		}
	}
	
	protected internal TCheckBoxState State {
		get {
			return this.FState;
		}
		set {
			this.SetState(value);
		}
	}
	
	[Browsable(false)]
	public bool Checked {
		get {
			return this.GetChecked();
		}
		set {
			this.SetChecked(value);
		}
	}
	
	/// <summary>
	/// Defaults: focusable, 13-pixel square glyph cells, three state kinds for both the image-list
	/// count and the built-in count.
	/// </summary>
	public TLMDCustomCheckBox(Component aOwner) : base(aOwner) {
		this.TabStop = true;
		this.FGlyphSize = 13;
		this.FNumGlyphs = 3;
		this.FIntNumGlyphs = 3;
	}
	
	[MessageMethod(Borland.Vcl.Controls.Unit.CM_DIALOGCHAR)]
	public virtual void CMDialogChar(ref TWMKey Message) {
		// Handles the accelerator character of the caption. Focus is requested first, and the
		// toggle happens only if focus was actually taken. Result 1 marks the message as handled
		// even if focus failed.
		if (Borland.Vcl.Forms.Unit.IsAccel(Message.CharCode, this.Caption) && this.CanFocus()) {
			this.SetFocus();
			if (this.Focused()) {
				this.Toggle();
			}
			Message.Result = 1;
		}
		else {
			// Characters that are not this control's accelerator go on to the inherited handler.
			base.CMDialogChar(ref Message);
		}
	}
	
	[MessageMethod(Borland.Vcl.Messages.Unit.WM_KEYDOWN)]
	public virtual void WMKeyDown(ref TWMKey Message) {
		// The inherited handler runs first, so the key's normal processing happens before the
		// state changes.
		base.WMKeyDown(ref Message);
		// Space toggles only when the control may be modified and holds focus.
		if ((Message.CharCode == Borland.Vcl.Windows.Unit.VK_SPACE) && this.CanModify() && this.Focused()) {
			this.Toggle();
		}
	}
	
	public override void Destroy() {
		// Disposed_ makes a second Destroy call a no-op.
		if (!this.Disposed_) {
			base.Destroy();
			this.Disposed_ = true;
		}
	}
	
	internal byte GetNumGlyphs() {
		// A non-empty image list supplies its own state count; otherwise the built-in strip's
		// count applies.
		if (!this.IMLEmpty()) {
			return this.FNumGlyphs;
		}
		else {
			return this.FIntNumGlyphs;
		}
	}
	
	protected internal override void DoFlatChanged() {
		if (this.Flat) {
			// Keeps the cell width in step with CreateGlyph, which halves the width for Flat
			// because a flat strip carries twice as many cells in the same bitmap. Integer
			// division applies, so 13 becomes 6. Only image-list glyphs trigger a repaint.
			this.FInternal /= 2;
		}
		else {
			this.FInternal <<= 1;
		}
		if (!this.IMLEmpty()) {
			this.Invalidate();
		}
	}
	
	protected internal override void CreateStandardGlyph() {
		int count;
		TBitmap aGlyph;
		uint flag;
		int i;
		TRect cell;
		// Themed drawing needs no bitmap; only the cell size is measured from the theme.
		if (this.UseXP()) {
			TSize GlyphSize;
			// Measures the checkbox part in its checked-normal state. If the call fails, the
			// configured square size is used instead.
			if (Borland.Vcl.UxTheme.Unit.GetThemePartSize(this.FXPTheme, this.Canvas.Handle, BP_CHECKBOX, CBS_CHECKEDNORMAL, System.IntPtr.Zero, THEMESIZE.TS_TRUE, out GlyphSize) == Borland.Vcl.Windows.Unit.S_OK) {
				this.FInternal = GlyphSize.cx;
				this.FGlyphHeight = GlyphSize.cy;
			}
			else {
				this.FInternal = this.FGlyphSize;
				this.FGlyphHeight = this.FInternal;
			}
		}
		else {
			count = 1;
			// The built-in strip always holds 3 state kinds × 2 enabled/disabled columns = 6 cells
			// per block; a Flat control gets a second block of 6.
			this.FIntNumGlyphs = 3;
			aGlyph = this.FGlyph;
			if (this.Flat) {
				count++;
			}
			// Widens the existing FGlyph, which CreateGlyph has just created. Starting from an
			// empty bitmap with size 13 and Flat set, the width becomes 13 × 2 × 6 = 156.
			aGlyph.Width = aGlyph.Width + this.FGlyphSize * count * 6;
			aGlyph.Height = (int)this.FGlyphSize;
			// Fills with the transparent color so that the background around each frame can later
			// be keyed out when GlyphTransparent is set.
			aGlyph.Canvas.Brush.Color = this.FTransparentColor;
			aGlyph.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, aGlyph.Width, aGlyph.Height));
			aGlyph.Canvas.Brush.Style = TBrushStyle.bsClear;
			flag = 0u;
			if (this.GlyphFlat) {
				flag |= Borland.Vcl.Windows.Unit.DFCS_FLAT;
			}
			// i starts at -1 because ZALNETORInc is used here as a pre-increment, so the first cell
			// starts at x = 0.
			i = -1;
			// The first (Flat) block is drawn with the same flags as the second, so cells 6–11
			// repeat cells 0–5. This lets the +6 offsets in GetGlyphNumber land on a valid cell.
			if (this.Flat) {
				cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
				Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTONCHECK);
				cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
				Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTONCHECK | Borland.Vcl.Windows.Unit.DFCS_INACTIVE);
				cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
				Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTONCHECK | Borland.Vcl.Windows.Unit.DFCS_CHECKED);
				cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
				Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTONCHECK | Borland.Vcl.Windows.Unit.DFCS_CHECKED | Borland.Vcl.Windows.Unit.DFCS_INACTIVE);
				cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
				Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTON3STATE | Borland.Vcl.Windows.Unit.DFCS_CHECKED);
				cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
				Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTON3STATE | Borland.Vcl.Windows.Unit.DFCS_CHECKED | Borland.Vcl.Windows.Unit.DFCS_INACTIVE);
			}
			// Cell order is state × 2 + disabled: unchecked 0/1, checked 2/3, three-state checked
			// (grayed) 4/5. This matches the index arithmetic in GetGlyphNumber.
			cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
			Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTONCHECK);
			cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
			Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTONCHECK | Borland.Vcl.Windows.Unit.DFCS_INACTIVE);
			cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
			Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTONCHECK | Borland.Vcl.Windows.Unit.DFCS_CHECKED);
			cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
			Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTONCHECK | Borland.Vcl.Windows.Unit.DFCS_CHECKED | Borland.Vcl.Windows.Unit.DFCS_INACTIVE);
			cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
			Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTON3STATE | Borland.Vcl.Windows.Unit.DFCS_CHECKED);
			cell = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref i) * this.FGlyphSize, 0, this.FGlyphSize, this.FGlyphSize);
			Borland.Vcl.Windows.Unit.DrawFrameControl(aGlyph.Canvas.Handle, ref cell, Borland.Vcl.Windows.Unit.DFC_BUTTON, flag | Borland.Vcl.Windows.Unit.DFCS_BUTTON3STATE | Borland.Vcl.Windows.Unit.DFCS_CHECKED | Borland.Vcl.Windows.Unit.DFCS_INACTIVE);
			// Cell width recovered from the total width; with the 156-pixel example and count 2 it
			// is 156 / 12 = 13.
			this.FInternal = this.FGlyph.Width / (count * 6);
		}
	}
	
	/// <summary>
	/// Hook for painting in csPaintCopy mode, where GetGlyphNumber asks this method rather than
	/// FState. The base version simply returns FState.
	/// </summary>
	protected internal virtual TCheckBoxState GetFieldState() {
		return this.FState;
	}
	
	protected internal override bool GetChecked() {
		// Only cbChecked counts as checked, so a grayed control reads false.
		return this.State == TCheckBoxState.cbChecked;
	}
	
	protected internal override void SetChecked(bool aValue) {
		// A grayed control set to false compares equal to GetChecked's false, so it stays grayed
		// and Changed is not called.
		if (aValue != this.GetChecked()) {
			if (aValue) {
				this.State = TCheckBoxState.cbChecked;
			}
			else {
				this.State = TCheckBoxState.cbUnchecked;
			}
			base.Changed();
		}
	}
	
	protected internal override void Click() {
		// A control that cannot be modified still runs Changed and the inherited Click, so OnClick
		// fires without a state change.
		if (this.CanModify()) {
			this.Toggle();
		}
		base.Changed();
		base.Click();
	}
	
	protected internal override void DoEnter() {
		base.DoEnter();
		// Repaints immediately so the focus indication appears on entry.
		this.Paint();
	}
	
	protected internal virtual void Toggle() {
		TCheckBoxState NextState = this.State;
		// Cycle: unchecked → grayed (only with AllowGrayed) → checked → unchecked. Without
		// AllowGrayed it alternates between unchecked and checked, and a grayed control always
		// moves to checked.
		switch (NextState) {
			case TCheckBoxState.cbUnchecked: {
				if (this.AllowGrayed) {
					NextState = TCheckBoxState.cbGrayed;
				}
				else {
					NextState = TCheckBoxState.cbChecked;
				}
				break;
			}
			case TCheckBoxState.cbChecked: {
				NextState = TCheckBoxState.cbUnchecked;
				break;
			}
			case TCheckBoxState.cbGrayed: {
				NextState = TCheckBoxState.cbChecked;
				break;
			}
		}
		if (NextState != this.State) {
			this.State = NextState;
		}
	}
	
	protected internal override void CreateGlyph() {
		// Any previous strip is released first, so every call rebuilds from scratch.
		this.RemoveGlyph();
		if (this.UseXP()) {
			// In themed mode only the sizes are computed; no bitmap is created here.
			this.CreateStandardGlyph();
		}
		else {
			this.FGlyph = new TBitmap();
			if (!this.IMLEmpty()) {
				this.ImageList.GetBitmapItem(this.ListIndex, this.ImageIndex, this.FGlyph);
				// The image-list bitmap is read as state count × 2 columns, divided again by the
				// number of blocks. For example, width 156 with 3 states gives 26; Flat alone
				// gives 13; Flat together with a down block gives 156/6/3 = 8.
				this.FInternal = this.FGlyph.Width / (this.GetNumGlyphs() * 2);
				if (this.HasDown() && this.Flat) {
					this.FInternal /= 3;
				}
				else if (this.Flat || this.HasDown()) {
					this.FInternal /= 2;
				}
			}
			else {
				this.CreateStandardGlyph();
			}
		}
	}
	
	protected internal int GetGlyphNumber() {
		int count;
		// During csPaintCopy the state comes from GetFieldState, so a subclass can paint a state
		// other than FState.
		if (((int)this.ControlState & (int)TControlState.csPaintCopy) != 0) {
			count = (int)GetFieldState();
		}
		else {
			count = (int)this.FState;
		}
		// Clamps states the strip has no cells for. With a count of 1, checked and grayed both
		// show the unchecked cell.
		if (count > this.GetNumGlyphs() - 1) {
			count = this.GetNumGlyphs() - 1;
		}
		// Two columns per state, with the disabled image to the right; for example, checked and
		// disabled gives 1 × 2 + 1 = 3.
		count = count * 2 + (!this.Enabled ? 1 : 0);
		// The pressed look moves the index down one block of 6, or two blocks for Flat. It applies
		// only to themed drawing without an image list, or to an image list that has down cells.
		if (this.Down) {
			if ((this.IMLEmpty() && this.UseXP()) || (!this.IMLEmpty() && this.HasDown())) {
				count += 6;
				if (this.Flat) {
					count += 6;
				}
			}
		}
		// Flat controls that are neither hovered nor focused use the following block. For example,
		// checked, enabled and at rest gives 2 + 6 = 8.
		if (this.Flat && !this.MouseAbove && !this.Focused()) {
			count += 6;
		}
		// In themed flat mode, focus without hover shifts one more block.
		if ((this.Flat && this.UseXP()) && (this.Focused() && !this.MouseAbove)) {
			count += 6;
		}
		return count;
	}
	
	protected internal override void DrawFace(TCanvas aCanvas, [In]string aString, TLMD3DCaption Effects, TRect aDest, TCanvas srcCanvas, ref TRect srcRect, TCanvas aMaskCanvas, TColor TransColor, TLMDGlyphTextLayout aLayout, bool MultiLine, bool Accel, bool Transparent, TLMDDrawTextStyles ExtFlags, int flags) {
		// Stores where the text and glyph landed. DrawGlyph later paints into
		// FItemPositions.GlyphRect, so it depends on this having run at least once.
		this.FItemPositions = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyphExt(aCanvas, aString, Effects, aDest, srcCanvas, ref srcRect, aMaskCanvas, TransColor, aLayout, MultiLine, Accel, Transparent, ExtFlags, flags);
	}
	
	protected internal override TRect DrawItem(TCanvas target, bool toDraw, byte flag) {
		TRect glyphrect;
		TLMDDrawTextStyles flags;
		int DrawTextBiDiModeFlags;
		TRect textrect;
		target.Brush.Color = this.Color;
		target.Font = this.Font;
		// The strip is built on first paint and again after SaveRes released it.
		if ((object)this.FGlyph == null) {
			this.CreateGlyph();
		}
		int count = this.GetGlyphNumber();
		// Without a bitmap only the size matters; otherwise the rectangle selects cell count in
		// the strip. For example, count 3 with width 13 covers x 13×3 = 39 to 52.
		if (this.UseXP() || this.FGlyph == null) {
			glyphrect = Borland.Vcl.Types.Unit.Rect(0, 0, this.FInternal, this.FGlyphHeight);
		}
		else {
			glyphrect = Borland.Vcl.Types.Unit.Rect(count * this.FInternal, 0, (count + 1) * this.FInternal, this.FGlyph.Height);
		}
		// The text area is the whole control inset by one pixel on the left.
		textrect = Borland.Vcl.Types.Unit.Rect(0, 0, this.Width, this.Height);
		textrect.Left = textrect.Left + 1;
		if (toDraw) {
			// The enabled state picks bit 1 (value 2) or bit 0 (value 1). The non-drawing variant
			// adds 512 on top of the shared value 4 and leaves out the focus style.
			flags = (TLMDDrawTextStyles)(4 | (1 << (this.Enabled ? 1 : 0)) | (int)ZALNETOR.Vcl.ZALNETORGraph.Unit.ZALNETORConvertFocusStyle(this.FocusStyle));
		}
		else {
			flags = (TLMDDrawTextStyles)(516 | (1 << (this.Enabled ? 1 : 0)));
		}
		DrawTextBiDiModeFlags = 0;
		DrawTextBiDiModeFlags = this.DrawTextBiDiModeFlags(DrawTextBiDiModeFlags);
		if (this.UseXP()) {
			// In themed mode the glyph area is only reserved (ghost glyph, no source canvas).
			// DrawGlyph then paints the theme part into the rectangle DrawFace just recorded.
			this.DrawFace(target, this.Caption, this.Font3D, textrect, null, ref glyphrect, null, this.FTransparentColor, this.Alignment, true, true, true, flags | TLMDDrawTextStyles.dtGhostGlyph, DrawTextBiDiModeFlags);
			this.DrawGlyph(target);
		}
		else {
			this.DrawFace(target, this.Caption, this.Font3D, textrect, this.FGlyph.Canvas, ref glyphrect, null, this.FTransparentColor, this.Alignment, true, true, this.GlyphTransparent, flags, DrawTextBiDiModeFlags);
		}
		// The focus rectangle uses glyphrect as DrawFace left it by reference, unless fcFace asks
		// for the whole client area.
		if ((toDraw && this.Focused()) && this.FocusStyle != TLMDGlyphTextFocusStyle.fcNone) {
			target.Brush.Style = TBrushStyle.bsSolid;
			TLMDGlyphTextFocusStyle focusStyle = this.FocusStyle;
			if (focusStyle == TLMDGlyphTextFocusStyle.fcFace) {
				glyphrect = this.ClientRect;
			}
			this.DrawFocus(target, glyphrect);
		}
		// With SaveRes the bitmap is released after every paint and rebuilt lazily next time.
		if (this.SaveRes) {
			this.RemoveGlyph();
		}
		// The glyph rectangle is returned to the caller after the optional focus drawing.
		return glyphrect;
	}
	
	protected internal override void DrawGlyph(TCanvas Target = null) {
		CheckBoxPaintState paintState;
		paintState.tmpCanvas = Target;
		if ((object)paintState.tmpCanvas == null) {
			paintState.tmpCanvas = this.Canvas;
		}
		// Erases the old glyph area first, either from the backdrop or by filling it with Color.
		if (this.CheckOptimized()) {
			this.BackDrawArea(paintState.tmpCanvas, this.FItemPositions.GlyphRect, Borland.Vcl.Types.Unit.Point(0, 0), 0);
		}
		else {
			paintState.tmpCanvas.Brush.Color = this.Color;
			paintState.tmpCanvas.FillRect(this.FItemPositions.GlyphRect);
		}
		int count = this.GetGlyphNumber();
		if (this.UseXP()) {
			// Non-flat themed controls are shifted into indices 6–17 so they share the state-id
			// table with the flat rows. For example, checked, enabled, not down gives 2 + 6 = 8,
			// which draws state id 5, the value of CBS_CHECKEDNORMAL.
			if (!this.Flat) {
				count += 6;
			}
			// Maps the 0–17 index to a theme state id for the checkbox part. An index outside that
			// range matches no case, so only the erased background remains.
			switch (count) {
				case 0: {
					drawStep1(ref paintState, this, 2);
					break;
				}
				case 1: {
					drawStep1(ref paintState, this, 4);
					break;
				}
				case 2: {
					drawStep1(ref paintState, this, 6);
					break;
				}
				case 3: {
					drawStep1(ref paintState, this, 8);
					break;
				}
				case 4: {
					drawStep1(ref paintState, this, 10);
					break;
				}
				case 5: {
					drawStep1(ref paintState, this, 12);
					break;
				}
				case 6: {
					drawStep1(ref paintState, this, 1);
					break;
				}
				case 7: {
					drawStep1(ref paintState, this, 4);
					break;
				}
				case 8: {
					drawStep1(ref paintState, this, 5);
					break;
				}
				case 9: {
					drawStep1(ref paintState, this, 8);
					break;
				}
				case 10: {
					drawStep1(ref paintState, this, 9);
					break;
				}
				case 11: {
					drawStep1(ref paintState, this, 12);
					break;
				}
				case 12: {
					drawStep1(ref paintState, this, 3);
					break;
				}
				case 13: {
					drawStep1(ref paintState, this, 4);
					break;
				}
				case 14: {
					drawStep1(ref paintState, this, 7);
					break;
				}
				case 15: {
					drawStep1(ref paintState, this, 8);
					break;
				}
				case 16: {
					drawStep1(ref paintState, this, 11);
					break;
				}
				case 17: {
					drawStep1(ref paintState, this, 12);
					break;
				}
			}
		}
		else {
			if ((object)this.FGlyph == null) {
				this.CreateGlyph();
			}
			// Selects the strip cell for the current index, in the same way as DrawItem.
			TRect r = Borland.Vcl.Types.Unit.Rect(count * this.FInternal, 0, (count + 1) * this.FInternal, this.FGlyph.Height);
			// The transparent variant keys out FTransparentColor, which CreateStandardGlyph used
			// as the fill color.
			if (this.GlyphTransparent) {
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(paintState.tmpCanvas, this.FItemPositions.GlyphRect, this.FGlyph.Canvas, r, 64, this.FTransparentColor, 0u, null);
			}
			else {
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(paintState.tmpCanvas, this.FItemPositions.GlyphRect, this.FGlyph.Canvas, r, 0, this.FTransparentColor, 0u, null);
			}
		}
		// Only the glyph focus style is drawn here; the face style is handled in DrawItem.
		if ((this.FocusStyle == TLMDGlyphTextFocusStyle.fcGlyph && this.Focused())) {
			this.DrawFocus(paintState.tmpCanvas, this.GetFocusRect());
		}
		if (this.SaveRes) {
			this.RemoveGlyph();
		}
	}
	
	protected internal override void GetIMLChange(object Sender) {
		// An image-list change rebuilds the strip and cell width, then passes the change on
		// through GetChange.
		this.CreateGlyph();
		this.GetChange(null);
	}
	
	/// <summary>
	/// From here on, members republish inherited properties and events, adding designer attributes
	/// but no behaviour of their own.
	/// </summary>
	[TLMDAboutVar]
	[Browsable(true)]
	public string About {
		[return: TLMDAboutVar]
		get {
			return base.About;
		}
		[param: TLMDAboutVar]
		set {
			base.About = value;
		}
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool AllowGrayed {
		get {
			return this.FAllowGrayed;
		}
		set {
			this.SetBool(1, value);
		}
	}
	
	[Browsable(true)]
	public TLMDGlyphTextLayout Alignment {
		get {
			return base.Alignment;
		}
		set {
			base.Alignment = value;
		}
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool AutoSize {
		get {
			return base.AutoSize;
		}
		set {
			base.AutoSize = value;
		}
	}
	
	[return: Borland.Vcl.Controls.TCaption]
	public string get_Caption() {
		return base.Caption;
	}
	
	/// <summary>
	/// The Caption accessors forward to the inherited property. The stored_ method tells streaming
	/// whether the value is written out.
	/// </summary>
	public void set_Caption([In] [Borland.Vcl.Controls.TCaption] string Value) {
		base.Caption = Value;
	}
	
	public bool stored_Caption() {
		return base.stored_Caption();
	}
	
	public TColor get_Color() {
		return base.Color;
	}
	
	public void set_Color(TColor Value) {
		base.Color = Value;
	}
	
	public bool stored_Color() {
		return base.stored_Color();
	}
	
	public bool get_Ctl3D() {
		return base.Ctl3D;
	}
	
	public void set_Ctl3D(bool Value) {
		base.Ctl3D = Value;
	}
	
	public bool stored_Ctl3D() {
		return base.stored_Ctl3D();
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public TCursor Cursor {
		get {
			return base.Cursor;
		}
		set {
			base.Cursor = value;
		}
	}
	
	[DefaultValue((short)(-12))]
	[Browsable(true)]
	public TCursor DragCursor {
		get {
			return base.DragCursor;
		}
		set {
			base.DragCursor = value;
		}
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public TDragMode DragMode {
		get {
			return base.DragMode;
		}
		set {
			base.DragMode = value;
		}
	}
	
	public bool get_Enabled() {
		return base.Enabled;
	}
	
	public void set_Enabled(bool Value) {
		base.Enabled = Value;
	}
	
	public bool stored_Enabled() {
		return base.stored_Enabled();
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public new bool Flat {
		get {
			return base.Flat;
		}
		set {
			base.Flat = value;
		}
	}
	
	[DefaultValue(8421504)]
	[Browsable(true)]
	public new TColor FocusColor {
		get {
			return base.FocusColor;
		}
		set {
			base.FocusColor = value;
		}
	}
	
	[DefaultValue((short)1)]
	[Browsable(true)]
	public new TLMDGlyphTextFocusStyle FocusStyle {
		get {
			return base.FocusStyle;
		}
		set {
			base.FocusStyle = value;
		}
	}
	
	public TFont get_Font() {
		return base.Font;
	}
	
	public void set_Font(TFont Value) {
		base.Font = Value;
	}
	
	public bool stored_Font() {
		return base.stored_Font();
	}
	
	[Browsable(true)]
	public new TLMD3DCaption Font3D {
		get {
			return base.Font3D;
		}
		set {
			base.Font3D = value;
		}
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public new bool GlyphTransparent {
		get {
			return base.GlyphTransparent;
		}
		set {
			base.GlyphTransparent = value;
		}
	}
	
	[DefaultValue(32896)]
	[Browsable(true)]
	public new TColor GlyphTransparentColor {
		get {
			return base.GlyphTransparentColor;
		}
		set {
			base.GlyphTransparentColor = value;
		}
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public new bool GlyphFlat {
		get {
			return base.GlyphFlat;
		}
		set {
			base.GlyphFlat = value;
		}
	}
	
	/// <summary>
	/// The only republished property backed by this class's own state. Setting it goes through
	/// SetNumGlyphs, which rebuilds the glyph.
	/// </summary>
	[DefaultValue((short)3)]
	[Browsable(true)]
	public byte GlyphNumber {
		get {
			return this.FNumGlyphs;
		}
		set {
			this.SetNumGlyphs(value);
		}
	}
	
	[DefaultValue((short)13)]
	[Browsable(true)]
	public new byte GlyphSize {
		get {
			return base.GlyphSize;
		}
		set {
			base.GlyphSize = value;
		}
	}
	
	[Browsable(true)]
	public new int Height {
		get {
			return base.Height;
		}
		set {
			base.Height = value;
		}
	}
	
	public THelpContext get_HelpContext() {
		return base.HelpContext;
	}
	
	public void set_HelpContext([In] THelpContext Value) {
		base.HelpContext = Value;
	}
	
	public bool stored_HelpContext() {
		return base.stored_HelpContext();
	}
	
	public string get_Hint() {
		return base.Hint;
	}
	
	public void set_Hint(string Value) {
		base.Hint = Value;
	}
	
	public bool stored_Hint() {
		return base.stored_Hint();
	}
	
	public new TLMDCustomImageList get_ImageList() {
		return base.ImageList;
	}
	
	public new void set_ImageList(TLMDCustomImageList aValue) {
		base.ImageList = aValue;
	}
	
	public new bool stored_ImageList() {
		return base.stored_ImageList();
	}
	
	[DefaultValue(0)]
	[Browsable(true)]
	public int ImageIndex {
		get {
			return base.ImageIndex;
		}
		set {
			base.ImageIndex = value;
		}
	}
	
	[Browsable(true)]
	public new int Left {
		get {
			return base.Left;
		}
		set {
			base.Left = value;
		}
	}
	
	[DefaultValue(0)]
	[Browsable(true)]
	public int ListIndex {
		get {
			return base.ListIndex;
		}
		set {
			base.ListIndex = value;
		}
	}
	
	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public bool ParentColor {
		get {
			return base.ParentColor;
		}
		set {
			base.ParentColor = value;
		}
	}
	
	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public bool ParentCtl3D {
		get {
			return base.ParentCtl3D;
		}
		set {
			base.ParentCtl3D = value;
		}
	}
	
	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public bool ParentFont {
		get {
			return base.ParentFont;
		}
		set {
			base.ParentFont = value;
		}
	}
	
	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public bool ParentShowHint {
		get {
			return base.ParentShowHint;
		}
		set {
			base.ParentShowHint = value;
		}
	}
	
	[Browsable(true)]
	public TPopupMenu PopupMenu {
		get {
			return base.PopupMenu;
		}
		set {
			base.PopupMenu = value;
		}
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool ReadOnly {
		get {
			return base.ReadOnly;
		}
		set {
			base.ReadOnly = value;
		}
	}
	
	public bool get_ShowHint() {
		return base.ShowHint;
	}
	
	public void set_ShowHint(bool Value) {
		base.ShowHint = Value;
	}
	
	public bool stored_ShowHint() {
		return base.stored_ShowHint();
	}
	
	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public TTabOrder TabOrder {
		get {
			return base.TabOrder;
		}
		set {
			base.TabOrder = value;
		}
	}
	
	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public bool TabStop {
		get {
			return base.TabStop;
		}
		set {
			base.TabStop = value;
		}
	}
	
	[Browsable(true)]
	[Borland.Vcl.Variants.Variant]
	public object Tag {
		[return: Borland.Vcl.Variants.Variant]
		get {
			return base.Tag;
		}
		[param: Borland.Vcl.Variants.Variant]
		set {
			// Convert.ToInt32 turns null into 0 and rounds fractional numbers to the nearest even
			// integer (2.5 → 2, 3.5 → 4). Strings that are not numbers throw instead of being
			// stored.
			base.Tag = System.Convert.ToInt32(value);
		}
	}
	
	[Browsable(true)]
	public new int Top {
		get {
			return base.Top;
		}
		set {
			base.Top = value;
		}
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public new bool Transparent {
		get {
			return base.Transparent;
		}
		set {
			base.Transparent = value;
		}
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public new bool UseBitmap {
		get {
			return base.UseBitmap;
		}
		set {
			base.UseBitmap = value;
		}
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public new bool UseFocusColor {
		get {
			return base.UseFocusColor;
		}
		set {
			base.UseFocusColor = value;
		}
	}
	
	public bool get_Visible() {
		return base.Visible;
	}
	
	public void set_Visible(bool Value) {
		base.Visible = Value;
	}
	
	public bool stored_Visible() {
		return base.stored_Visible();
	}
	
	[Browsable(true)]
	public new int Width {
		get {
			return base.Width;
		}
		set {
			base.Width = value;
		}
	}
	
	/// <summary>
	/// Synchronized instance methods lock on this object, so event accessors do not run
	/// concurrently on one control.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnClick() {
		return base.get_OnClick();
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnClick(TNotifyEvent Value) {
		base.set_OnClick(Value);
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public bool stored_OnClick() {
		return base.stored_OnClick();
	}
	
	/// <summary>
	/// Handlers are added to and removed from the inherited event, so both this event and the
	/// inherited one see the same handlers.
	/// </summary>
	public new event TNotifyEvent OnClick {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			base.OnClick += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			base.OnClick -= value;
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnChange() {
		return base.get_OnChange();
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnChange(TNotifyEvent Value) {
		base.set_OnChange(Value);
	}
	
	public new event TNotifyEvent OnChange {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			base.OnChange += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			base.OnChange -= value;
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TDragDropEvent get_OnDragDrop() {
		return base.OnDragDrop;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnDragDrop(TDragDropEvent Value) {
		base.OnDragDrop = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TDragOverEvent get_OnDragOver() {
		return base.OnDragOver;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnDragOver(TDragOverEvent Value) {
		base.OnDragOver = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TEndDragEvent get_OnEndDrag() {
		return base.OnEndDrag;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnEndDrag(TEndDragEvent Value) {
		base.OnEndDrag = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnEnter() {
		return base.OnEnter;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnEnter(TNotifyEvent Value) {
		base.OnEnter = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnExit() {
		return base.OnExit;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnExit(TNotifyEvent Value) {
		base.OnExit = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TKeyEvent get_OnKeyDown() {
		return base.OnKeyDown;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnKeyDown(TKeyEvent Value) {
		base.OnKeyDown = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TKeyPressEvent get_OnKeyPress() {
		return base.OnKeyPress;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnKeyPress(TKeyPressEvent Value) {
		base.OnKeyPress = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TKeyEvent get_OnKeyUp() {
		return base.OnKeyUp;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnKeyUp(TKeyEvent Value) {
		base.OnKeyUp = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TMouseEvent get_OnMouseDown() {
		return base.OnMouseDown;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnMouseDown(TMouseEvent Value) {
		base.OnMouseDown = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TMouseMoveEvent get_OnMouseMove() {
		return base.OnMouseMove;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnMouseMove(TMouseMoveEvent Value) {
		base.OnMouseMove = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TMouseEvent get_OnMouseUp() {
		return base.OnMouseUp;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnMouseUp(TMouseEvent Value) {
		base.OnMouseUp = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TStartDragEvent get_OnStartDrag() {
		return base.OnStartDrag;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnStartDrag(TStartDragEvent Value) {
		base.OnStartDrag = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnMouseEnter() {
		return base.get_OnMouseEnter();
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnMouseEnter(TNotifyEvent Value) {
		base.set_OnMouseEnter(Value);
	}
	
	public new event TNotifyEvent OnMouseEnter {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			base.OnMouseEnter += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			base.OnMouseEnter -= value;
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnMouseExit() {
		return base.get_OnMouseExit();
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnMouseExit(TNotifyEvent Value) {
		base.set_OnMouseExit(Value);
	}
	
	public new event TNotifyEvent OnMouseExit {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			base.OnMouseExit += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			base.OnMouseExit -= value;
		}
	}
	
	[Browsable(true)]
	public new TBasicAction Action {
		get {
			return base.Action;
		}
		set {
			base.Action = value;
		}
	}
	
	public new TAnchors get_Anchors() {
		return base.Anchors;
	}
	
	public new void set_Anchors(TAnchors Value) {
		base.Anchors = Value;
	}
	
	public bool stored_Anchors() {
		return base.stored_Anchors();
	}
	
	public new TBiDiMode get_BiDiMode() {
		return base.BiDiMode;
	}
	
	public new void set_BiDiMode(TBiDiMode Value) {
		base.BiDiMode = Value;
	}
	
	public bool stored_BiDiMode() {
		return base.stored_BiDiMode();
	}
	
	[DefaultValue((short)0)]
	[Browsable(true)]
	public new TDragKind DragKind {
		get {
			return base.DragKind;
		}
		set {
			base.DragKind = value;
		}
	}
	
	[Browsable(true)]
	public new TSizeConstraints Constraints {
		get {
			return base.Constraints;
		}
		[param: In]
		set {
			base.Constraints = value;
		}
	}
	
	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public new bool ParentBiDiMode {
		get {
			return base.ParentBiDiMode;
		}
		set {
			base.ParentBiDiMode = value;
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TEndDragEvent get_OnEndDock() {
		return base.OnEndDock;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnEndDock(TEndDragEvent Value) {
		base.OnEndDock = Value;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TStartDockEvent get_OnStartDock() {
		return base.OnStartDock;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnStartDock(TStartDockEvent Value) {
		base.OnStartDock = Value;
	}
	
	/// <summary>
	/// Forces the type initializer of Unit to run before any member of this class is used.
	/// </summary>
	static TLMDCustomCheckBox() {
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}
	
	/// <summary>
	/// Paints the checkbox theme part in the chosen state into the glyph rectangle recorded by the
	/// last DrawFace. It passes no clip rectangle.
	/// </summary>
	private static void drawStep1([In] ref CheckBoxPaintState paintState, [In] TLMDCustomCheckBox Self, ushort stateId) {
		Borland.Vcl.UxTheme.Unit.DrawThemeBackground(Self.FXPTheme, paintState.tmpCanvas.Handle, BP_CHECKBOX, stateId, Self.FItemPositions.GlyphRect, System.IntPtr.Zero);
	}
}
