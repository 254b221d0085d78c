/*
 * Starts the runtime, VCL and library units the base edit code uses before anything in that unit
 * is used.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORBaseEdit
{
/// <summary>
/// Start-up of the ZALNETORBaseEdit unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	/// <summary>
	/// The listed order is kept; a unit already initialized elsewhere is not run a second time.
	/// </summary>
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCaret.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
	}
}

}
