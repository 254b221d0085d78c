using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORResWinControl
{
/// <summary>
/// Start-up of the ZALNETORResWinControl unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	InitializeResWinControl();
	}

	public static void InitializeResWinControl()
	{
	}
}

}
