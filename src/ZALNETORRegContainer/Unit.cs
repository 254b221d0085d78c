/*
 * Registers the container components with the form designer. Register puts seven component classes
 * on the page named by CTRL_CONTAINER and then gives six of them a component editor. The other
 * page names are declared here but are not read by this unit.
 */
namespace ZALNETOR.Vcl.ZALNETORRegContainer
{
using System.Collections.Generic;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Design.DesignIntf;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORWave;
using ZALNETOR.Vcl.ZALNETORWaveComp;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.ZALNETORImageListConnector;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORStringList;
using ZALNETOR.Vcl.ZALNETORWaveList;
using ZALNETOR.Vcl.ZALNETORFaceController;
using ZALNETOR.Vcl.pLMDCE;
using ZALNETOR.Vcl.pZALNETORPe;

public class Unit
{
  /// <summary>
  /// These are the palette page captions, the same set as in the other registration units. A
  /// component goes on the page whose caption matches exactly, so changing a value here moves every
  /// component registered under it. These fields are not readonly, so Register uses whatever value
  /// they hold when it is called.
  /// </summary>
  public static string CTRL_CONTAINER = "ZALNETOR Cont";
  public static string CTRL_DATABASE = "ZALNETOR DB";
  public static string CTRL_DATABASE_EDIT = "ZALNETOR DB Edit";
  public static string CTRL_DATABASE_LIST = "ZALNETOR DB List";
  public static string CTRL_DATABASE_EDIT_LABELED = "ZALNETOR DB Labeled";
  /// <summary>
  /// This shares its caption with CTRL_DATABASE_EDIT_LABELED, so both names lead to one page.
  /// CTRL_EDIT_LABELED and CTRL_LIST_LABELED also share a caption.
  /// </summary>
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


  /// <summary>
  /// Each editor call passes the same factory Instance that appears in the component array, so the
  /// editor attaches to exactly that registered class.
  /// </summary>
  static public void Register()
  {
    // Pages are matched by exact name, so anything registered under "ZALNETOR Cont" from any unit
    // joins this tab. The image list connector gets no editor of its own below.
    Borland.Vcl.Classes.Unit.RegisterComponents(Unit.CTRL_CONTAINER, new ComponentClass[] {TLMDContainerCtrl.ContainerCtrlFactory.Instance, TLMDBitmapList.BitmapListFactory.Instance, TLMDImageList.ImageListFactory.Instance, TLMDImageListConnector.ImageListConnectorFactory.Instance, TLMDStringList.StringListFactory.Instance, TLMDWaveComp.WaveCompFactory.Instance, TLMDWaveList.WaveListFactory.Instance});
    // Each class gets one editor here. If any unit registers another editor for the same class
    // later, the designer uses the later one.
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDContainerCtrl.ContainerCtrlFactory.Instance, TLMDContainerComponentEditor.ContainerComponentEditorFactory.Instance);
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDImageList.ImageListFactory.Instance, TLMDImageListEditor.ImageListEditorFactory.Instance);
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDBitmapList.BitmapListFactory.Instance, TLMDBitmapListEditor.BitmapListEditorFactory.Instance);
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDStringList.StringListFactory.Instance, TLMDStringListEditor.StringListEditorFactory.Instance);
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDWaveComp.WaveCompFactory.Instance, TLMDWaveEditor.WaveEditorFactory.Instance);
    Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDWaveList.WaveListFactory.Instance, TLMDWaveListEditor.WaveListEditorFactory.Instance);
  }


}
}
