/*
 * Holds the settings of a three-dimensional text effect: style, light and shadow depth and colour,
 * orientation, tracing and disabled style. It reports each real change through Change. Every
 * property setter goes through a Set method that compares the new value with the stored one and
 * returns without calling Change when they match. Assign copies all eight fields at once and calls
 * Change a single time. GetSetStr turns the style into a braced text, and the nested factory lets
 * the object system create instances with default settings.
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

namespace ZALNETOR.Vcl.ZALNETOR3DCaption {
public partial class TLMD3DCaption : ZALNETOR.Vcl.ZALNETORObject.TLMDObject
{
  /// <summary>
  /// These eight fields get their defaults in the constructor, and the code shown changes them only
  /// through the Set methods or Assign.
  /// </summary>
  internal ZALNETOR.Vcl.ZALNETORGraph.TLMDDisabledStyle FDisabledStyle;
  /// <summary>
  /// Depths are bytes, so values from 0 to 255 fit, and SetDepth stores them as given.
  /// </summary>
  internal byte FLightDepth;
  internal byte FShadowDepth;
  internal Borland.Vcl.Graphics.TColor FLightColor;
  internal Borland.Vcl.Graphics.TColor FShadowColor;
  internal ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDOrientation FOrientation;
  internal ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle FStyle;
  internal int FTracing;

  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class Caption3DFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
  {
    /// <summary>
    /// The static constructor creates this before it forces TLMD3DCaption's own class constructor.
    /// </summary>
    public static new Caption3DFactory Instance;
    public Caption3DFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption).TypeHandle;
      // Records TLMDObject's factory as the parent class reference of this one.
      FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
    }
    static Caption3DFactory()
    {
      Instance = new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption.Caption3DFactory();
      // Runs TLMD3DCaption's static constructor, which starts this namespace's Unit class, so
      // touching the factory brings up the whole unit.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption).TypeHandle);
    }
    public override object CreateInstance()
    {
      // Uses the parameterless constructor, so every created instance starts with the defaults set
      // there.
      return new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption();
    }
  }

  /// <summary>
  /// Index 0 selects the light depth and 1 the shadow depth, as the LightDepth and ShadowDepth
  /// setters pass them. An equal value returns early: with LightDepth at 1, setting 1 does nothing,
  /// while setting 3 stores 3 and calls Change. Any other index matches no case, stores nothing and
  /// still reaches Change.
  /// </summary>
  internal void SetDepth(int Index, byte aValue)
  {
    switch (Index)
    {
      case 0:
        if (aValue == FLightDepth)
          return;
        FLightDepth = aValue;
      break;
      case 1:
        if (aValue == FShadowDepth)
          return;
        FShadowDepth = aValue;
      break;
    }
    Change();
  }
  /// <summary>
  /// Like the other single-value setters, this compares before storing, so Change fires only when
  /// the value really differs.
  /// </summary>
  internal void SetDisabledStyle(ZALNETOR.Vcl.ZALNETORGraph.TLMDDisabledStyle aValue)
  {
    if (aValue != FDisabledStyle)
    {
      FDisabledStyle = aValue;
      Change();
    }
  }
  /// <summary>
  /// Uses the same index scheme as SetDepth: 0 is the light colour and 1 the shadow colour, and
  /// only a differing colour reaches Change.
  /// </summary>
  internal void SetColor(int Index, Borland.Vcl.Graphics.TColor aValue)
  {
    switch (Index)
    {
      case 0:
        if (FLightColor == aValue)
          return;
        FLightColor = aValue;
      break;
      case 1:
        if (FShadowColor == aValue)
          return;
        FShadowColor = aValue;
      break;
    }
    Change();
  }
  internal void SetStyle(ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle aValue)
  {
    if (aValue != FStyle)
    {
      FStyle = aValue;
      Change();
    }
  }
  internal void SetOrientation(ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDOrientation aValue)
  {
    if (aValue != FOrientation)
    {
      FOrientation = aValue;
      Change();
    }
  }
  internal void SetTracing(int aValue)
  {
    if (aValue != FTracing)
    {
      FTracing = aValue;
      Change();
    }
  }
  /// <summary>
  /// These defaults match the DefaultValue attributes on DisabledStyle, both depths, Style, Tracing
  /// and Orientation. Change is not called while the object is being built.
  /// </summary>
  public TLMD3DCaption() : base()
  {
    FDisabledStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDDisabledStyle.dsAuto;
    FLightDepth = 1;
    FShadowDepth = 1;
    FLightColor =  Borland.Vcl.Graphics.TColor.clBtnHighlight;
    FShadowColor =  Borland.Vcl.Graphics.TColor.clBtnShadow;
    FStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdNone;
    FTracing = 0;
    FOrientation = ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDOrientation.toTopLeft;
  }
  public override void Assign(System.MarshalByRefObject Source)
  {
    // Assigning an object to itself does nothing, and a source that is not a caption goes to the
    // base class's Assign.
    if (!object.Equals(Source, this))
      if (Source is ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption)
      {
        ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption SourceCaption = Source as ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption;
        // Fields are written directly rather than through the properties, so the eight copies
        // cause one Change call instead of up to eight.
        FDisabledStyle = SourceCaption.DisabledStyle;
        FLightDepth = SourceCaption.LightDepth;
        FShadowDepth = SourceCaption.ShadowDepth;
        FLightColor = SourceCaption.LightColor;
        FShadowColor = SourceCaption.ShadowColor;
        FStyle = SourceCaption.Style;
        FTracing = SourceCaption.Tracing;
        FOrientation = SourceCaption.Orientation;
        Change();
      }
      else
        base.Assign(Source);
  }
  /// <summary>
  /// Maps the style to a short text and wraps it in braces: tdSunken gives "{sunken}" and tdNone
  /// gives "{Disabled}".
  /// </summary>
  public override string GetSetStr()
  {
    string Result = "";
    switch (FStyle)
    {
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdNone:
        Result = "Disabled";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdSunken:
        Result = "sunken";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdRaised:
        Result = "raised";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdSunkenShadow:
        Result = "sunken shadow";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdRaisedShadow:
        Result = "raised shadow";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdPColorSunken:
        Result = "PColor sunken";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdPColorRaised:
        Result = "";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdShadow:
        Result = "shadow";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdOutline:
        Result = "outline";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdExtrude:
        Result = "extrude";
      break;
      case ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdExtrudeEnh:
        Result = "extrude enh";
      break;
    }
    // A style outside the listed cases leaves Result empty, which gives "{}".
    Result = "{" + Result + "}";
    return Result;
  }
  /// <summary>
  /// Each property reads its field and writes through the matching Set method, so the equal-value
  /// check and the Change call apply to every assignment.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDDisabledStyle.dsAuto)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDDisabledStyle DisabledStyle
  {
    get
    {
      return FDisabledStyle;
    }
    set
    {
      SetDisabledStyle(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 1)]
  public byte LightDepth
  {
    get
    {
      return FLightDepth;
    }
    set
    {
      // Index 0 routes the value to FLightDepth inside SetDepth.
      SetDepth(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 1)]
  public byte ShadowDepth
  {
    get
    {
      return FShadowDepth;
    }
    set
    {
      SetDepth(1, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(-16777196)]
  public Borland.Vcl.Graphics.TColor LightColor
  {
    get
    {
      return FLightColor;
    }
    set
    {
      // Index 0 selects FLightColor inside SetColor.
      SetColor(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDOrientation.toTopLeft)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDOrientation Orientation
  {
    get
    {
      return FOrientation;
    }
    set
    {
      SetOrientation(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(-16777200)]
  public Borland.Vcl.Graphics.TColor ShadowColor
  {
    get
    {
      return FShadowColor;
    }
    set
    {
      SetColor(1, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdNone)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle Style
  {
    get
    {
      return FStyle;
    }
    set
    {
      SetStyle(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(0)]
  public int Tracing
  {
    get
    {
      return FTracing;
    }
    set
    {
      SetTracing(value);
    }
  }
  /// <summary>
  /// Starts this namespace's Unit class before the type is first used, so the unit's start-up has
  /// happened before any caption exists.
  /// </summary>
  static TLMD3DCaption()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMD3DCaption
} // ZALNETOR.Vcl.ZALNETOR3DCaption
