/*
 * Shows a folder picker that is built at run time: a form with a directory list, a drive combo
 * box, labels and OK, Cancel, custom and new-folder buttons, which the base dialog's BaseExecute
 * displays. When the user accepts, the chosen directory is copied into Path in the selected letter
 * case. The directory list and drive combo fields exist only while ExecuteEnh runs; the event
 * handlers check them for null. The new-folder button asks for a name and creates the folder under
 * the list's current directory. Creation errors go to OnFolderError or to a warning message.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBack;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORFormStyler;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
namespace ZALNETOR.Vcl.ZALNETORDirDlg {
public partial class TLMDDirDlg : TLMDBaseDialog {
  /// <summary>
  /// When true, ExecuteEnh gives the new-folder button a caption and shows it.
  /// </summary>
  internal Boolean FAllowDir;
  /// <summary>
  /// Sets whether the label showing the list's current directory is visible.
  /// </summary>
  internal Boolean FShowDir;
  internal TLMDCharCase FCharCase;
  /// <summary>
  /// Preferred over FPath as the starting folder whenever it is not empty.
  /// </summary>
  internal String FInitialDir;
  /// <summary>
  /// The result after OK, and the starting folder when InitialDir is empty.
  /// </summary>
  internal String FPath;
  internal TNotifyEvent FOnError;
  /// <summary>
  /// Both are set only inside ExecuteEnh and are reset to null in its finally block, so the
  /// handlers below test them first.
  /// </summary>
  internal TDirectoryListBox dirlistbox;
  internal TDriveComboBox drivecombo;
  [ComVisible( false )]
  [CLSCompliant( false )]
  public partial class DirDlgFactory : ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog.BaseDialogClassInfo {
    public static new DirDlgFactory Instance;
    public DirDlgFactory() {
      FInstanceTypeHandle = typeof(TLMDDirDlg).TypeHandle;
      // Links this factory to the base dialog factory's Prototype as its parent.
      FClassParent = ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog.BaseDialogClassInfo.Prototype;
      }
    static DirDlgFactory() {
      Instance = new DirDlgFactory();
      // Runs the dialog class's static constructor, which initializes this unit's dependencies.
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDirDlg.TLMDDirDlg).TypeHandle);
      }
    public override Object CreateInstance( Component AOwner ) {
      return ( Object )(new ZALNETOR.Vcl.ZALNETORDirDlg.TLMDDirDlg(AOwner));
      }
    }
  internal void drivecomboChange( Object Sender ) {
    if ( dirlistbox != null && drivecombo != null ) {
      try {
        // Moves the directory list to the drive picked in the combo box.
        dirlistbox.Drive = drivecombo.Drive;
        }
      catch ( Exception ex ) {
        // Any exception is recorded in ExceptObject, cleared at once and otherwise dropped, so a
        // failed drive change reaches neither the user nor the caller.
        Borland.Delphi.System.Unit.ExceptObject = ex;
        {
          Borland.Delphi.System.Unit.ExceptObject = (Exception) null;
          }
        }
      }
    }
  internal void newPathClick( Object Sender ) {
    // Acts only while the dialog is open and an item in the list is selected.
    if ( dirlistbox != null && drivecombo != null && dirlistbox.ItemIndex != -1) {
      String s = "";
      String s1;
      try {
        // The selected item's path is used only as text in the prompt. If reading it fails, the
        // method returns without asking.
        s1 = dirlistbox.GetItemPath(dirlistbox.ItemIndex);
        }
      catch ( Exception ex ) {
        Borland.Delphi.System.Unit.ExceptObject = ex;
        {
          Borland.Delphi.System.Unit.ExceptObject = (Exception) null;
          return;
          }
        }
      // The prompt caption is the IDS_NEWPATH resource with '&' replaced by a space and then
      // trimmed; the prompt also shows the selected path shortened to 36 characters. The code goes
      // on only if the user confirms and ZALNETOREmpty reports the name as not empty.
      if ( Borland.Vcl.Dialogs.Unit.InputQuery(ZALNETORStrings.Unit.ZALNETORTrim(
        ZALNETORStrings.Unit.ZALNETORReplaceChar(Borland.Delphi.System.Unit.LoadResString(
        typeof( ZALNETOR.Vcl.ZALNETORConst.Unit ), "ZALNETOR.Vcl.ZALNETORConst:IDS_NEWPATH"), '&', ' ')),
        "Name: ("+ZALNETORProcs.Unit.ZALNETORShrunkFileName(s1, 36)+")", ref s) && (
        !(ZALNETORStrings.Unit.ZALNETOREmpty(s)) )) {
        // The new folder goes under the list's current Directory, which may differ from the
        // selected item shown in the prompt.
        s = (String)(ZALNETORStrings.Unit.ZALNETORSlashAdd(dirlistbox.Directory)
          +s);
        Borland.Delphi.System.Unit.MkDir(s);
        // Failure is read from IOResult after MkDir. A nonzero value goes to RaiseError; zero
        // moves the list into the new folder and refreshes it.
        if ( Borland.Delphi.System.Unit.IOResult() != 0 )
          RaiseError();
        else {
          dirlistbox.Directory = s;
          dirlistbox.Update();
          }
        }
      }
    }
  public TLMDDirDlg(
    Component AOwner
    ) : base( AOwner ) {
    FAllowDir = false;
    FShowDir = false;
    FCharCase = TLMDCharCase.ccNormal;
    dirlistbox = null;
    drivecombo = null;
    }
  /// <summary>
  /// An OnFolderError handler replaces the built-in warning box entirely.
  /// </summary>
  public void RaiseError() {
    if ( FOnError != null )
      FOnError( this );
    else
      Borland.Vcl.Dialogs.Unit.MessageDlg("IO-Error!\rCould not create folder.", TMsgDlgType.mtWarning,
        ( TMsgDlgButtons )( 1 << ( Int32 )TMsgDlgBtn.mbOK ), 0);
    }
  public override Boolean Execute() {
    // Same as ExecuteEnh with no main form.
    return this.ExecuteEnh(null);
    }
  public Boolean ExecuteEnh(
    TForm Main
    ) {
    TForm vf;
    TLMDButton btok;
    TLabel plabel;
    TLMDButton btcancel;
    Boolean result;
    result = false;
    // The form has no owner and is freed in the finally block; the controls created with vf as
    // owner go with it.
    vf = new TForm(( Component )null);
    try {
      vf.BorderStyle = TFormBorderStyle.bsDialog;
      vf.Font.Color = ( TColor )( -16777208 );
      vf.Font.Name = "MS Sans Serif";
      vf.Font.Height = -12;
      vf.Position = TPosition.poDefault;
      vf.PixelsPerInch = 96;
      btok = new TLMDButton(vf);
      btok.Parent = vf;
      btok.Left = 302;
      btok.Top = 20;
      btok.Width = 86;
      btok.Height = 24;
      // The OK button's modal result of 1 is the value compared after BaseExecute to accept the
      // choice; Cancel uses 2.
      btok.ModalResult = ( TModalResult )1;
      btok.Caption = "OK";
      btok.Default = true;
      btok.TabOrder = ( TTabOrder )2;
      btcancel = new TLMDButton(vf);
      btcancel.Left = 302;
      btcancel.Top = 47;
      btcancel.Width = 86;
      btcancel.Height = 24;
      btcancel.Parent = vf;
      btcancel.ModalResult = ( TModalResult )2;
      btcancel.Cancel = true;
      btcancel.TabOrder = ( TTabOrder )3;
      TLMDButton btncustom;
      btncustom = new TLMDButton(vf);
      btncustom.Parent = vf;
      btncustom.Left = 302;
      btncustom.Top = 81;
      btncustom.Width = 86;
      btncustom.Height = 24;
      btncustom.TabOrder = ( TTabOrder )4;
      // Stays hidden here; it is passed to BaseExecute, which receives the custom button along
      // with the styler and back objects.
      btncustom.Visible = false;
      TLMDButton btnew;
      btnew = new TLMDButton(vf);
      btnew.Parent = vf;
      btnew.Left = 302;
      btnew.Top = 225;
      btnew.Width = 86;
      btnew.Height = 24;
      btnew.TabOrder = ( TTabOrder )5;
      // Hidden unless AllowNewDir is set.
      btnew.Visible = false;
      plabel = new TLabel(vf);
      plabel.Parent = vf;
      plabel.Left = 35;
      plabel.Top = 5;
      plabel.Width = 186;
      plabel.Height = 13;
      plabel.AutoSize = false;
      plabel.Font.Color = ( TColor )8388608;
      plabel.Transparent = true;
      drivecombo = new TDriveComboBox(vf);
      drivecombo.Parent = vf;
      drivecombo.Left = 6;
      drivecombo.Top = 267;
      drivecombo.Width = 290;
      drivecombo.Height = 19;
      drivecombo.DirList = dirlistbox;
      drivecombo.TabOrder = ( TTabOrder )1;
      TLabel labeldrive;
      labeldrive = new TLabel(vf);
      labeldrive.Parent = vf;
      labeldrive.Left = 8;
      labeldrive.Top = 253;
      labeldrive.Width = 3;
      labeldrive.Height = 10;
      labeldrive.Transparent = true;
      dirlistbox = new TDirectoryListBox(vf);
      dirlistbox.Parent = vf;
      dirlistbox.Left = 6;
      dirlistbox.Top = 20;
      dirlistbox.Width = 290;
      dirlistbox.Height = 229;
      dirlistbox.ItemHeight = 17;
      dirlistbox.TabOrder = ( TTabOrder )0;
      TLMDSimpleLabel lb1;
      lb1 = new TLMDSimpleLabel(vf);
      lb1.Parent = vf;
      lb1.Left = 6;
      lb1.Top = 5;
      lb1.Width = 3;
      lb1.Height = 10;
      TLMDFormStyler fs;
      fs = new TLMDFormStyler(vf);
      // The styler and the back object are created disabled and only handed to BaseExecute.
      fs.Enabled = false;
      fs.Options = TLMDFormStyleOptions.fsUseDefaultFont |
      TLMDFormStyleOptions.fsUseFormCaption |
      TLMDFormStyleOptions.fsAdjustRect;
      TLMDBack back;
      back = new TLMDBack(vf);
      back.Enabled = false;
      // Sized from the controls. With the values above, the width is 302 + 86 + 7 = 395 and the
      // height is 267 + 19 + 6 = 292.
      vf.ClientWidth = btok.Left+btok.Width+7;
      vf.ClientHeight = drivecombo.Top+drivecombo.Height+6;
      lb1.Caption = Borland.Delphi.System.Unit.LoadResString(
        typeof( ZALNETOR.Vcl.ZALNETORConst.Unit ), "ZALNETOR.Vcl.ZALNETORConst:IDS_DIRPATH");
      labeldrive.Caption = Borland.Delphi.System.Unit.LoadResString(
        typeof( ZALNETOR.Vcl.ZALNETORConst.Unit ), "ZALNETOR.Vcl.ZALNETORConst:IDS_DIRDRIVE");
      btcancel.Caption = Borland.Delphi.System.Unit.LoadResString(
        typeof( Borland.Vcl.Consts.Unit ), "Borland.Vcl.Consts:SCancelButton");
      if ( FAllowDir ) {
        btnew.Caption = Borland.Delphi.System.Unit.LoadResString(
          typeof( ZALNETOR.Vcl.ZALNETORConst.Unit ), "ZALNETOR.Vcl.ZALNETORConst:IDS_NEWPATH");
        btnew.Visible = true;
        }
      if ( FShowDir )
        plabel.Visible = true;
      else
        plabel.Visible = false;
      // Hints are matched by index: 0 OK, 1 custom, 2 Cancel, 3 directory list, 4 drive combo, 5
      // new folder. Controls past the list's end get no hint, and nothing is set when ShowHints is
      // off.
      if ( ShowHints && Hints.Count > ( Int32 )0 ) {
        vf.ShowHint = true;
        btok.Hint = Hints.get_Strings( 0 );
        if ( Hints.Count > ( Int32 )1 )
          btncustom.Hint = Hints.get_Strings( 1 );
        if ( Hints.Count > ( Int32 )2 )
          btcancel.Hint = Hints.get_Strings( 2 );
        if ( Hints.Count > ( Int32 )3 )
          dirlistbox.Hint = Hints.get_Strings( 3 );
        if ( Hints.Count > ( Int32 )4 )
          drivecombo.Hint = Hints.get_Strings( 4 );
        if ( Hints.Count > ( Int32 )5 )
          btnew.Hint = Hints.get_Strings( 5 );
        }
      vf.ActiveControl = dirlistbox;
      String postr;
      // InitialDir wins when it is not empty; otherwise the current Path is the start.
      if ( Borland.Delphi.System.Unit.CompareStr( FInitialDir, "" ) != 0 )
        postr = FInitialDir;
      else
        postr = FPath;
      dirlistbox.Directory = postr;
      // Takes the drive letter from a path shaped like "D:\Work", which gives 'D'. A bare "D:" is
      // only two characters long, so it is not used.
      if ( postr != null && postr.Length > 2 && postr[ 1 ] == ':' )
        drivecombo.Drive = postr[ 0 ];
      labeldrive.FocusControl = drivecombo;
      // The list writes its current directory into plabel, which is visible only when ShowLabelDir
      // is set.
      dirlistbox.DirLabel = plabel;
      lb1.FocusControl = dirlistbox;
      // The handlers are attached after the start folder and drive are set, so those initial
      // assignments do not run drivecomboChange.
      drivecombo.OnChange = new TNotifyEvent(drivecomboChange);
      btnew.OnClick = new TNotifyEvent(newPathClick);
      if ( BaseExecute(vf, Main, btncustom, fs, back,
        Borland.Delphi.System.Unit.LoadResString(
        typeof( ZALNETOR.Vcl.ZALNETORConst.Unit ), "ZALNETOR.Vcl.ZALNETORConst:IDS_DIRCAPTION")) == ( TModalResult )1 ) {
        // In the design state Path is cleared instead of being read from the list.
        if ( ( TComponentHelper.get_ComponentState( vf ) & TComponentState.csDesigning ) != 0 )
          FPath = "";
        else
          switch ( FCharCase ) {
            case TLMDCharCase.ccNormal :
              FPath = dirlistbox.Directory;
              break;
            case TLMDCharCase.ccUpperCase :
              FPath = Borland.Vcl.SysUtils.Unit.AnsiUpperCase(dirlistbox.Directory);
              break;
            case TLMDCharCase.ccLowerCase :
              FPath = Borland.Vcl.SysUtils.Unit.AnsiLowerCase(dirlistbox.Directory);
              break;
            }
        result = true;
        }
      }
    finally {
      // Freeing the form frees its controls. The two fields are nulled so that the handlers and
      // later calls do not reach freed objects.
      vf.Free();
      dirlistbox = null;
      drivecombo = null;
      }
    return result;
    }
  /// <summary>
  /// CaptionTitle keeps the given title after the call. aPath changes only when the user accepts;
  /// on Cancel it is left as passed.
  /// </summary>
  public void GetDir(
    [In] String title,
    ref String aPath
    ) {
    CaptionTitle = title;
    FPath = aPath;
    if ( ExecuteEnh(null) )
      aPath = FPath;
    }
  [Browsable( true )]
  [TLMDAboutVar]
  public string About {
    [ return : TLMDAboutVar]
    get {
      return base.About;
      }
    [ param: TLMDAboutVar]
    set {
      base.About = value;
      }
    }
  [DefaultValue( (sbyte)( 0 ) )]
  [Browsable( true )]
  public bool AllowNewDir {
    get {
      return FAllowDir;
      }
    set {
      FAllowDir = value;
      }
    }
  [DefaultValue( (sbyte)( 0 ) )]
  [Browsable( true )]
  public bool CaptionFill {
    get {
      return base.CaptionFill;
      }
    set {
      base.CaptionFill = value;
      }
    }
  [Browsable( true )]
  public String CaptionTitle {
    get {
      return base.CaptionTitle;
      }
    set {
      base.CaptionTitle = value;
      }
    }
  [DefaultValue( (short)( 0 ) )]
  [Browsable( true )]
  public TLMDCharCase CharCase {
    get {
      return FCharCase;
      }
    set {
      FCharCase = value;
      }
    }
  [Browsable( true )]
  public String CustomButton {
    get {
      return base.CustomButton;
      }
    set {
      base.CustomButton = value;
      }
    }
  [DefaultValue( (sbyte)( -1 ) )]
  [Browsable( true )]
  public bool CtlXP {
    get {
      return base.CtlXP;
      }
    [ param: In]
    set {
      base.CtlXP = value;
      }
    }
  [DefaultValue( (sbyte)( 32 ) )]
  [Browsable( true )]
  public Byte Colors {
    get {
      return base.Colors;
      }
    set {
      base.Colors = value;
      }
    }
  [Browsable( true )]
  [DefaultValue( (short)( 0 ) )]
  public TLMDDlgEffect Effect {
    get {
      return base.Effect;
      }
    set {
      base.Effect = value;
      }
    }
  [Browsable( true )]
  public TStrings Hints {
    get {
      return base.Hints;
      }
    set {
      base.Hints = value;
      }
    }
  public TLMDCustomImageList ImageList {
    get {
      return base.ImageList;
      }
    set {
      base.ImageList = value;
      }
    }
  /// <summary>
  /// Leaves the streaming decision for ImageList to the base dialog.
  /// </summary>
  public bool stored_ImageList() {
    bool result;
    {
      result = base.stored_ImageList();
      return result;
      }
    }
  [Browsable( true )]
  [DefaultValue( 0 )]
  public Int32 ImageIndex {
    get {
      return base.ImageIndex;
      }
    set {
      base.ImageIndex = value;
      }
    }
  [Browsable( true )]
  public String InitialDir {
    get {
      return FInitialDir;
      }
    set {
      FInitialDir = value;
      }
    }
  [DefaultValue( 0 )]
  [Browsable( true )]
  public Int32 ListIndex {
    get {
      return base.ListIndex;
      }
    set {
      base.ListIndex = value;
      }
    }
  public string Path {
    get {
      return FPath;
      }
    set {
      FPath = value;
      }
    }
  /// <summary>
  /// Path is never streamed with the component; it is set at run time or by the dialog.
  /// </summary>
  public bool stored_Path() {
    return false;
    }
  [Browsable( true )]
  [DefaultValue( (short)( 5 ) )]
  public TLMDDlgPosition Position {
    get {
      return base.Position;
      }
    set {
      base.Position = value;
      }
    }
  [Browsable( true )]
  [DefaultValue( (sbyte)( 0 ) )]
  public TLMDDlgPosRel RelatePos {
    get {
      return base.RelatePos;
      }
    set {
      base.RelatePos = value;
      }
    }
  [Browsable( true )]
  [DefaultValue( (sbyte)( -1 ) )]
  public bool ShowHints {
    get {
      return base.ShowHints;
      }
    set {
      base.ShowHints = value;
      }
    }
  [DefaultValue( (sbyte)( 0 ) )]
  [Browsable( true )]
  public bool ShowLabelDir {
    get {
      return FShowDir;
      }
    set {
      FShowDir = value;
      }
    }
  [MethodImpl( MethodImplOptions.Synchronized )]
  public new TNotifyEvent get_OnCustomize() {
    return base.get_OnCustomize();
    }
  [MethodImpl( MethodImplOptions.Synchronized )]
  public new void set_OnCustomize( TNotifyEvent Value ) {
    base.set_OnCustomize( Value );
    }
  /// <summary>
  /// Unlike OnFolderError, this event forwards add and remove to the base dialog's event.
  /// </summary>
  public new event TNotifyEvent OnCustomize {
    [MethodImpl( MethodImplOptions.Synchronized )]
    add {
      base.OnCustomize += value;
      }
    [MethodImpl( MethodImplOptions.Synchronized )]
    remove {
      base.OnCustomize -= value;
      }
    }
  [MethodImpl( MethodImplOptions.Synchronized )]
  public new TNotifyEvent get_OnCustomClick() {
    return base.get_OnCustomClick();
    }
  [MethodImpl( MethodImplOptions.Synchronized )]
  public new void set_OnCustomClick( TNotifyEvent Value ) {
    base.set_OnCustomClick( Value );
    }
  public new event TNotifyEvent OnCustomClick {
    [MethodImpl( MethodImplOptions.Synchronized )]
    add {
      base.OnCustomClick += value;
      }
    [MethodImpl( MethodImplOptions.Synchronized )]
    remove {
      base.OnCustomClick -= value;
      }
    }
  [MethodImpl( MethodImplOptions.Synchronized )]
  public TNotifyEvent get_OnFolderError() {
    return FOnError;
    }
  [MethodImpl( MethodImplOptions.Synchronized )]
  public void set_OnFolderError( TNotifyEvent Value ) {
    FOnError = Value;
    }
  /// <summary>
  /// Holds one handler at most: adding replaces it, and removing clears it only when the given
  /// delegate equals the stored one.
  /// </summary>
  public event TNotifyEvent OnFolderError {
    [MethodImpl( MethodImplOptions.Synchronized )]
    add {
      set_OnFolderError( value );
      }
    [MethodImpl( MethodImplOptions.Synchronized )]
    remove {
      if ( get_OnFolderError() == value )
        set_OnFolderError( null );
      }
    }
  static TLMDDirDlg() {
    // On first use of the dialog class, the unit's static constructor runs and initializes its
    // dependencies.
    RuntimeHelpers.RunClassConstructor(typeof( Unit ).TypeHandle );
    }
  }
}
