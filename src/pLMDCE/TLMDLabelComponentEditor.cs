/*
 * Builds the design-time context menu shared by the label family: base labels, simple labels,
 * custom labels and glyph labels. GetVerbCount grows the list according to the component's runtime
 * type. GetVerb and ExecuteVerb then branch on the same type tests, so an index always names and
 * runs the same command. Each command either runs a helper dialog, assigns a value returned by a
 * picker, or flips a boolean property. After that the designer is told the form changed; a dialog
 * that reports false returns first. TLMDLabelFillComponentEditor inherits from this class and
 * reuses indices 0 to 6.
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
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.ZALNETORGlyphLabel;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
namespace ZALNETOR.Vcl.pLMDCE
{
    public class TLMDLabelComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Holds this editor's type handle. The static constructor creates the single shared
        /// Instance.
        /// </summary>
        public class TLMDLabelComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static TLMDLabelComponentEditorFactory Instance;

            public TLMDLabelComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDLabelComponentEditor).TypeHandle;
            }

            static TLMDLabelComponentEditorFactory()
            {
                Instance = new TLMDLabelComponentEditorFactory();
            }
        }

        public override void ExecuteVerb ( int Index )
        {
            // Every label type handled here is treated as a TLMDBaseLabel for the common verbs 0
            // to 6. The later verbs cast again to the narrower type they need.
            ZALNETORBaseLabel.TLMDBaseLabel lbl = this.Component as ZALNETORBaseLabel.TLMDBaseLabel ;
            switch ( Index )
            {
                case 0 : 
                    // Data-bound labels skip the caption dialog and return before Modified,
                    // matching the "[DB]" text from GetVerb.
                    if ( Unit.LMDCPIsDBControl ( this.Component ) ) return ;
                    lbl.Caption = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetCaption ( lbl.Caption , - 1 ) ;
                    break;
                case 1 : 
                    lbl.AutoSize = ! lbl.AutoSize ;
                    break;
                case 2 : 
                    // The color picker returns the color to use, and the result is always
                    // assigned. Modified runs even if the color is unchanged.
                    lbl.Color = Unit.LMDCPGetColorCP ( lbl.Color ) ;
                    break;
                case 3 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont ( lbl.Font ) ) return ;
                    break;
                case 4 : 
                    // The order of the type tests matters. Simple labels and glyph labels edit
                    // Font3D; every other component is cast to TLMDCustomLabel and edits FontFX.
                    // GetVerb case 4 applies the same tests to choose its text.
                    if ( this.Component is TLMDCustomSimpleLabel ) 
                    {
                        if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont3D ( ( this.Component as TLMDCustomSimpleLabel ) .Font3D ) ) return ;
                    }
                    else 
                    {
                        if ( this.Component is TLMDGlyphLabel ) 
                        {
                            if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont3D ( ( this.Component as TLMDGlyphLabel ) .Font3D ) ) return ;
                        }
                        else 
                        {
                            if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFontFx ( ( this.Component as ZALNETOR.Vcl.ZALNETORCustomLabel.TLMDCustomLabel ) .FontFX ) ) return ;
                        }
                    }
                    break;
                case 5 : 
                    lbl.MultiLine = ! lbl.MultiLine ;
                    break;
                case 6 : 
                    lbl.Transparent = ! lbl.Transparent ;
                    break;
                case 7 : 
                    // Index 7 means ImageList for glyph labels and Bevel for everything else.
                    // GetVerbCount only offers index 7 when the component is a TLMDCustomLabel or
                    // a TLMDCustomGlyphLabel.
                    if ( this.Component is TLMDGlyphLabel ) 
                    {
                        TLMDGlyphLabel glyphLabel = this.Component as TLMDGlyphLabel ;
                        // The indices are copied into ushort values because the picker takes them
                        // by ref. A negative index wraps in the copy; for example, -1 becomes
                        // 65535.
                        ushort listIndex = (ushort) ( glyphLabel.ListIndex ) ;
                        ushort imageIndex = (ushort) ( glyphLabel.ImageIndex ) ;
                        ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList imageList = glyphLabel.ImageList ;
                        // The three properties are written back only when the picker returns true.
                        // Either way the switch ends in the Modified call.
                        if ( ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt ( this.Designer , ref imageList , ref listIndex , ref imageIndex ) ) 
                        {
                            glyphLabel.ImageList = imageList ;
                            glyphLabel.ListIndex = listIndex ;
                            glyphLabel.ImageIndex = imageIndex ;
                        }
                    }
                    else 
                    {
                        // A cancelled Bevel dialog returns before Modified.
                        if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel ( ( this.Component as ZALNETOR.Vcl.ZALNETORCustomLabel.TLMDCustomLabel ) .Bevel ) ) return ;
                    }
                    break;
                case 8 : 
                    // Only reachable when GetVerbCount added the two glyph-label verbs. The
                    // component is cast to TLMDCustomGlyphLabel to edit its Alignment.
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetGlyphTextLayout ( ( this.Component as TLMDCustomGlyphLabel ) .Alignment ) ) return ;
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
                    // Appends the BoolStr entry for the current value (index 1 when true, 0 when
                    // false). Cases 5 and 6 do the same for MultiLine and Transparent.
                    result = "AutoSize" + Borland.Delphi.System.Unit.ShortStringToString ( Unit.BoolStr[ ( this.Component as TLMDBaseLabel ) .AutoSize ? 1 : 0 ] ) ;
                    break;
                case 2 : 
                    result = "Color" ;
                    break;
                case 3 : 
                    result = "Font" ;
                    break;
                case 4 : 
                    // Uses the same type tests as ExecuteVerb case 4, so the text matches the
                    // property the command edits.
                    if ( this.Component is TLMDCustomSimpleLabel || this.Component is TLMDGlyphLabel ) result = "Font3D" ;
                    else result = "FontFX" ;
                    break;
                case 5 : 
                    result = "MultiLine" + Borland.Delphi.System.Unit.ShortStringToString ( Unit.BoolStr[ ( this.Component as TLMDBaseLabel ) .MultiLine ? 1 : 0 ] ) ;
                    break;
                case 6 : 
                    result = "Transparent" + Borland.Delphi.System.Unit.ShortStringToString ( Unit.BoolStr[ ( this.Component as TLMDBaseLabel ) .Transparent ? 1 : 0 ] ) ;
                    break;
                case 7 : 
                    if ( this.Component is TLMDGlyphLabel ) result = "ImageList" ;
                    else result = "Bevel" ;
                    break;
                case 8 : 
                    result = "Alignment" ;
                    break;
            }
            return result;
        }

        public override int GetVerbCount ( )
        {
            // Seven verbs, indices 0 to 6, are common to all labels. For example, a plain base
            // label gets 7 verbs. A TLMDCustomLabel gets 8, adding Bevel at index 7. A
            // TLMDCustomGlyphLabel gets 9, with ImageList at 7 and Alignment at 8.
            int count = 7 ;
            if ( this.Component is TLMDCustomLabel ) count ++ ;
            if ( this.Component is TLMDCustomGlyphLabel ) count += 2 ;
            return count;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used, so shared
        /// state such as BoolStr is ready.
        /// </summary>
        static TLMDLabelComponentEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDLabelComponentEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
