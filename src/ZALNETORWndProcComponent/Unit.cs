/*
 * Declares only a static constructor that calls InitializeWndProcComponent. That method's body is
 * empty, so touching the class has no further effect.
 */
namespace ZALNETOR.Vcl.ZALNETORWndProcComponent {
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using Borland.Vcl.Messages;
using Borland.Vcl.WinUtils;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Delphi; 

   public class Unit { // ZALNETORWndProcComponent.pas
      static Unit() {
         InitializeWndProcComponent();
      }
      public static void InitializeWndProcComponent() {
      }
   }
}
