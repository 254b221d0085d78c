using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORStatusBarEditorDlg
{
	/// <summary>Start-up of the status bar layout dialog's unit.</summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
		}
	}
}
