/*
 * The static constructor calls InitSimpleBevelUnit, whose body is empty, so touching the class
 * performs no setup.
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
using ZALNETOR.Vcl.ZALNETORProcs;

namespace ZALNETOR.Vcl.ZALNETORSimpleBevel
{
	public class Unit
	{
		static Unit()
		{
			InitSimpleBevelUnit();
		}

		public static void InitSimpleBevelUnit()
		{
		}
	}
}
