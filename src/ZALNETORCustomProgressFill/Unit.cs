using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomProgressFill
{
	/// <summary>
	/// Start-up of the ZALNETORCustomProgressFill unit (TLMDCustomProgressFill, in
	/// ZALNETOREdit/ZALNETOREdit.cs): the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseMeter.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFillObject.Unit).TypeHandle);
		}
	}
}
