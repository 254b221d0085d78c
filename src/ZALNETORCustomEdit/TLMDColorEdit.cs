using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORCustomBrowseEdit;

namespace ZALNETOR.Vcl.ZALNETORColorEdit
{
	/// <summary>
	/// A colour edit: its browse button opens the colour dialog on SelectedColor, and the box
	/// shows the colour as PaintMode says: its name (ceText), its name in that colour
	/// (ceColoredText), a swatch after or before the name (ceTextColor, ceColorText) or only the
	/// swatch (ceColor).
	/// </summary>
	public class TLMDColorEdit : TLMDCustomBrowseEdit
	{
		/// <summary>Class reference of TLMDColorEdit (the designer's palette entry).</summary>
		public class ColorEditFactory : Borland.Delphi.System.ComponentClass
		{
			public static ColorEditFactory Instance;

			public ColorEditFactory()
			{
				FInstanceTypeHandle = typeof(TLMDColorEdit).TypeHandle;
			}

			static ColorEditFactory()
			{
				Instance = new ColorEditFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDColorEdit).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDColorEdit(AOwner);
			}
		}

		internal TColor FSelectedColor;
		internal TLMDColorEditPaint FPaintMode;
		internal TFont FColorFont;

		public TLMDColorEdit(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			FSelectedColor = TColor.clBlack;
			FPaintMode = TLMDColorEditPaint.ceTextColor;
			ReadOnly = true;
			Text = Borland.Vcl.Graphics.Unit.ColorToString(FSelectedColor);
		}

		protected internal override void DoBrowse()
		{
			if (!Focused())
				SetFocus();
			Borland.Vcl.Dialogs.TColorDialog dialog = new Borland.Vcl.Dialogs.TColorDialog(Borland.Vcl.Forms.Unit.Application);
			try
			{
				dialog.Color = FSelectedColor;
				if (OnBeforeBrowse != null)
					OnBeforeBrowse(dialog);
				if (dialog.Execute())
				{
					SelectedColor = dialog.Color;
					if (OnDlgChange != null)
						OnDlgChange(this);
				}
				if (OnBrowse != null)
					OnBrowse(dialog);
			}
			finally
			{
				dialog.Free();
			}
		}

		/// <summary>The swatch alone shows no name.</summary>
		protected internal override void CreateSpecialText(ref string s)
		{
			base.CreateSpecialText(ref s);
			if (FPaintMode == TLMDColorEditPaint.ceColor)
				s = "";
		}

		/// <summary>The text gives way to a square swatch at its right or left.</summary>
		protected internal override void ModifyTextRect()
		{
			base.ModifyTextRect();
			int w = FTextRect.Bottom - FTextRect.Top;
			if (FPaintMode == TLMDColorEditPaint.ceTextColor)
				FTextRect.Right -= w + 2;
			else if (FPaintMode == TLMDColorEditPaint.ceColorText)
				FTextRect.Left += w + 2;
		}

		protected internal override void DrawSpecialTextBackground(TCanvas aCanvas, TRect aRect)
		{
			base.DrawSpecialTextBackground(aCanvas, aRect);
			TRect swatch;
			int w = FTextRect.Bottom - FTextRect.Top;
			switch (FPaintMode)
			{
				case TLMDColorEditPaint.ceColor:
					swatch = FTextRect;
					break;
				case TLMDColorEditPaint.ceTextColor:
					swatch = new TRect(FTextRect.Right + 2, FTextRect.Top, FTextRect.Right + 2 + w, FTextRect.Bottom);
					break;
				case TLMDColorEditPaint.ceColorText:
					swatch = new TRect(FTextRect.Left - 2 - w, FTextRect.Top, FTextRect.Left - 2, FTextRect.Bottom);
					break;
				default:
					return;
			}
			aCanvas.Brush.Style = TBrushStyle.bsSolid;
			aCanvas.Brush.Color = FSelectedColor;
			aCanvas.Pen.Color = TColor.clBlack;
			aCanvas.Rectangle(swatch.Left, swatch.Top, swatch.Right, swatch.Bottom);
		}

		/// <summary>In ceColoredText mode the name is written in the colour it names.</summary>
		protected internal override TFont GetFont()
		{
			TFont f = base.GetFont();
			if (FPaintMode != TLMDColorEditPaint.ceColoredText)
				return f;
			if (FColorFont == null)
				FColorFont = new TFont();
			FColorFont.Assign(f);
			FColorFont.Color = FSelectedColor;
			return FColorFont;
		}

		/// <summary>The colour shown; set, the text becomes its name.</summary>
		[Browsable(true)]
		public TColor SelectedColor
		{
			get { return FSelectedColor; }
			set
			{
				FSelectedColor = value;
				Text = Borland.Vcl.Graphics.Unit.ColorToString(value);
				Invalidate();
			}
		}

		[Browsable(true)]
		public TLMDColorEditPaint PaintMode
		{
			get { return FPaintMode; }
			set
			{
				if (value != FPaintMode)
				{
					FPaintMode = value;
					ChangedText(1);
					SetupRects();
					Invalidate();
				}
			}
		}

		static TLMDColorEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORColorEdit unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBrowseEdit.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
		}
	}
}
