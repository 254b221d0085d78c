/*
 * Makes sure the static initializers of the listed library and dependency units have run, then
 * registers the tab sheet factory, all the first time this class is used.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORPageControl
{
	public class Unit
	{
		static Unit()
		{
			// The runtime runs a static constructor at most once, so these calls only initialize
			// units that have not been set up yet.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComCtrls.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.UxTheme.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);

			// Registration comes last, after every unit above has been initialized.
			RegisterTabSheet();
		}

		public static void RegisterTabSheet()
		{
			Borland.Vcl.Classes.Unit.RegisterClass(TLMDTabSheet.TabSheetFactory.Instance);
		}
	}
}
