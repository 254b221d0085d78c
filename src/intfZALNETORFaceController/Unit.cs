/*
 * Before this unit's own initialization runs, its static constructor starts the Delphi system unit
 * and then the shared interface helper unit.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.intfZALNETORFaceController
{
/// <summary>
/// Start-up of the intfZALNETORFaceController unit.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.intfZALNETORBase.Unit).TypeHandle);
	// Called last, once both units above are set up.
	InitializeFaceControllerUnit();
	}

	public static void InitializeFaceControllerUnit()
	{
	}
}

}
