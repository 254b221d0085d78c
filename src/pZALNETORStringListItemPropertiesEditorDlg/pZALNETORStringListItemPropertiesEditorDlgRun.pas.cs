/*
 * Declares a Unit class with one public static TLMDfrmsiprop field, shared by all callers.
 */
namespace ZALNETOR.Vcl.pZALNETORStringListItemPropertiesEditorDlg {
	using Borland.Vcl;
	using Borland.Vcl.Windows;

	[System.ComponentModel.DesignerCategory("")]
	public class Unit {
		public static TLMDfrmsiprop LMDfrmsiprop;
	}
}
