/*
 * The static constructor starts, in the listed order, each unit the bitmap properties dialog uses:
 * the Delphi system unit, the VCL units, then the component units.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORBitmapPropertiesEditorDlg
{
	/// <summary>
	/// Start-up of the bitmap properties dialog unit (TLMDFrmprop): the units it uses are
	/// initialized first.
	/// </summary>
	public class Unit
	{
		/// <summary>
		/// The sequence is fixed. Any unit already started by an earlier caller is skipped, because
		/// its static constructor runs only once.
		/// </summary>
		static Unit()
		{
			// The system unit leads the list, so it is initialized before any of the VCL or
			// component units that follow.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtDlgs.Unit).TypeHandle);
			// From here on come the component units. An exception in any of them surfaces as
			// TypeInitializationException and stops the rest of the sequence.
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGroupBox.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCheckBox.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSpinEdit.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimpleLabel.Unit).TypeHandle);
		}
	}
}
