/*
 * Places the list and combo box controls on the "ZALNETOR List" palette page and binds component
 * editors to them. The static constructor first sets the page-name fields. It then runs the class
 * constructors of the runtime, VCL, design-interface, class and graph units and of each list
 * control unit, and last calls the empty InitializeListControls. Register reads CTRL_LIST after
 * that constructor has run, adds the palette classes under that name, and then pairs classes with
 * editors.
 */
namespace ZALNETOR.Vcl.ZALNETORRegListControls
{
	using Borland.Delphi.System;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Design.DesignIntf;
	using ZALNETOR.Vcl.ZALNETORListBox;
	using ZALNETOR.Vcl.ZALNETORComboBox;
	using ZALNETOR.Vcl.ZALNETORImageListBox;
	using ZALNETOR.Vcl.ZALNETORImageComboBox;
	using ZALNETOR.Vcl.ZALNETORFontComboBox;
	using ZALNETOR.Vcl.ZALNETORPrinterComboBox;
	using ZALNETOR.Vcl.ZALNETORDriveComboBox;
	using ZALNETOR.Vcl.ZALNETORColorComboBox;
	using ZALNETOR.Vcl.ZALNETORFontSizeComboBox;
	using ZALNETOR.Vcl.ZALNETORCustomListBox;
	using ZALNETOR.Vcl.pLMDCE;
	using ZALNETOR.Vcl.pZALNETORPe;
	/// <summary>
	/// Registers the list and combo box controls on the "ZALNETOR List" page and attaches their
	/// designer editors.
	/// </summary>
	public class Unit
	{
		
		/// <summary>
		/// Public and writable, so a change to CTRL_LIST before Register is called moves the list
		/// controls to another page.
		/// </summary>
		public static string CTRL_CONTAINER;
		
		public static string CTRL_DATABASE;
		
		public static string CTRL_DATABASE_EDIT;
		
		public static string CTRL_DATABASE_LIST;
		
		public static string CTRL_DATABASE_EDIT_LABELED;
		
		public static string CTRL_DATABASE_LIST_LABELED;
		
		public static string CTRL_DIALOG;
		
		public static string CTRL_EXTENDED;
		
		public static string CTRL_MULTIMEDIA;
		
		public static string CTRL_STANDARD;
		
		public static string CTRL_EDIT;
		
		public static string CTRL_EDIT_LABELED;
		
		public static string CTRL_LIST_LABELED;
		
		public static string CTRL_LIST;
		
		public static string CTRL_SYSTEM;
		
		public static string CTRL_FORM;
		
		public static string CTRL_SHELL;
		/// <summary>
		/// Runs once, before the first use of any static member, so the names are set before
		/// Register reads them; the order is names, then dependencies, then InitializeListControls.
		/// </summary>
		static Unit()
		{
			CTRL_CONTAINER = "ZALNETOR Cont";
			CTRL_DATABASE = "ZALNETOR DB";
			CTRL_DATABASE_EDIT = "ZALNETOR DB Edit";
			CTRL_DATABASE_LIST = "ZALNETOR DB List";
			CTRL_DATABASE_EDIT_LABELED = "ZALNETOR DB Labeled";
			CTRL_DATABASE_LIST_LABELED = "ZALNETOR DB Labeled";
			CTRL_DIALOG = "ZALNETOR Dlg";
			CTRL_EXTENDED = "ZALNETOR Ext";
			CTRL_MULTIMEDIA = "ZALNETOR MM";
			CTRL_STANDARD = "ZALNETOR Std";
			CTRL_EDIT = "ZALNETOR Edit";
			CTRL_EDIT_LABELED = "ZALNETOR Labeled";
			CTRL_LIST_LABELED = "ZALNETOR Labeled";
			CTRL_LIST = "ZALNETOR List";
			CTRL_SYSTEM = "ZALNETOR Sys";
			CTRL_FORM = "ZALNETOR Form";
			CTRL_SHELL = "ZALNETOR Shell";
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
				// ZALNETORClass and ZALNETORGraph are not in the using list, but they are
				// initialised here ahead of the list and combo box units.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORListBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORComboBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORImageListBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORImageComboBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFontComboBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORPrinterComboBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDriveComboBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORColorComboBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFontSizeComboBox.Unit).TypeHandle);
				// Register binds an editor to TLMDCustomListBox's factory, so its unit is
				// initialised here too, although that class is not on the palette.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomListBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDCE.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPe.Unit).TypeHandle);
				
			} //Unit_Initialize;
			Unit.InitializeListControls();
		}
		
		/// <summary>
		/// Palette registration comes first, then the editor bindings; a class given an editor need
		/// not be on the palette, as TLMDCustomListBox shows.
		/// </summary>
		public static void Register()
		{
			string s = CTRL_LIST;
			// Printer, drive and font size combo boxes get no editor below, so they keep the
			// default designer behaviour.
			Borland.Vcl.Classes.Unit.RegisterComponents(s, new ComponentClass[]{ TLMDListBox.TLMDListBoxFactory.Instance, TLMDImageListBox.ImageListBoxFactory.Instance, TLMDComboBox.ComboBoxFactory.Instance, TLMDImageComboBox.ImageComboBoxFactory.Instance, TLMDColorComboBox.ColorComboBoxFactory.Instance, TLMDFontComboBox.FontComboBoxFactory.Instance, TLMDFontSizeComboBox.FontSizeComboBoxFactory.Instance, TLMDPrinterComboBox.PrinterComboBoxFactory.Instance, TLMDDriveComboBox.DriveComboBoxFactory.Instance });
			// The color, font and image combo box editors and the image list box editor are keyed
			// by the same factory instances placed on the palette.
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDColorComboBox.ColorComboBoxFactory.Instance, TLMDColorComboBoxComponentEditor.ColorComboBoxComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDFontComboBox.FontComboBoxFactory.Instance, TLMDFontComboBoxComponentEditor.FontComboBoxComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDImageComboBox.ImageComboBoxFactory.Instance, TLMDImageComboBoxComponentEditor.ImageComboBoxComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDImageListBox.ImageListBoxFactory.Instance, TLMDImageListBoxComponentEditor.ImageListBoxComponentEditorFactory.Instance);
			// TLMDCustomListBox, which is not on the palette, and TLMDListBox, which is, are each
			// given their own editor class.
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDCustomListBox.TLMDCustomListBoxFactory.Instance, TLMDCustomListBoxComponentEditor.CustomListBoxComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDListBox.TLMDListBoxFactory.Instance, TLMDListBoxComponentEditor.ListBoxComponentEditorFactory.Instance);
		} //Unit.Register;
		/// <summary>
		/// Empty hook run last in the static constructor, once the page names and every listed unit
		/// are ready.
		/// </summary>
		public static void InitializeListControls()
		{
		} //Unit.InitializeListControls;
	} //Unit;
}
