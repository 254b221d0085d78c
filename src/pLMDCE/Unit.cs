/*
 * Holds shared constants and two stateless helpers. One helper tests a component's runtime class
 * name for a fixed marker. The other resolves a color through a temporary string list that it
 * creates and frees on each call. The static constructor touches the Unit class of each referenced
 * runtime, design-time and component unit, so their static initialization completes in the listed
 * order before InitCeUnit runs.
 */
namespace ZALNETOR.Vcl.pLMDCE {
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Classes;
using Borland.Vcl.Menus;
using Borland.Vcl.SysUtils;
using Borland.Vcl.TypInfo;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.VCLEditors;
using Borland.Vcl.Types;
using Borland.Vcl.Contnrs;
using ZALNETOR.Vcl.ZALNETORAssist;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.pZALNETORPeCst;
using ZALNETOR.Vcl.pZALNETORPe;
using ZALNETOR.Vcl.ZALNETORMaskEdit;
using ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.LMDLED;
using ZALNETOR.Vcl.ZALNETORClock;
using ZALNETOR.Vcl.ZALNETORSysIn;
using ZALNETOR.Vcl.ZALNETORMsg;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORStringList;
using ZALNETOR.Vcl.ZALNETORWaveList;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using ZALNETOR.Vcl.ZALNETORCustomSpeedButton;
using ZALNETOR.Vcl.ZALNETORCustomEdit;
using ZALNETOR.Vcl.ZALNETORCustomExtCombo;
using ZALNETOR.Vcl.ZALNETORBrowseDlg;
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.ZALNETORStatusBar;
using ZALNETOR.Vcl.ZALNETORCustomFormFill;
using ZALNETOR.Vcl.ZALNETORFormShadow;
using ZALNETOR.Vcl.ZALNETORFormDisplay;
using ZALNETOR.Vcl.ZALNETORBack;
using ZALNETOR.Vcl.ZALNETORBackPanel;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORFormStyler;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORCustomLImage;
using ZALNETOR.Vcl.LMDLEDCustomLabel;
using ZALNETOR.Vcl.ZALNETORImageListBox;
using ZALNETOR.Vcl.ZALNETORImageComboBox;
using ZALNETOR.Vcl.ZALNETORHideNonVC;
using ZALNETOR.Vcl.ZALNETORCustomNImage;
using ZALNETOR.Vcl.LMDNImage;
using ZALNETOR.Vcl.ZALNETORFontComboBox;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.ZALNETORColorComboBox;
using ZALNETOR.Vcl.ZALNETORWaveComp;
using ZALNETOR.Vcl.ZALNETORCustomBrowseEdit;
using ZALNETOR.Vcl.ZALNETORFormA;
using ZALNETOR.Vcl.pZALNETORHideNonVC;
using ZALNETOR.Vcl.ZALNETORGrlf;
using ZALNETOR.Vcl.LMDSBar;
using ZALNETOR.Vcl.pZALNETORFilterPropertyEditorDlg;
using ZALNETOR.Vcl.pZALNETORGraphicLabelEditorDlg;
using ZALNETOR.Vcl.pZALNETORStatusBarEditorDlg;
using ZALNETOR.Vcl.ZALNETORBaseLabel;
using ZALNETOR.Vcl.ZALNETORCustomMemo;
using ZALNETOR.Vcl.ZALNETORCustomListBox;
using ZALNETOR.Vcl.ZALNETORCustomImageListBox;
using ZALNETOR.Vcl.ZALNETORBaseMeter;
using ZALNETOR.Vcl.ZALNETORCustomProgress;
using ZALNETOR.Vcl.ZALNETORProgress;
using ZALNETOR.Vcl.ZALNETORProgressFill;
using ZALNETOR.Vcl.ZALNETORAniCtrl;
using ZALNETOR.Vcl.ZALNETORCustomLabel;
using ZALNETOR.Vcl.ZALNETORCustomLabelFill;
using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
using ZALNETOR.Vcl.ZALNETORCustomGlyphLabel;
using ZALNETOR.Vcl.ZALNETORGraphicLabel;
using ZALNETOR.Vcl.ZALNETORTechnicalLine;
using ZALNETOR.Vcl.ZALNETORBaseGraphicButton;
using ZALNETOR.Vcl.ZALNETORCustomButton;
using ZALNETOR.Vcl.ZALNETORGroupBox;
using ZALNETOR.Vcl.ZALNETORBaseShape;
using ZALNETOR.Vcl.ZALNETORCustom3DButton;
using ZALNETOR.Vcl.ZALNETORShadowFill;
using ZALNETOR.Vcl.ZALNETORCustomTrackBar;
using ZALNETOR.Vcl.ZALNETORInformationLabel;
using ZALNETOR.Vcl.ZALNETORCustomButtonGroup;
using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
using ZALNETOR.Vcl.ZALNETORStarter;
using ZALNETOR.Vcl.ZALNETORFormFill;
using ZALNETOR.Vcl.ZALNETORFill;
using ZALNETOR.Vcl.ZALNETORMousePositioner;
using ZALNETOR.Vcl.ZALNETORPanelFill;
using ZALNETOR.Vcl.ZALNETORButtonControl;
using ZALNETOR.Vcl.ZALNETORCustomCheckBox;
using ZALNETOR.Vcl.ZALNETORRadioButton;
using ZALNETOR.Vcl.ZALNETORDrawEdge;
using ZALNETOR.Vcl.ZALNETORScrollText;
using ZALNETOR.Vcl.ZALNETORCustomMMButton;
using ZALNETOR.Vcl.ZALNETORCustomShapeHint;
using ZALNETOR.Vcl.ZALNETORShapeHint;
using ZALNETOR.Vcl.LMDMMButton;
using ZALNETOR.Vcl.ZALNETORHint;
using ZALNETOR.Vcl.ZALNETORGlyphLabel;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.LMDLImage;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
using ZALNETOR.Vcl.ZALNETORFaceController;
using ZALNETOR.Vcl.intfZALNETORThemes;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORCustomColorComboBox;
using Borland.Vcl.Design.DesignWindows;
using ZALNETOR.Vcl.ZALNETORCustomProgressFill;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORCustomGraphicLabel;
using ZALNETOR.Vcl.ZALNETORCustomGroupBox;
using ZALNETOR.Vcl.ZALNETORCustomImageComboBox;

/// <summary>
/// Every member shown is static, so an instance carries no state of its own; creating one only
/// triggers the static constructor below.
/// </summary>
public class Unit
{

