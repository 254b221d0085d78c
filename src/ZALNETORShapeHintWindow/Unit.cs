/*
 * Holds the shared ShapeHintControl reference and a helper that maps an angle to a point on an
 * ellipse fitted to a rectangle. The static constructor runs twenty units' static constructors in
 * order, then calls the empty InitShapeHintWindow. The shape hint and message hint units both
 * request this class from their own static constructors, and this one requests them. Whichever
 * starts first therefore sees the other's request return early on the same thread.
 * ZALNETOREllipticAngleToPoint depends only on its arguments and the ZALNETORProcs helpers, not on
 * ShapeHintControl.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Windows;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using Borland.Vcl.Dialogs;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORClass;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Forms;
using ZALNETOR.Vcl.ZALNETORShapeHint;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORMessageHint;
using ZALNETOR.Vcl.ZALNETORSysIn;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORCustomShapeHint;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using static ZALNETOR.Vcl.ZALNETORCustomShapeHint.Unit;
using static ZALNETOR.Vcl.ZALNETORShapeHintWindow.Unit;
using static ZALNETOR.Vcl.ZALNETOR3DCaption.Unit;
using static ZALNETOR.Vcl.ZALNETORCustomHint.Unit;
using static ZALNETOR.Vcl.ZALNETORClass.Unit;
using static Borland.Vcl.Types.Unit;
using static Borland.Vcl.Graphics.Unit;
using static Borland.Vcl.Forms.Unit;
using static ZALNETOR.Vcl.ZALNETORShapeHint.Unit;
using static ZALNETOR.Vcl.ZALNETORUtils.Unit;
using static ZALNETOR.Vcl.ZALNETORProcs.Unit;
using static ZALNETOR.Vcl.ZALNETORMessageHint.Unit;
using static ZALNETOR.Vcl.ZALNETORSysIn.Unit;
using static ZALNETOR.Vcl.ZALNETORShadow.Unit;
using static ZALNETOR.Vcl.ZALNETORCustomComponent.Unit;

namespace ZALNETOR.Vcl.ZALNETORShapeHintWindow
{
public class Unit
{
/// <summary>
/// The enabled shape hint component whose settings the hint windows use when none is given.
/// </summary>
public static ZALNETOR.Vcl.ZALNETORCustomShapeHint.TLMDCustomShapeHint ShapeHintControl;
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR3DCaption.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomHint.Unit).TypeHandle);
    // ZALNETORShapeHint asks for this class back in its own static constructor. Since this one is
    // already running on this thread, that request returns without waiting, so the shape hint unit
    // can finish before this one does.
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORShapeHint.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomShapeHint.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORMessageHint.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORUtils.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORGraph.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORClass.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORProcs.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSysIn.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORShadow.Unit).TypeHandle);
InitShapeHintWindow();
}
static public void InitShapeHintWindow()
{
}
/// <summary>
/// Angle runs counter-clockwise from the top on screen: 0 gives the top point, 90 the left, 180 the
/// bottom and 270 the right. This follows because X uses the sine and Y uses the sine shifted by 90
/// degrees, which is the cosine.
/// </summary>
static internal Borland.Vcl.Types.TPoint ZALNETOREllipticAngleToPoint(Borland.Vcl.Types.TRect aRect, ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle Angle)
{
Borland.Vcl.Types.TPoint result = default;
// CenterPoint comes from ZALNETORMidI applied to each pair of opposite edges.
Borland.Vcl.Types.TPoint CenterPoint = Borland.Vcl.Types.Unit.Point(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMidI(aRect.Left, aRect.Right), ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMidI(aRect.Top, aRect.Bottom));
// The factor 0.0174532925 converts degrees to radians (pi/180). Angles up to 180 lie left of
// CenterPoint.X and those beyond it right. For example, with rect (0,0,100,50), Angle 90 gives
// X = 50 - 1*50 = 0 and Angle 270 gives X = 100.
result.X = (int)(CenterPoint.X - Borland.Delphi.System.Unit.Round(Borland.Delphi.System.Unit.Sin((uint)((ushort)Angle) * 0.01745329251994329600) * (CenterPoint.X - ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new System.Int32[] {aRect.Left, aRect.Right}))));
// The vertical axis works the same way. If CenterPoint.Y is 25 and ZALNETORMin of Top and Bottom
// is 0, Angle 0 gives Y = 25 - 1*25 = 0 and Angle 180 gives Y = 25 + 25 = 50. Rounding happens
// before the subtraction, so each coordinate moves from the centre in whole units.
result.Y = (int)(CenterPoint.Y - Borland.Delphi.System.Unit.Round(Borland.Delphi.System.Unit.Sin((uint)(90 + (ushort)Angle) * 0.01745329251994329600) * (CenterPoint.Y - ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new System.Int32[] {aRect.Top, aRect.Bottom}))));
return result;
}
}
}
