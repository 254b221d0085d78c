/*
 * Implements a panel that can host child controls and paint its background from a back bitmap,
 * optionally passed through a background-effects object returned by GetBackFX. BackMapPoint maps a
 * point into that bitmap, and BackDrawArea uses it to find the source area and copy it onto a
 * canvas. When effects are on, BackDrawArea either reuses the effects buffer or renders a
 * temporary 24-bit bitmap. Moves refresh the background only when CheckOptimized is true, and
 * resizes discard the effects buffer.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomPanel
{
	using Borland.Vcl.Classes;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Messages;
	using Borland.Vcl.Types;
	using ZALNETOR.Vcl.ZALNETORCustomControl;


    public class TLMDCustomPanel : TLMDCustomControl
	{
		/// <summary>
		/// Backing field for Locked. Only that property reads or writes it here.
		/// </summary>
		internal bool FLocked;

		[Borland.Delphi.System.MessageMethod(Borland.Vcl.Messages.Unit.WM_MOVE)]
		public virtual void WMMOVE(ref TWMPosition Message)
		{
			base.WMMOVE(ref Message);
				if (CheckOptimized())
					BackUpdate();
		}
		
		[Borland.Delphi.System.MessageMethod(Borland.Vcl.Messages.Unit.WM_SIZE)]
		public virtual void WMSize(ref TWMSize Message)
		{
			base.WMSIZE(ref Message);
			// Discards the effects buffer after a resize, so later drawing does not reuse a buffer
			// made for the old size.
			GetBackFX().DestroyBuffer();
		}

		protected internal new TColor Color
		{
			get { return base.Color; }
			set { base.Color = value; }
		}

	    protected internal bool stored_Color()
		{
			return base.stored_Color();
		}
		
		protected internal bool Locked
		{
			get { return FLocked; }
			set { FLocked = value; }
		}

		protected internal new bool ParentColor
		{
			get { return base.ParentColor; }
			set { base.ParentColor = value; }
		}

		public TLMDCustomPanel(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			// csAcceptsControls lets the panel parent other controls, and csOpaque marks it as
			// painting its whole area.
			ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse
				| TControlStyle.csClickEvents | TControlStyle.csOpaque
				| TControlStyle.csDoubleClicks | TControlStyle.csReplicatable;
			Color = TColor.clBtnFace;
			}

		public override void Destroy()
		{
			// The Disposed_ guard means repeated Destroy calls run the base teardown only once.
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override bool BackBitmapCheck()
		{
			return ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapCheck(this);
		}

		public override TBitmap BackBitmap()
		{
			var Result = base.BackBitmap();

			// The bitmap is switched to 24-bit only when effects are active, which matches the
			// 24-bit temporary bitmap that BackDrawArea builds.
			if (BackBitmapCheck()
				&& (GetBackFX().Enabled())
				&& (Result != null))
			{
				Result.PixelFormat = TPixelFormat.pf24bit;
			}

			return Result;
		}

		public override TPoint BackMapPoint(TPoint aValue)
		{
			if (BackBitmapCheck())
			{
				var Result = ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackMapPoint(this, aValue);
				// Shifts the point by half the border thickness. For example, Width 100 and
				// ClientWidth 96 add 2 to X.
				if (ClientWidth != Width)
					Result.X += (Width - ClientWidth) / 2;
				
				if (ClientHeight != Height)
					Result.Y += (Height - ClientHeight) / 2;
				
				return Result;
			}
			else
				return base.BackMapPoint(aValue);
		}

		public override bool BackDrawArea(TCanvas Canvas, TRect dest, TPoint src, ushort flags = 0)
		{
			TBitmap bmp;
			TRect backRect = default(TRect), sourceRect;
			bool result;

			// Keeps the base result unless the panel draws from its own back bitmap below, in
			// which case the result becomes true.
			result = base.BackDrawArea(Canvas, dest, src, flags);
			
			if (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
				&& ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
				&& (BackBitmap() != null))
			{
				backRect.Left = Left;
				backRect.Top = Top;
				// The top-left corner comes from mapping the origin. The bottom-right is that
				// corner plus ClientWidth and ClientHeight, because Width - (Width - ClientWidth)
				// reduces to ClientWidth.
				backRect.TopLeft = BackMapPoint(Borland.Vcl.Types.Unit.Point(0, 0));
				backRect.BottomRight
					= Borland.Vcl.Types.Unit.Point(
					backRect.Left + Width - (Width - ClientWidth),
					backRect.Top + Height - (Height - ClientHeight));

				sourceRect = dest;
				// For example, dest (0,0,10,10) with a back origin of (5,3) and src (1,1) gives a
				// source of (6,4,16,14) in the back bitmap.
				Borland.Vcl.Types.Unit.OffsetRect(ref sourceRect, backRect.Left + src.X, backRect.Top + src.Y);
				if (GetBackFX().Enabled() && (!BackFXPass))
				{
					// The effects output starts at the back origin, so the source is moved back.
					// In the example above it becomes (1,1,11,11).
					Borland.Vcl.Types.Unit.OffsetRect(ref sourceRect, -backRect.Left, -backRect.Top);
					if (!GetBackFX().BufferValid)
					{
						bmp = new TBitmap();
						try
						{
							// The temporary bitmap is 2 pixels larger than the back area in each
							// direction. It receives the effects rendering and is freed after the
							// copy.
							bmp.Width = backRect.Right - backRect.Left + 2;
							bmp.Height = backRect.Bottom - backRect.Top + 2;
							bmp.PixelFormat = TPixelFormat.pf24bit;
							BackBitmap().PixelFormat = TPixelFormat.pf24bit;
							GetBackFX().DrawCutRect2(BackBitmap(), backRect, bmp, bmp.Canvas.ClipRect);
							Canvas.CopyRect(dest, bmp.Canvas, sourceRect);
						}
						finally
						{
							bmp.Free();
						}
					}
					else
						Canvas.CopyRect(dest, GetBackFX().BufferBitmap.Canvas, sourceRect);
				}
				else
					Canvas.CopyRect(dest, BackBitmap().Canvas, sourceRect);
				result = true;
			}

			return result;
		}
		
		static TLMDCustomPanel()
		{
		    // Forces the unit's class constructor to run before this class is used.
		    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
