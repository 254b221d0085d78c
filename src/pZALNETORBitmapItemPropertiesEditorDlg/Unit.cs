/*
 * Makes sure the framework, panel, label, image and spin-edit units have finished their static
 * initialization before this unit's setup step, and exposes one shared form slot. Unit's static
 * constructor calls RuntimeHelpers.RunClassConstructor on each dependency's Unit type in the
 * listed order, ending with the extended dialogs unit. It then calls
 * InitializeBitmapItemPropertiesEditor. The runtime records which class constructors have already
 * run, so a dependency that is already initialized costs nothing. The field
 * BitmapItemPropertiesForm is not set anywhere in this sequence and keeps whatever outside code
 * stores in it.
 */
namespace ZALNETOR.Vcl.pZALNETORBitmapItemPropertiesEditorDlg {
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
    using ZALNETOR.Vcl.ZALNETORClass;
    using ZALNETOR.Vcl.ZALNETORCustomControl;
    using ZALNETOR.Vcl.ZALNETORGraphicControl;
    using ZALNETOR.Vcl.ZALNETORFormA;
    using ZALNETOR.Vcl.ZALNETORBaseImage;
    using ZALNETOR.Vcl.ZALNETORBaseControl;
    using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
    using ZALNETOR.Vcl.ZALNETORBaseLabel;
    using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
    using ZALNETOR.Vcl.ZALNETORCustomPanel;
    using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
    using ZALNETOR.Vcl.ZALNETORFormStyler;
    using ZALNETOR.Vcl.ZALNETORWndProcComponent;
    using ZALNETOR.Vcl.ZALNETORSimplePanel;
    using ZALNETOR.Vcl.ZALNETORSimpleLabel;
    using ZALNETOR.Vcl.ZALNETORCustomNImage;
    using ZALNETOR.Vcl.LMDNImage;
    using ZALNETOR.Vcl.ZALNETORCustomComponent;
    using ZALNETOR.Vcl.ZALNETORControl;
    using ZALNETOR.Vcl.ZALNETORBaseEdit;
    using ZALNETOR.Vcl.ZALNETORCustomEdit;
    using ZALNETOR.Vcl.ZALNETORCustomMaskEdit;
    using ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit;
    using ZALNETOR.Vcl.ZALNETORSpinEdit;
    
    
    /// <summary>
    /// No instances are needed; the static field and the static constructor carry all of the
    /// behaviour.
    /// </summary>
    public class Unit {
        
        /// <summary>
        /// Starts out null. The class is not partial and no member here assigns the field, so it
        /// only ever holds a form that outside code stores, and readers must check for null before
        /// use.
        /// </summary>
        public static BitmapItemPropertiesForm BitmapItemPropertiesForm;
        
        /// <summary>
        /// Runs once per application domain, at the first access to any static member. That
        /// includes a read of BitmapItemPropertiesForm, so merely reading that field triggers the
        /// whole chain below.
        /// </summary>
        static Unit() {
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
            // From here on the component units start. A call for a unit that one of the framework
            // units above already initialized returns at once, so only the first trigger of each
            // unit does any work.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORClass.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFormA.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseImage.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomSimpleLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomBevelPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFormStyler.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORWndProcComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSimplePanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSimpleLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomNImage.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LMDNImage.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomMaskEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomExtSpinEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSpinEdit.Unit).TypeHandle);
            // Triggered last among the dependencies. If this constructor, or any above it, throws,
            // the failure arrives as TypeInitializationException and the setup step is skipped.
            // Every later access to Unit, including a read of the form field, then throws the same
            // exception.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtDlgs.Unit).TypeHandle);
            // Called only after every listed unit is initialized; its body is empty.
            InitializeBitmapItemPropertiesEditor();
        }
        
        /// <summary>
        /// Public, so outside code can call it too; with no statements it changes nothing.
        /// </summary>
        public static void InitializeBitmapItemPropertiesEditor() {
        }
    }
}
