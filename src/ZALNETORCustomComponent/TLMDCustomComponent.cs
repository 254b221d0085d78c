using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORBase;

namespace ZALNETOR.Vcl.ZALNETORCustomComponent
{
  /// <summary>
  ///  The base of the library's non-visual components: a component with the About
  ///  property that the designer shows.
  /// </summary>
  public class TLMDCustomComponent : TComponent
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ComponentClassFactory : ComponentClass
    {
      public static ComponentClassFactory Instance;

      public ComponentClassFactory()
      {
        FInstanceTypeHandle = typeof(TLMDCustomComponent).TypeHandle;
      }

      static ComponentClassFactory()
      {
        Instance = new ComponentClassFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomComponent).TypeHandle);
      }

      public override object CreateInstance(Component AOwner)
      {
        return new TLMDCustomComponent(AOwner);
      }
    }

    private string FAbout = "";

    public TLMDCustomComponent(Component AOwner) : base(AOwner)
    {
    }

    /// <summary>The name of the class a class reference refers to.</summary>
    public static string ClassName(object AClass)
    {
      return TObjectHelper.ClassName(AClass);
    }

    /// <summary>The type information of the class a class reference refers to.</summary>
    public static System.Type ClassInfo(Borland.Delphi.System.TClass AClass)
    {
      return AClass.InstanceType();
    }

    [TLMDAboutVar]
    public string About
    {
      [return: TLMDAboutVar]
      get { return FAbout; }
      [param: TLMDAboutVar]
      set { FAbout = value; }
    }
  }
}
