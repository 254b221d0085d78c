using System;
using System.Linq;
using Borland.Vcl.Controls;
using Borland.Vcl.FileCtrl;
using Xunit;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORDirDlg;
using MsgUnit = Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class DirDialogTests : IDisposable
  {
    /// <summary>
    /// Removes the answer handler, so it cannot answer a dialog opened by a later test.
    /// </summary>
    public void Dispose() { Borland.Vcl.Forms.Unit.Screen.OnActiveFormChange = null; }

    static void Answer(Action<Borland.Vcl.Forms.TCustomForm> a) { DialogTests.Answer(a); }
    static System.Collections.Generic.List<T> All<T>(TWinControl root) where T : TControl { return DialogTests.All<T>(root); }
    static void Click(TControl c, int y = 5, params int[] msgs) { DialogTests.Click(c, y, msgs); }

    // The folder dialog opens at InitialDir, lists its subfolders; a double click opens one,
    // OK returns it as Path in the chosen case; Cancel leaves GetDir's path alone.
    [Fact]
    public void FolderDialogReturnsThePickedFolder()
    {
      // A fresh folder with a unique name, so its listing holds only alpha and beta.
      string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dirdlg" + Guid.NewGuid().ToString("N"));
      System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "alpha"));
      System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "beta"));
      var dlg = new TLMDDirDlg(null) { InitialDir = root, CharCase = TLMDCharCase.ccUpperCase, AllowNewDir = true };
      string[] subs = null; bool newShown = false;
      Answer(f =>
      {
        var lb = All<TDirectoryListBox>(f).Single();
        // Items up to ItemIndex are the path down to the current folder; those after it are its
        // subfolders.
        subs = Enumerable.Range(0, lb.Items.Count).Select(i => lb.Items[i]).Skip(lb.ItemIndex + 1).ToArray();
        newShown = All<TLMDButton>(f).Any(b => b.Visible && b.Caption == "&New folder");
        int row = lb.Items.IndexOf("beta");
        // Two pixels below the row's top lands inside "beta". Down, up, double click, up is the
        // message order of a real double click.
        Click(lb, row * lb.ItemHeight + 2, MsgUnit.WM_LBUTTONDOWN, MsgUnit.WM_LBUTTONUP, MsgUnit.WM_LBUTTONDBLCLK, MsgUnit.WM_LBUTTONUP);
        Click(All<TLMDButton>(f).First(b => b.Caption == "OK"));
      });
      Assert.True(dlg.Execute());
      Assert.Equal(new[] { "alpha", "beta" }, subs);
      Assert.True(newShown);
      // CharCase is ccUpperCase, so Path comes back upper-cased.
      Assert.Equal(System.IO.Path.Combine(root, "beta").ToUpperInvariant(), dlg.Path);

      string path = "/kept";
      Answer(f => f.ModalResult = TModalResult.mrCancel);
      dlg.GetDir("Pick", ref path);
      Assert.Equal("/kept", path);
      dlg.Free();
      System.IO.Directory.Delete(root, true);
    }
  }
}
