/*
 * The static constructor calls InitializeGlyphTextLayout, which is empty, so the class does no
 * work when loaded.
 */
namespace ZALNETOR.Vcl.ZALNETORGlyphTextLayout {
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;
    public class Unit {
      static Unit() {
         InitializeGlyphTextLayout();
      }
      public static void InitializeGlyphTextLayout() {
      }
   }
}
