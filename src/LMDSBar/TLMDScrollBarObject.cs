/*
 * Holds a reusable set of scroll bar settings: a background fill, a bevel, flags, button width,
 * step sizes, two colours, a cursor and a back style, which AssignToScrollBar copies onto a
 * TLMDScrollBar. The fill and bevel are owned sub-objects whose OnChange is routed to GetChange,
 * and the indexed setters call GetChange(this) only when a value really changes. Assign copies
 * another settings object field by field. Dispose unhooks and frees the sub-objects once, and a
 * nested factory provides the class reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Menus;
using Borland.Vcl.Types;
using Borland.Vcl.Messages;

using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORTimer;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;
using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORWave;

namespace ZALNETOR.Vcl.LMDSBar
{
public partial class TLMDScrollBarObject : ZALNETORObject.TLMDObject, System.IDisposable
{
  
[ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class ScrollBarObjectFactory : ZALNETORObject.TLMDObject.ObjectFactory
  {
    /// <summary>
    /// Hides the base factory's Instance; the static constructor creates it before
    /// TLMDScrollBarObject's class constructor runs.
    /// </summary>
    public static new ScrollBarObjectFactory Instance;

    public ScrollBarObjectFactory()
    {
      FInstanceTypeHandle = typeof (TLMDScrollBarObject).TypeHandle;
      // The parent link of this class reference is the TLMDObject factory's Instance.
      FClassParent=ZALNETORObject.TLMDObject.ObjectFactory.Instance;
    }

    static ScrollBarObjectFactory()
    {
      Instance = new TLMDScrollBarObject.ScrollBarObjectFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TLMDScrollBarObject).TypeHandle);
    }
    
    /// <summary>
    /// Builds an object with the constructor's defaults.
    /// </summary>
    public override Object CreateInstance() {return new TLMDScrollBarObject();}
  }

  //----------------------------------------------------------------------------
  // TLMDScrollBarObject class constructor
  //----------------------------------------------------------------------------
  static TLMDScrollBarObject()
  {
    // Forces the LMDSBar unit's class constructor to run before this type is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

  /// <summary>
  /// Owned sub-objects: created in the constructor and freed in Dispose. The setters copy into them
  /// and never replace them.
  /// </summary>
  internal ZALNETORFillObject.TLMDFillObject FBack;
  internal ZALNETORBevel.TLMDBevel FBevel;
  internal bool FTransparent;
  internal bool FCtl3D;
  internal bool FParentCtl3D;
  internal bool FAllowMousePos;
  internal int FButtonWidth;
  internal int FSmallChange;
  internal int FLargeChange;
  internal TCursor FCursor;
  internal TLMDBackStyle FBackStyle;
  internal TColor FColor;
  internal TColor FThumbColor;

  //internal ---------------------------------------------------------

  internal  void SetBack(ZALNETORFillObject.TLMDFillObject aValue) => FBack.Assign(aValue);
  /// <summary>
  /// Copies the given bevel's settings into the owned one; the caller's object is not kept, so the
  /// property always keeps its own instance.
  /// </summary>
  internal  void SetBevel(ZALNETORBevel.TLMDBevel aValue) => FBevel.Assign(aValue);
  /// <summary>
  /// Index 0 is Transparent, 1 is Ctl3D and 2 is ParentCtl3D. GetChange fires only when the value
  /// differs, and an unknown index does nothing.
  /// </summary>
  internal  void SetBoolean(int index, bool aValue)
  {
    switch (index) {
      case 0 :
        if ( aValue != FTransparent )
        {
          FTransparent = aValue;
          GetChange(this);
        }
      
      break;
      case 1 :
        if ( aValue != FCtl3D )
        {
          FCtl3D = aValue;
          GetChange(this);
        }
      
      break;
      case 2 :
        if ( aValue != FParentCtl3D )
        {
          FParentCtl3D = aValue;
          GetChange(this);
        }
      
      break;
    }
  }
  /// <summary>
  /// Index 0 is ButtonWidth, 1 is SmallChange and 2 is LargeChange. Values are stored as given,
  /// with notification only on a real change.
  /// </summary>
  internal  void SetInteger(int index, int aValue)
  {
    switch (index) {
      case 0 :
        if ( aValue != FButtonWidth )
        {
          FButtonWidth = aValue;
          GetChange(this);
        }
      
      break;
      case 1 :
        if ( aValue != FSmallChange )
        {
          FSmallChange = aValue;
          GetChange(this);
        }
      
      break;
      case 2 :
        if ( aValue != FLargeChange )
        {
          FLargeChange = aValue;
          GetChange(this);
        }
      
      break;
    }
  }
  /// <summary>
  /// Index 0 is Color and 1 is ThumbColor, with the same compare-then-notify pattern as the other
  /// indexed setters.
  /// </summary>
  internal  void SetColor(int index, TColor aColor)
  {
    switch (index) {
      case 0 :
        if ( FColor != aColor )
        {
          FColor = aColor;
          GetChange(this);
        }
      
      break;
      case 1 :
        if ( FThumbColor != aColor )
        {
          FThumbColor = aColor;
          GetChange(this);
        }
      
      break;
    }
  }

  //public -----------------------------------------------------------

  public TLMDScrollBarObject()
  {
    //fBack Properties
    FBack = new ZALNETORFillObject.TLMDFillObject();
    // Edits made through Back, and through Bevel below, are reported via this object's GetChange
    // handler.
    FBack.set_OnChange((TNotifyEvent)(GetChange));
    // Default background: a solid blue brush fill.
    FBack.Style = TLMDFillStyle.sfBrush;
    FBack.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
    FBack.Brush.Color = Borland.Vcl.Graphics.TColor.clBlue;
    //fBevel properties
    FBevel = new ZALNETORBevel.TLMDBevel();
    FBevel.set_OnChange((TNotifyEvent)(GetChange));
    // Default bevel: standard mode with a single lowered border.
    FBevel.Mode = TLMDBevelMode.bmStandard;
    FBevel.StandardStyle = TLMDBorderStyle.lsSingleLowered;
    //fTransparent properties
    FTransparent = false;
    //fCtl3D Properties
    FCtl3D = true;
    //fParentCtl3D Properties
    FParentCtl3D = true;
    //fAllowMousePos Properties
    FAllowMousePos = true;
    // These match the DefaultValue attributes of ButtonWidth, SmallChange and LargeChange (16, 1,
    // 10).
    FButtonWidth = 16;
    FSmallChange = 1;
    FLargeChange = 10;
    //fCursor Properties
    FCursor = Borland.Vcl.Controls.TCursor.crDefault;
    //fBackStyle Properties
    FBackStyle = TLMDBackStyle.bsDefault;
    //FColor & FThumbColor Properties
    FColor = Borland.Vcl.Graphics.TColor.clBtnFace;
    FThumbColor = Borland.Vcl.Graphics.TColor.clBtnFace;
  }

  public virtual void Dispose()
  {
    // Disposed_ makes a second call do nothing. Each handler is cleared before its sub-object is
    // freed, so the freed object no longer refers back to this one.
    if ( ! Disposed_ )
	{
	  FBevel.set_OnChange(null);
      FBevel.Free();
      FBack.set_OnChange(null);
      FBack.Free();
      Disposed_ = true;
    }
  }
  //public -----------------------------------------------------------

  public void AssignToScrollBar(TLMDScrollBar aValue)
  {
    // Fill and bevel are copied by Assign into the scroll bar's own objects; the rest goes through
    // the scroll bar's properties.
    aValue.Back.Assign(FBack);
    aValue.Bevel.Assign(FBevel);
    //copy other properties 
    aValue.Transparent = FTransparent;
    aValue.Ctl3D = FCtl3D;
    aValue.ParentCtl3D = FParentCtl3D;
    aValue.ButtonWidth = FButtonWidth;
    aValue.SmallChange = FSmallChange;
    aValue.LargeChange = FLargeChange;
    aValue.AllowMousePos = FAllowMousePos;
    aValue.BackStyle = FBackStyle;
    aValue.Color = FColor;
    aValue.ThumbColor = FThumbColor;
  }
  //public -----------------------------------------------------------

  public override void Assign(System.MarshalByRefObject Source)
  {
    // Fields are written directly, bypassing the indexed setters and their GetChange calls; any
    // other source goes to the base Assign.
    if ( Source is TLMDScrollBarObject )
    {
      var vSource = Source as TLMDScrollBarObject;
      FBack.Assign(vSource.Back);
      FBevel.Assign(vSource.Bevel);
      FTransparent = vSource.Transparent;
      FCtl3D = vSource.Ctl3D;
      FParentCtl3D = vSource.ParentCtl3D;
      FButtonWidth = vSource.ButtonWidth;
      FLargeChange = vSource.LargeChange;
      FSmallChange = vSource.SmallChange;
      FAllowMousePos = vSource.AllowMousePos;
      FBackStyle = vSource.BackStyle;
      FColor = vSource.Color;
      FThumbColor = vSource.ThumbColor;
    }
    else
    base.Assign(Source);
  }

  //--------------------------------------------------------------------------
  // Properties - Publics
  //--------------------------------------------------------------------------

  [Browsable(true)]
  public ZALNETORFillObject.TLMDFillObject Back  { get => FBack; set => SetBack(value); }

  /// <summary>
  /// The constructor starts both colours as clBtnFace.
  /// </summary>
  [DefaultValue(-16777201)]
  [Browsable(true)]
  public TColor Color  { get => FColor; set => SetColor(0, value); }

  [DefaultValue(-16777201)]
  [Browsable(true)]
  public TColor ThumbColor  { get => FThumbColor; set => SetColor(1, value); }

  /// <summary>
  /// The Cursor, AllowMousePos and BackStyle setters store the value directly, without a GetChange
  /// call.
  /// </summary>
  [Browsable(true)]
  [DefaultValue((short)0)]
  public TCursor Cursor  { get => FCursor; set => FCursor = value; }

  [Browsable(true)]
  public ZALNETORBevel.TLMDBevel Bevel  { get => FBevel; set => SetBevel(value); }

  [DefaultValue(16)]
  [Browsable(true)]
  public int ButtonWidth  { get => FButtonWidth; set => SetInteger(0, value); }

  [DefaultValue(1)]
  [Browsable(true)]
  public int SmallChange  { get => FSmallChange; set => SetInteger(1, value); }

  [Browsable(true)]
  [DefaultValue(10)]
  public int LargeChange  { get => FLargeChange; set => SetInteger(2, value); }

  [DefaultValue((short)0)]
  [Browsable(true)]
  public bool Transparent  { get => FTransparent; set => SetBoolean(0, value); }

  [Browsable(true)]
  [DefaultValue((short)-1)]
  public bool Ctl3D  { get => FCtl3D; set => SetBoolean(1, value); }

  [Browsable(true)]
  [DefaultValue((short)-1)]
  public bool ParentCtl3D  { get => FParentCtl3D; set => SetBoolean(2, value); }

  [DefaultValue((short)-1)]
  [Browsable(true)]
  public bool AllowMousePos  { get => FAllowMousePos; set => FAllowMousePos = value; }

  [DefaultValue((short)0)]
  [Browsable(true)]
  public TLMDBackStyle BackStyle  { get => FBackStyle; set => FBackStyle = value; }
  
  /// <summary>
  /// These members re-expose the inherited OnChange with MethodImplOptions.Synchronized, so
  /// reading, replacing, adding or removing the handler holds a lock on this instance for the call.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public TNotifyEvent get_OnChange() => base.get_OnChange();
  [MethodImpl(MethodImplOptions.Synchronized)]
  new public void set_OnChange(TNotifyEvent Value) => base.set_OnChange(Value);
  /// <summary>
  /// The event form of the same handler, with add and remove forwarding to the base event.
  /// </summary>
  new public event TNotifyEvent OnChange{[MethodImpl(MethodImplOptions.Synchronized)]add{base.OnChange += value;}[MethodImpl(MethodImplOptions.Synchronized)]remove{base.OnChange -= value;}}
}

}
