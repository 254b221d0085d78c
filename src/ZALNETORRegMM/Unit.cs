/*
 * Registers a group of visual controls and a timer with the design-time environment and attaches
 * component editors to four classes. The static constructor fills in the palette page names. It
 * then forces the static constructors of the units it depends on to run in a fixed order, and ends
 * with an empty initialization hook. Register is the entry point for the host. It places ten
 * component classes on the page named by CTRL_MULTIMEDIA and then binds each editor to its
 * component class.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Design.DesignIntf;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.pLMDCE;
using ZALNETOR.Vcl.pZALNETORPe;
using ZALNETOR.Vcl.ZALNETORLabelFill;
using ZALNETOR.Vcl.ZALNETORCustomLabelFill;
using ZALNETOR.Vcl.ZALNETORGraphicLabel;
using ZALNETOR.Vcl.ZALNETORScrollText;
using ZALNETOR.Vcl.ZALNETORSimpleBevel;
using ZALNETOR.Vcl.ZALNETORAniCtrl;
using ZALNETOR.Vcl.ZALNETORTeeth;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.LMDMMButton;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORTimer;
using ZALNETOR.Vcl.ZALNETORBaseShape;
using ZALNETOR.Vcl.ZALNETORShapeControl;
using ZALNETOR.Vcl.ZALNETORShapeButton;
using ZALNETOR.Vcl.ZALNETOR3DEffectButton;
using ZALNETOR.Vcl.ZALNETORRepeatedShape;
using static System.Runtime.CompilerServices.RuntimeHelpers;
namespace ZALNETOR.Vcl {
    namespace ZALNETORRegMM {
        public class Unit {
            /// <summary>
            /// These page names are public, writable statics set once in the static constructor.
            /// Register reads CTRL_MULTIMEDIA only when it is called, so a value assigned before
            /// that call changes the palette page the controls land on.
            /// </summary>
            public static string CTRL_CONTAINER;
            public static string CTRL_DATABASE;
            public static string CTRL_DATABASE_EDIT;
            public static string CTRL_DATABASE_LIST;
            public static string CTRL_DATABASE_EDIT_LABELED;
            public static string CTRL_DATABASE_LIST_LABELED;
            public static string CTRL_DIALOG;
            public static string CTRL_EXTENDED;
            public static string CTRL_MULTIMEDIA;
            public static string CTRL_STANDARD;
            public static string CTRL_EDIT;
            public static string CTRL_EDIT_LABELED;
            public static string CTRL_LIST_LABELED;
            public static string CTRL_LIST;
            public static string CTRL_SYSTEM;
            public static string CTRL_FORM;
            public static string CTRL_SHELL;
            /// <summary>
            /// Assigning the names first means they are already set by the time the dependent
            /// units' constructors below run.
            /// </summary>
            static Unit() {
               CTRL_CONTAINER="ZALNETOR Cont";
               CTRL_DATABASE="ZALNETOR DB";
               CTRL_DATABASE_EDIT="ZALNETOR DB Edit";
               CTRL_DATABASE_LIST="ZALNETOR DB List";
               // The edit and list variants share one value here and again in the non-database
               // labeled pair, so each pair names the same page.
               CTRL_DATABASE_EDIT_LABELED="ZALNETOR DB Labeled";
               CTRL_DATABASE_LIST_LABELED="ZALNETOR DB Labeled";
               CTRL_DIALOG="ZALNETOR Dlg";
               CTRL_EXTENDED="ZALNETOR Ext";
               CTRL_MULTIMEDIA="ZALNETOR MM";
               CTRL_STANDARD="ZALNETOR Std";
               CTRL_EDIT="ZALNETOR Edit";
               CTRL_EDIT_LABELED="ZALNETOR Labeled";
               CTRL_LIST_LABELED="ZALNETOR Labeled";
               CTRL_LIST="ZALNETOR List";
               CTRL_SYSTEM="ZALNETOR Sys";
               CTRL_FORM="ZALNETOR Form";
               CTRL_SHELL="ZALNETOR Shell";
                // RunClassConstructor runs a type's static constructor only if it has not already
                // run. Calling it here for each listed unit fixes their initialization order
                // before this unit finishes its own.
                RunClassConstructor(typeof( Borland.Delphi.System.Unit).TypeHandle);
                RunClassConstructor(typeof( Borland.Vcl.Classes.Unit).TypeHandle);
                RunClassConstructor(typeof( Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.pLMDCE.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.pZALNETORPe.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORLabelFill.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORCustomLabelFill.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORGraphicLabel.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORScrollText.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORSimpleBevel.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORAniCtrl.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORTeeth.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORShape.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.LMDMMButton.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORButtonBase.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORTimer.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORBaseShape.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORShapeControl.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORShapeButton.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETOR3DEffectButton.Unit).TypeHandle);
                RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORRepeatedShape.Unit).TypeHandle);
                // This runs last, after every listed dependency is initialized. Its body is empty,
                // so it adds no work.
                InitializeRegistration();
            }
            /// <summary>
            /// Takes no parameters and returns nothing. All its effects go through the registration
            /// calls of the framework's Classes and DesignIntf units.
            /// </summary>
            public static void Register() {
                string name3C;
               // The page name is copied into a local once, so the whole array below is registered
               // under a single name.
               name3C=CTRL_MULTIMEDIA;
                
               // Each entry is a singleton factory instance that stands in for a component class.
               // The array holds ten of them, from label fill through the animation control.
               Borland.Vcl.Classes.Unit.RegisterComponents(name3C,new ComponentClass[] {ZALNETOR.Vcl.ZALNETORLabelFill.TLMDLabelFill.LabelFillFactory.Instance, ZALNETOR.Vcl.ZALNETORGraphicLabel.TLMDGraphicLabel.GraphicLabelFactory.Instance, ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText.ScrollTextFactory.Instance, ZALNETOR.Vcl.LMDMMButton.TLMDMMButton.MMButtonFactory.Instance, ZALNETOR.Vcl.ZALNETORShapeButton.TLMDShapeButton.ShapeButtonFactory.Instance, ZALNETOR.Vcl.ZALNETOR3DEffectButton.TLMD3DEffectButton.EffectButton3DFactory.Instance, ZALNETOR.Vcl.ZALNETORTimer.TLMDHiTimer.HiTimerFactory.Instance, ZALNETOR.Vcl.ZALNETORShapeControl.TLMDShapeControl.ShapeControlFactory.Instance, ZALNETOR.Vcl.ZALNETORRepeatedShape.TLMDRepeatedShape.RepeatedShapeFactory.Instance, ZALNETOR.Vcl.ZALNETORAniCtrl.TLMDAniCtrl.AniCtrlFactory.Instance});
               // The editor is bound to the custom label-fill base factory, not to the
               // LabelFillFactory listed on the palette above. The explicit cast gives it the
               // ComponentClass type the call expects.
               Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(((ComponentClass)(ZALNETOR.Vcl.ZALNETORCustomLabelFill.TLMDCustomLabelFill.CustomLabelFillFactoryBase.Instance)), ZALNETOR.Vcl.pLMDCE.TLMDLabelFillComponentEditor.LabelFillComponentEditorFactory.Instance);
               Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(((ComponentClass)(ZALNETOR.Vcl.ZALNETORGraphicLabel.TLMDGraphicLabel.GraphicLabelFactory.Instance)), ZALNETOR.Vcl.pLMDCE.TLMDGraphicLabelComponentEditor.GraphicLabelComponentEditorFactory.Instance);
               // The base-shape factory does not appear in the palette array. It is registered
               // here only to carry the custom shape editor.
               Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(((ComponentClass)(ZALNETOR.Vcl.ZALNETORBaseShape.TLMDBaseShape.BaseShapeFactory.Instance)), ZALNETOR.Vcl.pLMDCE.TLMDCustomShapeComponentEditor.CustomShapeComponentEditorFactory.Instance);
               // The scroll-text class is the one class that appears in both the palette array and
               // an editor binding by the same factory.
               Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(((ComponentClass)(ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText.ScrollTextFactory.Instance)), ZALNETOR.Vcl.pLMDCE.TLMDScrollTextComponentEditor.ScrollTextComponentEditorFactory.Instance);
                
            }
            /// <summary>
            /// Public and parameterless, with an empty body. Its only caller in this document is
            /// the static constructor.
            /// </summary>
            public static void InitializeRegistration() {
            }
        }
    }
}
