/*
 * Prepares the custom bevel panel unit by starting the system, VCL, theme, graphics and library
 * units its code uses, in the order listed, before calling its own empty initializer.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomBevelPanel
{
/// <summary>
/// Start-up of the ZALNETORCustomBevelPanel unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	/// <summary>
	/// Runs once, the first time Unit is touched; any unit in this list whose static constructor
	/// has already run is not run again, so the order matters only for units not yet started.
	/// </summary>
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseControl.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.UxTheme.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.intfZALNETORBackGround.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSysIn.Unit).TypeHandle);
	// Called only after every unit above has started; its body is empty, so this start-up has no
	// effect beyond those units.
	InitializeCustomBevelPanel();
	}

	public static void InitializeCustomBevelPanel()
	{
	}
}

}
