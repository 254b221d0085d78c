/*
 * Builds the design-time context menu for meter and progress components with six commands. Verb 0
 * edits SmallBar on a TLMDCustomProgress; the rest work on the TLMDBaseMeter base. Those are
 * Bevel, Caption, Font, Font3D and a UseFontColor toggle. TLMDProgressFillComponentEditor inherits
 * from this class and reuses verbs 1 to 5 under shifted indices. After each command the designer
 * is told the form changed, unless a dialog reports false and returns first.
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
using ZALNETOR.Vcl.ZALNETORBaseMeter;
using ZALNETOR.Vcl.ZALNETORCustomProgress;
using ZALNETOR.Vcl.ZALNETORProgressFill;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
namespace ZALNETOR.Vcl.pLMDCE
{
    public class TLMDProgressComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Holds this editor's type handle. The static constructor creates the single shared
        /// Instance.
        /// </summary>
        public class TLMDProgressComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static TLMDProgressComponentEditorFactory Instance;

            public TLMDProgressComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDProgressComponentEditor).TypeHandle;
            }

            static TLMDProgressComponentEditorFactory()
            {
                Instance = new TLMDProgressComponentEditorFactory();
            }
        }

        public override void ExecuteVerb ( int Index )
        {
            // The shared verbs only need the meter base. The SmallBar verb casts separately to
            // TLMDCustomProgress.
            TLMDBaseMeter meter = this.Component as TLMDBaseMeter ;
            switch ( Index )
            {
                case 0 : 
                    // A cancelled SmallBar dialog returns before Modified. The Bevel, Font and
                    // Font3D cases below follow the same rule.
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetSmallBar ( ( this.Component as TLMDCustomProgress ) .SmallBar ) ) return ;
                    break;
                case 1 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel ( meter.Bevel ) ) return ;
                    break;
                case 2 : 
                    // The caption helper's result is always assigned, so Modified runs even when
                    // the text is unchanged.
                    meter.Caption = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetCaption ( meter.Caption , - 1 ) ;
                    break;
                case 3 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont ( meter.Font ) ) return ;
                    break;
                case 4 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont3D ( meter.Font3D ) ) return ;
                    break;
                case 5 : 
                    // Flips the flag. GetVerb case 5 shows its current state.
                    meter.UseFontColor = ! meter.UseFontColor ;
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
                    result = "SmallBar" ;
                    break;
                case 1 : 
                    result = "Bevel" ;
                    break;
                case 2 : 
                    result = "Caption" ;
                    break;
                case 3 : 
                    result = "Font" ;
                    break;
                case 4 : 
                    result = "Font3D" ;
                    break;
                case 5 : 
                    // Appends the BoolStr entry for the current UseFontColor value (index 1 when
                    // true, 0 when false).
                    result = "UseFontColor" + Borland.Delphi.System.Unit.ShortStringToString ( Unit.BoolStr[ ( this.Component as TLMDBaseMeter ) .UseFontColor ? 1 : 0 ] ) ;
                    break;
            }
            return result;
        }

        public override int GetVerbCount ( )
        {
            // Must match the six cases in GetVerb and ExecuteVerb.
            return 6;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used, so BoolStr
        /// is ready.
        /// </summary>
        static TLMDProgressComponentEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDProgressComponentEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
