/*
 * Runs the static constructors of the runtime library, classes and ZALNETORBuffer units in that
 * order, then calls the empty InitList, so the buffer unit is set up before the list unit.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORBuffer;
using ZALNETOR.Vcl.ZALNETORList;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORList
{
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBuffer.Unit).TypeHandle);
InitList();
}
static public void InitList()
{
}
}
}
