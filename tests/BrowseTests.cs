/*
 * Tests the folder browse dialog and the browse edit by driving their modal forms with mouse
 * messages. Each test gets a new temporary folder holding the subfolders alpha and beta, and
 * Dispose deletes it. DialogTests.Answer sets a callback that acts on the dialog form once it is
 * shown. The test then calls Execute, or clicks the edit's button, and checks the values the
 * callback captured.
 */
using System;
using System.Linq;
using Borland.Vcl.Controls;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.StdCtrls;
using Xunit;
using ZALNETOR.Vcl.ZALNETORBrowseDlg;
using ZALNETOR.Vcl.ZALNETORBrowseEdit;
using ZALNETOR.Vcl.ZALNETORButton;
using MsgUnit = Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class BrowseTests : IDisposable
  {
    /// <summary>
    /// The Guid in "N" format gives 32 hex digits without dashes, so every test instance gets its
    /// own folder.
    /// </summary>
    readonly string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "browse" + Guid.NewGuid().ToString("N"));
    public BrowseTests()
    {
      System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "alpha"));
      System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "beta"));
    }
    /// <summary>
    /// Clearing OnActiveFormChange keeps one test's answer callback from acting on forms shown
    /// later. The recursive delete also removes the files the tests wrote.
    /// </summary>
    public void Dispose() { Borland.Vcl.Forms.Unit.Screen.OnActiveFormChange = null; System.IO.Directory.Delete(root, true); }

    static System.Collections.Generic.List<T> All<T>(TWinControl root) where T : TControl { return DialogTests.All<T>(root); }
    static void Click(TControl c, int y = 5, params int[] msgs) { DialogTests.Click(c, y, msgs); }
    static void Open(TDirectoryListBox lb, string name)
    {
      // The y offset is the row index times ItemHeight plus 2, which lands inside that row: index
      // 1 with ItemHeight 16 gives 18. Down, up, double-click, up is the sequence a real
      // double-click sends, and the double-click is what enters the folder.
      Click(lb, lb.Items.IndexOf(name) * lb.ItemHeight + 2, MsgUnit.WM_LBUTTONDOWN, MsgUnit.WM_LBUTTONUP, MsgUnit.WM_LBUTTONDBLCLK, MsgUnit.WM_LBUTTONUP);
    }

    // The browse dialog opens at SelectedFolder, shows the status text and the path as the
    // user moves, reports each move, and OK returns the folder picked; unanswered, it is cancelled
    // and SelectedFolder is kept.
    [Fact]
    public void BrowseDialogReturnsThePickedFolder()
    {
      var dlg = new TLMDBrowseDlg(null) { SelectedFolder = root, StatusText = "Pick one",
        Options = TLMDBrowseDlgOptions.doStatusText | TLMDBrowseDlgOptions.doShowPath };
      var heard = new System.Collections.Generic.List<string>();
      dlg.OnSelectionChange = (s, h, path, item) => heard.Add(path);
      string[] labels = null;
      DialogTests.Answer(f =>
      {
        Open(All<TDirectoryListBox>(f).Single(), "beta");
        // Only visible labels are kept, so the expected captions are just the status text and the
        // current path.
        labels = All<TLabel>(f).Where(l => l.Visible).Select(l => l.Caption).ToArray();
        Click(All<TLMDButton>(f).First(b => b.Caption == "OK"));
      });
      Assert.True(dlg.Execute());
      string beta = System.IO.Path.Combine(root, "beta");
      Assert.Equal(beta, dlg.SelectedFolder);
      // root comes first: a selection change is reported when the dialog opens at SelectedFolder,
      // then beta when the user moves into it.
      Assert.Equal(new[] { root, beta }, heard);
      Assert.Equal(new[] { "Pick one", beta }, labels);

      Assert.False(dlg.Execute());
      Assert.Equal(beta, dlg.SelectedFolder);
      dlg.Free();
    }

    // With doShowFiles the dialog lists the files of the folder the user is in.
    [Fact]
    public void BrowseDialogListsTheFilesOfTheFolder()
    {
      System.IO.File.WriteAllText(System.IO.Path.Combine(root, "a.txt"), "");
      System.IO.File.WriteAllText(System.IO.Path.Combine(root, "beta", "b.txt"), "");
      var dlg = new TLMDBrowseDlg(null) { SelectedFolder = root, Options = TLMDBrowseDlgOptions.doShowFiles };
      string[] before = null, after = null;
      // Copying the items into an array keeps the first snapshot from changing when the list
      // refills after the move.
      Func<TListBox, string[]> items = lb => Enumerable.Range(0, lb.Items.Count).Select(i => lb.Items[i]).ToArray();
      DialogTests.Answer(f =>
      {
        var files = All<TListBox>(f).Single();
        before = items(files);
        Open(All<TDirectoryListBox>(f).Single(), "beta");
        after = items(files);
        // mrCancel closes the modal form without OK, so Execute returns false after the callback
        // has already read both lists.
        f.ModalResult = TModalResult.mrCancel;
      });
      Assert.False(dlg.Execute());
      Assert.Equal(new[] { "a.txt" }, before);
      Assert.Equal(new[] { "b.txt" }, after);
      dlg.Free();
    }

    // The typed path of doAllowEdit: one that is no folder goes to OnEditValidate, whose Cancel
    // keeps the dialog open; an existing one is returned as it was typed.
    [Fact]
    public void TypedPathIsValidatedBeforeItIsReturned()
    {
      var dlg = new TLMDBrowseDlg(null) { SelectedFolder = root, Options = TLMDBrowseDlgOptions.doAllowEdit };
      string refused = null; bool stillOpen = false;
      // Setting cancel to true keeps the dialog from closing, and refused records the path that
      // was turned down.
      dlg.OnEditValidate = (object s, string path, ref bool cancel) => { refused = path; cancel = true; };
      DialogTests.Answer(f =>
      {
        var edit = All<TEdit>(f).Single();
        var ok = All<TLMDButton>(f).First(b => b.Caption == "OK");
        edit.Text = System.IO.Path.Combine(root, "nothere");
        Click(ok);
        // mrNone after the OK click means the form stayed open.
        stillOpen = f.ModalResult == TModalResult.mrNone;
        edit.Text = System.IO.Path.Combine(root, "alpha");
        Click(ok);
      });
      Assert.True(dlg.Execute());
      Assert.Equal(System.IO.Path.Combine(root, "nothere"), refused);
      Assert.True(stillOpen);
      Assert.Equal(System.IO.Path.Combine(root, "alpha"), dlg.SelectedFolder);
      dlg.Free();
    }

    // The browse edit's button opens the browse dialog at its text, and the folder picked
    // becomes the text; a cancelled dialog leaves the text alone.
    [Fact]
    public void BrowseEditButtonPicksAFolder()
    {
      var form = Borland.Vcl.Forms.TCustomForm.CreateNew(null);
      var edit = new TLMDBrowseEdit(form) { Parent = form, Left = 4, Top = 4, Width = 200, Height = 21, Text = root };
      form.Show();
      int changed = 0;
      edit.OnDlgChange = s => changed++;
      DialogTests.Answer(f =>
      {
        Open(All<TDirectoryListBox>(f).Single(), "alpha");
        Click(All<TLMDButton>(f).First(b => b.Caption == "OK"));
      });
      var btn = edit.CustomButtons[0].Btn;
      // lParam holds y in the high word and x in the low word, here the button's centre. wParam 1
      // marks the left button as held during the press.
      btn.Perform(MsgUnit.WM_LBUTTONDOWN, 1, (btn.Height / 2) << 16 | (btn.Width / 2));
      btn.Perform(MsgUnit.WM_LBUTTONUP, 0, (btn.Height / 2) << 16 | (btn.Width / 2));
      Assert.Equal(System.IO.Path.Combine(root, "alpha"), edit.Text);
      // OnDlgChange fires once, for the single OK that changed the text.
      Assert.Equal(1, changed);
      form.Free();
    }
  }
}
