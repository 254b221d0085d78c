/*
 * Start-up of the face controller's setting-object unit: the class constructor forces the runtime,
 * Classes, Graphics and object units to initialize in that order, then calls
 * InitializeCFCSettingObject, whose body is empty.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.LMDCFCSettingObject
{
/// <summary>
/// Start-up of the face controller's setting objects unit.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
	InitializeCFCSettingObject();
	}

	public static void InitializeCFCSettingObject()
	{
	}
}

}
