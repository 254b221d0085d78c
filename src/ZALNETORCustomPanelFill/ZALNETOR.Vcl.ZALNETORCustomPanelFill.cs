/*
 * Implements a panel that paints a cached background bitmap, a bevel and a caption with
 * effect-capable fonts. The constructor creates its own fill object and font-effect caption and
 * hooks both OnChange events to GetChange. GetChange then either refreshes the font handling or
 * rebuilds the background through CreateBack and invalidates the panel. GetFillObject and
 * GetFont3D prefer objects supplied by the base class and fall back to the panel's own, so
 * painting code always goes through them. Destroy detaches both hooks before freeing the owned
 * objects.
 */
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORGraph;
using System;
using System.ComponentModel;

namespace ZALNETOR.Vcl.ZALNETORCustomPanelFill
{
	public class TLMDCustomPanelFill : TLMDCustomParentPanel
	{
		[Browsable(false)]
		public TLMDFillObject FillObject
		{
			get
			{
				TLMDFillObject GetFillObjectResult = default(TLMDFillObject);
				GetFillObjectResult = FFillObject;
				return GetFillObjectResult;
			}
			set
			{
				TLMDFillObject Value = default(TLMDFillObject);
				Value = value;
				SetFillObject(Value);
			}
		}
		
		[Browsable(false)]
		public bool TransparentBorder
		{
			get
			{
				bool GetTransparentBorderResult = false;
				GetTransparentBorderResult = FTransparentBorder;
				return GetTransparentBorderResult;
			}
			set
			{
				bool Value = false;
				Value = value;
				SetTransparentBorder(Value);
			}
		}
		//  Backing field for property Alignment
		internal TLMDAlignment FAlignment;
		
		//  Backing field for property TransparentBorder
		internal bool FTransparentBorder;

		//  Backing field for property FillObject
		internal TLMDFillObject FFillObject;

		//  Backing field for property FontFX
		internal TLMDFxCaption FFontFx;
		
		protected internal new TLMDAlignment Alignment
		{
			get
			{
				return FAlignment;
			}
			set
			{
				TLMDAlignment aValue = default(TLMDAlignment);
				aValue = value;
				SetAlignment(aValue);
			}
		}

		internal new void SetAlignment(TLMDAlignment aValue)
		{
			if (aValue != FAlignment)
			{
				FAlignment = aValue;
				// Passing Font takes GetChange's second branch, so the background is rebuilt and
				// the panel invalidated unless it is loading, reading or being destroyed.
				GetChange(this.Font);
			}
		}

		protected internal new TLMDFxCaption FontFX
		{
			get
			{
				return FFontFx;
			}
			set
			{
				TLMDFxCaption aValue = default(TLMDFxCaption);
				aValue = value;
				SetCaptionFx(aValue);
			}
		}

		internal new void SetCaptionFx(TLMDFxCaption aValue)
		{
			// Assign copies the values into the owned instance rather than replacing it, so the
			// OnChange hook set in the constructor stays attached.
			FFontFx.Assign(aValue);
		}

		internal new void SetFillObject(TLMDFillObject aValue)
		{
			FFillObject.Assign(aValue);
		}

		internal new void SetTransparentBorder(bool aValue)
		{
			if (aValue != FTransparentBorder)
			{
				FTransparentBorder = aValue;
				Invalidate();
			}
		}
		public TLMDCustomPanelFill(Component AOwner) : base(AOwner)
		{
			ControlStyle = this.ControlStyle | TControlStyle.csSetCaption;
			FTransparentBorder = false;
			FFillObject = new TLMDFillObject();
			// Both hooks route any change in the owned objects into GetChange.
			FFillObject.OnChange = this.GetChange;
			FAlignment = TLMDAlignment.agCenter;
			FFontFx = new TLMDFxCaption();
			FFontFx.OnChange = this.GetChange;
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				// Hooks are cleared first so that freeing the objects sends no change notification
				// into a panel that is being torn down.
				FFontFx.OnChange = null;
				FFillObject.OnChange = null;
				{
					object __TempObject = FFontFx;
					Borland.Vcl.SysUtils.Unit.FreeAndNil(ref __TempObject); FFontFx = __TempObject as TLMDFxCaption;
				}
				{
					object __TempObject = FFillObject;
					Borland.Vcl.SysUtils.Unit.FreeAndNil(ref __TempObject); FFillObject = __TempObject as TLMDFillObject;
				}
				base.Destroy();
				// The Disposed_ flag turns any later Destroy call into a no-op.
				Disposed_ = true;
			}
		}
		
		[MessageMethod(Borland.Vcl.Controls.Unit.CM_ENABLEDCHANGED)]
		public virtual void CMEnabledChanged(ref TMessage Message)
		{
			base.CMEnabledChanged(ref Message);
			GetChange(null);
		}
		
