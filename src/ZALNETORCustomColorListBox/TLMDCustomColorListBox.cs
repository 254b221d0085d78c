using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORBoundLabel;
using ZALNETOR.Vcl.ZALNETORCustomListBox;

namespace ZALNETOR.Vcl.ZALNETORCustomColorListBox
{
	/// <summary>
	/// A list box of colours: each item is a colour name as ColorToString gives it ("clRed",
	/// "$00123456"), drawn as a swatch framed in black with the name beside it ("Red"). The
	/// indexer gives the colour of an item. With HasBoundLabel a bound label sits next to the box
	/// (LabelPosition, LabelSpacing, LabelSync).
	/// </summary>
	public class TLMDCustomColorListBox : TLMDCustomListBox
	{
		internal bool FHasBoundLabel;
		internal TLMDBoundLabel FEditLabel;
		internal TLabelPosition FLabelPosition;
		internal int FLabelSpacing;
		internal bool FLabelSync;

		/// <summary>
		/// The name shown for item aValue: a colour constant without its "cl" prefix.
		/// </summary>
		protected internal override string GetStringValue(int aValue)
		{
			string name = Items[aValue];
			if (name.StartsWith("cl"))
				name = name.Substring(2);
			return name;
		}

		/// <summary>
		/// The swatch fills the left part of the item, framed in black; the name follows it.
		/// </summary>
		protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
		{
			if (OnDrawItem != null || Index < 0 || Index >= Items.Count)
			{
				base.DrawItem(Index, Rect, State);
				return;
			}
			Canvas.FillRect(Rect);
			int w = (Rect.Bottom - Rect.Top) * 3 / 2;
			TRect swatch = Borland.Vcl.Types.Unit.Rect(Rect.Left + 1, Rect.Top + 1, Rect.Left + 1 + w, Rect.Bottom - 1);
			TColor back = Canvas.Brush.Color;
			Canvas.Brush.Color = TColor.clBlack;
			Canvas.FrameRect(swatch);
			Borland.Vcl.Windows.Unit.InflateRect(ref swatch, -1, -1);
			Canvas.Brush.Color = Borland.Vcl.Graphics.Unit.StringToColor(Items[Index]);
			Canvas.FillRect(swatch);
			Canvas.Brush.Color = back;
			Canvas.Brush.Style = TBrushStyle.bsClear;
			Canvas.TextOut(swatch.Right + 4, Rect.Top + (Rect.Bottom - Rect.Top - Canvas.TextHeight("Wg")) / 2, GetStringValue(Index));
			Canvas.Brush.Style = TBrushStyle.bsSolid;
		}

		/// <summary>
		/// Places the bound label next to the box with FLabelSpacing as the gap; with LabelSync it
		/// takes the box's width (above, below) or height (left, right).
		/// </summary>
		internal void SetLabelPosition([In] TLabelPosition Value)
		{
			FLabelPosition = Value;
			if (FEditLabel == null || (Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csReading)) != 0)
				return;
			TPoint NewPos = new TPoint();
			switch (Value)
			{
				case TLabelPosition.lpAbove:
					NewPos = Borland.Vcl.Types.Unit.Point(Left, Top - FEditLabel.Height - FLabelSpacing);
					break;
				case TLabelPosition.lpBelow:
					NewPos = Borland.Vcl.Types.Unit.Point(Left, Top + Height + FLabelSpacing);
					break;
				case TLabelPosition.lpLeft:
					NewPos = Borland.Vcl.Types.Unit.Point(Left - FEditLabel.Width - FLabelSpacing, Top);
					break;
				case TLabelPosition.lpRight:
					NewPos = Borland.Vcl.Types.Unit.Point(Left + Width + FLabelSpacing, Top);
					break;
			}
			if (!FLabelSync)
				FEditLabel.SetBounds(NewPos.X, NewPos.Y, FEditLabel.Width, FEditLabel.Height);
			else if ((int)Value < 2)
				FEditLabel.SetBounds(NewPos.X, NewPos.Y, Width, FEditLabel.Height);
			else
				FEditLabel.SetBounds(NewPos.X, NewPos.Y, FEditLabel.Width, Height);
		}

		internal void SetLabelSpacing([In] int Value)
		{
			FLabelSpacing = Value;
			SetLabelPosition(FLabelPosition);
		}

		internal void SetLabelSync([In] bool Value)
		{
			if (FLabelSync != Value)
			{
				FLabelSync = Value;
				// A synced label must not size itself, or it would undo the size taken from the box.
				if (FLabelSync && FEditLabel != null && FEditLabel.AutoSize)
					FEditLabel.AutoSize = false;
				SetLabelPosition(FLabelPosition);
			}
		}

		internal void SetHasLabel(bool aValue)
		{
			if (aValue == FHasBoundLabel)
				return;
			FHasBoundLabel = aValue;
			if (aValue)
			{
				FEditLabel = new TLMDBoundLabel(this);
				FEditLabel.FreeNotification(this);
				FEditLabel.FocusControl = this;
				if (Parent != null)
					FEditLabel.Parent = Parent;
				SetLabelPosition(FLabelPosition);
			}
			else if (FEditLabel != null)
			{
				FEditLabel.Free();
				FEditLabel = null;
			}
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Equals(AComponent, FEditLabel) && Operation == TOperation.opRemove)
				FEditLabel = null;
		}

		protected internal override void SetParent(TWinControl AParent)
		{
			base.SetParent(AParent);
			if (FEditLabel != null)
			{
				// The label goes along with the box.
				FEditLabel.Parent = AParent;
				SetLabelPosition(FLabelPosition);
			}
		}

		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
			SetLabelPosition(FLabelPosition);
		}

		public TLMDCustomColorListBox(Component AOwner) : base(AOwner)
		{
			FLabelPosition = TLabelPosition.lpAbove;
			FLabelSpacing = 3;
		}

		/// <summary>
		/// The colour of item Index, as a number (the form the gradient's colour list keeps).
		/// </summary>
		public int this[int Index]
		{
			get
			{
				return (int)Borland.Vcl.Graphics.Unit.StringToColor(Items[Index]);
			}
		}

		protected internal bool HasBoundLabel
		{
			get { return FHasBoundLabel; }
			set { SetHasLabel(value); }
		}

		protected internal TLabelPosition LabelPosition
		{
			get { return FLabelPosition; }
			set { SetLabelPosition(value); }
		}

		protected internal int LabelSpacing
		{
			get { return FLabelSpacing; }
			set { SetLabelSpacing(value); }
		}

		protected internal bool LabelSync
		{
			get { return FLabelSync; }
			set { SetLabelSync(value); }
		}

		protected internal TLMDBoundLabel EditLabel
		{
			get { return FEditLabel; }
		}
	}
}
