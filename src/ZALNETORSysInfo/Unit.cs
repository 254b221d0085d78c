/*
 * Sets up the system-information unit by forcing the class constructors of the framework units,
 * including Printers, Forms and Graphics-adjacent types, and of the package's graph,
 * system-information, CPU-information, component, utility and object units, in the listed order,
 * then calling InitializeSysInfo.
 */
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using Borland.Vcl.Classes;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORClass;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;
using Borland.Vcl.Forms;
using Borland.Vcl.Printers;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORSysIn;
using ZALNETOR.Vcl.LMDCPUInfoObject;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORStopWatch;

namespace ZALNETOR.Vcl.ZALNETORSysInfo {
    public class Unit {
        public static void InitializeSysInfo() {
        }

        /// <summary>
        /// Each RunClassConstructor call runs a static constructor only once per type, so units
        /// already set up elsewhere are skipped and the effective order can start earlier than
        /// listed.
        /// </summary>
        static Unit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            // The two information units come right after the graph unit and before the component
            // base, so their setup happens before the component units are touched by this list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSysIn.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDCPUInfoObject.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            // Printers and Forms are forced after the package base units; a dependency of theirs
            // that is needed earlier must come from their own constructors.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Printers.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            // Called last, after every listed unit has been set up.
            Unit.InitializeSysInfo();

		}
    }
}
