using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORAssist
{
/// <summary>
/// Start-up of the wizard unit: the units it uses are initialized first. asRegistered records
/// that the page class has been registered for streaming, which the first wizard does once.
/// </summary>
public class Unit
{
	public static bool asRegistered;

	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomControl.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
	asRegistered = false;
	}
}

}
