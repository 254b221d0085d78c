/*
 * Forces a fixed list of framework and component units to finish their static initialization, in a
 * set order, before this unit's own setup step runs. The only code is the static constructor of
 * Unit. It calls RuntimeHelpers.RunClassConstructor on each dependency's Unit type, one after
 * another, and then calls InitializeMMButtonFaceEditor. The state they share is the runtime's
 * per-type record of which class constructors have already run, so a unit that earlier code
 * already initialized is passed over. The whole sequence runs once per application domain, on the
 * first access to a static member of Unit.
 */
namespace ZALNETOR.Vcl.pLMDMMButtonFaceEditorDlg {
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Windows;
    using Borland.Vcl.Messages;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Dialogs;
    using Borland.Vcl.StdCtrls;
    using ZALNETOR.Vcl;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORCont;
    using ZALNETOR.Vcl.ZALNETORCustomComponent;
    using ZALNETOR.Vcl.ZALNETORWndProcComponent;
    using ZALNETOR.Vcl.ZALNETORFormA;
    using ZALNETOR.Vcl.ZALNETORCustomScrollBox;
    using ZALNETOR.Vcl.ZALNETORListBox;
    using ZALNETOR.Vcl.ZALNETORCustomButton;
    using ZALNETOR.Vcl.ZALNETORButton;
    using ZALNETOR.Vcl.ZALNETORControl;
    using ZALNETOR.Vcl.ZALNETORBaseControl;
    using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
    using ZALNETOR.Vcl.ZALNETORBaseLabel;
    using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
    using ZALNETOR.Vcl.ZALNETORCustomMMButton;
    using ZALNETOR.Vcl.ZALNETORButtonBase;
    using ZALNETOR.Vcl.ZALNETORSimpleLabel;
    using ZALNETOR.Vcl.ZALNETORCustomImageList;
    using ZALNETOR.Vcl.pZALNETORPe;
    using ZALNETOR.Vcl.LMDCPGet;
    using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
    using ZALNETOR.Vcl.ZALNETORUtils;
    
    
    /// <summary>
    /// Unit carries no instance data; everything it does happens in its static constructor.
    /// </summary>
    public class Unit {
        
        /// <summary>
        /// Because the class declares an explicit static constructor, the runtime runs it exactly
        /// at the first access to a static member, such as a call to InitializeMMButtonFaceEditor,
        /// and not at some earlier point of its choosing.
        /// </summary>
        static Unit() {
            // RunClassConstructor returns at once for a type whose constructor has already run, so
            // this order only decides which units initialize first when none has yet. If the
            // Classes unit was set up earlier, for example, its call below does nothing.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            // If a dependency's constructor throws, the call surfaces it as
            // TypeInitializationException. The remaining calls and the setup step are then
            // skipped, and every later access to Unit fails with that same exception.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORGraph.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCont.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORWndProcComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFormA.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomScrollBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomSimpleLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomMMButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORButtonBase.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSimpleLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomImageList.Unit).TypeHandle);
            // The pZALNETORPe unit is also triggered by the image list editor dialog unit shown
            // alongside; whichever of the two runs first does the work, and the other's call
            // returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(pZALNETORPe.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LMDCPGet.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(pZALNETORDsgnCPGet.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TypInfo.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComCtrls.Unit).TypeHandle);
            // Runs after every listed unit has been initialized; its body is empty, so the
            // sequence ends here.
            InitializeMMButtonFaceEditor();
        }
        
        /// <summary>
        /// Public, so outside code may also call it directly; with no statements, such a call has
        /// no effect.
        /// </summary>
        public static void InitializeMMButtonFaceEditor() {
        }
    }
}
