/*
 * Sets up the form tab control unit. Its static constructor starts the framework units, including
 * common controls, menus and image lists, and the library's base, form display and resource
 * control units in a fixed order. It then calls this unit's own empty initializer.
 */
using Borland.Delphi.System;
using Borland.Delphi;

using Borland.Vcl;
using Borland.Vcl.Types;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;

namespace ZALNETOR.Vcl.ZALNETORFormTabControl
{
    public class Unit
    {
        /// <summary>
        /// If any listed static constructor throws, this type fails to initialize, and later uses
        /// of it throw TypeInitializationException.
        /// </summary>
        static Unit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            // The common controls unit is started before the library's base and form display
            // units.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComCtrls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormDisplay.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ImgList.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORResWinControl.Unit).TypeHandle);

            // This runs after all fourteen units are started. The body is empty.
            InitFormTabControl();

        }
        public static void InitFormTabControl()
        {
        }
    }
}
