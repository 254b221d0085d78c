using System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.ZALNETORGlyph
{
	/// <summary>
	/// The glyph of a button: a bitmap strip of NumGlyphs equal images side by side, one per
	/// button look (up, disabled, down, set, mouse over), and the style (standard or explorer)
	/// the button draws it in. It draws the image that fits the button's state together with the
	/// caption. A change is reported through OnChange.
	/// </summary>
	public class TLMDGlyph : TLMDObject
	{
		internal TBitmap FGlyph;
		internal TLMDNumGlyphs FNumGlyphs;
		internal TLMDGlyphStyle FStyle;

		public TLMDGlyph()
		{
			FGlyph = new TBitmap();
			FGlyph.OnChange = GetChange;
			FNumGlyphs = TLMDNumGlyphs.ng1_Width;
			FStyle = TLMDGlyphStyle.gsStandard;
		}

		public override void Dispose()
		{
			if (!Disposed_)
			{
				FGlyph.OnChange = null;
				FGlyph.Free();
				FGlyph = null;
				base.Dispose();
			}
		}

		internal void SetGlyph(TBitmap aValue)
		{
			// The bitmap is copied; null clears the glyph.
			if (aValue == null)
				FGlyph.Assign(null);
			else
				FGlyph.Assign(aValue);
			// A strip whose width is a whole number of squares gives the number of images.
			if (aValue != null && !FGlyph.Empty && FGlyph.Height > 0 && FGlyph.Width % FGlyph.Height == 0)
			{
				int n = FGlyph.Width / FGlyph.Height;
				if (n >= 1 && n <= (int)TLMDNumGlyphs.MaxValue)
					FNumGlyphs = (TLMDNumGlyphs)n;
			}
			Change();
		}

		internal void SetNumGlyphs(TLMDNumGlyphs aValue)
		{
			if (aValue < TLMDNumGlyphs.ng1_Width)
				aValue = TLMDNumGlyphs.ng1_Width;
			if (aValue != FNumGlyphs)
			{
				FNumGlyphs = aValue;
				Change();
			}
		}

		internal void SetStyle(TLMDGlyphStyle aValue)
		{
			if (aValue != FStyle)
			{
				FStyle = aValue;
				Change();
			}
		}

		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TLMDGlyph)
			{
				TLMDGlyph src = (TLMDGlyph)Source;
				FGlyph.Assign(src.FGlyph);
				FNumGlyphs = src.FNumGlyphs;
				FStyle = src.FStyle;
				Change();
				return;
			}
			base.Assign(Source);
		}

		/// <summary>
		/// The image of the strip that shows state: 0 up (and the fallback), 1 disabled, 2 down,
		/// 3 set, 4 mouse over. An image the strip does not hold falls back to the up image.
		/// </summary>
		public int ImageIndexOf(TLMDButtonState state)
		{
			int index;
			switch (state)
			{
				case TLMDButtonState.bsDisabledUp:
				case TLMDButtonState.bsDisabledDown:
					index = 1;
					break;
				case TLMDButtonState.bsDown:
				case TLMDButtonState.bsCheckedMouseOverDown:
					index = 2;
					break;
				case TLMDButtonState.bsOptionSet:
				case TLMDButtonState.bsCheckedMouseOver:
					index = 3;
					break;
				case TLMDButtonState.bsMouseOver:
				case TLMDButtonState.bsDropDownOpen:
					index = 4;
					break;
				default:
					index = 0;
					break;
			}
			// A set button without its own image shows the down image.
			if (index == 3 && (int)FNumGlyphs < 4)
				index = 2;
			if (index >= (int)FNumGlyphs)
				index = 0;
			return index;
		}

		/// <summary>
		/// The rectangle of one image inside the strip.
		/// </summary>
		public TRect ImageRect(int index)
		{
			int w = FGlyph.Width / Math.Max(1, (int)FNumGlyphs);
			return Borland.Vcl.Types.Unit.Rect(index * w, 0, (index + 1) * w, FGlyph.Height);
		}

		/// <summary>
		/// Draws the caption with the image for State into aRect of aCanvas, placed by aLayout.
		/// A disabled button without its own disabled image gets the up image drawn greyed
		/// (dtDisabled in Styles). A pressed button is drawn one pixel down and right. The glyph's
		/// bottom-left pixel is its transparent colour.
		/// </summary>
		public TLMDWhereRect DrawButtonGlyphAndText(TCanvas aCanvas, string aCaption, ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption aFontFx, TRect aRect, TLMDButtonState State, ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout aLayout, TLMDDrawTextStyles Styles, bool MultiLine, int TextFlags)
		{
			TRect src = default(TRect);
			TCanvas srcCanvas = null;
			TColor transColor = (TColor)0x1fffffff;
			if (!FGlyph.Empty)
			{
				int index = ImageIndexOf(State);
				src = ImageRect(index);
				srcCanvas = FGlyph.Canvas;
				transColor = FGlyph.Canvas.get_Pixels(0, FGlyph.Height - 1);
				// No disabled image of its own: the up image is drawn in the disabled style.
				if ((State == TLMDButtonState.bsDisabledUp || State == TLMDButtonState.bsDisabledDown) && index == 0)
					Styles = (Styles & ~TLMDDrawTextStyles.dtEnabled) | TLMDDrawTextStyles.dtDisabled;
			}
			if (State == TLMDButtonState.bsDown || State == TLMDButtonState.bsOptionSet || State == TLMDButtonState.bsCheckedMouseOverDown || State == TLMDButtonState.bsDisabledDown)
			{
				aRect.Left++; aRect.Top++; aRect.Right++; aRect.Bottom++;
			}
			return ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyphExt(aCanvas, aCaption, aFontFx, aRect, srcCanvas, ref src, null, transColor, aLayout, MultiLine, true, true, Styles, TextFlags);
		}

		public TBitmap Glyph
		{
			get { return FGlyph; }
			set { SetGlyph(value); }
		}

		public TLMDNumGlyphs NumGlyphs
		{
			get { return FNumGlyphs; }
			set { SetNumGlyphs(value); }
		}

		public TLMDGlyphStyle Style
		{
			get { return FStyle; }
			set { SetStyle(value); }
		}
	}
}
