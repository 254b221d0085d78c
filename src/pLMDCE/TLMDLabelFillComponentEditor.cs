/*
 * Extends the label context menu for fill labels. GetVerb and ExecuteVerb take indices 7, 8 and 9
 * for FillObject, BrushBackColor and ImageList, and send indices 0 to 6 to the inherited label
 * editor. GetVerbCount adds two to the count the base editor computes for the same component. The
 * three fill-label entries therefore sit on top of the base list and replace whatever the base
 * editor would have put at 7 or 8. After each command the designer is told the form changed,
 * unless a dialog helper reports false and returns first.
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
using ZALNETOR.Vcl.ZALNETORBaseLabel;
using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
using ZALNETOR.Vcl.ZALNETORCustomLabel;
using ZALNETOR.Vcl.ZALNETORCustomGlyphLabel;
using ZALNETOR.Vcl.ZALNETORGlyphLabel;
using ZALNETOR.Vcl.ZALNETORCustomLabelFill;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
namespace ZALNETOR.Vcl.pLMDCE
{
    public class TLMDLabelFillComponentEditor : TLMDLabelComponentEditor
    {
        /// <summary>
        /// Holds this editor's type handle. The static constructor creates the single shared
        /// Instance.
        /// </summary>
        public class LabelFillComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static LabelFillComponentEditorFactory Instance;

            public LabelFillComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDLabelFillComponentEditor).TypeHandle;
            }

            static LabelFillComponentEditorFactory()
            {
                Instance = new LabelFillComponentEditorFactory();
            }
        }

        public override void ExecuteVerb ( int Index )
        {
            // Assumes the component is a TLMDCustomLabelFill. Cases 7 and 9 use this reference or
            // an equivalent cast.
            TLMDCustomLabelFill labelFill = this.Component as ZALNETOR.Vcl.ZALNETORCustomLabelFill.TLMDCustomLabelFill ;
            switch ( Index )
            {
                case 7 : 
                    // A cancelled fill dialog returns before Modified.
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFillObject ( ( this.Component as TLMDCustomLabelFill ) .FillObject ) ) return ;
                    break;
                case 8 : 
                    // The color picker result is always assigned, so Modified runs even if the
                    // color did not change.
                    labelFill.BrushBackColor = Unit.LMDCPGetColorCP ( labelFill.BrushBackColor ) ;
                    break;
                case 9 : 
                    // The image indices are copied into ushort values for the ref parameters of
                    // the picker, so a negative index wraps (-1 becomes 65535). The properties are
                    // written back only when the picker returns true.
                    ushort listIndex = (ushort) ( labelFill.ListIndex ) ;
                    ushort imageIndex = (ushort) ( labelFill.ImageIndex ) ;
                    ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList imageList = labelFill.ImageList ;
                    if ( ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt ( this.Designer , ref imageList , ref listIndex , ref imageIndex ) ) 
                    {
                        labelFill.ImageList = imageList ;
                        labelFill.ListIndex = listIndex ;
                        labelFill.ImageIndex = imageIndex ;
                    }
                    break;
                default:
                    // Only 0 to 6 are forwarded to the label editor, which calls Modified itself,
                    // so the designer is notified twice for those verbs. Any other index does
                    // nothing here but still reaches Modified.
                    if ( Index >= 0 && Index < 7 ) base.ExecuteVerb ( Index ) ;
                    break;
            }
            ((IDesigner60) this.Designer).Modified();
        }

        public override string GetVerb ( int Index )
        {
            string result = default(string);
            switch ( Index )
            {
                case 7 : 
                    result = "FillObject" ;
                    break;
                case 8 : 
                    result = "BrushBackColor" ;
                    break;
                case 9 : 
                    result = "ImageList" ;
                    break;
                default:
                    // Indices 0 to 6 take their text from the label editor. Its type tests still
                    // apply, so for example index 4 reads Font3D or FontFX depending on the
                    // component.
                    result = base.GetVerb ( Index ) ;
                    break;
            }
            return result;
        }

        public override int GetVerbCount ( )
        {
            // Adds the two extra fill verbs. For example, if the base reports 8 for this
            // component, the menu has 10 entries, indices 0 to 9, which covers all three indices
            // handled here.
            return base.GetVerbCount ( ) + 2;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used.
        /// </summary>
        static TLMDLabelFillComponentEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDLabelFillComponentEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
