/*
 * Declares the shared option, state and style enumerations, flag sets, bounded ranges, event
 * handler signatures and small field-only structs that the VCL components in these namespaces use.
 * Most choices come in pairs: a plain byte enum names the choices in order, and a [Flags] enum,
 * tied to it by TSetElementType, gives each choice its own bit so several can be stored in one
 * value. Subrange enums carry their lowest and highest allowed value in attributes and name the
 * limits and any preset value as members. Delegates fix the parameters of component events, and
 * their ref parameters carry a value back from the handler to the code that raised the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;

namespace ZALNETOR.Vcl.ZALNETORAboutDlg {
/// <summary>
/// LayoutKind.Auto lets the runtime order these fields as it likes, so this struct cannot be
/// marshaled to unmanaged code and must not be relied on for a fixed memory layout.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct AboutBoxLayout {
  public int leftpos;
  public int Timeout;
  public Borland.Vcl.Forms.TForm AboutBox;
  public int topPos;
}
}

namespace ZALNETOR.Vcl.ZALNETORAboutDlg {
/// <summary>
/// Byte-backed like the other choice enums here; the members are numbered 0 to 2 with no gaps, so
/// the numeric value is the position of the choice.
/// </summary>
public enum TLMDAboutIconStyle : byte {
  isNone = 0, 
  isStandard = 1, 
  isExtended = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORAboutDlg {
public enum TLMDAboutStyle : byte {
  bsStandard = 0, 
  bsZALNETOR = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORAboutDlg {
/// <summary>
/// Four version display choices, numbered 0 to 3; there is no matching flag set, so a value holds
/// exactly one of them.
/// </summary>
public enum TLMDAboutVersionStyle : byte {
  vsProg = 0, 
  vsFileShort = 1, 
  vsFileFull = 2, 
  vsFileBuild = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORAniCtrl {
/// <summary>
/// Wraps a single TRect so it can be passed or stored as one value.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct AnimationBounds {
  public Borland.Vcl.Types.TRect aRect;
}
}

namespace ZALNETOR.Vcl.ZALNETORAniCtrl {
/// <summary>
/// Six mutually exclusive animation modes, numbered 0 to 5 in declaration order.
/// </summary>
public enum TLMDAnimationStyle : byte {
  asLoop = 0, 
  asLoopHide = 1, 
  asLoopReverse = 2, 
  asRepeat = 3, 
  asRepeatFirst = 4, 
  asRepeatHide = 5, 
}
}

namespace ZALNETOR.Vcl.ZALNETORApplicationCtrl {
/// <summary>
/// Element enum for TLMDSystemOptions below; the ordinal n of each member selects bit 1 shifted
/// left by n in the set.
/// </summary>
public enum TLMDSystemOption : byte {
  soSetHintFont = 0, 
  soSetIconFont = 1, 
  soSetMenuFont = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORApplicationCtrl {
/// <summary>
/// Worked example: soSetHintFont plus soSetMenuFont is 1 | 4 = 5, and testing (value &amp;
/// soSetMenuFont) != 0 finds the menu font choice; 0 means no option is set.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDSystemOption))]
public enum TLMDSystemOptions : byte {
  soSetHintFont = 1, 
  soSetIconFont = 2, 
  soSetMenuFont = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORAssist {
/// <summary>
/// Ordinals 0 to 2 map to the bits 1, 2 and 4 of TLMDAssistButtons.
/// </summary>
public enum TLMDAssistButton : byte {
  abCustom = 0, 
  abHelp = 1, 
  abCancel = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORAssist {
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDAssistButton))]
public enum TLMDAssistButtons : byte {
  abCustom = 1, 
  abHelp = 2, 
  abCancel = 4, 
}
}


namespace ZALNETOR.Vcl.ZALNETORAssist {
/// <summary>
/// Seven string slots numbered 0 to 6; the first five names line up by number with
/// TLMDInternalButtons (Cancel is 4 in both), while asFinish and asClose have no button of their
/// own there.
/// </summary>
public enum TLMDInternalButtonStrings : byte {
  asCustom = 0, 
  asHelp = 1, 
  asPrev = 2, 
  asNext = 3, 
  asCancel = 4, 
  asFinish = 5, 
  asClose = 6, 
}
}

namespace ZALNETOR.Vcl.ZALNETORAssist {
public enum TLMDInternalButtons : byte {
  btnCustom = 0, 
  btnhelp = 1, 
  btnPrev = 2, 
  btnNext = 3, 
  btnCancel = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBase {
/// <summary>
/// Holds one Component reference; the struct only carries the value and adds no behaviour.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct OwnerHolder {
  public System.ComponentModel.Component owner;
}
}

namespace ZALNETOR.Vcl.ZALNETORBase {
public enum TLMDBoundsChangeState : byte {
  bcSize = 0, 
  bcPos = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBase {
/// <summary>
/// A set of change kinds: 1 means a size change, 2 a position change and 3 both; this is the type
/// the bounds change event below receives.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDBoundsChangeState))]
public enum TLMDBoundsChangeStates : byte {
  bcSize = 1, 
  bcPos = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBase {
/// <summary>
/// Four dock sides numbered 0 to 3, one side per value.
/// </summary>
public enum TLMDDockPosition : byte {
  dpBottom = 0, 
  dpLeft = 1, 
  dpRight = 2, 
  dpTop = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBase {
/// <summary>
/// Besides the sender, the handler gets the file count, the x and y coordinates and a TStrings list
/// of file names.
/// </summary>
public delegate void TLMDFMDragDropEvent(object Sender, int fcount, int x, int y, Borland.Vcl.Classes.TStrings FileList);
}

namespace ZALNETOR.Vcl.ZALNETORBase {
/// <summary>
/// Cancel is passed by reference, so a value the handler assigns is seen by the code that raised
/// the event once the handler returns.
/// </summary>
public delegate void TLMDStandardEvent(object Sender, ref bool Cancel);
}

namespace ZALNETOR.Vcl.ZALNETORBaseDialog {
public enum TLMDDlgEffect : byte {
  deNone = 0, 
  deExplode = 1, 
  deExplodeExt = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBaseEdit {
public enum TLMDEditOption : byte {
  eoNarrowHeight = 0, 
  eoSuppressDefaultMenu = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBaseEdit {
/// <summary>
/// Bits 1 and 2 follow the ordinals 0 and 1 of TLMDEditOption; 3 means both options are on.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDEditOption))]
public enum TLMDEditOptions : byte {
  eoNarrowHeight = 1, 
  eoSuppressDefaultMenu = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBaseEdit {
public enum TLMDSearchDirection : byte {
  sdUp = 0, 
  sdDown = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBaseEdit {
/// <summary>
/// Three start points numbered 0 to 2, used alongside TLMDSearchDirection above.
/// </summary>
public enum TLMDSearchStart : byte {
  stTop = 0, 
  stBottom = 1, 
  stCursor = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBaseEdit {
/// <summary>
/// At is an int position handed to the handler with the sender.
/// </summary>
public delegate void TLMDTextChangeEvent(object /* TObject */ sender, int At);
}

