/*
 * Puts the form-level components on the "ZALNETOR Form" palette page and binds a component editor
 * to four classes. The static constructor sets the page-name fields, forces the class constructors
 * of the runtime, VCL, design-interface and form units, and then calls the empty InitializeForms.
 * C# runs that constructor on first use of any static member, so Register runs after it and reads
 * CTRL_FORM at the moment it is called.
 */
namespace ZALNETOR.Vcl.ZALNETORRegForm
{
	using Borland.Delphi.System;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Design.DesignIntf;
	using ZALNETOR.Vcl.ZALNETORFormA;
	using ZALNETOR.Vcl.ZALNETORFormStyler;
	using ZALNETOR.Vcl.ZALNETORFormFill;
	using ZALNETOR.Vcl.ZALNETORFormShadow;
	using ZALNETOR.Vcl.pLMDCE;
	using ZALNETOR.Vcl.pZALNETORPe;
	using ZALNETOR.Vcl.ZALNETORBack;
	using ZALNETOR.Vcl.ZALNETORCustomFormFill;
	/// <summary>
	/// Registers the form-level components on the "ZALNETOR Form" page and attaches their designer
	/// editors.
	/// </summary>
	public class Unit
	{
		
		/// <summary>
		/// Unlike the extended-controls unit, these fields are not readonly, so any code can
		/// reassign them; Register uses whatever CTRL_FORM holds when it is called.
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
			// Both labeled fields share "ZALNETOR Labeled", so components registered under either
			// name go to one page.
			CTRL_EDIT_LABELED = "ZALNETOR Labeled";
			CTRL_LIST_LABELED = "ZALNETOR Labeled";
			CTRL_LIST = "ZALNETOR List";
			CTRL_SYSTEM = "ZALNETOR Sys";
			CTRL_FORM = "ZALNETOR Form";
			CTRL_SHELL = "ZALNETOR Shell";
			{
				// Each RunClassConstructor call runs that type's static constructor only if it has
				// not already run, so this block fixes the order in which the form units come up,
				// ahead of InitializeForms.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomFormFill.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormStyler.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormDisplay.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormTabControl.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormA.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBack.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormFill.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormShadow.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDCE.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPe.Unit).TypeHandle);
				
			} //Unit_Initialize;
			Unit.InitializeForms();
		}
		
		public static void Register()
		{
			string s = CTRL_FORM;
			// TLMDBack enters the palette through BackClassInfo.Prototype instead of a factory
			// Instance, and no editor is bound to it below, so it keeps the default designer
			// behaviour.
			Borland.Vcl.Classes.Unit.RegisterComponents(s, new ComponentClass[]{ TLMDForm.FormFactory.Instance, TLMDBack.BackClassInfo.Prototype, TLMDFormFill.FormFillFactory.Instance, TLMDFormShadow.FormShadowFactory.Instance, TLMDFormStyler.FormStylerFactory.Instance });
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDForm.FormFactory.Instance, TLMDFormComponentEditor.FormComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDFormStyler.FormStylerFactory.Instance, TLMDFormStylerComponentEditor.FormStylerComponentEditorFactory.Instance);
			// This editor is bound to TLMDCustomFormFill.FormFillFactory, a different class from
			// the TLMDFormFill entry on the palette.
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDCustomFormFill.FormFillFactory.Instance, TLMDFormFillComponentEditor.FormFillComponentEditorFactory.Instance);
			// TLMDFormShadow is paired with TLMDShadowComponentEditor, whose name lacks "Form", so
			// match these bindings by the factory, not by name, when changing them.
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDFormShadow.FormShadowFactory.Instance, TLMDShadowComponentEditor.ShadowComponentEditorFactory.Instance);
		} //Unit.Register;
		/// <summary>
		/// Empty hook called last in the static constructor, after every listed unit is
		/// initialised.
		/// </summary>
		public static void InitializeForms()
		{
		} //Unit.InitializeForms;
	} //Unit;
}
