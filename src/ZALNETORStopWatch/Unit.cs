/*
 * Provides a helper that writes a control's caption through run-time type information, plus the
 * static setup that forces the framework, SysUtils, Forms, TypInfo and package units to be
 * initialized before this unit is used.
 */
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORBase;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORClass;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.TypInfo;

namespace ZALNETOR.Vcl.ZALNETORStopWatch {
    public class Unit {

        /// <summary>
        /// Looks up a published property named Caption on any control through RTTI and writes the
        /// string to it, so it works on controls whose Caption is not reachable through TControl
        /// directly.
        /// </summary>
        internal static void SetCaption(TControl AControl, [System.Runtime.InteropServices.In] [Borland.Vcl.Controls.TCaption] string Caption) {
            System.Reflection.MemberInfo P = Borland.Vcl.TypInfo.Unit.GetPropInfo(AControl, "Caption", default(Borland.Vcl.TypInfo.TTypeKinds));
            // A control without a Caption property yields no property info, and the call then does
            // nothing instead of failing.
            if (P != null)
                Borland.Vcl.TypInfo.Unit.SetStrProp(AControl, P, Caption);

        }

        public static void InitializeStopWatch() {
        }

        /// <summary>
        /// TypInfo is forced before the package class unit, so RTTI support is set up before
        /// SetCaption can run, since the static constructor precedes any static member use.
        /// </summary>
        static Unit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TypInfo.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            // Runs once all listed units are set up.
            Unit.InitializeStopWatch();

		}
    }
}