namespace ZALNETOR.Vcl.ZALNETORBaseGraphicButton {
[StructLayout(LayoutKind.Auto)]
internal struct ButtonRects {
  public Borland.Vcl.Types.TRect aRect;
  public Borland.Vcl.Types.TRect bRect;
}
}

namespace ZALNETOR.Vcl.ZALNETORBaseGraphicButton {
/// <summary>
/// NewState uses TLMDButtonState, declared further down in another namespace; C# resolves types
/// regardless of their order in the file.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct ButtonDragState {
  public Borland.Vcl.Types.TPoint CursorPos;
  public Borland.Vcl.Types.TRect TempRect;
  public bool InRect;
  public bool NoChange;
  public ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState NewState;
}
}

namespace ZALNETOR.Vcl.ZALNETORBaseLabel {
/// <summary>
/// loNoPrefix has the same value 2 as loEditControl, so a comparison against one also matches the
/// other and converting the number 2 back to a name yields only one of them.
/// </summary>
public enum TLMDLabelOption : byte {
  loPathEllipsis = 0, 
  loEndEllipsis = 1, 
  loEditControl = 2, 
  loNoPrefix = 2, 
  loMultiLine = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBaseLabel {
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDLabelOption))]
public enum TLMDLabelOptions : byte {
  loPathEllipsis = 1, 
  loEndEllipsis = 2, 
  loEditControl = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBaseShape {
/// <summary>
/// Four drawing modes numbered 0 to 3.
/// </summary>
public enum TLMDShapeControlMode : byte {
  scmShapeFast = 0, 
  scmShapeFill = 1, 
  scmTeethFast = 2, 
  scmTeethFill = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBevel {
/// <summary>
/// Groups a transparency switch, a target rectangle, a canvas and a 16-bit flag word; the struct
/// only holds them.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct BevelPaintState {
  public bool Transparent;
  public Borland.Vcl.Types.TRect aRect;
  public Borland.Vcl.Graphics.TCanvas aCanvas;
  public ushort flags;
}
}

namespace ZALNETOR.Vcl.ZALNETORBitmapEffectObject {
[StructLayout(LayoutKind.Auto)]
internal struct EffectResultHolder {
  public string Result;
}
}

namespace ZALNETOR.Vcl.ZALNETORBmp {
/// <summary>
/// Two byte arrays kept side by side; the struct stores the references, not copies of the data.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct BitmapBuffers {
  public byte[] Buf;
  public byte[] BufP;
}
}

namespace ZALNETOR.Vcl.ZALNETORBmp {
/// <summary>
/// The range is −255 to 255, which needs a signed type, so the enum is backed by short rather than
/// byte; any value outside the two named limits is out of range.
/// </summary>
[Borland.Delphi.System.TSubrange]
[Borland.Delphi.System.TSignedSubrange(-255, 255, typeof(short))]
public enum TLMDBrightness : short {
  MinValue = -255, 
  MaxValue = 255, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBmp {
/// <summary>
/// RowNum is passed as an int; the delegate returns nothing.
/// </summary>
public delegate void TProgressEvent(int RowNum);
}

namespace ZALNETOR.Vcl.ZALNETORBrowseDlg {
/// <summary>
/// path carries the text being checked, and setting Cancel reaches the caller through the ref
/// parameter.
/// </summary>
public delegate void TLMDBrowseDlgEditValidateEvent(object /* TObject */ Sender, string path, ref bool Cancel);
}

namespace ZALNETOR.Vcl.ZALNETORBrowseDlg {
public enum TLMDBrowseDlgOption : byte {
  doBrowseForComputer = 0, 
  doBrowseForPrinter = 1, 
  doDontGoBelowDomain = 2, 
  doReturnFileSysAncestors = 3, 
  doReturnFileSysDirs = 4, 
  doStatusText = 5, 
  doShowFiles = 6, 
  doAllowEdit = 7, 
  doShowPath = 8, 
  doEnableOK = 9, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBrowseDlg {
/// <summary>
/// Backed by ushort because ten choices need ten bits: doShowPath (ordinal 8) becomes 256 and
/// doEnableOK (ordinal 9) becomes 512, both past the byte limit of 255.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDBrowseDlgOption))]
public enum TLMDBrowseDlgOptions : ushort {
  doBrowseForComputer = 1, 
  doBrowseForPrinter = 2, 
  doDontGoBelowDomain = 4, 
  doReturnFileSysAncestors = 8, 
  doReturnFileSysDirs = 16, 
  doStatusText = 32, 
  doShowFiles = 64, 
  doAllowEdit = 128, 
  doShowPath = 256, 
  doEnableOK = 512, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBrowseDlg {
/// <summary>
/// The dialog handle arrives as a uint marked with the HWND attribute, and the selected item as an
/// IntPtr.
/// </summary>
public delegate void TLMDBrowseDlgSelectionChangeEvent(object /* TObject */ Sender, [Borland.Vcl.Windows.HWND] uint DialogHandle, string path, IntPtr item);
}

namespace ZALNETOR.Vcl.ZALNETORBrowseDlg {
/// <summary>
/// Thirty-one folder choices numbered 0 to 30 with no gaps; a value names one folder.
/// </summary>
public enum TLMDSystemFolders : byte {
  bfoDesktop = 0, 
  bfoDesktopExpanded = 1, 
  bfoPrograms = 2, 
  bfoControlPanel = 3, 
  bfoPrinters = 4, 
  bfoPersonal = 5, 
  bfoFavorites = 6, 
  bfoStartup = 7, 
  bfoRecent = 8, 
  bfoSendto = 9, 
  bfoRecycleBin = 10, 
  bfoStartMenu = 11, 
  bfoDesktopDirectory = 12, 
  bfoMyComputer = 13, 
  bfoNetwork = 14, 
  bfoNetworkNeighborhood = 15, 
  bfoInternet = 16, 
  bfoFonts = 17, 
  bfoTemplates = 18, 
  bfoCommonStartMenu = 19, 
  bfoCommonPrograms = 20, 
  bfoCommonStartup = 21, 
  bfoCommonDesktopDirectory = 22, 
  bfoAppData = 23, 
  bfoPrintHood = 24, 
  bfoAltStartup = 25, 
  bfoCommonAltstartup = 26, 
  bfoCommonFavorites = 27, 
  bfoInternetChache = 28, 
  bfoCookies = 29, 
  bfoHistory = 30, 
}
}

namespace ZALNETOR.Vcl.ZALNETORBuffer {
public delegate void TLMDDestroyItemEvent(object /* TObject */ Sender, object item);
}

namespace ZALNETOR.Vcl.ZALNETORBuffer {
/// <summary>
/// size is passed by reference, so the handler can report a size back to the caller.
/// </summary>
public delegate void TLMDGetItemSizeEvent(object /* TObject */ Sender, object item, ref int size);
}

namespace ZALNETOR.Vcl.ZALNETORButtonBase {
/// <summary>
/// Four placements numbered 0 to 3.
/// </summary>
public enum TLMDArrowPosition : byte {
  apRightText = 0, 
  apLeftText = 1, 
  apRightGlyph = 2, 
  apLeftGlyph = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORButtonBase {
public enum TLMDButtonState : byte {
  bsUp = 0, 
  bsDisabledUp = 1, 
  bsMouseOver = 2, 
  bsOptionSet = 3, 
  bsDown = 4, 
  bsDragOver = 5, 
  bsDropDownOpen = 6, 
  bsDisabledDown = 7, 
  /// <summary>
  /// bsDefaultEd and bsNoImage share the value 8, so a switch over this enum can name only one of
  /// them as a case label and a state of 8 matches both in comparisons.
  /// </summary>
  bsDefaultEd = 8, 
  // The end of the states the button face editor lists (bsUp to bsDisabledDown); the default
  // face follows the up face.
  bsNoImage = 8, 
  bsCheckedMouseOver = 9, 
  bsCheckedMouseOverDown = 10, 
}
}

namespace ZALNETOR.Vcl.ZALNETORButtonBase {
/// <summary>
/// Nine glyph choices numbered 0 to 8; gkCustom is 0 and therefore also the default of an unset
/// field.
/// </summary>
public enum TLMDGlyphKind : byte {
  gkCustom = 0, 
  gkEllipsis = 1, 
  gkFile = 2, 
  gkFolder = 3, 
  gkCalculator = 4, 
  gkCalender = 5, 
  gkSearch = 6, 
  gkColor = 7, 
  gkFont = 8, 
}
}

namespace ZALNETOR.Vcl.ZALNETORButtonBase {
/// <summary>
/// nbsAutoDetect is 0, so it is the value a new field of this type holds.
/// </summary>
public enum TLMDNormalButtonStyle : byte {
  nbsAutoDetect = 0, 
  nbsWin31 = 1, 
  nbsWin40 = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORButtonBase {
/// <summary>
/// Fourteen distinct styles numbered 0 to 13, followed by names that reuse those numbers.
/// </summary>
public enum TLMDUserButtonStyle : byte {
  ubsWin31 = 0, 
  ubsWin40 = 1, 
  ubsDelphi = 2, 
  ubsDelphiFlat = 3, 
  ubsFlat = 4, 
  ubsFlatUnColored = 5, 
  ubsNavigator = 6, 
  ubsExplorer = 7, 
  ubsExplorerColored = 8, 
  ubsIntegrated = 9, 
  ubsCombo = 10, 
  ubsOffice = 11, 
  ubsOfficeTransp = 12, 
  ubsWin40Ext = 13, 
  // Older names the speed buttons compare against; each stands for the first style of its
  // range in the order above.
  ubsToolbar = ubsDelphiFlat, 
  ubsFlatColor = ubsFlat, 
  /// <summary>
  /// ubsMys and ubsExtCheck both equal ubsExplorer (7), so only one of the three may appear as a
  /// case label in one switch.
  /// </summary>
  ubsMys = ubsExplorer, 
  ubsExtCheck = ubsExplorer, 
  ubsMac = ubsIntegrated, 
  // The dock speed button's default style, the one every speed button starts with.
  ubsTopOnly = ubsWin40, 
}
}

namespace ZALNETOR.Vcl.ZALNETORButtonListData {
/// <summary>
/// Three list modes: two check box variants and a radio button mode.
/// </summary>
public enum TLMDButtonListMode : byte {
  blCheckBox = 0, 
  blCheckBox3State = 1, 
  blRadioButton = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORButtonPanel {
/// <summary>
/// SendBtn is the clicked button object and Btn an int passed alongside it.
/// </summary>
public delegate void TLMDBtnClickEvent(object /* TObject */ Sender, object /* TObject */ SendBtn, int Btn);
}

namespace ZALNETOR.Vcl.LMDCFCSettingObject {
/// <summary>
/// cfcUnknown is 0, so it is also the default value of an unset field.
/// </summary>
public enum TLMDCFCSettingObjectKind : byte {
  cfcUnknown = 0, 
  cfcFont = 1, 
  cfcFont3D = 2, 
  cfcFontFX = 3, 
  cfcFillObject = 4, 
  cfcBitmapEffect = 5, 
  cfcBevel = 6, 
  cfcColor = 7, 
  cfcCtlSettings = 8, 
}
}

namespace ZALNETOR.Vcl.LMDCFCStateObject {
/// <summary>
/// Seven states numbered 0 to 6; there is no flag set here, so a value names one state.
/// </summary>
public enum TLMDStateKind : byte {
  skFocused = 0, 
  skMouseAbove = 1, 
  skDown = 2, 
  skModified = 3, 
  skReadOnly = 4, 
  skWrongData = 5, 
  skDisabled = 6, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCaption {
/// <summary>
/// Only member is Default = 0, which is also default(CaptionOption).
/// </summary>
public enum CaptionOption : byte {
  Default = 0, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCaret {
/// <summary>
/// Same single-member shape as CaptionOption.
/// </summary>
public enum CaretOption : byte {
  Default = 0, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCaret {
/// <summary>
/// Three ways to fit the caret bitmap, numbered 0 to 2.
/// </summary>
public enum TLMDCaretBitmap : byte {
  cbBmpSize = 0, 
  cbTile = 1, 
  cbStretch = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCaret {
/// <summary>
/// csBitmap (4) is the style that uses the TLMDCaretBitmap choice above.
/// </summary>
public enum TLMDCaretStyles : byte {
  csDefault = 0, 
  csBlock = 1, 
  csUnder = 2, 
  csOver = 3, 
  csBitmap = 4, 
  csUnderBlock = 5, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCheckGroupButton {
/// <summary>
/// Single member Default = 0.
/// </summary>
public enum CheckGroupOption : byte {
  Default = 0, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// Single member Default = 0.
/// </summary>
public enum ClassOption : byte {
  Default = 0, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// Holds one Borland.Delphi.System.Text value, the text file type of that library.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct LogState {
  public Borland.Delphi.System.Text LogFile;
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
public enum TLMDApplicationOption : byte {
  aoAutoRealizePalette = 0, 
  aoMouseCtrlActive = 1, 
  aoLogAlwaysClear = 2, 
  aoLogException = 3, 
  aoLogHeader = 4, 
  aoLogNr = 5, 
  aoLogTime = 6, 
  aoLogDate = 7, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// All eight choices use up every bit of the byte, so 255 means every option is set.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDApplicationOption))]
public enum TLMDApplicationOptions : byte {
  aoAutoRealizePalette = 1, 
  aoMouseCtrlActive = 2, 
  aoLogAlwaysClear = 4, 
  aoLogException = 8, 
  aoLogHeader = 16, 
  aoLogNr = 32, 
  aoLogTime = 64, 
  aoLogDate = 128, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// Three case modes numbered 0 to 2.
/// </summary>
public enum TLMDCharCase : byte {
  ccNormal = 0, 
  ccLowerCase = 1, 
  ccUpperCase = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// Four reference areas numbered 0 to 3.
/// </summary>
public enum TLMDDlgPosRel : byte {
  brScreen = 0, 
  brScreenWorkArea = 1, 
  brMainForm = 2, 
  brActiveWindow = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// bpCustom is 0 and bpDesigned 10; the nine placements between them run from top left to bottom
/// right, row by row.
/// </summary>
public enum TLMDDlgPosition : byte {
  bpCustom = 0, 
  bpTopLeft = 1, 
  bpTopCenter = 2, 
  bpTopRight = 3, 
  bpCenterLeft = 4, 
  bpCenter = 5, 
  bpCenterRight = 6, 
  bpBottomLeft = 7, 
  bpBottomCenter = 8, 
  bpBottomRight = 9, 
  bpDesigned = 10, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
public enum TLMDEditMode : byte {
  emInsert = 0, 
  emShift = 1, 
  emCtrl = 2, 
  emAlt = 3, 
  emCaps = 4, 
  emNum = 5, 
  emScroll = 6, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// Seven bits from 1 to 64; 127 means every mode is on.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDEditMode))]
public enum TLMDEditModes : byte {
  emInsert = 1, 
  emShift = 2, 
  emCtrl = 4, 
  emAlt = 8, 
  emCaps = 16, 
  emNum = 32, 
  emScroll = 64, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// The exception object is passed with a Cancel flag the handler can set for the caller.
/// </summary>
public delegate void TLMDExceptionEvent(object /* TObject */ Sender, System.Exception E, ref bool Cancel);
}

namespace ZALNETOR.Vcl.ZALNETORClass {
public enum TLMDExitCode : byte {
  ecQuit = 0, 
  ecReboot = 1, 
  ecRestart = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// laNone is 0, the value of an unset field.
/// </summary>
public enum TLMDLogAction : byte {
  laNone = 0, 
  laClearLog = 1, 
  laBackupLog = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
public delegate void TLMDMaxLogSizeEvent(object /* TObject */ Sender, string LogName, ref bool Cancel);
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// Target is passed by reference, so the handler writes to and can replace the same Text value the
/// caller holds.
/// </summary>
public delegate void TLMDOnHeaderWrite(object /* TObject */ Sender, ref Borland.Delphi.System.Text Target);
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// Allowed values run from 1 to 65535, so 0 is outside the range; tiNormal (200) is a named value
/// inside it.
/// </summary>
[Borland.Delphi.System.TSubrange]
[Borland.Delphi.System.TUnsignedSubrange(1u, 65535u, typeof(ushort))]
public enum TLMDTimerInterval : ushort {
  MinValue = 1, 
  tiNormal = 200, 
  MaxValue = 65535, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
public enum TLMDTimerMode : byte {
  tmNormal = 0, 
  tmGlobalTimer = 1, 
  tmHiTimer = 2, 
  /// <summary>
  /// tmHiPerf is another name for tmHiTimer (2), so the numbering continues at 3 with tmThreaded.
  /// </summary>
  tmHiPerf = tmHiTimer, 
  tmThreaded = 3, 
  tmMTWaitableTimer = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClass {
/// <summary>
/// Ident is a ushort and Counter an int, passed with the sender.
/// </summary>
public delegate void TLMDTimerPoolEvent(object /* TObject */ Sender, ushort Ident, int Counter);
}

namespace ZALNETOR.Vcl.ZALNETORClock {
/// <summary>
/// Three fill areas numbered 0 to 2.
/// </summary>
public enum TLMDClockFill : byte {
  fmControl = 0, 
  fmClock = 1, 
  fmComplete = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClock {
/// <summary>
/// Five modes numbered 0 to 4; one mode per value.
/// </summary>
public enum TLMDClockMode : byte {
  cmNormal = 0, 
  cmDate = 1, 
  cmStopwatch = 2, 
  cmCountdown = 3, 
  cmAlarm = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClock {
public enum TLMDClockOption : byte {
  coShowDigital = 0, 
  coShowAnalog = 1, 
  coEnableAlarm = 2, 
  co24Hour = 3, 
  coFixed = 4, 
  coOffset = 5, 
  coShowSecCircle = 6, 
  coSeconds = 7, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClock {
/// <summary>
/// Eight choices fill all eight bits of the byte, so 255 means every option is set; show digital
/// plus show analog is 1 | 2 = 3.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDClockOption))]
public enum TLMDClockOptions : byte {
  coShowDigital = 1, 
  coShowAnalog = 2, 
  coEnableAlarm = 4, 
  co24Hour = 8, 
  coFixed = 16, 
  coOffset = 32, 
  coShowSecCircle = 64, 
  coSeconds = 128, 
}
}

namespace ZALNETOR.Vcl.ZALNETORClock {
/// <summary>
/// Two clock faces, 0 and 1.
/// </summary>
public enum TLMDClockStyle : byte {
  csSimple = 0, 
  csWin95 = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORColorEdit {
/// <summary>
/// Five paint modes numbered 0 to 4.
/// </summary>
public enum TLMDColorEditPaint : byte {
  ceText = 0, 
  ceColoredText = 1, 
  ceTextColor = 2, 
  ceColorText = 3, 
  ceColor = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORControl {
/// <summary>
/// State is a TLMDBoundsChangeStates set, so a single call can report a size change, a position
/// change or both.
/// </summary>
public delegate void TLMDOnBoundsChangeEvent(object /* TObject */ Sender, ZALNETOR.Vcl.ZALNETORBase.TLMDBoundsChangeStates State);
}

namespace ZALNETOR.Vcl.ZALNETORCurrencySettings {
/// <summary>
/// cmSystem is 0 and so is the value of an unset field.
/// </summary>
public enum TLMDCurrencyMode : byte {
  cmSystem = 0, 
  cmUser = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustom3DButton {
/// <summary>
/// Allowed bevel widths are 0 to 5, with bwAdjusted (2) as a named value inside the range.
/// </summary>
[Borland.Delphi.System.TSubrange]
[Borland.Delphi.System.TUnsignedSubrange(0u, 5u, typeof(byte))]
public enum TLMD3DButtonBevelWidth : byte {
  MinValue = 0, 
  bwAdjusted = 2, 
  MaxValue = 5, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustom3DButton {
/// <summary>
/// Range 0 to 16 inclusive, backed by a byte.
/// </summary>
[Borland.Delphi.System.TSubrange]
[Borland.Delphi.System.TUnsignedSubrange(0u, 16u, typeof(byte))]
internal enum TLMDButtonClipMax : byte {
  MinValue = 0, 
  MaxValue = 16, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomButtonGroup {
/// <summary>
/// Holds one sender reference.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct ButtonGroupClickState {
  public object Sender;
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomButtonGroup {
/// <summary>
/// ButtonIndex is an int index passed with the sender.
/// </summary>
public delegate void TLMDChildBtnClick(object /* TObject */ Sender, int ButtonIndex);
}

namespace ZALNETOR.Vcl.ZALNETORCustomButtonGroup {
/// <summary>
/// Three help context choices numbered 0 to 2.
/// </summary>
public enum TLMDChildHelpContextID : byte {
  ciDefault = 0, 
  ciSameAsParent = 1, 
  ciAutoNumbered = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomCheckBox {
/// <summary>
/// Holds one TCanvas reference.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct CheckBoxPaintState {
  public Borland.Vcl.Graphics.TCanvas tmpCanvas;
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomColorComboBox {
public enum TLMDColorCBOption : byte {
  coDefaultColors = 0, 
  coSystemColors = 1, 
  coCustomColors = 2, 
  coAllowAnyColor = 3, 
  coAllowDialog = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomColorComboBox {
/// <summary>
/// Bits 1 to 16 follow the ordinals 0 to 4 of TLMDColorCBOption; default plus system colors is 1 |
/// 2 = 3.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDColorCBOption))]
public enum TLMDColorCBOptions : byte {
  coDefaultColors = 1, 
  coSystemColors = 2, 
  coCustomColors = 4, 
  coAllowAnyColor = 8, 
  coAllowDialog = 16, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomColorComboBox {
/// <summary>
/// Four display styles numbered 0 to 3.
/// </summary>
public enum TLMDColorCBStyle : byte {
  csColor = 0, 
  csText = 1, 
  csColorText = 2, 
  csColor3DText = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomColorComboBox {
/// <summary>
/// The handler receives the TColorDialog object itself.
/// </summary>
public delegate void TLMDOnColorDialogEvent(object /* TObject */ Sender, Borland.Vcl.Dialogs.TColorDialog ColorDialog);
}

namespace ZALNETOR.Vcl.ZALNETORCustomContainer {
/// <summary>
/// Five sources numbered 0 to 4.
/// </summary>
public enum TLMDContainerSource : byte {
  sdComponent = 0, 
  sdFile = 1, 
  sdAppResource = 2, 
  sdLibResource = 3, 
  sdPath = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomContainer {
/// <summary>
/// icInvalid (6) is the last value.
/// </summary>
public enum TLMDListItemClassType : byte {
  icImageList = 0, 
  icBitmap = 1, 
  icWave = 2, 
  icStringList = 3, 
  icGeneric = 4, 
  icRTF = 5, 
  icInvalid = 6, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomControl {
/// <summary>
/// tmZALNETOR is 0 and so the default; tmReal is 1.
/// </summary>
public enum TLMDTransparencyMode : byte {
  tmZALNETOR = 0, 
  tmReal = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomEdit {
/// <summary>
/// Btn is an object and index an int.
/// </summary>
public delegate void TLMDOnBtnClick(object /* TObject */ Sender, object Btn, int index);
}

namespace ZALNETOR.Vcl.ZALNETORCustomExtCombo {
/// <summary>
/// AllowDrop is passed by reference so the handler's answer reaches the caller.
/// </summary>
public delegate void TLMDAllowDropEvent(object /* TObject */ Sender, ref bool AllowDrop);
}

namespace ZALNETOR.Vcl.ZALNETORCustomFormFill {
/// <summary>
/// The handler gets a canvas and a destination rectangle.
/// </summary>
public delegate void TLMDPaintEvent(object /* TObject */ Sender, Borland.Vcl.Graphics.TCanvas aCanvas, Borland.Vcl.Types.TRect Dest);
}

namespace ZALNETOR.Vcl.ZALNETORCustomFormFill {
/// <summary>
/// Four paint modes numbered 0 to 3.
/// </summary>
public enum TLMDPaintMode : byte {
  pcNone = 0, 
  pcControl = 1, 
  pcOwnerDraw = 2, 
  pcOff = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomGroupBox {
/// <summary>
/// Twelve positions numbered 0 to 11, three per side: top, left, bottom, right.
/// </summary>
public enum TLMDGroupCaptionAlign : byte {
  gcaTopLeft = 0, 
  gcaTopCenter = 1, 
  gcaTopRight = 2, 
  gcaLeftBottom = 3, 
  gcaLeftCenter = 4, 
  gcaLeftTop = 5, 
  gcaBottomLeft = 6, 
  gcaBottomCenter = 7, 
  gcaBottomRight = 8, 
  gcaRightTop = 9, 
  gcaRightCenter = 10, 
  gcaRightBottom = 11, 
  // The names the button groups lay their buttons out by.
  gaTopLeft = gcaTopLeft, 
  gaTopCenter = gcaTopCenter, 
  gaTopRigth = gcaTopRight, 
  gaLeftBottom = gcaLeftBottom, 
  gaLeftCenter = gcaLeftCenter, 
  gaLeftTop = gcaLeftTop, 
  gaBottomLeft = gcaBottomLeft, 
  gaBottomCenter = gcaBottomCenter, 
  gaBottomRigth = gcaBottomRight, 
  gaRigthTop = gcaRightTop, 
  gaRigthCenter = gcaRightCenter, 
  gaRigthBottom = gcaRightBottom, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomHeaderPanel {
/// <summary>
/// One member, which takes a TNotifyEvent handler.
/// </summary>
public interface ILMDHeaderModeChangingControl {
  void SetModeChange(Borland.Vcl.Classes.TNotifyEvent AEvent);
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomHeaderPanel {
/// <summary>
/// wasPinned is a bool passed with the sender.
/// </summary>
public delegate void TLMDCloseEvent(object /* TObject */ Sender, bool wasPinned);
}

namespace ZALNETOR.Vcl.ZALNETORCustomHeaderPanel {
public enum TLMDHeaderOption : byte {
  hoHeaderButton = 0, 
  hoHideSysButton = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomHeaderPanel {
/// <summary>
/// 1 is the header button bit and 2 hides the system button; 3 sets both.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDHeaderOption))]
public enum TLMDHeaderOptions : byte {
  hoHeaderButton = 1, 
  hoHideSysButton = 2, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomHeaderPanel {
/// <summary>
/// Two modes, 0 and 1.
/// </summary>
public enum TLMDSysButtonMode : byte {
  sbPin = 0, 
  sbClose = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomHint {
/// <summary>
/// Four hint placements numbered 0 to 3.
/// </summary>
public enum TLMDHintPosition : byte {
  hpAboveLeft = 0, 
  hpAboveRight = 1, 
  hpBelowLeft = 2, 
  hpBelowRight = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomImageListBox {
public enum TLMDImageBoxOption : byte {
  lboImageListOrder = 0, 
  lboCheckImageNr = 1, 
  lboCalcHeight = 2, 
  lboTransparentImages = 3, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomImageListBox {
/// <summary>
/// Bits 1 to 8 follow the ordinals 0 to 3 of TLMDImageBoxOption.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(TLMDImageBoxOption))]
public enum TLMDImageBoxOptions : byte {
  lboImageListOrder = 1, 
  lboCheckImageNr = 2, 
  lboCalcHeight = 4, 
  lboTransparentImages = 8, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomListBox {
/// <summary>
/// The matching set is TLMDListBoxEditOptions below; the link is made by typeof, not by the name.
/// </summary>
public enum ListBoxEditOption : byte {
  lboAllowDelete = 0, 
  lboAllowEdit = 1, 
  lboAllowInsert = 2, 
  lboNo3DFrame = 3, 
  lboSelectText = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomListBox {
public delegate void TLMDListBoxEditChangeEvent(object /* TObject */ Sender, int Index);
}

namespace ZALNETOR.Vcl.ZALNETORCustomListBox {
public delegate void TLMDListBoxEditMeasureEvent(object /* TObject */ Sender, int Index, ref int Height);
}

namespace ZALNETOR.Vcl.ZALNETORCustomListBox {
/// <summary>
/// Bits 1 to 16 follow the ordinals 0 to 4 of ListBoxEditOption; 31 means every option is set.
/// </summary>
[Serializable]
[Flags]
[Borland.Delphi.System.TSetElementType(typeof(ListBoxEditOption))]
public enum TLMDListBoxEditOptions : byte {
  lboAllowDelete = 1, 
  lboAllowEdit = 2, 
  lboAllowInsert = 4, 
  lboNo3DFrame = 8, 
  lboSelectText = 16, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomListBox {
/// <summary>
/// Index names the item and Cancel reaches the caller through the ref parameter.
/// </summary>
public delegate void TLMDListBoxEditShowEvent(object /* TObject */ Sender, int Index, ref bool Cancel);
}

namespace ZALNETOR.Vcl.ZALNETORCustomListBox {
/// <summary>
/// No [Flags] attribute and consecutive values 0 to 4, so a value holds one of these choices.
/// </summary>
public enum TLMDListBoxLargeTextOptions : byte {
  lbltNone = 0, 
  lbltEndEllipsis = 1, 
  lbltPathEllipsis = 2, 
  lbltHorzScrollBar = 3, 
  lbltShowHint = 4, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomListComboBox {
/// <summary>
/// Two styles, 0 and 1.
/// </summary>
public enum TLMDDropDownStyle : byte {
  csDropDown = 0, 
  csDropDownList = 1, 
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomMaskEdit {
/// <summary>
/// Holds a single bool.
/// </summary>
[StructLayout(LayoutKind.Auto)]
internal struct MaskEditState {
  public bool Inhibited;
}
}

namespace ZALNETOR.Vcl.ZALNETORCustomMaskEdit {
/// <summary>
/// Internal to its assembly; three case choices numbered 0 to 2.
/// </summary>
internal enum MaskCase : byte {
  ccUpper = 0, 
  ccLower = 1, 
  ccIgnore = 2, 
}
}
