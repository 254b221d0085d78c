/*
 * When the unit is first used, its static constructor runs the static constructor of every type in
 * the dependency array, one by one in array order, and only then calls Initialize. A dependency
 * whose static constructor already ran is not run again, so the list can overlap with other units'
 * lists. If one of them throws, TypeInitializationException leaves this unit's static constructor,
 * the rest of the list is not reached, and Initialize is not called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using ZALNETOR.Vcl.ZALNETORPictureItemPropertiesEditorDlg;

namespace ZALNETOR.Vcl.pZALNETORPictureItemPropertiesEditorDlg {
public class Unit {
  /// <summary>
  /// Holds the dialog form. As a static field it starts out null and is shared by every user of
  /// this unit.
  /// </summary>
  public static Tlmdfrmpiprop PropertiesForm;
  static Unit()
  {
    // The array order is the initialization order. A unit placed earlier is ready before those
    // after it, so a type that must come first has to stay ahead of the units that follow it.
    System.Type[] dependencies = new System.Type[] {
      typeof(Borland.Delphi.System.Unit),
      typeof(Borland.Vcl.Windows.Unit),
      typeof(Borland.Vcl.Messages.Unit),
      typeof(Borland.Vcl.SysUtils.Unit),
      typeof(Borland.Vcl.Classes.Unit),
      typeof(Borland.Vcl.Graphics.Unit),
      typeof(Borland.Vcl.Controls.Unit),
      typeof(Borland.Vcl.Forms.Unit),
      typeof(Borland.Vcl.Dialogs.Unit),
      typeof(Borland.Vcl.StdCtrls.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORClass.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORFormA.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORCustomControl.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORGraphicControl.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORBaseImage.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORBaseControl.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicControl.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORBaseLabel.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORCustomSimpleLabel.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORCustomPanel.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORFormStyler.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORSimplePanel.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORSimpleLabel.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORCustomNImage.Unit),
      typeof(ZALNETOR.Vcl.LMDNImage.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORControl.Unit),
      typeof(Borland.Vcl.ExtCtrls.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORBaseEdit.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORCustomEdit.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORCustomMaskEdit.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit.Unit),
      typeof(ZALNETOR.Vcl.ZALNETORSpinEdit.Unit),
      typeof(Borland.Vcl.ExtDlgs.Unit),
    };
    // RunClassConstructor returns at once for a type whose static constructor has already
    // completed.
    foreach (System.Type dependency in dependencies)
      RuntimeHelpers.RunClassConstructor(dependency.TypeHandle);
    // Reached only after every dependency in the array has initialized without throwing.
    Initialize();
  }
  public static void Initialize()
  {
  }
}
}