    // Constants
    public const string IDS_UPDATECTLXP = "Form: Update CtlXP property";
    /// <summary>
    /// Both constants are compile-time values that C# copies into each calling assembly, so
    /// changing either text takes effect in callers only after they are rebuilt.
    /// </summary>
    public const string ZALNETOR_CLN_BUTTON = "LMDCLNBUTTON";

    /// <summary>
    /// A table of two byte arrays. Readonly fixes only the outer reference, and the inner arrays
    /// are one shared set seen by every reader.
    /// </summary>
    public static readonly byte[][] BoolStr = new byte[][] {new byte[] {(byte)8, (byte)32, (byte)91, (byte)70, (byte)97, (byte)108, (byte)115, (byte)101, (byte)93, (byte)0}, new byte[] {(byte)7, (byte)32, (byte)91, (byte)84, (byte)114, (byte)117, (byte)101, (byte)93, (byte)255, (byte)0}};

    // Unit-level functions and procedures
    public static bool LMDCPIsDBControl(System.ComponentModel.Component aValue)
    {
        // Gets the runtime class of aValue, takes its class name and tests whether the marker
        // appears anywhere in it. Pos is 1-based and returns 0 when there is no match, so > 0
        // means found. A class named TLMDDBEdit yields 1 and returns true, while TLMDEdit yields 0
        // and returns false. The test is case-sensitive and does not require the marker at the
        // start, so a name like TMyTLMDDBGrid also counts.
        return Borland.Delphi.System.Unit.Pos("TLMDDB", TObjectHelper.ClassName(Borland.Delphi.System.Unit.ClassOf((object)aValue)))>0;
    } // LMDCPIsDBControl()
    /// <summary>
    /// Returns the color that LMDCPGetColor produces for aColor and hides the string list that call
    /// expects. Callers get only the color, and whatever the call writes into the list is
    /// discarded.
    /// </summary>
    public static TColor LMDCPGetColorCP(TColor aColor)
    {
        // Declared outside the try block so it can be returned after the finally clause has
        // released the list. If the call throws, the exception propagates and this value is never
        // returned.
        TColor Result = default;
        // A fresh list is created on each call, so repeated or concurrent calls do not share
        // entries.
        TStringList cp = new TStringList();
        // The try/finally makes Free run whether LMDCPGetColor returns normally or throws, so the
        // temporary list is released on both paths.
        try
        {
            // Passes the newly created, empty list as the second argument; this wrapper reads
            // nothing back from it.
            Result = ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetColor(aColor, cp);
        } // try
        finally
        {
            ((TStrings)cp).Free();
        } // finally
        return Result;
    } // LMDCPGetColorCP()

