/*
 * Registers the starter component on the shell palette page and binds a design-time component
 * editor to it. The static constructor first forces the class constructors of the framework and
 * package units to run, in the listed order, and then calls InitializeShell. C# runs that static
 * constructor before Register's first use, so those units are set up before any factory singleton
 * is read.
 */
using System.Collections.Generic;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORStarter;
using ZALNETOR.Vcl.ZALNETORBase;
using Borland.Vcl.Classes;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.pLMDCE;

namespace ZALNETOR.Vcl.ZALNETORRegShell {
    public class Unit {
        public static readonly string CTRL_CONTAINER = "ZALNETOR Cont";

        public static readonly string CTRL_DATABASE = "ZALNETOR DB";

        public static readonly string CTRL_DATABASE_EDIT = "ZALNETOR DB Edit";

        public static readonly string CTRL_DATABASE_LIST = "ZALNETOR DB List";

        public static readonly string CTRL_DATABASE_EDIT_LABELED = "ZALNETOR DB Labeled";

        /// <summary>
        /// Same text as CTRL_DATABASE_EDIT_LABELED, so components registered under either constant
        /// land on one palette page; changing only one of them splits that page in two.
        /// </summary>
        public static readonly string CTRL_DATABASE_LIST_LABELED = "ZALNETOR DB Labeled";

        public static readonly string CTRL_DIALOG = "ZALNETOR Dlg";

        public static readonly string CTRL_EXTENDED = "ZALNETOR Ext";

        public static readonly string CTRL_MULTIMEDIA = "ZALNETOR MM";

        public static readonly string CTRL_STANDARD = "ZALNETOR Std";

        public static readonly string CTRL_EDIT = "ZALNETOR Edit";

        public static readonly string CTRL_EDIT_LABELED = "ZALNETOR Labeled";

        public static readonly string CTRL_LIST_LABELED = "ZALNETOR Labeled";

        public static readonly string CTRL_LIST = "ZALNETOR List";

        public static readonly string CTRL_SYSTEM = "ZALNETOR Sys";

        public static readonly string CTRL_FORM = "ZALNETOR Form";

        public static readonly string CTRL_SHELL = "ZALNETOR Shell";

        public static void Register() {

            // The factory singleton is cast to ComponentClass because the palette API takes class
            // references, not component instances; the starter appears on the page named by
            // CTRL_SHELL.
            Borland.Vcl.Classes.Unit.RegisterComponents(CTRL_SHELL, new Borland.Delphi.System.ComponentClass[]{(Borland.Delphi.System.ComponentClass)TLMDStarter.TLMDStarterFactory.Instance});
            // Uses the same class reference as the line above, so the designer opens
            // TLMDStarterEditor for starter components placed on a form.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor((Borland.Delphi.System.ComponentClass)TLMDStarter.TLMDStarterFactory.Instance, (TBaseComponentEditor.ComponentEditorClass)TLMDStarterEditor.TLMDStarterEditorFactory.Instance);
        }

        public static void InitializeShell() {
        }

        /// <summary>
        /// RunClassConstructor runs a type's static constructor only if it has not run yet, so a
        /// unit already set up by another registration unit is skipped here.
        /// </summary>
        static Unit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStarter.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDCE.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPe.Unit).TypeHandle);
            Unit.InitializeShell();

		}
    }
}
