/*
 * Registers the bitmap list item factory with the VCL class registry; the static constructor
 * triggers this the first time Unit is used.
 */
namespace ZALNETOR.Vcl.pZALNETORBitmapListEditorDlg {
	using Borland.Vcl;
	using Borland.Vcl.Classes;
	using ZALNETOR.Vcl.ZALNETORBitmapList;

	[System.ComponentModel.DesignerCategory("")]
	public class Unit {
		static Unit() {
			Unit.RegisterEditorClasses();
		}
		public static void RegisterEditorClasses() {
			// One-element array, sized to the single factory being registered.
			Borland.Delphi.System.ComponentClass[] classes = new Borland.Delphi.System.ComponentClass[1];
			classes[0] = TLMDBitmapListItem.BitmapListItemFactory.Instance;
			Borland.Vcl.Classes.Unit.RegisterClasses(classes);
		}
	}
}
