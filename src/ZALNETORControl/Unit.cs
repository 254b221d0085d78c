/*
 * Brings up the ZALNETORControl unit by starting, in the order listed, the system, Windows,
 * message, type, graphics, class, control, background, theme and library units it uses, and then
 * calling its own initializer.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORControl
{
/// <summary>
/// Start-up of the ZALNETORControl unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	// RunClassConstructor runs a static constructor at most once, so a unit that is already
	// started is skipped.
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.intfZALNETORBackGround.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.intfZALNETORThemes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	// Comes after every dependency; its body is empty, so the unit adds no start-up work of its
	// own.
	InitializeControl();
	}

	public static void InitializeControl()
	{
	}
}

}
