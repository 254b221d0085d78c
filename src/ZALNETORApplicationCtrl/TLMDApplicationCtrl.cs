using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomComponent;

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

    private string FHelpFile = "";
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
      get { return FHelpFile; }
      set { FHelpFile = value ?? ""; }
    }

    public TLMDSystemOptions SystemOptions
    {
      get { return FSystemOptions; }
      set { FSystemOptions = value; }
    }
  }
}
