/*
 * Ensures the runtime, VCL and ZALNETOR units this unit needs are initialized in a fixed order,
 * then calls an empty initialization hook. It also offers an internal helper that finds a
 * method-typed property of an object by its name at run time and calls it with the given
 * arguments. The helper uses the VCL run-time type information functions, so it works on any
 * object whose property can be found that way, with no compile-time link to its class.
 */
namespace ZALNETOR.Vcl.ZALNETORFormDisplay
{
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    
    public class Unit
    {
        static Unit()
        {
            // As in the other units, the Delphi system unit is initialized before any VCL or
            // ZALNETOR unit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.WinUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomPanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TypInfo.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            // ZALNETORResWinControl, ZALNETORStrings and ZALNETORObject appear in this list but
            // not in ZALNETORCustomParentPanel's. They are therefore initialized when that unit
            // pulls in this one.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORResWinControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStrings.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            Unit.InitializeFormDisplay();
        }
        
        /// <summary>
        /// The helper is internal, so only code in the same assembly can use it. It returns
        /// nothing; any result the invoked method produces is discarded. It suits handlers whose
        /// return value is not needed.
        /// </summary>
        internal static void InvokeMethod(object Obj, [In] string PropName, params object[] AParams)
        {
            // The property is found by its name string at run time, so the compiler does not check
            // PropName. A misspelled or renamed property surfaces only when this line runs.
            TMethod LMethod = Borland.Vcl.TypInfo.Unit.GetMethodProp(Obj, PropName);
            // When CanInvoke is false the call is skipped silently. No error is raised here, and
            // the caller cannot tell whether anything ran.
            if (LMethod.CanInvoke())
                LMethod.Invoke(AParams);
        }
        
        /// <summary>
        /// The hook is empty and is called last from the static constructor.
        /// </summary>
        public static void InitializeFormDisplay()
        {
        }
    }
}
