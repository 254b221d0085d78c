/*
 * Puts the extended controls on the component palette and binds designer editors to them. The
 * static constructor fills the page-name fields, then forces the class constructors of the
 * runtime, VCL, design-interface and control units, and last calls the empty InitializeExtended.
 * C# runs that constructor before the first use of any static member, so Register always reads
 * CTRL_EXTENDED already set, and the listed control units are already initialised. Register first
 * adds the palette classes under that page name, then binds component editors and one property
 * editor to classes.
 */
namespace ZALNETOR.Vcl.ZALNETORRegExt
{
	using Borland.Delphi.System;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Design.DesignIntf;
	using ZALNETOR.Vcl.ZALNETORAssist;
	using ZALNETOR.Vcl.ZALNETORTrackBar;
	using ZALNETOR.Vcl.ZALNETORStatusBar;
	using ZALNETOR.Vcl.ZALNETORButtonPanel;
	using ZALNETOR.Vcl.ZALNETORScrollBox;
	using ZALNETOR.Vcl.ZALNETORFormDisplay;
	using ZALNETOR.Vcl.ZALNETORFormTabControl;
	using ZALNETOR.Vcl.LMDLImage;
	using ZALNETOR.Vcl.LMDNImage;
	using ZALNETOR.Vcl.ZALNETORFill;
	using ZALNETOR.Vcl.ZALNETORPanelFill;
	using ZALNETOR.Vcl.ZALNETORShadowFill;
	using ZALNETOR.Vcl.ZALNETORProgressFill;
	using ZALNETOR.Vcl.ZALNETORTechnicalLine;
	using ZALNETOR.Vcl.ZALNETORClock;
	using ZALNETOR.Vcl.LMDLEDLabel;
	using ZALNETOR.Vcl.pLMDCE;
	using ZALNETOR.Vcl.pZALNETORPe;
	using ZALNETOR.Vcl.LMDLED;
	using ZALNETOR.Vcl.ZALNETORCustomTrackBar;
	using ZALNETOR.Vcl.ZALNETORCustomLImage;
	using ZALNETOR.Vcl.ZALNETORCustomNImage;
	using ZALNETOR.Vcl.LMDLEDCustomLabel;
	using ZALNETOR.Vcl.ZALNETORTransparent;
	using ZALNETOR.Vcl.ZALNETORCaption;
	using ZALNETOR.Vcl.ZALNETORDateL;
	/// <summary>
	/// The page-name fields are readonly here, so only the static constructor below can set them.
	/// </summary>
	public class Unit
	{
		
		public static readonly string CTRL_CONTAINER;
		
		public static readonly string CTRL_DATABASE;
		
		public static readonly string CTRL_DATABASE_EDIT;
		
		public static readonly string CTRL_DATABASE_LIST;
		
		public static readonly string CTRL_DATABASE_EDIT_LABELED;
		
		public static readonly string CTRL_DATABASE_LIST_LABELED;
		
		public static readonly string CTRL_DIALOG;
		
		public static readonly string CTRL_EXTENDED;
		
		public static readonly string CTRL_MULTIMEDIA;
		
		public static readonly string CTRL_STANDARD;
		
		public static readonly string CTRL_EDIT;
		
		public static readonly string CTRL_EDIT_LABELED;
		
		public static readonly string CTRL_LIST_LABELED;
		
		public static readonly string CTRL_LIST;
		
		public static readonly string CTRL_SYSTEM;
		
		public static readonly string CTRL_FORM;
		
		public static readonly string CTRL_SHELL;
		/// <summary>
		/// Runs once, before the first access to any static member of Unit, in three steps: assign
		/// the page names, initialise the dependencies, then call InitializeExtended.
		/// </summary>
		static Unit()
		{
			CTRL_CONTAINER = "ZALNETOR Cont";
			CTRL_DATABASE = "ZALNETOR DB";
			CTRL_DATABASE_EDIT = "ZALNETOR DB Edit";
			CTRL_DATABASE_LIST = "ZALNETOR DB List";
			CTRL_DATABASE_EDIT_LABELED = "ZALNETOR DB Labeled";
			// Shares its value with the edit field, so both database groups fall on one "ZALNETOR
			// DB Labeled" page.
			CTRL_DATABASE_LIST_LABELED = "ZALNETOR DB Labeled";
			CTRL_DIALOG = "ZALNETOR Dlg";
			CTRL_EXTENDED = "ZALNETOR Ext";
			CTRL_MULTIMEDIA = "ZALNETOR MM";
			CTRL_STANDARD = "ZALNETOR Std";
			CTRL_EDIT = "ZALNETOR Edit";
			// CTRL_EDIT_LABELED and CTRL_LIST_LABELED also share one value, so labeled edit and
			// list controls registered under either name fall on a single "ZALNETOR Labeled" page.
			CTRL_EDIT_LABELED = "ZALNETOR Labeled";
			CTRL_LIST_LABELED = "ZALNETOR Labeled";
			CTRL_LIST = "ZALNETOR List";
			CTRL_SYSTEM = "ZALNETOR Sys";
			CTRL_FORM = "ZALNETOR Form";
			CTRL_SHELL = "ZALNETOR Shell";
			{
				// RunClassConstructor runs a type's static constructor only if it has not run yet,
				// so this block fixes the initialisation order: runtime and VCL units first, then
				// the design interface, then each control unit, all before InitializeExtended and
				// any later Register call.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
				// ZALNETORClass and ZALNETORGraph are not in the using list, but they are still
				// initialised here, before the control units that follow them in this block.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORAssist.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClock.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLED.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonPanel.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORProgressFill.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomTrackBar.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStatusBar.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFill.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTechnicalLine.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTrackBar.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORPanelFill.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShadowFill.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormDisplay.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomLImage.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomNImage.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLEDLabel.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLEDCustomLabel.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormTabControl.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDNImage.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDLImage.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTransparent.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORScrollBox.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCaption.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDateL.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDCE.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPe.Unit).TypeHandle);
				
			} //Unit_Initialize;
			Unit.InitializeExtended();
		}
		
