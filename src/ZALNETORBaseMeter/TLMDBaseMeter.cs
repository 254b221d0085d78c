/*
 * Implements a progress-style meter control that holds its value both as a percentage (0 to 100)
 * and as a user value inside a MinValue..MaxValue range. Each setter that changes one of them
 * calls Synchronize to recompute the other, then either invalidates the control or calls Draw
 * directly. Draw renders off screen: it paints a theme or bevel frame, splits the content
 * rectangle into a filled part and a remainder according to Direction, hands both to the virtual
 * DrawBar, and copies the bitmap to the canvas. Redraws are throttled by FDelta against FOldValue,
 * which Paint moves to an extreme before drawing.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORUtils;
using static ZALNETOR.Vcl.ZALNETORProcs.Unit;
using static ZALNETOR.Vcl.ZALNETORUtils.Unit;
using static ZALNETOR.Vcl.ZALNETORClass.Unit;
using static Borland.Vcl.UxTheme.Unit;
using static Borland.Vcl.Windows.Unit;
namespace ZALNETOR.Vcl.ZALNETORBaseMeter {
	public class TLMDBaseMeter : ZALNETOR.Vcl.ZALNETORGraphicControl.TLMDGraphicControl {
		[Browsable(false)]
		public new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel {
			get {
				return base.Bevel;
			}
			set {
				base.Bevel = value;
			}
		}
		public new string Caption {
			[return: TCaption] get {
				return base.Caption;
			}
			[param: TCaption] set {
				base.Caption = value;
			}
		}
		public new bool stored_Caption() {
			return base.stored_Caption();
		}
		public new TFont Font {
			get {
				return base.Font;
			}
			set {
				base.Font = value;
			}
		}
		public new bool stored_Font() {
			return base.stored_Font();
		}
		[Browsable(false)]
		public TLMD3DCaption Font3D {
			get {
				return F3DCaption;
			}
			set {
				Set3DCaption(value);
			}
		}
		[Browsable(false)]
		public bool UseFontColor {
			get {
				return FUseFontColor;
			}
			set {
				SetUseFontColor(value);
			}
		}
		/// <summary>
		/// Owned by the control; created in the constructor and freed in Destroy.
		/// </summary>
		internal TLMD3DCaption F3DCaption;
		internal TAlignment FAlignment;
		internal TLMDMeterDirection FDirection;
		internal int FMaxValue;
		internal int FMinValue;
		internal TLMDPercent FPercentValue;
		/// <summary>
		/// Percentage last drawn by Draw, compared with the new value to decide whether a redraw is
		/// needed.
		/// </summary>
		internal TLMDPercent FOldValue;
		internal TLMDPercent FStep;
		internal TLMDMeterTextOptions FTextOptions;
		internal bool FUseFontColor;
		/// <summary>
		/// Value in the MinValue..MaxValue range, kept consistent with FPercentValue by
		/// Synchronize.
		/// </summary>
		internal int FUserValue;
		/// <summary>
		/// Minimum percentage change that triggers a redraw; SetDelta turns 0 into 1.
		/// </summary>
		internal byte FDelta;
		protected internal bool FUpdate;
		/// <summary>
		/// Theme handle for the "PROGRESS" class, 0 while none is open.
		/// </summary>
		protected internal int FXPTheme;

		internal void Set3DCaption(TLMD3DCaption aValue) {
			F3DCaption.Assign(aValue);
		}
		internal void SetAlignment(TAlignment aValue) {
			if (FAlignment != aValue) {
				FAlignment = aValue;
				InvalidateControl();
			}
		}
		internal void SetDirection(TLMDMeterDirection aValue) {
			if (FDirection != aValue) {
				FDirection = aValue;
				InvalidateControl();
			}
		}
		/// <summary>
		/// Ignored when the new minimum equals the maximum; the new value and the old maximum are
		/// sorted, so a minimum of 150 with maximum 100 yields range 100..150. An out-of-range user
		/// value is reset to the new minimum before the percentage is recomputed from it.
		/// </summary>
		internal void SetMinValue(int aValue) {
			if (FMinValue != aValue && aValue != FMaxValue) {
				int Prev = FMaxValue;
				FMinValue = ZALNETORMin(new int[] { aValue, Prev });
				FMaxValue = ZALNETORMax(new int[] { aValue, Prev });
				if (FUserValue < FMinValue || FUserValue > FMaxValue)
					FUserValue = FMinValue;
				Synchronize(false);
				InvalidateControl();
			}
		}
		/// <summary>
		/// Mirror of SetMinValue: with min 0, setting max to -50 yields range -50..0, and an
		/// out-of-range user value is reset to the new maximum.
		/// </summary>
		internal void SetMaxValue(int aValue) {
			if (FMaxValue != aValue && aValue != FMinValue) {
				int Prev = MinValue;
				FMinValue = ZALNETORMin(new int[] { aValue, Prev });
				FMaxValue = ZALNETORMax(new int[] { aValue, Prev });
				if (FUserValue < FMinValue || FUserValue > FMaxValue)
					FUserValue = FMaxValue;
				Synchronize(false);
				InvalidateControl();
			}
		}
		/// <summary>
		/// Values above 100 are clamped to 100; the user value is then derived from the percentage,
		/// and Draw is called directly, so the FDelta throttle applies.
		/// </summary>
		internal void SetPercentValue(TLMDPercent aValue) {
			if (FPercentValue != aValue) {
				FPercentValue = aValue;
				if ((byte)FPercentValue > 100) FPercentValue = TLMDPercent.MaxValue;
				if ((byte)FPercentValue < 0) FPercentValue = TLMDPercent.MinValue;
				Synchronize(true);
				Draw();
			}
		}
		internal void SetTextOptions(TLMDMeterTextOptions aValue) {
			if (FTextOptions != aValue) {
				FTextOptions = aValue;
				InvalidateControl();
			}
		}
		/// <summary>
		/// Clamps to the range before storing; with range 0..200, 250 becomes 200 and the
		/// percentage becomes 100.
		/// </summary>
		internal void SetUserValue(int aValue) {
			if (FUserValue != aValue) {
				if (aValue < FMinValue)
					aValue = FMinValue;
				if (aValue > FMaxValue)
					aValue = FMaxValue;
				FUserValue = aValue;
				Synchronize(false);
				Draw();
			}
		}
		internal void SetUseFontColor(bool aValue) {
			if (FUseFontColor != aValue) {
				FUseFontColor = aValue;
				InvalidateControl();
			}
		}
		/// <summary>
		/// true derives the user value from the percentage, false the reverse; with range 0..200,
		/// 37% gives 0 + round(74) = 74.
		/// </summary>
		internal void Synchronize(bool aFlag) {
			if (aFlag)
				FUserValue = (int)(FMinValue + (Math.Round((byte)FPercentValue * 0.01 * (FMaxValue - FMinValue))));
			else
				FPercentValue = GetPercentValue(FUserValue);
		}
		[MessageMethod(0xb012)]
		public virtual void CMTextChanged(ref TMessage Message) {
			InvalidateControl();
		}
		/// <summary>
		/// Needs Parent to be set, because the theme data is opened on the parent's window handle.
		/// </summary>
		protected internal void CreateXPThemeHandles() {
			if (XPThemesAvailable)
				FXPTheme = OpenThemeData(Parent.Handle, "PROGRESS");
			else FXPTheme = 0;
		}
		protected internal void FreeXPThemeHandles() {
			if (XPThemesAvailable)
				CloseThemeData(FXPTheme);
			FXPTheme = 0;
		}
		/// <summary>
		/// Closes and reopens the handle so drawing uses the newly active theme.
		/// </summary>
		protected internal override void DoThemeChanged() {
			base.DoThemeChanged();
			FreeXPThemeHandles();
			CreateXPThemeHandles();
			Invalidate();
		}
		/// <summary>
		/// Returning true makes Paint skip drawing entirely; descendants override this.
		/// </summary>
		protected internal virtual bool CorrectBounds() {
			return false;
		}
		protected internal void SetDelta(byte aValue) {
			FDelta = aValue;
			if (FDelta == 0)
				FDelta = 1;
		}
		/// <summary>
		/// Hook for descendants: dest is the filled part, notDest the remainder, and aRect the
		/// whole content rectangle.
		/// </summary>
		protected internal virtual void DrawBar(TCanvas aCancas, Borland.Vcl.Types.TRect dest, Borland.Vcl.Types.TRect notDest, Borland.Vcl.Types.TRect aRect) {
		}
		/// <summary>
		/// Draws either Caption or the draw value as "N%". With FUseFontColor the text is drawn
		/// once in the font color; otherwise it is drawn twice, once with dest in the control color
		/// and once with notdest in second (when flag is set) or the font color, so text over the
		/// filled part and over the rest can differ.
		/// </summary>
		protected internal void DrawCaption(TCanvas aCanvas, Borland.Vcl.Types.TRect dest, Borland.Vcl.Types.TRect notdest, Borland.Vcl.Types.TRect aRect, bool flag, TColor second) {
			if (FTextOptions != TLMDMeterTextOptions.toNone) {
				aCanvas.Font = Font;
				aCanvas.Brush.Color = this.Color;
				aCanvas.Brush.Style = TBrushStyle.bsClear;
				string tt;
				if (FTextOptions == TLMDMeterTextOptions.toCaption)
					tt = Caption;
				else
					tt = Borland.Vcl.SysUtils.Unit.Format("%d%%", new object[] { GetDrawValue() });
				if (FUseFontColor) {
					// Only passed because the parameter is by reference.
					Borland.Vcl.Types.TRect EmptyRect = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
					ZALNETORDrawTextExt(aCanvas, tt, F3DCaption, aRect, DT_VCENTER | DT_SINGLELINE | AlignmentFlags.Alignments[(int)FAlignment] | DT_NOPREFIX, (TLMDDrawTextStyles)(ushort)(1 << (Enabled ? 1 : 0)), ref EmptyRect);
				} else {
					aCanvas.Font.Color = this.Color;
					ZALNETORDrawTextExt(aCanvas, tt, F3DCaption, aRect, DT_VCENTER | DT_SINGLELINE | AlignmentFlags.Alignments[(int)FAlignment] | DT_NOPREFIX, (TLMDDrawTextStyles)(ushort)(0x8 | (1 << (Enabled ? 1 : 0))), ref dest);
					if (flag) aCanvas.Font.Color = second; else aCanvas.Font.Color = Font.Color;
					ZALNETORDrawTextExt(aCanvas, tt, F3DCaption, aRect, DT_VCENTER | DT_SINGLELINE | AlignmentFlags.Alignments[(int)FAlignment] | DT_NOPREFIX, (TLMDDrawTextStyles)(ushort)(0x8 | (1 << (Enabled ? 1 : 0))), ref notdest);
				}
			}
		}
		/// <summary>
		/// The Painting flag stops nested calls. With FDelta 5 and an old value of 40, a new value
		/// of 43 is skipped but 45 draws; a change from 98 to 100 draws because 100 is an endpoint.
		/// </summary>
		protected internal void Draw() {
			if (!Painting) {
				TLMDPercent tempval = GetDrawValue();
				if ((Math.Abs((byte)tempval - (byte)FOldValue) >= FDelta) || ((tempval != FOldValue) && ((tempval == TLMDPercent.MinValue) || (tempval == TLMDPercent.MaxValue)))) {
					Painting = true;
					try {
						Borland.Vcl.Graphics.TBitmap tempb = new Borland.Vcl.Graphics.TBitmap();
						try {
							Borland.Vcl.Types.TRect tr, rt = ClientRect;
							ZALNETORBmpCreateFromRect(tempb, rt, Color);
							int xpmFactor;
							Borland.Vcl.Types.TRect tempDest = new Borland.Vcl.Types.TRect();
							// Themed drawing is used when UseXP is on, or when the application
							// uses themes and the bevel is in Windows mode.
							if (UseXP() || (ZALNETORApplication.UseXPThemes && Bevel.Mode == TLMDBevelMode.bmWindows)) {
								if (FXPTheme == 0)
									CreateXPThemeHandles();
								try {
									// Selects theme part 2 for both vertical directions and 1
									// otherwise.
									xpmFactor = 1;
									switch (Direction) {
										case TLMDMeterDirection.mdVertical:
										case TLMDMeterDirection.mdVerticalReverse: {
												xpmFactor = 2;
												break;
											}
									}
									DrawThemeBackground(FXPTheme, tempb.Canvas.Handle, xpmFactor, 0, rt, IntPtr.Zero);
									// Replaces rt with the theme's inner content area so the bar
									// is drawn inside the frame.
									GetThemeBackgroundContentRect(FXPTheme, tempb.Canvas.Handle, xpmFactor, 0, rt, out rt);
								} finally {
								}
							} else
								rt = Bevel.PaintBevel(tempb.Canvas, rt, false);
							int height = rt.Bottom - rt.Top;
							int width = rt.Right - rt.Left;
							// The filled part starts at the edge the direction names; at 50% of a
							// 76-pixel width, mdHorizontal fills the left 38 pixels and
							// mdHorizontalReverse the right 38.
							switch (FDirection) {
								case TLMDMeterDirection.mdHorizontal: {
										tempDest = Borland.Vcl.Types.Unit.Rect(rt.Left, rt.Top, rt.Left + GetExtend((byte)tempval, width), rt.Bottom);
										break;
									}
								case TLMDMeterDirection.mdHorizontalReverse: {
										tempDest = Borland.Vcl.Types.Unit.Rect(rt.Right - GetExtend((byte)tempval, width), rt.Top, rt.Right, rt.Bottom);
										break;
									}
								case TLMDMeterDirection.mdVertical: {
										tempDest = Borland.Vcl.Types.Unit.Rect(rt.Left, rt.Top, rt.Right, rt.Top + GetExtend((byte)tempval, height));
										break;
									}
								case TLMDMeterDirection.mdVerticalReverse: {
										tempDest = Borland.Vcl.Types.Unit.Rect(rt.Left, rt.Bottom - GetExtend((byte)tempval, height), rt.Right, rt.Bottom);
										break;
									}
							}
							// The remainder shares its inner edge with the filled part, so the two
							// together cover rt.
							tr = rt;
							switch (FDirection) {
								case TLMDMeterDirection.mdHorizontal: {
										tr.Left = tempDest.Right;
										break;
									}
								case TLMDMeterDirection.mdHorizontalReverse: {
										tr.Right = tempDest.Left;
										break;
									}
								case TLMDMeterDirection.mdVertical: {
										tr.Top = tempDest.Bottom;
										break;
									}
								case TLMDMeterDirection.mdVerticalReverse: {
										tr.Bottom = tempDest.Top;
										break;
									}
							}
							DrawBar(tempb.Canvas, tempDest, tr, rt);
							// Copying the finished bitmap in one step avoids visible partial
							// drawing.
							Canvas.Draw(0, 0, tempb);
						} finally {
							tempb.Free();
						}
					} finally {
						Painting = false;
						// Updated even when drawing throws, so the next call compares against this
						// value.
						FOldValue = tempval;
					}
				}
			}
		}
		protected internal virtual TLMDPercent GetDrawValue() {
			return FPercentValue;
		}
		/// <summary>
		/// With range -50..150, a value of 50 gives 100 / 200 * 100 = 50. The result is clamped to
		/// 0..100. The setters keep min and max distinct.
		/// </summary>
		protected internal TLMDPercent GetPercentValue(int aValue) {
			int result = (int)(Math.Round(((double)(aValue - FMinValue)) / (FMaxValue - FMinValue) * 100.0));
			if (result < 0)
				result = 0;
			if (result > 100)
				result = 100;
			return (TLMDPercent)((byte)result);
		}
		/// <summary>
		/// Does nothing while the component is loading.
		/// </summary>
		protected internal override void Paint() {
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) {
				try {
					if (CorrectBounds())
						return;
					// Moving FOldValue to an extreme lets Draw's threshold test pass: an old value
					// of 0 becomes 100, so a current 0 differs from it and, as an endpoint, is
					// drawn.
					if ((byte) FOldValue == 0)
						FOldValue = TLMDPercent.MaxValue;
					else
						FOldValue = TLMDPercent.MinValue;
					Draw();
				} finally {
					FUpdate = false;
				}
			}
		}
		protected internal TAlignment Alignment {
			get {
				return FAlignment;
			}
			set {
				SetAlignment(value);
			}
		}
		protected internal TLMDMeterDirection Direction {
			get {
				return FDirection;
			}
			set {
				SetDirection(value);
			}
		}
		protected internal byte Delta {
			get {
				return FDelta;
			}
			set {
				SetDelta(value);
			}
		}
		protected internal int MaxValue {
			get {
				return FMaxValue;
			}
			set {
				SetMaxValue(value);
			}
		}
		protected internal int MinValue {
			get {
				return FMinValue;
			}
			set {
				SetMinValue(value);
			}
		}
		protected internal TLMDMeterTextOptions OptionsText {
			get {
				return FTextOptions;
			}
			set {
				SetTextOptions(value);
			}
		}
		protected internal TLMDPercent PercentValue {
			get {
				return FPercentValue;
			}
			set {
				SetPercentValue(value);
			}
		}
		/// <summary>
		/// Same storage and setter as PercentValue.
		/// </summary>
		protected internal TLMDPercent Position {
			get {
				return FPercentValue;
			}
			set {
				SetPercentValue(value);
			}
		}
		/// <summary>
		/// Amount used by StepAdd and StepSub; stored without clamping.
		/// </summary>
		protected internal TLMDPercent Step {
			get {
				return FStep;
			}
			set {
				FStep = value;
			}
		}
		protected internal int UserValue {
			get {
				return FUserValue;
			}
			set {
				SetUserValue(value);
			}
		}
		/// <summary>
		/// Defaults are a range of 0..100, a step of 10, a centered caption, a lowered outer bevel
		/// and an 80x20 size.
		/// </summary>
		public TLMDBaseMeter(Component AOwner)
			: base(AOwner) {
			DisableTransMode();
			this.ControlStyle = this.ControlStyle & ~TControlStyle.csSetCaption | TControlStyle.csReplicatable;
			FAlignment = TAlignment.taCenter;
			Bevel.BeginUpdate();
			Bevel.StyleOuter = TLMDBevelStyle.bvLowered;
			Bevel.EndUpdate(false);
			FUpdate = false;
			FOldValue = TLMDPercent.MinValue;
			FDelta = 1;
			F3DCaption = new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption();
			// Changes to the 3D caption settings are reported to the control through GetChange.
			F3DCaption.OnChange = this.GetChange;
			FDirection = TLMDMeterDirection.mdHorizontal;
			FUseFontColor = false;
			FUserValue = 0;
			FMinValue = 0;
			FMaxValue = 100;
			FStep = (TLMDPercent)10;
			FPercentValue = TLMDPercent.MinValue;
			this.Width = 80;
			this.Height = 20;
		}
		/// <summary>
		/// Disposed_ makes a repeated call do nothing. OnChange is detached before the caption is
		/// freed so freeing it does not call back into the control.
		/// </summary>
		public override void Destroy() {
			if (!Disposed_) {
				F3DCaption.OnChange = null;
				F3DCaption.Free();
				FreeXPThemeHandles();
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Saturates at 100: 95 + 10 gives 100. Adding 0 changes nothing and skips the redraw.
		/// </summary>
		public void Add(TLMDPercent aValue) {
			if ((byte)aValue != 0) {
				if ((int)((byte)FPercentValue + (byte)aValue) < 100)
					FPercentValue = (TLMDPercent)unchecked((byte)((byte)FPercentValue + (byte)aValue));
				else FPercentValue = TLMDPercent.MaxValue;
				Synchronize(true);
				Draw();
			}
		}
		public void StepAdd() {
			Add(FStep);
		}

		/// <summary>
		/// Saturates at 0: 5 - 10 gives 0. Subtracting 0 changes nothing and skips the redraw.
		/// </summary>
		public void Sub(TLMDPercent aValue) {
			if ((byte)aValue != 0) {
				if ((byte)FPercentValue - (byte)aValue > 0)
					FPercentValue = (TLMDPercent)unchecked((byte)((byte)FPercentValue - (byte)aValue));
				else
					FPercentValue = TLMDPercent.MinValue;
				Synchronize(true);
				Draw();
			}
		}
		public void StepSub() {
			Sub(FStep);
		}
		/// <summary>
		/// Truncates toward zero; 33% of 76 pixels is 25.08, giving 25. The cap keeps the result
		/// within aExtend.
		/// </summary>
		public int GetExtend(byte aPercent, int aExtend) {
			int result = (int)Math.Truncate(aPercent * 0.01 * aExtend);
			if (result > aExtend)
				result = aExtend;
			return result;
		}
	}
}
