/*
 * The static constructor starts the system unit, the VCL form and control units, and the component
 * units the caption dialog uses, in that order.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORCaptionEditorDlg
{
/// <summary>
/// Start-up of the caption editor dialog unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	/// <summary>
	/// Each RunClassConstructor call is a no-op when that unit's static constructor has already
	/// run.
	/// </summary>
	static Unit()
	{
		// Placed first, so the system unit is set up before every unit listed below it.
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
		// An exception thrown by one of these calls aborts the remaining ones.
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCaption.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShapeControl.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCheckBox.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDCPGet.Unit).TypeHandle);
	}
}
}
