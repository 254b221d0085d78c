/*
 * Sets the start-up order for the input dialog unit. Before this class is first used, its static
 * constructor asks the runtime to run the static constructors of nineteen units, one by one in the
 * listed order, and only then calls InitInputDlg. RunClassConstructor runs a type's static
 * constructor at most once. A unit already started elsewhere is skipped, and a unit not yet
 * started first runs its own dependency list. The class holds no fields and InitInputDlg is empty,
 * so its sole job is this ordering.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using ZALNETOR.Vcl.ZALNETORBack;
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
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORBuffer;
using ZALNETOR.Vcl.ZALNETORList;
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
using Borland.Vcl.Variants;
using ZALNETOR.Vcl.ZALNETORCustomEdit;

namespace ZALNETOR.Vcl.ZALNETORInputDlg
{
public class Unit
{
static Unit()
{
    // Each call returns once the named unit's static constructor has finished, unless that unit is
    // already being initialized on this same thread, in which case it returns at once.
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseDialog.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBase.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomComponent.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomImageList.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORClass.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
    // ZALNETORConst and ZALNETOREdit have no using directive of their own; both names resolve
    // through the enclosing ZALNETOR.Vcl namespace.
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORConst.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORSimpleLabel.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBack.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORFormStyler.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORButton.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETOREdit.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomButton.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseEdit.Unit).TypeHandle);
// Runs only after all nineteen calls above return, so code placed in InitInputDlg can rely on
// those units being set up.
InitInputDlg();
}
/// <summary>
/// Public and empty, so a later direct call changes nothing.
/// </summary>
static public void InitInputDlg()
{
}
}
}
