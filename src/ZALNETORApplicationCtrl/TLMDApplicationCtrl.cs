using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using Win = Borland.Vcl.Windows.Unit;

namespace ZALNETOR.Vcl.ZALNETORApplicationCtrl
{
  /// <summary>
  ///  Puts the application's settings on a form: the options and themes of the library's
  ///  application object (ZALNETORApplication), the program's title and help file, and which
  ///  system fonts the program takes over.
  /// </summary>
  public class TLMDApplicationCtrl : TLMDCustomComponent
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ApplicationCtrlFactory : TLMDCustomComponent.ComponentClassFactory
    {
      public static new ApplicationCtrlFactory Instance = new ApplicationCtrlFactory();

      public ApplicationCtrlFactory()
      {
        FInstanceTypeHandle = typeof(TLMDApplicationCtrl).TypeHandle;
        FClassParent = TLMDCustomComponent.ComponentClassFactory.Instance;
      }

      public override object CreateInstance(Component AOwner)
      {
        return new TLMDApplicationCtrl(AOwner);
      }
    }

    private TLMDSystemOptions FSystemOptions;

    public TLMDApplicationCtrl(Component AOwner) : base(AOwner)
    {
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
    }

    public TLMDApplicationOptions Options
    {
      get { return ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.Options; }
      set { ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.Options = value; }
    }

    public bool UseXPThemes
    {
      get { return ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.UseXPThemes; }
      set { ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.UseXPThemes = value; }
    }

    public string Title
    {
      get { return Borland.Vcl.Forms.Unit.Application.Title; }
      set { Borland.Vcl.Forms.Unit.Application.Title = value; }
    }

    public string HelpFile
    {
      get { return Borland.Vcl.Forms.Unit.Application.HelpFile; }
      set { Borland.Vcl.Forms.Unit.Application.HelpFile = value ?? ""; }
    }

    /// <summary>
    ///  The screen's fonts that take the system's when set (not at design time): the hint font
    ///  the status font and the menu font the menu font of the non-client metrics, the icon font
    ///  the icon title font.
    /// </summary>
    public TLMDSystemOptions SystemOptions
    {
      get { return FSystemOptions; }
      set
      {
        FSystemOptions = value;
        if ((ComponentState & TComponentState.csDesigning) == 0)
          SetSystemFonts();
      }
    }

    private void SetSystemFonts()
    {
      TScreen screen = Borland.Vcl.Forms.Unit.Screen;
      tagNONCLIENTMETRICS ncm = new tagNONCLIENTMETRICS();
      ncm.cbSize = (uint)Marshal.SizeOf(typeof(tagNONCLIENTMETRICS));
      Win.SystemParametersInfo(Win.SPI_GETNONCLIENTMETRICS, ncm.cbSize, ref ncm, 0);
      if ((FSystemOptions & TLMDSystemOptions.soSetHintFont) != 0)
        screen.HintFont.Handle = Win.CreateFontIndirect(ref ncm.lfStatusFont);
      if ((FSystemOptions & TLMDSystemOptions.soSetMenuFont) != 0)
        screen.MenuFont.Handle = Win.CreateFontIndirect(ref ncm.lfMenuFont);
      if ((FSystemOptions & TLMDSystemOptions.soSetIconFont) != 0)
      {
        tagLOGFONT lf = new tagLOGFONT();
        Win.SystemParametersInfo(Win.SPI_GETICONTITLELOGFONT, (uint)Marshal.SizeOf(typeof(tagLOGFONT)), ref lf, 0);
        screen.IconFont.Handle = Win.CreateFontIndirect(ref lf);
      }
    }
  }
}
