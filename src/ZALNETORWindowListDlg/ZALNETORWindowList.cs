/*
 * Lets the user pick one of the application's open forms from a modal list and then shows that
 * form. ExecuteEnh builds the dialog window and its controls in code, fills the list from
 * Screen.Forms, and hands the window to BaseExecute to run. The filters in Options and the OnList
 * handler decide which forms get listed. On OK, OnShow may veto showing the chosen form. The
 * fields ok and lb point at live controls only while ExecuteEnh runs, so the click handlers act
 * only during that time.
 */
namespace ZALNETOR.Vcl.ZALNETORWindowListDlg {

public partial class TLMDWindowListDlg : ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog {
/// <summary>
/// Form picked in the most recent ExecuteEnh run; reset to null at the start of each run, so it
/// stays null after Cancel.
/// </summary>
internal Borland.Vcl.Forms.TForm FForm;
internal TLMDWLOptions FOptions;
/// <summary>
/// Set only inside ExecuteEnh and cleared in its finally block, which is why lbClick and okClick
/// check it for null.
/// </summary>
internal ZALNETOR.Vcl.ZALNETORButton.TLMDButton ok;
internal ZALNETOR.Vcl.ZALNETORExtListBox.TLMDExtListBox lb;
internal string FDescription;
internal TLMDWLFormEvent FOnShow;
internal TLMDWLFormEvent FOnList;
/// <summary>
/// Options starts as wlAddInVisible, matching the DefaultValue of 1 declared on Options.
/// </summary>
public TLMDWindowListDlg(System.ComponentModel.Component AOwner) : base(AOwner) {
FForm = null;
FOptions = TLMDWLOptions.wlAddInVisible;
ok = null;
lb = null;
}
/// <summary>
/// Runs the dialog with Main set to null; the result is true only when a form was chosen and shown.
/// </summary>
public override bool Execute() {
return ExecuteEnh(null);
}
/// <summary>
/// Returns true only if the dialog closed with mrOk and OnShow left Accept true, so the chosen form
/// was shown. Dlg owns every control created below, so freeing it in finally disposes them all,
/// even when an exception is thrown.
/// </summary>
public bool ExecuteEnh(Borland.Vcl.Forms.TForm Main) {
bool Result;
Borland.Vcl.Forms.TForm Dlg;
Borland.Vcl.Forms.TForm Form;
ZALNETOR.Vcl.ZALNETORButton.TLMDButton OkBtn, CancelBtn;
ZALNETOR.Vcl.ZALNETORButton.TLMDButton CustomBtn;
ZALNETOR.Vcl.ZALNETORBack.TLMDBack Back;
ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler ZALNETORFormStyler1;
Borland.Vcl.StdCtrls.TLabel lblHin;
int i;
bool b;
Result = false;
Dlg = new Borland.Vcl.Forms.TForm(null);
try {
FForm = null;
Dlg.BorderStyle = Borland.Vcl.Forms.TFormBorderStyle.bsDialog;
Dlg.Font.Color = Borland.Vcl.Graphics.Unit.clWindowText;
Dlg.Font.Name = "MS Sans Serif";
Dlg.Font.Height = -12;
Dlg.Position = Borland.Vcl.Forms.TPosition.poDefault;
Dlg.PixelsPerInch = 96;
ok = new ZALNETOR.Vcl.ZALNETORButton.TLMDButton(Dlg);
OkBtn = ok;
OkBtn.Parent = Dlg;
OkBtn.Left = 300;
OkBtn.Top = 24;
OkBtn.Width = 86;
OkBtn.Height = 24;
OkBtn.ModalResult = Borland.Vcl.Controls.Unit.mrOk;
OkBtn.Caption = "OK";
OkBtn.Default = true;
OkBtn.TabOrder = 0;
CancelBtn = new ZALNETOR.Vcl.ZALNETORButton.TLMDButton(Dlg);
CancelBtn.Parent = Dlg;
CancelBtn.Left = 300;
CancelBtn.Top = 51;
CancelBtn.Width = 86;
CancelBtn.Height = 24;
CancelBtn.ModalResult = Borland.Vcl.Controls.Unit.mrCancel;
CancelBtn.Cancel = true;
CancelBtn.TabOrder = 1;
CustomBtn = new ZALNETOR.Vcl.ZALNETORButton.TLMDButton(Dlg);
CustomBtn.Parent = Dlg;
CustomBtn.Left = 300;
CustomBtn.Top = 85;
CustomBtn.Width = 86;
CustomBtn.Height = 24;
CustomBtn.TabOrder = 2;
CustomBtn.Visible = false;
lblHin = new Borland.Vcl.StdCtrls.TLabel(Dlg);
lblHin.Parent = Dlg;
lblHin.Left = 6;
lblHin.Top = 10;
lblHin.Width = 3;
lblHin.Height = 10;
lblHin.FocusControl = lb;
lblHin.Transparent = true;
lb = new ZALNETOR.Vcl.ZALNETORExtListBox.TLMDExtListBox(Dlg);
ZALNETOR.Vcl.ZALNETORExtListBox.TLMDExtListBox l = lb;
l.Parent = Dlg;
l.Left = 6;
l.Top = 25;
l.Width = 287;
l.Height = 227;
l.ItemHeight = 13;
l.TabOrder = 3;
ZALNETORFormStyler1 = new ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler(Dlg);
ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler lmdfs = ZALNETORFormStyler1;
lmdfs.Enabled = false;
lmdfs.Options = ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsAdjustRect | ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsUseDefaultFont | ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsUseFormCaption;
Back = new ZALNETOR.Vcl.ZALNETORBack.TLMDBack(Dlg);
ZALNETOR.Vcl.ZALNETORBack.TLMDBack lmdb = Back;
lmdb.Enabled = false;
// Sizes the client area from the control layout: width 300+86+7 = 393, height 25+227+6 = 258.
Dlg.ClientWidth = ok.Left + ok.Width + 7;
Dlg.ClientHeight = lb.Top + lb.Height + 6;
// With no Description set, the label text comes from the IDS_WLDESC resource string.
if (ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(FDescription)) lblHin.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), ZALNETOR.Vcl.ZALNETORConst.Unit.IDS_WLDESC); else lblHin.Caption = FDescription;
CancelBtn.Caption = Borland.Vcl.Consts.Unit.SCancelButton;
// Hints map by position: 0 to OK, 1 to the custom button, 2 to Cancel; missing entries leave those
// buttons without hints.
if (ShowHints && Hints.Count > 0) {
Dlg.ShowHint = true;
ok.Hint = Hints[0];
if (Hints.Count > 1) CustomBtn.Hint = Hints[1];
if (Hints.Count > 2) CancelBtn.Hint = Hints[2];
}
int formIndex;
i = 0;
// With FormCount n, formLimit becomes n after the increment and indices 0..n-1 are visited; for
// example, n=3 visits 0, 1 and 2. With n=0 the guard (0 <= -1) skips the loop.
int formLimit = Borland.Vcl.Forms.Unit.Screen.FormCount - 1;
formIndex = i;
if (formIndex <= formLimit) {
formLimit++;
do {
Form = Borland.Vcl.Forms.Unit.Screen.get_Forms(formIndex);
b = true;
// The dialog itself starts out rejected, and OnList receives Accept as false for it.
if (System.Object.Equals(Form,Dlg)) b = false;
// OnList runs before the option filters, so it can exclude a form. A true it leaves can still be
// overturned by any filter below.
if ((object)(FOnList) != null) FOnList(this, Form, ref b);
// Each filter applies only while its flag is clear. With the default Options (wlAddInVisible
// only), dialogs, the main form, the owner form and forms with blank captions are dropped, but
// hidden forms are kept.
if (b && (FOptions & TLMDWLOptions.wlAddInVisible) == 0 && Form.Visible == false) b = false;
if (b && (FOptions & TLMDWLOptions.wlAddDialogForms) == 0 && Form.BorderStyle == Borland.Vcl.Forms.TFormBorderStyle.bsDialog) b = false;
if (b && (FOptions & TLMDWLOptions.wlAddMainForm) == 0 && System.Object.Equals(Form,Borland.Vcl.Forms.Unit.Application.MainForm)) b = false;
if (b && (FOptions & TLMDWLOptions.wlAddParentForm) == 0 && System.Object.Equals(Form,Borland.Vcl.Classes.TComponentHelper.get_Owner(this))) b = false;
// A caption made only of spaces counts as blank, because it is trimmed before comparing.
if (b && (FOptions & TLMDWLOptions.wlAddNoCaptionForms) == 0 && System.String.Compare(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORTrim(Form.Caption), "") == 0) b = false;
// The form object is stored with its caption so that the selection can be mapped back to the form
// after OK.
if (b) lb.Items.AddObject(Form.Caption, Form);
formIndex++;
}while (formIndex != formLimit);
}
// An empty list leaves OK disabled; otherwise the first entry starts selected, so OK never acts on
// index -1.
ok.Enabled = lb.Items.Count > 0;
if (ok.Enabled) lb.ItemIndex = 0;
ok.OnClick = okClick;
lb.set_OnClick(lbClick);
lb.set_OnDblClick(lbDblClick);
Dlg.ActiveControl = lb;
// The caption comes from the IDS_WLCAPTION resource. Nothing below runs unless BaseExecute returns
// mrOk.
if (BaseExecute(Dlg, Main, CustomBtn, ZALNETORFormStyler1, Back, Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), ZALNETOR.Vcl.ZALNETORConst.Unit.IDS_WLCAPTION)) == Borland.Vcl.Controls.Unit.mrOk) {
b = true;
Form = lb.Items.get_Objects(lb.ItemIndex) as Borland.Vcl.Forms.TForm;
// Form is recorded before OnShow runs, so it holds the chosen form even if OnShow vetoes showing
// it.
FForm = Form;
if ((object)(FOnShow) != null) FOnShow(this, Form, ref b);
if (b) {
// A minimized form is restored to normal before Show so that it actually appears.
if (Form.WindowState == Borland.Vcl.Forms.TWindowState.wsMinimized) Form.WindowState = Borland.Vcl.Forms.TWindowState.wsNormal;
(Form as Borland.Vcl.Forms.TCustomForm).Show();
Result = true;
}
}
}
finally {
// Clearing ok and lb after Free leaves the handlers with nothing to act on once the dialog is
// gone.
Dlg.Free();
ok = null;
lb = null;
}
return Result;
}
void lbClick(System.Object Sender) {
// Keeps OK enabled only while a list entry is selected.
if ((object)(ok) != null && (object)(lb) != null) ok.Enabled = !(lb.ItemIndex == -1);
}
/// <summary>
/// A double-click behaves like pressing OK.
/// </summary>
void lbDblClick(System.Object Sender) {
okClick(null);
}
void okClick(System.Object Sender) {
// Closes the modal dialog with mrOk by setting ModalResult on lb's owner, which is the dialog
// form; with no selection it does nothing.
if ((object)(ok) != null && (object)(lb) != null && lb.ItemIndex != -1) (Borland.Vcl.Classes.TComponentHelper.get_Owner(lb) as Borland.Vcl.Forms.TForm).ModalResult = Borland.Vcl.Controls.Unit.mrOk;
}
/// <summary>
/// Result of the last run: the chosen form, or null if the dialog was cancelled.
/// </summary>
[System.ComponentModel.BrowsableAttribute(false)]
public Borland.Vcl.Forms.TForm Form { get {
return FForm;
}}
[ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
[System.ComponentModel.BrowsableAttribute(true)]
public string About { [return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
get {
return base.About;
} [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
set {
base.About = value;
}}
[System.ComponentModel.DefaultValueAttribute((short)(short)0)]
[System.ComponentModel.BrowsableAttribute(true)]
public bool CaptionFill { get {
return base.CaptionFill;
} set {
base.CaptionFill = value;
}}
[System.ComponentModel.BrowsableAttribute(true)]
public string CaptionTitle { get {
return base.CaptionTitle;
} set {
base.CaptionTitle = value;
}}
[System.ComponentModel.BrowsableAttribute(true)]
[System.ComponentModel.DefaultValueAttribute((short)(short)32)]
public byte Colors { get {
return base.Colors;
} set {
base.Colors = value;
}}
[System.ComponentModel.BrowsableAttribute(true)]
public string CustomButton { get {
return base.CustomButton;
} set {
base.CustomButton = value;
}}
[System.ComponentModel.DefaultValueAttribute((short)(short)-1)]
[System.ComponentModel.BrowsableAttribute(true)]
public bool CtlXP { get {
return base.CtlXP;
} [param: System.Runtime.InteropServices.In()]
set {
base.CtlXP = value;
}}
/// <summary>
/// Label text shown above the list; an empty value falls back to the resource text.
/// </summary>
[System.ComponentModel.BrowsableAttribute(true)]
public string Description { get {
return FDescription;
} set {
FDescription = value;
}}
[System.ComponentModel.BrowsableAttribute(true)]
[System.ComponentModel.DefaultValueAttribute((short)(short)0)]
public ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDDlgEffect Effect { get {
return base.Effect;
} set {
base.Effect = value;
}}
[System.ComponentModel.BrowsableAttribute(true)]
public Borland.Vcl.Classes.TStrings Hints { get {
return base.Hints;
} set {
base.Hints = value;
}}
[System.Runtime.CompilerServices.SpecialName()]
public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList get_ImageList() {
return base.ImageList;
}
[System.Runtime.CompilerServices.SpecialName()]
public void set_ImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue) {
base.ImageList = aValue;
}
public bool stored_ImageList() {
return base.stored_ImageList();
}
[System.ComponentModel.BrowsableAttribute(true)]
[System.ComponentModel.DefaultValueAttribute(0)]
public int ImageIndex { get {
return base.ImageIndex;
} set {
base.ImageIndex = value;
}}
[System.ComponentModel.DefaultValueAttribute(0)]
[System.ComponentModel.BrowsableAttribute(true)]
public int ListIndex { get {
return base.ListIndex;
} set {
base.ListIndex = value;
}}
/// <summary>
/// Flags read by the filter loop in ExecuteEnh; see TLMDWLOptions.
/// </summary>
[System.ComponentModel.BrowsableAttribute(true)]
[System.ComponentModel.DefaultValueAttribute((short)(short)1)]
public TLMDWLOptions Options { get {
return FOptions;
} set {
FOptions = value;
}}
[System.ComponentModel.DefaultValueAttribute((short)(short)5)]
[System.ComponentModel.BrowsableAttribute(true)]
public ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition Position { get {
return base.Position;
} set {
base.Position = value;
}}
[System.ComponentModel.DefaultValueAttribute((short)(short)0)]
[System.ComponentModel.BrowsableAttribute(true)]
public ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel RelatePos { get {
return base.RelatePos;
} set {
base.RelatePos = value;
}}
[System.ComponentModel.DefaultValueAttribute((short)(short)-1)]
[System.ComponentModel.BrowsableAttribute(true)]
public bool ShowHints { get {
return base.ShowHints;
} set {
base.ShowHints = value;
}}
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
public TLMDWLFormEvent get_OnShow() {
return FOnShow;
}
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
public void set_OnShow(TLMDWLFormEvent Value) {
FOnShow = Value;
}
/// <summary>
/// Holds a single handler: add replaces any earlier one, and remove clears it only when given that
/// same delegate.
/// </summary>
public event TLMDWLFormEvent OnShow {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add { set_OnShow(value); }
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove { if ((object)get_OnShow() == (object)value) set_OnShow(null); }}
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
public TLMDWLFormEvent get_OnList() {
return FOnList;
}
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
public void set_OnList(TLMDWLFormEvent Value) {
FOnList = Value;
}
/// <summary>
/// Same single-handler storage as OnShow; the handler is called once per form in Screen.Forms
/// during ExecuteEnh.
/// </summary>
public event TLMDWLFormEvent OnList {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add { set_OnList(value); }
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove { if ((object)get_OnList() == (object)value) set_OnList(null); }}
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
public Borland.Vcl.Classes.TNotifyEvent get_OnCustomize() {
return base.get_OnCustomize();
}
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
public void set_OnCustomize(Borland.Vcl.Classes.TNotifyEvent Value) {
base.set_OnCustomize(Value);
}
/// <summary>
/// Unlike OnShow and OnList, these accessors forward add and remove to the base class event.
/// </summary>
public event Borland.Vcl.Classes.TNotifyEvent OnCustomize {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add { base.OnCustomize += value; }
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove { base.OnCustomize -= value; }}
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
public Borland.Vcl.Classes.TNotifyEvent get_OnCustomClick() {
return base.get_OnCustomClick();
}
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
public void set_OnCustomClick(Borland.Vcl.Classes.TNotifyEvent Value) {
base.set_OnCustomClick(Value);
}
public event Borland.Vcl.Classes.TNotifyEvent OnCustomClick {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add { base.OnCustomClick += value; }
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove { base.OnCustomClick -= value; }}
[System.CLSCompliantAttribute(false)]
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public partial class WindowListDlgClass : ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog.BaseDialogClassInfo {
/// <summary>
/// Shared instance, created by the static constructor, that carries this dialog type's class info.
/// </summary>
public static new WindowListDlgClass Prototype;
public WindowListDlgClass() {
// Links this class info to the dialog type and chains it to the base dialog's prototype as parent.
FInstanceTypeHandle = typeof(TLMDWindowListDlg).TypeHandle;
FClassParent = ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog.BaseDialogClassInfo.Prototype;
}
static WindowListDlgClass() {
// Creates the prototype first, then forces the dialog type's static constructor to run.
TLMDWindowListDlg.WindowListDlgClass.Prototype = new TLMDWindowListDlg.WindowListDlgClass();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDWindowListDlg).TypeHandle);
}
/// <summary>
/// Creates a new window list dialog owned by AOwner.
/// </summary>
public override object CreateInstance(System.ComponentModel.Component AOwner) {
return new TLMDWindowListDlg(AOwner);
}}
static TLMDWindowListDlg() {
// Makes sure Unit's static initialization has run before this type is used.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
}
}
}

namespace ZALNETOR.Vcl.ZALNETORWindowListDlg {
/// <summary>
/// Which of the application's forms the window list adds besides the visible, captioned ones
/// that are not dialogs, the main form or the dialog component's owner form.
/// </summary>
[System.Flags]
public enum TLMDWLOptions : byte {
/// <summary>
/// Keeps forms whose Visible is false.
/// </summary>
wlAddInVisible = 1,
/// <summary>
/// Keeps forms with a bsDialog border.
/// </summary>
wlAddDialogForms = 2,
/// <summary>
/// Keeps Application.MainForm.
/// </summary>
wlAddMainForm = 4,
/// <summary>
/// Keeps the form that owns this dialog component.
/// </summary>
wlAddParentForm = 8,
/// <summary>
/// Keeps forms whose trimmed caption is empty.
/// </summary>
wlAddNoCaptionForms = 16,
}
/// <summary>
/// A form the window list is about to list (OnList) or to show (OnShow); setting Accept to false
/// leaves it out.
/// </summary>
public delegate void TLMDWLFormEvent(object Sender, Borland.Vcl.Forms.TForm Form, ref bool Accept);
}
