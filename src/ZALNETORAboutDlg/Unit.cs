using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORAboutDlg
{
/// <summary>
/// Start-up of the about box unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSysIn.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
	}
}

}
