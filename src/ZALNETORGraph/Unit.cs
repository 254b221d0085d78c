/*
 * Supplies drawing helpers: a fixed table of alignment flags built when the class loads, a mapping
 * from glyph-text focus styles to draw-text styles, and a lookup that fills two colors for a light
 * color style. The helpers keep no state between calls.
 */
namespace ZALNETOR.Vcl.ZALNETORGraph {
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORClass;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;
using Borland.Vcl.Forms; 
    public class Unit {
      /// <summary>
      /// Nine entries, filled in the static constructor before InitializeZALNETORGraph runs, so the
      /// table is complete before any other member of the class can be reached.
      /// </summary>
      public static readonly ushort[] TLMDALIGNFLAGS;
      static Unit() {
         ushort[] uInitTLMDALIGNFLAGS = new ushort[9];
         uInitTLMDALIGNFLAGS[0] = 0;
         uInitTLMDALIGNFLAGS[1] = 1;
         uInitTLMDALIGNFLAGS[2] = 2;
         uInitTLMDALIGNFLAGS[3] = 4;
         uInitTLMDALIGNFLAGS[4] = 5;
         uInitTLMDALIGNFLAGS[5] = 6;
         uInitTLMDALIGNFLAGS[6] = 8;
         uInitTLMDALIGNFLAGS[7] = 9;
         uInitTLMDALIGNFLAGS[8] = 10;
         TLMDALIGNFLAGS = uInitTLMDALIGNFLAGS;
         InitializeZALNETORGraph();
      }
      /// <summary>
      /// Only the text, glyph and glyph-plus-text focus styles get their own rectangle style. Every
      /// other value falls through to dtNormal.
      /// </summary>
      public static TLMDDrawTextStyles ZALNETORConvertFocusStyle(TLMDGlyphTextFocusStyle aValue) {
         switch(aValue) {
            case TLMDGlyphTextFocusStyle.fcText:
               return TLMDDrawTextStyles.dtRectText;
            case TLMDGlyphTextFocusStyle.fcGlyph:
               return TLMDDrawTextStyles.dtRectGlyph;
            case TLMDGlyphTextFocusStyle.fcGlyphText:
               return TLMDDrawTextStyles.dtRectGlyphText;
         }
         return TLMDDrawTextStyles.dtNormal;
      }
      /// <summary>
      /// Sets a light and a darker shade for each style, e.g. lcGreen gives clLime and clGreen,
      /// while lcNone gives clBtnFace twice. A style not in the switch leaves both ref arguments as
      /// the caller passed them.
      /// </summary>
      public static void ZALNETORGetLightColors(TLMDLightColor aColorStyle, ref TColor aC1, ref TColor aC2) {
         switch(aColorStyle) {
            case TLMDLightColor.lcNone:
               aC1 = TColor.clBtnFace;
               aC2 = TColor.clBtnFace;
               break;
            case TLMDLightColor.lcRed:
               aC1 = TColor.clRed;
               aC2 = TColor.clMaroon;
               break;
            case TLMDLightColor.lcGreen:
               aC1 = TColor.clLime;
               aC2 = TColor.clGreen;
               break;
            case TLMDLightColor.lcBlue:
               aC1 = TColor.clBlue;
               aC2 = TColor.clNavy;
               break;
            case TLMDLightColor.lcYellow:
               aC1 = TColor.clYellow;
               aC2 = TColor.clOlive;
               break;
            case TLMDLightColor.lcMarine:
               aC1 = TColor.clAqua;
               aC2 = TColor.clTeal;
               break;
            case TLMDLightColor.lcPurple:
               aC1 = TColor.clFuchsia;
               aC2 = TColor.clPurple;
               break;
         }
      }
      public static void InitializeZALNETORGraph() {
      }
   }
}
