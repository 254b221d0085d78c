/*
 * Prepares the single-instance unit. Its static constructor runs ten dependency units' static
 * constructors in order, then sets ZALNETORInstanceCounter to 0 through ResetInstanceCounter. The
 * counter is the only state kept here. It is internal, so code in the same assembly can change it
 * between resets.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETOROneInstance;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORBase;
using Borland.Vcl.Forms;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Dialogs;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORConst;
using ZALNETOR.Vcl.ZALNETORClass;

namespace ZALNETOR.Vcl.ZALNETOROneInstance
{
/// <summary>
/// Start-up holder for the single-instance unit. It keeps ZALNETORInstanceCounter.
/// </summary>
public class Unit
{
/// <summary>
/// ZALNETORInstanceCounter is a byte, so it holds values from 0 to 255.
/// </summary>
internal static byte ZALNETORInstanceCounter;
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomComponent.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORBase.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORUtils.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORConst.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORClass.Unit).TypeHandle);
// A static byte field already starts at 0, so this call changes nothing at start-up; the reset
// only takes effect when ResetInstanceCounter is called again later.
ResetInstanceCounter();
}
static public void ResetInstanceCounter()
{
ZALNETORInstanceCounter = 0;
}
}
}
