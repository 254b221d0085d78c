/*
 * Publishes the glyph label for designers: each property or accessor here forwards straight to
 * TLMDCustomGlyphLabel or its ancestors and adds Browsable(true) and default-value attributes,
 * with no logic of its own. Members that the base keeps as get_, set_ and stored_ methods are
 * re-exposed the same way, with each stored_ method returning the base's answer unchanged. A
 * nested factory builds instances for an owner, and its static constructor makes sure the label's
 * and Unit's type initializers have run before it is used.
 */
namespace ZALNETOR.Vcl.ZALNETORGlyphLabel {
	using ZALNETOR.Vcl.ZALNETORBase;
	using ZALNETOR.Vcl.ZALNETORCustomGlyphLabel;
	
	
	public class TLMDGlyphLabel : TLMDCustomGlyphLabel {
		/// <summary>
		/// CreateInstance gives each call a new label owned by AOwner; the shared Instance is
		/// created once by the static constructor.
		/// </summary>
		public class TLMDGlyphLabelFactory : Borland.Delphi.System.ComponentClass
		{
			public static TLMDGlyphLabelFactory Instance;

			public TLMDGlyphLabelFactory()
			{
				FInstanceTypeHandle = typeof(TLMDGlyphLabel).TypeHandle;
			}

			static TLMDGlyphLabelFactory()
			{
				Instance = new TLMDGlyphLabelFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDGlyphLabel).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDGlyphLabel(AOwner);
			}
		}

