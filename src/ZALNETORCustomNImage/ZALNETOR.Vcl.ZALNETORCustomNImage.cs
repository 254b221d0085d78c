using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.ZALNETORBaseImage;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORBitmapEffectObject;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORTransparent;


namespace ZALNETOR.Vcl.ZALNETORCustomNImage
{
	public partial class TLMDCustomNImage : TLMDBaseImage
	{
		public class CustomNImageFactory : Borland.Delphi.System.ComponentClass
		{
			public static CustomNImageFactory Instance;

			public CustomNImageFactory()
			{
				FInstanceTypeHandle = typeof(TLMDCustomNImage).TypeHandle;
			}

			static CustomNImageFactory()
			{
				Instance = new CustomNImageFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomNImage).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDCustomNImage(AOwner);
			}
		}

		/// <summary>
		/// Owned by this control: created in the constructor and freed in Destroy; the Bitmap
		/// setter copies into it rather than replacing it.
		/// </summary>
		internal TBitmap FBitmap;

		/// <summary>
		/// Not owned. Cleared in Notification when the referenced control is removed, so it never
		/// points at a freed component.
		/// </summary>
		internal TLMDCustomNImage FControl;
		internal TLMDTransparent FTransparentStyle;

		/// <summary>
		/// (Inherited from TLMDCustomNImage)
		/// Access to the internal bitmap object.
		/// </summary>
		protected internal TBitmap Bitmap
		{
			get {  return FBitmap; }
			set {  SetBitmap(value); }
		}
		
		/// <summary>
		/// (Inherited from TLMDCustomNImage)
		/// <para><see cref="Control"/> specifies a graphic control on the form, which image may be used as a source for the 
		/// TLMDNImage display.</para>
		/// </summary>
		protected internal TLMDCustomNImage Control
		{
			get {  return FControl; }
			set {  SetControl(value); }
		}
		
		/// <summary>
		/// Assign copies the pixels into the owned bitmap, so the caller keeps ownership of aValue.
		/// PaletteChanged(false) lets the new bitmap's palette take effect.
		/// </summary>
		internal void SetBitmap(TBitmap aValue)
		{
			FBitmap.Assign( aValue );
			PaletteChanged( false );
		}
		
		/// <summary>
		/// Ignores a repeat of the current control and a reference to itself; self-reference would
		/// make GetBitmap return this control's own bitmap through FControl. FreeNotification
		/// registers for the opRemove handled in Notification.
		/// </summary>
		internal void SetControl(TLMDCustomNImage aControl)
		{
			if ( !object.Equals(aControl ,  FControl) && !object.Equals(aControl ,  this) )
			{
				FControl = aControl;
				if ( FControl != null  )
					FControl.FreeNotification( this );
					
				InvalidateControl();
			}
		}
		
		/// <summary>
		/// Copies settings into the owned FTransparentStyle so its OnChange handler stays attached.
		/// </summary>
		internal void SetTransparentStyle(TLMDTransparent aValue)
		{
			FTransparentStyle.Assign(aValue);
		}
		
		/// <summary>
		/// Only acts when Style is sbAutosize. Returns true when it changed the bounds, which makes
		/// Paint skip this pass; the resize is expected to trigger a new paint at the new size.
		/// </summary>
		protected internal override bool CorrectBounds()
		{
			int W, H;
			bool Result = false;
			
			if ( Style == TLMDBitmapStyle.sbAutosize )
			{
				if ( GetEmpty() )
				{
					// An empty image still gets a 20 by 20 client area. With DblBevelExt() of 4
					// the control becomes 24 by 24.
					W = 20 + DblBevelExt();
					H = 20 + DblBevelExt();
				}
				else
				{
					// Size follows the displayed bitmap, which is the linked control's when one is
					// set. A 100 by 50 bitmap with DblBevelExt() of 4 gives 104 by 54.
					W = GetBitmap(null).Width + DblBevelExt();
					H = GetBitmap(null).Height + DblBevelExt();
				}
				
				// SetBounds is only called on a real change, so repeated paints do not resize
				// again.
				if ( W != Width || H !=Height )
				{
					SetBounds(Left ,  Top ,  W ,  H);
					Result = true;
				}
			}
		return Result;
		}
		
