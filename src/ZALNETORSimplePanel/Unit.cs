/*
 * Starting the class forces the class constructors of the system, classes, controls, graphics,
 * bevel and custom bevel panel units, in that order, and then calls InitializeSimplePanel.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORSimplePanel
{
/// <summary>
/// Start-up of the simple panel unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit).TypeHandle);
	// Its body is empty; it runs only after every unit above has started.
	InitializeSimplePanel();
	}

	public static void InitializeSimplePanel()
	{
	}
}

}