		/// <summary>
		/// About carries the TLMDAboutVar attribute on the property, the getter's return and the
		/// setter's parameter, and only forwards to base.About.
		/// </summary>
		[ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
		[System.ComponentModel.BrowsableAttribute(true)]
		public string About {
			[return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
			get {
				return base.About;
			}
			[param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
			set {
				base.About = value;
			}
		}
		
		/// <summary>
		/// Align feeds CorrectBounds: any value other than alNone stops AutoSize from resizing the
		/// label.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(((short)(0)))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.Controls.TAlign Align {
			get {
				return base.Align;
			}
			set {
				base.Align = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout Alignment {
			get {
				return base.Alignment;
			}
			set {
				base.Alignment = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool AutoSize {
			get {
				return base.AutoSize;
			}
			set {
				base.AutoSize = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel {
			get {
				return base.Bevel;
			}
			set {
				base.Bevel = value;
			}
		}
		
		[return: Borland.Vcl.Controls.TCaption()]
		public string get_Caption() {
			return base.Caption;
		}
		
		public void set_Caption([System.Runtime.InteropServices.In()] [Borland.Vcl.Controls.TCaption()] string Value) {
			base.Caption = Value;
		}
		
		public bool stored_Caption() {
			return base.stored_Caption();
		}
		
		/// <summary>
		/// Color is the brush color used by Paint, and when Bevel.BorderColor equals it the bevel
		/// is painted as if the label were transparent.
		/// </summary>
		public Borland.Vcl.Graphics.TColor get_Color() {
			return base.Color;
		}
		
		public void set_Color(Borland.Vcl.Graphics.TColor Value) {
			base.Color = Value;
		}
		
		public bool stored_Color() {
			return base.stored_Color();
		}
		
		[System.ComponentModel.DefaultValueAttribute(((short)(0)))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.Controls.TCursor Cursor {
			get {
				return base.Cursor;
			}
			set {
				base.Cursor = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(-12)))]
		public Borland.Vcl.Controls.TCursor DragCursor {
			get {
				return base.DragCursor;
			}
			set {
				base.DragCursor = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(0)))]
		public Borland.Vcl.Controls.TDragMode DragMode {
			get {
				return base.DragMode;
			}
			set {
				base.DragMode = value;
			}
		}
		
		/// <summary>
		/// Enabled selects the draw style that Paint passes on: 2050 when true, 2049 when false.
		/// </summary>
		public bool get_Enabled() {
			return base.Enabled;
		}
		
		public void set_Enabled(bool Value) {
			base.Enabled = Value;
		}
		
		public bool stored_Enabled() {
			return base.stored_Enabled();
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.Controls.TWinControl FocusControl {
			get {
				return base.FocusControl;
			}
			set {
				base.FocusControl = value;
			}
		}
		
		/// <summary>
		/// Font is copied onto the canvas before drawing and is also passed to the text measurement
		/// in CorrectBounds.
		/// </summary>
		public Borland.Vcl.Graphics.TFont get_Font() {
			return base.Font;
		}
		
		public void set_Font(Borland.Vcl.Graphics.TFont Value) {
			base.Font = Value;
		}
		
		public bool stored_Font() {
			return base.stored_Font();
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Font3D {
			get {
				return base.Font3D;
			}
			set {
				base.Font3D = value;
			}
		}
		
		public string get_Hint() {
			return base.Hint;
		}
		
		public void set_Hint(string Value) {
			base.Hint = Value;
		}
		
		public bool stored_Hint() {
			return base.stored_Hint();
		}
		
		/// <summary>
		/// ImageList, ListIndex and ImageIndex pick the glyph. With an empty list, Paint passes a
		/// blank bitmap, CorrectBounds uses a zero glyph rectangle and GetPalette returns 0.
		/// </summary>
		public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList get_ImageList() {
			return base.ImageList;
		}
		
		public void set_ImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue) {
			base.ImageList = aValue;
		}
		
		public bool stored_ImageList() {
			return base.stored_ImageList();
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int ImageIndex {
			get {
				return base.ImageIndex;
			}
			set {
				base.ImageIndex = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int ListIndex {
			get {
				return base.ListIndex;
			}
			set {
				base.ListIndex = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(0)))]
		public bool MultiLine {
			get {
				return base.MultiLine;
			}
			set {
				base.MultiLine = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		public bool ParentColor {
			get {
				return base.ParentColor;
			}
			set {
				base.ParentColor = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		public bool ParentFont {
			get {
				return base.ParentFont;
			}
			set {
				base.ParentFont = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		public bool ParentShowHint {
			get {
				return base.ParentShowHint;
			}
			set {
				base.ParentShowHint = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.Menus.TPopupMenu PopupMenu {
			get {
				return base.PopupMenu;
			}
			set {
				base.PopupMenu = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool ShowAccelChar {
			get {
				return base.ShowAccelChar;
			}
			set {
				base.ShowAccelChar = value;
			}
		}
		
		public bool get_ShowHint() {
			return base.ShowHint;
		}
		
		public void set_ShowHint(bool Value) {
			base.ShowHint = Value;
		}
		
		public bool stored_ShowHint() {
			return base.stored_ShowHint();
		}
		
		[System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool Transparent {
			get {
				return base.Transparent;
			}
			set {
				base.Transparent = value;
			}
		}
		
		public bool get_Visible() {
			return base.Visible;
		}
		
		public void set_Visible(bool Value) {
			base.Visible = Value;
		}
		
		public bool stored_Visible() {
			return base.stored_Visible();
		}
		
		/// <summary>
		/// The event handlers below are exposed as get_ and set_ method pairs; among them only
		/// OnClick also has a stored_ method.
		/// </summary>
		public Borland.Vcl.Classes.TNotifyEvent get_OnClick() {
			return base.OnClick;
		}
		
		public void set_OnClick(Borland.Vcl.Classes.TNotifyEvent Value) {
			base.OnClick = Value;
		}
		
		public bool stored_OnClick() {
			return base.stored_OnClick();
		}
		
		public Borland.Vcl.Classes.TNotifyEvent get_OnDblClick() {
			return base.OnDblClick;
		}
		
		public void set_OnDblClick(Borland.Vcl.Classes.TNotifyEvent Value) {
			base.OnDblClick = Value;
		}
		
		public Borland.Vcl.Controls.TDragDropEvent get_OnDragDrop() {
			return base.OnDragDrop;
		}
		
		public void set_OnDragDrop(Borland.Vcl.Controls.TDragDropEvent Value) {
			base.OnDragDrop = Value;
		}
		
		public Borland.Vcl.Controls.TDragOverEvent get_OnDragOver() {
			return base.OnDragOver;
		}
		
		public void set_OnDragOver(Borland.Vcl.Controls.TDragOverEvent Value) {
			base.OnDragOver = Value;
		}
		
		public Borland.Vcl.Controls.TEndDragEvent get_OnEndDrag() {
			return base.OnEndDrag;
		}
		
		public void set_OnEndDrag(Borland.Vcl.Controls.TEndDragEvent Value) {
			base.OnEndDrag = Value;
		}
		
		public Borland.Vcl.Controls.TMouseEvent get_OnMouseDown() {
			return base.OnMouseDown;
		}
		
		public void set_OnMouseDown(Borland.Vcl.Controls.TMouseEvent Value) {
			base.OnMouseDown = Value;
		}
		
		public Borland.Vcl.Classes.TNotifyEvent get_OnMouseEnter() {
			return base.get_OnMouseEnter();
		}
		
		public void set_OnMouseEnter(Borland.Vcl.Classes.TNotifyEvent Value) {
			base.set_OnMouseEnter(Value);
		}
		
		/// <summary>
		/// OnMouseEnter and OnMouseExit are also exposed as events whose add and remove forward to
		/// the base events, so handlers can be attached this way as well as through the set_
		/// methods.
		/// </summary>
		public event Borland.Vcl.Classes.TNotifyEvent OnMouseEnter {
			add {
				base.OnMouseEnter += value;
			}
			remove {
				base.OnMouseEnter -= value;
			}
		}
		
		public Borland.Vcl.Classes.TNotifyEvent get_OnMouseExit() {
			return base.get_OnMouseExit();
		}
		
		public void set_OnMouseExit(Borland.Vcl.Classes.TNotifyEvent Value) {
			base.set_OnMouseExit(Value);
		}
		
		public event Borland.Vcl.Classes.TNotifyEvent OnMouseExit {
			add {
				base.OnMouseExit += value;
			}
			remove {
				base.OnMouseExit -= value;
			}
		}
		
		public Borland.Vcl.Controls.TMouseMoveEvent get_OnMouseMove() {
			return base.OnMouseMove;
		}
		
		public void set_OnMouseMove(Borland.Vcl.Controls.TMouseMoveEvent Value) {
			base.OnMouseMove = Value;
		}
		
		public Borland.Vcl.Controls.TMouseEvent get_OnMouseUp() {
			return base.OnMouseUp;
		}
		
		public void set_OnMouseUp(Borland.Vcl.Controls.TMouseEvent Value) {
			base.OnMouseUp = Value;
		}
		
		public Borland.Vcl.Controls.TStartDragEvent get_OnStartDrag() {
			return base.OnStartDrag;
		}
		
		public void set_OnStartDrag(Borland.Vcl.Controls.TStartDragEvent Value) {
			base.OnStartDrag = Value;
		}
		
		public Borland.Vcl.Controls.TAnchors get_Anchors() {
			return base.Anchors;
		}
		
		public void set_Anchors(Borland.Vcl.Controls.TAnchors Value) {
			base.Anchors = Value;
		}
		
		public bool stored_Anchors() {
			return base.stored_Anchors();
		}
		
		/// <summary>
		/// BiDiMode reaches drawing and measuring through the base's DrawTextBiDiModeFlags, whose
		/// result both calls pass on.
		/// </summary>
		public Borland.Vcl.Classes.TBiDiMode get_BiDiMode() {
			return base.BiDiMode;
		}
		
		public void set_BiDiMode(Borland.Vcl.Classes.TBiDiMode Value) {
			base.BiDiMode = Value;
		}
		
		public bool stored_BiDiMode() {
			return base.stored_BiDiMode();
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(0)))]
		public Borland.Vcl.Controls.TDragKind DragKind {
			get {
				return base.DragKind;
			}
			set {
				base.DragKind = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.Controls.TSizeConstraints Constraints {
			get {
				return base.Constraints;
			}
			[param: System.Runtime.InteropServices.In()]
			set {
				base.Constraints = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		public bool ParentBiDiMode {
			get {
				return base.ParentBiDiMode;
			}
			set {
				base.ParentBiDiMode = value;
			}
		}
		
		/// <summary>
		/// OnEndDock uses TEndDragEvent, the same delegate type as OnEndDrag.
		/// </summary>
		public Borland.Vcl.Controls.TEndDragEvent get_OnEndDock() {
			return base.OnEndDock;
		}
		
		public void set_OnEndDock(Borland.Vcl.Controls.TEndDragEvent Value) {
			base.OnEndDock = Value;
		}
		
		public Borland.Vcl.Controls.TStartDockEvent get_OnStartDock() {
			return base.OnStartDock;
		}
		
		public void set_OnStartDock(Borland.Vcl.Controls.TStartDockEvent Value) {
			base.OnStartDock = Value;
		}
		/// <summary>
		/// Runs Unit's type initializer before TLMDGlyphLabel is first used, completing the chain
		/// the factory starts.
		/// </summary>
		static TLMDGlyphLabel() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		
		/// <summary>
		/// Adds nothing to construction; the bevel, 3D caption and layout helpers are created by
		/// the TLMDCustomGlyphLabel constructor.
		/// </summary>
		public TLMDGlyphLabel(System.ComponentModel.Component aOwner) : 
				base(aOwner) {
		}
	}
}
