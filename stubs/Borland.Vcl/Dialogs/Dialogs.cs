// Stand-in for Borland.Vcl.Dialogs: the common dialog components (open, save, colour, font, find,
// replace, print). The operating system's dialogs have no user here: Execute records the call
// (Unit.Executed) and reports cancelled, leaving the dialog's values as they were.
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;

namespace Borland.Vcl.Dialogs
{
  public partial class Unit
  {
    static Unit() { }

    /// <summary>The class name of every dialog executed, in order.</summary>
    public static readonly List<string> Executed = new List<string>();
  }

  /// <summary>The options of the open and save dialogs: a set, bit 1 &lt;&lt; ordinal.</summary>
  [System.Flags]
  public enum TOpenOptions
  {
    ofReadOnly = 1 << 0, ofOverwritePrompt = 1 << 1, ofHideReadOnly = 1 << 2, ofNoChangeDir = 1 << 3,
    ofShowHelp = 1 << 4, ofNoValidate = 1 << 5, ofAllowMultiSelect = 1 << 6, ofExtensionDifferent = 1 << 7,
    ofPathMustExist = 1 << 8, ofFileMustExist = 1 << 9
  }

  /// <summary>The options of the font dialog: a set, bit 1 &lt;&lt; ordinal.</summary>
  [System.Flags]
  public enum TFontDialogOptions
  {
    fdAnsiOnly = 1 << 0, fdTrueTypeOnly = 1 << 1, fdEffects = 1 << 2, fdFixedPitchOnly = 1 << 3,
    fdForceFontExist = 1 << 4, fdNoFaceSel = 1 << 5, fdNoOEMFonts = 1 << 6, fdNoSimulations = 1 << 7,
    fdNoSizeSel = 1 << 8, fdNoStyleSel = 1 << 9, fdNoVectorFonts = 1 << 10, fdShowHelp = 1 << 11
  }

  /// <summary>An option of the find and replace dialogs; TFindOptions holds bit 1 &lt;&lt; ordinal of each.</summary>
  public enum TFindOption { frDown, frMatchCase, frReplaceAll, frWholeWord }

  [System.Flags]
  public enum TFindOptions
  {
    frDown = 1 << TFindOption.frDown, frMatchCase = 1 << TFindOption.frMatchCase,
    frReplaceAll = 1 << TFindOption.frReplaceAll, frWholeWord = 1 << TFindOption.frWholeWord
  }

  /// <summary>The base of the dialog components.</summary>
  public class TCommonDialog : TComponent
  {
    public TCommonDialog(Component AOwner) : base(AOwner) { }

    public THelpContext HelpContext { get; set; }

    /// <summary>Told when the dialog closes.</summary>
    public TNotifyEvent OnClose;

    /// <summary>Shows the dialog: there is no user, so it is recorded and reports cancelled (false).</summary>
    public virtual bool Execute()
    {
      lock (Unit.Executed)
        Unit.Executed.Add(GetType().Name);
      return false;
    }
  }

  /// <summary>The file open dialog.</summary>
  public class TOpenDialog : TCommonDialog
  {
    string FFileName = "", FFilter = "", FDefaultExt = "", FInitialDir = "", FTitle = "";
    readonly TStringList FFiles = new TStringList();

    public TOpenDialog(Component AOwner) : base(AOwner) { }

    public string FileName { get { return FFileName; } set { FFileName = value ?? ""; } }

    /// <summary>The files chosen (with ofAllowMultiSelect).</summary>
    public TStrings Files { get { return FFiles; } }

    public string Filter { get { return FFilter; } set { FFilter = value ?? ""; } }

    public string DefaultExt { get { return FDefaultExt; } set { FDefaultExt = value ?? ""; } }

    public string InitialDir { get { return FInitialDir; } set { FInitialDir = value ?? ""; } }

    public string Title { get { return FTitle; } set { FTitle = value ?? ""; } }

    [DefaultValue(TOpenOptions.ofHideReadOnly)]
    public TOpenOptions Options { get; set; } = TOpenOptions.ofHideReadOnly;
  }

  /// <summary>The file save dialog.</summary>
  public class TSaveDialog : TOpenDialog
  {
    public TSaveDialog(Component AOwner) : base(AOwner) { }
  }

  /// <summary>The colour dialog.</summary>
  public class TColorDialog : TCommonDialog
  {
    readonly TStringList FCustomColors = new TStringList();

    public TColorDialog(Component AOwner) : base(AOwner) { }

    [DefaultValue(TColor.clBlack)]
    public TColor Color { get; set; } = TColor.clBlack;

    /// <summary>The custom colours ("ColorA=RRGGBB" ...); setting copies the list.</summary>
    public TStrings CustomColors
    {
      get { return FCustomColors; }
      set { FCustomColors.Assign(value); }
    }
  }

  /// <summary>The font dialog.</summary>
  public class TFontDialog : TCommonDialog
  {
    readonly TFont FFont = new TFont();

    public TFontDialog(Component AOwner) : base(AOwner) { }

    /// <summary>The dialog's own font; setting copies the font given.</summary>
    public TFont Font
    {
      get { return FFont; }
      set { FFont.Assign(value); }
    }

    [DefaultValue(TFontDialogOptions.fdEffects)]
    public TFontDialogOptions Options { get; set; } = TFontDialogOptions.fdEffects;
  }

  /// <summary>The find dialog; OnFind runs when the user asks for the next match.</summary>
  public class TFindDialog : TCommonDialog
  {
    string FFindText = "";

    public TFindDialog(Component AOwner) : base(AOwner) { }

    public string FindText { get { return FFindText; } set { FFindText = value ?? ""; } }

    [DefaultValue(TFindOptions.frDown)]
    public TFindOptions Options { get; set; } = TFindOptions.frDown;

    public TNotifyEvent OnFind;
  }

  /// <summary>The replace dialog; OnReplace runs when the user asks to replace.</summary>
  public class TReplaceDialog : TFindDialog
  {
    string FReplaceText = "";

    public TReplaceDialog(Component AOwner) : base(AOwner) { }

    public string ReplaceText { get { return FReplaceText; } set { FReplaceText = value ?? ""; } }

    public TNotifyEvent OnReplace;
  }

  /// <summary>The print dialog.</summary>
  public class TPrintDialog : TCommonDialog
  {
    public TPrintDialog(Component AOwner) : base(AOwner) { }

    [DefaultValue(0)]
    public int Copies { get; set; }
  }
}
