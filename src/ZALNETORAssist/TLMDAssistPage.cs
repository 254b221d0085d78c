/*
 * Defines a page control that belongs to a TLMDAssist container. When AssistControl changes, the
 * page registers with the new container through InsertPage and unregisters from the old one
 * through RemovePage, and its PageIndex is its position in the container's FPages list. The
 * Included flag takes a page out of the sequence; excluding the active page hands activation to a
 * neighbour or clears it. Completion is decided by asking the OnCompleted handler, whose answer is
 * inverted. Pages start hidden, client-aligned and able to hold child controls. Most other members
 * pass straight through to the base control.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Borland.Vcl;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;
using Borland.Vcl.TypInfo;
using Borland.Vcl.Variants;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ImgList;
using Borland.Vcl.Buttons;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.ToolWin;
using Borland.Vcl.Mask;
using Borland.Vcl.Menus;
using Borland.Vcl.ActnList;
using Borland.Vcl.Consts;


using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORStrings;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORAssist;

namespace ZALNETOR.Vcl.ZALNETORAssist {
/// <summary>TLMDAssistPage</summary>
/// <remarks><seealso cref="ZALNETOR.Vcl.ZALNETORAssist.TLMDAssistPage"/></remarks>
public class TLMDAssistPage : TLMDCustomControl {

	// === Delphi Fields ===
internal TLMDAssist FAssistControl;
/// <summary>
/// Backs Included; the constructor sets it to true, and changes go through SetInclude so the
/// container's active page can be adjusted.
/// </summary>
internal bool FInclude;
/// <summary>
/// Handler that CheckCompleted consults; while it is null, the page reports itself as completed.
/// </summary>
internal TLMDStandardEvent FOnComplete;
internal TNotifyEvent FOnBeforeShowPage;
internal TNotifyEvent FOnAfterShowPage;
internal TLMDStandardEvent FOnNextPage;
internal TLMDStandardEvent FOnPrevPage;

/// <summary>
/// The reference comparison makes assigning the same container a no-op, so the page is never
/// inserted twice. RemovePage on the old container runs before InsertPage on the new one, and the
/// field is updated only after both calls. During those calls FAssistControl therefore still refers
/// to the old container. Assigning null only detaches the page.
/// </summary>
internal void SetAssistControl(TLMDAssist aValue) {
  if ( ((object)FAssistControl) !=((object)aValue) ) {
    if ((FAssistControl) !=null) {
      FAssistControl.RemovePage(this);
    }
    if ((aValue) !=null) {
      aValue.InsertPage(this);
    }
    FAssistControl=aValue;
  }
}

/// <summary>
/// The flag is stored before the active-page check, and only exclusion (false) of the active page
/// changes activation. Including a page, or excluding one that is not active, leaves the
/// container's ActivePage as it is.
/// </summary>
internal void SetInclude(bool aValue) {
  if ( FInclude !=aValue ) {
    FInclude=aValue;
    if ((FAssistControl) !=null) {
      TLMDAssist Control=FAssistControl;
      if ( ((object)Control.ActivePage) ==((object)this) && !aValue ) {
        // A single remaining page has no neighbour to fall back on, so activation is cleared
        // instead.
        if ( Control.Count==1 ) {
          Control.ActivePage=null;
        }
        else {
          // When the active page is excluded, the page after it is made active, or the page
          // before it when it is the last page; with Count 5 and PageIndex 2 that is page 3, with
          // Count 3 and PageIndex 2 it is page 1.
          Control.ActivePage=Control.get_Page(PageIndex<Control.Count-1 ? PageIndex+1 : PageIndex-1);
        }
      }
    }
  }
}

/// <summary>
/// Without a container the assignment is ignored and PageIndex stays -1. Otherwise the page moves
/// from its current index to aValue through MovePage, which decides how out-of-range values are
/// handled.
/// </summary>
internal void SetPageIndex(int aValue) {
  if ((FAssistControl) !=null) {
    FAssistControl.MovePage(PageIndex,aValue);
  }
}

/// <summary>
/// Returns -1 when the page is detached. Otherwise it returns the page's position in FPages, which
/// counts every page whether Included or not.
/// </summary>
internal int GetPageIndex() {
int Result=0;
  Result=-1;
  if ((FAssistControl) !=null) {
    Result=FAssistControl.FPages.IndexOf(this);
  }
  return Result;
}

// protected members
protected internal override void CreateParams(ref TCreateParams Params) {
  base.CreateParams(ref Params);
  // WS_CLIPSIBLINGS and WS_CLIPCHILDREN keep this window's painting out of the areas of
  // overlapping sibling pages and of its own child controls.
  Params.Style=Params.Style|Borland.Vcl.Windows.Unit.WS_CLIPSIBLINGS|Borland.Vcl.Windows.Unit.WS_CLIPCHILDREN;
}
protected internal override void Paint() {
  // Drawing happens only in the designer: a black dashed rectangle with a clear brush marks the
  // page bounds and leaves the interior untouched. At runtime this override paints nothing.
  if ( (TComponentHelper.get_ComponentState(this)&TComponentState.csDesigning) !=0 ) {
    TCanvas Cnv=Canvas;
    Cnv.Pen.Color=TColor.clBlack;
    Cnv.Pen.Style=TPenStyle.psDash;
    Cnv.Brush.Style=TBrushStyle.bsClear;
    Cnv.Rectangle(0,0,Width,Height);
  }
}
protected internal override void ReadState(TReader Reader) {
  // Base state is read first. Then, if the streamed parent is a TLMDAssist, the page attaches
  // through the AssistControl setter so InsertPage runs. Any other parent leaves the page
  // detached.
  base.ReadState(Reader);
  if (Reader.Parent is TLMDAssist) {
    AssistControl=Reader.Parent as TLMDAssist;
  }
}

// published members
[BrowsableAttribute(false)]
public TLMDAssist AssistControl {
  get { return FAssistControl;}
  set { SetAssistControl(value); }
}

/// <summary>
/// Computed on every read by calling CheckCompleted, so each access runs the OnCompleted handler
/// again.
/// </summary>
[BrowsableAttribute(false)]
public bool Completed {
  get { return CheckCompleted(); }
}

[BrowsableAttribute(true)]
[TLMDAboutVar]
public string About {
  [return: TLMDAboutVar]
  get { return base.About; }
  [param: TLMDAboutVar]
  set { base.About=value; }
}

[BrowsableAttribute(true)]
[DefaultValueAttribute((short)5)]
public TAlign Align {
  get { return base.Align; }
  set { base.Align=value; }
}

/// <summary>
/// Protected accessors for the base Visible; the constructor uses set_Visible to start the page
/// hidden.
/// </summary>
protected internal bool get_Visible() {
  return base.Visible;
}

protected internal void set_Visible(bool Value) {
  base.Visible=Value;
}

protected internal bool stored_Visible() {
  return base.stored_Visible();
}

[BrowsableAttribute(true)]
public TColor Color {
  get { return base.Color; }
  set { base.Color=value; }
}

public bool stored_Color() {
  return base.stored_Color();
}

[BrowsableAttribute(true)]
[DefaultValueAttribute((short)(-12))]
public TCursor DragCursor {
  get { return base.DragCursor; }
  set { base.DragCursor=value; }
}

[BrowsableAttribute(true)]
[DefaultValueAttribute((short)0)]
public TDragMode DragMode {
  get { return base.DragMode; }
  set { base.DragMode=value; }
}

[BrowsableAttribute(true)]
public bool Enabled {
  get { return base.Enabled; }
  set { base.Enabled=value; }
}

public bool stored_Enabled() {
  return base.stored_Enabled();
}

[BrowsableAttribute(true)]
public TFont Font {
  get { return base.Font; }
  set { base.Font=value; }
}

public bool stored_Font() {
  return base.stored_Font();
}

[BrowsableAttribute(true)]
[DefaultValueAttribute((short)(-1))]
public bool Included {
  get { return FInclude; }
  set { SetInclude(value); }
}

/// <summary>
/// Derived from the container's list rather than stored on the page, so its value can change when
/// other pages are inserted or removed.
/// </summary>
public int PageIndex {
  get { return GetPageIndex(); }
  set { SetPageIndex(value); }
}

/// <summary>
/// Returning false keeps PageIndex from ever being written to a stream.
/// </summary>
public bool stored_PageIndex() {
  return false;
}

[BrowsableAttribute(true)]
[DefaultValueAttribute((short)(-1))]
public bool ParentColor {
  get { return base.ParentColor; }
  set { base.ParentColor=value; }
}

[BrowsableAttribute(true)]
[DefaultValueAttribute((short)(-1))]
public bool ParentFont {
  get { return base.ParentFont; }
  set { base.ParentFont=value; }
}

[BrowsableAttribute(true)]
[DefaultValueAttribute((short)(-1))]
public bool ParentShowHint {
  get { return base.ParentShowHint; }
  set { base.ParentShowHint=value; }
}

[BrowsableAttribute(true)]
public TPopupMenu PopupMenu {
  get { return base.PopupMenu; }
  set { base.PopupMenu=value; }
}

[BrowsableAttribute(true)]
public bool ShowHint {
  get { return base.ShowHint; }
  set { base.ShowHint=value; }
}

public bool stored_ShowHint() {
  return base.stored_ShowHint();
}

/// <summary>
/// The event holds a single handler. Adding one replaces any earlier handler, and removing clears
/// the field only when the given delegate is the current one. OnNextPage, OnPrevPage,
/// OnBeforeShowPage and OnAfterShowPage follow the same pattern.
/// </summary>
public event TLMDStandardEvent OnCompleted {
  [MethodImpl(MethodImplOptions.Synchronized)]
  add { set_OnCompleted(value); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  remove { if ( ((object)get_OnCompleted())==((object)value) ) {set_OnCompleted(null);} }
}

/// <summary>
/// Synchronized takes a lock on this instance, so reads and writes of the handler field are
/// serialized with the add and remove accessors.
/// </summary>
[MethodImpl(MethodImplOptions.Synchronized)]
public TLMDStandardEvent get_OnCompleted() {
  return FOnComplete;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnCompleted(TLMDStandardEvent Value) {
  FOnComplete=Value;
}

public event TLMDStandardEvent OnNextPage {
  [MethodImpl(MethodImplOptions.Synchronized)]
  add { set_OnNextPage(value); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  remove { if ( ((object)get_OnNextPage())==((object)value) ) {set_OnNextPage(null);} }
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TLMDStandardEvent get_OnNextPage() {
  return FOnNextPage;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnNextPage(TLMDStandardEvent Value) {
  FOnNextPage=Value;
}

public event TLMDStandardEvent OnPrevPage {
  [MethodImpl(MethodImplOptions.Synchronized)]
  add { set_OnPrevPage(value); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  remove { if ( ((object)get_OnPrevPage())==((object)value) ) {set_OnPrevPage(null);} }
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TLMDStandardEvent get_OnPrevPage() {
  return FOnPrevPage;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnPrevPage(TLMDStandardEvent Value) {
  FOnPrevPage=Value;
}

/// <summary>
/// Accessors from here on forward the base control's mouse, focus, click and drag events under the
/// instance lock and keep no state of their own.
/// </summary>
[MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnClick() {
  return base.OnClick;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnClick(TNotifyEvent Value) {
  base.OnClick=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public bool stored_OnClick() {
  return base.stored_OnClick();
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnDblClick() {
  return base.OnDblClick;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnDblClick(TNotifyEvent Value) {
  base.OnDblClick=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TDragDropEvent get_OnDragDrop() {
  return base.OnDragDrop;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnDragDrop(TDragDropEvent Value) {
  base.OnDragDrop=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TDragOverEvent get_OnDragOver() {
  return base.OnDragOver;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnDragOver(TDragOverEvent Value) {
  base.OnDragOver=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TEndDragEvent get_OnEndDrag() {
  return base.OnEndDrag;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnEndDrag(TEndDragEvent Value) {
  base.OnEndDrag=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnEnter() {
  return base.OnEnter;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnEnter(TNotifyEvent Value) {
  base.OnEnter=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnExit() {
  return base.OnExit;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnExit(TNotifyEvent Value) {
  base.OnExit=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TMouseEvent get_OnMouseDown() {
  return base.OnMouseDown;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnMouseDown(TMouseEvent Value) {
  base.OnMouseDown=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TMouseMoveEvent get_OnMouseMove() {
  return base.OnMouseMove;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnMouseMove(TMouseMoveEvent Value) {
  base.OnMouseMove=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TMouseEvent get_OnMouseUp() {
  return base.OnMouseUp;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnMouseUp(TMouseEvent Value) {
  base.OnMouseUp=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TStartDragEvent get_OnStartDrag() {
  return base.OnStartDrag;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnStartDrag(TStartDragEvent Value) {
  base.OnStartDrag=Value;
}

/// <summary>
/// Single-handler event like OnCompleted; its field is read and written only through the
/// synchronized accessors below.
/// </summary>
public event TNotifyEvent OnBeforeShowPage {
  [MethodImpl(MethodImplOptions.Synchronized)]
  add { set_OnBeforeShowPage(value); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  remove { if ( ((object)get_OnBeforeShowPage())==((object)value) ) {set_OnBeforeShowPage(null);} }
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnBeforeShowPage() {
  return FOnBeforeShowPage;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnBeforeShowPage(TNotifyEvent Value) {
  FOnBeforeShowPage=Value;
}

public event TNotifyEvent OnAfterShowPage {
  [MethodImpl(MethodImplOptions.Synchronized)]
  add { set_OnAfterShowPage(value); }
  [MethodImpl(MethodImplOptions.Synchronized)]
  remove { if ( ((object)get_OnAfterShowPage())==((object)value) ) {set_OnAfterShowPage(null);} }
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnAfterShowPage() {
  return FOnAfterShowPage;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnAfterShowPage(TNotifyEvent Value) {
  FOnAfterShowPage=Value;
}

/// <summary>
/// Anchors, constraints, drag kind and bidirectional mode pass through to the base control
/// unchanged.
/// </summary>
public TAnchors Anchors {
  get { return base.Anchors; }
  set { base.Anchors=value; }
}

public bool stored_Anchors() {
  return base.stored_Anchors();
}

[BrowsableAttribute(true)]
public TSizeConstraints Constraints {
  get { return base.Constraints; }
  set { base.Constraints=value; }
}

[BrowsableAttribute(true)]
[DefaultValueAttribute((short)0)]
public TDragKind DragKind {
  get { return base.DragKind; }
  set { base.DragKind=value; }
}

public TBiDiMode BiDiMode {
  get { return base.BiDiMode; }
  set { base.BiDiMode=value; }
}

public bool stored_BiDiMode() {
  return base.stored_BiDiMode();
}

[BrowsableAttribute(true)]
[DefaultValueAttribute((short)(-1))]
public bool ParentBiDiMode {
  get { return base.ParentBiDiMode; }
  set { base.ParentBiDiMode=value; }
}

/// <summary>
/// Dock event accessors forward to the base control in the same way as the mouse and drag events
/// above.
/// </summary>
[MethodImpl(MethodImplOptions.Synchronized)]
public TEndDragEvent get_OnEndDock() {
  return base.OnEndDock;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnEndDock(TEndDragEvent Value) {
  base.OnEndDock=Value;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TStartDockEvent get_OnStartDock() {
  return base.OnStartDock;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnStartDock(TStartDockEvent Value) {
  base.OnStartDock=Value;
}

// constructors / destructors
public TLMDAssistPage(Component AOwner) 
 : base(AOwner)
	{
  // csAcceptsControls lets child controls be placed on the page, and csDoubleClicks enables
  // double-click handling. The page fills its parent, starts Included and stays hidden until it is
  // made visible.
  ControlStyle=ControlStyle|TControlStyle.csAcceptsControls|TControlStyle.csDoubleClicks;
  Align=TAlign.alClient;
  FInclude=true;
  set_Visible(false);
}

public override void Destroy() {
  // The Disposed_ guard makes repeated calls do nothing. Detaching through AssistControl=null runs
  // RemovePage while the page is still intact, before the base teardown.
  if ( !Disposed_ ) {
    AssistControl=null;
    base.Destroy();
    Disposed_=true;
  }
}

// public members

public bool CheckCompleted() {
// Result starts false and is passed by reference to the handler, which may change it before it is
// read back.
bool Result=false;
  Result=false;
  if ((FOnComplete) !=null) {
    FOnComplete(this,ref Result);
  }
  // The handler's answer is inverted. If it leaves Result false, the page is completed; if it sets
  // Result true, the page is not. With no handler, the method returns true.
  Result=!Result;
  return Result;
}

/// <summary>
/// Class reference of TLMDAssistPage.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
[CLSCompliant(false)]
public class PageCreator : TLMDCustomControl.TLMDCustomControlFactory {
  /// <summary>
  /// Shared factory, created once by the static constructor.
  /// </summary>
  public static new PageCreator Instance;

  public PageCreator() {
    // Records TLMDAssistPage as the type this factory produces.
    FInstanceTypeHandle = typeof(TLMDAssistPage).TypeHandle;
  }

  static PageCreator() {
    // Instance is assigned first, then the page class's static constructor is forced to run, which
    // in turn initializes Unit.
    Instance = new PageCreator();
    RuntimeHelpers.RunClassConstructor(typeof(TLMDAssistPage).TypeHandle);
  }

  /// <summary>
  /// Builds a page for the given owner, with the same defaults as calling the constructor directly.
  /// </summary>
  public override object CreateInstance(System.ComponentModel.Component AOwner) {
    return new TLMDAssistPage(AOwner);
  }
}

// static constructor for initialization of typed consts
static TLMDAssistPage () {
  // Running Unit's class constructor here makes sure its typed constants are initialized before
  // any page member uses them.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
}

}

} // namespace ZALNETOR.Vcl.ZALNETORAssist

namespace ZALNETOR.Vcl.ZALNETORAssist {
/// <summary>
/// Signature carrying the new page and a Cancel flag passed by reference, so a value set by the
/// handler reaches the caller.
/// </summary>
public delegate void TLMDAssistPageChangeEvent(object /* TObject */ Sender, TLMDAssistPage NewPage, ref bool Cancel);
}
