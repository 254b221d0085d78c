using System;
using System.Collections.Generic;
using System.Linq;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Xunit;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORCheckBox;
using ZALNETOR.Vcl.ZALNETORExtListBox;
using ZALNETOR.Vcl.ZALNETORAboutDlg;
using ZALNETOR.Vcl.ZALNETORAssist;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORWindowListDlg;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORMsg;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.ZALNETORInputDlg;
using FormsUnit = Borland.Vcl.Forms.Unit;
using MsgUnit = Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class DialogTests : IDisposable
  {
    // Runs the answer on the dialog form once it becomes the active form.
    internal static void Answer(Action<TCustomForm> answer)
    {
      bool done = false;
      FormsUnit.Screen.OnActiveFormChange = s =>
      {
        var f = FormsUnit.Screen.ActiveCustomForm;
        if (f != null && !done) { done = true; answer(f); }
      };
    }

    public void Dispose() { FormsUnit.Screen.OnActiveFormChange = null; }

    internal static List<T> All<T>(TWinControl root) where T : TControl
    {
      var list = new List<T>();
      for (int i = 0; i < root.ControlCount; i++)
      {
        var c = root.get_Controls(i);
        if (c is T t) list.Add(t);
        if (c is TWinControl w) list.AddRange(All<T>(w));
      }
      return list;
    }

    internal static void Click(TControl c, int y = 5, params int[] msgs)
    {
      foreach (int m in msgs.Length > 0 ? msgs : new[] { MsgUnit.WM_LBUTTONDOWN, MsgUnit.WM_LBUTTONUP })
        c.Perform(m, 1, 5 | (y << 16));
    }

    static TLMDButton Button(TCustomForm f, string caption) { return All<TLMDButton>(f).First(b => b.Caption == caption); }
    static string[] Captions(TCustomForm f) { return All<TLMDButton>(f).OrderBy(b => b.Left).Select(b => b.Caption).ToArray(); }
    static string[] Items(Borland.Vcl.StdCtrls.TCustomListBox lb) { return Enumerable.Range(0, lb.Items.Count).Select(i => lb.Items[i]).ToArray(); }

    // The library's message dialog replaces MessageDlg application-wide; the user clicks No.
    [Fact]
    public void MessageDlgShowsTheButtonsAndReturnsTheClickedOne()
    {
      var owner = TCustomForm.CreateNew(null);
      new TLMDMessageBoxDlg(owner);
      string[] captions = null;
      Answer(f => { captions = Captions(f); Click(Button(f, "&No")); });
      ushort result = ZALNETOR.Vcl.ZALNETORMsg.Unit.ZALNETORMessageDlg("Save changes?", TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo | TMsgDlgButtons.mbCancel, 0);
      Assert.Equal(new[] { "&Yes", "&No", "Cancel" }, captions);
      Assert.Equal((ushort)TModalResult.mrNo, result);
      owner.Free();
    }

    // MessageDlgPos puts the box's top left corner at X, Y.
    [Fact]
    public void MessageDlgPosPlacesTheBoxAtTheGivenPoint()
    {
      var owner = TCustomForm.CreateNew(null);
      new TLMDMessageBoxDlg(owner);
      int[] at = null;
      Answer(f => { at = new[] { f.Left, f.Top }; Click(Button(f, "OK")); });
      ZALNETOR.Vcl.ZALNETORMsg.Unit.ZALNETORMessageDlgPos("Saved", TMsgDlgType.mtInformation, TMsgDlgButtons.mbOK, 0, 40, 30);
      Assert.Equal(new[] { 40, 30 }, at);
      owner.Free();
    }

    // MessageBox flags: overlapping button bits (RETRYCANCEL = 5) and DEFBUTTON2 picking the
    // second button created; the result is the Windows ID.
    [Fact]
    public void MessageBoxFlagsChooseButtonsAndDefault()
    {
      var dlg = new TLMDMessageBoxDlg(null);
      string[] captions = null; string active = null;
      Answer(f => { captions = Captions(f); active = (f.ActiveControl as TLMDButton)?.Caption; Click(f.ActiveControl); });
      // Buttons come in the fixed order Yes, No, OK, Cancel, Abort, Retry...: DEFBUTTON2 is Retry.
      Assert.Equal(4 /* IDRETRY */, dlg.MessageBox("Disk busy", "Copy", 5 | 256));
      Assert.Equal(new[] { "Cancel", "&Retry" }, captions);
      Assert.Equal("&Retry", active);
      dlg.Free();
    }

    // Button titles replace the standard captions; Help fires OnHelpClick and keeps the box open;
    // Escape closes it with mrCancel; the "don't show again" box clears ShowAgain.
    [Fact]
    public void MessageBoxTitlesHelpEscapeAndShowAgain()
    {
      var dlg = new TLMDMessageBoxDlg(null) { ShowAgainBox = true };
      dlg.ButtonTitles.Text = "\n\nOkay";          // ordinal 2 = mbOK
      int helps = 0; string[] captions = null; string boxCaption = null; bool stillOpen = false;
      dlg.OnHelpClick += s => helps++;
      Answer(f =>
      {
        captions = Captions(f);
        Click(Button(f, "&Help"));
        stillOpen = f.ModalResult == 0;
        boxCaption = All<TLMDCheckBox>(f).Single().Caption;
        Click(All<TLMDCheckBox>(f).Single());
        f.Perform(MsgUnit.WM_KEYDOWN, 27, 0);
      });
      var r = dlg.Execute("", "Text %d", new object[] { 5 }, TMsgDlgButtons.mbOK | TMsgDlgButtons.mbHelp, -1, 0, -1, -1, 0);
      Assert.Equal(new[] { "Okay", "&Help" }, captions);
      Assert.Equal(1, helps);
      Assert.True(stillOpen);
      Assert.Equal(TModalResult.mrCancel, r);
      Assert.Equal("Don't show this message again", boxCaption);
      Assert.False(dlg.ShowAgain);
      dlg.Free();
    }
 
    // A wizard of three pages on a form, driven by its buttons: Next moves on, the last page
    // turns Next into Finish, Finish asks OnCompleted; an excluded page is skipped, OnChanging
    // can veto a move, and a page whose OnCompleted sets the flag keeps Next disabled.
    [Fact]
    public void WizardMovesThroughItsPagesAndCompletes()
    {
      var form = TCustomForm.CreateNew(null);
      form.SetBounds(0, 0, 400, 300);
      var wiz = new TLMDAssist(form) { Parent = form };
      var pages = Enumerable.Range(0, 4).Select(i => new TLMDAssistPage(form) { AssistControl = wiz }).ToArray();
      pages[2].Included = false;
      form.Show();
      wiz.FirstPage();
      TLMDButton next = wiz[TLMDInternalButtons.btnNext], back = wiz[TLMDInternalButtons.btnPrev];
      Assert.Same(pages[0], wiz.ActivePage);
      Assert.Equal("&Next >", next.Caption);
      Assert.False(back.Enabled);

      bool veto = true;
      wiz.OnChanging += (object s, TLMDAssistPage p, ref bool cancel) => cancel = veto;
      Click(next);
      Assert.Same(pages[0], wiz.ActivePage);
      veto = false;
      Click(next);
      Assert.Same(pages[1], wiz.ActivePage);
      Assert.True(pages[1].Visible && !pages[0].Visible);
      Click(next);                                        // page 2 is not included
      Assert.Same(pages[3], wiz.ActivePage);
      Assert.Equal("&Finish", next.Caption);
      Assert.True(back.Enabled);

      bool notDone = true;
      pages[3].OnCompleted += (object s, ref bool flag) => flag = notDone;
      wiz.VerifyNext();
      Assert.False(next.Enabled);
      notDone = false;
      wiz.VerifyNext();
      int asked = 0;
      wiz.OnCompleted += (object s, ref bool cancel) => asked++;
      Click(next);
      Assert.Equal(1, asked);
      Assert.True(wiz.Completed);
      Click(back);
      Assert.Same(pages[3], wiz.ActivePage);              // Back is off once completed
      form.Free();
    }

    // While ShowLine is on, the wizard draws an etched line between its pages and its
    // buttons, LineMargin in from either side.
    [Fact]
    public void WizardDrawsTheLineAboveItsButtons()
    {
      var form = TCustomForm.CreateNew(null);
      form.SetBounds(0, 0, 400, 300);
      var wiz = new TLMDAssist(form) { Parent = form, LineMargin = 10 };
      form.Show();
      int y = wiz.ClientHeight - 48;                      // the button strip is 25 + 2 * 12 high
      Func<int, int, int> pixel = (x, dy) => Borland.Vcl.Graphics.Unit.ColorToRGB(form.GetFormImage().Canvas.get_Pixels(x, y + dy)) & 0xFFFFFF;
      int shadow = Borland.Vcl.Graphics.Unit.ColorToRGB(TColor.clBtnShadow), face = Borland.Vcl.Graphics.Unit.ColorToRGB(TColor.clBtnFace);
      Assert.Equal(new[] { shadow, 0xFFFFFF, face }, new[] { pixel(200, 0), pixel(200, 1), pixel(5, 0) });
      wiz.ShowLine = false;
      Assert.Equal(face, pixel(200, 0));
      form.Free();
    }
 
    // The about box shows the name, version, description and copyright it is given, under
    // the default caption, and closes with OK.
    [Fact]
    public void AboutBoxShowsTheApplicationsTexts()
    {
      var about = new TLMDAboutDlg(null) { Appname = "Notes", Version = "Version 2.1", Description = "A small editor", Copyright = "(c) 2026 Notes Ltd", IconStyle = TLMDAboutIconStyle.isNone };
      string[] texts = null; string caption = null;
      Answer(f =>
      {
        texts = All<TLMDSimpleLabel>(f).Where(l => l.Visible).Select(l => l.Caption).ToArray();
        caption = f.Caption;
        Click(All<TLMDButton>(f).Single(b => b.Visible));
      });
      Assert.True(about.Execute());
      var shown = new[] { "Notes", "Version 2.1", "A small editor", "(c) 2026 Notes Ltd" };
      Assert.Equal(shown, texts.Where(shown.Contains));
      Assert.Contains(texts, t => t.StartsWith("Physical memory:"));
      Assert.Equal("About " + FormsUnit.Application.Title + "...", caption);
      about.Free();
    }

    // The common settings reach the form before it shows: caption title, custom button with
    // its click handler, placement at the parent form's bottom right, and OnCustomize last.
    [Fact]
    public void DialogSettingsAreAppliedBeforeShowing()
    {
      var parent = TCustomForm.CreateNew(null);
      parent.SetBounds(100, 80, 500, 400);
      var about = new TLMDAboutDlg(null) { Appname = "Notes", IconStyle = TLMDAboutIconStyle.isNone, CaptionTitle = "Info", CustomButton = "Credits", Position = TLMDDlgPosition.bpBottomRight };
      int customs = 0; string seenCaption = null; int[] bounds = null; string custom = null;
      about.OnCustomClick += s => customs++;
      about.OnCustomize += s => seenCaption = ((TCustomForm)s).Caption;
      Answer(f =>
      {
        bounds = new[] { f.Left + f.Width, f.Top + f.Height };
        custom = Button(f, "Credits").Visible ? "Credits" : null;
        Click(Button(f, "Credits"));
        Click(Button(f, "OK"));
      });
      about.ExecuteEnh(parent);
      Assert.Equal("Info", seenCaption);
      Assert.Equal("Credits", custom);
      Assert.Equal(1, customs);
      Assert.Equal(new[] { 600, 480 }, bounds);

      about.CustomButton = "";                            // no caption: the custom button stays hidden
      int visibleButtons = -1;
      Answer(f => { visibleButtons = All<TLMDButton>(f).Count(x => x.Visible); f.ModalResult = TModalResult.mrOk; });
      about.Execute();
      Assert.Equal(1, visibleButtons);
      about.Free(); parent.Free();
    }

    // A dialog's background (TLMDBack) tiles the image ImageIndex chooses from
    // the dialog's image list.
    [Fact]
    public void DialogBackgroundTilesTheChosenImage()
    {
      var images = new TLMDImageList(null);
      var entry = images[images.Add(null)];
      entry.Width = 8; entry.Height = 8;
      var strip = new TBitmap { Width = 16, Height = 8 };
      strip.Canvas.Brush.Color = TColor.clRed;
      strip.Canvas.FillRect(new Borland.Vcl.Types.TRect(0, 0, 8, 8));
      strip.Canvas.Brush.Color = TColor.clBlue;
      strip.Canvas.FillRect(new Borland.Vcl.Types.TRect(8, 0, 16, 8));
      entry.AddMasked(strip, TColor.clFuchsia);
      var dlg = new TLMDInputDlg(null) { ImageList = images, ImageIndex = 1 };
      TColor corner = TColor.clNone;
      Answer(f => { corner = f.GetFormImage().Canvas.get_Pixels(2, 2); f.ModalResult = TModalResult.mrCancel; });
      dlg.Execute();
      Assert.Equal(TColor.clBlue, corner);
      dlg.Free(); images.Free();
    }
 
    static TForm NewForm(string caption, bool show)
    {
      var f = TCustomForm.CreateNew(null);
      f.Caption = caption;
      if (show) f.Show();
      return f;
    }

    // The window list offers the application's visible, captioned, non-dialog forms (not its
    // owner); the user clicks one and confirms; it is restored and shown. The options add the
    // others back; OnList and OnShow can veto.
    [Fact]
    public void WindowListSwitchesToThePickedForm()
    {
      var owner = NewForm("Owner", true);
      var editor = NewForm("Editor", true);
      editor.WindowState = TWindowState.wsMinimized;
      var mine = new[] { owner, NewForm("Hidden", false), NewForm("Options", true), NewForm("", true), NewForm("Vetoed", true), editor };
      mine[2].BorderStyle = TFormBorderStyle.bsDialog;
      var captions = mine.Select(f => f.Caption).ToArray();
      var dlg = new TLMDWindowListDlg(owner) { Options = 0 };
      dlg.OnList += (object s, TForm f, ref bool accept) => accept &= f.Caption != "Vetoed";
      string[] listed = null, all = null; string caption = null;
      Action<string> pick = name => Answer(f =>
      {
        var lb = All<TLMDExtListBox>(f).Single();
        all = Items(lb);
        // Forms of other tests may be listed too: only this test's captions are compared.
        listed = all.Where(c => c.Length > 0 && captions.Contains(c)).ToArray();
        caption = f.Caption;
        Click(lb, Array.IndexOf(Items(lb), name) * lb.ItemHeight + 2);
        Click(Button(f, "OK"));
      });
      pick("Editor");
      Assert.True(dlg.Execute());
      Assert.Equal(new[] { "Editor" }, listed);
      Assert.Equal("Switch to", caption);
      Assert.Same(editor, dlg.Form);
      Assert.Equal(TWindowState.wsNormal, editor.WindowState);

      dlg.Options = TLMDWLOptions.wlAddInVisible | TLMDWLOptions.wlAddDialogForms | TLMDWLOptions.wlAddParentForm | TLMDWLOptions.wlAddNoCaptionForms;
      dlg.OnShow += (object s, TForm f, ref bool accept) => accept = false;
      pick("Owner");
      Assert.False(dlg.Execute());
      Assert.Equal(new[] { "Owner", "Editor", "Hidden", "Options" }, listed);
      Assert.Contains("", all);
      Assert.Same(owner, dlg.Form);
      foreach (var f in mine) f.Free();
      dlg.Free();
    }
  }
}
