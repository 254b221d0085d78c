/*
 * Orders the static start-up of the mask edit unit. On first use of this class, its static
 * constructor runs eighteen other units' static constructors in the listed order, then calls
 * InitMaskEdit. The list begins with the runtime library, classes and custom mask edit units and
 * ends with the bound label unit. Each RunClassConstructor call starts a unit at most once and
 * returns after that unit's own dependencies are done, so later entries may already be initialized
 * by then. The using static directives bring each unit's static members into scope by simple name.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomMaskEdit;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCustomEdit;
using ZALNETOR.Vcl.ZALNETORCaret;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORCurrencySettings;
using ZALNETOR.Vcl.LMDSBtn;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORDateFormat;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using Borland.Vcl.ExtCtrls;
using ZALNETOR.Vcl.ZALNETORBoundLabel;
using static ZALNETOR.Vcl.ZALNETORMaskEdit.Unit;
using static ZALNETOR.Vcl.ZALNETORCustomMaskEdit.Unit;
using static ZALNETOR.Vcl.ZALNETORBase.Unit;
using static ZALNETOR.Vcl.ZALNETOR3DCaption.Unit;
using static Borland.Vcl.Types.Unit;
using static ZALNETOR.Vcl.ZALNETORBaseEdit.Unit;
using static Borland.Vcl.Controls.Unit;
using static ZALNETOR.Vcl.ZALNETORBevel.Unit;
using static ZALNETOR.Vcl.ZALNETORCustomEdit.Unit;
using static ZALNETOR.Vcl.ZALNETORCaret.Unit;
using static Borland.Vcl.StdCtrls.Unit;
using static ZALNETOR.Vcl.ZALNETORCurrencySettings.Unit;
using static ZALNETOR.Vcl.LMDSBtn.Unit;
using static ZALNETOR.Vcl.ZALNETORButtonBase.Unit;
using static ZALNETOR.Vcl.ZALNETORDateFormat.Unit;
using static Borland.Vcl.Graphics.Unit;
using static ZALNETOR.Vcl.ZALNETORCustomImageList.Unit;
using static Borland.Vcl.ExtCtrls.Unit;
using static ZALNETOR.Vcl.ZALNETORBoundLabel.Unit;

namespace ZALNETOR.Vcl.ZALNETORMaskEdit
{
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    // The custom mask edit unit is requested before the base edit and custom edit units below, so
    // on a first start it gets to run its own dependency order for them first.
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomMaskEdit.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBase.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBaseEdit.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomEdit.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBevel.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCaret.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCurrencySettings.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(LMDSBtn.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORButtonBase.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORDateFormat.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR3DCaption.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomImageList.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBoundLabel.Unit).TypeHandle);
// Runs after all eighteen units above, so mask edit set-up placed here can assume they are ready.
InitMaskEdit();
}
/// <summary>
/// Has no statements, so the unit's start-up does nothing beyond the ordering above.
/// </summary>
static public void InitMaskEdit()
{
}
}
}
