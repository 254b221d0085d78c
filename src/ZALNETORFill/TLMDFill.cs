/*
 * A graphic control that paints a bevel, fills the area inside it with a fill object and draws a
 * caption over that fill. The constructor creates the caption and the fill object and points both
 * change events at GetChange, which copies the fill object's transparency and repaints. Destroy
 * detaches those handlers before it frees the two objects. Paint draws nothing while the component
 * is loading, and it leaves drawing to the base class when nothing is set. The image list feeds
 * the fill object's list bitmap through GetIMLChange, and a nested factory builds instances for a
 * given owner.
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

namespace ZALNETOR.Vcl.ZALNETORFill
{

	public partial class TLMDFill : TLMDGraphicControl
	{
		/// <summary>
		/// Class reference that builds a TLMDFill for a given owner. Its constructor sets
		/// FInstanceTypeHandle so that the reference names TLMDFill as the type it stands for.
		/// </summary>
		public class FillFactory : Borland.Delphi.System.ComponentClass
		{
			public static FillFactory Instance;

			public FillFactory()
			{
				FInstanceTypeHandle = typeof(TLMDFill).TypeHandle;
			}

			/// <summary>
			/// Creating the single Instance and then running TLMDFill's static constructor brings
			/// the control's unit up whenever the factory is first touched.
			/// </summary>
			static FillFactory()
			{
				Instance = new FillFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDFill).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDFill(AOwner);
			}
		}

		#region Instance fields

		/// <summary>
		/// The control creates both objects in its constructor and owns them, and Destroy frees
		/// them.
		/// </summary>
		internal TLMDCaption FCaption;
		internal TLMDFillObject FFillObject;

		#endregion

		/// <summary>
		/// Copies aValue's values into the owned caption rather than swapping the reference, so the
		/// field keeps pointing at the object the constructor created.
		/// </summary>
		internal void SetCaption(TLMDCaption aValue)
		{
			this.FCaption.Assign(aValue);
		}

		internal void SetFillObject(TLMDFillObject aValue)
		{
			this.FFillObject.Assign(aValue);
		}

		/// <summary>
		/// While csLoading is set in the component state, nothing is drawn at all. When GetEmpty
		/// reports that nothing is set, base.Paint draws instead. Otherwise the bevel is painted
		/// first and returns the rectangle inside it. The fill and the caption are both drawn into
		/// that rectangle, in that order, so the caption lies on top of the fill.
		/// </summary>
		protected internal override void Paint()
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
				if (GetEmpty())
					base.Paint();
				else
				{
					// Any exception raised by the bevel, fill or caption drawing is caught and
					// dropped, so Paint returns normally even when only part of the control has
					// been drawn.
					try
					{
						TRect r = Bevel.PaintBevel(base.Canvas,GetClientRect(),Transparent);
						// MakeLong packs Left into the low word and Top into the high word. The
						// ushort casts keep only the low 16 bits of each value, so a Left of -1
						// becomes 65535.
						FFillObject.ClipFill(base.Canvas,r,Color,Borland.Vcl.Windows.Unit.MakeLong((ushort)this.Left,(ushort)this.Top));
						// Because shift binds tighter than |, the style is 8 | 2 = 10 when Enabled
						// and 8 | 1 = 9 when disabled. The background passed is whatever brush
						// colour the canvas holds after the bevel and fill have drawn.
						FCaption.DrawCaption(base.Canvas,FCaption.Caption,r,(TLMDDrawTextStyles) (ushort) (8 | 1 << (Enabled ? 1 : 0)),base.Canvas.Brush.Color,Borland.Vcl.Windows.Unit.MakeLong((ushort)this.Left,(ushort)this.Top));
					}
					catch (System.Exception)
					{
					}
				}
		}

		/// <summary>
		/// Both owned objects' change events arrive here. Only a change whose Sender is the fill
		/// object copies its Transparent value onto the control; a caption change just invalidates
		/// the control so it repaints.
		/// </summary>
		protected internal override void GetChange(object Sender)
		{
			if (object.Equals(Sender, FFillObject))
				Transparent = FFillObject.Transparent;
			InvalidateControl();
		}

		/// <summary>
		/// The control counts as empty only when all three conditions hold: the fill object is
		/// empty, BevelExt is 0 and the caption text compares equal to "". A bevel on its own, for
		/// example, is enough to send Paint down the drawing path. String.Compare orders null
		/// before "", so a null caption also counts as not empty.
		/// </summary>
		protected internal override bool GetEmpty()
		{
			return FFillObject.Empty && (int)BevelExt() == 0 && String.Compare(FCaption.Caption, "") == 0 ? true : false;
		}

		/// <summary>
		/// When the image list is not empty, the bitmap at ListIndex and ImageIndex is loaded into
		/// the fill object's list bitmap; otherwise the list bitmap is set to null. The base
		/// handler runs only after the fill object has been updated.
		/// </summary>
		protected internal override void GetIMLChange(object Sender)
		{
			if (!IMLEmpty())
				ImageList.GetBitmapItem(ListIndex,ImageIndex,FFillObject.ListBitmap);
			else
				FFillObject.ListBitmap = null;
			base.GetIMLChange(Sender);
		}

		/// <summary>
		/// An opaque control reports the fill object's palette handle, while a transparent one
		/// defers to the base class.
		/// </summary>
		[return: Borland.Vcl.Windows.HPALETTE]
		protected internal override uint GetPalette()
		{
			if (!Transparent)
				return (System.UInt32) FFillObject.Palette;
			else
				return base.GetPalette();
		}

		/// <summary>
		/// Both handlers are attached only after both fields have been assigned, so either object
		/// can raise a change without GetChange meeting a null field.
		/// </summary>
		public TLMDFill(Component AOwner) : base(AOwner)
		{
			FCaption = new TLMDCaption();
			FFillObject = new TLMDFillObject();
			FCaption.set_OnChange(new TNotifyEvent(GetChange));
			FFillObject.set_OnChange(new TNotifyEvent(GetChange));
		}

		/// <summary>
		/// Disposed_ makes a second call do nothing. The handlers are cleared before the objects
		/// are freed, so freeing them cannot call back into GetChange, and Disposed_ is set only
		/// after the base destroy has finished.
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

		/// <summary>
		/// This property and the published members below hide inherited ones with new and pass get
		/// and set straight to base, adding only designer attributes such as Browsable and
		/// DefaultValue. The stored_ methods likewise return the base class's answer unchanged.
		/// </summary>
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
		/// Each accessor marked Synchronized holds the lock on this instance while it runs, so
		/// concurrent gets and sets of these handlers are serialized.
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
		/// <summary>
		/// OnMouseEnter and OnMouseExit are exposed two ways: as get_/set_ method pairs, and as
		/// events whose add and remove combine handlers with the base event.
		/// </summary>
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

		/// <summary>
		/// Running the unit's class constructor ensures every unit that TLMDFill depends on is
		/// initialized before the type is first used.
		/// </summary>
		static TLMDFill()
        {
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
	}
}
