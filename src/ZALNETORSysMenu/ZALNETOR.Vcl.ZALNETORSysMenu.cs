/*
 * Defines the default set of system-menu entries to show. During type initialization it then runs
 * the static constructors of the dialog, window, menu, form and ZALNETOR base units before calling
 * the empty InitializeSysMenu. The default set is computed first, so it is already set if any
 * dependency's static constructor reads it while this one runs.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORProcs;
namespace ZALNETOR.Vcl.ZALNETORSysMenu
{
    public class Unit
    {
        /// <summary>
        /// Combines seven TLMDSysMenuEntries flags with bitwise OR: restore, move, size, minimize,
        /// maximize, close and switch. Any flag left out of this value is not part of the default.
        /// </summary>
        public static readonly TLMDSysMenuEntries defShowEntries;

        static Unit()
        {
            ZALNETOR.Vcl.ZALNETORSysMenu.Unit.defShowEntries = ( TLMDSysMenuEntries.smRestore | TLMDSysMenuEntries.smMove | TLMDSysMenuEntries.smSize | TLMDSysMenuEntries.smMinimize | TLMDSysMenuEntries.smMaximize | TLMDSysMenuEntries.smClose | TLMDSysMenuEntries.smSwitch);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORProcs.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            InitializeSysMenu();
        }

        /// <summary>
        /// Empty; it is called only at the end of the static constructor.
        /// </summary>
        public static void InitializeSysMenu()
        {
        }
    }
}
