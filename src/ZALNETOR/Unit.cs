/*
 * Registers design-time property editors with the VCL designer, and a bitmask read from the
 * registry switches some of them on or off. The static constructor first runs the type
 * initializers of the runtime, VCL and component units that the registrations refer to, then calls
 * the empty ReservedHook. This means those units are set up before Register or any field of this
 * class is used. Register reads the bitmask and registers up to four optional editor groups
 * according to its low four bits. It then registers a fixed set of editors for the library's own
 * property types, whatever the mask says. Seventeen public category strings are also exposed here.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR
{
	namespace Vcl
	{
		namespace ZALNETORRegPropertyEditors
		{
			public class Unit
			{
				/// <summary>
				/// Category captions are public static readonly fields, not const. Their
				/// initializers run as part of this type's static initialization, before the static
				/// constructor body below. A caller reading one of them therefore also triggers the
				/// chain of unit initializations.
				/// </summary>
				public static readonly string CTRL_CONTAINER = "ZALNETOR Cont";
				public static readonly string CTRL_DATABASE = "ZALNETOR DB";
				public static readonly string CTRL_DATABASE_EDIT = "ZALNETOR DB Edit";
				public static readonly string CTRL_DATABASE_LIST = "ZALNETOR DB List";
				public static readonly string CTRL_DATABASE_EDIT_LABELED = "ZALNETOR DB Labeled";
				public static readonly string CTRL_DATABASE_LIST_LABELED = "ZALNETOR DB Labeled";
				public static readonly string CTRL_DIALOG = "ZALNETOR Dlg";
				public static readonly string CTRL_EXTENDED = "ZALNETOR Ext";
				public static readonly string CTRL_MULTIMEDIA = "ZALNETOR MM";
				public static readonly string CTRL_STANDARD = "ZALNETOR Std";
				public static readonly string CTRL_EDIT = "ZALNETOR Edit";
				public static readonly string CTRL_EDIT_LABELED = "ZALNETOR Labeled";
				public static readonly string CTRL_LIST_LABELED = "ZALNETOR Labeled";
				public static readonly string CTRL_LIST = "ZALNETOR List";
				public static readonly string CTRL_SYSTEM = "ZALNETOR Sys";
				public static readonly string CTRL_FORM = "ZALNETOR Form";
				public static readonly string CTRL_SHELL = "ZALNETOR Shell";

				/// <summary>
				/// The CLR runs this at most once, before the first access to any static member of
				/// Unit. Each RunClassConstructor call forces the named type's initializer
				/// immediately, in the listed order, and does nothing for a type that is already
				/// initialized. If any of those initializers throws, the call raises
				/// TypeInitializationException. This constructor then fails, and Unit stays
				/// unusable for the rest of the process.
				/// </summary>
				static Unit()
				{
					// The base runtime and core VCL units come first, so the component units that
					// follow can rely on them being initialized.
					RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ComCtrls.Unit).TypeHandle);
					// The component units are listed so that every type passed to
					// RegisterPropertyEditor in Register has its unit initialized before
					// registration starts.
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORImageList.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORInformationLabel.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonLayout.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCont.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDFXCaption.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSmallBar.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGradient.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShadow.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShapeFill.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomMaskEdit.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomMemo.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORAssist.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClock.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWave.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFillObject.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCaption.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTransparent.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDateL.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStarter.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimpleBevel.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORApplicationCtrl.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTeeth.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonBase.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDateTime.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShape.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORPointList.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBitmapEffectObject.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORAlphaObject.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomControl.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomGroupBox.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComboBox.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomListBox.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomScrollBox.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORControl.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseEdit.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomEdit.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDSBar.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDSBtn.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonPanel.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORIniCtrl.Unit).TypeHandle);
					// This is the unit that supplies every property editor class registered in
					// Register.
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPe.Unit).TypeHandle);
					// The designer interface unit provides RegisterPropertyEditor. The Controls
					// and Registry units provide TControl and TRegIniFile, which Register uses
					// directly.
					RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Registry.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDSECst.Unit).TypeHandle);
					RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFaceController.Unit).TypeHandle);
					// Called last, after every forced initializer has finished. Its body is empty,
					// so it currently adds nothing to initialization.
					ReservedHook();
				}

				/// <summary>
				/// Must run inside the designer, because RegisterPropertyEditor hands each editor
				/// to the IDE. Calling it twice registers everything twice. The result depends on
				/// the registry value at call time, so changes to that value only take effect on
				/// the next call.
				/// </summary>
				public static void Register()
				{
					// Bitmask that selects the optional editor groups. Bit 1 is the generic string
					// editor, bit 2 the control Hint editor, bit 4 the caption editor and bit 8
					// the string-list editors. Higher bits are ignored.
					int edSE;
					// TRegIniFile treats the key as sections and values. Here the "Shared" section
					// and the "EditorOptionsSE" value are read under this key.
					Borland.Vcl.Registry.TRegIniFile MyRegIniFile = new Borland.Vcl.Registry.TRegIniFile("SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003");

					try
					{
						// The default of 15 (binary 1111) applies when the value is absent, and it
						// turns on all four optional groups. A stored 5 (binary 0101) enables only
						// the string editor (1) and the caption editor (4). A stored 0 registers
						// none of them, but the fixed list below is still registered.
						edSE = MyRegIniFile.ReadInteger("Shared", "EditorOptionsSE", 15);
					}
					finally
					{
						// The finally block frees the registry object even if ReadInteger throws.
						// In that case the exception propagates and no editors are registered, so
						// edSE is never read unassigned.
						MyRegIniFile.Free();
					}

					// A null component class with an empty property name follows the DesignIntf
					// convention of matching every string property on every component.
					if ((1 & edSE) == 1)
						Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(string), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDStringProperty.TLMDStringPropertyClass.Instance);

					// This editor is limited to string properties named "Hint" on TControl and its
					// descendants, so Hint properties on non-control components keep their default
					// editor.
					if ((2 & edSE) == 2)
						Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(string), Borland.Vcl.Controls.TControl.TControlFactory.Instance, "Hint", ZALNETOR.Vcl.pZALNETORPe.TLMDHintProperty.TLMDHintPropertyClass.Instance);

					// This applies to every TCaption-typed property on any component, not only to
					// captions of this library's controls.
					if ((4 & edSE) == 4)
						Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(Borland.Vcl.Controls.TCaption), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDStdCaptionProperty.TLMDStdCaptionPropertyClass.Instance);

					// Bit 8 registers a single editor for TStrings properties, repeated once for
					// each of six component base classes. TStrings properties on components
					// outside these hierarchies are not affected. A new base class needs its own
					// line here.
					if ((8 & edSE) == 8)
					{
						// Each factory Instance stands for a component class, which limits the
						// registration to that class and its descendants; any property name
						// matches because the name is empty.
						Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(Borland.Vcl.Classes.TStrings), ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory.Instance, "", ZALNETOR.Vcl.pZALNETORPe.TLMDStringListProperty.TLMDStringListPropertyClass.Instance);
						Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(Borland.Vcl.Classes.TStrings), ZALNETOR.Vcl.ZALNETORCustomControl.TLMDCustomControl.TLMDCustomControlFactory.Instance, "", ZALNETOR.Vcl.pZALNETORPe.TLMDStringListProperty.TLMDStringListPropertyClass.Instance);
						Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(Borland.Vcl.Classes.TStrings), ZALNETOR.Vcl.ZALNETORControl.TLMDControl.TLMDControlFactory.Instance, "", ZALNETOR.Vcl.pZALNETORPe.TLMDStringListProperty.TLMDStringListPropertyClass.Instance);
						Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(Borland.Vcl.Classes.TStrings), ZALNETOR.Vcl.ZALNETORCustomComboBox.TLMDCustomComboBox.CustomComboBoxFactoryBase.Instance, "", ZALNETOR.Vcl.pZALNETORPe.TLMDStringListProperty.TLMDStringListPropertyClass.Instance);
						Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(Borland.Vcl.Classes.TStrings), ZALNETOR.Vcl.ZALNETORCustomListBox.TLMDCustomListBox.TLMDCustomListBoxFactory.Instance, "", ZALNETOR.Vcl.pZALNETORPe.TLMDStringListProperty.TLMDStringListPropertyClass.Instance);
						Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(Borland.Vcl.Classes.TStrings), ZALNETOR.Vcl.ZALNETORCustomScrollBox.TLMDCustomScrollBox.TLMDCustomScrollBoxFactory.Instance, "", ZALNETOR.Vcl.pZALNETORPe.TLMDStringListProperty.TLMDStringListPropertyClass.Instance);
					}

					// These registrations run whatever edSE holds. Only the DateTimeFormat
					// property of the information label gets this editor, so a TLMDDateTimeFormat
					// property with another name or on another component does not.
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORClass.TLMDDateTimeFormat), ZALNETOR.Vcl.ZALNETORInformationLabel.TLMDInformationLabel.TLMDInformationLabelFactory.Instance, "DateTimeFormat", ZALNETOR.Vcl.pZALNETORPe.TLMDDateTimeFormatProperty.TLMDDateTimeFormatPropertyClass.Instance);
					// From here on, most entries pass null and an empty name, so the editor covers
					// every property of that type on every component.
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDTextAndGlyphProperty.TLMDTextAndGlyphPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDButtonLayoutProperty.TLMDButtonLayoutPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDCustomImageListProperty.TLMDCustomImageListPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORImageList.TLMDImageList), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDImageListProperty.TLMDImageListPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORWave.TLMDWave), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDWaveProperty.TLMDWavePropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDAboutVarProperty.TLMDAboutVarPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDBevelProperty.TLMDBevelPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMD3DProperty.TLMD3DPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDFxProperty.TLMDFxPropertyClass.Instance);
					// The bitmap-effect and alpha types share a single editor class, so a change
					// to that editor affects both property types.
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORBitmapEffectObject.TLMDBitmapEffectObject), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDSpecialEdition.TLMDSpecialEditionClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORAlphaObject.TLMDAlphaObject), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDSpecialEdition.TLMDSpecialEditionClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDSmallBarProperty.TLMDSmallBarPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDGradientProperty.TLMDGradientPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDShadowProperty.TLMDShadowPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDShapeFillProperty.TLMDShapeFillPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDFillObjectProperty.TLMDFillObjectPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDPointListProperty.TLMDPointListPropertyClass.Instance);
					// The Mask editor is tied to string properties named "Mask" on the custom
					// mask-edit hierarchy, so other string properties there keep whichever string
					// editor bit 1 selected.
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(string), ZALNETOR.Vcl.ZALNETORCustomMaskEdit.TLMDCustomMaskEdit.CustomMaskEditFactoryBase.Instance, "Mask", ZALNETOR.Vcl.pZALNETORPe.TLMDMaskProperty.TLMDMaskPropertyClass.Instance);
					// Memo Lines use their own strings type, so this entry is separate from the
					// TStrings editors in the bit-8 group. Only a property named "Lines" on the
					// custom memo hierarchy is matched.
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMemoStrings), ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDCustomMemo.CustomMemoFactoryBase.Instance, "Lines", ZALNETOR.Vcl.pZALNETORPe.TLMDMemoLinesProperty.TLMDMemoLinesPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORTransparent.TLMDTransparent), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDTransparentProperty.TLMDTransparentPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDCaptionProperty.TLMDCaptionPropertyClass.Instance);
					// Only the "HelpFile" string property on the application-control component
					// gets the file-name editor.
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(string), ZALNETOR.Vcl.ZALNETORApplicationCtrl.TLMDApplicationCtrl.ApplicationCtrlFactory.Instance, "HelpFile", ZALNETOR.Vcl.pZALNETORPe.TLMDHelpFileNameProperty.TLMDHelpFileNamePropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORDateTime.TLMDDateTime), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDDateTimeProperty.TLMDDateTimePropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonFace), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDButtonFaceProperty.TLMDButtonFacePropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDSimpleBevelProperty.TLMDSimpleBevelPropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDShapeProperty.TLMDShapePropertyClass.Instance);
					Borland.Vcl.Design.DesignIntf.Unit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeeth), null, "", ZALNETOR.Vcl.pZALNETORPe.TLMDTeethProperty.TLMDTeethPropertyClass.Instance);
				} // Register (PUBLIC)

				/// <summary>
				/// The static constructor calls this after all forced initializers have run. It is
				/// public with an empty body, so calling it directly has no effect.
				/// </summary>
				public static void ReservedHook()
				{
				} // ReservedHook (PUBLIC)
			}
		}
	}
}
