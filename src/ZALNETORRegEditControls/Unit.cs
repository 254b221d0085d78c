/*
 * Registers the edit controls. Eight edit classes go on the page named by CTRL_EDIT, and the two
 * component editors are attached to base classes rather than to each control.
 */
namespace ZALNETOR.Vcl.ZALNETORRegEditControls
{
using System.Collections.Generic;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.VCLEditors;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORCustomMemo;
using ZALNETOR.Vcl.ZALNETORMemo;
using ZALNETOR.Vcl.ZALNETOREdit;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORCustomMaskEdit;
using ZALNETOR.Vcl.ZALNETORMaskEdit;
using ZALNETOR.Vcl.ZALNETORSpinEdit;
using ZALNETOR.Vcl.ZALNETORCustomFileEdit;
using ZALNETOR.Vcl.ZALNETORBrowseEdit;
using ZALNETOR.Vcl.ZALNETORColorEdit;
using ZALNETOR.Vcl.ZALNETORFileOpenEdit;
using ZALNETOR.Vcl.ZALNETORFileSaveEdit;
using ZALNETOR.Vcl.pLMDCE;
using ZALNETOR.Vcl.pZALNETORPe;

/// <summary>
/// Edit control registration, all placed on the "ZALNETOR Edit" page.
/// </summary>
public class Unit
{
  /// <summary>
  /// Only CTRL_EDIT is read in this unit. Because the field is not readonly, Register uses whatever
  /// value it holds at the moment it runs.
  /// </summary>
  public static string CTRL_CONTAINER = "ZALNETOR Cont";
  public static string CTRL_DATABASE = "ZALNETOR DB";
  public static string CTRL_DATABASE_EDIT = "ZALNETOR DB Edit";
  public static string CTRL_DATABASE_LIST = "ZALNETOR DB List";
  public static string CTRL_DATABASE_EDIT_LABELED = "ZALNETOR DB Labeled";
  public static string CTRL_DATABASE_LIST_LABELED = "ZALNETOR DB Labeled";
  public static string CTRL_DIALOG = "ZALNETOR Dlg";
  public static string CTRL_EXTENDED = "ZALNETOR Ext";
  public static string CTRL_MULTIMEDIA = "ZALNETOR MM";
  public static string CTRL_STANDARD = "ZALNETOR Std";
  public static string CTRL_EDIT = "ZALNETOR Edit";
  public static string CTRL_EDIT_LABELED = "ZALNETOR Labeled";
  public static string CTRL_LIST_LABELED = "ZALNETOR Labeled";
  public static string CTRL_LIST = "ZALNETOR List";
  public static string CTRL_SYSTEM = "ZALNETOR Sys";
  public static string CTRL_FORM = "ZALNETOR Form";
  public static string CTRL_SHELL = "ZALNETOR Shell";


  static public void Register()
  {
    // TLMDBaseEdit and TLMDCustomMemo are not in this array, so they get no palette button, yet
    // they still receive editors below.
    Borland.Vcl.Classes.Unit.RegisterComponents(Unit.CTRL_EDIT, new ComponentClass[] {TLMDEdit.EditFactory.Instance, TLMDMemo.MemoFactory.Instance, TLMDMaskEdit.MaskEditFactory.Instance, TLMDSpinEdit.SpinEditFactory.Instance, TLMDBrowseEdit.BrowseEditFactory.Instance, TLMDColorEdit.ColorEditFactory.Instance, TLMDFileOpenEdit.FileOpenEditFactory.Instance, TLMDFileSaveEdit.FileSaveEditFactory.Instance});
    // Editors are keyed to the base edit and custom memo classes. A listed control derived from
    // one of them, with no closer editor registered, is edited through that base class's editor.
    // Which listed controls derive from which base is set by their own declarations.
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDBaseEdit.BaseEditFactory.Instance, TLMDEditComponentEditor.EditComponentEditorFactory.Instance);
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDCustomMemo.CustomMemoFactoryBase.Instance, TLMDMemoComponentEditor.MemoComponentEditorFactory.Instance);
  }


}
}
