/*
 * Sets up the shape hint unit by running ten units' static constructors in the listed order,
 * including the custom shape hint, custom hint, shape hint window and utilities units. It then
 * calls InitShapeHint, whose body is empty.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORShapeHint;
using Borland.Vcl.Forms;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORCustomShapeHint;
using ZALNETOR.Vcl.ZALNETORShapeHintWindow;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using static ZALNETOR.Vcl.ZALNETORShapeHintWindow.Unit;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORShapeHint
{
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomShapeHint.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomHint.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
    // ShapeHintWindow's static constructor requests this class in turn. Because this one is still
    // running on the current thread, that inner request returns at once, and ShapeHintWindow
    // finishes before InitShapeHint runs.
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORShapeHintWindow.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORUtils.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORClass.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomComponent.Unit).TypeHandle);
InitShapeHint();
}
static public void InitShapeHint()
{
}
}
}
