using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETOR3DEffectButton
{
/// <summary>
/// Start-up of the 3D effect button unit (TLMD3DEffectButton.cs): the custom 3D button unit it
/// publishes is initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustom3DButton.Unit).TypeHandle);
	}
}
}
