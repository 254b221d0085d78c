using System;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Xunit;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORHint;
using ZALNETOR.Vcl.ZALNETORHintWindow;
using ZALNETOR.Vcl.ZALNETORFaceController;
using ZALNETOR.Vcl.ZALNETOREdit;
using ZALNETOR.Vcl.LMDCFCSettingObject;
using ZALNETOR.Vcl.ZALNETORMouseBaseCtrl;
using ZALNETOR.Vcl.ZALNETORMouseFencer;
using ZALNETOR.Vcl.ZALNETORMousePositioner;
using ZALNETOR.Vcl.ZALNETORMessageHint;
using ZALNETOR.Vcl.ZALNETORShapeHintWindow;
using ZALNETOR.Vcl.ZALNETORCustomShapeHint;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORGraph;
using Win = Borland.Vcl.Windows.Unit;
using Msg = Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class HintAndMouseTests
  {
    static int Rgb(TColor c) { return Borland.Vcl.Graphics.Unit.ColorToRGB(c) & 0xFFFFFF; }

    static int Pixel(TCustomForm form, int x, int y)
    {
      var b = form.GetFormImage();
      try { return Borland.Vcl.Graphics.Unit.ColorToRGB(b.Canvas.get_Pixels(x, y)) & 0xFFFFFF; }
      finally { b.Free(); }
    }

    static TCustomForm NewForm()
    {
      var form = TCustomForm.CreateNew(null);
      form.Width = 400;
      form.Height = 300;
      form.Color = TColor.clWhite;
      form.Show();
      return form;
    }

    static TLMDSimplePanel NewPanel(TCustomForm form)
    {
      var panel = new TLMDSimplePanel(form) { Parent = form, Left = 10, Top = 10, Width = 100, Height = 60 };
      return panel;
    }

    // A message hint shows the control's hint in its shape below and right of the control's centre; a click closes it.
    [Fact]
    public void MessageHintShowsAShapedMessageAndClosesOnAClick()
    {
      var form = NewForm();
      var panel = NewPanel(form);
      panel.Hint = "Saved";
      var hint = new TLMDMessageHint(form) { Color = TColor.clYellow, BorderColor = TColor.clNavy, Style = TLMDHintStyle.hsNoseRect, Position = TLMDHintPosition.hpBelowRight };
      int closed = 0;
      hint.OnCloseHintWindow += s => closed++;
      hint.ShowControlMessage("", panel);
      Assert.True(hint.IsDisplaying);
      var win = (TLMDShapeHintWindow)hint.get_Components(0);
      TPoint centre = form.ClientToScreen(new TPoint(10 + 50, 10 + 30));
      Assert.Equal("Saved", win.Caption);
      Assert.Equal(centre.Y, win.Top);                 // the nose's tip is on the point
      Assert.True(win.Left < centre.X && win.Left + win.Width > centre.X);
      var b = new TBitmap { Width = win.Width, Height = win.Height };
      win.PaintTo(b.Canvas, 0, 0);
      int depth = (int)hint.Shadow.Depth;
      Assert.True(depth > 0);
      Assert.Equal(Rgb(TColor.clNavy), Borland.Vcl.Graphics.Unit.ColorToRGB(b.Canvas.get_Pixels(win.Width / 2, win.Height - 1 - depth)) & 0xFFFFFF);   // the border
      Assert.Equal(Rgb(hint.Shadow.Color), Borland.Vcl.Graphics.Unit.ColorToRGB(b.Canvas.get_Pixels(win.Width / 2, win.Height - 1)) & 0xFFFFFF);      // the shadow below it
      Assert.Equal(Rgb(TColor.clYellow), Borland.Vcl.Graphics.Unit.ColorToRGB(b.Canvas.get_Pixels(2, win.Height - 3)) & 0xFFFFFF);
      b.Free();

      win.Perform(Msg.WM_LBUTTONDOWN, 0, 3 | (20 << 16));
      Assert.False(win.Visible);
      Assert.Equal(1, closed);
      hint.HideMessage();
      Assert.False(hint.IsDisplaying);
      form.Free();
    }

    // The positioner puts the mouse pointer on the centre of a control; the fencer keeps it inside the control until stopped.
    [Fact]
    public void MousePositionerAndFencerWorkOnAControl()
    {
      var form = NewForm();
      var panel = NewPanel(form);
      TPoint origin = panel.ClientOrigin, pt;
      var positioner = new TLMDMousePositioner(form) { Style = TLMDMousePosStyle.mpControl };
      positioner.set_Control(panel);
      Assert.True(positioner.Execute());
      Win.GetCursorPos(out pt);
      Assert.Equal(new TPoint(origin.X + 50, origin.Y + 30), pt);

      var fencer = new TLMDMouseFencer(form) { Style = TLMDMousePosStyle.mpControl };
      fencer.set_Control(panel);
      Assert.True(fencer.Execute());
      Win.SetCursorPos(0, 0);
      Win.GetCursorPos(out pt);
      Assert.Equal(origin, pt);                  // held at the control's top left corner
      fencer.Stop();
      Win.SetCursorPos(0, 0);
      Win.GetCursorPos(out pt);
      Assert.Equal(new TPoint(0, 0), pt);

      fencer.set_Control(null);
      Assert.False(fencer.Execute());            // nothing to fence in
      // Placing in the client area needs a form as owner; another owner just gives false.
      var onModule = new TLMDMousePositioner(new Borland.Vcl.Classes.TDataModule(null)) { Style = TLMDMousePosStyle.mpClientArea };
      Assert.False(onModule.Execute());
      form.Free();
    }
  

    // The manifest unit marks themes available, the theme manager starts with its unit, and the CtlXP switch reaches every themed control the form owns.
    [Fact]
    public void ThemeSwitchReachesTheFormsControls()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDXPRes.Unit).TypeHandle);
      Assert.True(ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.XPManifestAvailable);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDXPThemeManager.Unit).TypeHandle);
      Assert.NotNull(ZALNETOR.Vcl.LMDXPThemeManager.Unit.ZALNETORThemeManager);
      Assert.False(ZALNETOR.Vcl.LMDXPStyles.Unit.XPThemesAvailable);          // no theme library here to draw with

      var form = NewForm();
      var outer = NewPanel(form);
      var inner = new TLMDSimplePanel(form) { Parent = outer };   // owned by the form, placed in the panel
      ZALNETOR.Vcl.intfZALNETORThemes.Unit.ZALNETORSetCtlXP(form, true);
      Assert.True(((ZALNETOR.Vcl.intfZALNETORThemes.ILMDThemes)outer).CtlXP && ((ZALNETOR.Vcl.intfZALNETORThemes.ILMDThemes)inner).CtlXP);
      ZALNETOR.Vcl.intfZALNETORThemes.Unit.ZALNETORSetCtlXP(form, false);
      Assert.False(((ZALNETOR.Vcl.intfZALNETORThemes.ILMDThemes)inner).CtlXP);
      form.Free();
    }
  

    // A face controller saved to a file and loaded into another gives an edit its state's
    // colour while the mouse is over it, and its own colour otherwise.
    [Fact]
    public void FaceControllerSavedAndLoadedKeepsItsStateLooks()
    {
      var form = NewForm();
      var edit = new TLMDEdit(form) { Parent = form, Left = 20, Top = 20, Color = TColor.clSilver };
      var fc = new TLMDFaceController(form);
      int i = fc.AddSettingObject(TLMDCFCSettingObjectKind.cfcColor);
      ((TLMDColorObject)fc.Settings.get_Objects(i)).Color = TColor.clRed;
      var hot = fc.States.Add();
      hot.setKind(new byte[] { 0, 0, 0, 0, 2, 0, 0 });          // any state with the mouse above
      hot.AddSetting(fc.Settings[i], fc.Settings.get_Objects(i));
      string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "face-controller-test.fc");
      fc.SaveToFile(file);

      var loaded = new TLMDFaceController(form);
      loaded.LoadFromFile(file);
      System.IO.File.Delete(file);
      edit.FaceController = loaded;
      form.Show();
      Assert.Equal(Rgb(TColor.clSilver), Pixel(form, 60, 30));
      edit.Perform(Borland.Vcl.Controls.Unit.CM_MOUSEENTER, 0, 0);
      Assert.Equal(Rgb(TColor.clRed), Pixel(form, 60, 30));
      edit.Perform(Borland.Vcl.Controls.Unit.CM_MOUSELEAVE, 0, 0);
      Assert.Equal(Rgb(TColor.clSilver), Pixel(form, 60, 30));
      form.Free();
    }
  

    // While a styled hint is enabled the application's hint window shows the text in its colour inside its bevel.
    [Fact]
    public void StyledHintShapesTheApplicationsHintWindow()
    {
      var form = NewForm();
      var hint = new TLMDHint(form) { Color = TColor.clYellow };
      hint.Bevel.Mode = TLMDBevelMode.bmCustom;
      hint.Bevel.BorderWidth = (TLMDBorderWidth)3;
      hint.Bevel.BorderColor = TColor.clNavy;
      hint.Enabled = true;
      var win = (THintWindow)Borland.Vcl.Forms.Unit.HintWindowClass.CreateInstance(null);
      Assert.IsType<TLMDHintWindow>(win);
      win.ActivateHint(new TRect(100, 100, 101, 101), "Open a file");
      Assert.True(win.Width > win.Canvas.TextWidth("Open a file") + 6);   // the text and the bevel fit
      var b = new TBitmap { Width = win.Width, Height = win.Height };
      win.PaintTo(b.Canvas, 0, 0);
      Assert.Equal(Rgb(TColor.clNavy), Borland.Vcl.Graphics.Unit.ColorToRGB(b.Canvas.get_Pixels(1, 1)) & 0xFFFFFF);
      Assert.Equal(Rgb(TColor.clYellow), Borland.Vcl.Graphics.Unit.ColorToRGB(b.Canvas.get_Pixels(win.Width - 5, 4)) & 0xFFFFFF);
      b.Free();
      win.Free();
      hint.Enabled = false;
      Assert.Same(THintWindow.HintWindowFactoryBase.instance, Borland.Vcl.Forms.Unit.HintWindowClass);
      form.Free();
    }
  }
}
