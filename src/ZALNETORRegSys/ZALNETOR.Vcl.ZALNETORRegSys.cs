/*
 * Registers sixteen component classes on one design palette page and attaches design editors to
 * four component classes. The static constructor first fills the page-name strings. It then forces
 * the static constructors of the VCL, design-interface and ZALNETOR component units to run in the
 * listed order, and ends with the empty InitializeRegSys. Register reads CTRL_SYSTEM and builds an
 * array of class references from each component's factory singleton. It passes that array to
 * RegisterComponents, then pairs four component classes with editor classes from the pLMDCE unit.
 * Of the page names, only CTRL_SYSTEM is read in this file.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Design.DesignIntf;
namespace ZALNETOR.Vcl.ZALNETORRegSys
{
    public class Unit
    {
        /// <summary>
        /// The page names are static readonly rather than const, so each one is a runtime value
        /// fixed once by the static constructor; code in other assemblies reads it at run time
        /// instead of getting a copy baked in at compile time.
        /// </summary>
        public static readonly string CTRL_CONTAINER;
        public static readonly string CTRL_DATABASE;
        public static readonly string CTRL_DATABASE_EDIT;
        public static readonly string CTRL_DATABASE_LIST;
        public static readonly string CTRL_DATABASE_EDIT_LABELED;
        public static readonly string CTRL_DATABASE_LIST_LABELED;
        public static readonly string CTRL_DIALOG;
        public static readonly string CTRL_EXTENDED;
        public static readonly string CTRL_MULTIMEDIA;
        public static readonly string CTRL_STANDARD;
        public static readonly string CTRL_EDIT;
        public static readonly string CTRL_EDIT_LABELED;
        public static readonly string CTRL_LIST_LABELED;
        public static readonly string CTRL_LIST;
        public static readonly string CTRL_SYSTEM;
        public static readonly string CTRL_FORM;
        public static readonly string CTRL_SHELL;

        static Unit()
        {
            // The strings are assigned before any dependency is initialized, so they already hold
            // their values if a dependency's static constructor reads this class while this
            // constructor is still running.
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_CONTAINER = "ZALNETOR Cont";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_DATABASE = "ZALNETOR DB";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_DATABASE_EDIT = "ZALNETOR DB Edit";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_DATABASE_LIST = "ZALNETOR DB List";
            // CTRL_DATABASE_EDIT_LABELED and CTRL_DATABASE_LIST_LABELED get the same text, so a
            // component registered under either one lands on the same page; CTRL_EDIT_LABELED and
            // CTRL_LIST_LABELED below likewise share one string.
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_DATABASE_EDIT_LABELED = "ZALNETOR DB Labeled";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_DATABASE_LIST_LABELED = "ZALNETOR DB Labeled";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_DIALOG = "ZALNETOR Dlg";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_EXTENDED = "ZALNETOR Ext";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_MULTIMEDIA = "ZALNETOR MM";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_STANDARD = "ZALNETOR Std";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_EDIT = "ZALNETOR Edit";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_EDIT_LABELED = "ZALNETOR Labeled";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_LIST_LABELED = "ZALNETOR Labeled";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_LIST = "ZALNETOR List";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_SYSTEM = "ZALNETOR Sys";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_FORM = "ZALNETOR Form";
            ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_SHELL = "ZALNETOR Shell";
            // RunClassConstructor runs a type's static constructor now if it has not run yet and
            // does nothing otherwise, so this list fixes the order in which the dependencies
            // initialize; moving a unit earlier or later changes which units are already ready
            // when the next one starts.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormA.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORApplicationCtrl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStarter.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDateTime.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORHideNonVC.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSysInfo.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStopWatch.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormStyler.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOROneInstance.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDFMDrop.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDMRUList.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORMousePositioner.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTrayIcon.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlobalHotkey.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORMouseFencer.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORHint.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShapeHint.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomShapeHint.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORMessageHint.Unit).TypeHandle);
            // The pLMDCE and pZALNETORPe units hold the design editors that Register casts and
            // attaches below.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDCE.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPe.Unit).TypeHandle);
            // InitializeRegSys has an empty body, so this last call adds no work; it runs only
            // after every unit listed above has been initialized.
            InitializeRegSys();
        }

        /// <summary>
        /// <p>the components are registered according to their purpose.</p>
        /// </summary>
        public static void Register()
        {
            // Every class in the array goes to the single page named by CTRL_SYSTEM, which the
            // static constructor set to "ZALNETOR Sys".
            string str = ZALNETOR.Vcl.ZALNETORRegSys.Unit.CTRL_SYSTEM;
            // The array length must equal the number of filled slots. A slot left unfilled stays
            // null and would still be passed to RegisterComponents, and an index past 15 throws
            // IndexOutOfRangeException, so adding a component also means growing this size.
            Borland.Delphi.System.ComponentClass[] addr = new Borland.Delphi.System.ComponentClass[16];
            // Each slot takes the shared Instance of a component's factory, which serves as the
            // class reference for that component.
            addr[0] = ZALNETOR.Vcl.ZALNETORApplicationCtrl.TLMDApplicationCtrl.ApplicationCtrlFactory.Instance;
            addr[1] = ZALNETOR.Vcl.ZALNETORClass.TLMDTimerPool.TimerPoolFactory.Instance;
            addr[2] = ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniCtrl.IniCtrlClassFactory.Instance;
            addr[3] = ZALNETOR.Vcl.LMDMRUList.TLMDMRUList.MruListFactory.Instance;
            addr[4] = ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstance.OneInstanceFactory.Instance;
            addr[5] = ZALNETOR.Vcl.ZALNETORSysInfo.TLMDSysInfo.SysInfoFactory.Instance;
            addr[6] = ZALNETOR.Vcl.ZALNETORHint.TLMDHint.HintFactory.Instance;
            addr[7] = ZALNETOR.Vcl.ZALNETORShapeHint.TLMDShapeHint.ShapeHintFactory.Instance;
            addr[8] = ZALNETOR.Vcl.ZALNETORMessageHint.TLMDMessageHint.MessageHintFactory.Instance;
            addr[9] = ZALNETOR.Vcl.LMDFMDrop.TLMDFMDrop.FMDropFactory.Instance;
            addr[10] = ZALNETOR.Vcl.ZALNETORTrayIcon.TLMDTrayIcon.TrayIconClassFactory.Instance;
            addr[11] = ZALNETOR.Vcl.ZALNETORGlobalHotkey.TLMDGlobalHotKey.GlobalHotKeyFactory.Instance;
            addr[12] = ZALNETOR.Vcl.ZALNETORHideNonVC.TLMDHideNonVC.HideNonVCFactory.Instance;
            addr[13] = ZALNETOR.Vcl.ZALNETORMousePositioner.TLMDMousePositioner.MousePositionerFactory.Instance;
            addr[14] = ZALNETOR.Vcl.ZALNETORMouseFencer.TLMDMouseFencer.MouseFencerFactory.Instance;
            addr[15] = ZALNETOR.Vcl.ZALNETORStopWatch.TLMDStopWatch.StopWatchClassFactory.Instance;
            Borland.Vcl.Classes.Unit.RegisterComponents(str, addr);
            // Each call casts an editor factory instance to ComponentEditorClass. If an instance
            // is not of that type, the cast throws InvalidCastException at run time and the
            // registrations after it in this method are skipped.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(ZALNETOR.Vcl.ZALNETORHideNonVC.TLMDHideNonVC.HideNonVCFactory.Instance, (Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass)ZALNETOR.Vcl.pLMDCE.TLMDHideNonVCEditor.HideNonVCEditorFactory.Instance);
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(ZALNETOR.Vcl.ZALNETORMousePositioner.TLMDMousePositioner.MousePositionerFactory.Instance, (Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass)ZALNETOR.Vcl.pLMDCE.TLMDMousePosEditor.MousePosEditorFactory.Instance);
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(ZALNETOR.Vcl.ZALNETORHint.TLMDHint.HintFactory.Instance, (Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass)ZALNETOR.Vcl.pLMDCE.TLMDHintComponentEditor.HintComponentEditorFactory.Instance);
            // This editor is paired with the custom shape hint class, read through its lowercase
            // instance member, not with the shape hint class placed in slot 7 of the array.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(ZALNETOR.Vcl.ZALNETORCustomShapeHint.TLMDCustomShapeHint.CustomShapeHintFactory.instance, (Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass)ZALNETOR.Vcl.pLMDCE.TLMDShapeHintComponentEditor.ShapeHintComponentEditorFactory.Instance);
        }

        /// <summary>
        /// Empty; it is called only as the last step of the static constructor, after every unit
        /// listed there has been initialized.
        /// </summary>
        public static void InitializeRegSys()
        {
        }
    }
}
