using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORBuffer
{
/// <summary>
/// Start-up holder for the buffer unit. It depends only on System and Classes.
/// </summary>
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
InitBuffer();
}
static public void InitBuffer()
{
}
}
}
