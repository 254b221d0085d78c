/*
 * Builds the folder dialog as a plain form at run time in Execute, sized to the chosen options,
 * then hands it to BaseExecute to show modally. Execute fills the control fields and dlgform, and
 * clears them again in its finally block, so the two handlers only have controls to work with
 * while the dialog is up. dirlistboxChange keeps the path edit, path label and file list in step
 * with the directory list and reports each folder to OnSelectionChange. okClick decides which
 * folder is taken and closes the form. If the dialog ends with any other result, SelectedFolder
 * goes back to its value from before Execute. The nested factory lets the framework create a
 * dialog from its class reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORBack;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORFormStyler;
namespace ZALNETOR.Vcl.ZALNETORBrowseDlg {
/// <summary>
/// Lets the user pick a folder, starting at SelectedFolder or else at StartFolder. Options
/// add a status text above the tree (doStatusText), the files of the current folder under it
/// (doShowFiles), the current path (doShowPath) and an edit box for typing a path
/// (doAllowEdit); a typed path that is no folder goes to OnEditValidate, whose Cancel keeps the
/// dialog open. OnSelectionChange hears every new folder.
/// </summary>
public partial class TLMDBrowseDlg : TLMDBaseDialog {
  /// <summary>
  /// These are bit flags, each tested with a bitwise AND in Execute; the constructor starts them at
  /// doReturnFileSysDirs alone.
  /// </summary>
  internal TLMDBrowseDlgOptions FOptions;
  /// <summary>
  /// StartFolder is used only when SelectedFolder is empty or names no existing folder; it is
  /// mapped to a path through SystemFolderPath.
  /// </summary>
  internal TLMDSystemFolders FStartFolder;
  /// <summary>
  /// okClick writes this field on OK, and Execute puts back the old value on any other result.
  /// </summary>
  internal String FSelectedFolder;
  internal String FStatusText;
  internal TLMDBrowseDlgSelectionChangeEvent FOnSelectionChange;
  internal TLMDBrowseDlgEditValidateEvent FOnEditValidate;
  /// <summary>
  /// The controls below exist only while Execute runs. filelistbox, pathlabel and pathedit also
  /// stay null when their option is off, which is why the handlers check each one for null.
  /// </summary>
  internal TDirectoryListBox dirlistbox;
  internal TListBox filelistbox;
  internal TEdit pathedit;
  internal TLabel pathlabel;
  /// <summary>
  /// okClick closes the form through this field's ModalResult, and dirlistboxChange passes its
  /// window handle to OnSelectionChange.
  /// </summary>
  internal TForm dlgform;
  [ComVisible( false )]
  [CLSCompliant( false )]
  public partial class BrowseDlgFactory : ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog.BaseDialogClassInfo {
    /// <summary>
    /// This single factory object is created by the static constructor below.
    /// </summary>
    public static new BrowseDlgFactory Instance;
    public BrowseDlgFactory() {
      FInstanceTypeHandle = typeof(TLMDBrowseDlg).TypeHandle;
      FClassParent = ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog.BaseDialogClassInfo.Prototype;
      }
    static BrowseDlgFactory() {
      Instance = new BrowseDlgFactory();
      // Running TLMDBrowseDlg's static constructor in turn runs Unit's, so the units the dialog
      // depends on are started before the factory is used.
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBrowseDlg.TLMDBrowseDlg).TypeHandle);
      }
    /// <summary>
    /// This lets the framework create a dialog for an owner from the class reference alone.
    /// </summary>
    public override Object CreateInstance( Component AOwner ) {
      return ( Object )(new ZALNETOR.Vcl.ZALNETORBrowseDlg.TLMDBrowseDlg(AOwner));
      }
    }
  public TLMDBrowseDlg(
    Component AOwner
    ) : base( AOwner ) {
    FOptions = TLMDBrowseDlgOptions.doReturnFileSysDirs;
    FStartFolder = TLMDSystemFolders.bfoDesktop;
    FSelectedFolder = "";
    FStatusText = "";
    }
  /// <summary>
  /// The file system folder a system folder stands for; folders with none (printers, network,
  /// recycle bin...) give the desktop.
  /// </summary>
  internal static String SystemFolderPath( TLMDSystemFolders f ) {
    Environment.SpecialFolder sf;
    // Each listed system folder maps to one SpecialFolder. bfoDesktop and every value not listed,
    // such as folders with no file-system path, fall through to DesktopDirectory.
    switch ( f ) {
      case TLMDSystemFolders.bfoPrograms : sf = Environment.SpecialFolder.Programs; break;
      case TLMDSystemFolders.bfoPersonal : sf = Environment.SpecialFolder.Personal; break;
      case TLMDSystemFolders.bfoFavorites : sf = Environment.SpecialFolder.Favorites; break;
      case TLMDSystemFolders.bfoStartup : sf = Environment.SpecialFolder.Startup; break;
      case TLMDSystemFolders.bfoRecent : sf = Environment.SpecialFolder.Recent; break;
      case TLMDSystemFolders.bfoSendto : sf = Environment.SpecialFolder.SendTo; break;
      case TLMDSystemFolders.bfoStartMenu : sf = Environment.SpecialFolder.StartMenu; break;
      case TLMDSystemFolders.bfoFonts : sf = Environment.SpecialFolder.Fonts; break;
      case TLMDSystemFolders.bfoTemplates : sf = Environment.SpecialFolder.Templates; break;
      case TLMDSystemFolders.bfoAppData : sf = Environment.SpecialFolder.ApplicationData; break;
      case TLMDSystemFolders.bfoInternetChache : sf = Environment.SpecialFolder.InternetCache; break;
      case TLMDSystemFolders.bfoCookies : sf = Environment.SpecialFolder.Cookies; break;
      case TLMDSystemFolders.bfoHistory : sf = Environment.SpecialFolder.History; break;
      default : sf = Environment.SpecialFolder.DesktopDirectory; break;
      }
    // If the platform gives no path (an empty string) or the folder is missing, the user profile
    // folder is used instead. For example, bfoHistory with no History folder on disk gives the
    // profile path.
    String s = Environment.GetFolderPath(sf);
    if ( String.IsNullOrEmpty(s) || !System.IO.Directory.Exists(s) )
      s = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
    return s;
    }
  /// <summary>
  /// This runs on every directory change once Execute has wired it up, and once directly from
  /// Execute to fill the dependent controls at start.
  /// </summary>
  internal void dirlistboxChange( Object Sender ) {
    if ( dirlistbox == null )
      return;
    String s = dirlistbox.Directory;
    if ( pathedit != null )
      pathedit.Text = s;
    if ( pathlabel != null )
      pathlabel.Caption = s;
    if ( filelistbox != null ) {
      // GetFiles returns full paths and does not catch its exceptions here. The ordinal sort
      // orders by character code, so "B.txt" comes before "a.txt". Only the bare file names are
      // listed.
      String[] files = System.IO.Directory.GetFiles(s);
      Array.Sort(files, StringComparer.Ordinal);
      filelistbox.Items.Clear();
      foreach ( String f in files )
        filelistbox.Items.Add(System.IO.Path.GetFileName(f));
      }
    // The event receives the form's window handle narrowed to 32 bits, the new folder and a zero
    // pointer.
    if ( FOnSelectionChange != null )
      FOnSelectionChange( this, ( UInt32 )dlgform.Handle, s, IntPtr.Zero );
    }
  /// <summary>
  /// With an edit box, OK takes the typed path; one that is no folder is handed to
  /// OnEditValidate first, and a Cancel there keeps the dialog open.
  /// </summary>
  internal void okClick( Object Sender ) {
    // The list box folder is the starting choice. Typed text replaces it only when an edit box
    // exists and its text differs.
    String s = dirlistbox.Directory;
    if ( pathedit != null && pathedit.Text != s ) {
      s = pathedit.Text;
      // OnEditValidate is consulted only for a typed path that is not an existing folder, and
      // without a handler such a path is accepted as typed. For example, "C:\nowhere" with cancel
      // set to true returns without closing; otherwise it becomes SelectedFolder.
      if ( !System.IO.Directory.Exists(s) && FOnEditValidate != null ) {
        Boolean cancel = false;
        FOnEditValidate( this, s, ref cancel );
        if ( cancel )
          return;
        }
      }
    FSelectedFolder = s;
    // The OK button has no ModalResult of its own, so the form closes only here, after validation.
    // Execute treats a result of 1 as OK.
    dlgform.ModalResult = ( TModalResult )1;
    }
  public override Boolean Execute() {
    TForm vf;
    TLMDButton btok;
    TLMDButton btcancel;
    TLMDButton btncustom;
    TLabel stlabel;
    Boolean result;
    // The value is saved so that a cancelled dialog leaves SelectedFolder as it was.
    String old = FSelectedFolder;
    result = false;
    // The form has no owner and is freed in finally. The controls are made with the form as their
    // owner.
    vf = new TForm(( Component )null);
    dlgform = vf;
    try {
      vf.BorderStyle = TFormBorderStyle.bsDialog;
      vf.Font.Name = "MS Sans Serif";
      vf.Font.Height = -12;
      vf.PixelsPerInch = 96;
      // top is a running y position. Each shown control adds its height plus 4, and the final
      // value sets the client height. With every option on it goes 6, 23, 256, 368, 385, 410,
      // giving ClientHeight 412; with none it goes 6, 239, giving 241.
      int top = 6;
      stlabel = new TLabel(vf);
      stlabel.Parent = vf;
      stlabel.Left = 6;
      stlabel.Top = top;
      stlabel.Width = 290;
      stlabel.Height = 13;
      stlabel.Caption = FStatusText;
      // The status label is always created, but without doStatusText it is hidden and takes no
      // vertical space.
      stlabel.Visible = ( FOptions & TLMDBrowseDlgOptions.doStatusText ) != 0;
      if ( stlabel.Visible )
        top += 17;
      dirlistbox = new TDirectoryListBox(vf);
      dirlistbox.Parent = vf;
      dirlistbox.Left = 6;
      dirlistbox.Top = top;
      dirlistbox.Width = 290;
      dirlistbox.Height = 229;
      dirlistbox.ItemHeight = 17;
      // The list box is first in tab order and the edit box, when present, second; the buttons
      // keep their default order.
      dirlistbox.TabOrder = ( TTabOrder )0;
      top += 233;
      if ( ( FOptions & TLMDBrowseDlgOptions.doShowFiles ) != 0 ) {
        filelistbox = new TListBox(vf);
        filelistbox.Parent = vf;
        filelistbox.Left = 6;
        filelistbox.Top = top;
        filelistbox.Width = 290;
        filelistbox.Height = 108;
        top += 112;
        }
      if ( ( FOptions & TLMDBrowseDlgOptions.doShowPath ) != 0 ) {
        pathlabel = new TLabel(vf);
        pathlabel.Parent = vf;
        pathlabel.Left = 6;
        pathlabel.Top = top;
        pathlabel.Width = 290;
        pathlabel.Height = 13;
        pathlabel.AutoSize = false;
        top += 17;
        }
      if ( ( FOptions & TLMDBrowseDlgOptions.doAllowEdit ) != 0 ) {
        pathedit = new TEdit(vf);
        pathedit.Parent = vf;
        pathedit.Left = 6;
        pathedit.Top = top;
        pathedit.Width = 290;
        pathedit.Height = 21;
        pathedit.TabOrder = ( TTabOrder )1;
        top += 25;
        }
      // The buttons sit in a column to the right of the list controls, at x 302.
      btok = new TLMDButton(vf);
      btok.Parent = vf;
      btok.Left = 302;
      btok.Top = 6;
      btok.Width = 86;
      btok.Height = 24;
      btok.Caption = "OK";
      btok.Default = true;
      btok.OnClick = new TNotifyEvent(okClick);
      btcancel = new TLMDButton(vf);
      btcancel.Parent = vf;
      btcancel.Left = 302;
      btcancel.Top = 33;
      btcancel.Width = 86;
      btcancel.Height = 24;
      // A result of 2 closes the form without running okClick, so Execute restores the old
      // SelectedFolder.
      btcancel.ModalResult = ( TModalResult )2;
      btcancel.Cancel = true;
      btcancel.Caption = Borland.Delphi.System.Unit.LoadResString(
        typeof( Borland.Vcl.Consts.Unit ), "Borland.Vcl.Consts:SCancelButton");
      // This button stays hidden but is still passed to BaseExecute.
      btncustom = new TLMDButton(vf);
      btncustom.Parent = vf;
      btncustom.Left = 302;
      btncustom.Top = 67;
      btncustom.Width = 86;
      btncustom.Height = 24;
      btncustom.Visible = false;
      TLMDFormStyler fs;
      // The styler and background are created disabled and only handed to BaseExecute.
      fs = new TLMDFormStyler(vf);
      fs.Enabled = false;
      fs.Options = TLMDFormStyleOptions.fsUseDefaultFont |
      TLMDFormStyleOptions.fsUseFormCaption |
      TLMDFormStyleOptions.fsAdjustRect;
      TLMDBack back;
      back = new TLMDBack(vf);
      back.Enabled = false;
      // The client width is 302 + 86 + 7 = 395, whatever options are set.
      vf.ClientWidth = btok.Left+btok.Width+7;
      vf.ClientHeight = top+2;
      vf.ActiveControl = dirlistbox;
      // A SelectedFolder that is still there wins over StartFolder.
      if ( !String.IsNullOrEmpty(FSelectedFolder) && System.IO.Directory.Exists(FSelectedFolder) )
        dirlistbox.Directory = FSelectedFolder;
      else
        dirlistbox.Directory = SystemFolderPath(FStartFolder);
      // The handler is attached only after the first Directory is set, then called once directly.
      // This fills the edit, label and file list and reports the starting folder.
      dirlistbox.OnChange = new TNotifyEvent(dirlistboxChange);
      dirlistboxChange(dirlistbox);
      // The caption comes from the resource string IDS_DIRCAPTION. Only a result of 1, which
      // okClick sets, counts as OK.
      if ( BaseExecute(vf, null, btncustom, fs, back,
        Borland.Delphi.System.Unit.LoadResString(
        typeof( ZALNETOR.Vcl.ZALNETORConst.Unit ), "ZALNETOR.Vcl.ZALNETORConst:IDS_DIRCAPTION")) == ( TModalResult )1 )
        result = true;
      else
        FSelectedFolder = old;
      }
    finally {
      // Freeing the form frees the controls it owns. The fields are cleared so no later call
      // reaches freed controls and the next Execute starts without them.
      vf.Free();
      dlgform = null;
      dirlistbox = null;
      filelistbox = null;
      pathedit = null;
      pathlabel = null;
      }
    return result;
    }
  /// <summary>
  /// These flags choose which optional controls Execute builds.
  /// </summary>
  [Browsable( true )]
  [DefaultValue( (short)( 16 ) )]
  public TLMDBrowseDlgOptions Options {
    get {
      return FOptions;
      }
    set {
      FOptions = value;
      }
    }
  [Browsable( true )]
  [DefaultValue( (sbyte)( 0 ) )]
  public TLMDSystemFolders StartFolder {
    get {
      return FStartFolder;
      }
    set {
      FStartFolder = value;
      }
    }
  /// <summary>
  /// The folder the dialog opens at and, after OK, the folder picked.
  /// </summary>
  [Browsable( true )]
  public String SelectedFolder {
    get {
      return FSelectedFolder;
      }
    set {
      FSelectedFolder = value;
      }
    }
  [Browsable( true )]
  public String StatusText {
    get {
      return FStatusText;
      }
    set {
      FStatusText = value;
      }
    }
  /// <summary>
  /// This re-exposes the base dialog's CaptionTitle so it shows as a browsable property; the value
  /// is stored in the base.
  /// </summary>
  [Browsable( true )]
  public String CaptionTitle {
    get {
      return base.CaptionTitle;
      }
    set {
      base.CaptionTitle = value;
      }
    }
  [Browsable( true )]
  public TLMDBrowseDlgSelectionChangeEvent OnSelectionChange {
    get {
      return FOnSelectionChange;
      }
    set {
      FOnSelectionChange = value;
      }
    }
  [Browsable( true )]
  public TLMDBrowseDlgEditValidateEvent OnEditValidate {
    get {
      return FOnEditValidate;
      }
    set {
      FOnEditValidate = value;
      }
    }
  /// <summary>
  /// Running Unit's static constructor first starts the units this dialog depends on.
  /// </summary>
  static TLMDBrowseDlg() {
    RuntimeHelpers.RunClassConstructor(typeof( Unit ).TypeHandle );
    }
  }
}
