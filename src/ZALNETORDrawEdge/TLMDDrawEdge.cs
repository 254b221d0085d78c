/*
 * Draws an edge, a diagonal line or a standard frame over the control's client area, using Win32
 * DrawEdge or ZALNETORDrawStdFrame. Seven fields hold the look. Each of the control's own
 * properties sets its field through a Set method that stores the value only when it changed and
 * then calls Invalidate, so Paint later rebuilds the flags from the fields. The other properties
 * only re-publish inherited members. A nested factory with chained static constructors creates the
 * control for an owner and starts its unit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using ZALNETOR.Vcl;
using Borland.Vcl.Graphics;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.ZALNETORBoundLabel;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORGraphicControl;
using ZALNETOR.Vcl.ZALNETORCaption;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCustomImageList;

namespace ZALNETOR.Vcl.ZALNETORDrawEdge
{

	public class TLMDDrawEdge : TLMDControl
	{
		/// <summary>
		/// Instance is made once in the static constructor, which then forces TLMDDrawEdge's own
		/// static constructor. CreateInstance always returns a new TLMDDrawEdge for the given
		/// owner.
		/// </summary>
		public class TLMDDrawEdgeFactory : Borland.Delphi.System.ComponentClass
		{
			public static TLMDDrawEdgeFactory Instance;

			public TLMDDrawEdgeFactory()
			{
				FInstanceTypeHandle = typeof(TLMDDrawEdge).TypeHandle;
			}

			static TLMDDrawEdgeFactory()
			{
				Instance = new TLMDDrawEdgeFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDDrawEdge).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDDrawEdge(AOwner);
			}
		}

		#region Instance fields

		/// <summary>
		/// These are the fields Paint reads. FShape is used only for esStandard, FDiagonal only for
		/// esDiagonal and FFrame only for esEdge.
		/// </summary>
		internal TLMDDiagonalStyle FDiagonal;
		internal TLMDEdgeStyle FEdgeStyle;
		internal bool FFilled;
		internal TLMDFrameSides FFrame;
		internal TLMDBorderStyle FShape;
		internal bool FSoft;
		internal TLMDDrawEdgeStyle FStyle;

		#endregion

		/// <summary>
		/// Index selects the field: 0 is Filled and 1 is Soft. An unchanged value returns before
		/// Invalidate, while any other index changes nothing yet still invalidates the control.
		/// </summary>
		internal void SetBoolean(int Index, bool aValue)
		{
			switch (Index)
			{
				case 0:
if (aValue == FFilled)
						return;
					FFilled = aValue;
break;
				case 1:
if (aValue == FSoft)
						return;
					FSoft = aValue;
					break;
			}
			Invalidate();
		}

		/// <summary>
		/// The setters below all follow one pattern: an equal value is ignored, so no repaint is
		/// queued.
		/// </summary>
		internal void SetDiagonal(TLMDDiagonalStyle aValue)
		{
			if (aValue != FDiagonal)
			{
				FDiagonal = aValue;
				Invalidate();
			}
		}

		internal void SetEdgeStyle(TLMDEdgeStyle aValue)
		{
			if (aValue != FEdgeStyle)
			{
				FEdgeStyle = aValue;
				Invalidate();
			}
		}

		internal void SetFrame(TLMDFrameSides aValue)
		{
			if (aValue != FFrame)
			{
				FFrame = aValue;
				Invalidate();
			}
		}

		internal void SetStyle(TLMDDrawEdgeStyle aValue)
		{
			if (aValue != FStyle)
			{
				FStyle = aValue;
				Invalidate();
			}
		}

		internal void SetShape(TLMDBorderStyle aValue)
		{
			if (aValue != FShape)
			{
				FShape = aValue;
				Invalidate();
			}
		}

		/// <summary>
		/// The Win32 DrawEdge flags are built up here: BF_SOFT (4096) and BF_MIDDLE (2048) come
		/// first, then sides or a diagonal are ORed in. The edge value is computed only for the
		/// edge and diagonal styles. For esStandard it stays 0, and f is passed to
		/// ZALNETORDrawStdFrame instead, still carrying the soft and filled bits.
		/// </summary>
		protected internal override void Paint()
		{
			int f = 0;
			int edge = 0;
			TRect r = ClientRect;
			{
				if (FSoft)
					f = 4096;
				if (FFilled)
					f |= 2048;
				// The edge value matters only for the DrawEdge styles; an EdgeStyle not listed
				// below leaves it 0.
				if (FStyle != TLMDDrawEdgeStyle.esStandard)
					switch (FEdgeStyle)
					{
						case TLMDEdgeStyle.etRaisedInner:
							edge = 4;
							break;
						case TLMDEdgeStyle.etRaisedOuter:
							edge = 1;
							break;
						case TLMDEdgeStyle.etSunkenInner:
							edge = 8;
							break;
						case TLMDEdgeStyle.etSunkenOuter:
							edge = 2;
							break;
						// The combined styles are ORs of the single ones above: etBump 9 is raised
						// outer 1 with sunken inner 8, and etEtched 6 is sunken outer 2 with
						// raised inner 4.
						case TLMDEdgeStyle.etBump:
							edge = 9;
							break;
						case TLMDEdgeStyle.etEtched:
							edge = 6;
							break;
						case TLMDEdgeStyle.etRaised:
							edge = 5;
							break;
						case TLMDEdgeStyle.etSunken:
							edge = 10;
							break;
					}
				switch (FStyle)
				{
					case TLMDDrawEdgeStyle.esEdge:
{
						// Each chosen side adds its bit (left 1, top 2, right 4, bottom 8); with
						// the default of all four sides, f gains 15.
						if ((FFrame & TLMDFrameSides.fsBottom) != 0) f |= 8;
						if ((FFrame & TLMDFrameSides.fsTop) != 0) f |= 2;
						if ((FFrame & TLMDFrameSides.fsRight) != 0) f |= 4;
						if ((FFrame & TLMDFrameSides.fsLeft) != 0) f |= 1;
						Borland.Vcl.Windows.Unit.DrawEdge(Canvas.Handle,ref r,(uint) edge,(uint) f);
					}
						break;
					case TLMDDrawEdgeStyle.esDiagonal:
{
						// Each diagonal value is 16 plus two side bits, e.g. dsEndBottomLeft 25 =
						// 16 + bottom 8 + left 1. With Soft and Filled also set, f becomes 4096 |
						// 2048 | 25 = 6169.
						switch (FDiagonal)
						{
							case TLMDDiagonalStyle.dsEndBottomLeft:
								f |= 25;
								break;
							case TLMDDiagonalStyle.dsEndBottomRight:
								f |= 28;
								break;
							case TLMDDiagonalStyle.dsEndTopLeft:
								f |= 19;
								break;
							case TLMDDiagonalStyle.dsEndTopRight:
								f |= 22;
								break;
						}
						Borland.Vcl.Windows.Unit.DrawEdge(Canvas.Handle,ref r,(uint) edge,(uint) f);
					}
						break;
					case TLMDDrawEdgeStyle.esStandard:
						// The standard frame ignores EdgeStyle, FrameSides and DiagonalStyle. Only
						// FShape and the soft and filled bits in f reach it, and the cast to
						// ushort keeps 4096 and 2048.
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(base.Canvas,ref r,FShape,(ushort) f);
						break;
				}
			}
		}

		/// <summary>
		/// Defaults are an etched edge on all four sides, a 40 by 40 size, neither soft nor filled.
		/// csReplicatable is added to the inherited control style.
		/// </summary>
		public TLMDDrawEdge(Component AOwner) : base(AOwner)
		{
			ControlStyle |= TControlStyle.csReplicatable;
			FDiagonal = TLMDDiagonalStyle.dsEndBottomLeft;
			FEdgeStyle = TLMDEdgeStyle.etEtched;
			FFrame = TLMDFrameSides.fsBottom | TLMDFrameSides.fsLeft | TLMDFrameSides.fsRight | TLMDFrameSides.fsTop;
			FShape = TLMDBorderStyle.lsSingleLowered;
			FStyle = TLMDDrawEdgeStyle.esEdge;
			FSoft = false;
			FFilled = false;
			Width = 40;
			Height = 40;
		}

		[Browsable(true)]
		[TLMDAboutVar]
		#pragma warning disable 109
		new public string About
		{
			[return: TLMDAboutVar]
			get { return base.About; }
			[param: TLMDAboutVar]
			set { base.About = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue((short)0)]

#pragma warning disable 109
		new public TAlign Align
		{
			get { return base.Align; }
			set { base.Align = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue((short)0)]

		public TLMDDiagonalStyle DiagonalStyle
		{
			get { return this.FDiagonal; }
			set { this.SetDiagonal(value); }
		}

		[Browsable(true)]
		[DefaultValue((short)5)]

		public TLMDEdgeStyle EdgeStyle
		{
			get { return this.FEdgeStyle; }
			set { this.SetEdgeStyle(value); }
		}

		#pragma warning disable 109
		new public bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}
#pragma warning restore 109

		/// <summary>
		/// The stored_ methods return whatever the matching base method returns.
		/// </summary>
		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}

		[Browsable(true)]
		[DefaultValue((short)0)]

		public bool Filled
		{
			get { return this.FFilled; }
			set { this.SetBoolean(0, value); }
		}

		[Browsable(true)]
		[DefaultValue((short)15)]

		public TLMDFrameSides FrameSides
		{
			get { return this.FFrame; }
			set { this.SetFrame(value); }
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		#pragma warning disable 109
		new public bool ParentShowHint
		{
			get { return base.ParentShowHint; }
			set { base.ParentShowHint = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue((short)12)]

		public TLMDBorderStyle StandardStyle
		{
			get { return this.FShape; }
			set { this.SetShape(value); }
		}

		#pragma warning disable 109
		new public bool ShowHint
		{
			get { return base.ShowHint; }
			set { base.ShowHint = value; }
		}
#pragma warning restore 109

		public bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}

		[Browsable(true)]
		[DefaultValue((short)0)]

		public bool Soft
		{
			get { return this.FSoft; }
			set { this.SetBoolean(1, value); }
		}

		[Browsable(true)]
		[DefaultValue((short)0)]

		public TLMDDrawEdgeStyle Style
		{
			get { return this.FStyle; }
			set { this.SetStyle(value); }
		}

		#pragma warning disable 109
		new public bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}
#pragma warning restore 109

		public bool stored_Visible()
		{
			return base.stored_Visible();
		}

		#pragma warning disable 109
		new public TAnchors Anchors
		{
			get { return base.Anchors; }
			set { base.Anchors = value; }
		}
#pragma warning restore 109

		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		[Browsable(true)]
		public TSizeConstraints Constraints
		{
			get { return base.Constraints; }
			[param: In]
			set { base.Constraints = value; }
		}

		/// <summary>
		/// Runs the static constructor of this namespace's Unit class, so that unit is started
		/// before the type is first used.
		/// </summary>
		static TLMDDrawEdge()
        {
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
	}
}
