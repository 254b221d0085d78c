/*
 * Registers the standard control set with the form designer. Twenty controls go onto the palette
 * page named by CTRL_STANDARD, the custom-component family is grouped with windowed controls, and
 * twelve component editors are bound to classes, several of them base classes whose editor then
 * serves their descendants. The static constructor forces the class constructors of the framework,
 * drawing and control units to run in the listed order, then calls InitializeStandard. C# runs it
 * before Register's first use, so every listed unit is initialized before any factory singleton is
 * read.
 */
using System.Collections.Generic;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORLabel;
using ZALNETOR.Vcl.ZALNETORDockLabel;
using ZALNETOR.Vcl.ZALNETORGlyphLabel;
using ZALNETOR.Vcl.ZALNETORInformationLabel;
using ZALNETOR.Vcl.ZALNETORSpeedButton;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORBackPanel;
using ZALNETOR.Vcl.ZALNETORDrawEdge;
using ZALNETOR.Vcl.ZALNETORProgress;
using ZALNETOR.Vcl.ZALNETORGroupBox;
using ZALNETOR.Vcl.ZALNETORCheckBox;
using ZALNETOR.Vcl.ZALNETORRadioButton;
using ZALNETOR.Vcl.ZALNETORRadioGroup;
using ZALNETOR.Vcl.ZALNETORCheckGroup;
using ZALNETOR.Vcl.LMDSBar;
using ZALNETOR.Vcl.ZALNETORBoundLabel;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORStaticText;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.pLMDCE;
using ZALNETOR.Vcl.pZALNETORPe;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORGradient;
using ZALNETOR.Vcl.ZALNETORShapeFill;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
using ZALNETOR.Vcl.ZALNETORButtonLayout;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORSmallBar;
using ZALNETOR.Vcl.ZALNETORButtonControl;
using ZALNETOR.Vcl.ZALNETORCustomButtonGroup;
using ZALNETOR.Vcl.ZALNETORDockButton;
using ZALNETOR.Vcl.ZALNETORDockSpeedButton;
using ZALNETOR.Vcl.ZALNETORBaseLabel;
using ZALNETOR.Vcl.ZALNETORBaseGraphicButton;
using ZALNETOR.Vcl.ZALNETORCustomButton;

namespace ZALNETOR.Vcl.ZALNETORRegStd {
    public class Unit {
        /// <summary>
        /// Palette page names, the same set as in the shell registration unit; this Register passes
        /// only CTRL_STANDARD.
        /// </summary>
        public static readonly string CTRL_CONTAINER = "ZALNETOR Cont";

        public static readonly string CTRL_DATABASE = "ZALNETOR DB";

        public static readonly string CTRL_DATABASE_EDIT = "ZALNETOR DB Edit";

        public static readonly string CTRL_DATABASE_LIST = "ZALNETOR DB List";

        public static readonly string CTRL_DATABASE_EDIT_LABELED = "ZALNETOR DB Labeled";

        /// <summary>
        /// Same text as CTRL_DATABASE_EDIT_LABELED, so both constants name one palette page.
        /// </summary>
        public static readonly string CTRL_DATABASE_LIST_LABELED = "ZALNETOR DB Labeled";

        public static readonly string CTRL_DIALOG = "ZALNETOR Dlg";

        public static readonly string CTRL_EXTENDED = "ZALNETOR Ext";

        public static readonly string CTRL_MULTIMEDIA = "ZALNETOR MM";

        public static readonly string CTRL_STANDARD = "ZALNETOR Std";

        public static readonly string CTRL_EDIT = "ZALNETOR Edit";

        public static readonly string CTRL_EDIT_LABELED = "ZALNETOR Labeled";

        /// <summary>
        /// Same text as CTRL_EDIT_LABELED; components registered under either constant share one
        /// page.
        /// </summary>
        public static readonly string CTRL_LIST_LABELED = "ZALNETOR Labeled";

        public static readonly string CTRL_LIST = "ZALNETOR List";

        public static readonly string CTRL_SYSTEM = "ZALNETOR Sys";

        public static readonly string CTRL_FORM = "ZALNETOR Form";

        public static readonly string CTRL_SHELL = "ZALNETOR Shell";

