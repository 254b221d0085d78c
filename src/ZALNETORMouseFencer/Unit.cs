/*
 * Before the mouse fencer unit is used, runs seven units' static constructors in order, including
 * the mouse base control and window procedure component units, then calls InitMouseFencer, which
 * is empty.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using ZALNETOR.Vcl.ZALNETORMouseFencer;
using ZALNETOR.Vcl.ZALNETORMouseBaseCtrl;
using Borland.Vcl.Types;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;

namespace ZALNETOR.Vcl.ZALNETORMouseFencer
{
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORMouseBaseCtrl.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    // ZALNETORMouseBaseCtrl, requested above, already starts ZALNETORWndProcComponent, so this
    // call finds it done and returns without doing anything.
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORWndProcComponent.Unit).TypeHandle);
InitMouseFencer();
}
static public void InitMouseFencer()
{
}
}
}
