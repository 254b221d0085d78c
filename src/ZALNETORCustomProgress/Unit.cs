/*
 * Readies the system, class, graphics, graph, small bar, base meter and utility units that the
 * custom progress unit uses, then calls an initialization hook with an empty body.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomProgress
{
/// <summary>
/// Start-up of the custom progress unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	// RunClassConstructor does nothing for a type that is already initialized, so a unit shared
	// with other units is not set up twice.
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSmallBar.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseMeter.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
	InitializeCustomProgress();
	}

	public static void InitializeCustomProgress()
	{
	}
}

}