		/// <summary>
		/// The argument is not used here; Paint passes a fresh bitmap in the csPaintCopy case, and
		/// overrides may use it. A linked control takes precedence over the own bitmap.
		/// </summary>
		protected internal virtual TBitmap GetBitmap(TBitmap tmp)
		{
			if ( HasControl() )
				return FControl.Bitmap;
				
			return FBitmap;
		}
		
		/// <summary>
		/// While csPaintCopy is set the image never counts as empty, even if the bitmap is.
		/// </summary>
		protected internal override bool GetEmpty()
		{
			int emp;
			if ( !GetBitmap(null).Empty || ((ControlState & TControlState.csPaintCopy) != 0) )
				emp = 0;
			else
				emp = 1;
				
			return emp != 0;
		}
		
		/// <summary>
		/// Returns 0 when the displayed bitmap is empty, so no palette is offered.
		/// </summary>
		[return: Borland.Vcl.Windows.HPALETTE]
		protected internal override uint GetPalette()
		{
			uint Result = 0;
			if ( !GetBitmap(null).Empty )
				Result = GetBitmap(null).Palette;
				
			return Result;
		}
		
		protected internal bool HasControl()
		{
			return FControl != null;
		}
		
		/// <summary>
		/// Called on a component when a related component is being inserted or deleted.
		/// </summary>
		protected internal override void Notification(Component AComponent ,  TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if ( object.Equals(AComponent ,  FControl) && Operation == TOperation.opRemove )
			{
				FControl = null;
				InvalidateControl();
			}
		}
		
