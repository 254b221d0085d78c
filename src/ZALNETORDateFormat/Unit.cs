/*
 * Initializes the system, class, SysUtils and object units the date format depends on, then calls
 * an empty hook.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORDateFormat
{
	/// <summary>
	/// Start-up holder of the date format unit.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
			// SysUtils comes first because TLMDDateFormat reads its date formats and names.
			InitDateFormatUnit();
		}

		public static void InitDateFormatUnit()
		{
		}
	}
}
