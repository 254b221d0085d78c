/*
 * Builds a two-command design-time menu for shadow fill components. Index 0 sets ShadowColor from
 * a color picker, and index 1 edits Bevel in a dialog. GetVerb uses the same indices for the
 * names. After a command the designer is told the form changed, unless the Bevel dialog reports
 * false and returns first. The nested factory exposes the editor's type through one shared
 * instance.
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
using ZALNETOR.Vcl.ZALNETORShadowFill;
using ZALNETOR.Vcl.LMDCPGet;
namespace ZALNETOR.Vcl.pLMDCE
{
    public class TLMDShadowFillComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Holds this editor's type handle. The static constructor creates the single shared
        /// Instance.
        /// </summary>
        public class ShadowFillComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static ShadowFillComponentEditorFactory Instance;

            public ShadowFillComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDShadowFillComponentEditor).TypeHandle;
            }

            static ShadowFillComponentEditorFactory()
            {
                Instance = new ShadowFillComponentEditorFactory();
            }
        }

        public override void ExecuteVerb ( int Index )
        {
            // Assumes the component is a TLMDShadowFill. With another type the cast yields null,
            // and the property access throws.
            TLMDShadowFill shadow = this.Component as TLMDShadowFill ;
            switch ( Index )
            {
                case 0 : 
                    // The picker's result is always assigned, so Modified runs even if the color
                    // is unchanged.
                    shadow.ShadowColor = Unit.LMDCPGetColorCP ( shadow.ShadowColor ) ;
                    break;
                case 1 : 
                    // A cancelled Bevel dialog returns before Modified. An index other than 0 or 1
                    // matches no case and still reaches Modified.
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel ( shadow.Bevel ) ) return ;
                    break;
            }
            ((IDesigner60) this.Designer).Modified();
        }

        /// <summary>
        /// Indices other than 0 and 1 return the default string value.
        /// </summary>
        public override string GetVerb ( int Index )
        {
            string result = default(string);
            switch ( Index )
            {
                case 0 : 
                    result = "ShadowColor" ;
                    break;
                case 1 : 
                    result = "Bevel" ;
                    break;
            }
            return result;
        }

        public override int GetVerbCount ( )
        {
            // Must match the two cases in GetVerb and ExecuteVerb.
            return 2;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used.
        /// </summary>
        static TLMDShadowFillComponentEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDShadowFillComponentEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
