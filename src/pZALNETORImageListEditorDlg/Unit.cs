/*
 * Forces the framework units, the AVI and bitmap properties editor dialog units, and a long list
 * of component units to finish their static initialization before this unit's own setup step. The
 * static constructor of Unit calls RuntimeHelpers.RunClassConstructor on each dependency's Unit
 * type in the listed order, then calls InitializeImageListEditor. The shared state is the
 * runtime's per-type record of completed class constructors, so a unit initialized earlier is
 * skipped. The custom image list select dialog unit shown alongside triggers this one partway
 * through its own list. When that unit starts first, this whole sequence runs nested inside it.
 */
namespace ZALNETOR.Vcl.pZALNETORImageListEditorDlg {
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Windows;
    using Borland.Vcl.Classes;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Messages;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.ExtCtrls;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.Buttons;
    using Borland.Vcl.ComCtrls;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Dialogs;
    using Borland.Vcl.Clipbrd;
    using Borland.Vcl.FileCtrl;
    using ZALNETOR.Vcl;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORCustomButton;
    using ZALNETOR.Vcl.ZALNETORSpeedButton;
    using ZALNETOR.Vcl.ZALNETORCustomComponent;
    using ZALNETOR.Vcl.ZALNETORCustomControl;
    using ZALNETOR.Vcl.ZALNETORControl;
    using ZALNETOR.Vcl.ZALNETORCustomIniComponent;
    using ZALNETOR.Vcl.ZALNETORCustomContainer;
    using ZALNETOR.Vcl.ZALNETORImageList;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using ZALNETOR.Vcl.pZALNETORAviEditorDlg;
    using ZALNETOR.Vcl.pZALNETORBitmapPropertiesEditorDlg;
    using ZALNETOR.Vcl.ZALNETORClass;
    using ZALNETOR.Vcl.ZALNETORCont;
    using ZALNETOR.Vcl.ZALNETORFormA;
    using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
    using ZALNETOR.Vcl.ZALNETORCustomPanel;
    using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
    using ZALNETOR.Vcl.ZALNETORCustomScrollBox;
    using ZALNETOR.Vcl.ZALNETORBaseControl;
    using ZALNETOR.Vcl.ZALNETORBaseGraphicButton;
    using ZALNETOR.Vcl.ZALNETORListBox;
    using ZALNETOR.Vcl.ZALNETORDrawEdge;
    using ZALNETOR.Vcl.ZALNETORFormStyler;
    using ZALNETOR.Vcl.ZALNETORWndProcComponent;
    using ZALNETOR.Vcl.ZALNETORSimplePanel;
    using ZALNETOR.Vcl.LMDFMDrop;
    using ZALNETOR.Vcl.ZALNETORButton;
    using ZALNETOR.Vcl.ZALNETORHookComponent;
    using ZALNETOR.Vcl.LMDMRUList;
    using ZALNETOR.Vcl.ZALNETORIniCtrl;
    using ZALNETOR.Vcl.ZALNETORCustomImageList;
    using ZALNETOR.Vcl.pZALNETORPeCst;
    using ZALNETOR.Vcl.ZALNETORProcs;
    using ZALNETOR.Vcl.LMDCPGet;
    using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
    using ZALNETOR.Vcl.pZALNETORPe;
    using ZALNETOR.Vcl.pLMDSECst;
    using ZALNETOR.Vcl.ZALNETORGroupBox;
    using ZALNETOR.Vcl.ZALNETORCheckBox;
    using Borland.Vcl.Types;
    using Borland.Vcl.ExtDlgs;
    using ZALNETOR.Vcl.ZALNETORCustomMaskEdit;
    using ZALNETOR.Vcl.ZALNETORSpinEdit;
    
    
    /// <summary>
    /// Holds no instance data; its only work is done by the static constructor.
    /// </summary>
    public class Unit {
        
        /// <summary>
        /// Runs once per application domain, at the first access to any static member; the explicit
        /// static constructor keeps the runtime from running it earlier than that.
        /// </summary>
        static Unit() {
            // Each call returns at once for a unit whose constructor already ran, so the order
            // matters only for units not yet initialized. For example, when the select dialog unit
            // triggers this class, it has already initialized its own System, Windows and Classes
            // units, so these calls do nothing.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Buttons.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.FileCtrl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Clipbrd.Unit).TypeHandle);
            // The AVI and bitmap properties editor dialog units run their complete static
            // initialization here, including whatever units they in turn trigger, before the next
            // call starts.
            RuntimeHelpers.RunClassConstructor(typeof(pZALNETORAviEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(pZALNETORBitmapPropertiesEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            // From here the component units start. ZALNETORFormA is also triggered by each of the
            // three other units shown alongside, so only the first of them to run does its work.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFormA.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORClass.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCont.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORGraph.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomBevelPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomScrollBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseGraphicButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomSpeedButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORDrawEdge.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFormStyler.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORWndProcComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSimplePanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LMDFMDrop.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORHookComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSpeedButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomIniComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LMDMRUList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORIniCtrl.Unit).TypeHandle);
            // The image list unit is also triggered by the select dialog unit, which calls it
            // before this unit; in that nesting this call returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORImageList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseController.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomContainer.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomImageList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtDlgs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(pZALNETORPeCst.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORProcs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LMDCPGet.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(pZALNETORDsgnCPGet.Unit).TypeHandle);
            // The pZALNETORPe unit is also triggered by the MMButton face editor unit shown
            // alongside; whichever of the two units initializes first does the work, and the
            // other's call returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(pZALNETORPe.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(pLMDSECst.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORGroupBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCheckBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSpinEdit.Unit).TypeHandle);
            // If this or any earlier constructor throws, the call surfaces
            // TypeInitializationException, InitializeImageListEditor never runs, and every later
            // access to Unit fails. When the select dialog unit triggered this one, that unit's
            // initialization fails too.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomMaskEdit.Unit).TypeHandle);
            // Runs last, after every listed unit is initialized. When reached from the select
            // dialog unit, it runs before that unit's remaining calls. Its body is empty.
            InitializeImageListEditor();
        }
        
        /// <summary>
        /// Public, so outside code can call it directly as well; with no statements it has no
        /// effect.
        /// </summary>
        public static void InitializeImageListEditor() {
        }
    }
}
