/*
 * Declares an empty Unit class in this namespace; it registers nothing.
 */
namespace ZALNETOR.Vcl.pZALNETORStringListEditorDlg {
	using Borland.Vcl;
	using Borland.Vcl.Classes;
	using ZALNETOR.Vcl.ZALNETORStringList;

	[System.ComponentModel.DesignerCategory("")]
	public class Unit {
	}
}
