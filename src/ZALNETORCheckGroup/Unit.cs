using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCheckGroup
{
/// <summary>
/// Start-up of the ZALNETORCheckGroup unit (the check group): the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomButtonGroup.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomCheckGroup.Unit).TypeHandle);
	}
}

}
