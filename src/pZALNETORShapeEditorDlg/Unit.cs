using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORShapeEditorDlg
{
/// <summary>
/// Start-up of the shape editor dialog unit: the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShape.Unit).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShapeControl.Unit).TypeHandle);
	}
}
}
