/*
 * Only runs InitializeBaseController from the static constructor. That method has an empty body,
 * so loading this class performs no setup at all.
 */
namespace ZALNETOR.Vcl.ZALNETORBaseController {
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using Borland.Vcl.SysUtils;
    public class Unit {
      static Unit() {
         InitializeBaseController();
      }
      public static void InitializeBaseController() {
      }
   }
}
