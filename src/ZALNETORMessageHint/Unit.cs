/*
 * Runs six dependency units' static constructors in the listed order before calling the empty
 * InitMessageHint.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORMessageHint;
using ZALNETOR.Vcl.ZALNETORShapeHintWindow;
using ZALNETOR.Vcl.ZALNETORCustomShapeHint;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORMessageHint
{
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomShapeHint.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
    // ShapeHintWindow's static constructor asks for this class back. While this one is still
    // running on the same thread, that request returns at once, so ShapeHintWindow completes
    // first.
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORShapeHintWindow.Unit).TypeHandle);
InitMessageHint();
}
static public void InitMessageHint()
{
}
}
}
