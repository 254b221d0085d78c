/*
 * Declares six Unit classes, one per namespace, each of which only sets up load-time state. Each
 * static constructor forces the static constructors of the units it depends on through
 * RuntimeHelpers.RunClassConstructor, then calls its own Initialize method, whose body is empty.
 * The runtime runs a type's static constructor at most once, so the first access to any of these
 * classes initializes its dependency chain in the listed order before its own Initialize step.
 * Several units chain to others in this file: the color list box units feed the gradient editor
 * dialog, and the LED label units feed the LED editor dialog. The last unit also fills a static
 * jagged byte table before it initializes its dependencies.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
namespace ZALNETOR.Vcl.ZALNETORCustomColorListBox {
    using ZALNETOR.Vcl.ZALNETORBase;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Menus;
    using ZALNETOR.Vcl.ZALNETORCustomColorComboBox;
    using Borland.Vcl.Controls;
    using Borland.Vcl.ExtCtrls;
    using ZALNETOR.Vcl.ZALNETORCustomImageListBox;
    using Borland.Vcl.Messages;
    using Borland.Vcl.Types;
    using Borland.Vcl.Windows;
    using Borland.Vcl.Dialogs;
    using Borland.Vcl.Consts;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORStrings;
    using Borland.Vcl.SysUtils;
    using ZALNETOR.Vcl.ZALNETORCustomListBox;
    using Borland.Vcl.StdCtrls;
    using ZALNETOR.Vcl.ZALNETORUtils;
    /// <summary>
    /// Holds no fields, only load-time ordering. Inside this namespace the bare name Unit resolves
    /// to this class before any imported namespace is searched, so every dependency below is
    /// written with its full namespace.
    /// </summary>
    public class Unit {
        /// <summary>
        /// Runs as the last step of the static constructor. A call from outside first triggers the
        /// static constructor, which calls this method, and then the outside call runs the body
        /// again. Any code added here would therefore run twice on that path.
        /// </summary>
        public static void InitializeCustomColorListBox() {
        }
        /// <summary>
        /// An explicit static constructor keeps the type from being marked beforefieldinit. It runs
        /// exactly when a static member of this class is first touched or an instance is first
        /// created, not at an earlier point the runtime picks.
        /// </summary>
        static Unit() {
            // Each RunClassConstructor call runs that type's static constructor if it has not run
            // yet and does nothing if it already has. Listing a unit that was initialized
            // elsewhere is harmless, and the order of these lines sets the order in which units
            // not yet initialized are brought up. If a cycle led back to a constructor that is
            // still running on the same thread, the call would return at once and that unit would
            // be only partly set up.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            // This forces a unit from the same library family, and through its own static
            // constructor that unit pulls in its own dependencies first.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomColorComboBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStrings.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            // Called only after every dependency above has finished initializing, so code placed
            // in the method could rely on those units' static state.
            InitializeCustomColorListBox();
        }
    }
}
namespace ZALNETOR.Vcl.ZALNETORColorListBox {
    using Borland.Vcl.Classes;
    using Borland.Vcl.ExtCtrls;
    using ZALNETOR.Vcl.ZALNETORBoundLabel;
    using ZALNETOR.Vcl.ZALNETORCustomColorListBox;
    using ZALNETOR.Vcl.ZALNETORCustomListBox;
    /// <summary>
    /// Same initialization shape as the unit above, with a shorter dependency list. It includes the
    /// custom color list box unit declared earlier in this file.
    /// </summary>
    public class Unit {
        /// <summary>
        /// Empty body, and it is run by the static constructor. As with the other units, an outside
        /// call also runs the static constructor first, so the body would run twice on that path.
        /// </summary>
        public static void InitializeColorListBox() {
        }
        /// <summary>
        /// Touching this class initializes the custom color list box unit and, through it, that
        /// unit's whole dependency list, before this unit's own step runs.
        /// </summary>
        static Unit() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            // This is the unit declared earlier in this file. Its static constructor initializes
            // its own dependencies before it returns, so the lines after this one see all of them
            // ready.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomColorListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBoundLabel.Unit).TypeHandle);
            // Last step, reached only after the six listed dependencies have been initialized.
            InitializeColorListBox();
        }
    }
}
namespace ZALNETOR.Vcl.pZALNETORGradientEditorDlg {
    using ZALNETOR.Vcl.ZALNETORCustomComponent;
    using Borland.Delphi;
    using ZALNETOR.Vcl.ZALNETORButtonControl;
    using ZALNETOR.Vcl.ZALNETORGradient;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Menus;
    using ZALNETOR.Vcl.ZALNETORCustomCheckBox;
    using ZALNETOR.Vcl.ZALNETORCustomComboBox;
    using Borland.Vcl.Controls;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.ExtCtrls;
    using ZALNETOR.Vcl.ZALNETORWndProcComponent;
    using ZALNETOR.Vcl.ZALNETORCustomButton;
    using ZALNETOR.Vcl.ZALNETORCustomColorComboBox;
    using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
    using Borland.Vcl.TypInfo;
    using ZALNETOR.Vcl.ZALNETORBaseEdit;
    using Borland.Vcl.Dialogs;
    using ZALNETOR.Vcl.ZALNETORCustomEdit;
    using ZALNETOR.Vcl.ZALNETORFormStyler;
    using Borland.Vcl.SysUtils;
    using ZALNETOR.Vcl.ZALNETORColorComboBox;
    using ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using ZALNETOR.Vcl.ZALNETORCustomImageListBox;
    using ZALNETOR.Vcl.ZALNETORColorListBox;
    using ZALNETOR.Vcl.ZALNETORControl;
    using ZALNETOR.Vcl.ZALNETORGraphicControl;
    using ZALNETOR.Vcl.ZALNETORCustomListBox;
    using ZALNETOR.Vcl.ZALNETORBaseControl;
    using ZALNETOR.Vcl.ZALNETORCustomControl;
    using ZALNETOR.Vcl.ZALNETORCustomPanel;
    using ZALNETOR.Vcl.ZALNETORCheckBox;
    using ZALNETOR.Vcl.ZALNETORDrawEdge;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORSpeedButton;
    using ZALNETOR.Vcl.ZALNETORShapeFill;
    using ZALNETOR.Vcl.ZALNETORObject;
    using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
    using ZALNETOR.Vcl.ZALNETORCustomSpeedButton;
    using ZALNETOR.Vcl.ZALNETORDockSpeedButton;
    using ZALNETOR.Vcl.ZALNETORSpinEdit;
    using ZALNETOR.Vcl.ZALNETORMaskEdit;
    using ZALNETOR.Vcl.ZALNETORBevel;
    using ZALNETOR.Vcl.ZALNETORFill;
    using ZALNETOR.Vcl.ZALNETORCustomColorListBox;
    using ZALNETOR.Vcl.ZALNETORButton;
    /// <summary>
    /// Has the widest dependency list in the file, covering forms, dialogs, edits, buttons, list
    /// boxes, combo boxes and graphics units. Both color list box units from this file appear in
    /// it.
    /// </summary>
    public class Unit {
        /// <summary>
        /// Empty body run from the static constructor. An outside call would run it once through
        /// the static constructor and once more directly.
        /// </summary>
        public static void InitializeGradientEditorDlg() {
        }
        /// <summary>
        /// Dependencies are initialized strictly in the listed order, except for any whose static
        /// constructor has already run, for example because an earlier line in this list reached
        /// them as a nested dependency.
        /// </summary>
        static Unit() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormStyler.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomCheckBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCheckBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComboBox.Unit).TypeHandle);
            // Initializing the color list box unit here also initializes the custom color list box
            // unit, so that unit is already done when it is listed again near the end. That later
            // call then does nothing.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORColorListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomColorComboBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORColorComboBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomEdit.Unit).TypeHandle);
            // Types referenced here by full name need no using directive, which is why some units
            // forced below do not appear in the using list above.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomMaskEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSpinEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDrawEdge.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSpeedButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomSpeedButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDockSpeedButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFill.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TypInfo.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGradient.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShapeFill.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomColorListBox.Unit).TypeHandle);
            // Runs only after every unit listed above has been initialized.
            InitializeGradientEditorDlg();
        }
    }
}
namespace ZALNETOR.Vcl.LMDLEDCustomLabel {
    using ZALNETOR.Vcl.ZALNETORBase;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Menus;
    using Borland.Vcl.Controls;
    using ZALNETOR.Vcl.ZALNETORControl;
    using Borland.Vcl.Messages;
    using ZALNETOR.Vcl.ZALNETORGraphicControl;
    using ZALNETOR.Vcl.ZALNETORBevel;
    using Borland.Vcl.Types;
    using Borland.Vcl.Windows;
    using ZALNETOR.Vcl.LMDLED;
    using Borland.Vcl.SysUtils;
    using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
    using ZALNETOR.Vcl.ZALNETORBaseControl;
    using ZALNETOR.Vcl.ZALNETORStrings;
    using ZALNETOR.Vcl.ZALNETORObject;
    /// <summary>
    /// Follows the same initialization pattern for an LED custom label unit. Its dependencies are
    /// graphic-control, bevel, LED and string units, and it has no link to the color units.
    /// </summary>
    public class Unit {
        /// <summary>
        /// Empty body, run once from the static constructor and a second time if called from
        /// outside.
        /// </summary>
        public static void InitializeLEDCustomLabel() {
        }
        /// <summary>
        /// Touching this class initializes the Windows, message, control and graphics units and the
        /// LED unit before its own step runs.
        /// </summary>
        static Unit() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraphicControl.Unit).TypeHandle);
            // Forces the LED unit, which the LED label units and the LED editor dialog below also
            // depend on. Whichever of them is touched first runs its constructor, and later calls
            // skip it.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLED.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStrings.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            // Reached only after all listed dependencies have finished.
            InitializeLEDCustomLabel();
        }
    }
}
namespace ZALNETOR.Vcl.LMDLEDLabel {
    using Borland.Vcl.Classes;
    using ZALNETOR.Vcl.LMDLEDCustomLabel;
    using ZALNETOR.Vcl.ZALNETORBase;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Controls;
    using ZALNETOR.Vcl.ZALNETORBevel;
    using ZALNETOR.Vcl.LMDLED;
    /// <summary>
    /// Initializes a short dependency list led by the LED custom label unit from this file.
    /// </summary>
    public class Unit {
        /// <summary>
        /// Empty body, run from the static constructor and again on any direct outside call.
        /// </summary>
        public static void InitializeLEDLabel() {
        }
        /// <summary>
        /// Because the LED custom label unit is forced here, its own dependencies are initialized
        /// too, before this unit's remaining ones.
        /// </summary>
        static Unit() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            // The unit declared just above in this file. Its constructor initializes its own
            // dependencies, so the later lines that name units shared with it, such as the LED and
            // bevel units, become calls that do nothing.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLEDCustomLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLED.Unit).TypeHandle);
            // Last step, after the LED custom label, base, controls, bevel and LED units are
            // initialized.
            InitializeLEDLabel();
        }
    }
}
namespace ZALNETOR.Vcl.pLMDLEDEditorDlg {
    using ZALNETOR.Vcl.ZALNETORCustomComponent;
    using ZALNETOR.Vcl.ZALNETORBase;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Menus;
    using ZALNETOR.Vcl.ZALNETORCustomComboBox;
    using Borland.Vcl.Controls;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.Buttons;
    using Borland.Vcl.ExtCtrls;
    using ZALNETOR.Vcl.ZALNETORWndProcComponent;
    using ZALNETOR.Vcl.ZALNETORSimpleLabel;
    using ZALNETOR.Vcl.ZALNETORCustomButton;
    using ZALNETOR.Vcl.ZALNETORCustomColorComboBox;
    using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
    using ZALNETOR.Vcl.ZALNETORBaseEdit;
    using ZALNETOR.Vcl.ZALNETORCustomEdit;
    using ZALNETOR.Vcl.ZALNETORFormStyler;
    using ZALNETOR.Vcl.ZALNETORColorComboBox;
    using ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit;
    using ZALNETOR.Vcl.ZALNETORCustomImageListBox;
    using ZALNETOR.Vcl.ZALNETORControl;
    using ZALNETOR.Vcl.ZALNETORGraphicControl;
    using ZALNETOR.Vcl.ZALNETORBaseControl;
    using ZALNETOR.Vcl.ZALNETORCustomControl;
    using ZALNETOR.Vcl.ZALNETORCustomPanel;
    using ZALNETOR.Vcl.ZALNETORBevel;
    using ZALNETOR.Vcl.ZALNETORCustomSpeedButton;
    using Borland.Vcl.Dialogs;
    using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
    using ZALNETOR.Vcl.LMDLED;
    using Borland.Vcl.SysUtils;
    using ZALNETOR.Vcl.ZALNETORClass;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using ZALNETOR.Vcl.ZALNETORObject;
    using ZALNETOR.Vcl.ZALNETORFormA;
    using ZALNETOR.Vcl.ZALNETORSpinEdit;
    using ZALNETOR.Vcl.ZALNETORBaseLabel;
    using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
    using ZALNETOR.Vcl.ZALNETORDockSpeedButton;
    using ZALNETOR.Vcl.LMDLEDLabel;
    using ZALNETOR.Vcl.LMDLEDCustomLabel;
    using ZALNETOR.Vcl.ZALNETORMaskEdit;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORCustomListBox;
    using ZALNETOR.Vcl.ZALNETORCustomColorListBox;
    /// <summary>
    /// Sets up load-time state for an LED editor dialog unit. Unlike the other units here, it also
    /// owns a static data table that is built before its dependencies are initialized.
    /// </summary>
    public class Unit {
        /// <summary>
        /// Internal, so only code in the same assembly can read it. The readonly modifier stops the
        /// field from being pointed at another array after the static constructor, but the contents
        /// of the rows can still be written.
        /// </summary>
        internal static readonly byte[][] ZALNETORLightColorStr;
        /// <summary>
        /// Fills the table first, then forces its dependencies, then calls its Initialize method.
        /// Touching the table from outside therefore also triggers the whole dependency chain
        /// below.
        /// </summary>
        static Unit() {
            // Seven rows of nine bytes each, built once when the static constructor runs.
            ZALNETORLightColorStr = new byte[][] {
                new byte[] { 6, 108, 99, 78, 111, 110, 101, 0, 152 },
                new byte[] { 6, 108, 99, 66, 108, 117, 101, 0, 228 },
                new byte[] { 5, 108, 99, 82, 101, 100, 0, 0, 52 },
                new byte[] { 7, 108, 99, 71, 114, 101, 101, 110, 255 },
                new byte[] { 8, 108, 99, 89, 101, 108, 108, 111, 119 },
                new byte[] { 8, 108, 99, 77, 97, 114, 105, 110, 101 },
                new byte[] { 8, 108, 99, 80, 117, 114, 112, 108, 101 }
            };
            // The full name System.Runtime.CompilerServices is written out here, but it refers to
            // the same helper that the using directive at the top of the file imports.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Buttons.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLED.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormA.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomColorComboBox.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomSpeedButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomSimpleLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraphicControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormStyler.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimpleLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDockSpeedButton.Unit).TypeHandle);
            // Forcing the LED label unit also initializes the LED custom label unit through that
            // unit's constructor, so the later line that lists the LED custom label unit does
            // nothing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLEDLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORColorComboBox.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLEDCustomLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComboBox.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomPanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseEdit.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomEdit.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomMaskEdit.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSpinEdit.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            // The call sits at the end of the constructor, after the table is filled and every
            // dependency is initialized. The method itself is declared after the constructor, but
            // C# member order does not affect this.
            InitializeLEDEditorDlg();
        }
        /// <summary>
        /// Empty body. Like the other units, a direct outside call first triggers the static
        /// constructor, which runs this body, and then the outside call runs it a second time.
        /// </summary>
        public static void InitializeLEDEditorDlg() {
        }
    }
}
