using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomListBox;

namespace ZALNETOR.Vcl.ZALNETORListBox
{
	/// <summary>
	/// The list box of the palette: the custom list box with grid lines between the items
	/// (GridLines), per-item colours and font (OnGetLineSettings) and sorting by a comparison of
	/// its own (OnCompareItem).
	/// </summary>
	public class TLMDListBox : TLMDCustomListBox
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TLMDListBoxFactory : TLMDCustomListBox.TLMDCustomListBoxFactory
		{
			public static new TLMDListBoxFactory Instance;

			public TLMDListBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDListBox).TypeHandle;
				FClassParent = TLMDCustomListBox.TLMDCustomListBoxFactory.Instance;
			}

			static TLMDListBoxFactory()
			{
				Instance = new TLMDListBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDListBox).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TLMDListBox(AOwner);
			}
		}

		internal TLMDLBGridLines FGridLines;
		internal THeaderControl FHeader;
		internal ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel FBevel;
		internal bool FVirtualAutoWidth;
		internal TLMDLBCompareItemEvent FOnCompareItem;
		internal TLMDLBGetLineSettingsEvent FOnGetLineSettings;

		internal void SetGridLines(TLMDLBGridLines aValue)
		{
			if (aValue != FGridLines)
			{
				FGridLines = aValue;
				Invalidate();
			}
		}

		/// <summary>
		/// OnGetLineSettings may change the background colour and the font of the item first; a
		/// Transparent list still shows its parent's colour behind unselected items. The grid
		/// lines follow: glHorizontal under the item, glVertical at the end of its one column.
		/// </summary>
		protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
		{
			if (FOnGetLineSettings != null)
			{
				TColor bColor = Canvas.Brush.Color;
				FOnGetLineSettings(this, Index, State, ref bColor, Canvas.Font);
				Canvas.Brush.Color = bColor;
			}
			if (OnDrawItem == null && FHeader.Sections.Count > 0)
				DrawParts(Index, Rect);
			else
				base.DrawItem(Index, Rect, State);
			if (FGridLines == TLMDLBGridLines.glNone)
				return;
			Canvas.Pen.Color = TColor.clBtnFace;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			if (FGridLines == TLMDLBGridLines.glHorizontal || FGridLines == TLMDLBGridLines.glBoth)
			{
				Canvas.MoveTo(Rect.Left, Rect.Bottom - 1);
				Canvas.LineTo(Rect.Right, Rect.Bottom - 1);
			}
			if (FGridLines == TLMDLBGridLines.glVertical || FGridLines == TLMDLBGridLines.glBoth)
			{
				Canvas.MoveTo(Rect.Right - 1, Rect.Top);
				Canvas.LineTo(Rect.Right - 1, Rect.Bottom);
			}
		}

		/// <summary>
		/// Draws the parts of an item (separated by ';') each in the column of its header section,
		/// from the left; parts past the last section are not drawn.
		/// </summary>
		internal void DrawParts(int Index, TRect Rect)
		{
			Canvas.FillRect(Rect);
			if (Index < 0 || Index >= Items.Count)
				return;
			string[] parts = Items[Index].Split(';');
			TRect r = Rect;
			for (int i = 0; i < parts.Length && i < FHeader.Sections.Count; i++)
			{
				r.Right = r.Left + FHeader.Sections[i].Width;
				TRect textRect = r;
				Borland.Vcl.Windows.Unit.InflateRect(ref textRect, -2, 0);
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(Canvas, parts[i], FFont3D, textRect, GetTextFlags(), (ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0)), IntPtr.Zero);
				r.Left = r.Right;
			}
		}

		/// <summary>
		/// Sets the canvas for drawing an item in State and fills Rect: a selected item in the
		/// highlight colours, another in BackColor (-1: the list's colour) and the list's font.
		/// </summary>
		public void PrepareDrawItem(TRect Rect, TOwnerDrawState State, int BackColor = -1)
		{
			Canvas.Font = Font;
			if ((State & TOwnerDrawState.odSelected) != 0)
			{
				Canvas.Brush.Color = TColor.clHighlight;
				Canvas.Font.Color = TColor.clHighlightText;
			}
			else
				Canvas.Brush.Color = BackColor == -1 ? Color : (TColor)BackColor;
			Canvas.FillRect(Rect);
		}

		/// <summary>Adds an item made of Parts, separated by ';' (one per header section); returns its index.</summary>
		public int AddLine(params string[] Parts)
		{
			return Items.Add(string.Join(";", Parts));
		}

		/// <summary>The header whose sections are the columns of the items' parts; shown at the top of the list while it has sections.</summary>
		[Browsable(false)]
		public THeaderControl Header
		{
			get { return FHeader; }
		}

		/// <summary>The header's sections: a title and a width for each column.</summary>
		public THeaderSections HeaderSections
		{
			get { return FHeader.Sections; }
			set { FHeader.Sections = value; }
		}

		/// <summary>The font of the header's section titles.</summary>
		public TFont HeaderFont
		{
			get { return FHeader.Font; }
			set { FHeader.Font.Assign(value); }
		}

		/// <summary>Whether the sections' widths follow the items' parts.</summary>
		[Browsable(false)]
		public bool VirtualAutoWidth
		{
			get { return FVirtualAutoWidth; }
			set { FVirtualAutoWidth = value; }
		}

		/// <summary>The bevel of the list box.</summary>
		public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
		{
			get { return FBevel; }
			set { FBevel.Assign(value); }
		}

		/// <summary>
		/// Orders the items by OnCompareItem (a negative result puts s1 first), or by their text
		/// ignoring case when it is not assigned. Items that compare equal keep their order, and
		/// each keeps its object.
		/// </summary>
		public void Sort()
		{
			Items.BeginUpdate();
			try
			{
				for (int i = 1; i < Items.Count; i++)
				{
					for (int j = i; j > 0; j--)
					{
						sbyte result;
						if (FOnCompareItem != null)
						{
							result = 0;
							FOnCompareItem(this, Items[j - 1], Items[j], ref result);
						}
						else
						{
							result = (sbyte)Math.Sign(Borland.Vcl.SysUtils.Unit.CompareText(Items[j - 1], Items[j]));
						}
						if (result <= 0)
							break;
						Items.Exchange(j - 1, j);
					}
				}
			}
			finally
			{
				Items.EndUpdate();
			}
		}

		/// <summary>
		/// Replaces part aPart (from 0) of item Index, whose parts are separated by ';', and keeps
		/// the others; parts missing up to aPart are added empty.
		/// </summary>
		public void SetItemPart(int Index, int aPart, string aValue)
		{
			var parts = new System.Collections.Generic.List<string>(Items[Index].Split(';'));
			while (parts.Count <= aPart)
				parts.Add("");
			parts[aPart] = aValue;
			Items[Index] = string.Join(";", parts);
		}

		public TLMDListBox(Component AOwner) : base(AOwner)
		{
			FGridLines = TLMDLBGridLines.glNone;
			FHeader = new THeaderControl(this);
			// The header sits at the top of the list, over the columns it titles.
			FHeader.Parent = this;
			FHeader.Align = Borland.Vcl.Controls.TAlign.alTop;
			FBevel = new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel();
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TLMDLBGridLines GridLines
		{
			get
			{
				return FGridLines;
			}
			set
			{
				SetGridLines(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLMDLBCompareItemEvent get_OnCompareItem()
		{
			return FOnCompareItem;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnCompareItem(TLMDLBCompareItemEvent Value)
		{
			FOnCompareItem = Value;
		}

		public event TLMDLBCompareItemEvent OnCompareItem
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnCompareItem(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// One handler at a time: add replaces it, remove clears it only if it is the
				// current one.
				if (ReferenceEquals(get_OnCompareItem(), value))
					set_OnCompareItem(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLMDLBGetLineSettingsEvent get_OnGetLineSettings()
		{
			return FOnGetLineSettings;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetLineSettings(TLMDLBGetLineSettingsEvent Value)
		{
			FOnGetLineSettings = Value;
		}

		public event TLMDLBGetLineSettingsEvent OnGetLineSettings
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetLineSettings(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (ReferenceEquals(get_OnGetLineSettings(), value))
					set_OnGetLineSettings(null);
			}
		}
	}
}
