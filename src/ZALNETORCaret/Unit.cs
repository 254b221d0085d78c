/*
 * Prepares the caret unit by forcing the static constructors of the units it uses to run, in the
 * listed order, before anything in it is used.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCaret
{
/// <summary>
/// Start-up of the ZALNETORCaret unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	/// <summary>
	/// The runtime runs this once, on the first use of Unit.
	/// </summary>
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
	}
}

}
