using System;
using System.Linq;
using Borland.Delphi.System;
using Borland.Vcl.Design.DesignIntf;
using Xunit;
using ClassesUnit = Borland.Vcl.Classes.Unit;
using DesignIntfUnit = Borland.Vcl.Design.DesignIntf.Unit;

namespace ZALNETOR.Vcl.Tests
{
  /// <summary>The IDE's part: it loads the registration units once, calling each one's Register().</summary>
  internal static class TheIDE
  {
    /// <summary>
    /// Set before the Register() calls, so the units are registered at most once per process
    /// however many tests call Load.
    /// </summary>
    static bool FLoaded;

    internal static void Load()
    {
      if (FLoaded) return;
      FLoaded = true;
      ZALNETORRegStd.Unit.Register();
      ZALNETORRegExt.Unit.Register();
      ZALNETORRegSys.Unit.Register();
      ZALNETORRegMM.Unit.Register();
      ZALNETORRegListControls.Unit.Register();
      ZALNETORRegEditControls.Unit.Register();
      ZALNETORRegContainer.Unit.Register();
      ZALNETORRegDialogs.Unit.Register();
      ZALNETORRegForm.Unit.Register();
      ZALNETORRegShell.Unit.Register();
      ZALNETORRegPropertyEditors.Unit.Register();
    }
  }

  public class DesignTimeTests
  {
    /// <summary>
    /// Each page with its classes in the order the page holds them. The comparison is exact and
    /// ordered, so a class added to a page goes into this list at the position Register() gives it.
    /// </summary>
    static readonly (string Page, string[] Classes)[] Palette =
    {
      ("ZALNETOR Std", new[] { "TLMDSimpleLabel", "TLMDLabel", "TLMDDockLabel", "TLMDGlyphLabel", "TLMDInformationLabel", "TLMDStaticText", "TLMDSpeedButton", "TLMDDockSpeedButton", "TLMDButton", "TLMDDockButton", "TLMDSimplePanel", "TLMDBackPanel", "TLMDDrawEdge", "TLMDProgress", "TLMDGroupBox", "TLMDCheckBox", "TLMDRadioButton", "TLMDRadioGroup", "TLMDCheckGroup", "TLMDScrollBar" }),
      ("ZALNETOR Ext", new[] { "TLMDAssist", "TLMDTrackBar", "TLMDStatusBar", "TLMDButtonPanel", "TLMDScrollBox", "TLMDFormDisplay", "TLMDFormTabControl", "TLMDLImage", "TLMDNImage", "TLMDFill", "TLMDPanelFill", "TLMDShadowFill", "TLMDProgressFill", "TLMDTechnicalLine", "TLMDClock", "TLMDLEDLabel" }),
      ("ZALNETOR Sys", new[] { "TLMDApplicationCtrl", "TLMDTimerPool", "TLMDIniCtrl", "TLMDMRUList", "TLMDOneInstance", "TLMDSysInfo", "TLMDHint", "TLMDShapeHint", "TLMDMessageHint", "TLMDFMDrop", "TLMDTrayIcon", "TLMDGlobalHotKey", "TLMDHideNonVC", "TLMDMousePositioner", "TLMDMouseFencer", "TLMDStopWatch" }),
      ("ZALNETOR MM", new[] { "TLMDLabelFill", "TLMDGraphicLabel", "TLMDScrollText", "TLMDMMButton", "TLMDShapeButton", "TLMD3DEffectButton", "TLMDHiTimer", "TLMDShapeControl", "TLMDRepeatedShape", "TLMDAniCtrl" }),
      ("ZALNETOR List", new[] { "TLMDListBox", "TLMDImageListBox", "TLMDComboBox", "TLMDImageComboBox", "TLMDColorComboBox", "TLMDFontComboBox", "TLMDFontSizeComboBox", "TLMDPrinterComboBox", "TLMDDriveComboBox" }),
      ("ZALNETOR Edit", new[] { "TLMDEdit", "TLMDMemo", "TLMDMaskEdit", "TLMDSpinEdit", "TLMDBrowseEdit", "TLMDColorEdit", "TLMDFileOpenEdit", "TLMDFileSaveEdit" }),
      ("ZALNETOR Cont", new[] { "TLMDContainerCtrl", "TLMDBitmapList", "TLMDImageList", "TLMDImageListConnector", "TLMDStringList", "TLMDWaveComp", "TLMDWaveList" }),
      ("ZALNETOR Dlg", new[] { "TLMDAboutDlg", "TLMDBrowseDlg", "TLMDDirDlg", "TLMDTipDlg", "TLMDWindowListDlg", "TLMDMessageBoxDlg" }),
      ("ZALNETOR Form", new[] { "TLMDForm", "TLMDBack", "TLMDFormFill", "TLMDFormShadow", "TLMDFormStyler" }),
      ("ZALNETOR Shell", new[] { "TLMDStarter" }),
    };

