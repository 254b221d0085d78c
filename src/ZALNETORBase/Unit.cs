/*
 * Holds resource names, message numbers and helpers shared by the component units.
 * ZALNETORUniqueName builds a numbered name from a class name and asks IsNameAvailable, which
 * scans the owner's components, until it finds a free one. ZALNETORRaiseDockError always throws
 * and puts both component names into the message. ZALNETORCreateHandle makes a control create its
 * window handle. The static constructor calls an initializer with an empty body.
 */
namespace ZALNETOR.Vcl.ZALNETORBase {
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORResWinControl;
using Borland.Vcl.Graphics;
using Borland.Vcl.Forms;
using ZALNETOR.Vcl.ZALNETORClass;
   
    public class Unit { // ZALNETORBase.pas
        public const string LMDBMPResourceName = @"ZALNETOR.Vcl.ZALNETORTools";//Was: ('ZALNETOR.Vcl.ZALNETORTools');
        public const Byte LMDBASE_STATE = (Byte)1;
        public const ushort CM_TRANSPARENTCHANGED = 45261;
        public const ushort CM_LMDBACKCHANGED = 45262;
        public const ushort CM_LMDAFTERENTER = 45263;
        public const ushort CM_LMDAFTEREXIT = 45264;
        public const ushort CM_LMDBEVELCHANGED = 45265;
        public const ushort CM_REDOCK = 45158;
        public const ushort CM_LMDDOCKED = 45266;
        public const ushort CM_LMDSCROLLBOXSCROLLEVENT = 45268;
        public const ushort CM_LMDTHEMECHANGED = 45270;
        public const ushort CM_LMDPARENTCTLXPCHANGED = 45272;
        public const ushort CM_LMDBOUNDLABELCHANGE = 45273;
        public static readonly byte[]
            ZALNETOR_DEFAULTFONT = new byte[]{5, 65, 114, 105, 97, 108, 0};//Was: ('Arial');
        public const string IDB_GLYPHBMP = @"LMDBMPGLYPH";//Was: ('LMDBMPGLYPH');
        public const string IDB_FONTBMP = @"LMDBMPFONT";//Was: ('LMDBMPFONT');
        public const string IDB_CHECKBMP = @"LMDBMPCHECK";//Was: ('LMDBMPCHECK');
        public const string IDB_OPTIONBMP = @"LMDBMPOPTION";//Was: ('LMDBMPOPTION');
        public const string IDB_TIP = @"LMDBMPTIP";//Was: ('LMDBMPTIP');
        public const string IDB_FILEBMP = @"LMDBMPFILE";//Was: ('LMDBMPFILE');
        public const string IDB_HEADERPINDOWN = @"LMDBMPHEADERPINDOWN";//Was: ('LMDBMPHEADERPINDOWN');
        public const string IDB_HEADERDEFAULT = @"LMDBMPHEADERDEFAULT";//Was: ('LMDBMPHEADERDEFAULT');
        public const string IDB_HEADERPINUP = @"LMDBMPHEADERPINUP";//Was: ('LMDBMPHEADERPINUP');
        public const string IDB_CDROMBMP = @"LMDBMPCDROM";//Was: ('LMDBMPCDROM');
        public static readonly byte[]
            IDS_INTERNAL = new byte[]{8, 73, 110, 116, 101, 114, 110, 97, 108};//Was: ('Internal');
      static Unit() {
         InitializeZALNETORBase();
      }
      /// <summary>
      /// Never returns normally. A null component contributes an empty name, and carriage returns
      /// split the parts of the message.
      /// </summary>
      public static void ZALNETORRaiseDockError(System.ComponentModel.Component tmp, System.ComponentModel.Component tmp1) {
         var comp0 = tmp != null ? TComponentHelper.get_Name(tmp) : "";
         var comp1 = tmp1 != null ? TComponentHelper.get_Name(tmp1) : "";
         throw new System.Exception("Component " + comp0 + ":\rA TLMDDockLabel- or" +
            " Button component was already attached to the component: " + comp1 +
            "\rOnly one ZALNETORDockXXXX per control is allowed.");
      }
      /// <summary>
      /// Compares Test with each owned component's name using CompareText, so case is ignored. An
      /// owner with no components makes every name available. The owner is passed in an OwnerHolder
      /// by reference.
      /// </summary>
      internal static bool IsNameAvailable
        ([In]ref OwnerHolder imports,
        [In]string Test) {
         int count = TComponentHelper.get_ComponentCount(imports.owner);
         for (int I = 0; I < count; I++) {
            if (Borland.Vcl.SysUtils.Unit.CompareText(TComponentHelper.get_Name(
               TComponentHelper.get_Components(imports.owner, I)), Test) == 0) {
               return false;
            }
         }
         return true;
      }
      /// <summary>
      /// Returns the first free name of the form prefix plus number, e.g. "TLMDLabel" with
      /// "ZALNETORLabel1" already owned gives "ZALNETORLabel2".
      /// </summary>
      public static string ZALNETORUniqueName
        ([In]string cName,
        System.ComponentModel.Component owner) {
         OwnerHolder imports;
         imports.owner = owner;
         int i;
         string sFormat;
         string xFormat;
         // cName must not be empty, because its first character is read. A leading T or t is
         // dropped, so "TLMDLabel" gives the format "LMDLabel%d", with the part before the number
         // capped at 255 characters. A name that does not start with T keeps all its characters.
         if (Borland.Delphi.System.Unit.UpCase(cName[0]) == 'T') 
            xFormat = cName.Substring(2 - 1, System.Math.Min(255, cName.Length - 1)) + "%d";
         else 
            xFormat = cName + "%d";

         // With no owner there are no names to check, so the number is always 1, e.g. "LMDLabel1".
         if (imports.owner == null) {
            sFormat = Borland.Vcl.SysUtils.Unit.Format(xFormat, new object[] { (byte)1 });
         }
         else {
            // Tries 1, 2, 3 and so on. If the owner already has "LMDLabel1", in any letter case,
            // the first pass fails and the second pass returns "LMDLabel2".
            i = 1;
            do {
               sFormat = Borland.Vcl.SysUtils.Unit.Format(xFormat, new object[] { i });
               if (IsNameAvailable(ref imports, sFormat)) {
                  break;
               }
               i = i + 1;
            } while (i != Int32.MinValue);
         }
         return sFormat;
      }
      /// <summary>
      /// A null control is ignored. Otherwise HandleNeeded makes the control create its window
      /// handle if it does not have one yet.
      /// </summary>
      public static void ZALNETORCreateHandle(TWinControl aControl) {
         if (aControl != null)
            aControl.HandleNeeded();
      }
      public static void InitializeZALNETORBase() {
      }
    }
}
