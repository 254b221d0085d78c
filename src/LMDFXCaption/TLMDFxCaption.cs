/*
 * Extends the 3D caption settings with a rotation angle and an X/Y position. Each setter stores a
 * value only when it differs and then calls Change, and SetPosXY sets both coordinates inside one
 * BeginUpdate/EndUpdate pair. Assign copies the inherited 3D fields and the new ones from another
 * FX caption in a single step, calling Change once. GetSetStr appends the rotation to the
 * inherited summary string. A nested factory serves as the class reference and creates instances
 * with the default settings.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Consts;
using Borland.Vcl.Menus;
using Borland.Vcl.Buttons;
using Borland.Vcl.SysUtils;
using Borland.Vcl.TypInfo;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORButtonBase;

namespace ZALNETOR.Vcl.LMDFXCaption {
public partial class TLMDFxCaption : ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption
{
  /// <summary>
  /// Rotation; assigning TLMDAngle.MaxValue stores MinValue instead.
  /// </summary>
  internal ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle FAngle;
  /// <summary>
  /// Position values, written by SetPos under index 0 (X) and 1 (Y).
  /// </summary>
  internal ushort FPosX;
  internal ushort FPosY;

  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class FxCaptionFactory : ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption.Caption3DFactory
  {
    /// <summary>
    /// Hides the parent factory's Instance; the static constructor sets it before TLMDFxCaption's
    /// class constructor runs.
    /// </summary>
    public static new FxCaptionFactory Instance;
    public FxCaptionFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption).TypeHandle;
      FClassParent = ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption.Caption3DFactory.Instance;
    }
    static FxCaptionFactory()
    {
      Instance = new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption.FxCaptionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption).TypeHandle);
    }
    public override object CreateInstance()
    {
      return new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption();
    }
  }

  internal void SetAngle(ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle aValue)
  {
    // The MaxValue check comes after the comparison, so assigning MaxValue while the angle is
    // MinValue still stores MinValue and calls Change.
    if (aValue != FAngle)
    {
      FAngle = aValue;
      if (FAngle == (ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle.MaxValue))
        FAngle = ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle.MinValue;
      Change();
    }
  }
  /// <summary>
  /// Index 0 writes X and index 1 writes Y; an equal value returns before Change, while any other
  /// index skips both cases and still reaches Change.
  /// </summary>
  internal void SetPos(int Index, ushort aValue)
  {
    switch (Index)
    {
      case 0:
        if (FPosX == aValue)
          return;
        FPosX = aValue;
      break;
      case 1:
        if (FPosY == aValue)
          return;
        FPosY = aValue;
      break;
    }
    Change();
  }
  public TLMDFxCaption() : base()
  {
    FAngle = ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle.MinValue;
    FPosX = 0;
    FPosY = 0;
  }
  public override void Assign(System.MarshalByRefObject Source)
  {
    // Self-assignment is skipped; fields are written directly, bypassing the setters, and Change
    // runs once at the end.
    if (!object.Equals(Source, this))
      if (Source is ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption)
      {
        ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption SourceCaption = Source as ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption;
        FDisabledStyle = SourceCaption.DisabledStyle;
        FLightDepth = SourceCaption.LightDepth;
        FShadowDepth = SourceCaption.ShadowDepth;
        FLightColor = SourceCaption.LightColor;
        FShadowColor = SourceCaption.ShadowColor;
        FStyle = SourceCaption.Style;
        FPosX = SourceCaption.PosX;
        FPosY = SourceCaption.PosY;
        FAngle = SourceCaption.Angle;
        FTracing = SourceCaption.Tracing;
        FOrientation = SourceCaption.Orientation;
        Change();
      }
      else
        base.Assign(Source);
  }
  public override string GetSetStr()
  {
    string Result = base.GetSetStr();
    // Only a nonzero angle adds text. E.g. a base string "{Raised}" has its last character turned
    // into a comma, giving "{Raised, rot: 45°}" for an angle of 45, while exactly "{Disabled}" is
    // replaced by "{", giving "{ rot: 45°}".
    if (((decimal.Zero) != ((decimal) ((ushort) FAngle))))
    {
      if (Borland.Delphi.System.Unit.CompareStr(Result, "{Disabled}") == 0)
        Result = "{";
      else
        Borland.Delphi.System.Unit.SetChar(ref Result, (Result == null ? 0 : Result.Length)-1, System.Convert.ToChar(','));
      Result += " rot: " + Borland.Vcl.SysUtils.Unit.IntToStr(((ushort) FAngle)) + "°}";
    }
    return Result;
  }
  /// <summary>
  /// Both coordinates are set inside one BeginUpdate/EndUpdate(false) bracket, not as two separate
  /// updates.
  /// </summary>
  public void SetPosXY(ushort X, ushort Y)
  {
    BeginUpdate();
    SetPos(0, X);
    SetPos(1, Y);
    EndUpdate(false);
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 0)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle Angle
  {
    get
    {
      return FAngle;
    }
    set
    {
      SetAngle(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 0)]
  public ushort PosX
  {
    get
    {
      return FPosX;
    }
    set
    {
      SetPos(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 0)]
  public ushort PosY
  {
    get
    {
      return FPosY;
    }
    set
    {
      SetPos(1, value);
    }
  }
  static TLMDFxCaption()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMDFxCaption
} // ZALNETOR.Vcl.LMDFXCaption
