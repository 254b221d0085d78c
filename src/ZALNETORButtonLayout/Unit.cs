/*
 * Forces the type initializers of seven units to run in a fixed order, from the Delphi system unit
 * through the graphics, button-base and layout units. It then calls an empty Initialize. The class
 * has no fields or logic, so this chain is its only effect.
 */
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
using ZALNETOR.Vcl.ZALNETORObject;



namespace ZALNETOR.Vcl.ZALNETORButtonLayout{
public class Unit{
	/// <summary>
	/// Each dependency's initializer must finish before Initialize runs. If a line is removed, the
	/// work of that unit may be left until the first use of one of its own members.
	/// </summary>
	static Unit(){
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonBase.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.Unit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
		Initialize();
	}
	/// <summary>
	/// No body. Calling it from outside still triggers the static constructor first, and that
	/// constructor runs once per application domain.
	/// </summary>
	public static void Initialize(){
	}
}
}
