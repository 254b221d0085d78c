/*
 * Builds the design-time context menu for fill panels with seven commands: ImageList, FillObject,
 * Bevel, Caption, Enabled, Font and FontFX. GetVerb and ExecuteVerb share the indices 0 to 6.
 * Image settings go through a picker that returns the new list and indices. Caption and Enabled
 * are assigned or flipped directly, and the other settings are edited in place by dialogs that
 * report false on cancel. Every path that does not return early ends by telling the designer the
 * form changed.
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
using ZALNETOR.Vcl.ZALNETORPanelFill;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
namespace ZALNETOR.Vcl.pLMDCE
{
    public class TLMDPanelFillComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Holds this editor's type handle. The static constructor creates the single shared
        /// Instance.
        /// </summary>
        public class PanelFillComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static PanelFillComponentEditorFactory Instance;

            public PanelFillComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDPanelFillComponentEditor).TypeHandle;
            }

            static PanelFillComponentEditorFactory()
            {
                Instance = new PanelFillComponentEditorFactory();
            }
        }

        public override void ExecuteVerb ( int Index )
        {
            // Assumes the component is a TLMDPanelFill. With another type the cast yields null,
            // and the first property access throws.
            TLMDPanelFill panel = this.Component as TLMDPanelFill ;
            switch ( Index )
            {
                case 0 : 
                    // The indices are copied into ushort values because the picker takes them by
                    // ref. A negative index wraps, so -1 becomes 65535.
                    ushort listIndex = (ushort) ( panel.ListIndex ) ;
                    ushort imageIndex = (ushort) ( panel.ImageIndex ) ;
                    ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList imageList = panel.ImageList ;
                    // The image list and both indices are written back only when the picker
                    // returns true. There is no early return here, so Modified runs either way.
                    if ( ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt ( this.Designer , ref imageList , ref listIndex , ref imageIndex ) ) 
                    {
                        panel.ImageList = imageList ;
                        panel.ListIndex = listIndex ;
                        panel.ImageIndex = imageIndex ;
                    }
                    break;
                case 1 : 
                    // The FillObject, Bevel, Font and FontFX dialogs return false on cancel, which
                    // skips Modified.
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFillObject ( panel.FillObject ) ) return ;
                    break;
                case 2 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel ( panel.Bevel ) ) return ;
                    break;
                case 3 : 
                    // The caption helper's result is always assigned. Modified follows even if the
                    // text is unchanged.
                    panel.Caption = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetCaption ( panel.Caption , - 1 ) ;
                    break;
                case 4 : 
                    // Flipping Enabled changes only the design-time property value. GetVerb shows
                    // the current state next to the name.
                    panel.Enabled = ! panel.Enabled ;
                    break;
                case 5 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont ( panel.Font ) ) return ;
                    break;
                case 6 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFontFx ( panel.FontFX ) ) return ;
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
                    result = "ImageList" ;
                    break;
                case 1 : 
                    result = "FillObject" ;
                    break;
                case 2 : 
                    result = "Bevel" ;
                    break;
                case 3 : 
                    result = "Caption" ;
                    break;
                case 4 : 
                    // Appends the BoolStr entry for the current Enabled value (index 1 when true,
                    // 0 when false).
                    result = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString ( Unit.BoolStr[ ( this.Component as TLMDPanelFill ) .Enabled ? 1 : 0 ] ) ;
                    break;
                case 5 : 
                    result = "Font" ;
                    break;
                case 6 : 
                    result = "FontFX" ;
                    break;
            }
            return result;
        }

        public override int GetVerbCount ( )
        {
            // Must match the seven cases in GetVerb and ExecuteVerb.
            return 7;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used, so BoolStr
        /// is ready.
        /// </summary>
        static TLMDPanelFillComponentEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDPanelFillComponentEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
