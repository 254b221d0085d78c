/*
 * A dialog for browsing, loading, playing and saving wave files into one TLMDWave held in FWave,
 * plus a user-edited list of favourite directories. FormCreate creates the wave and sets captions,
 * and FormDestroy frees it. FormActivate fills the directory list and lock setting from one
 * registry section on first activation, and FormClose writes them back. Button and list handlers
 * change FWave or PathComboBox, then call SetLabels. SetLabels rebuilds the enabled states and
 * wave details from that shared state.
 */
using System.ComponentModel;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.Classes;
using Borland.Vcl.Registry;
using ZALNETOR.Vcl.ZALNETORWave;

namespace ZALNETOR.Vcl.pZALNETORWaveEditorDlg
{
  using PeCst = ZALNETOR.Vcl.pZALNETORPeCst.Unit;
  using ZALNETORConstUnit = ZALNETOR.Vcl.ZALNETORConst.Unit;
  using WaveUnit = ZALNETOR.Vcl.ZALNETORWave.Unit;
  using StringsUnit = ZALNETOR.Vcl.ZALNETORStrings.Unit;
  using DialogsUnit = Borland.Vcl.Dialogs.Unit;
  using ControlsUnit = Borland.Vcl.Controls.Unit;
  using SysUtilsUnit = Borland.Vcl.SysUtils.Unit;
  using MMSystemUnit = Borland.Vcl.MMSystem.Unit;
  using RTLConstsUnit = Borland.Vcl.RTLConsts.Unit;
  using ConstsUnit = Borland.Vcl.Consts.Unit;
  using SystemUnit = Borland.Delphi.System.Unit;

  /// <summary>TLMDWaveEditorDlg</summary>
  /// <remarks>
  /// TLMDWaveEditorDlg is a dialog class to perform loading/saving/selecting wave files<br/>
  /// It's just to provide "wave file support" for ZALNETORWave.
  /// </remarks>
  public partial class TLMDWaveEditorDlg : TForm
  {
    /// <summary>
    /// False until FormActivate has read the registry once, so later activations do not add the
    /// stored paths to PathComboBox a second time.
    /// </summary>
    internal bool FShow;
    /// <summary>
    /// Created in FormCreate and freed in FormDestroy; every handler works on this single instance.
    /// </summary>
    internal TLMDWave FWave;

    public TButton Load;
    public TButton Save;
    public TSaveDialog SaveDialog;
    public TButton Clear;
    public TDirectoryListBox dirbox;
    public TDriveComboBox DriveComboBox1;
    public TFileListBox FileList;
    public TButton Play;
    public TLabel Label1, Label2, Label3;
    public TBevel Bevel1;
    public TLabel format, size, bits, Label23, Channels, Label7, samplerate;
    public TBitBtn PlayWave;
    public TLabel Label4;
    public TLabel Label5;
    public TLabel Label6;
    public TComboBox PathComboBox;
    public TButton add;
    public TButton remove;
    public TButton clearlist;
    public TCheckBox Lock;
    public TButton OkButton;
    public TButton Button2;
    public ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler fs;
    // not "programmer accessable" variables
    internal string FLockPath;

