/*
 * Adds a single "&Test..." command to the mouse positioner's design-time menu. Choosing it runs
 * the component's Execute method. GetVerbCount reports one verb, and GetVerb and ExecuteVerb
 * ignore the index they are given. The nested factory exposes the editor's type through one shared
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
using ZALNETOR.Vcl.ZALNETORMousePositioner;
namespace ZALNETOR.Vcl.pLMDCE
{
    public class TLMDMousePosEditor : TComponentEditor
    {
        /// <summary>
        /// Holds this editor's type handle. The static constructor creates the single shared
        /// Instance.
        /// </summary>
        public class MousePosEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static MousePosEditorFactory Instance;

            public MousePosEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDMousePosEditor).TypeHandle;
            }

            static MousePosEditorFactory()
            {
                Instance = new MousePosEditorFactory();
            }
        }

        /// <summary>
        /// Ignores Index because there is only one verb. Assumes the component is a
        /// TLMDMousePositioner. Unlike the other editors in this package, it never calls Modified.
        /// </summary>
        public override void ExecuteVerb ( int Index )
        {
            (this.Component as TLMDMousePositioner) .Execute ( ) ;
        }

        /// <summary>
        /// The same text is returned for every index. The &amp; marks the accelerator key in the
        /// menu.
        /// </summary>
        public override string GetVerb ( int Index )
        {
            return "&Test...";
        }

        public override int GetVerbCount ( )
        {
            return 1;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used.
        /// </summary>
        static TLMDMousePosEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDMousePosEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
