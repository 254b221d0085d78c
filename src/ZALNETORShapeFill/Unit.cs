/*
 * On first use of Unit, the units that ZALNETORShapeFill depends on are started in the order
 * listed, and then InitializeShapeFill is called. RunClassConstructor runs each static constructor
 * at most once, so a unit that has already started is not started again.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORShapeFill
{
/// <summary>
/// Start-up of the ZALNETORShapeFill unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGradient.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSysIn.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
	InitializeShapeFill();
	}

	/// <summary>
	/// The body is empty, so the call from the static constructor has no effect.
	/// </summary>
	public static void InitializeShapeFill()
	{
	}
}

}
