/*
 * Makes sure ten units finish static set-up, in the listed order, before the mouse base control
 * unit is used, then calls InitMouseBaseCtrl, which does nothing. Units that have already run are
 * not run again.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORMouseBaseCtrl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using Borland.Vcl.Types;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Forms;

namespace ZALNETOR.Vcl.ZALNETORMouseBaseCtrl
{
/// <summary>
/// The mouse fencer and mouse positioner units both request this class from their static
/// constructors, so everything listed here is ready before their own set-up continues.
/// </summary>
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORWndProcComponent.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBase.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomComponent.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
InitMouseBaseCtrl();
}
static public void InitMouseBaseCtrl()
{
}
}
}
