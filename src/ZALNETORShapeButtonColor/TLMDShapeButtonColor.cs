/*
 * Holds the five colours of a shape button's states as a streamable settings object derived from
 * TLMDObject. Each property reads its field directly and writes through SetColor with a fixed
 * index, so every assignment goes through one equality test and one Change call. The nested
 * factory lets the object be created by class reference, without an owner, and chains that
 * reference to the base object's factory. The static constructor starts the units this one uses
 * before the class is first used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORFormStyler;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORShadow;
namespace ZALNETOR.Vcl.ZALNETORShapeButtonColor {
public partial class TLMDShapeButtonColor : TLMDObject {
  /// <summary>
  /// Internal so code in the assembly can read them; writing one of these fields directly skips the
  /// Change call that SetColor makes.
  /// </summary>
  internal TColor FDisabled;
  internal TColor FDown;
  internal TColor FMouseOver;
  internal TColor FOptionSet;
  internal TColor FUp;
  [ComVisible( false )]
  [CLSCompliant( false )]
  public partial class ShapeButtonColorFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory {
    public static ShapeButtonColorFactory instance;
    public ShapeButtonColorFactory() {
      FInstanceTypeHandle = typeof(TLMDShapeButtonColor).TypeHandle;
      // Links this class reference to the base object's, forming the parent chain of class
      // references.
      FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
      }
    /// <summary>
    /// Creating the singleton and then forcing the class constructor ensures the class is
    /// initialised before the factory is used.
    /// </summary>
    static ShapeButtonColorFactory() {
      instance = new ShapeButtonColorFactory();
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShapeButtonColor.TLMDShapeButtonColor).TypeHandle);
      }
    /// <summary>
    /// Takes no owner and returns a new object whose five colours all hold the constructor's
    /// starting value.
    /// </summary>
    public override Object CreateInstance( ) {
      return ( Object )(new ZALNETOR.Vcl.ZALNETORShapeButtonColor.TLMDShapeButtonColor());
      }
    }
  /// <summary>
  /// Index selects the state: 0 Disabled, 1 Down, 2 MouseOver, 3 OptionSet, 4 Up. Assigning the
  /// current value returns early so Change fires only on a real change; an index outside 0..4 still
  /// calls Change.
  /// </summary>
  internal new void SetColor( Int32 index, TColor aValue ) {
    // Example: assigning the same colour to Up twice stores it in FUp and calls Change the first
    // time, then leaves at the equality test the second time.
    switch ( index ) {
      case 0 :
        if ( aValue == FDisabled )
          return;
        FDisabled = aValue;
        break;
      case 1 :
        if ( aValue == FDown )
          return;
        FDown = aValue;
        break;
      case 2 :
        if ( aValue == FMouseOver )
          return;
        FMouseOver = aValue;
        break;
      case 3 :
        if ( aValue == FOptionSet )
          return;
        FOptionSet = aValue;
        break;
      case 4 :
        if ( aValue == FUp )
          return;
        FUp = aValue;
        break;
      }
    Change();
    }
  /// <summary>
  /// All five states start at the same colour, matching the DefaultValue on each property, so
  /// unchanged colours are not streamed.
  /// </summary>
  public TLMDShapeButtonColor( ) {
    FDisabled = ( TColor )( -16777201 );
    FDown = ( TColor )( -16777201 );
    FMouseOver = ( TColor )( -16777201 );
    FOptionSet = ( TColor )( -16777201 );
    FUp = ( TColor )( -16777201 );
    }
  /// <summary>
  /// This attribute and the constructor's value must change together; if only one changes, the
  /// designer treats an untouched colour as modified.
  /// </summary>
  [DefaultValue( -16777201 )]
  [Browsable( true )]
  public TColor Disabled {
    get {
      return FDisabled;
      }
    set {
      SetColor( 0, value );
      }
    }
  [Browsable( true )]
  [DefaultValue( -16777201 )]
  public TColor Down {
    get {
      return FDown;
      }
    set {
      SetColor( 1, value );
      }
    }
  [Browsable( true )]
  [DefaultValue( -16777201 )]
  public TColor MouseOver {
    get {
      return FMouseOver;
      }
    set {
      SetColor( 2, value );
      }
    }
  [DefaultValue( -16777201 )]
  [Browsable( true )]
  public TColor OptionSet {
    get {
      return FOptionSet;
      }
    set {
      SetColor( 3, value );
      }
    }
  [Browsable( true )]
  [DefaultValue( -16777201 )]
  public TColor Up {
    get {
      return FUp;
      }
    set {
      SetColor( 4, value );
      }
    }
  /// <summary>
  /// Forcing Unit here starts the system, graphics and object units before any instance or factory
  /// call uses them.
  /// </summary>
  static TLMDShapeButtonColor() {
    RuntimeHelpers.RunClassConstructor(typeof( Unit ).TypeHandle );
    }
  }
}
