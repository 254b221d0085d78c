/*
 * Forces the static constructors of the platform and library units this status bar unit uses to
 * run, in the listed order, whenever this class is first initialized.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORStatusBar
{
/// <summary>
/// Start-up of the status bar unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	// RunClassConstructor runs a type's static constructor at most once, so units already started
	// are skipped. The Delphi system unit comes first, then the VCL units.
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	// The library's own units follow the platform units, with the custom status bar last.
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomPanel.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomStatusBar.Unit).TypeHandle);
	}
}

}
