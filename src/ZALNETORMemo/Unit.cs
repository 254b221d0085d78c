/*
 * Starts the memo unit's dependencies ahead of its first use. The static constructor calls
 * RunClassConstructor for twenty-one units, then calls InitMemo, which has an empty body. The list
 * starts with the runtime library and the Windows, messages, system utilities and classes units,
 * and it ends with the bound label unit. The list is processed top to bottom, and a unit whose
 * static constructor has already run is skipped.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORMemo;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORCustomMemo;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using ZALNETOR.Vcl.ZALNETORBase;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCaret;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.LMDSBar;
using Borland.Vcl.Variants;
using static ZALNETOR.Vcl.ZALNETORMemo.Unit;
using Borland.Vcl.ExtCtrls;
using ZALNETOR.Vcl.ZALNETORBoundLabel;

namespace ZALNETOR.Vcl.ZALNETORMemo
{
/// <summary>
/// Has no fields or instances; everything is done from the static constructor.
/// </summary>
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseEdit.Unit).TypeHandle);
    // The custom memo unit is requested after ZALNETORBaseEdit, so base edit set-up has finished,
    // or is under way on this thread, before custom memo set-up starts.
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomMemo.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBase.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBevel.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCaret.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR3DCaption.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomImageList.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Variants.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(LMDSBar.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBoundLabel.Unit).TypeHandle);
// Called only when every unit above has returned from its set-up.
InitMemo();
}
/// <summary>
/// Empty and public, so calling it directly does nothing.
/// </summary>
static public void InitMemo()
{
}
}
}
