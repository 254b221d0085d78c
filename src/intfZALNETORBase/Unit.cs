using System;
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.intfZALNETORBase
{
/// <summary>
/// Interface helpers shared by the interface units (themes, background, face controller).
/// </summary>
public class Unit
{
	/// <summary>
	/// Tells whether anInstance implements the interface given by IID. When it does, Obj is the
	/// instance itself, ready to be cast to the interface; otherwise Obj is null. A null instance
	/// supports nothing.
	/// </summary>
	public static bool ZALNETORSupports(object anInstance, RuntimeTypeHandle IID, out object Obj)
	{
		Obj = null;
		if (anInstance != null && Type.GetTypeFromHandle(IID).IsInstanceOfType(anInstance))
			Obj = anInstance;
		return Obj != null;
	}

	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	InitializeBaseUnit();
	}

	public static void InitializeBaseUnit()
	{
	}
}

}
