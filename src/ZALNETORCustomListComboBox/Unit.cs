using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomListComboBox
{
	/// <summary>
	/// Start-up of the ZALNETORCustomListComboBox unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomExtCombo.Unit).TypeHandle);
		}
	}
}
