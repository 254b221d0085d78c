using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORProgress
{
/// <summary>
/// Start-up of the progress unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomProgress.Unit).TypeHandle);
	InitializeProgress();
	}

	public static void InitializeProgress()
	{
	}
}

}
