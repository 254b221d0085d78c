/*
 * Draws a label whose text is filled with a pattern. The text is drawn into an off-screen bitmap
 * over the BrushBackColor, a second bitmap of the same size is filled by the owned TLMDFillObject,
 * and the two are combined onto the control's canvas. The fill object's OnChange and the
 * back-colour setter both go through GetChange, which forwards to the base label only when the
 * component isn't loading. GetIMLChange copies the selected image-list bitmap into the fill object
 * before forwarding. The Painting flag, shared by the constructor, GetIMLChange and Paint, keeps a
 * paint from starting inside another one or during setup.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Menus;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORCustomLabel;
using static ZALNETOR.Vcl.ZALNETORUtils.Unit;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORBase;

namespace ZALNETOR.Vcl.ZALNETORCustomLabelFill {
/// <summary>
/// Adds the fill-object text painting to the base label and republishes inherited members with
/// designer attributes; everything outside Paint, the change handlers and the two fields passes
/// straight through to base.
/// </summary>
public class TLMDCustomLabelFill : TLMDCustomLabel {
	/// <summary>Class reference of TLMDCustomLabelFill (the class the fill label editor is registered for).</summary>
	public class CustomLabelFillFactoryBase : Borland.Delphi.System.ComponentClass {
		/// <summary>
		/// Built once by the static constructor, so every reader of Instance shares the same
		/// class-reference object.
		/// </summary>
		public static CustomLabelFillFactoryBase Instance;

		public CustomLabelFillFactoryBase() {
			// Binds this class reference to TLMDCustomLabelFill, so code that works from the
			// reference rather than a concrete type resolves to this label.
			FInstanceTypeHandle = typeof(TLMDCustomLabelFill).TypeHandle;
		}

		static CustomLabelFillFactoryBase() {
			Instance = new CustomLabelFillFactoryBase();
			// Running the label's static constructor here ensures the label type is initialised
			// before the reference is handed out.
			RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomLabelFill).TypeHandle);
		}

		/// <summary>
		/// Returns a new label owned by AOwner, the same path as calling the public constructor
		/// directly.
		/// </summary>
		public override object CreateInstance(System.ComponentModel.Component AOwner) {
			return new TLMDCustomLabelFill(AOwner);
		}
	}

	/// <summary>
	/// Colour behind the text in the off-screen buffer, also used as the base colour of a
	/// brush-style fill; clBtnFace until set.
	/// </summary>
	internal TColor FBrushBack;
	/// <summary>
	/// Created in the constructor and freed in Destroy, so the control owns it for its whole life;
	/// setters copy into it rather than replacing it.
	/// </summary>
	internal TLMDFillObject FFillObject;

	#region Property access methods

	internal void SetBrushBack(TColor aValue) {
		// A repeated assignment of the same colour does nothing, so no redundant change notice is
		// raised.
		if(FBrushBack != aValue) {
			FBrushBack = aValue;
			// GetChange is passed a null Sender here, the same route the fill object's own
			// OnChange takes.
			this.GetChange(null);
		}
	}


	/// <summary>
	/// Assign copies aValue's settings into the existing object, so the field keeps its reference
	/// and the OnChange hook set in the constructor stays attached; the caller keeps ownership of
	/// aValue.
	/// </summary>
	internal void SetFillObject(TLMDFillObject aValue) { this.FFillObject.Assign(aValue); }



	#endregion

	[MessageMethod(Borland.Vcl.Controls.Unit.CM_ENABLEDCHANGED)]
	public virtual void CMEnabledChanged(ref TMessage Message) {
		base.CMEnabledChanged(ref Message);
		// Paint chooses between the plain base drawing and the fill drawing by Enabled, so the
		// whole control is invalidated to redraw in the other mode.
		InvalidateControl();
	}


	protected internal override void GetIMLChange(object Sender) {
		// When the image list supplies an item, the bitmap at ListIndex/ImageIndex is written into
		// FFillObject.ListBitmap; otherwise the reference is cleared so the fill stops using a
		// stale image.
		if (!IMLEmpty())
		  ImageList.GetBitmapItem(ListIndex, ImageIndex, FFillObject.ListBitmap);
		else
		  FFillObject.ListBitmap = null;
	  // The bitmap is still copied while loading or painting, but the base notice is held back
	  // then; this keeps a paint from being triggered from inside Paint or before loading ends.
	  if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 
         && !Painting)
        base.GetIMLChange(Sender);
	}


	protected internal override void GetChange(object Sender) {
	  // While the component is loading, property changes, including those from the fill object,
	  // are swallowed rather than forwarded to the base label.
	  if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) 
        base.GetChange(Sender);
	}


	protected internal override void Paint() {
    string LabelText;
    TBitmap buffer, mask;
    TRect fontRect, sourceRect;
	  // Returns without drawing while a paint is already running or the component is loading; an
	  // empty fill or a disabled control falls back to the plain label drawing.
	  if (!Painting && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
      if ((FFillObject.Empty || !Enabled)) base.Paint();
      else {
        LabelText = GetLabelText();
        // Set before any drawing and cleared in the outer finally, so an exception still releases
        // the re-entry guard.
        Painting = true;
        try {
          fontRect = this.GetClientRect();
          if (!Transparent) 
            FillControl();
          
          // fontRect is replaced by the area PaintBevel returns, and text is later placed there.
          // The third argument is true when the border colour equals the control colour or the
          // control is transparent.
          fontRect = this.Bevel.PaintBevel(this.Canvas, 
                      this.ClientRect, !(this.Bevel.BorderColor != this.Color && !this.Transparent));
          buffer = new TBitmap();
          try {
            // The buffer is sized from fontRect and filled with FBrushBack. sourceRect is then the
            // buffer's own zero-based area, e.g. a 120×40 buffer gives (0,0,120,40).
            ZALNETORBmpCreateFromRect(buffer, fontRect, FBrushBack);
            buffer.PixelFormat = TPixelFormat.pf24bit;
            sourceRect = Borland.Vcl.Types.Unit.Rect(0, 0, buffer.Width, buffer.Height);
            var dtFlags = GetOptionsFlag(); 
            // The ushort casts keep dtFlags in its declared type after each call and each OR
            // below.
            dtFlags = (ushort)DrawTextBiDiModeFlags(dtFlags);
            if (!AutoSize) {
              // A rotated caption is forced to a single line, and it is realigned inside the
              // buffer unless it is anchored top-left, where the zero-based rectangle already
              // fits.
              if (this.FontFX.Angle > 0) {
                dtFlags = (ushort)(dtFlags | Borland.Vcl.Windows.Unit.DT_SINGLELINE);
                if (this.Alignment != TLMDAlignment.tlLeftTop)
                  sourceRect = ZALNETORAlignTextRect(Alignment, 
                                              LabelText, FontFX, 
                                              sourceRect, Font, 
                                              MultiLine, ShowAccelChar, 
                                              dtFlags);
              }
              else {
                // Unrotated text: a single-line label only gets DT_SINGLELINE. A multi-line label
                // is realigned when its Alignment is tlLeftCenter or later in the enum order,
                // since the comparison relies on that order.
                if (!MultiLine) {
                  dtFlags = (ushort)(dtFlags | Borland.Vcl.Windows.Unit.DT_SINGLELINE);
                } else {                     
                   if (Alignment >= TLMDAlignment.tlLeftCenter)
                     sourceRect = ZALNETORAlignTextRect(Alignment, 
                                                LabelText, FontFX, 
                                                sourceRect, Font, 
                                                MultiLine, ShowAccelChar, 
                                                dtFlags);
                }
              }
            }
            // TLMDALIGNFLAGS is indexed by the Alignment value's ordinal, so the table must have
            // one entry for each TLMDAlignment member in declaration order.
            dtFlags = (ushort)(dtFlags | Borland.Vcl.Windows.Unit.DT_EXPANDTABS | 
                       Borland.Vcl.Windows.Unit.DT_WORDBREAK | 
                       ZALNETOR.Vcl.ZALNETORGraph.Unit.TLMDALIGNFLAGS[(int)this.Alignment]);
            // DT_NOPREFIX makes DrawText draw '&' literally instead of treating it as an
            // accelerator underline.
            if (!ShowAccelChar)
              dtFlags = (ushort)(dtFlags | Borland.Vcl.Windows.Unit.DT_NOPREFIX);
            buffer.Canvas.Brush.Color = Color;
            buffer.Canvas.Font = Font;
            // Enabled is always true on this path because a disabled control took base.Paint, so
            // the style value passed is 1 << 1 = 2.
            ZALNETORDrawTextExt(buffer.Canvas, LabelText, FontFX, sourceRect, 
                           dtFlags, 
                           (TLMDDrawTextStyles)(ushort)(1 << (Enabled ? 1 : 0)), IntPtr.Zero);
            
            mask = new TBitmap();
            try {
              // sourceRect is reset to the full buffer because the alignment step may have
              // replaced it with a text rectangle, and the mask must cover the whole buffer.
              sourceRect = Borland.Vcl.Types.Unit.Rect(0, 0, buffer.Width, buffer.Height);
              mask.Width = sourceRect.Right;
              mask.Height = sourceRect.Bottom;
              // A brush fill is laid over FBrushBack and any other style over Font.Color. These
              // must match the colours passed to ZALNETORMaskBmpDraw below.
              if (FFillObject.Style == TLMDFillStyle.sfBrush) {
                FFillObject.FillCanvas(mask.Canvas, sourceRect, FBrushBack);
              } else {
                FFillObject.FillCanvas(mask.Canvas, sourceRect, Font.Color);
              }
              // Combines the text buffer and the fill mask onto the control's canvas at fontRect.
              // It is given the same Font.Color and FBrushBack used to draw and fill the two
              // bitmaps.
              ZALNETORMaskBmpDraw(Canvas, fontRect, buffer, mask, Font.Color, FBrushBack);
            } finally {
              // The mask is freed inside the buffer's try block, so both bitmaps are released even
              // if drawing fails.
              mask.Free();
            }
          } finally {
            buffer.Free();
          }
        } finally {
          Painting = false;
        }
      }
  }

  public TLMDCustomLabelFill(Component aOwner) : base(aOwner) {
    FBrushBack = TColor.clBtnFace;
    FFillObject = new TLMDFillObject();
    // Routing the fill object's OnChange to GetChange makes every edit of the fill go through the
    // loading check before the base label hears of it.
    FFillObject.set_OnChange(GetChange);
    // Paint returns at once while Painting is true, so any repaint the font assignments below
    // cause does no drawing during construction.
    Painting = true;
    this.Font.Name = Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETOR_DEFAULTFONT);
    this.Font.Size = 28;
    Painting = false;
  }  
 
  public override void Destroy() {
    // Disposed_ makes repeated Destroy calls no-ops, so the fill object is freed once.
    if (!Disposed_) {
      // The handler is detached before Free, so the fill object can't call GetChange on a control
      // that is being torn down.
      FFillObject.set_OnChange(null);
      FFillObject.Free();
      base.Destroy();
      Disposed_ = true;
    }
  }

  #region Properties

  /// <summary>
  /// ImageIndex and ListIndex are redeclared only to add designer attributes; storage and change
  /// handling stay in the base label.
  /// </summary>
  [Browsable(true), DefaultValue(0)]
  public int ImageIndex { get {return base.ImageIndex;} 
                          set {base.ImageIndex = value;} }
  [Browsable(true), DefaultValue(0)]
  public int ListIndex { get {return base.ListIndex;} 
                         set {base.ListIndex = value;} }
  /// <summary>
  /// The declared default matches the constructor's clBtnFace, so the designer treats an unchanged
  /// back colour as the default value.
  /// </summary>
  [Browsable(true), DefaultValue((int)TColor.clBtnFace)]
  public TColor BrushBackColor { get {return FBrushBack;}
                                 set {SetBrushBack(value);} }
  [Browsable(true)]
  public TLMDFillObject FillObject { get {return FFillObject;} 
                                     set {SetFillObject(value);} }

  #region     Publish/Redefine'ed

  
  /// <summary>
  /// The get_/set_/stored_ methods hide the inherited accessors with identical pass-throughs, and
  /// the stored_ results come straight from the base label.
  /// </summary>
  new public TLMDCustomImageList get_ImageList() { return base.ImageList; }
  new public void set_ImageList(TLMDCustomImageList aValue) { base.ImageList = aValue; }
  new public bool stored_ImageList() { return base.stored_ImageList(); }

  [Browsable(true)]
  [ZALNETORBase.TLMDAboutVar]
  new public string About { [return:ZALNETORBase.TLMDAboutVar]
                            get { return base.About; } 
                            [param:ZALNETORBase.TLMDAboutVar]
                            set { base.About = value; } }
  [DefaultValue(typeof(TAlign), "alNone"), Browsable(true)]
  new public TAlign Align { get { return base.Align; } set { base.Align = value; } }
  [Browsable(true), DefaultValue((short)(ZALNETORGraph.TLMDAlignment.tlLeftTop))]
  new public TLMDAlignment Alignment { get { return base.Alignment; } 
                                set { base.Alignment = value; } }
  [DefaultValue(true), Browsable(true)]
  new public bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = value; } }
  /// <summary>
  /// Color, Enabled, Font, ShowHint and Visible are republished as accessor triples rather than
  /// properties, with no added logic.
  /// </summary>
  new public TColor get_Color() { return base.Color; }
  new public void set_Color(TColor Value) { base.Color = Value; }
  new public bool stored_Color() { return base.stored_Color(); }


  [Browsable(true), DefaultValue(typeof(TCursor), "crDrag")]
  new public TCursor DragCursor { get { return base.DragCursor; } 
                                  set { base.DragCursor = value; } }
  [Browsable(true), DefaultValue(typeof(TDragMode), "dmManual")]
  new public TDragMode DragMode { get { return base.DragMode; } 
                                  set { base.DragMode = value; } }
  new public bool get_Enabled() { return base.Enabled; }
  new public void set_Enabled(bool Value) { base.Enabled = Value; }
  new public bool stored_Enabled() { return base.stored_Enabled(); }

  [Browsable(true)]
  new public TWinControl FocusControl { get { return base.FocusControl; } 
                                          set { base.FocusControl = value; } }
  new public TFont get_Font() { return base.Font; }
  new public void set_Font(TFont Value) { base.Font = Value; }
  new public bool stored_Font() { return base.stored_Font(); }

  [Browsable(true)]
  new public TLMDFxCaption FontFX { get { return base.FontFX; } 
                                        set { base.FontFX = value; } }
  [DefaultValue(false), Browsable(true)]
  new public bool MultiLine { get { return base.MultiLine; } 
                                      set { base.MultiLine = value; } }
  [DefaultValue(true), Browsable(true)]
  new public bool ParentColor { get { return base.ParentColor; } 
                                     set { base.ParentColor = value; } }
  [DefaultValue(true), Browsable(true)]
  new public bool ParentFont { get { return base.ParentFont; } 
                               set { base.ParentFont = value; } }
  [DefaultValue(true), Browsable(true)]
  new public bool ParentShowHint { get { return base.ParentShowHint; } 
                                  set { base.ParentShowHint = value; } }
  [Browsable(true)]
  new public TPopupMenu PopupMenu { get { return base.PopupMenu; } 
                                          set { base.PopupMenu = value; } }
  [Browsable(true), DefaultValue(true)]
  new public bool ShowAccelChar { get { return base.ShowAccelChar; } 
                                          set { base.ShowAccelChar = value; } }
  new public bool get_ShowHint() { return base.ShowHint; }
  new public void set_ShowHint(bool Value) { base.ShowHint = Value; }
  new public bool stored_ShowHint() { return base.stored_ShowHint(); }
  new public bool get_Visible() { return base.Visible; }
  new public void set_Visible(bool Value) { base.Visible = Value; }
  new public bool stored_Visible() { return base.stored_Visible(); }
  #endregion

  #region Events

  /// <summary>
  /// Synchronized locks this instance for the call, so reading or replacing a handler through these
  /// accessors is serialised with the other synchronized members of the same control.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TNotifyEvent get_OnClick() { return base.get_OnClick(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnClick(TNotifyEvent Value) { base.set_OnClick(Value); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public bool stored_OnClick() { return base.stored_OnClick(); }

  /// <summary>
  /// Handlers added here are stored on the base OnClick event, so they fire from the same place as
  /// handlers attached through the base type.
  /// </summary>
  new public event TNotifyEvent OnClick {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnClick += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnClick -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TNotifyEvent get_OnDblClick() { return base.get_OnDblClick(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnDblClick(TNotifyEvent Value) { base.set_OnDblClick(Value); }

  new public event TNotifyEvent OnDblClick {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnDblClick += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnDblClick -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TDragDropEvent get_OnDragDrop() { return base.get_OnDragDrop(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnDragDrop(TDragDropEvent Value) { base.set_OnDragDrop(Value); }

  new public event TDragDropEvent OnDragDrop {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnDragDrop += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnDragDrop -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TDragOverEvent get_OnDragOver() { return base.get_OnDragOver(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnDragOver(TDragOverEvent Value) { base.set_OnDragOver(Value); }

  new public event TDragOverEvent OnDragOver {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnDragOver += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnDragOver -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TEndDragEvent get_OnEndDrag() { return base.get_OnEndDrag(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnEndDrag(TEndDragEvent Value) { base.set_OnEndDrag(Value); }

  new public event TEndDragEvent OnEndDrag {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnEndDrag += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnEndDrag -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TMouseEvent get_OnMouseDown() { return base.get_OnMouseDown(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnMouseDown(TMouseEvent Value) { base.set_OnMouseDown(Value); }

  new public event TMouseEvent OnMouseDown {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnMouseDown += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnMouseDown -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TNotifyEvent get_OnMouseEnter() { return base.get_OnMouseEnter(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnMouseEnter(TNotifyEvent Value) { base.set_OnMouseEnter(Value); }

  new public event TNotifyEvent OnMouseEnter {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnMouseEnter += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnMouseEnter -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TNotifyEvent get_OnMouseExit() { return base.get_OnMouseExit(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnMouseExit(TNotifyEvent Value) { base.set_OnMouseExit(Value); }

  new public event TNotifyEvent OnMouseExit {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnMouseExit += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnMouseExit -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TMouseMoveEvent get_OnMouseMove() { return base.get_OnMouseMove(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnMouseMove(TMouseMoveEvent Value) { base.set_OnMouseMove(Value); }

  new public event TMouseMoveEvent OnMouseMove {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnMouseMove += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnMouseMove -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TMouseEvent get_OnMouseUp() { return base.get_OnMouseUp(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnMouseUp(TMouseEvent Value) { base.set_OnMouseUp(Value); }

  new public event TMouseEvent OnMouseUp {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnMouseUp += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnMouseUp -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TStartDragEvent get_OnStartDrag() { return base.get_OnStartDrag(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnStartDrag(TStartDragEvent Value) { base.set_OnStartDrag(Value); }

  new public event TStartDragEvent OnStartDrag {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnStartDrag += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnStartDrag -= value; }
  }
  #endregion

  #region Publish in .NET

  /// <summary>
  /// Anchors and BiDiMode are published as accessor triples; BiDiMode also affects Paint through
  /// DrawTextBiDiModeFlags.
  /// </summary>
  new public TAnchors get_Anchors() { return base.Anchors; }
  new public void set_Anchors(TAnchors Value) { base.Anchors = Value; }
  new public bool stored_Anchors() { return base.stored_Anchors(); }
  new public TBiDiMode get_BiDiMode() { return base.BiDiMode; }
  new public void set_BiDiMode(TBiDiMode Value) { base.BiDiMode = Value; }
  new public bool stored_BiDiMode() { return base.stored_BiDiMode(); }
  
  /// <summary>
  /// DragKind, Constraints and ParentBiDiMode are redeclared only to attach Browsable and
  /// DefaultValue; get and set go to the base members.
  /// </summary>
  [DefaultValue(typeof(TDragKind), "dkDrag"), Browsable(true)]
  new public TDragKind DragKind { get { return base.DragKind; } 
                                  set { base.DragKind = value; } }
  [Browsable(true)]
  new public TSizeConstraints Constraints { get { return base.Constraints; } 
                                            set { base.Constraints = value; } }
  [DefaultValue(true), Browsable(true)]
  new public bool ParentBiDiMode { get { return base.ParentBiDiMode; } 
                                   set { base.ParentBiDiMode = value; } }

  /// <summary>
  /// The docking accessors follow the same synchronized pass-through pattern as the mouse and drag
  /// events above.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TEndDragEvent get_OnEndDock() { return base.get_OnEndDock(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnEndDock(TEndDragEvent Value) { base.set_OnEndDock(Value); }

  new public event TEndDragEvent OnEndDock {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnEndDock += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnEndDock -= value; }
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TStartDockEvent get_OnStartDock() { return base.get_OnStartDock(); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnStartDock(TStartDockEvent Value) { base.set_OnStartDock(Value); }

  /// <summary>
  /// Subscriptions made here are kept by the base OnStartDock event, so removing a handler through
  /// either the base type or this one detaches it.
  /// </summary>
  new public event TStartDockEvent OnStartDock {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { base.OnStartDock += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { base.OnStartDock -= value; }
  }
  #endregion

  #endregion
}
}
