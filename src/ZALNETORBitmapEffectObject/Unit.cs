using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORBitmapEffectObject
{
/// <summary>
/// Start-up of the ZALNETORBitmapEffectObject unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
	InitializeBitmapEffectObject();
	}

	public static void InitializeBitmapEffectObject()
	{
	}
}

}
