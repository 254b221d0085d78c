/*
 * Forces the type initializers of six units to run, in the listed order, and then calls an empty
 * Initialize. It holds no data, so its only effect is to make those units ready before any code
 * that touches this one.
 */
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl.ZALNETORObject;



namespace ZALNETOR.Vcl.LMDFXCaption{
public class Unit{
	/// <summary>
	/// RunClassConstructor does nothing for a type whose initializer has already run, so units
	/// shared by several chains are set up only once.
	/// </summary>
	static Unit(){
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
		Initialize();
	}
	/// <summary>
	/// Empty body; an outside call still forces the static constructor above to run first.
	/// </summary>
	public static void Initialize(){
	}
}
}
