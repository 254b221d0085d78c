using System.Runtime.CompilerServices;
using Borland.Delphi.System;

namespace ZALNETOR.Vcl.ZALNETORApplicationCtrl
{
/// <summary>
/// Start-up holder for the application control unit; it starts the unit of the application object.
/// </summary>
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
InitApplicationCtrl();
}
static public void InitApplicationCtrl()
{
}
}
}
