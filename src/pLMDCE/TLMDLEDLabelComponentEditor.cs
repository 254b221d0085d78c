/*
 * Builds the design-time context menu for LED label components. GetVerbCount reports four
 * commands, GetVerb names each one by index, and ExecuteVerb runs the command at the same index.
 * ExecuteVerb either edits a property through a helper dialog or flips AutoSize, then tells the
 * designer the form changed. When a dialog helper returns false, the method returns early, so the
 * designer is not marked modified. The nested factory exposes this editor's type through one
 * shared instance.
 */
using System;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Design;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.LMDLEDCustomLabel;
using ZALNETOR.Vcl.LMDCPGet;
namespace ZALNETOR.Vcl.pLMDCE
{
    public class TLMDLEDLabelComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Holds this editor's type handle. Its static constructor creates the single shared
        /// Instance the first time the factory type is touched.
        /// </summary>
        public class LEDLabelComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static LEDLabelComponentEditorFactory Instance;

            public LEDLabelComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDLEDLabelComponentEditor).TypeHandle;
            }

            static LEDLabelComponentEditorFactory()
            {
                Instance = new LEDLabelComponentEditorFactory();
            }
        }

        public override void ExecuteVerb ( int Index )
        {
            // Assumes the edited component is a TLMDLEDCustomLabel. With any other type the cast
            // yields null, and the first property access below throws.
            TLMDLEDCustomLabel ledLabel = this.Component as ZALNETOR.Vcl.LMDLEDCustomLabel.TLMDLEDCustomLabel ;
            switch ( Index )
            {
                case 0 : 
                    // Data-bound controls get no caption command, so verb 0 does nothing for them.
                    // This matches the "[DB] No caption available" text that GetVerb shows.
                    if ( Unit.LMDCPIsDBControl ( this.Component ) ) return ;
                    // Caption is reassigned with whatever the helper returns. The designer is
                    // therefore marked modified even when the text comes back unchanged.
                    ledLabel.Caption = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetCaption ( ledLabel.Caption , - 1 ) ;
                    break;
                case 1 : 
                    ledLabel.AutoSize = ! ledLabel.AutoSize ;
                    break;
                case 2 : 
                    // The Bevel and LED helpers edit the object in place and return false on
                    // cancel. A false result skips the Modified call.
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel ( ledLabel.Bevel ) ) return ;
                    break;
                case 3 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetLED ( ledLabel.LED ) ) return ;
                    break;
            }
            ((IDesigner60) this.Designer).Modified();
        }

        public override string GetVerb ( int Index )
        {
            string result = default(string);
            switch ( Index )
            {
                case 0 : 
                    if ( Unit.LMDCPIsDBControl ( this.Component ) ) result = "[DB] No caption available" ;
                    else result = "Caption" ;
                    break;
                case 1 : 
                    // Appends the BoolStr entry for the current AutoSize value (index 1 when true,
                    // 0 when false). The menu text therefore shows the state that case 1 of
                    // ExecuteVerb will flip.
                    result = "AutoSize" + Borland.Delphi.System.Unit.ShortStringToString ( Unit.BoolStr[ ( this.Component as TLMDLEDCustomLabel ) .AutoSize ? 1 : 0 ] ) ;
                    break;
                case 2 : 
                    result = "Bevel" ;
                    break;
                case 3 : 
                    result = "LED" ;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Must match the cases in GetVerb and ExecuteVerb, which handle indices 0 to 3.
        /// </summary>
        public override int GetVerbCount ( )
        {
            return 4;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used, so shared
        /// state such as BoolStr is ready.
        /// </summary>
        static TLMDLEDLabelComponentEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDLEDLabelComponentEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
