/*
 * Holds the state and sizing rules behind an image control that shows one entry of an image list,
 * chosen by ListIndex and ImageIndex. GetEmpty is the shared test that GetPalette, CorrectBounds
 * and subclass painting branch on: it reports no image when the list is missing or the index pair
 * is not a valid item. The two flags ForceTransparent and SilentMove live in fields and are
 * changed through SetBool, which invalidates the control only when a value actually changes.
 * CheckOptimized and isTransparentSet widen the base answers when SilentMove is on. Most remaining
 * members redeclare inherited properties, accessor methods and events with new, mostly to publish
 * them to the designer.
 */
using System.ComponentModel;
using Borland.Vcl;
using ZALNETOR.Vcl.ZALNETORBaseImage;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORCustomLImage
{
    #region TLMDCustomLImage
    public class TLMDCustomLImage : TLMDBaseImage
    {
        /// <summary>
        /// Class reference object whose CreateInstance builds a TLMDCustomLImage for an owner;
        /// FInstanceTypeHandle records which class it stands for.
        /// </summary>
        public class CustomLImageFactory : Borland.Delphi.System.ComponentClass
        {
            public static CustomLImageFactory Instance;

            public CustomLImageFactory()
            {
                FInstanceTypeHandle = typeof(TLMDCustomLImage).TypeHandle;
            }

            /// <summary>
            /// Creates the shared Instance once and forces TLMDCustomLImage's static constructor to
            /// run before the factory is used.
            /// </summary>
            static CustomLImageFactory()
            {
                Instance = new CustomLImageFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomLImage).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDCustomLImage(AOwner);
            }
        }

        /// <summary>
        /// Not public at this level, so a subclass can choose to publish it; the setter goes
        /// through SetBool index 0 so a change invalidates the control.
        /// </summary>
        protected internal new bool ForceTransparent
        {
            get => FForceTransparent;
            set => SetBool(0, value);
        }
        /// <summary>
        /// Backing field for SilentMove; the property setter writes it through SetBool index 1 so
        /// that a changed value triggers InvalidateControl, while a direct write to the field does
        /// not.
        /// </summary>
        internal bool FSilentMove;
        protected internal bool FForceTransparent;
        /// <summary>
        /// Index selects the flag: 0 is ForceTransparent and 1 is SilentMove, and any other index
        /// does nothing. Assigning a flag its current value returns without invalidating, so
        /// repeated assignments cause no extra repaint.
        /// </summary>
        internal void SetBool(int index, bool aValue)
        {
            switch (index)
            {
                case 0: // ForceTransparent
                    if (FForceTransparent != (aValue) )
                    {
                        FForceTransparent = aValue;
                        InvalidateControl();
                    }
                    break;
                case 1: // SilentMove
                    if (FSilentMove != (aValue) )
                    {
                        FSilentMove = aValue;
                        InvalidateControl();
                    }
                    break;
            };
        }
        /// <summary>
        /// A true base answer is kept; otherwise BackBitmapCheck decides, but only while SilentMove
        /// is on. TLMDLImage's buffered drawing path needs both SilentMove and a true result here.
        /// </summary>
        protected internal override bool CheckOptimized()
        {
            bool Result = base.CheckOptimized();
            if (!Result)
                if (SilentMove)
                    Result = BackBitmapCheck();
            return Result;
        }
        /// <summary>
        /// Only the sbAutosize style resizes. The target size is the list's dimensions for
        /// ListIndex (index 0 gives width, 1 height) plus DblBevelExt, or 20 plus DblBevelExt on
        /// each side when empty. For example, a 32 by 16 image with DblBevelExt 4 gives 36 by 20.
        /// SetBounds is called and true returned only when that differs from the current size,
        /// which lets Paint skip drawing in a pass that resized.
        /// </summary>
        protected internal override bool CorrectBounds()
        {
            int W, Ht;
            bool Result = false;
            if (Style == TLMDBitmapStyle.sbAutosize)
            {
                if (GetEmpty())
                {
                    W = 20 + DblBevelExt();
                    Ht = 20 + DblBevelExt();
                }
                else
                {
                    W = ImageList.Dimensions(ListIndex, 0) + DblBevelExt();
                    Ht = ImageList.Dimensions(ListIndex, 1) + DblBevelExt();
                };
                if ((W != Width) || (Ht != Height))
                {
                    SetBounds(base.Left, base.Top, W, Ht);
                    Result = true;
                };
            };
            return Result;
        }
        /// <summary>
        /// The Disposed_ flag makes repeated Destroy calls run the base teardown once.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Empty means no ImageList is assigned or IsValidItem rejects the (ListIndex, ImageIndex)
        /// pair; the null check comes first, so IsValidItem is not reached on a missing list.
        /// </summary>
        protected internal override bool GetEmpty()
        {
            bool Result;
            if ((ImageList != null) && (ImageList.IsValidItem(ListIndex, ImageIndex)))
                Result = false;
            else
                Result = true;
            return Result;
        }
        /// <summary>
        /// Returns 0 when there is no image, otherwise the image list's palette handle for
        /// ListIndex; the return attribute marks the uint as an HPALETTE.
        /// </summary>
        [return: Borland.Vcl.Windows.HPALETTE]
        protected internal override uint GetPalette()
        {
            uint Result = 0;
            if (!GetEmpty())
                Result = ImageList.Palette(ListIndex);
            return Result;
        }
        /// <summary>
        /// True when the base class reports transparency or SilentMove is on; false only when both
        /// are off.
        /// </summary>
        public override bool isTransparentSet()
        {
            bool Result;
            if (!base.isTransparentSet() && !SilentMove)
                Result = false;
            else
                Result = true;
            return Result;
        }
        /// <summary>
        /// Starts with ForceTransparent off; FSilentMove keeps the field default of false.
        /// </summary>
        public TLMDCustomLImage(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FForceTransparent = false;
        }
        /// <summary>
        /// ImageList accessor methods cast to the image-list type and forward to the base property;
        /// stored_ImageList returns the base answer unchanged.
        /// </summary>
        public new ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList get_ImageList()
        {
            return ((ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList)base.ImageList);
        }
        public new void set_ImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
        {
            base.ImageList = ((ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList)aValue);
        }
        public new bool stored_ImageList()
        {
            return base.stored_ImageList();
        }
        /// <summary>
        /// ImageIndex, ListIndex, SilentMove and Transparent are marked not browsable here, so the
        /// designer hides them until a subclass such as TLMDLImage publishes them again.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public new int ImageIndex
        {
            get => base.ImageIndex;
            set => base.ImageIndex = value;
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public new int ListIndex
        {
            get => base.ListIndex;
            set => base.ListIndex = value;
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public new bool SilentMove
        {
            get => FSilentMove;
            set => SetBool(1, value);
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public new bool Transparent
        {
            get => base.Transparent;
            set => base.Transparent = value;
        }
        /// <summary>
        /// From here, inherited control properties are redeclared with new and marked browsable,
        /// passing values straight to the base class; the DefaultValue attributes give the designer
        /// the value it treats as default.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        public new Borland.Vcl.Controls.TAlign Align
        {
            get => base.Align;
            set => base.Align = ((Borland.Vcl.Controls.TAlign)value);
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
        {
            get => base.Bevel;
            set => base.Bevel = ((ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel)value);
        }
        /// <summary>
        /// Color accessor methods forward to the base property with a cast; stored_Color returns
        /// the base answer.
        /// </summary>
        public new Borland.Vcl.Graphics.TColor get_Color()
        {
            return ((Borland.Vcl.Graphics.TColor)base.Color);
        }
        public new void set_Color(Borland.Vcl.Graphics.TColor Value)
        {
            base.Color = ((Borland.Vcl.Graphics.TColor)Value);
        }
        public new bool stored_Color()
        {
            return base.stored_Color();
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)(-12))]
        public new Borland.Vcl.Controls.TCursor DragCursor
        {
            get => base.DragCursor;
            set => base.DragCursor = ((Borland.Vcl.Controls.TCursor)value);
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        public new Borland.Vcl.Controls.TDragMode DragMode
        {
            get => base.DragMode;
            set => base.DragMode = ((Borland.Vcl.Controls.TDragMode)value);
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)(-1))]
        public new bool ParentColor
        {
            get => base.ParentColor;
            set => base.ParentColor = value;
        }
        [System.ComponentModel.DefaultValueAttribute((short)(-1))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public new bool ParentShowHint
        {
            get => base.ParentShowHint;
            set => base.ParentShowHint = value;
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public new Borland.Vcl.Menus.TPopupMenu PopupMenu
        {
            get => base.PopupMenu;
            set => base.PopupMenu = ((Borland.Vcl.Menus.TPopupMenu)value);
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)(-1))]
        public new bool QuickDraw
        {
            get => base.QuickDraw;
            set => base.QuickDraw = value;
        }
        /// <summary>
        /// ShowHint and Visible accessor methods likewise forward to the base members unchanged.
        /// </summary>
        public new bool get_ShowHint()
        {
            return ((bool)base.ShowHint);
        }
        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }
        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }
        public new bool get_Visible()
        {
            return ((bool)base.Visible);
        }
        public new void set_Visible(bool Value)
        {
            base.Visible = Value;
        }
        public new bool stored_Visible()
        {
            return base.stored_Visible();
        }
        /// <summary>
        /// The event accessors are marked Synchronized, so on one instance the runtime lets only
        /// one thread at a time run any of these marked methods; each pair reads or writes the
        /// matching base event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Classes.TNotifyEvent get_OnClick()
        {
            return ((Borland.Vcl.Classes.TNotifyEvent)base.OnClick);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClick(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.OnClick = ((Borland.Vcl.Classes.TNotifyEvent)Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            return ((bool)base.stored_OnClick());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Classes.TNotifyEvent get_OnDblClick()
        {
            return ((Borland.Vcl.Classes.TNotifyEvent)base.OnDblClick);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.OnDblClick = ((Borland.Vcl.Classes.TNotifyEvent)Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TDragDropEvent get_OnDragDrop()
        {
            return ((Borland.Vcl.Controls.TDragDropEvent)base.OnDragDrop);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(Borland.Vcl.Controls.TDragDropEvent Value)
        {
            base.OnDragDrop = ((Borland.Vcl.Controls.TDragDropEvent)Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TDragOverEvent get_OnDragOver()
        {
            return ((Borland.Vcl.Controls.TDragOverEvent)base.OnDragOver);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(Borland.Vcl.Controls.TDragOverEvent Value)
        {
            base.OnDragOver = ((Borland.Vcl.Controls.TDragOverEvent)Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TEndDragEvent get_OnEndDrag()
        {
            return ((Borland.Vcl.Controls.TEndDragEvent)base.OnEndDrag);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(Borland.Vcl.Controls.TEndDragEvent Value)
        {
            base.OnEndDrag = ((Borland.Vcl.Controls.TEndDragEvent)Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TMouseEvent get_OnMouseDown()
        {
            return ((Borland.Vcl.Controls.TMouseEvent)base.OnMouseDown);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(Borland.Vcl.Controls.TMouseEvent Value)
        {
            base.OnMouseDown = ((Borland.Vcl.Controls.TMouseEvent)Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TMouseMoveEvent get_OnMouseMove()
        {
            return ((Borland.Vcl.Controls.TMouseMoveEvent)base.OnMouseMove);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(Borland.Vcl.Controls.TMouseMoveEvent Value)
        {
            base.OnMouseMove = ((Borland.Vcl.Controls.TMouseMoveEvent)Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TMouseEvent get_OnMouseUp()
        {
            return ((Borland.Vcl.Controls.TMouseEvent)base.OnMouseUp);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(Borland.Vcl.Controls.TMouseEvent Value)
        {
            base.OnMouseUp = ((Borland.Vcl.Controls.TMouseEvent)Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TStartDragEvent get_OnStartDrag()
        {
            return ((Borland.Vcl.Controls.TStartDragEvent)base.OnStartDrag);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(Borland.Vcl.Controls.TStartDragEvent Value)
        {
            base.OnStartDrag = ((Borland.Vcl.Controls.TStartDragEvent)Value);
        }
        /// <summary>
        /// Anchors accessor methods forward to the base property; stored_Anchors returns the base
        /// answer.
        /// </summary>
        public new Borland.Vcl.Controls.TAnchors get_Anchors()
        {
            return ((Borland.Vcl.Controls.TAnchors)base.Anchors);
        }
        public new void set_Anchors(Borland.Vcl.Controls.TAnchors Value)
        {
            base.Anchors = ((Borland.Vcl.Controls.TAnchors)Value);
        }
        public new bool stored_Anchors()
        {
            return ((bool)base.stored_Anchors());
        }
        /// <summary>
        /// Constraints and DragKind are published to the designer and forward to the base
        /// properties.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public new Borland.Vcl.Controls.TSizeConstraints Constraints
        {
            get => base.Constraints;
            set => base.Constraints = ((Borland.Vcl.Controls.TSizeConstraints)value);
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        public new Borland.Vcl.Controls.TDragKind DragKind
        {
            get => base.DragKind;
            set => base.DragKind = ((Borland.Vcl.Controls.TDragKind)value);
        }
        /// <summary>
        /// The docking event accessors follow the same Synchronized, pass-through pattern as the
        /// other events.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TEndDragEvent get_OnEndDock()
        {
            return ((Borland.Vcl.Controls.TEndDragEvent)base.OnEndDock);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(Borland.Vcl.Controls.TEndDragEvent Value)
        {
            base.OnEndDock = ((Borland.Vcl.Controls.TEndDragEvent)Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TStartDockEvent get_OnStartDock()
        {
            return ((Borland.Vcl.Controls.TStartDockEvent)base.OnStartDock);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(Borland.Vcl.Controls.TStartDockEvent Value)
        {
            base.OnStartDock = ((Borland.Vcl.Controls.TStartDockEvent)Value);
        }
    }
    #endregion
}
