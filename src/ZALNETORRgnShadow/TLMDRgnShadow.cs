/*
 * Defines a shadow subclass whose style starts at hssNone, with its own factory class for creating
 * instances. The Style property is redeclared only to attach designer attributes, and it forwards
 * both reading and writing to the base property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Messages;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORShadow;
namespace ZALNETOR.Vcl.ZALNETORRgnShadow
{
  /// Shadow based on region
  public partial class TLMDRgnShadow : TLMDShadow
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class RgnShadowClassInfo : TLMDShadow.ShadowFactory
    { // thread safe class factory
      /// <summary>
      /// Declared new to hide the base factory's ClassRef with a reference of this factory's own
      /// type.
      /// </summary>
      public static new RgnShadowClassInfo ClassRef;

      public RgnShadowClassInfo() : base()
      {
        FInstanceTypeHandle = typeof(TLMDRgnShadow).TypeHandle;
        // Links this factory to the base shadow factory as its parent.
        FClassParent        = TLMDShadow.ShadowFactory.Instance;
      }

      static RgnShadowClassInfo() // class initializer
      {
        ClassRef = new RgnShadowClassInfo();
        RuntimeHelpers.RunClassConstructor( typeof( TLMDRgnShadow ).TypeHandle );
      }
      public override Object CreateInstance() { return new TLMDRgnShadow(); }

    } // class TLMDRgnShadow.RgnShadowClassInfo

    public TLMDRgnShadow()
      : base()
    {
      // Sets the field directly after the base constructor, so the style starts at hssNone without
      // going through the Style setter.
      FStyle = ZALNETORGraph.TLMDShadowStyle.hssNone;
    }

    /// shadow style.
    [DefaultValue(0)]
    [Browsable(true)]
    public new ZALNETORGraph.TLMDShadowStyle Style
    {
      get { return base.Style; }
      set { base.Style = value; }
    }

  } // TLMDRgnShadow
} // ZALNETOR.Vcl.ZALNETORRgnShadow
