/*
 * Initializes the units the custom edit code relies on by running their static constructors one at
 * a time, in the listed order, the first time this Unit type is touched.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomEdit
{
/// <summary>
/// Start-up of the ZALNETORCustomEdit unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	// RunClassConstructor skips a type whose static constructor has already run, so a unit reached
	// twice is initialized only once.
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseEdit.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDSBtn.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonBase.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
	}
}

}
