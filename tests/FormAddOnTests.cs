using System;
using System.Collections.Generic;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Xunit;
using ZALNETOR.Vcl.LMDFMDrop;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORHookComponent;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORSysMenu;
using ZALNETOR.Vcl.ZALNETORFormFill;
using ZALNETOR.Vcl.ZALNETORFormShadow;
using ZALNETOR.Vcl.ZALNETORFormA;
using ZALNETOR.Vcl.ZALNETORFormDisplay;
using ZALNETOR.Vcl.ZALNETORFormTabControl;
using ZALNETOR.Vcl.ZALNETORGlobalHotkey;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORTrayIcon;
using Borland.Vcl.Menus;
using Win = Borland.Vcl.Windows.Unit;
using Msg = Borland.Vcl.Messages.Unit;
using Shell = Borland.Vcl.ShellAPI.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class TSysMenuTestForm : TForm
  {
    public TLMDSysMenu SysMenu;
    public TSysMenuTestForm() : base(null) { }
  }

  public class TTrayTestForm : TForm
  {
    public TLMDTrayIcon Tray;
    public TPopupMenu TrayMenu;
    public int NoCloses;
    public TTrayTestForm() : base(null) { }
    public void TrayNoClose(object Sender) { NoCloses++; }
  }

  public class TFillTestForm : TForm
  {
    public TLMDFormFill Fill;
    public TLMDFormShadow Shadow;
    public TLMDForm Settings;
    public Borland.Vcl.StdCtrls.TButton Ok;
    public ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler Styler;
    public ZALNETOR.Vcl.ZALNETORMousePositioner.TLMDMousePositioner Positioner;
    public TFillTestForm() : base(null) { }
  }

  public class FormAddOnTests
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

    // A hook component sees the control's messages and can swallow them; disabled, it lets them through.
    [Fact]
    public void HookComponentSwallowsHandledMessagesUntilDisabled()
    {
      var form = NewForm();
      var panel = NewPanel(form);
      int clicks = 0;
      panel.OnClick = s => clicks++;
      var hook = new TLMDHookComponent(form) { Control = panel };
      var seen = new List<int>();
      hook.OnMessage += (object s, ref TMessage m, ref bool handled) =>
      {
        seen.Add(m.Msg);
        handled = m.Msg == Msg.WM_LBUTTONDOWN || m.Msg == Msg.WM_LBUTTONUP;
      };
      panel.Perform(Msg.WM_LBUTTONDOWN, 0, 5 | (5 << 16));
      panel.Perform(Msg.WM_LBUTTONUP, 0, 5 | (5 << 16));
      Assert.Equal(0, clicks);
      Assert.Contains(Msg.WM_LBUTTONUP, seen);

      hook.Enabled = false;
      seen.Clear();
      panel.Perform(Msg.WM_LBUTTONDOWN, 0, 5 | (5 << 16));
      panel.Perform(Msg.WM_LBUTTONUP, 0, 5 | (5 << 16));
      Assert.Equal(1, clicks);
      Assert.Empty(seen);
      form.Free();
    }

    // Files dropped on the control reach OnFMDragDrop in the chosen case; a name too long is left out but counted.
    [Fact]
    public void FilesDroppedOnTheControlArriveInUpperCase()
    {
      var form = NewForm();
      var panel = NewPanel(form);
      var drop = new TLMDFMDrop(form) { CharCase = TLMDCharCase.ccUpperCase };
      drop.Control = panel;
      int count = -1, x = 0, y = 0;
      string[] names = null;
      drop.OnFMDragDrop += (s, fcount, dx, dy, list) => { count = fcount; x = dx; y = dy; names = new string[list.Count]; for (int i = 0; i < list.Count; i++) names[i] = list[i]; };
      Assert.True(Shell.DropFiles(panel.Handle, new TPoint(7, 9), "/tmp/Read me.txt", "/" + new string('a', 300), "/tmp/b.Doc"));
      Assert.Equal(3, count);
      Assert.Equal(new[] { "/TMP/READ ME.TXT", "/TMP/B.DOC" }, names);
      Assert.Equal(7, x);
      Assert.Equal(9, y);

      drop.Enabled = false;     // no longer takes files
      Assert.False(Shell.DropFiles(panel.Handle, new TPoint(1, 1), "/tmp/c"));
      form.Free();
    }

    // The global hot key, once active, is registered with the system for its own window
    // (Ctrl+Alt+K here) and fires OnHotKey when the system sends WM_HOTKEY; inactive, it is
    // given back.
    [Fact]
    public void GlobalHotKeyFiresOnWmHotKey()
    {
      var form = NewForm();
      var key = new TLMDGlobalHotKey(form) { HotKey = 0x4000 | 0x8000 | 'K' };
      int fired = 0;
      key.OnHotKey = s => fired++;
      key.Active = true;
      var registered = Win.HotKeys.Find(h => h.Key == 'K');
      Assert.Equal(1u | 2u, registered.Modifiers);        // MOD_ALT | MOD_CONTROL
      Win.SendMessage(registered.Wnd, Msg.WM_HOTKEY, registered.ID, 0);
      Assert.Equal(1, fired);
      key.Active = false;
      Assert.DoesNotContain(Win.HotKeys, h => h.Wnd == registered.Wnd);
      form.Free();
    }
  

    // The items join the form's system menu, a click on one reaches OnClick, the entries left out of ShowEntries go.
    [Fact]
    public void SystemMenuItemsAreClickedAndHiddenEntriesGo()
    {
      var form = new TSysMenuTestForm();
      form.Show();
      var sm = form.SysMenu;
      uint menu = Win.GetSystemMenu(form.Handle, false);
      Assert.Equal(3, sm.MenuCount);
      Assert.NotEqual(0xFFFFFFFFu, Win.GetMenuState(menu, 3, (uint)Win.MF_BYCOMMAND));
      Assert.Equal(0xFFFFFFFFu, Win.GetMenuState(menu, (uint)Win.SC_CLOSE, (uint)Win.MF_BYCOMMAND));
      int index = -1;
      string caption = null;
      sm.OnClick += (s, i, c) => { index = i; caption = c; };
      form.Perform(Msg.WM_SYSCOMMAND, 3, 0);
      Assert.Equal(2, index);
      Assert.Equal("World", caption);

      sm.SetChecked(0, true);
      sm.SetEnabled(2, false);
      Assert.True(sm.GetChecked(0));
      Assert.False(sm.GetEnabled(2));
      Assert.True(sm.GetEnabled(0));

      sm.Enabled = false;        // the system menu goes back to the standard one
      menu = Win.GetSystemMenu(form.Handle, false);
      Assert.Equal(0xFFFFFFFFu, Win.GetMenuState(menu, 3, (uint)Win.MF_BYCOMMAND));
      Assert.NotEqual(0xFFFFFFFFu, Win.GetMenuState(menu, (uint)Win.SC_CLOSE, (uint)Win.MF_BYCOMMAND));
      form.Free();
    }
  

    // The tray icon shows with its hint; the shell's clicks reach OnClick and the popup menu
    // (with its item from the form file); closing only hides the form.
    [Fact]
    public void TrayIconTakesClicksAndCloseHidesTheForm()
    {
      var form = new TTrayTestForm();
      form.Show();
      var icon = Assert.Single(Shell.TrayIcons);
      Assert.Equal("My application", icon.szTip);
      Assert.False(Borland.Vcl.Forms.Unit.Application.ShowMainForm);
      int clicks = 0, popups = 0;
      form.Tray.OnClick += s => clicks++;
      form.TrayMenu.OnPopup = s => popups++;
      Assert.Equal("Show", form.TrayMenu.Items[0].Caption);               // the item of the form file
      Win.SendMessage(icon.Wnd, (int)icon.uCallbackMessage, 0, Msg.WM_LBUTTONUP);
      Win.SendMessage(icon.Wnd, (int)icon.uCallbackMessage, 0, Msg.WM_RBUTTONUP);
      Assert.Equal(1, clicks);
      Assert.Equal(1, popups);

      form.Tray.Hint = "Busy";
      Assert.Equal("Busy", Shell.TrayIcons[0].szTip);
      form.Perform(Msg.WM_SYSCOMMAND, Win.SC_CLOSE, 0);
      Assert.False(form.Visible);
      Assert.Equal(1, form.NoCloses);

      form.Tray.Active = false;
      Assert.Empty(Shell.TrayIcons);
      Assert.True(Borland.Vcl.Forms.Unit.Application.ShowMainForm);
      form.Free();
    }
  

    // The form fill paints the form's client area with its gradient (top to bottom), and with its brush once the style changes.
    [Fact]
    public void FormFillPaintsTheClientAreaAndFollowsItsSettings()
    {
      var form = new TFillTestForm();
      form.Show();
      Assert.Equal(Rgb(TColor.clBlue), Pixel(form, 2, 2));                        // the gradient runs from the top
      Assert.Equal(Rgb(TColor.clRed), Pixel(form, 2, form.ClientHeight - 3));     // down to the bottom
      form.Fill.FillObject.Brush.Color = TColor.clLime;
      form.Fill.FillObject.Style = TLMDFillStyle.sfBrush;
      Assert.Equal(Rgb(TColor.clLime), Pixel(form, 2, 50));
      form.Fill.Enabled = false;
      Assert.Equal(Rgb(TColor.clWhite), Pixel(form, 2, 50));
      form.Free();
    }

 

    // The form shadow puts two strips of its depth right of and below the form and follows the form when it moves.
    [Fact]
    public void FormShadowStripsSitRightAndBelowAndFollowTheForm()
    {
      var form = new TFillTestForm();
      form.Show();
      form.Shadow.Enabled = true;      // the strips are made when the component starts on a shown, active form
      var strips = new List<TForm>();
      for (int i = 0; i < form.ComponentCount; i++)
        if (form.get_Components(i) is TForm f) strips.Add(f);
      Assert.Equal(2, strips.Count);
      TForm right = strips.Find(f => f.Height > f.Width), bottom = strips.Find(f => f.Width > f.Height);
      Assert.Equal(new[] { form.Left + form.Width, form.Top + 8, 8 }, new[] { right.Left, right.Top, right.Width });
      Assert.Equal(new[] { form.Left + 8, form.Top + form.Height, 8 }, new[] { bottom.Left, bottom.Top, bottom.Height });
      Assert.True(right.Visible && right.AlphaBlend);

      form.Left = 160;
      Assert.Equal(160 + form.Width, right.Left);
      form.Shadow.Enabled = false;
      for (int i = 0; i < form.ComponentCount; i++)
        Assert.IsNotType<TForm>(form.get_Components(i));     // the strips are gone
      form.Free();
    }

    // A shadow enabled before its form is shown gets its strips when the form shows; a strip
    // shows the shadow's colour whenever it is drawn; hiding or minimising the form makes the
    // strips invisible, showing or restoring it brings them back.
    [Fact]
    public void FormShadowStripsPaintTheShadowAndHideWithTheForm()
    {
      var form = new TFillTestForm();
      form.Shadow.Enabled = true;
      form.Show();
      TForm right = null;
      for (int i = 0; i < form.ComponentCount; i++)
        if (form.get_Components(i) is TForm f && f.Height > f.Width) right = f;
      Assert.Equal(Rgb(TColor.clBlack), Pixel(right, 2, 20));
      form.Hide();
      Assert.Equal(0, right.AlphaBlendValue);
      form.Show();
      Assert.Equal(200, right.AlphaBlendValue);
      form.WindowState = TWindowState.wsMinimized;
      Assert.Equal(0, right.AlphaBlendValue);
      form.WindowState = TWindowState.wsNormal;
      Assert.Equal(200, right.AlphaBlendValue);
      form.Free();
    }

    // The form display shows a form inside itself at its Position, refuses a new form when
    // OnChange says so, hides the form it gives up (with SaveResources, without its window) and
    // keeps an fdpClient form at its own size.
    [Fact]
    public void FormDisplayShowsAFormAtItsPosition()
    {
      var form = NewForm();
      var display = new TLMDFormDisplay(form) { Parent = form, Left = 20, Top = 20, Width = 200, Height = 100, Position = TLMDFormDisplayPosition.fdpCenter, SaveResources = true };
      var first = TCustomForm.CreateNew(null);
      first.Color = TColor.clRed;
      first.SetBounds(0, 0, 50, 40);
      display.Form = first;
      Assert.Equal(new[] { 75, 30 }, new[] { first.Left, first.Top });
      Assert.Equal(Rgb(TColor.clRed), Pixel(form, 20 + 100, 20 + 50));

      bool refuse = true;
      display.OnChange = (object s, TCustomForm f, ref bool cancel) => cancel = refuse;
      var second = TCustomForm.CreateNew(null);
      second.Color = TColor.clLime;
      display.Form = second;
      Assert.Same(first, display.Form);
      refuse = false;
      display.Position = TLMDFormDisplayPosition.fdpClient;
      display.Form = second;
      Assert.False(first.Visible || first.HandleAllocated());
      Assert.Equal(Rgb(TColor.clLime), Pixel(form, 25, 25));
      display.Width = 300;
      Assert.Equal(300, second.Width);
      second.Free(); first.Free();
      form.Free();
    }
  
  
    // A form that is shown gets the messages Windows sends, so the add-ons of its form file
    // that hook them start: the styler paints its caption bar, the positioner puts the pointer on
    // the default button.
    [Fact]
    public void ShowingTheFormStartsItsStylerAndPositioner()
    {
      var form = new TFillTestForm();
      form.Styler.Font.Height = -40;
      Win.SetCursorPos(0, 0);
      form.Show();
      TPoint pt, ok = form.Ok.ClientOrigin;
      Win.GetCursorPos(out pt);
      Assert.Equal(new TPoint(ok.X + 30, ok.Y + 12), pt);
      var frame = new TCanvas { Handle = Win.GetWindowDC(form.Handle) };
      Assert.Equal(TColor.clBlack, frame.get_Pixels(4, 8));      // where the caption's gradient starts
      // With fsUseDefaultFont the caption is in the system's small caption font, not the large Font.
      for (int x = 20; x < 200; x++) Assert.NotEqual(TColor.clWhite, frame.get_Pixels(x, 5));
      form.Free();
    }

    // The form settings component lets the form take dropped files and keeps its size within the tracking limits.
    [Fact]
    public void FormSettingsTakeFilesAndLimitTheSize()
    {
      var form = new TFillTestForm();
      form.Show();
      Assert.True(Shell.DropFiles(form.Handle, new TPoint(5, 5), "/tmp/a.txt"));
      form.Settings.SetTrackMinValues(new TPoint(200, 150));
      form.Settings.SetTrackMaxValues(new TPoint(500, 400));
      form.SetBounds(form.Left, form.Top, 100, 900);
      Assert.Equal(new[] { 200, 400 }, new[] { form.Width, form.Height });
      form.Settings.AcceptFiles = false;
      Assert.False(Shell.DropFiles(form.Handle, new TPoint(5, 5), "/tmp/a.txt"));
      form.Settings.Enabled = false;
      form.SetBounds(form.Left, form.Top, 100, 900);
      Assert.Equal(new[] { 100, 900 }, new[] { form.Width, form.Height });
      form.Free();
    }

    // The form tab control shows each form put on it under a tab with the form's caption; a
    // click on a tab shows that form.
    [Fact]
    public void FormTabControlShowsTheFormOfTheClickedTab()
    {
      var form = NewForm();
      var tabs = new TLMDFormTabControl(form) { Parent = form };
      tabs.SetBounds(20, 20, 250, 170);
      var customers = TCustomForm.CreateNew(null);
      customers.Caption = "Customers";
      customers.Color = TColor.clRed;
      var orders = TCustomForm.CreateNew(null);
      orders.Caption = "Orders";
      orders.Color = TColor.clBlue;
      tabs.AddForm(customers);
      tabs.AddForm(orders);
      Assert.Same(orders, tabs.ActiveForm);
      Assert.Equal(Rgb(TColor.clBlue), Pixel(form, 100, 100));
      tabs.Perform(Msg.WM_LBUTTONDOWN, 1, 10 << 16 | 20);    // on the first tab
      tabs.Perform(Msg.WM_LBUTTONUP, 0, 10 << 16 | 20);
      Assert.Same(customers, tabs.ActiveForm);
      Assert.Equal(Rgb(TColor.clRed), Pixel(form, 100, 100));
      Assert.Equal("Customers", tabs.get_Pages(0).Caption);
      form.Free();
    }
  }
}
