/*
 * Builds the design-time context menu for fill progress bars. It replaces the first verb of the
 * progress editor with two of its own: 0 is ImageList and 1 is FillObject. Indices 2 to 6 map to
 * progress verbs 1 to 5 by subtracting one, so the inherited SmallBar verb is not offered. The
 * menu therefore has seven entries. Each local verb calls Modified itself, and forwarded verbs
 * rely on the base editor to do so.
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
    public class TLMDProgressFillComponentEditor : TLMDProgressComponentEditor
    {
        /// <summary>
        /// Holds this editor's type handle. The static constructor creates the single shared
        /// Instance.
        /// </summary>
        public class ProgressFillComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static ProgressFillComponentEditorFactory Instance;

            public ProgressFillComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDProgressFillComponentEditor).TypeHandle;
            }

            static ProgressFillComponentEditorFactory()
            {
                Instance = new ProgressFillComponentEditorFactory();
            }
        }

        public override void ExecuteVerb ( int Index )
        {
            // Assumes the component is a TLMDProgressFill. Both local verbs use this reference.
            TLMDProgressFill progress = this.Component as TLMDProgressFill ;
            switch ( Index )
            {
                case 1 : 
                    // A cancelled fill dialog returns without calling Modified.
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFillObject ( progress.FillObject ) ) return ;
                    ((IDesigner60) this.Designer).Modified();
                    break;
                case 0 : 
                    ushort listIndex = (ushort) ( progress.ListIndex ) ;
                    ushort imageIndex = (ushort) ( progress.ImageIndex ) ;
                    ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList imageList = progress.ImageList ;
                    // Unlike the other image-list verbs in this package, a false result here
                    // returns early. The properties and Modified are only touched when the picker
                    // succeeds. The ushort copies wrap negative indices, so -1 becomes 65535.
                    if ( ! ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt ( this.Designer , ref imageList , ref listIndex , ref imageIndex ) ) return ;
                    progress.ImageList = imageList ;
                    progress.ListIndex = listIndex ;
                    progress.ImageIndex = imageIndex ;
                    ((IDesigner60) this.Designer).Modified();
                    break;
                default:
                    // Indices outside 2 to 6 do nothing and do not call Modified.
                    if ( Index < 2 || Index > 6 ) return ;
                    // Shifts down by one onto the progress editor's list. For example, index 2
                    // runs base verb 1, Bevel, and index 6 runs base verb 5, UseFontColor.
                    base.ExecuteVerb ( Index - 1 ) ;
                    break;
            }
        }

        public override string GetVerb ( int Index )
        {
            string result = default(string);
            switch ( Index )
            {
                case 1 : 
                    result = "FillObject" ;
                    return result;
                case 0 : 
                    result = "ImageList" ;
                    return result;
            }
            // Out-of-range indices return the default string value.
            if ( Index < 2 || Index > 6 ) return result;
            // Uses the same minus-one shift as ExecuteVerb, so index 3 reads the base's Caption
            // text.
            result = base.GetVerb ( Index - 1 ) ;
            return result;
        }

        public override int GetVerbCount ( )
        {
            // Two local verbs plus the five forwarded ones, indices 0 to 6.
            return 7;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used.
        /// </summary>
        static TLMDProgressFillComponentEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDProgressFillComponentEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