    // Creation
    public void FormCreate(object Sender)
    {
      FWave = new TLMDWave();
      FShow = false;

      // Pfad
      Label5.Caption           = SystemUnit.LoadResString(typeof(ZALNETORConstUnit), ZALNETORConstUnit.IDS_PATH);
      // Pfade
      Label4.Caption           = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_PATHS);
      // Hinzufügen
      add.Caption              = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_ADD);
      // Entfernen
      remove.Caption           = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_REMOVE);
      // Liste löschen
      clearlist.Caption        = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_CLEARLIST);
      // Load
      Load.Caption             = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_LOAD);
      // Save
      Save.Caption             = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_SAVE);
      // Clear
      Clear.Caption            = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_CLEAR);
      // Play
      Play.Caption             = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_PLAY);
      // Aktuelle Welle
      Label1.Caption           = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_ACTUALWAVE);
      // Dialog
      SaveDialog.Title = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_SAVEFILEAS);
      SaveDialog.Filter = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_WAVEFILTER);
      Caption = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_WAVECAPTION);
      fs.ForceNCPaint();
    }

    public void FormDestroy(object Sender)
    {
      FWave.Free();
    }

    public void LoadClick(object Sender)
    {
      TLMDWaveInfo Info = default(TLMDWaveInfo);

      // Playback is stopped before the selected file is checked and loaded.
      FWave.Stop();
      if (FileList.ItemIndex != -1)
        if (WaveUnit.ZALNETORGetWaveFileInfo(FileList.Items[FileList.ItemIndex], ref Info))
        {
          // The file is loaded only after ZALNETORGetWaveFileInfo accepts it. A file it rejects
          // leaves the current wave unchanged and shows the open-error message.
          FWave.LoadFromFile(FileList.Items[FileList.ItemIndex]);
          // A directory that yields a loaded wave joins the favourites list unless it is already
          // there.
          if (PathComboBox.Items.IndexOf(dirbox.Directory) == -1) PathComboBox.Items.Add(dirbox.Directory);
          SetLabels();
        }
        else
          DialogsUnit.MessageDlg("TLMDWave: " + RTLConstsUnit.SFOpenError, TMsgDlgType.mtError,
                                 (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK), 0);
    }

    public void SaveClick(object Sender)
    {
      // With nothing loaded the save dialog is not shown at all.
      if (!FWave.Empty)
        if (SaveDialog.Execute())
        {
          FWave.SaveToFile(SaveDialog.FileName);
          FileList.Update();
        }
    }

    public void PlayClick(object Sender)
    {
      if (!FWave.Empty)
        FWave.Play();
    }

    public void ClearClick(object Sender)
    {
      // The wave is emptied, so SetLabels disables Save, Clear and Play and shows the no-wave
      // text.
      FWave.FreeWave();
      SetLabels();
    }

    public void FileListChange(object Sender)
    {
      // Load and PlayWave are only usable while a file in the list is selected, matching the
      // checks in LoadClick and FileListDblClick.
      Load.Enabled     = FileList.ItemIndex != -1;
      PlayWave.Enabled = FileList.ItemIndex != -1;
    }

    public void FileListDblClick(object Sender)
    {
      string Path;

      if (FileList.ItemIndex != -1)
      {
        // The file is played straight from disk without loading it into FWave. SND_ASYNC returns
        // at once, and SND_NODEFAULT plays nothing if the file cannot be played.
        Path = StringsUnit.ZALNETORSlashAdd(FileList.Directory) + FileList.Items[FileList.ItemIndex];
        MMSystemUnit.sndPlaySound(Path, MMSystemUnit.SND_ASYNC | MMSystemUnit.SND_NODEFAULT);
      }
    }

    public void addClick(object Sender)
    {
      // Verzeichnis hinzufügen
      if (PathComboBox.Items.IndexOf(dirbox.Directory) == -1)
      {
        // The new entry is also selected, so the remove button acts on it next.
        PathComboBox.Items.Add(dirbox.Directory);
        PathComboBox.ItemIndex = PathComboBox.Items.IndexOf(dirbox.Directory);
        SetLabels();
      }
    }

    public void removeClick(object Sender)
    {
      // Aktuelles Verzeichnis löschen / Liste löschen
      if (!(Sender == (object)remove))
      {
        // Liste löschen
        if (DialogsUnit.MessageDlg(SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_DELETELIST), TMsgDlgType.mtConfirmation,
                                   (TMsgDlgButtons)((1 << (int)TMsgDlgBtn.mbYes) | (1 << (int)TMsgDlgBtn.mbNo)), 0) == ControlsUnit.mrYes)
          PathComboBox.Clear();
      }
      else // Aktuelles Verzeichnis aus Liste entfernen
      if (!(PathComboBox.ItemIndex < 0))
      {
        // Only the selected directory is removed; with no selection nothing happens.
        PathComboBox.Items.Delete(PathComboBox.ItemIndex);
        if (PathComboBox.Items.Count == 0) PathComboBox.ItemIndex = -1;
      }
      SetLabels();
    }

    public void cmbChange(object Sender)
    {
      if (!(PathComboBox.ItemIndex < 0))
      {
        // Choosing a favourite moves the directory box there.
        dirbox.Directory = PathComboBox.Items[PathComboBox.ItemIndex];
        SetLabels();
      }
    }

    public void FormActivate(object Sender)
    {
      TStringList StringList;
      TRegIniFile RegIni;

      if (!FShow)
      {
        StringList = new TStringList();
        // FormClose writes to the same key and section, so a list saved there is read back here.
        RegIni = new TRegIniFile("SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003");
        try
        {
          // load Lock-Preferences
          if (RegIni.ReadBool(SystemUnit.ShortStringToString(Unit.REG_WavePaths), "Lock", false))
          {
            FLockPath = RegIni.ReadString(SystemUnit.ShortStringToString(Unit.REG_WavePaths), "LockPath", "");
            // When Lock was stored as true, the dialog opens in the stored lock path instead of
            // the directory box's own start directory.
            dirbox.Directory = FLockPath;
            Lock.State = TCheckBoxState.cbChecked;
          }
          RegIni.ReadSectionValues(SystemUnit.ShortStringToString(Unit.REG_WavePaths), StringList);
          // Keys are looked up as Path0 up to Path(Count-1), where Count includes every value in
          // the section. For example, two paths plus Lock and LockPath give Count 4; Path2 and
          // Path3 are empty and skipped.
          if (StringList.Count > 0)
            for (int x = 0; x <= StringList.Count - 1; x++)
              if (!string.IsNullOrEmpty(StringList.get_Values("Path" + SysUtilsUnit.IntToStr(x))))
                PathComboBox.Items.Add(StringList.get_Values("Path" + SysUtilsUnit.IntToStr(x)));
        }
        finally
        {
          StringList.Free();
          RegIni.Free();
        }
        SetLabels();
        FShow = true;
      }
    }

    public void FormClose(object Sender, ref TCloseAction Action)
    {
      TRegIniFile RegIni = new TRegIniFile("SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003");
      try
      {
        // The section is erased first, so directories removed from the list do not stay behind as
        // old PathN keys.
        RegIni.EraseSection(SystemUnit.ShortStringToString(Unit.REG_WavePaths));
        // Paths are numbered from 0 without gaps, the layout FormActivate expects. Two entries
        // give Path0 and Path1.
        for (int x = 0; x < PathComboBox.Items.Count; x++)
          RegIni.WriteString(SystemUnit.ShortStringToString(Unit.REG_WavePaths), "Path" + SysUtilsUnit.IntToStr(x), PathComboBox.Items[x]);
        RegIni.WriteBool(SystemUnit.ShortStringToString(Unit.REG_WavePaths), "Lock", Lock.State == TCheckBoxState.cbChecked);
        if (Lock.State == TCheckBoxState.cbChecked)
        {
          // While locked, the directory shown at close becomes the lock path restored on the next
          // activation.
          if (FLockPath != dirbox.Directory) FLockPath = dirbox.Directory;
          RegIni.WriteString(SystemUnit.ShortStringToString(Unit.REG_WavePaths), "LockPath", FLockPath);
        }
        else
          RegIni.WriteString(SystemUnit.ShortStringToString(Unit.REG_WavePaths), "", FLockPath);
      }
      finally
      {
        RegIni.Free();
      }
    }

    internal void SetWave(TLMDWave aValue)
    {
      // The incoming wave goes through Assign instead of replacing the reference, so FWave stays
      // the instance this dialog created and frees.
      FWave.Assign(aValue);
    }

    public void SetLabels()
    {
      // Each enabled state is derived from current state alone: the path list count, whether FWave
      // is empty, and the file selection.
      remove.Enabled        = PathComboBox.Items.Count != 0;
      clearlist.Enabled     = PathComboBox.Items.Count != 0;
      Save.Enabled          = !FWave.Empty;
      Clear.Enabled         = !FWave.Empty;
      Play.Enabled          = !FWave.Empty;
      Load.Enabled          = FileList.ItemIndex > -1;
      PlayWave.Enabled      = FileList.ItemIndex > -1;

      if (FWave.Empty)
      {
        format.Caption      = SystemUnit.LoadResString(typeof(PeCst), PeCst.IDS_NOWAVESELECTED);
        samplerate.Caption  = "---";
        size.Caption        = "---";
        bits.Caption        = "---";
        Channels.Caption    = "---";
      }
      else
      {
        // Only PCM is named; any other format shows the unknown text.
        switch (FWave.Format)
        {
          case TLMDWaveFormat.wfPCM: format.Caption = "PCM-Wave"; break;
          default: format.Caption = ConstsUnit.srUnknown; break;
        }
        switch (FWave.ChannelMode)
        {
          case TLMDChannelMode.cmMono:   Channels.Caption = "Mono"; break;
          case TLMDChannelMode.cmStereo: Channels.Caption = "Stereo"; break;
          default:                       Channels.Caption = ConstsUnit.srUnknown; break;
        }
        // The numbers come straight from FWave. A 44100 Hz wave, for example, shows "44100 Hz".
        samplerate.Caption  = SysUtilsUnit.IntToStr(FWave.SampleRate) + " Hz";
        size.Caption        = SysUtilsUnit.IntToStr(FWave.Size) + " Bytes";
        bits.Caption        = SysUtilsUnit.IntToStr(FWave.Bits) + " Bit";
      }
    }

    // publish the variables of the class
    [Browsable(false)]
    public TLMDWave Wave
    {
      // The getter hands out FWave itself, so changes made through it show in this dialog, while
      // the setter goes through SetWave.
      get { return FWave; }
      set { SetWave(value); }
    }

    public TLMDWaveEditorDlg(Component AOwner) : base(AOwner)
    {
    }

    public TLMDWaveEditorDlg(Component AOwner, int Dummy, CreateFlags Flags) : base(AOwner, Dummy, Flags)
    {
    }
  }
}
