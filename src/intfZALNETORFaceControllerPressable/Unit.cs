/*
 * The static constructor runs at most once per application domain, starting the Delphi system unit
 * and the interface helper unit before calling this unit's initializer.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.intfZALNETORFaceControllerPressable
{
/// <summary>
/// Start-up of the intfZALNETORFaceControllerPressable unit.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.intfZALNETORBase.Unit).TypeHandle);
	// Comes after both dependency calls, so it can use either unit.
	InitializeFaceControllerPressableUnit();
	}

	public static void InitializeFaceControllerPressableUnit()
	{
	}
}

}
