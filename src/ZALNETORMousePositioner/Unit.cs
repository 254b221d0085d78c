/*
 * Orders start-up for the mouse positioner unit. Nine units, among them the mouse base control,
 * graph and window procedure component units, run their static constructors in the listed order,
 * and then the empty InitMousePositioner is called.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORMousePositioner;
using ZALNETOR.Vcl.ZALNETORMouseBaseCtrl;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.Types;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;

namespace ZALNETOR.Vcl.ZALNETORMousePositioner
{
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORMouseBaseCtrl.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORGraph.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
    // ZALNETORMouseBaseCtrl, requested above, already starts this unit, so this call finds it done
    // and returns.
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORWndProcComponent.Unit).TypeHandle);
InitMousePositioner();
}
static public void InitMousePositioner()
{
}
}
}
