using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomStatusBar
{
/// <summary>
/// Start-up of the ZALNETORCustomStatusBar unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit).TypeHandle);
	InitializeCustomStatusBar();
	}

	public static void InitializeCustomStatusBar()
	{
	}
}

}
