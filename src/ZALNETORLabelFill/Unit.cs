/*
 * Puts the label fill unit's dependencies in place before the unit is used. The static constructor
 * runs twelve static constructors in the listed order, from the runtime library through the custom
 * label fill, graph, bevel, label and fill object units, and then calls InitLabelFill. A unit that
 * is already initialized is not run again. A unit not yet started first runs the units it depends
 * on itself. No state lives here, and InitLabelFill has an empty body.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using ZALNETOR.Vcl.ZALNETORStrings;
using ZALNETOR.Vcl.ZALNETORFormStyler;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORCustomButton;
using ZALNETOR.Vcl.ZALNETORBaseLabel;
using ZALNETOR.Vcl.ZALNETORCustomLabel;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORCustomLabelFill;
using ZALNETOR.Vcl.ZALNETORBuffer;
using ZALNETOR.Vcl.ZALNETORList;
using ZALNETOR.Vcl.ZALNETORLabelFill;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORCustomShapeHint;
using ZALNETOR.Vcl.ZALNETORShapeHintWindow;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;
using ZALNETOR.Vcl.ZALNETORMouseBaseCtrl;
using ZALNETOR.Vcl.ZALNETORSysIn;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORCustomMMButton;
using ZALNETOR.Vcl.ZALNETOROneInstance;
using ZALNETOR.Vcl.ZALNETORCaret;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.LMDSBtn;
using ZALNETOR.Vcl.ZALNETORDateFormat;
using ZALNETOR.Vcl.ZALNETORCurrencySettings;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.LMDSBar;
using ZALNETOR.Vcl.ZALNETORBoundLabel;
using Borland.Vcl.Variants;
using ZALNETOR.Vcl.ZALNETORCustomEdit;

namespace ZALNETOR.Vcl.ZALNETORLabelFill
{
/// <summary>
/// Has no instance members; all its work happens in the static constructor.
/// </summary>
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    // ZALNETORCustomLabelFill is requested right after the runtime library, so it starts before
    // ZALNETORBase and the controls unit are asked for here, and it may already have started them
    // through its own list.
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomLabelFill.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBase.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORGraph.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBevel.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomLabel.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseLabel.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFillObject.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(LMDFXCaption.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomImageList.Unit).TypeHandle);
// Called last, once all twelve units above have returned from their static set-up.
InitLabelFill();
}
/// <summary>
/// Empty body; it is public, so calling it again has no effect.
/// </summary>
static public void InitLabelFill()
{
}
}
}
