/*
 * Start-up holder for the fill object unit: its static constructor runs the class constructors of
 * the System, graph, Graphics, Classes, Types, utils, gradient, Windows and SysIn units in that
 * order, then calls InitializeFillObject, whose body is empty. A unit already initialized
 * elsewhere is not run a second time.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORFillObject
{
/// <summary>
/// Start-up of the ZALNETORFillObject unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGradient.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSysIn.Unit).TypeHandle);
	InitializeFillObject();
	}

	public static void InitializeFillObject()
	{
	}
}

}
