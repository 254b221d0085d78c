/*
 * The static constructor starts each unit in the list in the written order, at most once, before
 * anything in the dialog unit runs.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORAviEditorDlg
{
	/// <summary>
	/// Start-up of the AVI editor dialog unit (TLMDFrmcavi): the units it uses are initialized
	/// first.
	/// </summary>
	public class Unit
	{
		/// <summary>
		/// RunClassConstructor does nothing for a unit whose static constructor has already run, so
		/// units shared with other dialogs are initialized only once.
		/// </summary>
		static Unit()
		{
			// The Delphi system unit goes first, so it is ready before any later unit in the list
			// is started.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComCtrls.Unit).TypeHandle);
			// If one of these static constructors throws, TypeInitializationException propagates
			// out of this one, and the units further down are not started.
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDrawEdge.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormStyler.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORImageList.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
		}
	}
}
