/*
 * Registers the dialog components. Six dialog classes go on the page named by CTRL_DIALOG, and
 * three editors are attached: two to particular dialogs and one to the shared base dialog class.
 */
namespace ZALNETOR.Vcl.ZALNETORRegDialogs
{
using System.Collections.Generic;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Design.DesignIntf;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORAboutDlg;
using ZALNETOR.Vcl.ZALNETORBrowseDlg;
using ZALNETOR.Vcl.ZALNETORDirDlg;
using ZALNETOR.Vcl.ZALNETORTipDlg;
using ZALNETOR.Vcl.ZALNETORWindowListDlg;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using ZALNETOR.Vcl.ZALNETORMsg;
using ZALNETOR.Vcl.pLMDCE;
using ZALNETOR.Vcl.pZALNETORPe;

public class Unit
{
  /// <summary>
  /// These are the same page captions as in the other registration units. Here they are readonly,
  /// so their values are fixed once the class is initialized.
  /// </summary>
  public static readonly string CTRL_CONTAINER = "ZALNETOR Cont";
  public static readonly string CTRL_DATABASE = "ZALNETOR DB";
  public static readonly string CTRL_DATABASE_EDIT = "ZALNETOR DB Edit";
  public static readonly string CTRL_DATABASE_LIST = "ZALNETOR DB List";
  public static readonly string CTRL_DATABASE_EDIT_LABELED = "ZALNETOR DB Labeled";
  public static readonly string CTRL_DATABASE_LIST_LABELED = "ZALNETOR DB Labeled";
  public static readonly string CTRL_DIALOG = "ZALNETOR Dlg";
  public static readonly string CTRL_EXTENDED = "ZALNETOR Ext";
  public static readonly string CTRL_MULTIMEDIA = "ZALNETOR MM";
  public static readonly string CTRL_STANDARD = "ZALNETOR Std";
  public static readonly string CTRL_EDIT = "ZALNETOR Edit";
  public static readonly string CTRL_EDIT_LABELED = "ZALNETOR Labeled";
  public static readonly string CTRL_LIST_LABELED = "ZALNETOR Labeled";
  public static readonly string CTRL_LIST = "ZALNETOR List";
  public static readonly string CTRL_SYSTEM = "ZALNETOR Sys";
  public static readonly string CTRL_FORM = "ZALNETOR Form";
  public static readonly string CTRL_SHELL = "ZALNETOR Shell";


  static public void Register()
  {
    // Two entries come from a Prototype member rather than Instance. Both kinds are passed in the
    // same array as ComponentClass values.
    Borland.Vcl.Classes.Unit.RegisterComponents(Unit.CTRL_DIALOG, new ComponentClass[] {TLMDAboutDlg.AboutDlgFactory.Prototype, TLMDBrowseDlg.BrowseDlgFactory.Instance, TLMDDirDlg.DirDlgFactory.Instance, TLMDTipDlg.TipDlgFactory.Instance, TLMDWindowListDlg.WindowListDlgClass.Prototype, TLMDMessageBoxDlg.MessageBoxDlgFactory.Instance});
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDMessageBoxDlg.MessageBoxDlgFactory.Instance, TLMDMessageBoxComponentEditor.MessageBoxComponentEditorFactory.Instance);
    // This editor is registered against the base dialog class, not a concrete dialog. Any class
    // derived from it that has no editor of its own uses this one in the designer. If the message
    // box and browse dialogs derive from this base, their own editors registered here still apply
    // to them.
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDBaseDialog.BaseDialogClassInfo.Prototype, TLMDDlgEditor.DlgEditorFactory.Instance);
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDBrowseDlg.BrowseDlgFactory.Instance, TLMDBrowseDlgEditor.BrowseDlgEditorFactory.Instance);
  }


}
}
