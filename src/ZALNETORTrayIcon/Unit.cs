/*
 * Registers the TaskbarCreated window message once during type initialization and keeps its id in
 * the internal WM_TASKBARCREATED field. The static constructor first forces the VCL, shell, image
 * list, timer and ZALNETOR component units to initialize in the listed order. This ensures the
 * ComCtrls and Windows units are ready before RegisterTaskbarCreated calls into them.
 */
using Borland.Delphi;
using Borland.Delphi.System;
namespace ZALNETOR.Vcl.ZALNETORTrayIcon
{
    public class Unit
    {
        /// <summary>
        /// Holds the id returned by RegisterWindowMessage, or 0 when the common controls version
        /// check fails. It is internal, so only code in this assembly reads or writes it. It is not
        /// readonly, so a later call to RegisterTaskbarCreated replaces its value.
        /// </summary>
        internal static int WM_TASKBARCREATED;

        static Unit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseController.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCont.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTimer.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.WinUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ShellAPI.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            // ComCtrls must be initialized before RegisterTaskbarCreated runs, because that method
            // calls GetComCtlVersion from it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComCtrls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            RegisterTaskbarCreated();
        }

        /// <summary>
        /// Public, so it can run again after type initialization; each call overwrites
        /// WM_TASKBARCREATED.
        /// </summary>
        public static void RegisterTaskbarCreated()
        {
            // GetComCtlVersion is compared with 262215. When it is at least that value,
            // RegisterWindowMessage returns an id for the string TaskbarCreated, and Windows gives
            // that same id to every process that registers the same string. Otherwise the field is
            // set to 0.
            if (Borland.Vcl.ComCtrls.Unit.GetComCtlVersion() >= 262215)
                ZALNETOR.Vcl.ZALNETORTrayIcon.Unit.WM_TASKBARCREATED = (int)Borland.Vcl.Windows.Unit.RegisterWindowMessage("TaskbarCreated");
            else
                ZALNETOR.Vcl.ZALNETORTrayIcon.Unit.WM_TASKBARCREATED = 0;
        }
    }
}
