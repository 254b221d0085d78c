/*
 * Initializes, in a fixed order, the units the base control code depends on, then calls its own
 * initialization hook.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORBaseControl
{
/// <summary>
/// Start-up of the ZALNETORBaseControl unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	/// <summary>
	/// RunClassConstructor runs each static constructor at most once, so a unit already started by
	/// another path is not run again.
	/// </summary>
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCont.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseController.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
	InitializeBaseControl();
	}

	/// <summary>
	/// Empty; it runs last, after all dependencies.
	/// </summary>
	public static void InitializeBaseControl()
	{
	}
}

}