		/// <summary>
		/// Palette entries are registered first and editors after; a class can take an editor
		/// without being on the palette, as TLMDAssistPage and the custom classes below show.
		/// </summary>
		public static void Register()
		{
			string s = CTRL_EXTENDED;
			// Every class in this array lands on the "ZALNETOR Ext" page; a class listed here
			// without a matching editor call below still appears, but only with the default
			// designer behaviour.
			Borland.Vcl.Classes.Unit.RegisterComponents(s, new ComponentClass[]{ TLMDAssist.AssistFactory.Instance, TLMDTrackBar.TrackBarFactory.Instance, TLMDStatusBar.StatusBarFactory.Instance, TLMDButtonPanel.ButtonPanelFactory.Instance, TLMDScrollBox.TLMDScrollBoxFactory.Instance, TLMDFormDisplay.FormDisplayFactory.Instance, TLMDFormTabControl.FormTabControlFactory.Instance, TLMDLImage.LImageFactory.Instance, TLMDNImage.NImageFactory.Instance, TLMDFill.FillFactory.Instance, TLMDPanelFill.PanelFillFactory.Instance, TLMDShadowFill.ShadowFillFactory.Instance, TLMDProgressFill.ProgressFillFactory.Instance, TLMDTechnicalLine.TechnicalLineFactory.Instance, TLMDClock.ClockFactory.Instance, TLMDLEDLabel.LEDLabelFactory.Instance });
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDAssist.AssistFactory.Instance, TLMDAssistComponentEditor.AssistComponentEditorFactory.Instance);
			// The same editor factory also serves TLMDAssistPage, which is not on the palette, so
			// TLMDAssistPage instances in the designer use the same component editor as
			// TLMDAssist.
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDAssistPage.PageCreator.Instance, TLMDAssistComponentEditor.AssistComponentEditorFactory.Instance);
			// The trackbar, LImage, NImage and LED label editors are keyed by TLMDCustomTrackBar,
			// TLMDCustomLImage, TLMDCustomNImage and TLMDLEDCustomLabel, not by the palette
			// entries TLMDTrackBar, TLMDLImage, TLMDNImage and TLMDLEDLabel. Check which class a
			// change touches before moving one of these bindings.
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDCustomTrackBar.CustomTrackBarFactory.Instance, TLMDTrackBarComponentEditor.TrackBarComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDCustomLImage.CustomLImageFactory.Instance, TLMDCustomLImageComponentEditor.CustomLImageComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDCustomNImage.CustomNImageFactory.Instance, TLMDNImageComponentEditor.NImageComponentEditorFactory.Instance);
			// Fill and PanelFill each get their own editor, keyed by the same factory instances
			// that were put on the palette.
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDFill.FillFactory.Instance, TLMDFillComponentEditor.FillComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDPanelFill.PanelFillFactory.Instance, TLMDPanelFillComponentEditor.PanelFillComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDStatusBar.StatusBarFactory.Instance, TLMDStatusBarComponentEditor.StatusBarComponentEditorFactory.Instance);
			// Unlike the calls around it, this binds a property editor. It is keyed by the TLMDLED
			// type and given a null component class instead of one component, so it is not tied to
			// any single palette entry above.
			Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.LMDLED.TLMDLED), (ComponentClass)null, "", TLMDLEDProperty.TLMDLEDPropertyClass.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDLEDCustomLabel.LEDCustomLabelFactory.Instance, TLMDLEDLabelComponentEditor.LEDLabelComponentEditorFactory.Instance);
			// Clock, FormDisplay, ProgressFill, ShadowFill, TechnicalLine and, above, StatusBar
			// are bound through the same factory instances placed on the palette, so each of those
			// palette entries has its own editor.
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDClock.ClockFactory.Instance, TLMDClockComponentEditor.ClockComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDFormDisplay.FormDisplayFactory.Instance, TLMDFormDisplayComponentEditor.FormDisplayComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDProgressFill.ProgressFillFactory.Instance, TLMDProgressFillComponentEditor.ProgressFillComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDShadowFill.ShadowFillFactory.Instance, TLMDShadowFillComponentEditor.ShadowFillComponentEditorFactory.Instance);
			Borland.Vcl.Design.DesignIntf.Unit.RegisterComponentEditor(TLMDTechnicalLine.TechnicalLineFactory.Instance, TLMDTechnicalLineComponentEditor.TechnicalLineComponentEditorFactory.Instance);
		} //Unit.Register;
		/// <summary>
		/// Empty hook called last by the static constructor; any setup put here runs once, after
		/// the page names and every listed dependency are initialised.
		/// </summary>
		public static void InitializeExtended()
		{
		} //Unit.InitializeExtended;
	} //Unit;
}
