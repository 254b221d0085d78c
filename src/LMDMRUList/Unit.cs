/*
 * Makes a fixed list of runtime, VCL and component-library units initialize in a set order the
 * first time this class is touched, and then runs its own initialization hook. The static
 * constructor walks the list with RuntimeHelpers.RunClassConstructor. That call runs each type's
 * static constructor at most once, so a unit that is already initialized is skipped rather than
 * run again.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.ZALNETORBaseGraphicButton;
using ZALNETOR.Vcl.ZALNETORCustomIniComponent;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORIniCtrl;
using Borland.Vcl.Variants;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Consts;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORConst;
using ZALNETOR.Vcl.ZALNETORStrings;
using ZALNETOR.Vcl.ZALNETORMsg;

namespace ZALNETOR.Vcl.LMDMRUList
{
    /// <summary>
    /// The class holds no instance state; all of its work happens in the static constructor.
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// The runtime runs this once, before the first access to any static member of Unit. The
        /// order of the calls below sets the order in which the listed units' static constructors
        /// run, starting with the core system unit.
        /// </summary>
        static Unit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomIniComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Variants.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStrings.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORMsg.Unit).TypeHandle);
            // This call comes only after every listed unit has been initialized, so code in the
            // hook can rely on those units.
            InitializeMruList();
        }

        /// <summary>
        /// An outside call to this method is a static member access, so it first triggers the
        /// static constructor if that has not run yet. The constructor calls this method itself, so
        /// that first caller runs the body twice.
        /// </summary>
        public static void InitializeMruList()
        {
        }
    }
}
