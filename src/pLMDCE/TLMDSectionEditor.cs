/*
 * Offers one design-time command, "Section-Editor", that opens the section resize dialog for a
 * list box. It copies the list box width, sections and section widths into the dialog, and fills
 * the dialog's row list. After the dialog closes, widths are copied back by position, but only
 * when it returns OK. The list box is then refreshed and the dialog freed.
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
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
namespace ZALNETOR.Vcl.pLMDCE
{
    /// <summary>
    /// Has no nested factory of its own, unlike the other editors in this package.
    /// </summary>
    public class TLMDSectionEditor : TComponentEditor
    {
        /// <summary>
        /// Ignores Index because there is only one verb. It does not call Modified after changing
        /// the widths.
        /// </summary>
        public override void ExecuteVerb ( int Index )
        {
            ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox listBox = this.Component as ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox ;
            // Needs at least two header sections; with zero or one section the command throws
            // before any dialog is created.
            if ( listBox.Header.Sections.Count < 2 ) throw new System.Exception ( "One or more Sections required to start Section-Editor dialog!" ) ;
            TLMDSectionEditorDlg dlg = new TLMDSectionEditorDlg ( null ) ;
            try
            {
                // Matches the dialog list's width to the list box before the sections are copied
                // in.
                dlg.SectionList.Width = listBox.Width;
                dlg.SectionList.Header.Sections.Assign ( listBox.Header.Sections ) ;
                int last = listBox.Header.Sections.Count - 1;
                // After Assign, each dialog section width is set from the list box section at the
                // same position. The dialog therefore opens with the current widths.
                for ( int i = 0 ; i <= last ; i ++ )
                {
                    dlg.SectionList.Header.Sections.get_Items ( i ) .Width = listBox.Header.Sections.get_Items ( i ) .Width;
                }
                // Fills the dialog's LineList with one row per section. sized ignores its three
                // arguments.
                dlg.sized ( dlg.SectionList , 0 , 0 ) ;
                // 1 is the VCL modal result for the OK button. Other results leave the widths
                // unchanged.
                if ( dlg.ShowModal ( ) == 1 ) 
                {
                    // The bound comes from the list box this time. The loop relies on the dialog
                    // holding at least as many sections, which the earlier Assign set up.
                    last = listBox.Header.Sections.Count - 1;
                    for ( int i = 0 ; i <= last ; i ++ )
                    {
                        listBox.Header.Sections.get_Items ( i ) .Width = dlg.SectionList.Header.Sections.get_Items ( i ) .Width;
                    }
                }
                // Runs whether or not the dialog was accepted, so the list box repaints before the
                // dialog is freed.
                listBox.Refresh ( ) ;
            }
            finally
            {
                dlg.Free ( ) ;
            }
        }

        public override string GetVerb ( int Index )
        {
            // The same text is returned for every index.
            return "Section-Editor";
        }

        public override int GetVerbCount ( )
        {
            return 1;
        }

        /// <summary>
        /// Forces Unit's static initialization to run before this editor is first used.
        /// </summary>
        static TLMDSectionEditor ( )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( Unit ) .TypeHandle ) ;
        }

        public TLMDSectionEditor ( System.ComponentModel.Component AComponent , IDesigner ADesigner ) : base ( AComponent , ADesigner )
        {
        }
    }
}
