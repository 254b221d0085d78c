/*
 * Builds the design-time context menu for the list box, plus a dialog for resizing its header
 * sections. The verb list moves with the header: when the list box has more than one section, an
 * extra "Resize Sections..." entry comes first. GetVerbCount, GetVerb and ExecuteVerb all subtract
 * one from the incoming index in that case, so the fixed cases 0 to 6 stay the same. The
 * HeaderSections verb calls Edit, which walks the component's properties through the EditProperty
 * override until it reaches HeaderSections. The resize dialog copies the sections in, lists each
 * section's text and width, and copies the widths back only when the dialog closes with OK.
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
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
namespace ZALNETOR.Vcl.pLMDCE
{
    public class TLMDListBoxComponentEditor : TDefaultEditor
    {
        /// <summary>
        /// Holds this editor's type handle. The static constructor creates the single shared
        /// Instance.
        /// </summary>
        public class ListBoxComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static ListBoxComponentEditorFactory Instance;

            public ListBoxComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDListBoxComponentEditor).TypeHandle;
            }

            static ListBoxComponentEditorFactory()
            {
                Instance = new ListBoxComponentEditorFactory();
            }
        }

        /// <summary>
        /// Called by the TDefaultEditor property walk once for each property. CompareText ignores
        /// case, so only the HeaderSections property opens its editor. Setting Continue to false
        /// stops the walk after it.
        /// </summary>
        protected override void EditProperty ( [System.Runtime.InteropServices.In] IProperty Prop , ref bool Continue )
        {
            string propName = Prop.GetName ( ) ;
            if ( Borland.Vcl.SysUtils.Unit.CompareText ( propName , "HeaderSections" ) == 0 ) 
            {
                Prop.Edit ( ) ;
                Continue = false;
            }
        }

        /// <summary>
        /// Edits the widths of the list box's header sections in a modal dialog. It copies the
        /// sections and header font in, fills the dialog's list through sized, and writes widths
        /// back only on OK. The dialog is freed in every case.
        /// </summary>
        public void ExecuteSectionEditor ( )
        {
            ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox listBox = this.Component as ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox ;
            // The dialog has no owner, so the finally block below is the only place that frees it.
            TLMDSectionEditorDlg dlg = new TLMDSectionEditorDlg ( null ) ;
            try
            {
                dlg.SectionList.Header.Sections.Assign ( listBox.Header.Sections ) ;
                dlg.SectionList.HeaderFont.Assign ( listBox.HeaderFont ) ;
                dlg.SectionList.VirtualAutoWidth = true;
                // Fills the dialog's LineList with one row per section before the dialog is shown.
                // sized ignores all three of its arguments.
                dlg.sized ( dlg.SectionList , 0 , 0 ) ;
                // 1 is the VCL modal result for the OK button. Any other result leaves the list
                // box untouched.
                if ( dlg.ShowModal ( ) == 1 ) 
                {
                    // Widths are copied back by position, using the dialog's section count. The
                    // loop relies on the list box having at least as many sections as the dialog.
                    // Only Width is copied back; other section properties changed in the dialog
                    // are ignored.
                    int last = dlg.SectionList.Header.Sections.Count - 1;
                    for ( int i = 0 ; i <= last ; i ++ )
                    {
                        listBox.Header.Sections.get_Items ( i ) .Width = dlg.SectionList.Header.Sections.get_Items ( i ) .Width;
                    }
                }
            }
            finally
            {
                dlg.Free ( ) ;
            }
        }

        /// <summary>
        /// Runs the command for a menu index that GetVerb named with the same shifting rule. For
        /// example, with three sections index 0 opens the resize dialog and index 4 shifts to 3,
        /// which is Color. With one section, index 3 is Color directly.
        /// </summary>
        public override void ExecuteVerb ( int Index )
        {
            // Shifts the index so that -1 means the extra resize verb that only exists with more
            // than one section.
            if ( ( this.Component as TLMDListBox ) .Header.Sections.Count > 1 ) Index -- ;
            TLMDListBox listBox = this.Component as TLMDListBox ;
            switch ( Index )
            {
                case - 1 : 
                    ExecuteSectionEditor ( ) ;
                    break;
                case 0 : 
                    // Builds a name from the root and the component, such as
                    // "Form1.LMDListBox1.Items". This name is used to look for an Items module
                    // that is already open.
                    string moduleName = Borland.Vcl.Classes.TComponentHelper.get_Name ( ((IDesigner60) this.Designer).GetRoot ( ) ) + "." + Borland.Vcl.Classes.TComponentHelper.get_Name ( this.Component ) + ".Items" ;
                    Borland.Studio.ToolsAPI.IOTAModule module = ( Borland.Studio.ToolsAPI.BorlandIDE.GetService ( typeof ( Borland.Studio.ToolsAPI.IOTAModuleServices ) ) as Borland.Studio.ToolsAPI.IOTAModuleServices ) .FindModule ( moduleName ) ;
                    // If a module with that name is open and has files, its first file editor is
                    // brought to the front. Otherwise the strings dialog edits Items directly and
                    // returns before Modified when it reports false.
                    if ( module != null && module.ModuleFileCount > 0 ) module.ModuleFileEditors ( 0 ) .Show ( ) ;
                    else 
                    {
                        if ( ! ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetStrings ( listBox.Items , moduleName ) ) return ;
                    }
                    break;
                case 1 : 
                    // TDefaultEditor.Edit walks the properties and calls EditProperty for each
                    // one. The override above stops at HeaderSections and opens its editor.
                    Edit ( ) ;
                    break;
                case 2 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel ( listBox.Bevel ) ) return ;
                    break;
                case 3 : 
                    listBox.Color = Unit.LMDCPGetColorCP ( listBox.Color ) ;
                    break;
                case 4 : 
                    listBox.Enabled = ! listBox.Enabled ;
                    break;
                case 5 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont ( listBox.Font ) ) return ;
                    break;
                case 6 : 
                    if ( ! ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont ( listBox.HeaderFont ) ) return ;
                    break;
            }
            ((IDesigner60) this.Designer).Modified();
        }

        public override string GetVerb ( int Index )
        {
            // Uses the same shift as ExecuteVerb, so each menu text describes the command that the
            // same index runs.
            if ( ( this.Component as TLMDListBox ) .Header.Sections.Count > 1 ) Index -- ;
            string result = default(string);
            switch ( Index )
            {
                case - 1 : 
                    result = "Resize Sections..." ;
                    break;
                case 0 : 
                    result = "Items" ;
                    break;
                case 1 : 
                    result = "HeaderSections" ;
                    break;
                case 2 : 
                    result = "Bevel" ;
                    break;
                case 3 : 
                    result = "Color" ;
                    break;
                case 4 : 
                    result = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString ( Unit.BoolStr[ ( this.Component as TLMDListBox ) .Enabled ? 1 : 0 ] ) ;
                    break;
                case 5 : 
                    result = "Font" ;
                    break;
                case 6 : 
                    result = "HeaderFont" ;
                    break;
            }
            return result;
        }

        public override int GetVerbCount ( )
        {
            int count = 7 ;
            // Seven fixed verbs, plus one for the resize entry when there is more than one header
            // section. For example, two sections give 8 entries, menu indices 0 to 7.
            if ( ( this.Component as TLMDListBox ) .Header.Sections.Count > 1 ) count ++ ;
            return count;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used, so shared
        /// state such as BoolStr is ready.
        /// </summary>
        static TLMDListBoxComponentEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDListBoxComponentEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
    /// <summary>
    /// Modal form used by both list box editors. SectionList holds a copy of the header sections,
    /// and LineList shows one text and width row per section.
    /// </summary>
    internal class TLMDSectionEditorDlg : TForm
    {
        public TScrollBox ScrollBox1 ;
        public ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox SectionList ;
        public ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox LineList ;
        public TBevel Bevel1 ;
        public TButton OkButton ;
        public TButton cancel ;
        /// <summary>
        /// Rebuilds LineList from SectionList's header. For example, a section with text "Name" and
        /// width 120 becomes the row "Name", "120".
        /// </summary>
        public void sized ( object Sender , int ASection , int AWidth )
        {
            // Clears the list first so repeated calls do not pile up rows.
            LineList.Clear ( ) ;
            int last = SectionList.Header.Sections.Count - 1;
            for ( int i = 0 ; i <= last ; i ++ )
            {
                string[] line = new string[2];
                line [ 0 ] = SectionList.Header.Sections.get_Items ( i ) .Text ;
                line [ 1 ] = Borland.Vcl.SysUtils.Unit.IntToStr ( SectionList.Header.Sections.get_Items ( i ) .Width ) ;
                LineList.AddLine ( line ) ;
            }
        }

        static TLMDSectionEditorDlg ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDSectionEditorDlg ( System.ComponentModel.Component AOwner ) : base ( AOwner )
        {
        }

        /// <summary>
        /// Passes Dummy and AFlags straight to the TForm constructor.
        /// </summary>
        public TLMDSectionEditorDlg ( System.ComponentModel.Component AOwner , [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy , [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.Forms.CreateFlags))] Borland.Vcl.Forms.CreateFlags AFlags ) : base ( AOwner , Dummy , AFlags )
        {
        }
    }
}
