using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;
using Borland.Vcl.Menus;
using Borland.Vcl.Windows;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Types;
using Borland.Delphi;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORProcs;

namespace ZALNETOR.Vcl.ZALNETORTeeth
{
	/// <summary>
	/// Unit start-up hook for ZALNETORTeeth. The initializer is empty.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			InitTeethUnit();
		}

		/// <summary>
		/// Called once from the static constructor and has no effect.
		/// </summary>
		public static void InitTeethUnit()
		{
		}
	}
}
