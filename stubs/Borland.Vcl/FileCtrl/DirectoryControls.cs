// Stand-in for Borland.Vcl.FileCtrl's TDirectoryListBox, TFileListBox and TDriveComboBox over
// System.IO. The folder list shows the current folder's path, one item per level from the root
// down, then its subfolders; a double click opens the folder of the selected item. The file list
// shows the names of the files of its folder that match its mask; setting its folder makes that
// the current directory, so its bare names open as they are. The drive combo lists the machine's
// drives (roots) and Drive is the first character of the chosen root; a linked list follows it.
// A label set as DirLabel shows the current folder; a file list set as FileList follows it.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Borland.Vcl.Classes;
using Borland.Vcl.StdCtrls;

namespace Borland.Vcl.FileCtrl
{
  public class TDirectoryListBox : TCustomListBox
  {
    string FDirectory = "";
    int FLevels;                    // items 0..FLevels-1 are the path, the rest its subfolders
    TLabel FDirLabel;
    TFileListBox FFileList;

    public TDirectoryListBox(Component AOwner) : base(AOwner)
    {
      Directory = System.IO.Directory.GetCurrentDirectory();
    }

    /// <summary>The current folder; setting it rebuilds the list and selects the folder's own item.</summary>
    public string Directory
    {
      get { return FDirectory; }
      set
      {
        string full = Path.GetFullPath(string.IsNullOrEmpty(value) ? System.IO.Directory.GetCurrentDirectory() : value);
        if (full.Length > Path.GetPathRoot(full).Length) full = full.TrimEnd(Path.DirectorySeparatorChar);
        FDirectory = full;
        Items.Clear();
        string root = Path.GetPathRoot(full);
        Items.Add(root);
        foreach (string part in full.Substring(root.Length).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
          Items.Add(part);
        FLevels = Items.Count;
        if (System.IO.Directory.Exists(full))
          foreach (string sub in System.IO.Directory.GetDirectories(full).Select(Path.GetFileName).OrderBy(n => n, StringComparer.OrdinalIgnoreCase))
            Items.Add(sub);
        ItemIndex = FLevels - 1;
        if (FDirLabel != null) FDirLabel.Caption = FDirectory;
        if (FFileList != null) FFileList.Directory = FDirectory;
        Change();
      }
    }

    /// <summary>The drive of the current folder (the first character of its root); setting it opens that drive's root.</summary>
    public char Drive
    {
      get { return FDirectory.Length > 0 ? FDirectory[0] : '\0'; }
      set
      {
        string root = Environment.GetLogicalDrives().FirstOrDefault(d => char.ToUpperInvariant(d[0]) == char.ToUpperInvariant(value));
        if (root == null) throw new IOException("Drive " + value + " is not ready");
        if (char.ToUpperInvariant(value) != char.ToUpperInvariant(Drive)) Directory = root;
      }
    }

    public TLabel DirLabel
    {
      get { return FDirLabel; }
      set { FDirLabel = value; if (value != null) value.Caption = FDirectory; }
    }

    public TFileListBox FileList
    {
      get { return FFileList; }
      set { FFileList = value; if (value != null) value.Directory = FDirectory; }
    }

    /// <summary>The full path of item Index: a level of the current path, or a subfolder.</summary>
    public string GetItemPath(int Index)
    {
      if (Index < 0 || Index >= Items.Count) throw new ArgumentOutOfRangeException(nameof(Index));
      string path = Items[0];
      int last = Index < FLevels ? Index : FLevels - 1;
      for (int i = 1; i <= last; i++) path = Path.Combine(path, Items[i]);
      return Index < FLevels ? path : Path.Combine(path, Items[Index]);
    }

    public TNotifyEvent OnChange { get; set; }

    protected internal virtual void Change() { OnChange?.Invoke(this); }

    /// <summary>Opens the folder of the selected item.</summary>
    protected internal override void DblClick()
    {
      if (ItemIndex >= 0) Directory = GetItemPath(ItemIndex);
      base.DblClick();
    }
  }

  public class TFileListBox : TCustomListBox
  {
    string FDirectory = "", FMask = "*.*";

    public TFileListBox(Component AOwner) : base(AOwner)
    {
      FDirectory = System.IO.Directory.GetCurrentDirectory();
    }

    /// <summary>The folder shown; setting it makes it the current directory and reads its files.</summary>
    public string Directory
    {
      get { return FDirectory; }
      set
      {
        FDirectory = Path.GetFullPath(string.IsNullOrEmpty(value) ? System.IO.Directory.GetCurrentDirectory() : value);
        if (System.IO.Directory.Exists(FDirectory)) System.IO.Directory.SetCurrentDirectory(FDirectory);
        Update();
      }
    }

    /// <summary>The file names shown: one or more patterns separated by ';' (such as "*.wav").</summary>
    public string Mask
    {
      get { return FMask; }
      set { FMask = string.IsNullOrEmpty(value) ? "*.*" : value; Update(); }
    }

    /// <summary>Reads the folder's file names again, sorted; nothing is selected.</summary>
    public override void Update()
    {
      Items.Clear();
      if (System.IO.Directory.Exists(FDirectory))
        foreach (string name in FMask.Split(';').SelectMany(m => System.IO.Directory.GetFiles(FDirectory, m.Trim()))
                   .Select(Path.GetFileName).Distinct().OrderBy(n => n, StringComparer.OrdinalIgnoreCase))
          Items.Add(name);
      Change();
    }

    public TNotifyEvent OnChange { get; set; }

    protected internal virtual void Change() { OnChange?.Invoke(this); }

    /// <summary>A file chosen with the mouse or the keys: OnClick, then OnChange.</summary>
    protected internal override void Click()
    {
      base.Click();
      Change();
    }
  }

  public class TDriveComboBox : TCustomComboBox
  {
    char FDrive;
    TDirectoryListBox FDirList;

    public TDriveComboBox(Component AOwner) : base(AOwner)
    {
      foreach (string d in Environment.GetLogicalDrives()) Items.Add(d);
      FDrive = System.IO.Directory.GetCurrentDirectory()[0];
      ItemIndex = IndexOfDrive(FDrive);
    }

    int IndexOfDrive(char d)
    {
      for (int i = 0; i < Items.Count; i++)
        if (Items[i].Length > 0 && char.ToUpperInvariant(Items[i][0]) == char.ToUpperInvariant(d)) return i;
      return -1;
    }

    /// <summary>The chosen drive; a linked folder list opens it, then OnChange.</summary>
    public char Drive
    {
      get { return FDrive; }
      set
      {
        if (char.ToUpperInvariant(value) == char.ToUpperInvariant(FDrive)) return;
        int i = IndexOfDrive(value);
        if (i < 0) throw new IOException("Drive " + value + " is not ready");
        FDrive = value;
        ItemIndex = i;
        if (FDirList != null) FDirList.Drive = value;
        Change();
      }
    }

    public TDirectoryListBox DirList
    {
      get { return FDirList; }
      set { FDirList = value; if (value != null) value.Drive = FDrive; }
    }
  }
}
