using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORButtonPanel
{
/// <summary>
/// Start-up of the ZALNETORButtonPanel unit (the panel of special buttons): the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomPanel.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDSBtn.Unit).TypeHandle);
	}
}

}
