// Stand-in for Borland.Vcl.ShellAPI's file drag and drop (DragAcceptFiles, DragQueryFile,
// DragQueryPoint, DragFinish). There is no shell here to drag files from, so DropFiles plays its part: it
// hands a list of file names at a point to a window that accepts files, as the WM_DROPFILES
// message with a drop handle in WParam, which the DragQuery functions then read.
using System.Collections.Generic;
using System.Text;
using Borland.Vcl.Types;

namespace Borland.Vcl.ShellAPI
{
  public partial class Unit
  {
    static readonly HashSet<uint> FAcceptingFiles = new HashSet<uint>();
    static readonly Dictionary<int, KeyValuePair<TPoint, string[]>> FDrops = new Dictionary<int, KeyValuePair<TPoint, string[]>>();
    static int FNextDrop = 0x5D0000;

    /// <summary>Registers (fAccept) or unregisters the window as taking files dropped from the shell.</summary>
    public static void DragAcceptFiles(uint hWnd, bool fAccept)
    {
      lock (FAcceptingFiles)
        if (fAccept) FAcceptingFiles.Add(hWnd); else FAcceptingFiles.Remove(hWnd);
    }

    /// <summary>
    ///  The shell's part: drops the files at Pt (client coordinates) on the window. A window that
    ///  accepts files gets WM_DROPFILES with the drop's handle in WParam; returns whether it did.
    /// </summary>
    public static bool DropFiles(uint hWnd, TPoint Pt, params string[] Files)
    {
      int drop;
      lock (FAcceptingFiles)
      {
        if (!FAcceptingFiles.Contains(hWnd)) return false;
        drop = FNextDrop += 4;
        FDrops[drop] = new KeyValuePair<TPoint, string[]>(Pt, (string[])Files.Clone());
      }
      Borland.Vcl.Windows.Unit.SendMessage((int)hWnd, (uint)Borland.Vcl.Messages.Unit.WM_DROPFILES, drop, 0);
      return true;
    }

    /// <summary>
    ///  iFile 0xFFFFFFFF: the number of files of the drop. Otherwise the length of that file's name
    ///  without the terminator; with a buffer, copies at most cch - 1 characters of it there.
    /// </summary>
    public static uint DragQueryFile(int hDrop, uint iFile, StringBuilder lpszFile, uint cch)
    {
      KeyValuePair<TPoint, string[]> d;
      lock (FAcceptingFiles)
        if (!FDrops.TryGetValue(hDrop, out d)) return 0;
      if (iFile == 0xFFFFFFFF) return (uint)d.Value.Length;
      if (iFile >= d.Value.Length) return 0;
      string name = d.Value[iFile];
      if (lpszFile == null || cch == 0) return (uint)name.Length;
      if (name.Length > cch - 1) name = name.Substring(0, (int)cch - 1);
      lpszFile.Length = 0;
      lpszFile.Append(name);
      return (uint)name.Length;
    }

    /// <summary>The point of the drop in the client coordinates of the window; true when it fell in the client area.</summary>
    public static bool DragQueryPoint(int hDrop, out TPoint lppt)
    {
      KeyValuePair<TPoint, string[]> d;
      lock (FAcceptingFiles)
        if (!FDrops.TryGetValue(hDrop, out d)) { lppt = default(TPoint); return false; }
      lppt = d.Key;
      return true;
    }

    /// <summary>Releases the drop: its files and point can no longer be queried.</summary>
    public static void DragFinish(int hDrop)
    {
      lock (FAcceptingFiles)
        FDrops.Remove(hDrop);
    }
  }
}
