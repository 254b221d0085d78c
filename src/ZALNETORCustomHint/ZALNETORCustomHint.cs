/*
 * Holds hint appearance settings (font, 3D caption style, colour, alignment and maximum width) and
 * switches the application's global hint window class on or off. Enabled goes through SetEnabled.
 * At run time SetEnabled installs FHintClass or the default hint window factory, then flips
 * Application.ShowHint and restores it so the change applies. Loaded repeats this once the
 * component has been read. The owned font objects are freed a single time in Dispose, and a nested
 * factory registers and creates the component.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETOR3DCaption;

namespace ZALNETOR.Vcl.ZALNETORCustomHint
{
  public partial class
    TLMDCustomHint : TLMDCustomComponent, IDisposable
  {
    internal TFont FFont;
    internal TLMD3DCaption FFont3D;
    internal TColor FColor;
    internal TAlignment FAlignment;
    internal int FMaxWidth;
    internal bool FEnabled;
    internal Borland.Vcl.Controls.THintWindow.HintWindowFactoryBase FHintClass;
    internal bool Disposed_;

    #region << Property Code >>
	
	/// <summary>
	/// Both setters keep the objects created in the constructor and pass the argument to their
	/// Assign instead of replacing the field, so Dispose frees only what this component created.
	/// </summary>
	internal void SetFont3d(TLMD3DCaption aValue)
    {
       FFont3D.Assign(aValue);
    }
	
	internal void SetFont(TFont aValue)
    {
       FFont.Assign(aValue);
    }
    #endregion
    /* ---------------------------------------------------------------------- */
    protected internal virtual void SetEnabled(bool aValue)
    {
      FEnabled = aValue;

      // At design time only FEnabled is stored, and the global hint class changes only while the
      // component runs.
      if ((ComponentState & TComponentState.csDesigning) != TComponentState.csDesigning)
      {
        // Saves the current ShowHint so that the toggle below leaves the setting as it was.
        bool Temp = Borland.Vcl.Forms.Unit.Application.ShowHint;

        // When enabled, installs FHintClass, which the constructor does not set. When disabled,
        // restores the standard hint window factory.
        if (FEnabled)
          Borland.Vcl.Forms.Unit.HintWindowClass = FHintClass;
        else
          Borland.Vcl.Forms.Unit.HintWindowClass = Borland.Vcl.Controls.THintWindow.HintWindowFactoryBase.instance;

        // Setting ShowHint to the opposite value and back makes the VCL free and recreate its hint
        // window, so the newly chosen window class takes effect. Without this pair, the old window
        // would stay in use.
        Borland.Vcl.Forms.Unit.Application.ShowHint = !Borland.Vcl.Forms.Unit.Application.ShowHint;
        Borland.Vcl.Forms.Unit.Application.ShowHint = Temp;
      }
    }
    /* ---------------------------------------------------------------------- */
    protected internal override void Loaded()
    {
      base.Loaded();

      // Applies the enabled state again once loading finishes.
      if (FEnabled) SetEnabled(true);
    }
    /* ---------------------------------------------------------------------- */
    public TLMDCustomHint(Component AOwner) : base(AOwner)
    {
      FFont = new TFont();
      FFont.Name = "MS Sans Serif";
      FFont.Size = 8;
      FFont3D = new TLMD3DCaption();
      FFont.Color = Borland.Vcl.Graphics.Unit.clInfoText;
      FColor = Borland.Vcl.Graphics.Unit.clInfoBk;
      FAlignment = TAlignment.taLeftJustify;
      FMaxWidth = -4;
      FEnabled = true;
    }
    /* ---------------------------------------------------------------------- */
    public virtual void Dispose()
    {
      // The flag makes repeated Dispose calls do nothing, so the fonts are never freed twice.
      if (!Disposed_)
      {
        FFont.Free();
        FFont3D.Free();

        base.Dispose();

        Disposed_ = true;
      }
    }
    /* ---------------------------------------------------------------------- */
    #region << Property List >>
    [System.ComponentModel.Browsable(false)]
    public TAlignment Alignment
    {
      get { return FAlignment; }
      set { FAlignment = value; }
    }
	  /* ---------------------------------------------------------------------- */
    [System.ComponentModel.Browsable(false)]
    public Borland.Vcl.Graphics.TColor Color
    {
      get { return FColor; }
      set { FColor = value; }
    }
	  /* ---------------------------------------------------------------------- */
    [System.ComponentModel.Browsable(false)]
    public bool Enabled
    {
      get { return FEnabled; }
      set { SetEnabled(value); }
    }
	  /* ---------------------------------------------------------------------- */
    [System.ComponentModel.Browsable(false)]
    public Borland.Vcl.Graphics.TFont Font
    {
      get { return FFont; }
      set { SetFont(value); }
    }
	  /* ---------------------------------------------------------------------- */
    [System.ComponentModel.Browsable(false)]
    public TLMD3DCaption Font3D
    {
      get { return FFont3D; }
      set { SetFont3d(value); }
    }
	  /* ---------------------------------------------------------------------- */
    [System.ComponentModel.Browsable(false)]
    public int MaxWidth
    {
      get { return FMaxWidth; }
      set { FMaxWidth = value; }
    }
	  /* ---------------------------------------------------------------------- */
    #endregion
    [CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class CustomHintFactory : TLMDCustomComponent.ComponentClassFactory
    {
      public static CustomHintFactory instance;
      public CustomHintFactory()
        : base()
      {
        FInstanceTypeHandle = typeof(TLMDCustomHint).TypeHandle;
        FClassParent = TLMDCustomComponent.ComponentClassFactory.Instance;
      }
      static CustomHintFactory()
      {
        TLMDCustomHint.CustomHintFactory.instance = new TLMDCustomHint.CustomHintFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomHint).TypeHandle);
      }
      public override object CreateInstance(Component AOwner)
      {
        return new TLMDCustomHint(AOwner);
      }
    }
  }
}
