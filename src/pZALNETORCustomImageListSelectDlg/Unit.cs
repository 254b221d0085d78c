/*
 * Builds two constant byte tables, then forces a long list of framework, design-time and component
 * units to finish their static initialization before this unit's setup step runs. That list
 * includes the image list editor dialog unit. The static constructor of Unit first fills
 * ZALNETOR_ICGLOBALBML and ZALNETOR_ICGLOBALIML, then calls RuntimeHelpers.RunClassConstructor on
 * each dependency's Unit type in order, and finally calls InitializeCustomImageListSelect. The
 * shared state is the runtime's per-type record of completed class constructors, so a unit already
 * initialized elsewhere is skipped. Everything happens once per application domain, on first
 * access to a static member of Unit.
 */
namespace ZALNETOR.Vcl.pZALNETORCustomImageListSelectDlg {
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Windows;
    using Borland.Vcl.Classes;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Messages;
    using Borland.Vcl.TypInfo;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.ExtCtrls;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.Buttons;
    using Borland.Vcl.Mask;
    using Borland.Vcl.ComCtrls;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Dialogs;
    using Borland.Vcl.Design.DesignIntf;
    using Borland.Vcl.Clipbrd;
    using Borland.Vcl.FileCtrl;
    using Borland.Vcl.Menus;
    using ZALNETOR.Vcl.ZALNETORClass;
    using ZALNETOR.Vcl.ZALNETORCont;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORFormA;
    using ZALNETOR.Vcl.ZALNETORCustomScrollBox;
    using ZALNETOR.Vcl.ZALNETORCustomPanel;
    using ZALNETOR.Vcl.ZALNETORFormStyler;
    using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
    using ZALNETOR.Vcl.ZALNETORListBox;
    using ZALNETOR.Vcl.ZALNETORWndProcComponent;
    using ZALNETOR.Vcl.ZALNETORSimplePanel;
    using ZALNETOR.Vcl.ZALNETORCustomComponent;
    using ZALNETOR.Vcl.ZALNETORCustomControl;
    using ZALNETOR.Vcl.ZALNETORCustomButton;
    using ZALNETOR.Vcl.ZALNETORButton;
    using ZALNETOR.Vcl.ZALNETORCustomImageList;
    using ZALNETOR.Vcl.ZALNETORCustomContainer;
    using ZALNETOR.Vcl.ZALNETORImageList;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using ZALNETOR.Vcl.pZALNETORPeCst;
    using ZALNETOR.Vcl.pZALNETORImageListEditorDlg;
    using ZALNETOR.Vcl.LMDCPGet;
    using ZALNETOR.Vcl.ZALNETORBitmapList;
    
    
    /// <summary>
    /// No instance members; all behaviour lives in the static constructor and the two tables.
    /// </summary>
    public class Unit {
        
        /// <summary>
        /// Byte table built once in the static constructor. Being static readonly, the field can
        /// only be assigned by that constructor, so the reference it holds never changes afterward.
        /// </summary>
        public static readonly byte[] ZALNETOR_ICGLOBALBML;
        
        /// <summary>
        /// Second byte table, built right after the first; both have 19 entries.
        /// </summary>
        public static readonly byte[] ZALNETOR_ICGLOBALIML;
        
        /// <summary>
        /// Runs at the first access to any static member, so reading either table from outside is
        /// enough to start the whole chain of unit initializations.
        /// </summary>
        static Unit() {
            // The tables are built before any dependency is triggered. If a dependency's own
            // initialization leads back to this class on the same thread, the runtime does not
            // rerun this constructor, and that code still finds both tables set rather than null.
            ZALNETOR_ICGLOBALBML = new byte[] {
                    17,
                    71,
                    108,
                    111,
                    98,
                    97,
                    108,
                    32,
                    66,
                    105,
                    116,
                    109,
                    97,
                    112,
                    76,
                    105,
                    115,
                    116,
                    0};
            ZALNETOR_ICGLOBALIML = new byte[] {
                    16,
                    71,
                    108,
                    111,
                    98,
                    97,
                    108,
                    32,
                    73,
                    109,
                    97,
                    103,
                    101,
                    76,
                    105,
                    115,
                    116,
                    0,
                    0};
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Buttons.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TypInfo.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.MMSystem.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Clipbrd.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.FileCtrl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Mask.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            // ZALNETORClass is the first component unit triggered; if a framework constructor
            // above already initialized it, this call returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORClass.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCont.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFormA.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomScrollBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFormStyler.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomBevelPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORWndProcComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSimplePanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomImageList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomContainer.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORImageList.Unit).TypeHandle);
            // SysUtils appears late in the list, but by this point it may already be initialized
            // as a side effect of an earlier unit; in that case the call simply returns.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(pZALNETORPeCst.Unit).TypeHandle);
            // Triggers the image list editor dialog unit shown alongside. Its static constructor
            // runs its own dependency list and its InitializeImageListEditor step before control
            // comes back here.
            RuntimeHelpers.RunClassConstructor(typeof(pZALNETORImageListEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LMDCPGet.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBitmapList.Unit).TypeHandle);
            // If any constructor in the list throws, the call surfaces a
            // TypeInitializationException. Later calls and InitializeCustomImageListSelect are
            // skipped, and every later access to Unit, including reading either table, fails with
            // that exception.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            // Runs last, once every listed unit is initialized; its body is empty.
            InitializeCustomImageListSelect();
        }
        
        /// <summary>
        /// Public, so outside code can also call it; with no statements it has no effect.
        /// </summary>
        public static void InitializeCustomImageListSelect() {
        }
    }
}