    /// <summary>
    /// Empty hook run as the last step of the static constructor, after all listed units have been
    /// initialized, so any setup added here may depend on them.
    /// </summary>
    public static void InitCeUnit()
    {
    }

    /// <summary>
    /// Constructing a throwaway instance of each referenced unit's Unit class forces that class's
    /// static constructor to run if it has not yet run, so dependencies are initialized before this
    /// unit's own hook. Units already initialized are unaffected, because a static constructor runs
    /// at most once per type. The instances themselves are discarded.
    /// </summary>
    static Unit()
    {
        // The list begins with the runtime system unit, then the design-time interface and editor
        // units, then the general VCL units, followed by the component units. Reordering changes
        // which static setup happens first for units not yet initialized.
        new Borland.Delphi.System.Unit();
        new Borland.Vcl.Design.DesignIntf.Unit();
        new Borland.Vcl.Design.DesignEditors.Unit();
        new Borland.Vcl.Design.VCLEditors.Unit();
        new Borland.Vcl.Classes.Unit();
        new Borland.Vcl.SysUtils.Unit();
        new Borland.Vcl.Dialogs.Unit();
        new Borland.Vcl.TypInfo.Unit();
        new Borland.Vcl.Graphics.Unit();
        new Borland.Vcl.Forms.Unit();
        new Borland.Vcl.Buttons.Unit();
        new Borland.Vcl.ExtCtrls.Unit();
        new Borland.Vcl.StdCtrls.Unit();
        new Borland.Vcl.Controls.Unit();
        new Borland.Vcl.Messages.Unit();
        new Borland.Vcl.Menus.Unit();
        new Borland.Vcl.ComCtrls.Unit();
        new ZALNETOR.Vcl.ZALNETORAssist.Unit();
        new ZALNETOR.Vcl.ZALNETORClass.Unit();
        new ZALNETOR.Vcl.ZALNETORCont.Unit();
        new Borland.Vcl.Types.Unit();
        new Borland.Vcl.Contnrs.Unit();
        new ZALNETOR.Vcl.pZALNETORPeCst.Unit();
        new ZALNETOR.Vcl.pZALNETORPe.Unit();
        new ZALNETOR.Vcl.ZALNETORMaskEdit.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit.Unit();
        new ZALNETOR.Vcl.ZALNETORBase.Unit();
        new ZALNETOR.Vcl.ZALNETORGraph.Unit();
        new ZALNETOR.Vcl.LMDLED.Unit();
        new ZALNETOR.Vcl.ZALNETORClock.Unit();
        new ZALNETOR.Vcl.ZALNETORSysIn.Unit();
        new ZALNETOR.Vcl.ZALNETORMsg.Unit();
        new ZALNETOR.Vcl.ZALNETORImageList.Unit();
        new ZALNETOR.Vcl.ZALNETORBitmapList.Unit();
        new ZALNETOR.Vcl.ZALNETORStringList.Unit();
        new ZALNETOR.Vcl.ZALNETORWaveList.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomImageList.Unit();
        new ZALNETOR.Vcl.ZALNETORBaseDialog.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomSpeedButton.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomEdit.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomExtCombo.Unit();
        new ZALNETOR.Vcl.ZALNETORBrowseDlg.Unit();
        new ZALNETOR.Vcl.ZALNETORListBox.Unit();
        new ZALNETOR.Vcl.ZALNETORStatusBar.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomFormFill.Unit();
        new ZALNETOR.Vcl.ZALNETORFormShadow.Unit();
        new ZALNETOR.Vcl.ZALNETORFormDisplay.Unit();
        new ZALNETOR.Vcl.ZALNETORBack.Unit();
        new ZALNETOR.Vcl.ZALNETORBackPanel.Unit();
        new ZALNETOR.Vcl.ZALNETORSimplePanel.Unit();
        new ZALNETOR.Vcl.ZALNETORFormStyler.Unit();
        new ZALNETOR.Vcl.ZALNETORBaseEdit.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomLImage.Unit();
        new ZALNETOR.Vcl.LMDLEDCustomLabel.Unit();
        new ZALNETOR.Vcl.ZALNETORImageListBox.Unit();
        new ZALNETOR.Vcl.ZALNETORImageComboBox.Unit();
        new ZALNETOR.Vcl.ZALNETORHideNonVC.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomNImage.Unit();
        new ZALNETOR.Vcl.LMDNImage.Unit();
        new ZALNETOR.Vcl.ZALNETORFontComboBox.Unit();
        // Initializes the unit that provides LMDCPGetColor, which LMDCPGetColorCP calls.
        new ZALNETOR.Vcl.LMDCPGet.Unit();
        new ZALNETOR.Vcl.ZALNETORColorComboBox.Unit();
        new ZALNETOR.Vcl.ZALNETORWaveComp.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomBrowseEdit.Unit();
        new ZALNETOR.Vcl.ZALNETORFormA.Unit();
        new ZALNETOR.Vcl.pZALNETORHideNonVC.Unit();
        new ZALNETOR.Vcl.ZALNETORGrlf.Unit();
        new ZALNETOR.Vcl.LMDSBar.Unit();
        new ZALNETOR.Vcl.pZALNETORFilterPropertyEditorDlg.Unit();
        new ZALNETOR.Vcl.pZALNETORGraphicLabelEditorDlg.Unit();
        new ZALNETOR.Vcl.pZALNETORStatusBarEditorDlg.Unit();
        new ZALNETOR.Vcl.ZALNETORBaseLabel.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomMemo.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomListBox.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomImageListBox.Unit();
        new ZALNETOR.Vcl.ZALNETORBaseMeter.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomProgress.Unit();
        new ZALNETOR.Vcl.ZALNETORProgress.Unit();
        new ZALNETOR.Vcl.ZALNETORProgressFill.Unit();
        new ZALNETOR.Vcl.ZALNETORAniCtrl.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomLabel.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomLabelFill.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomSimpleLabel.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomGlyphLabel.Unit();
        new ZALNETOR.Vcl.ZALNETORGraphicLabel.Unit();
        new ZALNETOR.Vcl.ZALNETORTechnicalLine.Unit();
        new ZALNETOR.Vcl.ZALNETORBaseGraphicButton.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomButton.Unit();
        new ZALNETOR.Vcl.ZALNETORGroupBox.Unit();
        new ZALNETOR.Vcl.ZALNETORBaseShape.Unit();
        new ZALNETOR.Vcl.ZALNETORCustom3DButton.Unit();
        new ZALNETOR.Vcl.ZALNETORShadowFill.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomTrackBar.Unit();
        new ZALNETOR.Vcl.ZALNETORInformationLabel.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomButtonGroup.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit();
        new ZALNETOR.Vcl.ZALNETORStarter.Unit();
        new ZALNETOR.Vcl.ZALNETORFormFill.Unit();
        new ZALNETOR.Vcl.ZALNETORFill.Unit();
        new ZALNETOR.Vcl.ZALNETORMousePositioner.Unit();
        new ZALNETOR.Vcl.ZALNETORPanelFill.Unit();
        new ZALNETOR.Vcl.ZALNETORButtonControl.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomCheckBox.Unit();
        new ZALNETOR.Vcl.ZALNETORRadioButton.Unit();
        new ZALNETOR.Vcl.ZALNETORDrawEdge.Unit();
        // Touches the scroll-text unit. Its own static constructor in turn initializes its
        // dependencies, several of which are also listed here, and each of those still initializes
        // only once.
        new ZALNETOR.Vcl.ZALNETORScrollText.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomMMButton.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomShapeHint.Unit();
        new ZALNETOR.Vcl.ZALNETORShapeHint.Unit();
        new ZALNETOR.Vcl.LMDMMButton.Unit();
        new ZALNETOR.Vcl.ZALNETORHint.Unit();
        new ZALNETOR.Vcl.ZALNETORGlyphLabel.Unit();
        new ZALNETOR.Vcl.ZALNETORSimpleLabel.Unit();
        new ZALNETOR.Vcl.LMDLImage.Unit();
        new ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit();
        new ZALNETOR.Vcl.ZALNETORFaceController.Unit();
        new ZALNETOR.Vcl.intfZALNETORThemes.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomContainer.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomColorComboBox.Unit();
        new Borland.Vcl.Design.DesignWindows.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomProgressFill.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomHint.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomGraphicLabel.Unit();
        new ZALNETOR.Vcl.ZALNETOR3DCaption.Unit();
        new ZALNETOR.Vcl.ZALNETORBevel.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomGroupBox.Unit();
        new ZALNETOR.Vcl.ZALNETORCustomImageComboBox.Unit();
        // Runs only after every unit above has been touched; InitCeUnit itself is empty.
        InitCeUnit();
    }

} // Unit

} // ZALNETOR.Vcl.pLMDCE
