/*
 * The static constructor calls InitCustom3DButtonUnit, whose body is empty, so first use of the
 * class runs no further work.
 */
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Classes;
using Borland.Vcl.Messages;
using Borland.Vcl.Menus;
using Borland.Vcl.Windows;
using Borland.Vcl.Types;
using Borland.Delphi;
using ZALNETOR.Vcl.ZALNETORSysIn;
using Borland.Vcl.SysUtils;

namespace ZALNETOR.Vcl.ZALNETORCustom3DButton
{
	public class Unit
	{
		static Unit()
		{
			InitCustom3DButtonUnit();
		}

		public static void InitCustom3DButtonUnit()
		{
		}
	}
}
