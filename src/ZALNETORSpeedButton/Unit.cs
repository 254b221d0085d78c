using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORSpeedButton
{
/// <summary>
/// Start-up of the speed button unit (TLMDSpeedButton.cs): the custom speed button unit it
/// publishes is initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonBase.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomSpeedButton.Unit).TypeHandle);
	}
}
}