		[MessageMethod(Borland.Vcl.Controls.Unit.CM_FONTCHANGED)]
		public virtual void CMFontChanged(ref TMessage Message)
		{
			base.CMFontChanged(ref Message);
			ParentFont = false;
			// Passing FontFX selects GetChange's font branch, which checks the rotation angle
			// against the new font.
			GetChange(FontFX);
		}

		[MessageMethod(Borland.Vcl.Controls.Unit.CM_TEXTCHANGED)]
		public virtual void CMTextChanged(ref TMessage Message)
		{
			base.CMTextChanged(ref Message);
			GetChange(null);
		}

		protected internal override void AdjustClientRect(ref TRect Rect)
		{
			base.AdjustClientRect(ref Rect);
		}

		protected internal override void CreateBack(bool aValue)
		{
			bool IsTransparent = false;
			// neither loading nor destroying
			if ((0 == (9 & (int)TComponentHelper.get_ComponentState(this))))
			{
				IsTransparent = GetTransparent();
				// No cached bitmap is kept when the fill is empty on an opaque panel, or when a
				// transparent panel has back effects disabled or not passed through;
				// NeedInvalidate is set instead.
				if ((GetFillObject().Empty && !IsTransparent) || (IsTransparent && (
					!GetBackFX().Enabled() || !BackFXPass)))
				{
					if (FBack != null)
					{
						{
							object __TempObject = FBack;
							Borland.Vcl.SysUtils.Unit.FreeAndNil(ref __TempObject); FBack = __TempObject as TBitmap;
						}
					}
					NeedInvalidate = true;
					return;
				}
				if (FBack == null)
				{
					FBack = new TBitmap();
				}
				// A rebuild is done when forced, for gradient fills, or when ZALNETORRectinRect
				// fails for ClientRect against the cached bounds; for example, a 100x50 cache with
				// the panel resized to 120x50 is rebuilt.
				if (aValue || (GetFillObject().Style == TLMDFillStyle.sfGradient) || !ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORRectinRect(ClientRect, Borland.Vcl.Types.Unit.Rect(0, 0, FBack.Width, FBack.Height)))
				{
					FBack.Width = Width;
					FBack.Height = Height;
					if (IsTransparent && BackFXPass)
					{
						// In the transparent path the parent area is drawn into a temporary bitmap
						// one pixel larger each way, then copied into a new FBack; the finally
						// block frees the temporary bitmap even if drawing fails.
						TBitmap TempBitmap = null;
						{
							object __TempObject = FBack;
							Borland.Vcl.SysUtils.Unit.FreeAndNil(ref __TempObject); FBack = __TempObject as TBitmap;
						}
						if (BackBitmap() == null)
						{
							// FBack is left null here because it was already freed above.
							return;
						}
						TempBitmap = new TBitmap();
						try
						{
							TempBitmap.Width = Width + 1;
							TempBitmap.Height = Height + 1;
							BackDrawArea(TempBitmap.Canvas, ClientRect, Borland.Vcl.Types.Unit.Point(0, 0), 0);
							FBack = new TBitmap();
							FBack.Assign(TempBitmap);
						}
						finally
						{
							TempBitmap.Free();
						}
					}
					else
					{
						GetFillObject().FillCanvas(FBack.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, FBack.Width, FBack.Height), Color);
					}
					// Both paths reach this point, so the back effects always draw onto a 24-bit
					// bitmap.
					FBack.PixelFormat = TPixelFormat.pf24bit;
					GetBackFX().Draw(FBack);
				}
			}
		}

		protected internal void DrawBack(TCanvas Canvas, TRect aRect)
		{
		}

		protected internal virtual void DrawCaption(TRect aRect, TLMDAlignment aAlignment)
		{
			int TF = 0;
			Canvas.Brush.Style = TBrushStyle.bsClear;
			Canvas.Brush.Color = Color;
			Canvas.Font = this.GetFont();
			TF = DrawTextBiDiModeFlags(TF);
			// Only a rotated TLMDFxCaption gets its rectangle realigned, and this step uses
			// FAlignment rather than the aAlignment argument.
			if ((GetFont3D() is TLMDFxCaption) && (0 < (ushort)((TLMDFxCaption)GetFont3D()).Angle))
			{
				if (!((FAlignment == TLMDAlignment.agNoAlignment)))
				{
					aRect = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORAlignTextRect(FAlignment, Caption, GetFont3D(), aRect, this.GetFont(), false, false, TF);
				}
			}
			// expand tabs, single line, no prefix
			TF = (int)(TF | 64 | ZALNETOR.Vcl.ZALNETORGraph.Unit.TLMDALIGNFLAGS[(int)aAlignment]
				| 32 | 2048);
			// The style value is 8 | 2 = 10 when Enabled and 8 | 1 = 9 when disabled.
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(Canvas, Caption,
				GetFont3D(), aRect, TF, (TLMDDrawTextStyles)(ushort)(8 | (1 << (Enabled ? 1 : 0))), IntPtr.Zero);
		}

		protected internal override void GetChange(object Sender)
		{
			// Changes are ignored while the panel is updating.
			if (!IsUpdating())
			{
				if (Sender == FFontFx)
				{
					Canvas.Font = this.Font;
					// A nonzero angle on a font that fails ZALNETORIsTrueTypeFontCheck is
					// corrected here, either by resetting the angle or by switching to the default
					// font name.
					if (0 < (ushort)FontFX.Angle && !ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORIsTrueTypeFontCheck(Canvas))
					{
						if (Sender == this.Font)
						{
							FontFX.Angle = TLMDAngle.MinValue;
						}
						else
						{
							Font.Name = Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETOR_DEFAULTFONT);
						}
					}
					BackUpdate();
				}
				// neither loading, reading nor destroying
				else if ((0 == (11 & (int)TComponentHelper.get_ComponentState(this))))
				{
					CreateBack(true);
					// A bevel change sends the bevel-changed message and notifies child controls
					// of a colour change instead of invalidating the panel.
					if (Sender == Bevel)
					{
						Perform(ZALNETOR.Vcl.ZALNETORBase.Unit.CM_LMDBEVELCHANGED, 0, 0);
						NotifyControls((ushort)Borland.Vcl.Controls.Unit.CM_COLORCHANGED);
					}
					else
					{
						Invalidate();
						// FillObject returns FFillObject, so changes reported by GetIMLChange also
						// reach BackUpdate.
						if ((Sender == FillObject) || (Sender == GetBackFX()))
						{
							BackUpdate();
						}
					}
				}
			}
		}
		
		protected internal override void GetIMLChange(object Sender)
		{
			if (!IMLEmpty())
			{
				// The image-list bitmap is copied into the fill object's ListBitmap, or that
				// bitmap is cleared when no image list applies; either way the fill change is then
				// propagated.
				ImageList.GetBitmapItem(ListIndex, ImageIndex, FFillObject.ListBitmap);
			}
			else
			{
				FFillObject.ListBitmap = null;
			}
			GetChange(FFillObject);
		}

		protected internal override bool GetEmpty()
		{
			int __result;
			// The panel counts as empty only when the base is empty, the caption is null or empty,
			// and the fill is empty; Paint then draws only a dashed frame, and only at design
			// time.
			if ((base.GetEmpty() && string.IsNullOrEmpty(Caption))
				&& GetFillObject().Empty)
				__result = 1;
			else
				__result = 0;
			return (__result != 0);
		}

		protected internal override uint GetPalette()
		{
			uint __result = 0;
			__result = GetFillObject().Palette;
			return __result;
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			// Back effects are forwarded only once loading has finished.
			if (BackFXPass)
			{
				DoForwardBackFX();
			}
		}

		protected internal override void Paint()
		{
			TRect r = default(TRect);
			// not loading
			if ((0 == ((int)TComponentHelper.get_ComponentState(this) & (int)Borland.Vcl.Classes.TComponentState.csLoading)))
			{
				FillControl();
				if (GetEmpty())
				{
					// designing
					if (0 != ((int)TComponentHelper.get_ComponentState(this) & (int)Borland.Vcl.Classes.TComponentState.csDesigning))
					{
						DrawDashedFrame();
					}
					return;
				}
				// The bevel is painted unless the panel is flat, not entered and has no bevel from
				// a face controller; the rectangle that PaintBevel returns becomes the caption
				// area.
				if ((!Flat || Entered || ((FaceController != null) && (FaceController.GetBevel(this) != null))))
				{
					r = GetBevel().PaintBevel(Canvas, GetClientRect(), TransparentBorder);
				}
				else
				{
					r = GetClientRect();
				}
				DrawCaption(r, Alignment);
			}
		}

		protected internal override void Resize()
		{
			base.Resize();
			// Children receive a colour-change notice only for the gradient style, the same style
			// for which CreateBack always rebuilds.
			if ((FillObject.Style == TLMDFillStyle.sfGradient))
			{
				NotifyControls((ushort)Borland.Vcl.Controls.Unit.CM_COLORCHANGED);
			}
		}

		protected internal override void MouseEnter()
		{
			base.MouseEnter();
		}

		protected internal override void MouseExit()
		{
			base.MouseExit();
		}
		
		protected internal override TLMDFillObject GetFillObject()
		{
			TLMDFillObject __result = null;
			// The base class's fill object takes precedence, and the owned one is used only when
			// the base returns null; GetFont3D below follows the same rule.
			var Obj = base.GetFillObject();
			if (Obj == null)
			{
				Obj = FFillObject;
			}
			__result = Obj;
			return __result;
		}
		
		protected internal override TLMD3DCaption GetFont3D()
		{
			TLMD3DCaption __result = null;
			__result = base.GetFont3D();
			if (__result == null)
			{
				__result = FFontFx;
			}
			return __result;
		}
	}
}
