/*
 * Holds the style and three colors that describe a region's border, and is created either directly
 * or through the nested factory class. Every setter goes through SetBorderStyle or SetColor, which
 * store the new value and call GetChange only when it differs from the current one. Assign copies
 * all four values from another border and calls GetChange once. The color properties map onto
 * SetColor by index: 0 is LightColor, 1 is ShadowColor and 2 is SingleColor.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Menus;
using Borland.Vcl.Controls;
using Borland.Vcl.Buttons;
using Borland.Vcl;
using Borland.Vcl.Classes;

using ZALNETOR.Vcl.ZALNETORObject;
namespace ZALNETOR.Vcl.ZALNETORRegion
{
  //************************************************************************//
  // class TLMDRegionBorder
  //************************************************************************//
  /// Region border def.
	public partial class TLMDRegionBorder : TLMDObject
	{
	  [ComVisible(false)]
	  [CLSCompliant(false)]
	  public new partial class RegionBorderClassInfo : TLMDObject.ObjectFactory
	  { // thread safe class factory
      /// <summary>
      /// Single factory instance, created once by the static constructor below.
      /// </summary>
      public static RegionBorderClassInfo ClassRef;

      public RegionBorderClassInfo() : base()
      {
        FInstanceTypeHandle = typeof(TLMDRegionBorder).TypeHandle;
        // Links this factory to the base object factory as its parent.
        FClassParent        = TLMDObject.ObjectFactory.Instance;
      }

      static RegionBorderClassInfo() // class initializer
      {
        ClassRef = new RegionBorderClassInfo();
        // Forces the static constructor of the border class itself to run when this factory is
        // first touched.
        RuntimeHelpers.RunClassConstructor( typeof( TLMDRegionBorder ).TypeHandle );
      }
      public override Object CreateInstance() { return new TLMDRegionBorder(); }

	  } // class TLMDRegionBorder.RegionBorderClassInfo

    // fields
    internal TLMDRegionBorderStyle FBorderStyle;
    internal TColor FUpColor, FDnColor, FSiColor;

    // privates
    internal void SetBorderStyle(TLMDRegionBorderStyle aValue)
    {
      if (aValue != FBorderStyle)
      {
        FBorderStyle = aValue;
        GetChange(null);
      }
    }

    /// <summary>
    /// Indexes 0, 1 and 2 select the light, shadow and single color; any other index stores nothing
    /// and calls nothing.
    /// </summary>
    internal void SetColor(int index, TColor aValue)
    {
      switch (index)
      {
      case (0):
        if (aValue != FUpColor)
        {
          FUpColor = aValue;
          GetChange(null);
        }
        break;
      case (1):
        if (aValue != FDnColor)
        {
          FDnColor = aValue;
          GetChange(null);
        }
        break;
      case (2):
        if (aValue != FSiColor)
        {
          FSiColor = aValue;
          GetChange(null);
        }
        break;
      }
    }


	  // constructors and destructors
    /// <summary>
    /// Constructor for TLMDRegionBorder
    /// </summary>
    public TLMDRegionBorder()
      : base()
    {
      FBorderStyle = TLMDRegionBorderStyle.rbSingle;
      FUpColor = TColor.clBtnHighlight;
      FDnColor = TColor.clBtnShadow;
      // The single color starts as the numeric value 0, which matches the DefaultValue declared on
      // SingleColor.
      FSiColor = (TColor)0;
    }

	  // public methods

    public override void Assign(MarshalByRefObject Source)
    {
      TLMDRegionBorder p;

      // Assigning a border to itself returns at once without raising a change.
      if (Object.Equals(Source, this)) { return; }
			
      if (Source is TLMDRegionBorder)
      {
        p = Source as TLMDRegionBorder;
        FBorderStyle = p.Style;
        FUpColor = p.LightColor;
        FDnColor = p.ShadowColor;
        FSiColor = p.SingleColor;
        // All four fields are written directly, bypassing the setters, so one GetChange call
        // covers the whole copy even when several values changed.
        GetChange(null);
       return;
      }
      // Any other source type is handed to the base class's Assign.
      base.Assign(Source);
    }
  
	  // published properties
    [BrowsableAttribute(true)]
    [DefaultValue(TLMDRegionBorderStyle.rbSingle)]
    /// region border style.
    public TLMDRegionBorderStyle Style
    {
      get { return FBorderStyle; }
      set { SetBorderStyle(value); }
    }

    /// light border color.
    [BrowsableAttribute(true)]
    [DefaultValue(-16777196)]
    public TColor LightColor
    {
      get { return FUpColor; }
      set { SetColor(0, value); }
    }

    [BrowsableAttribute(true)]
    [DefaultValue(-16777200)]
    /// shadow border color.
    public TColor ShadowColor
    {
      get { return FDnColor; }
      set { SetColor(1, value); }
    }

    [BrowsableAttribute(true)]
    [DefaultValue(0)]
    /// single border color.
    public TColor SingleColor
    {
      get { return FSiColor; }
      set { SetColor(2, value); }
    }

  }
}
