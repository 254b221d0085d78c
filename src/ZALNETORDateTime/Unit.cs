/*
 * The static constructor calls InitDateTimeUnit, which has an empty body.
 */
using Borland.Delphi;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORObject;
using Borland.Vcl.SysUtils;

namespace ZALNETOR.Vcl.ZALNETORDateTime
{
	public class Unit
	{
		static Unit()
		{
			InitDateTimeUnit();
		}

		public static void InitDateTimeUnit()
		{
		}
	}
}
