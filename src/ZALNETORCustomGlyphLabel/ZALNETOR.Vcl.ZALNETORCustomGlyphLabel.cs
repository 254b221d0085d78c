/*
 * Draws a label that combines caption text, an optional image-list glyph, a bevel and a 3D text
 * effect, and sizes itself to fit them. The constructor creates the three owned helper objects and
 * routes each one's OnChange to GetChange, and Destroy unhooks and frees them. Paint and
 * CorrectBounds both start from the client area, shift for a status-bar parent's control gap, then
 * account for bevel and glyph, reading the same layout, font and image-list settings.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomGlyphLabel {
	using ZALNETOR.Vcl.ZALNETOR3DCaption;
	using Borland.Delphi.System;
	using ZALNETOR.Vcl.ZALNETORBaseLabel;
	using ZALNETOR.Vcl.ZALNETORBevel;
	using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
	using ZALNETOR.Vcl.ZALNETORUtils;
	using ZALNETOR.Vcl.ZALNETORGraph;
	using ZALNETOR.Vcl.ZALNETORCustomStatusBar;
	
	
	public partial class TLMDCustomGlyphLabel : TLMDBaseLabel {
		internal TLMDBevel FBevel;
		internal TLMD3DCaption FFont3D;
		internal TLMDGlyphTextLayout FGlyphTextLayout;

		/// <summary>
		/// The setters pass the new value to Assign on the existing helper instead of replacing the
		/// field, so the field keeps the instance the constructor created and wired to GetChange,
		/// and the properties go on returning that same object.
		/// </summary>
		internal void SetGlyphText(TLMDGlyphTextLayout aValue) {
			this.FGlyphTextLayout.Assign(aValue);
		}
		
		internal void SetFont3D(TLMD3DCaption aValue) {
			this.FFont3D.Assign(aValue);
		}
		
		internal void SetBevel(TLMDBevel aValue) {
			this.FBevel.Assign(aValue);
		}
		
		[return: Borland.Vcl.Windows.HPALETTE]
		protected internal override uint /* HPALETTE */ GetPalette() {
			uint /* HPALETTE */ result = default(uint);
			result = 0;
			if ( ! this.IMLEmpty() ) {
				result = this.ImageList.Palette(this.ListIndex);
			}
			return result;
		}
		
		protected internal override void Paint() {
			int DrawFlags;
			Borland.Vcl.Graphics.TBitmap Bmp = default(Borland.Vcl.Graphics.TBitmap);
			// The bitmap lives only for this paint pass, and the finally block frees it even if
			// drawing throws. With an empty image list it stays blank and is passed to the draw
			// call as is.
			Bmp = new Borland.Vcl.Graphics.TBitmap();
			try {
				Borland.Vcl.Types.TRect rgSrc1 = default(Borland.Vcl.Types.TRect);
				string aCaption;
				aCaption = this.GetLabelText();
				if ( ! this.Transparent ) {
					this.FillControl();
				}
				rgSrc1 = this.GetClientRect();
				// Under a status bar the text area starts GetControlGap pixels further right; the
				// base status bar reports 0.
				if ( this.Parent is TLMDCustomStatusBar ) {
					rgSrc1.Left = rgSrc1.Left + ((TLMDCustomStatusBar)(this.Parent)).GetControlGap();
				}
				// A zero BevelExtend skips bevel painting. Otherwise PaintBevel returns the
				// rectangle left inside the bevel, and its last argument is true when the label is
				// transparent or the border color equals the fill color.
				if ( this.Bevel.BevelExtend != default(sbyte) ) {
					rgSrc1 = this.Bevel.PaintBevel(this.Canvas, rgSrc1, this.Transparent || (this.Bevel.BorderColor == this.Color));
				}
				if ( ! this.IMLEmpty() ) {
					this.ImageList.GetBitmapItem(this.ListIndex, this.ImageIndex, Bmp);
				}
				this.Canvas.Brush.Color = this.Color;
				this.Canvas.Font.Assign(this.Font);
				DrawFlags = 0;
				DrawFlags = this.DrawTextBiDiModeFlags(DrawFlags);
				// The style argument is 2048 OR'd with 1 shifted left by 1 when enabled or by 0
				// when disabled: 2050 for an enabled label, 2049 for a disabled one.
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyph(this.Canvas, aCaption, this.FFont3D, rgSrc1, Bmp, null, this.FGlyphTextLayout, this.MultiLine, this.ShowAccelChar, this.Transparent, ((TLMDDrawTextStyles)((ushort)(2048 | (1 << (this.Enabled ? 1 : 0))))), DrawFlags);
			} finally {
				Bmp.Free();
			}
		}
		
		public TLMDCustomGlyphLabel(System.ComponentModel.Component aOwner) : 
				base(aOwner) {
			this.FFont3D = new TLMD3DCaption();
			this.FFont3D.set_OnChange(this.GetChange);
			this.FBevel = new TLMDBevel();
			this.FBevel.set_OnChange(this.GetChange);
			this.FGlyphTextLayout = new TLMDGlyphTextLayout();
			this.FGlyphTextLayout.set_OnChange(this.GetChange);
		}
		
		public override void Destroy() {
			if ( ! this.Disposed_ ) {
				// OnChange is cleared before each Free so releasing a helper cannot call back into
				// GetChange while the label is torn down; Disposed_ makes a second Destroy call do
				// nothing.
				this.FGlyphTextLayout.set_OnChange(null);
				this.FGlyphTextLayout.Free();
				this.FBevel.set_OnChange(null);
				this.FBevel.Free();
				this.FFont3D.set_OnChange(null);
				this.FFont3D.Free();
				base.Destroy();
				this.Disposed_ = true;
			}
		}
		
		public override void CorrectBounds() {
			// Resizes only an unaligned AutoSize label that is not being loaded; in every other
			// case the bounds are left alone.
			if ( (this.Align == Borland.Vcl.Controls.TAlign.alNone) && this.AutoSize && (((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (int)Borland.Vcl.Classes.TComponentState.csLoading) == 0) ) {
				int DrawFlags;
				Borland.Vcl.Types.TRect rgSrc1 = default(Borland.Vcl.Types.TRect);
				Borland.Vcl.Types.TRect glRect = default(Borland.Vcl.Types.TRect);
				rgSrc1 = this.ClientRect;
				DrawFlags = 0;
				DrawFlags = this.DrawTextBiDiModeFlags(DrawFlags);
				// Measures the caption using the 3D font, font, line, accelerator and bevel
				// settings, and writes the extent into rgSrc1 through the ref argument.
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalcExt(this.Canvas, this.GetLabelText(), this.FFont3D, ref rgSrc1, this.Font, this.MultiLine, this.ShowAccelChar, this.Bevel.BevelExtend, DrawFlags);
				if ( this.Parent is TLMDCustomStatusBar ) {
					rgSrc1.Right = (int)(rgSrc1.Right + ((TLMDCustomStatusBar)((TLMDCustomStatusBar)(this.Parent))).GetControlGap());
				}
				if ( ! this.IMLEmpty() ) {
					glRect = this.ImageList.ItemRect(this.ListIndex, this.ImageIndex);
				}
				else {
					glRect = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
				}
				{
					TLMDTextArrange textArrange = this.FGlyphTextLayout.AlignText2Glyph;
					// Arrangement values below 4 put glyph and text side by side: width grows by
					// glyph width plus Spacing, and height stretches to cover the glyph. Values 4
					// to 7 stack them, adding glyph bottom plus Spacing to the height. Higher
					// values leave the glyph out. Example: text 0,0,40,13, glyph 0,0,16,16,
					// Spacing 4, a value below 4 and zero offsets give SetBounds(Left, Top, 60,
					// 16).
					if ( (byte)textArrange < 4 ) {
						rgSrc1.Right = rgSrc1.Right + (glRect.Right - glRect.Left + this.FGlyphTextLayout.Spacing);
						if ( rgSrc1.Top < glRect.Top ) {
							rgSrc1.Top = glRect.Top;
						}
						if ( rgSrc1.Bottom < glRect.Bottom ) {
							rgSrc1.Bottom = glRect.Bottom;
						}
					}
					else if ( (byte)textArrange < 8 ) {
						rgSrc1.Bottom = rgSrc1.Bottom + (int)(glRect.Bottom + this.FGlyphTextLayout.Spacing);
						if ( rgSrc1.Right < glRect.Right ) {
							rgSrc1.Right = glRect.Right;
						}
					}
				}
				rgSrc1.Right = rgSrc1.Right + (int)(this.FGlyphTextLayout.OffsetX);
				rgSrc1.Bottom = rgSrc1.Bottom + (int)(this.FGlyphTextLayout.OffsetY);
				// Right and Bottom serve as the new width and height, and the current position is
				// kept.
				this.SetBounds(this.Left, this.Top, rgSrc1.Right, rgSrc1.Bottom);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public TLMDGlyphTextLayout Alignment {
			get {
				return this.FGlyphTextLayout;
			}
			set {
				this.SetGlyphText(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public TLMDBevel Bevel {
			get {
				return this.FBevel;
			}
			set {
				this.SetBevel(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public TLMD3DCaption Font3D {
			get {
				return this.FFont3D;
			}
			set {
				this.SetFont3D(value);
			}
		}
		/// <summary>
		/// Runs Unit's type initializer before this class is first used.
		/// </summary>
		static TLMDCustomGlyphLabel() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