    // Each class a registration unit gives an editor, and that editor; a descendant finds it too.
    static readonly (string Component, string Editor)[] Editors =
    {
      ("TLMDBaseLabel", "TLMDLabelComponentEditor"), ("TLMDSimpleLabel", "TLMDLabelComponentEditor"), ("TLMDInformationLabel", "TLMDInfoLabelComponentEditor"),
      ("TLMDSpeedButton", "TLMDBaseGraphicButtonComponentEditor"), ("TLMDButton", "TLMDCustomButtonComponentEditor"), ("TLMDDrawEdge", "TLMDDrawEdgeComponentEditor"),
      ("TLMDSimplePanel", "TLMDSimplePanelComponentEditor"), ("TLMDBackPanel", "TLMDBackPanelComponentEditor"), ("TLMDProgress", "TLMDProgressComponentEditor"),
      ("TLMDRadioGroup", "TLMDCustomButtonGroupComponentEditor"), ("TLMDGroupBox", "TLMDGroupBoxComponentEditor"), ("TLMDCheckBox", "TLMDButtonControlComponentEditor"),
      ("TLMDScrollBar", "TLMDScrollBarComponentEditor"), ("TLMDAssist", "TLMDAssistComponentEditor"), ("TLMDAssistPage", "TLMDAssistComponentEditor"),
      ("TLMDTrackBar", "TLMDTrackBarComponentEditor"), ("TLMDLImage", "TLMDCustomLImageComponentEditor"), ("TLMDAniCtrl", "TLMDCustomLImageComponentEditor"),
      ("TLMDNImage", "TLMDNImageComponentEditor"), ("TLMDFill", "TLMDFillComponentEditor"), ("TLMDPanelFill", "TLMDPanelFillComponentEditor"),
      ("TLMDStatusBar", "TLMDStatusBarComponentEditor"), ("TLMDLEDLabel", "TLMDLEDLabelComponentEditor"), ("TLMDClock", "TLMDClockComponentEditor"),
      ("TLMDFormDisplay", "TLMDFormDisplayComponentEditor"), ("TLMDProgressFill", "TLMDProgressFillComponentEditor"), ("TLMDShadowFill", "TLMDShadowFillComponentEditor"),
      ("TLMDTechnicalLine", "TLMDTechnicalLineComponentEditor"), ("TLMDHideNonVC", "TLMDHideNonVCEditor"), ("TLMDMousePositioner", "TLMDMousePosEditor"),
      ("TLMDHint", "TLMDHintComponentEditor"), ("TLMDShapeHint", "TLMDShapeHintComponentEditor"), ("TLMDMessageHint", "TLMDShapeHintComponentEditor"),
      ("TLMDLabelFill", "TLMDLabelFillComponentEditor"), ("TLMDGraphicLabel", "TLMDGraphicLabelComponentEditor"), ("TLMDShapeControl", "TLMDCustomShapeComponentEditor"),
      ("TLMDScrollText", "TLMDScrollTextComponentEditor"), ("TLMDColorComboBox", "TLMDColorComboBoxComponentEditor"), ("TLMDFontComboBox", "TLMDFontComboBoxComponentEditor"),
      ("TLMDImageComboBox", "TLMDImageComboBoxComponentEditor"), ("TLMDImageListBox", "TLMDImageListBoxComponentEditor"), ("TLMDCustomListBox", "TLMDCustomListBoxComponentEditor"),
      ("TLMDListBox", "TLMDListBoxComponentEditor"), ("TLMDEdit", "TLMDEditComponentEditor"), ("TLMDSpinEdit", "TLMDEditComponentEditor"), ("TLMDMemo", "TLMDMemoComponentEditor"),
      ("TLMDContainerCtrl", "TLMDContainerComponentEditor"), ("TLMDImageList", "TLMDImageListEditor"), ("TLMDBitmapList", "TLMDBitmapListEditor"),
      ("TLMDStringList", "TLMDStringListEditor"), ("TLMDWaveComp", "TLMDWaveEditor"), ("TLMDWaveList", "TLMDWaveListEditor"), ("TLMDMessageBoxDlg", "TLMDMessageBoxComponentEditor"),
      ("TLMDDirDlg", "TLMDDlgEditor"), ("TLMDBrowseDlg", "TLMDBrowseDlgEditor"), ("TLMDForm", "TLMDFormComponentEditor"), ("TLMDFormStyler", "TLMDFormStylerComponentEditor"),
      ("TLMDFormFill", "TLMDFormFillComponentEditor"), ("TLMDBack", "TLMDFormFillComponentEditor"), ("TLMDFormShadow", "TLMDShadowComponentEditor"), ("TLMDStarter", "TLMDStarterEditor"),
    };

