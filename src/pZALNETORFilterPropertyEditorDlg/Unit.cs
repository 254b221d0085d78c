using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORFilterPropertyEditorDlg
{
/// <summary>
/// Start-up of the filter editor dialog unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Grids.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
	}
}
}