		/// <summary>
		/// Execute the paint instructions.
		/// </summary>
		protected internal override void Paint()
		{
			ushort Flags;
			TBitmap thePal, tmpBmp;
			TColor cl;
			Borland.Vcl.Types.TRect rr;
			
			if ( (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !CorrectBounds() )
			{
				// Opaque controls fill the background first. A transparent control with no image
				// and no bevel leaves the painting to the base class.
				if ( !Transparent )
					FillControl();
				else				
					if ( GetEmpty() && BevelExt() == 0 )
					{
						base.Paint();
						return;
					}
					
				// The bevel is drawn first; the returned rectangle is the inner area the image is
				// clipped to.
				rr = Bevel.PaintBevel(Canvas ,  GetClientRect() ,  Transparent);
				
				if ( !GetEmpty() )
				{
					// In csPaintCopy a new bitmap is created and passed to GetBitmap, and the
					// result is freed in finally unless it is the displayed bitmap itself (this
					// control's or its Control's), which GetBitmap returns here.
					if ( (ControlState & TControlState.csPaintCopy) != 0 )
					{
						tmpBmp = new TBitmap();
						tmpBmp = GetBitmap(tmpBmp);
					}
					else
						tmpBmp = GetBitmap(null);
						
					try
					{
						Flags = 0;
						cl = 0;
						
						// Flags and cl stay 0 for any other mode, so the bitmap is drawn with no
						// transparency handling. tpRestoreBack takes the colour from the bitmap;
						// tpRBTranspColor uses the colour set in TransparentStyle.
						switch ( FTransparentStyle.Mode )
						{
							case TLMDTransparentMode.tpTransparentColor :
							{
								Flags = 128;
								cl = FTransparentStyle.Color;
								break;
							}
							
							case TLMDTransparentMode.tpRestoreBack :
							{
								Flags = 64;
								cl = tmpBmp.TransparentColor;
								break;
							}
							
							case TLMDTransparentMode.tpRBTranspColor :
							{
								Flags = 64;
								cl = FTransparentStyle.Color;
								break;
							}
						}
						
						try
						{
							// Flags is passed by reference so the base class can add its own style
							// bits before drawing.
							AddStyleFlags(ref Flags);
							
							// With QuickDraw false the bitmap palette is selected into the canvas
							// and realized before drawing.
							if ( !QuickDraw )
							{
								Borland.Vcl.Windows.Unit.SelectPalette(Canvas.Handle ,  tmpBmp.Palette ,  unchecked((Borland.Delphi.System.LongBool)(-1)));
								Borland.Vcl.Windows.Unit.RealizePalette(Canvas.Handle);
							}
							
							// Draws into a 24-bit copy so BackFX changes the copy and the source
							// bitmap is left untouched.
							thePal = new TBitmap();
							try
							{
								thePal.Width = tmpBmp.Width;
								thePal.Height = tmpBmp.Height;
								thePal.PixelFormat = TPixelFormat.pf24bit;
								thePal.Canvas.Draw(0 ,  0 ,  tmpBmp);
								
								BackFX.Draw(thePal);
								// Left and Top are packed as two 16-bit values with MakeLong; each
								// is cast to ushort, so negative or large coordinates wrap.
								ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpClipDraw(Canvas ,  rr ,  thePal ,  
									Flags ,  Borland.Vcl.Windows.Unit.MakeLong((ushort)Left ,  (ushort)Top) ,  cl);
							}
								
							finally 
							{
								thePal.Free(); 
							}
						}
							
						catch ( Exception )
						{	
						}
					}
					
					finally 
					{
						if ( (ControlState & TControlState.csPaintCopy) != 0 && tmpBmp != GetBitmap(null) )
							tmpBmp.Free(); 
					}
				}    
			}
		}
		
		/// <summary>
		/// Both owned objects report changes through GetChange, so editing them redraws the
		/// control.
		/// </summary>
		public TLMDCustomNImage(Component AOwner): base(AOwner)
		{
			FBitmap = new TBitmap();
			FBitmap.OnChange = GetChange;
			
			FTransparentStyle = new TLMDTransparent();
			FTransparentStyle.OnChange = GetChange;
		}
		
		/// <summary>
		/// Disposed_ makes a second call do nothing. The OnChange handlers are detached before
		/// freeing so no change event reaches a half-destroyed control.
		/// </summary>
		public override void Destroy()
		{
			if ( !Disposed_ )
			{
				FBitmap.OnChange = null;
				FTransparentStyle.OnChange = null;
				
				FBitmap.Free();
				FTransparentStyle.Free();
				
				base.Destroy();
				
				Disposed_ = true;
			}		
		}
		
		/// <summary>
		/// (Inherited from TLMDCustomNImage)
		/// <para><see cref="Align"/> specifies how the control aligns within its parent form.</para>
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TAlign Align
		{
			get
			{ 
				return base.Align;
			}		
		
			set
			{ 
				base.Align = value;
			}
		
		}
		/// <summary>
		/// (Inherited from TLMDCustomNImage)
		/// <para><see cref="BackFX"/> holds the color effects that are applied to
		/// a control's background.</para>
		/// <para>The effects are applied by calling the Draw method.</para>
		/// </summary>
		[Browsable(true)]
		public new TLMDBitmapEffectObject BackFX
		{
			get
			{ 
				return base.BackFX;
			}		
				
			set
			{ 
				base.BackFX = value;
			}
		
		}
		[Browsable(true)]
		public new TLMDBevel Bevel
		{
			get
			{ 
				return base.Bevel;
			}		
			set
			{ 
				base.Bevel = value;
			}
		}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>Returns the colors are currently displayed by the control.</para>
			/// </summary>
			public new TColor Color
			{
				get
				{ 
					return base.Color;
				}		
		
				set
				{ 
					base.Color = value;
				}
		
			}
			public bool stored_Color()
			{
				return base.stored_Color();
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>Specifies what image is used to display while the control is being dragged. 
			/// This property is ignore if <see cref="DragMode"/> is dmAutomatic.</para>
			/// </summary>
			[DefaultValue((short)(-12))]
			[Browsable(true)]
			public new TCursor DragCursor
			{
				get
				{ 
					return base.DragCursor;
				}		
		
				set
				{ 
					base.DragCursor = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>Specifies how the control initiates drag operations.</para>
			/// </summary>
			[Browsable(true)]
			[DefaultValue((short)0)]
			public new TDragMode DragMode
			{
				get
				{ 
					return base.DragMode;
				}		
		
				set
				{ 
					base.DragMode = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>ParentColor specifies whether the control inherits color values from its parent. If ParentColor 
			/// is true the control takes on background and text color properties from its parent.</para>
			/// <para>This property takes precedence over individual color properties. For example, if ParentColor is 
			/// true, setting Font.Color has no effect; setting Font.Color to anything will reset ParentColor to false.</para>
			/// <para>If ParentColor is true, changing the parent's color properties affects the control's corresponding 
			/// color properties. If the control needs to be updated, it is redrawn in the new colors.</para>
			/// </summary>
			[DefaultValue((short)(-1))]
			[Browsable(true)]
			public new bool ParentColor
			{
				get
				{ 
					return base.ParentColor;
				}		
		
				set
				{ 
					base.ParentColor = value;
				}
		
			}
			[DefaultValue((short)(-1))]
			[Browsable(true)]
			public new bool ParentShowHint
			{
				get
				{ 
					return base.ParentShowHint;
				}		
		
				set
				{ 
					base.ParentShowHint = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>If the PopupMenu property is not nil, PopupMenu specifies the pop-up menu to display when the user clicks 
			/// the right mouse button over the control.</para>
			/// </summary>
			[Browsable(true)]
			public new TPopupMenu PopupMenu
			{
				get
				{ 
					return base.PopupMenu;
				}		
		
				set
				{ 
					base.PopupMenu = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>Set the <see cref="QuickDraw"/> property to <b>true</b> if the optional parameters are not required
			/// and if you want as fast a drawing as possible.</para>
			/// <para>When it is false, the palette of the bitmap is selected and realized before drawing.</para>
			/// </summary>
			[DefaultValue((short)(-1))]
			[Browsable(true)]
			public new bool QuickDraw
			{
				get
				{ 
					return base.QuickDraw;
				}		
		
				set
				{ 
					base.QuickDraw = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>Specifies whether to display a hint when the mouse hesitates over the control.</para>
			/// </summary>
			public new bool ShowHint
			{
				get
				{ 
					return base.ShowHint;
				}		
		
				set
				{ 
					base.ShowHint = value;
				}
		
			}
			public bool stored_ShowHint()
			{
				return base.stored_ShowHint();
			}
			/// <summary>
			/// In sbAutosize mode CorrectBounds sizes the control to the image plus the bevel.
			/// </summary>
			[Browsable(true)]
			[DefaultValue((short)0)]
			public new TLMDBitmapStyle Style
			{
				get
				{ 
					return base.Style;
				}		
			set
				{ 
					base.Style = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>Defines the transparent color of the bitmap and how transparency is handled.</para>
			/// </summary>
			[Browsable(true)]
			public TLMDTransparent TransparentStyle
			{
				get
				{ 
					return FTransparentStyle;
				}		
				set
				{ 
					SetTransparentStyle(value);
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="Transparent"/> specifies if the control "sees through" to the parent.</para>
			/// </summary>
			[DefaultValue((short)(-1))]
			[Browsable(true)]
			public new bool Transparent
			{
				get
				{ 
					return base.Transparent;
				}		
		
				set
				{ 
					base.Transparent = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>Visible specifies whether the graphic control is visible.</para>
			/// </summary>
			public new bool Visible
			{
				get
				{ 
					return base.Visible;
				}		
		
				set
				{ 
					base.Visible = value;
				}
		
			}
			public bool stored_Visible()
			{
				return base.stored_Visible();
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnClick"/> specifies a method to execute when the component is clicked.</para>
			/// </summary>
			public new TNotifyEvent OnClick
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnClick;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnClick = value;
				}
		
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public bool stored_OnClick()
			{
				return base.stored_OnClick();
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnDblClick"/> specifies a method to execute when the component is double-clicked.</para>
			/// </summary>
			public new TNotifyEvent OnDblClick
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnDblClick;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnDblClick = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnDragDrop"/> specifies the action to take when a drag object has been dropped onto the control.</para>
			/// </summary>
			public new TDragDropEvent OnDragDrop
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnDragDrop;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnDragDrop = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnDragOver"/> specifies the action to take when the user moves the mouse over the control while dragging.</para>
			/// </summary>
			public new TDragOverEvent OnDragOver
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnDragOver;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnDragOver = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnEndDrag"/> specifies the action to take when a drag operation ends.</para>
			/// </summary>
			public new TEndDragEvent OnEndDrag
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnEndDrag;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnEndDrag = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnMouseDown"/> specifies the action to take when the user presses a mouse button while the 
			/// pointer is over the control.</para>
			/// </summary>
			public new TMouseEvent OnMouseDown
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnMouseDown;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnMouseDown = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnMouseMove"/> specifies the action to take when the mouse pointer is moved over the control.</para>
			/// </summary>
			public new TMouseMoveEvent OnMouseMove
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnMouseMove;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnMouseMove = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnMouseUp"/> specifies the action to take when the user releases a mouse button over the control.</para>
			/// </summary>
			public new TMouseEvent OnMouseUp
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnMouseUp;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnMouseUp = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnStartDrag"/> specifies the action to take when dragging of the control begins.</para>
			/// </summary>
			public new TStartDragEvent OnStartDrag
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnStartDrag;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnStartDrag = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="Anchors"/> specifies what distance the control maintains from the left, right, top, and bottom 
			/// of the parent form as the form is resized.</para>
			/// <para><see cref="TAnchors">Anchors</see> specifies the control's distance, in pixels, from the four sides 
			/// of the parent form (or panel). For a given control, Anchors specifies to what sides of the form (or panel) the 
			/// control is anchored. When a user resizes the form (or panel), all controls with Anchors values other than 
			/// the default ([akLeft, akTop]) will maintain their specified distance from the sides to which they are anchored.</para>
			/// </summary>
			public new TAnchors Anchors
			{
				get
				{ 
					return base.Anchors;
				}		
		
				set
				{ 
					base.Anchors = value;
				}
		
			}
			public bool stored_Anchors()
			{
				return base.stored_Anchors();
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para>Constraints represents the minimum and maximum height and width for the control object.</para>
			/// </summary>
			[Browsable(true)]
			public new TSizeConstraints Constraints
			{
				get
				{ 
					return base.Constraints;
				}		
		
				[param: In]
				set
				{ 
					base.Constraints = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="DragKind"/> specifies whether the control is dragged or docked when it is being dragged.</para>
			/// </summary>
			[DefaultValue((short)0)]
			[Browsable(true)]
			public new TDragKind DragKind
			{
				get
				{ 
					return base.DragKind;
				}		
		
				set
				{ 
					base.DragKind = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnEndDock"/> specifies the action to take when docking of the control ends. </para>
			/// </summary>
			public new TEndDragEvent OnEndDock
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnEndDock;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnEndDock = value;
				}
		
			}
			/// <summary>
			/// (Inherited from TLMDCustomNImage)
			/// <para><see cref="OnStartDock"/> specifies the action to take when docking of the control begins.</para>
			/// </summary>
			public new TStartDockEvent OnStartDock
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				get
				{ 
					return base.OnStartDock;
				}		
		
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{ 
					base.OnStartDock = value;
				}
		
			}
	}
}
