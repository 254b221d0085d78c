using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORCustomStatusBar;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORStatusBar
{
	/// <summary>
	/// A status bar at the bottom of its parent: a row of panels (Panels), each drawn in its own
	/// bevel with its text, by the owner (OnDrawPanel) or holding an embedded panel control; or,
	/// with SimplePanel, one text (SimpleText) across the whole bar. A click on a panel is
	/// reported by OnPanelClick with the panel's number.
	/// </summary>
	public class TLMDStatusBar : TLMDCustomStatusBar
	{
		/// <summary>
		/// Class reference of TLMDStatusBar.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class StatusBarFactory : ComponentClass
		{
			public static StatusBarFactory Instance;

			public StatusBarFactory()
			{
				FInstanceTypeHandle = typeof(TLMDStatusBar).TypeHandle;
			}

			static StatusBarFactory()
			{
				Instance = new StatusBarFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDStatusBar).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDStatusBar(AOwner);
			}
		}

		internal TLMDStatusPanels FPanels;
		internal TLMD3DCaption FFont3D;
		internal TLMDAlignment FAlignment;
		internal bool FSimplePanel;
		internal string FSimpleText;
		internal bool FOldStyle;
		internal TLMDOnPanelClick FOnPanelClick;
		internal TLMDOwnerDrawPanel FOnDrawPanel;

		public TLMDStatusBar(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FPanels = new TLMDStatusPanels(this);
			FFont3D = new TLMD3DCaption();
			FFont3D.OnChange = this.GetChange;
			FAlignment = TLMDAlignment.agCenterLeft;
			FSimpleText = "";
			Align = TAlign.alBottom;
			Height = 19;
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				FFont3D.OnChange = null;
				FPanels.Destroy();
				FFont3D.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// The rectangle of panel Index: each panel starts Left pixels after the end of the one
		/// before it (the first after the bar's bevel) and is Size pixels wide.
		/// </summary>
		public TRect GetPanelRect(int Index)
		{
			StatusPanelRectHolder h;
			int ext = GetBevel().BevelExtend;
			int x = ext;
			h.aRect = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
			for (int i = 0; i <= Index && i < FPanels.Count; i++)
			{
				x += FPanels[i].Left;
				h.aRect = Borland.Vcl.Types.Unit.Rect(x, ext + 1, x + FPanels[i].Size, Height - ext - 1);
				x += FPanels[i].Size;
			}
			return h.aRect;
		}

		/// <summary>
		/// The number of the panel at X, or -1 between and after the panels.
		/// </summary>
		public int PanelAt(int X)
		{
			for (int i = 0; i < FPanels.Count; i++)
			{
				TRect r = GetPanelRect(i);
				if (X >= r.Left && X < r.Right)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// One panel changed: its embedded control is placed again and the bar repainted.
		/// </summary>
		public void UpdatePanel(int Index)
		{
			PlacePanelControl(Index);
			Invalidate();
		}

		/// <summary>
		/// An embedded panel control (style spPanel) fills its panel inside the panel's bevel
		/// and is shown; outside the simple mode only.
		/// </summary>
		internal void PlacePanelControl(int Index)
		{
			if (Index < 0 || Index >= FPanels.Count)
				return;
			TLMDStatusPanel p = FPanels[Index];
			if (p.Style != TLMDStatusPanelStyle.spPanel || p.Control == null || p.Bevel == null)
				return;
			TRect r = GetPanelRect(Index);
			int e = p.Bevel.BevelExtend;
			p.Control.SetBounds(r.Left + e, r.Top + e, r.Right - r.Left - 2 * e, r.Bottom - r.Top - 2 * e);
			p.Control.Visible = !FSimplePanel;
		}

		protected internal override void Resize()
		{
			base.Resize();
			for (int i = 0; i < FPanels.Count; i++)
				PlacePanelControl(i);
		}

		/// <summary>
		/// Draws the text in aRect with the font and 3D effect given, aligned as aAlignment says.
		/// </summary>
		internal void DrawPanelText(string aText, TRect aRect, TFont aFont, TLMD3DCaption aFont3D, TLMDAlignment aAlignment)
		{
			Canvas.Brush.Style = TBrushStyle.bsClear;
			Canvas.Font = aFont;
			// single line, no prefix, no clipping
			int TF = 32 | 2048 | 256 | ZALNETOR.Vcl.ZALNETORGraph.Unit.TLMDALIGNFLAGS[(int)aAlignment];
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(Canvas, aText, aFont3D, aRect, TF,
				(TLMDDrawTextStyles)(ushort)(8 | (1 << (Enabled ? 1 : 0))), IntPtr.Zero);
		}

		protected internal override void Paint()
		{
			base.Paint();
			TRect r = GetClientRect();
			int ext = GetBevel().BevelExtend;
			if (FSimplePanel)
			{
				r = Borland.Vcl.Types.Unit.Rect(r.Left + ext + 2, r.Top + ext, r.Right - ext - 2, r.Bottom - ext);
				DrawPanelText(FSimpleText, r, GetFont(), FFont3D, FAlignment);
				return;
			}
			for (int i = 0; i < FPanels.Count; i++)
			{
				TLMDStatusPanel p = FPanels[i];
				// A panel being added is repainted from its collection before its own
				// constructor has made its bevel and fonts: it is drawn once that is done.
				if (p.Bevel == null || p.Font3D == null)
					continue;
				r = p.Bevel.PaintBevel(Canvas, GetPanelRect(i), true);
				switch (p.Style)
				{
					case TLMDStatusPanelStyle.spText:
						DrawPanelText(p.Text, Borland.Vcl.Types.Unit.Rect(r.Left + 2, r.Top, r.Right - 2, r.Bottom), p.Font, p.Font3D, p.Alignment);
						break;
					case TLMDStatusPanelStyle.spOwnerDraw:
						if (FOnDrawPanel != null)
							FOnDrawPanel(this, i, r, Canvas);
						break;
					case TLMDStatusPanelStyle.spPanel:
						PlacePanelControl(i);
						break;
				}
			}
		}

		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			base.MouseUp(Button, Shift, X, Y);
			if (!FSimplePanel && FOnPanelClick != null)
			{
				int nr = PanelAt(X);
				if (nr >= 0)
					FOnPanelClick(this, nr);
			}
		}

		internal void SetSimplePanel(bool aValue)
		{
			if (aValue != FSimplePanel)
			{
				FSimplePanel = aValue;
				for (int i = 0; i < FPanels.Count; i++)
					PlacePanelControl(i);
				Invalidate();
			}
		}

		internal void SetSimpleText(string aValue)
		{
			if (String.CompareOrdinal(FSimpleText ?? "", aValue ?? "") != 0)
			{
				FSimpleText = aValue;
				if (FSimplePanel)
					Invalidate();
			}
		}

		internal void SetAlignment(TLMDAlignment aValue)
		{
			if (aValue != FAlignment)
			{
				FAlignment = aValue;
				Invalidate();
			}
		}

		[Browsable(true)]
		public TLMDStatusPanels Panels
		{
			get { return FPanels; }
			set { FPanels.Assign(value); }
		}

		[Browsable(true)]
		public TLMD3DCaption Font3D
		{
			get { return FFont3D; }
			set { FFont3D.Assign(value); }
		}

		/// <summary>
		/// Alignment of the simple text.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(TLMDAlignment.agCenterLeft)]
		public TLMDAlignment Alignment
		{
			get { return FAlignment; }
			set { SetAlignment(value); }
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public bool SimplePanel
		{
			get { return FSimplePanel; }
			set { SetSimplePanel(value); }
		}

		[Browsable(true)]
		public string SimpleText
		{
			get { return FSimpleText; }
			set { SetSimpleText(value); }
		}

		/// <summary>
		/// An old-style bar holds its information as child labels (the designer's presets) rather
		/// than as panels.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(false)]
		public bool OldStyle
		{
			get { return FOldStyle; }
			set { FOldStyle = value; }
		}

		public event TLMDOnPanelClick OnPanelClick
		{
			add { FOnPanelClick += value; }
			remove { FOnPanelClick -= value; }
		}

		public event TLMDOwnerDrawPanel OnDrawPanel
		{
			add { FOnDrawPanel += value; }
			remove { FOnDrawPanel -= value; }
		}

		static TLMDStatusBar()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
