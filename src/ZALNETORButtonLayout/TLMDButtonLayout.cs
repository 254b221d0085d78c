/*
 * Extends the glyph and text layout with settings for a drop-down arrow: whether it is shown, its
 * color, indent, position and size. Each arrow setter stores a value and calls Change only when
 * the value differs, so unchanged assignments send no notification. Assign copies every setting
 * from another button layout between BeginUpdate and EndUpdate(true); any other source goes to the
 * base Assign. The nested factory lets the framework create a layout from its class reference.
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

namespace ZALNETOR.Vcl.ZALNETORButtonLayout {
public partial class TLMDButtonLayout : ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout
{
  /// <summary>
  /// These are the arrow settings. The public properties write them through the setters below,
  /// while Assign writes them directly.
  /// </summary>
  internal bool FArrow;
  internal Borland.Vcl.Graphics.TColor FArrowColor;
  internal int FArrowIndent;
  internal ZALNETOR.Vcl.ZALNETORButtonBase.TLMDArrowPosition FArrowPosition;
  internal ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize FArrowSize;

  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [System.CLSCompliantAttribute(false)]
  public partial class ButtonLayoutFactory : ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout.GlyphTextLayoutFactory
  {
    /// <summary>
    /// This single factory object is created by the static constructor below.
    /// </summary>
    public static new ButtonLayoutFactory Instance;
    public ButtonLayoutFactory()
    {
      FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout).TypeHandle;
      // This links the class reference to the glyph and text layout factory as its parent.
      FClassParent = ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout.GlyphTextLayoutFactory.Instance;
    }
    static ButtonLayoutFactory()
    {
      Instance = new ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout.ButtonLayoutFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout).TypeHandle);
    }
    public override object CreateInstance()
    {
      return new ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout();
    }
  }

  /// <summary>
  /// Assigning the same value again does nothing; a new value is stored and then Change is called.
  /// </summary>
  protected internal void SetArrow(bool aValue)
  {
    if (FArrow != aValue)
    {
      FArrow = aValue;
      Change();
    }
  }
  protected internal void SetArrowColor(Borland.Vcl.Graphics.TColor aValue)
  {
    if (FArrowColor != aValue)
    {
      FArrowColor = aValue;
      Change();
    }
  }
  protected internal void SetArrowPosition(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDArrowPosition aValue)
  {
    if (FArrowPosition != aValue)
    {
      FArrowPosition = aValue;
      Change();
    }
  }
  protected internal void SetArrowSize(ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize aValue)
  {
    if (FArrowSize != aValue)
    {
      FArrowSize = aValue;
      Change();
    }
  }
  /// <summary>
  /// Index picks the field, and only index 0, ArrowIndent, is handled. An equal value returns
  /// without calling Change. Any other index skips the switch but still calls Change.
  /// </summary>
  protected internal void SetInteger(int Index, int aValue)
  {
    switch (Index)
    {
      case 0:
        if (aValue == FArrowIndent)
          return;
        FArrowIndent = aValue;
      break;
    }
    Change();
  }
  /// <summary>
  /// These defaults match the DefaultValue attributes below: centered alignment, no arrow, color 0,
  /// indent 3, arrow right of the text, middle size.
  /// </summary>
  public TLMDButtonLayout() : base()
  {
    FAlignment = ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agCenter;
    FArrow = false;
    FArrowColor =  (Borland.Vcl.Graphics.TColor) 0;
    FArrowIndent = 3;
    FArrowPosition = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDArrowPosition.apRightText;
    FArrowSize = ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize.asMiddle;
  }
  public override void Assign(System.MarshalByRefObject Source)
  {
    // Assigning a layout to itself does nothing.
    if (!object.Equals(Source, this))
      if (Source is ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout)
      {
        ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout SourceButtonLayout = Source as ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout;
        BeginUpdate();
        // The inherited settings go through their property setters. The arrow fields are written
        // directly, skipping the per-field Change calls, and the whole copy sits between
        // BeginUpdate and EndUpdate(true).
        Alignment = SourceButtonLayout.Alignment;
        AlignText2Glyph = SourceButtonLayout.AlignText2Glyph;
        OffsetX = SourceButtonLayout.OffsetX;
        OffsetY = SourceButtonLayout.OffsetY;
        Spacing = SourceButtonLayout.Spacing;
        FArrow = SourceButtonLayout.Arrow;
        FArrowIndent = SourceButtonLayout.ArrowIndent;
        FArrowPosition = SourceButtonLayout.ArrowPosition;
        FArrowColor = SourceButtonLayout.ArrowColor;
        FArrowSize = SourceButtonLayout.ArrowSize;
        EndUpdate(true);
      }
      else
        base.Assign(Source);
  }
  /// <summary>
  /// Alignment is redeclared only to publish it with agCenter as its default; the value is still
  /// stored in the base class.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agCenter)]
  public new ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment Alignment
  {
    get
    {
      return base.Alignment;
    }
    set
    {
      base.Alignment = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) 0)]
  public bool Arrow
  {
    get
    {
      return FArrow;
    }
    set
    {
      SetArrow(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(0)]
  public Borland.Vcl.Graphics.TColor ArrowColor
  {
    get
    {
      return FArrowColor;
    }
    set
    {
      SetArrowColor(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute(3)]
  public int ArrowIndent
  {
    get
    {
      return FArrowIndent;
    }
    set
    {
      // ArrowIndent goes through SetInteger with index 0, which skips unchanged values.
      SetInteger(0, value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORButtonBase.TLMDArrowPosition.apRightText)]
  public ZALNETOR.Vcl.ZALNETORButtonBase.TLMDArrowPosition ArrowPosition
  {
    get
    {
      return FArrowPosition;
    }
    set
    {
      SetArrowPosition(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short) ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize.asMiddle)]
  public ZALNETOR.Vcl.ZALNETORGraph.TLMDDDArrowSize ArrowSize
  {
    get
    {
      return FArrowSize;
    }
    set
    {
      SetArrowSize(value);
    }
  }
  static TLMDButtonLayout()
  {
    // Running Unit's static constructor first starts the units this layout depends on.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }
} // TLMDButtonLayout
} // ZALNETOR.Vcl.ZALNETORButtonLayout
