/*
 * The static constructor calls InitializeCaption3D, an empty method, so loading this class sets
 * nothing up.
 */
namespace ZALNETOR.Vcl.ZALNETOR3DCaption { 
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;
    public class Unit {
      static Unit() {
         InitializeCaption3D();
      }
      public static void InitializeCaption3D() {
      }
   }
}
