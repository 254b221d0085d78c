using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORBuffer;

namespace ZALNETOR.Vcl.ZALNETORDynLIFOBuffer
{
/// <summary>
/// Start-up holder for the dynamic LIFO buffer unit. It depends on System and the buffer unit.
/// </summary>
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBuffer.Unit).TypeHandle);
InitDynLIFOBuffer();
}
static public void InitDynLIFOBuffer()
{
}
}
}
