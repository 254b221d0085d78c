/*
 * Builds the design-time context menu for image components with six commands. Bitmap, Bevel and
 * TransparentStyle go through helper dialogs. Color and Style take the value a picker returns, and
 * Transparent is flipped. GetVerb and ExecuteVerb use the same indices 0 to 5, and GetVerb shows
 * different text for the bitmap entry on data-bound controls. After each command the designer is
 * told the form changed, unless a dialog reports false and returns first.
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
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.ZALNETORCustomNImage;
using ZALNETOR.Vcl.LMDNImage;
namespace ZALNETOR.Vcl.pLMDCE
{
    public class TLMDNImageComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Holds this editor's type handle. The static constructor creates the single shared
        /// Instance.
        /// </summary>
        public class NImageComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static NImageComponentEditorFactory Instance;

            public NImageComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDNImageComponentEditor).TypeHandle;
            }

            static NImageComponentEditorFactory()
            {
                Instance = new NImageComponentEditorFactory();
            }
        }

        public override void ExecuteVerb ( int Index )
        {
            // Most verbs work on the TLMDCustomNImage base. The bitmap verb casts to TLMDNImage,
            // and GetVerb's Transparent text also reads through TLMDNImage.
            TLMDCustomNImage image = this.Component as ZALNETOR.Vcl.ZALNETORCustomNImage.TLMDCustomNImage ;
            switch ( Index )
            {
                case 0 : 
                    // Data-bound images skip the bitmap dialog. This case has no return, so
                    // Modified still runs for them.
                    if ( ! Unit.LMDCPIsDBControl ( this.Component ) ) 
                    {
                        if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBitmap ( ( this.Component as TLMDNImage ) .Bitmap ) ) return ;
                    }
                    break;
                case 1 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel ( image.Bevel ) ) return ;
                    break;
                case 2 : 
                    image.Color = Unit.LMDCPGetColorCP ( image.Color ) ;
                    break;
                case 3 : 
                    // The style picker returns the style to use, and the result is always
                    // assigned. Modified runs even when the style is unchanged.
                    image.Style = ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBitmapStyle ( image.Style ) ;
                    break;
                case 4 : 
                    image.Transparent = ! image.Transparent ;
                    break;
                case 5 : 
                    // A cancelled TransparentStyle dialog returns before Modified.
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetTransparent ( image.TransparentStyle ) ) return ;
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
                    if ( Unit.LMDCPIsDBControl ( this.Component ) ) result = "[DB] No bitmap" ;
                    else result = "Bitmap" ;
                    break;
                case 1 : 
                    result = "Bevel" ;
                    break;
                case 2 : 
                    result = "Color" ;
                    break;
                case 3 : 
                    result = "Style" ;
                    break;
                case 4 : 
                    // Appends the BoolStr entry for the current Transparent value (index 1 when
                    // true, 0 when false), reflecting what case 4 will flip.
                    result = "Transparent" + Borland.Delphi.System.Unit.ShortStringToString ( Unit.BoolStr[ ( this.Component as TLMDNImage ) .Transparent ? 1 : 0 ] ) ;
                    break;
                case 5 : 
                    result = "TransparentStyle" ;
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
        static TLMDNImageComponentEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDNImageComponentEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
