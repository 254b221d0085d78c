using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using ZALNETOR.Vcl;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORColorListBox;
using ZALNETOR.Vcl.ZALNETORCustomColorListBox;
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

namespace ZALNETOR.Vcl.ZALNETORColorListBox
{
	/// <summary>
	/// A color list box that can be dropped on a form. All of its behavior is inherited.
	/// </summary>
	public class TLMDColorListBox : TLMDCustomColorListBox
	{
		/// <summary>
		/// Forces the unit's class constructor to run first, so its initialization is in place
		/// before this type is used.
		/// </summary>
		static TLMDColorListBox()
        {
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

		public TLMDColorListBox(Component AOwner) : base(AOwner)
		{
		}
	}

	/// <summary>
	/// A color list box that creates a bound caption label as soon as it is constructed.
	/// </summary>
	public class TLMDLabeledColorListBox : TLMDColorListBox
	{
		static TLMDLabeledColorListBox()
        {
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

		public TLMDLabeledColorListBox(Component AOwner) : base(AOwner)
		{
			// Setting this flag is what gives the control its label. The label properties below
			// are published so the designer shows them.
			HasBoundLabel = true;
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		#pragma warning disable 109
		new public TLabelPosition LabelPosition
		{
			get { return base.LabelPosition; }
			[param: In]
			set { base.LabelPosition = value; }
		}
		#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue(3)]
#pragma warning disable 109
		new public int LabelSpacing
		{
			get { return base.LabelSpacing; }
			[param: In]
			set { base.LabelSpacing = value; }
		}
#pragma warning restore 109

		[DefaultValue((short)0)]
		[Browsable(true)]
#pragma warning disable 109
		new public bool LabelSync
		{
			get { return base.LabelSync; }
			[param: In]
			set { base.LabelSync = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
#pragma warning disable 109
		new public TLMDBoundLabel EditLabel
		{
			get { return base.EditLabel; }
		}
#pragma warning restore 109

	}
}

namespace ZALNETOR.Vcl.ZALNETORDrawEdge
{

	/// <summary>
	/// Draws a Win32 edge, a diagonal line, or a standard frame over the client area, depending on
	/// Style.
	/// </summary>
	public class TLMDDrawEdge : TLMDControl
	{
		#region Instance fields

		internal TLMDDiagonalStyle FDiagonal;
		internal TLMDEdgeStyle FEdgeStyle;
		internal bool FFilled;
		internal TLMDFrameSides FFrame;
		internal TLMDBorderStyle FShape;
		internal bool FSoft;
		internal TLMDDrawEdgeStyle FStyle;

		#endregion

		/// <summary>
		/// Index 0 is Filled and index 1 is Soft, matching the property setters. Setting the same
		/// value returns early with no repaint. An unknown index changes nothing but still
		/// invalidates.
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
		/// Each setter repaints only when the value actually changes, so assigning the same value
		/// costs no redraw.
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
						// These are the BF_* side bits: left 1, top 2, right 4, bottom 8. All four
						// sides give 15, which matches the FrameSides default.
						if ((FFrame & TLMDFrameSides.fsBottom) != 0) f |= 8;
						if ((FFrame & TLMDFrameSides.fsTop) != 0) f |= 2;
						if ((FFrame & TLMDFrameSides.fsRight) != 0) f |= 4;
						if ((FFrame & TLMDFrameSides.fsLeft) != 0) f |= 1;
						Borland.Vcl.Windows.Unit.DrawEdge(Canvas.Handle,ref r,(uint) edge,(uint) f);
					}
						break;
					case TLMDDrawEdgeStyle.esDiagonal:
{
						// Each value is BF_DIAGONAL (16) plus the two sides naming the end corner.
						// For example, bottom-left is 16|8|1 = 25 and top-right is 16|2|4 = 22.
						// Any other value draws with no diagonal bit.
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
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(base.Canvas,ref r,FShape,(ushort) f);
						break;
				}
			}
		}

		/// <summary>
		/// These defaults must agree with the DefaultValue attributes on the properties. Otherwise
		/// the designer will store or omit the wrong values.
		/// </summary>
		public TLMDDrawEdge(Component AOwner) : base(AOwner)
		{
			// Starts as a 40 by 40 etched box with all four sides framed and the edge style
			// selected.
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

		/// <summary>
		/// A default of 5 means the etched style set in the constructor, provided the enum order
		/// places etched at position 5.
		/// </summary>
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
		/// This and the other stored_ methods forward to the base class to decide whether the value
		/// is written to the form file.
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

		/// <summary>
		/// 15 is all four sides, as set in the constructor.
		/// </summary>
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

		static TLMDDrawEdge()
        {
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
	}
}

namespace ZALNETOR.Vcl.ZALNETORFill
{

	public partial class TLMDFill : TLMDGraphicControl
	{
		/// <summary>
		/// Assign copies the given caption's settings into the owned instance rather than replacing
		/// the reference. The control keeps ownership, and the change handler stays attached.
		/// </summary>
		internal void SetCaption(TLMDCaption aValue)
		{
			this.FCaption.Assign(aValue);
		}

		/// <summary>
		/// Copies into the owned fill object for the same reason as SetCaption, so the OnChange
		/// hook stays in place.
		/// </summary>
		internal void SetFillObject(TLMDFillObject aValue)
		{
			this.FFillObject.Assign(aValue);
		}

		protected internal override void Paint()
		{
			// Nothing is painted while the component is still loading, because the caption, fill
			// and bevel may not be fully streamed in yet.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
				if (GetEmpty())
					base.Paint();
				else
				{
					try
					{
						TRect r = Bevel.PaintBevel(base.Canvas,GetClientRect(),Transparent);
						// The fill is clipped to the rectangle left inside the bevel, so the bevel
						// is never painted over. The packed position is built the same way as for
						// the caption below.
						FFillObject.ClipFill(base.Canvas,r,Color,Borland.Vcl.Windows.Unit.MakeLong((ushort)this.Left,(ushort)this.Top));
						// The style is 8|2 = 10 when Enabled is true and 8|1 = 9 when it is false.
						// The last argument packs Left into the low word and Top into the high
						// word. For example, Left 10 and Top 20 give 0x0014000A. A negative
						// coordinate is truncated to its 16-bit form.
						FCaption.DrawCaption(base.Canvas,FCaption.Caption,r,(TLMDDrawTextStyles) (ushort) (8 | 1 << (Enabled ? 1 : 0)),base.Canvas.Brush.Color,Borland.Vcl.Windows.Unit.MakeLong((ushort)this.Left,(ushort)this.Top));
					}
					catch (System.Exception)
					{
					}
				}
		}

		protected internal override void GetChange(object Sender)
		{
			// A change raised by the fill object copies its Transparent flag onto the control, so
			// the control's transparency follows the fill. A caption change only repaints.
			if (object.Equals(Sender, FFillObject))
				Transparent = FFillObject.Transparent;
			InvalidateControl();
		}

		protected internal override bool GetEmpty()
		{
			// The control counts as empty only if all three conditions hold. If any one of fill,
			// bevel or caption is present, the full paint path is used.
			return FFillObject.Empty && (int)BevelExt() == 0 && String.Compare(FCaption.Caption, "") == 0 ? true : false;
		}

		protected internal override void GetIMLChange(object Sender)
		{
			// The selected image-list bitmap is copied into the fill's ListBitmap. When no list is
			// available, the old bitmap is dropped.
			if (!IMLEmpty())
				ImageList.GetBitmapItem(ListIndex,ImageIndex,FFillObject.ListBitmap);
			else
				FFillObject.ListBitmap = null;
			base.GetIMLChange(Sender);
		}

		[return: Borland.Vcl.Windows.HPALETTE]
		protected internal override uint GetPalette()
		{
			// An opaque control reports the fill's palette. A transparent one defers to the
			// inherited palette, since what shows through is not its own.
			if (!Transparent)
				return (System.UInt32) FFillObject.Palette;
			else
				return base.GetPalette();
		}

		/// <summary>
		/// The control owns both the caption and the fill object. Their change events both route to
		/// GetChange, so any edit to either one repaints the control.
		/// </summary>
		public TLMDFill(Component AOwner) : base(AOwner)
		{
			FCaption = new TLMDCaption();
			FFillObject = new TLMDFillObject();
			FCaption.set_OnChange(new TNotifyEvent(GetChange));
			FFillObject.set_OnChange(new TNotifyEvent(GetChange));
		}

		/// <summary>
		/// Disposed_ makes a second call do nothing. The change handlers are cleared before the
		/// owned objects are freed, so freeing them cannot call back into a half-destroyed control.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FCaption.set_OnChange(null);
				FFillObject.set_OnChange(null);
				FCaption.Free();
				FFillObject.Free();
				base.Destroy();
				Disposed_ = true;
			}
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

#pragma warning disable 109
		new public TLMDBevel Bevel
		{
			get { return base.Bevel; }
			set { base.Bevel = value; }
		}
#pragma warning restore 109

		[Browsable(true)]

		public TLMDCaption Caption
		{
			get { return FCaption; }
			set { SetCaption(value); }
		}

#pragma warning disable 109
		new public TColor Color
		{
			get { return base.Color; }
			set { base.Color = value; }
		}
#pragma warning restore 109

		public bool stored_Color()
		{
			return base.stored_Color();
		}

		[Browsable(true)]
		[DefaultValue((short)(-12))]
#pragma warning disable 109
		new public TCursor DragCursor
		{
			get { return base.DragCursor; }
			set { base.DragCursor = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue((short)0)]
#pragma warning disable 109
		new public TDragMode DragMode
		{
			get { return base.DragMode; }
			set { base.DragMode = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}
#pragma warning restore 109

		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}

		[Browsable(true)]
		public TLMDFillObject FillObject
		{
			get { return FFillObject; }
			set { SetFillObject(value); }
		}

		#pragma warning disable 109
		new public TLMDCustomImageList ImageList
		{
			get { return base.ImageList; }
			set { base.ImageList = value; }
		}
#pragma warning restore 109

		public bool stored_ImageList()
		{
			return base.stored_ImageList();
		}

		[Browsable(true)]
		[DefaultValue(0)]
#pragma warning disable 109
		new public int ImageIndex
		{
			get { return base.ImageIndex; }
			set { base.ImageIndex = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue(0)]
#pragma warning disable 109
		new public int ListIndex
		{
			get { return base.ListIndex; }
			set { base.ListIndex = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue((short)(-1))]
#pragma warning disable 109
		new public bool ParentColor
		{
			get { return base.ParentColor; }
			set { base.ParentColor = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue((short)(-1))]
#pragma warning disable 109
		new public bool ParentShowHint
		{
			get { return base.ParentShowHint; }
			set { base.ParentShowHint = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
#pragma warning disable 109
		new public TPopupMenu PopupMenu
		{
			get { return base.PopupMenu; }
			set { base.PopupMenu = value; }
		}
#pragma warning restore 109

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
		/// <summary>
		/// The event accessors are synchronized on the instance, so reads and writes of a handler
		/// are serialized with each other.
		/// </summary>
		new public TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnClick; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnClick = value; }
		}
#pragma warning restore 109

		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

#pragma warning disable 109
		new public TNotifyEvent OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnDblClick; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnDblClick = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public TDragDropEvent OnDragDrop
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnDragDrop; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnDragDrop = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public TDragOverEvent OnDragOver
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnDragOver; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnDragOver = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public TEndDragEvent OnEndDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnEndDrag; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnEndDrag = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public TMouseEvent OnMouseDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseDown; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseDown = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public TMouseMoveEvent OnMouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseMove; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseMove = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		[MethodImpl(MethodImplOptions.Synchronized)]
		new public TNotifyEvent get_OnMouseEnter()
		{
			return base.get_OnMouseEnter();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		new public void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}

		public new event TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnMouseEnter += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnMouseEnter -= value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		[MethodImpl(MethodImplOptions.Synchronized)]
		new public TNotifyEvent get_OnMouseExit()
		{
			return base.get_OnMouseExit();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		new public void set_OnMouseExit(TNotifyEvent Value)
		{
			base.set_OnMouseExit(Value);
		}

		public new event TNotifyEvent OnMouseExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnMouseExit += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnMouseExit -= value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public TMouseEvent OnMouseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseUp; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseUp = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public TStartDragEvent OnStartDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnStartDrag; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnStartDrag = value; }
		}
#pragma warning restore 109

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

#pragma warning disable 109
		new public TBiDiMode BiDiMode
		{
			get { return base.BiDiMode; }
			set { base.BiDiMode = value; }
		}
#pragma warning restore 109

		public bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
#pragma warning disable 109
		new public TDragKind DragKind
		{
			get { return base.DragKind; }
			set { base.DragKind = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
#pragma warning disable 109
		new public TSizeConstraints Constraints
		{
			get { return base.Constraints; }
			[param: In]
			set { base.Constraints = value; }
		}
#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue((short)(-1))]
#pragma warning disable 109
		new public bool ParentBiDiMode
		{
			get { return base.ParentBiDiMode; }
			set { base.ParentBiDiMode = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public TEndDragEvent OnEndDock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnEndDock; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnEndDock = value; }
		}
#pragma warning restore 109

#pragma warning disable 109
		new public TStartDockEvent OnStartDock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnStartDock; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnStartDock = value; }
		}
#pragma warning restore 109

		static TLMDFill()
        {
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
	}
}
