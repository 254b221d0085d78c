/*
 * The static constructor calls InitDateLUnit, which has an empty body.
 */
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl.WinUtils;
using ZALNETOR.Vcl.ZALNETORUtils;
using Borland.Vcl.SysUtils;

namespace ZALNETOR.Vcl.ZALNETORDateL
{
	public class Unit
	{
		static Unit()
		{
			InitDateLUnit();
		}

		public static void InitDateLUnit()
		{
		}
	}
}
