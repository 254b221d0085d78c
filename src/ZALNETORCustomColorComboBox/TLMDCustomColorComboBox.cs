using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;

namespace ZALNETOR.Vcl.ZALNETORCustomColorComboBox
{
	/// <summary>
	/// A colour picker combo box: the sixteen standard colours, each drawn as a swatch with its
	/// name; SelectedColor is the colour of the chosen item, and a colour that is not in the list
	/// is added when it is selected. Execute and ExecuteEnh pick a colour with the colour dialog.
	/// </summary>
	public class TLMDCustomColorComboBox : TLMDCustomComboBox
	{
		internal static readonly TColor[] DefaultColors = { TColor.clBlack, TColor.clMaroon, TColor.clGreen, TColor.clOlive, TColor.clNavy, TColor.clPurple, TColor.clTeal, TColor.clGray, TColor.clSilver, TColor.clRed, TColor.clLime, TColor.clYellow, TColor.clBlue, TColor.clFuchsia, TColor.clAqua, TColor.clWhite };

		internal TStrings FCustomColors;

		internal int IndexOfColor(TColor aValue)
		{
			for (int i = 0; i < Items.Count; i++)
				if ((TColor)Items.get_Objects(i) == aValue)
					return i;
			return -1;
		}

		internal void AddColor(TColor aValue)
		{
			string name = Borland.Vcl.Graphics.Unit.ColorToString(aValue);
			// "clRed" is shown as "Red"; other colours keep their hex form.
			if (name.StartsWith("cl"))
				name = name.Substring(2);
			Items.AddObject(name, aValue);
		}

		internal TColor GetSelectedColor()
		{
			if (ItemIndex < 0)
				return TColor.clNone;
			return (TColor)Items.get_Objects(ItemIndex);
		}

		internal void SetSelectedColor(TColor aValue)
		{
			int i = IndexOfColor(aValue);
			if (i < 0)
			{
				AddColor(aValue);
				i = Items.Count - 1;
			}
			if (i != ItemIndex)
			{
				ItemIndex = i;
				Change();
			}
		}

		/// <summary>
		/// The swatch fills the left part of the item, framed in black; the name follows it.
		/// </summary>
		protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
		{
			Canvas.FillRect(Rect);
			if (Index >= 0 && Index < Items.Count)
			{
				int w = (Rect.Bottom - Rect.Top) * 3 / 2;
				TRect swatch = Borland.Vcl.Types.Unit.Rect(Rect.Left + 1, Rect.Top + 1, Rect.Left + 1 + w, Rect.Bottom - 1);
				TColor back = Canvas.Brush.Color;
				Canvas.Brush.Color = TColor.clBlack;
				Canvas.FrameRect(swatch);
				Borland.Vcl.Windows.Unit.InflateRect(ref swatch, -1, -1);
				Canvas.Brush.Color = (TColor)Items.get_Objects(Index);
				Canvas.FillRect(swatch);
				Canvas.Brush.Color = back;
				Canvas.Brush.Style = TBrushStyle.bsClear;
				Canvas.TextOut(swatch.Right + 4, Rect.Top + (Rect.Bottom - Rect.Top - Canvas.TextHeight("Wg")) / 2, Items[Index]);
				Canvas.Brush.Style = TBrushStyle.bsSolid;
			}
			PaintSeparatorLine(Rect, Index);
		}

		/// <summary>
		/// Opens the colour dialog on the selected colour with the combo box's own custom colours.
		/// </summary>
		public bool Execute()
		{
			return ExecuteEnh(FCustomColors);
		}

		/// <summary>
		/// Opens the colour dialog with the custom colours given (shared between several combo
		/// boxes); when it is confirmed, its colour is selected and the custom colours copied back.
		/// </summary>
		public bool ExecuteEnh(TStrings aCustomColors)
		{
			TColorDialog dlg = new TColorDialog(null);
			try
			{
				dlg.Color = SelectedColor;
				if (aCustomColors != null)
					dlg.CustomColors = aCustomColors;
				if (!dlg.Execute())
					return false;
				if (aCustomColors != null)
					aCustomColors.Assign(dlg.CustomColors);
				SelectedColor = dlg.Color;
				return true;
			}
			finally
			{
				dlg.Free();
			}
		}

		public TLMDCustomColorComboBox(Component AOwner)
			: base(AOwner)
		{
			FCustomColors = new TStringList();
			Style = Borland.Vcl.StdCtrls.TComboBoxStyle.csOwnerDrawFixed;
			foreach (TColor c in DefaultColors)
				AddColor(c);
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				FCustomColors.Free();
				base.Destroy();
			}
		}

		[Browsable(true)]
		public TColor SelectedColor
		{
			get
			{
				return GetSelectedColor();
			}
			set
			{
				SetSelectedColor(value);
			}
		}

		[Browsable(false)]
		public TStrings CustomColors
		{
			get
			{
				return FCustomColors;
			}
			set
			{
				FCustomColors.Assign(value);
			}
		}
	}
}
