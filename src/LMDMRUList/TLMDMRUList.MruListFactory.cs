/*
 * Supplies the factory that the ini-component framework uses to create TLMDMRUList objects. One
 * shared Instance is built in the static constructor, which also forces TLMDMRUList's own static
 * setup; the factory records the TLMDMRUList type handle and takes the base IniComponentFactory as
 * its parent.
 */
namespace ZALNETOR.Vcl.LMDMRUList
{
  using Borland.Delphi;
using ZALNETOR.Vcl;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Windows;
using Borland.Vcl.Menus;
using Borland.Vcl.Graphics;

  // Inner Types *************************************************************
  public partial class TLMDMRUList {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class MruListFactory : ZALNETOR.Vcl.ZALNETORCustomIniComponent.TLMDCustomIniComponent.IniComponentFactory
    {
      public static new MruListFactory Instance;
    
      static MruListFactory()
      {
        Instance = new MruListFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TLMDMRUList).TypeHandle);
      }
    
      public MruListFactory()
      {
        FInstanceTypeHandle = typeof(TLMDMRUList).TypeHandle;
        FClassParent = ZALNETOR.Vcl.ZALNETORCustomIniComponent.TLMDCustomIniComponent.IniComponentFactory.Instance;
      }

      public override object CreateInstance(Component AOwner)
      {
        // The owner goes straight to the list's constructor, which sets the defaults and section
        // name.
        return new TLMDMRUList(AOwner);
      }
    }
  }
}
