/*
 * Defines a hint component built on TLMDCustomHint that adds a position, a style, a border colour,
 * an owned shadow object and a close-window handler. Most other properties pass straight through
 * to the base hint. A nested factory creates instances for an owner. The shadow is created in the
 * constructor, copied into by its setter and freed in Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORShadow;
namespace ZALNETOR.Vcl.ZALNETORCustomShapeHint {
public partial class TLMDCustomShapeHint : TLMDCustomHint {
  internal THintWindow FControl;
  internal TLMDHintPosition FPosition;
  internal TLMDHintStyle FStyle;
  internal TColor FBorderColor;
  /// <summary>
  /// Created by the constructor and owned by the hint; the Shadow setter copies into it, so this
  /// reference stays the same for the hint's lifetime.
  /// </summary>
  internal TLMDShadow FShadow;
  internal TNotifyEvent FOnClose;
  [CLSCompliant( false )]
  [ComVisible( false )]
  public partial class CustomShapeHintFactory : ZALNETOR.Vcl.ZALNETORCustomHint.TLMDCustomHint.CustomHintFactory {
    /// <summary>
    /// Set once, by the factory's static constructor.
    /// </summary>
    public static new CustomShapeHintFactory instance;
    public CustomShapeHintFactory() {
      FInstanceTypeHandle = typeof(TLMDCustomShapeHint).TypeHandle;
      // Links this factory to the base hint factory, so a factory chain can be walked from this
      // class to its parent.
      FClassParent = ZALNETOR.Vcl.ZALNETORCustomHint.TLMDCustomHint.CustomHintFactory.instance;
      }
    static CustomShapeHintFactory() {
      instance = new CustomShapeHintFactory();
      // The instance exists before the hint class's static constructor runs, and that constructor
      // in turn starts this unit's dependency chain.
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomShapeHint.TLMDCustomShapeHint).TypeHandle);
      }
    /// <summary>
    /// Returns a new hint owned by AOwner, typed as Object.
    /// </summary>
    public override Object CreateInstance( Component AOwner ) {
      return ( Object )(new ZALNETOR.Vcl.ZALNETORCustomShapeHint.TLMDCustomShapeHint(
        AOwner));
      }
    }
  [TLMDAboutVar]
  [Browsable( true )]
  public string About {
    [ return : TLMDAboutVar]
    get {
      return base.About;
      }
    [ param: TLMDAboutVar]
    set {
      base.About = value;
      }
    }
  [DefaultValue( 0 )]
  [Browsable( true )]
  public TColor BorderColor {
    get {
      return FBorderColor;
      }
    set {
      FBorderColor = value;
      }
    }
  [DefaultValue( -16777192 )]
  [Browsable( true )]
  public TColor Color {
    get {
      return base.Color;
      }
    set {
      base.Color = value;
      }
    }
  [Browsable( true )]
  public TFont Font {
    get {
      return base.Font;
      }
    set {
      base.Font = value;
      }
    }
  [Browsable( true )]
  public TLMD3DCaption Font3D {
    get {
      return base.Font3D;
      }
    set {
      base.Font3D = value;
      }
    }
  [DefaultValue( -4 )]
  [Browsable( true )]
  public Int32 MaxWidth {
    get {
      return base.MaxWidth;
      }
    set {
      base.MaxWidth = value;
      }
    }
  [DefaultValue( (short)( 1 ) )]
  [Browsable( true )]
  public TLMDHintPosition Position {
    get {
      return FPosition;
      }
    set {
      FPosition = value;
      }
    }
  [Browsable( true )]
  public TLMDShadow Shadow {
    get {
      return FShadow;
      }
    // Assigning copies the given shadow's settings rather than keeping the object, so the caller
    // still owns the value it passed in.
    set {
      SetShadow( value );
      }
    }
  [DefaultValue( (short)( 4 ) )]
  [Browsable( true )]
  public TLMDHintStyle Style {
    get {
      return FStyle;
      }
    set {
      FStyle = value;
      }
    }
  internal void SetShadow( TLMDShadow aValue ) {
    FShadow.Assign( (MarshalByRefObject)aValue );
    }
  public  TLMDCustomShapeHint( Component AOwner ) : base( AOwner ) {
    FControl = null;
    FPosition = TLMDHintPosition.hpAboveRight;
    FStyle = TLMDHintStyle.hsNoseRoundRect;
    // Matches the DefaultValue(0) declared on BorderColor.
    FBorderColor = ( TColor) 0 ;
    FShadow = new TLMDShadow();
    }
  public override void Dispose() {
    // Disposed_ makes a second Dispose call do nothing. The shadow is freed before the base class
    // disposes the rest.
    if ( !Disposed_ ) {
      FShadow.Free();
      base.Dispose();
      Disposed_ = true;
      }
    }
  [MethodImpl( MethodImplOptions.Synchronized )]
  public TNotifyEvent get_OnCloseHintWindow() {
    return FOnClose;
    }
  [MethodImpl( MethodImplOptions.Synchronized )]
  public void set_OnCloseHintWindow( TNotifyEvent Value ) {
    FOnClose = Value;
    }
  /// <summary>
  /// Holds one handler at most: adding replaces the current one, and removing clears it only when
  /// the given delegate equals the stored one.
  /// </summary>
  public event TNotifyEvent OnCloseHintWindow {
    [MethodImpl( MethodImplOptions.Synchronized )]
    add {
      set_OnCloseHintWindow( value );
      }
    [MethodImpl( MethodImplOptions.Synchronized )]
    remove {
      if ( get_OnCloseHintWindow() == value )
        set_OnCloseHintWindow( null );
      }
    }
  static TLMDCustomShapeHint() {
    // On first use of the hint class, the unit's static constructor runs and initializes the hint,
    // shadow and caption units.
    RuntimeHelpers.RunClassConstructor(typeof( Unit ).TypeHandle );
    }
  }
}
