/*
 * Holds five layout values: an alignment, the side of the text relative to the glyph, X and Y
 * offsets, and a spacing. TLMDGlyph's DrawButtonGlyphAndText passes this object on to the
 * text-and-glyph drawing routine. Each setter stores a new value and calls Change only when the
 * value differs, and the public properties route through these setters. Assign copies all five
 * values from another layout. The nested factory creates instances for the object framework.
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

namespace ZALNETOR.Vcl.ZALNETORGlyphTextLayout {
public partial class TLMDGlyphTextLayout : ZALNETOR.Vcl.ZALNETORObject.TLMDObject
{
  internal ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment FAlignment;
  internal ZALNETOR.Vcl.ZALNETORGraph.TLMDTextArrange FAlignText2Glyph;
  internal int FOffsetX;
  internal int FOffsetY;
  internal int FSpacing;

  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class GlyphTextLayoutFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
  {
    /// <summary>
    /// The new modifier hides the Instance inherited from ObjectFactory, so this factory class
    /// keeps its own singleton.
    /// </summary>
    public static new GlyphTextLayoutFactory Instance;
    public GlyphTextLayoutFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout).TypeHandle;
      // FClassParent links this factory to TLMDObject's factory, matching the class inheritance.
      FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
    }
    static GlyphTextLayoutFactory()
    {
      Instance = new ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout.GlyphTextLayoutFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout).TypeHandle);
    }
    public override object CreateInstance()
    {
      return new ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout();
    }
  }

  protected internal void SetAlignment(ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment aValue)
  {
    if (FAlignment != aValue)
    {
      FAlignment = aValue;
      Change();
    }
  }
  protected internal void SetAlignText2Glyph(ZALNETOR.Vcl.ZALNETORGraph.TLMDTextArrange aValue)
  {
    if (FAlignText2Glyph != aValue)
    {
      FAlignText2Glyph = aValue;
      Change();
    }
  }
  /// <summary>
  /// Index 0 selects OffsetX and index 1 selects OffsetY. Only those two cases return early on an
  /// equal value, so any other index changes no field but still calls Change.
  /// </summary>
  protected internal void SetOffset(int index, int aValue)
  {
    switch (index)
    {
      case 0:
        if (aValue == FOffsetX)
          return;
        FOffsetX = aValue;
      break;
      case 1:
        if (aValue == FOffsetY)
          return;
        FOffsetY = aValue;
      break;
    }
    Change();
  }
  /// <summary>
  /// No range is enforced, so a negative or zero spacing is stored as given.
  /// </summary>
  protected internal void SetSpacing(int aValue)
  {
    if (aValue != FSpacing)
    {
      FSpacing = aValue;
      Change();
    }
  }
  /// <summary>
  /// The constructor defaults are agTopLeft, taRight, offsets of 0 and a spacing of 2. These match
  /// the DefaultValue attributes on AlignText2Glyph, OffsetX, OffsetY and Spacing; Alignment
  /// carries no such attribute.
  /// </summary>
  public TLMDGlyphTextLayout() : base()
  {
    FAlignment = ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agTopLeft;
    FAlignText2Glyph = ZALNETOR.Vcl.ZALNETORGraph.TLMDTextArrange.taRight;
    FOffsetX = 0;
    FOffsetY = 0;
    FSpacing = 2;
  }
  public override void Assign(System.MarshalByRefObject Source)
  {
    // A source that object.Equals reports equal to this layout is skipped, so self-assignment
    // reports no Change.
    if (!object.Equals(Source, this))
      if (Source is ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout)
      {
        ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout SourceGlyphTextLayout = Source as ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout;
        // Fields are written directly instead of through the setters, so Change runs once after
        // all five are copied rather than up to five times.
        FAlignment = SourceGlyphTextLayout.Alignment;
        FAlignText2Glyph = SourceGlyphTextLayout.AlignText2Glyph;
        FOffsetX = SourceGlyphTextLayout.OffsetX;
        FOffsetY = SourceGlyphTextLayout.OffsetY;
        FSpacing = SourceGlyphTextLayout.Spacing;
        Change();
      }
      else
        base.Assign(Source);
  }
  public override string GetSetStr()
  {
    string Result = "";
    return Result;
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment Alignment
  {
    get
    {
      return FAlignment;
    }
    set
    {
      SetAlignment(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDTextArrange.taRight)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDTextArrange AlignText2Glyph
  {
    get
    {
      return FAlignText2Glyph;
    }
    set
    {
      SetAlignText2Glyph(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(0)]
  public int OffsetX
  {
    get
    {
      return FOffsetX;
    }
    set
    {
      SetOffset(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(0)]
  public int OffsetY
  {
    get
    {
      return FOffsetY;
    }
    set
    {
      SetOffset(1, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(2)]
  public int Spacing
  {
    get
    {
      return FSpacing;
    }
    set
    {
      SetSpacing(value);
    }
  }
  static TLMDGlyphTextLayout()
  {
    // The first use of a layout runs the class constructor of this namespace's Unit before
    // anything else.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMDGlyphTextLayout
} // ZALNETOR.Vcl.ZALNETORGlyphTextLayout
