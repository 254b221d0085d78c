using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCheckBox
{
/// <summary>
/// Start-up of the ZALNETORCheckBox unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
	InitializeCheckBox();
	}

	public static void InitializeCheckBox()
	{
	}
}

}
