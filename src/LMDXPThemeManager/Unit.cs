namespace ZALNETOR.Vcl.LMDXPThemeManager {
using System;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORClass;
using Borland.Delphi;
using Borland.Vcl.Messages;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;
using Borland.Vcl.UxTheme;
using Borland.Vcl.Windows;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
    
   public partial class Unit { // LMDXPThemeManager.pas
    /// <summary>
    /// The shared theme manager, made when the unit starts and freed when the process ends.
    /// </summary>
    public static TLMDXPThemeManager ZALNETORThemeManager;

    static Unit() {
      // The shared theme manager has to be freed when the process exits, so the handler is
      // registered before the manager is created.
      AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
      InitializeThemeManager();
    }

      public static void Finalization() {
         ZALNETORThemeManager.Free();
      }

      public static void InitializeThemeManager() {
         // A single shared instance with no owner, so no component will free it on its behalf.
         ZALNETORThemeManager = new TLMDXPThemeManager(null);
      }
   }
}