    // Property editors of the registration units: the property's type, a component with it, the
    // property's name, and the editor found for it.
    static readonly (Type Type, string Component, string Name, string Editor)[] PropertyEditors =
    {
      (typeof(LMDLED.TLMDLED), "TLMDLEDLabel", "LED", "TLMDLEDProperty"),
      (typeof(ZALNETORBevel.TLMDBevel), "TLMDSimplePanel", "Bevel", "TLMDBevelProperty"),
      (typeof(string), "TLMDButton", "Hint", "TLMDHintProperty"),
      (typeof(string), "TLMDMaskEdit", "Mask", "TLMDMaskProperty"),
      (typeof(string), "TLMDApplicationCtrl", "HelpFile", "TLMDHelpFileNameProperty"),
      (typeof(Borland.Vcl.Classes.TStrings), "TLMDListBox", "Items", "TLMDStringListProperty"),
      (typeof(ZALNETORClass.TLMDDateTimeFormat), "TLMDInformationLabel", "DateTimeFormat", "TLMDDateTimeFormatProperty"),
      (typeof(ZALNETORCustomMemo.TLMDMemoStrings), "TLMDMemo", "Lines", "TLMDMemoLinesProperty"),
    };

    /// <summary>
    /// Finds a library class by its simple name among the top-level types of the assembly holding
    /// ZALNETORRegStd.Unit. Single throws when no type or more than one has that name, so every
    /// name in the tables must be unique there.
    /// </summary>
    static Type LibraryType(string Name)
    {
      // Nested types are skipped; only top-level classes are matched.
      return typeof(ZALNETORRegStd.Unit).Assembly.GetTypes().Single(t => t.Name == Name && !t.IsNested);
    }

    // After the registration units' Register(), each palette page holds its classes, and the
    // registered component and property editors are found for their classes.
    [Fact]
    public void RegisterPutsThePaletteAndTheEditorsIntoTheDesigner()
    {
      // The palette and editor lookups below see only what the units' Register() put in.
      TheIDE.Load();
      foreach (var (page, classes) in Palette)
      {
        // InstanceType() gives the registered class, so the page is compared by class names.
        var onPage = ClassesUnit.GetPaletteClasses(page).Select(c => c.InstanceType().Name).ToList();
        // Distinct() drops repeats, so a class registered twice on one page still passes. The
        // order of first appearance is what must match.
        Assert.Equal(classes, onPage.Distinct());
      }
      // A missing editor gives null through ?., so Equal reports a mismatch against a null name
      // instead of throwing NullReferenceException.
      foreach (var (component, editor) in Editors)
        Assert.Equal(editor, DesignIntfUnit.FindComponentEditor(LibraryType(component))?.InstanceType().Name);
      // The lookup takes the property's type, the class holding it and the property name. The
      // three string properties are told apart only by class and name.
      foreach (var (type, component, name, editor) in PropertyEditors)
        Assert.Equal(editor, DesignIntfUnit.FindPropertyEditor(type, LibraryType(component), name)?.InstanceType().Name);
    }
  }
}