        /// <summary>
        /// Runs when the designer loads the package. It first fills the palette, then sets class
        /// grouping, then binds editors, and each step reads a factory singleton whose unit the
        /// static constructor has already set up.
        /// </summary>
        public static void Register() {

            // The array order sets the order of the icons on the page: the label kinds and static
            // text first, then speed buttons, buttons, panels, edge, progress, group box, check
            // box, radio button, the two groups and the scroll bar. Each factory singleton is cast
            // to ComponentClass because the palette API takes class references. Adding a control
            // means adding its entry here and forcing its unit in the static constructor.
            Borland.Vcl.Classes.Unit.RegisterComponents(
                 CTRL_STANDARD,
                 new Borland.Delphi.System.ComponentClass[]{
                      (Borland.Delphi.System.ComponentClass)TLMDSimpleLabel.TLMDSimpleLabelFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDLabel.TLMDLabelFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDDockLabel.TLMDDockLabelFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDGlyphLabel.TLMDGlyphLabelFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDInformationLabel.TLMDInformationLabelFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDStaticText.TLMDStaticTextFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDSpeedButton.TLMDSpeedButtonFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDDockSpeedButton.TLMDDockSpeedButtonFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDButton.TLMDButtonFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDDockButton.TLMDDockButtonFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDSimplePanel.TLMDSimplePanelFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDBackPanel.TLMDBackPanelFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDDrawEdge.TLMDDrawEdgeFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDProgress.TLMDProgressFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDGroupBox.TLMDGroupBoxFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDCheckBox.TLMDCheckBoxFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDRadioButton.TLMDRadioButtonFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDRadioGroup.RadioGroupFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDCheckGroup.TLMDCheckGroupFactory.Instance,
                      (Borland.Delphi.System.ComponentClass)TLMDScrollBar.TLMDScrollBarFactory.Instance});
            // Places TLMDCustomComponent and its descendants in the same class group as
            // TWinControl, so the designer offers those components alongside VCL controls on VCL
            // forms.
            Borland.Vcl.Classes.Unit.GroupDescendentsWith(
                 (Borland.Delphi.System.ComponentClass)TLMDCustomComponent.ComponentClassFactory.Instance,
                 (Borland.Delphi.System.ComponentClass)TWinControl.WinControlType.Instance);
            // The designer uses the editor registered for a component's closest registered class,
            // so binding this editor to the base label class reference covers every label
            // descendant that has no more specific editor below.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDBaseLabel.LabelContext.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDLabelComponentEditor.TLMDLabelComponentEditorFactory.Instance);
            // TLMDInformationLabel gets its own editor. If it descends from the base label class
            // above, this closer registration wins for it.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDInformationLabel.TLMDInformationLabelFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDInfoLabelComponentEditor.TLMDInfoLabelComponentEditorFactory.Instance);
            // Registered on the base graphic button class, so speed-button kinds without their own
            // editor, such as the two speed buttons on the palette, reach this editor through
            // inheritance if they descend from it.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDBaseGraphicButton.TLMDBaseGraphicButtonFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDBaseGraphicButtonComponentEditor.TLMDBaseGraphicButtonComponentEditorFactory.Instance);
            // Bound to the custom button class rather than to TLMDButton or TLMDDockButton,
            // neither of which gets an editor of its own here.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDCustomButton.TLMDCustomButtonFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDCustomButtonComponentEditor.TLMDCustomButtonComponentEditorFactory.Instance);
            // The class reference is the same one placed on the palette, so the edge control gets
            // this editor directly.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDDrawEdge.TLMDDrawEdgeFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDDrawEdgeComponentEditor.TLMDDrawEdgeComponentEditorFactory.Instance);
            // The simple panel and the back panel below each get a separate editor bound to their
            // own palette class.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDSimplePanel.TLMDSimplePanelFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDSimplePanelComponentEditor.TLMDSimplePanelComponentEditorFactory.Instance);
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDBackPanel.TLMDBackPanelFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDBackPanelComponentEditor.TLMDBackPanelComponentEditorFactory.Instance);
            // The progress control's palette entry and editor share one class reference.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDProgress.TLMDProgressFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDProgressComponentEditor.TLMDProgressComponentEditorFactory.Instance);
            // A base-class binding: the radio group and check group on the palette have no editor
            // registered here for their own classes.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDCustomButtonGroup.TLMDCustomButtonGroupFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDCustomButtonGroupComponentEditor.TLMDCustomButtonGroupComponentEditorFactory.Instance);
            // The group box's editor is bound to its own palette class.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDGroupBox.TLMDGroupBoxFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDGroupBoxComponentEditor.TLMDGroupBoxComponentEditorFactory.Instance);
            // Bound to the button control class. The check box and radio button receive no editor
            // of their own here, so any editor they show in the designer comes through this
            // base-class registration if they descend from it.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDButtonControl.TLMDButtonControlFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDButtonControlComponentEditor.TLMDButtonControlComponentEditorFactory.Instance);
            // The scroll bar is both the last palette entry and the target of this last editor
            // registration.
            Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(
                 (Borland.Delphi.System.ComponentClass)TLMDScrollBar.TLMDScrollBarFactory.Instance,
                 (TBaseComponentEditor.ComponentEditorClass)TLMDScrollBarComponentEditor.TLMDScrollBarComponentEditorFactory.Instance);
        }

        public static void InitializeStandard() {
        }

        /// <summary>
        /// Calls run top to bottom. A type whose constructor already ran, here or from another
        /// unit, is skipped, and a listed unit's own static constructor may force others earlier
        /// than this list shows.
        /// </summary>
        static Unit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
            // The package's base, class and graph units come before the control and component
            // units that build on them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            // From here the control units follow, starting with the component base and the shared
            // label, button, panel, fill, bevel, shadow, layout and caption units, then the
            // concrete controls.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORProgress.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDrawEdge.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORInformationLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimplePanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBackPanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFillObject.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGradient.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShapeFill.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShadow.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonLayout.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDFXCaption.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSmallBar.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimpleLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDockLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlyphLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStaticText.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSpeedButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDockSpeedButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGroupBox.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORRadioGroup.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCheckGroup.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomButtonGroup.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDockButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCheckBox.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORRadioButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDSBar.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBoundLabel.Unit).TypeHandle);
            // The two package units run last here, in the opposite order to the shell registration
            // unit. Because each runs only once, whichever registration unit is initialized first
            // decides their relative order.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPe.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDCE.Unit).TypeHandle);
            // Runs only after every unit above has been set up.
            Unit.InitializeStandard();

		}
    }
}
