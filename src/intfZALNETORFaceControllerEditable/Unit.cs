/*
 * On first use, the static constructor starts the Delphi system unit and the interface helper
 * unit, in that order, and then this unit's own initializer.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.intfZALNETORFaceControllerEditable
{
/// <summary>
/// Start-up of the intfZALNETORFaceControllerEditable unit.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.intfZALNETORBase.Unit).TypeHandle);
	// Reached only after both dependencies have finished their static constructors.
	InitializeFaceControllerEditableUnit();
	}

	public static void InitializeFaceControllerEditableUnit()
	{
	}
}

}
