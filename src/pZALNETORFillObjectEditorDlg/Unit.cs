/*
 * The static constructor starts the system unit, five VCL units, and then the component units the
 * fill editor dialog uses, one after another in the order written.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORFillObjectEditorDlg
{
/// <summary>
/// Start-up of the fill editor dialog unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	/// <summary>
	/// The order is fixed, and a unit is not initialized again if another unit's static constructor
	/// has already started it.
	/// </summary>
	static Unit()
	{
		// The system unit is first, so it is ready before any unit further down.
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComCtrls.Unit).TypeHandle);
		// The component units come after the VCL units. If one of them throws,
		// TypeInitializationException propagates and the units after it stay uninitialized.
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFillObject.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFill.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDNImage.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimpleLabel.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCheckBox.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDCPGet.Unit).TypeHandle);
	}
}
}
