using System;
using System.Collections.Generic;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Xunit;
using ZALNETOR.Vcl.LMDMMButton;
using ZALNETOR.Vcl.ZALNETOR3DEffectButton;
using ZALNETOR.Vcl.LMDMRUList;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORCheckBox;
using ZALNETOR.Vcl.ZALNETORCheckGroup;
using ZALNETOR.Vcl.ZALNETORDockButton;
using ZALNETOR.Vcl.ZALNETORDockSpeedButton;
using ZALNETOR.Vcl.ZALNETORRadioButton;
using ZALNETOR.Vcl.ZALNETORRadioGroup;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORShapeButton;
using ZALNETOR.Vcl.ZALNETORSpeedButton;
using static Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  public class ButtonTests
  {
    static TCustomForm NewForm()
    {
      var form = TCustomForm.CreateNew(null);
      form.SetBounds(0, 0, 300, 300);
      return form;
    }

    static T Put<T>(T c, TCustomForm form, int left, int top) where T : TControl
    {
      c.Parent = form;
      c.SetBounds(left, top, c.Width < 60 ? 60 : c.Width, 24);
      return c;
    }

    // The left button pressed or released in the middle of a control, as the mouse sends it.
    static void Mouse(TControl c, int msg) { c.Perform(msg, msg == WM_LBUTTONDOWN ? 1 : 0, (c.Height / 2) << 16 | (c.Width / 2)); }
    static void ClickOn(TControl c) { Mouse(c, WM_LBUTTONDOWN); Mouse(c, WM_LBUTTONUP); }
    static TBitmap Filled(TColor colour, int w, int h)
    {
      var b = new TBitmap { Width = w, Height = h };
      b.Canvas.Brush.Color = colour;
      b.Canvas.FillRect(new Borland.Vcl.Types.TRect(0, 0, w, h));
      return b;
    }

    static TColor PixelAt(TCustomForm form, int x, int y) { return form.GetFormImage().Canvas.get_Pixels(x, y); }

    // The first x from x0 on (before x1) where row y of the form shows the colour; -1 if none.
    static int FirstAt(TCustomForm form, int y, int x0, int x1, TColor colour)
    {
      var canvas = form.GetFormImage().Canvas;
      for (int x = x0; x < x1; x++)
        if (canvas.get_Pixels(x, y) == colour) return x;
      return -1;
    }

    // A click on the push button raises OnClick once.
    [Fact]
    public void ButtonReportsAClick()
    {
      var form = NewForm();
      var button = Put(new TLMDButton(form) { Caption = "OK" }, form, 10, 10);
      form.Show();
      int clicks = 0;
      button.OnClick += s => clicks++;
      ClickOn(button);
      Assert.Equal(1, clicks);
      form.Free();
    }

    // A button made the default while its form is shown is clicked by Enter in another control.
    [Fact]
    public void DefaultButtonSetLaterTakesEnter()
    {
      var form = NewForm();
      var button = Put(new TLMDButton(form) { Caption = "OK" }, form, 100, 40);
      var edit = Put(new Borland.Vcl.StdCtrls.TEdit(form), form, 10, 10);
      form.Show();
      edit.SetFocus();
      int clicks = 0;
      button.OnClick += s => clicks++;
      button.Default = true;
      edit.Perform(WM_KEYDOWN, 13, 0);
      Assert.Equal(1, clicks);
      form.Free();
    }

    // Speed buttons of one group: a click presses one and releases the others; without
    // AllowAllUp the pressed one stays down when clicked again, with it it comes up.
    [Fact]
    public void SpeedButtonsOfAGroupStayDownOneAtATime()
    {
      var form = NewForm();
      var a = Put(new TLMDSpeedButton(form) { GroupIndex = 1 }, form, 10, 10);
      var b = Put(new TLMDSpeedButton(form) { GroupIndex = 1 }, form, 80, 10);
      var other = Put(new TLMDSpeedButton(form) { GroupIndex = 2, Pressed = true }, form, 150, 10);
      form.Show();
      Assert.Equal(TColor.clWhite, PixelAt(form, 10, 10));   // raised: light top-left edge
      ClickOn(a);
      Assert.True(a.Pressed);
      Assert.Equal(TColor.clBlack, PixelAt(form, 10, 10));   // sunk: dark top-left edge
      ClickOn(b);
      Assert.Equal(new[] { false, true, true }, new[] { a.Pressed, b.Pressed, other.Pressed });
      Assert.Equal(TColor.clWhite, PixelAt(form, 10, 10));
      ClickOn(b);
      Assert.True(b.Pressed);
      b.AllowAllUp = true;
      ClickOn(b);
      Assert.False(b.Pressed);
      form.Free();
    }

    // A drop-down arrow sits beside the caption on the side the button layout names.
    [Fact]
    public void SpeedButtonArrowGoesWhereItsLayoutSays()
    {
      var form = NewForm();
      var button = Put(new TLMDSpeedButton(form) { Caption = "Menu" }, form, 10, 10);
      button.Width = 100;
      button.ButtonLayout.Arrow = true;
      button.ButtonLayout.ArrowColor = TColor.clRed;
      button.ButtonLayout.ArrowPosition = TLMDArrowPosition.apLeftText;
      form.Show();
      int arrow = FirstAt(form, 22, 10, 110, TColor.clRed), text = FirstAt(form, 20, 10, 110, TColor.clBlack);
      Assert.InRange(arrow, 11, text - 1);
      button.ButtonLayout.ArrowPosition = TLMDArrowPosition.apRightText;
      Assert.True(FirstAt(form, 22, 10, 110, TColor.clRed) > FirstAt(form, 20, 10, 110, TColor.clBlack));
      form.Free();
    }

    // The check box toggles on a click and on the space key, reporting each change.
    [Fact]
    public void CheckBoxTogglesByMouseAndSpace()
    {
      var form = NewForm();
      var box = Put(new TLMDCheckBox(form) { Caption = "Box" }, form, 10, 10);
      form.Show();
      int changes = 0;
      box.OnChange += s => changes++;
      Assert.Equal(TColor.clWhite, PixelAt(form, 14, 17));   // the empty box
      ClickOn(box);
      Assert.True(box.Checked);
      Assert.Equal(TColor.clBlack, PixelAt(form, 14, 17));   // the check mark
      box.SetFocus();
      foreach (var m in new[] { WM_KEYDOWN, WM_CHAR, WM_KEYUP }) box.Perform(m, 32, 0);
      Assert.False(box.Checked);
      Assert.Equal(2, changes);
      form.Free();
    }

    // A check box with AutoSize takes the size of its box and its caption.
    [Fact]
    public void CheckBoxAutoSizeFitsItsCaption()
    {
      var form = NewForm();
      var box = new TLMDCheckBox(form) { Parent = form, Left = 10, Top = 10, Width = 300, Caption = "Show tips" };
      box.AutoSize = true;
      form.Show();
      Assert.InRange(box.Width, 13 + form.Canvas.TextWidth("Show tips"), 299);
      Assert.InRange(box.Height, 13, 30);
      form.Free();
    }

    // Checking one radio button unchecks the others on the same parent.
    [Fact]
    public void RadioButtonUnchecksItsSiblings()
    {
      var form = NewForm();
      var one = Put(new TLMDRadioButton(form) { Caption = "One" }, form, 10, 10);
      var two = Put(new TLMDRadioButton(form) { Caption = "Two" }, form, 10, 40);
      form.Show();
      ClickOn(one);
      Assert.True(one.Checked);
      ClickOn(two);
      Assert.Equal(new[] { false, true }, new[] { one.Checked, two.Checked });
      Assert.Equal(TColor.clWhite, PixelAt(form, 16, 16));   // the dot went from the first
      Assert.Equal(TColor.clBlack, PixelAt(form, 16, 46));   // to the second
      form.Free();
    }

    // The radio group makes a button for each item; a click chooses it and reports its
    // index, ItemIndex set in code checks the button without a report; a read-only group keeps
    // its choice when clicked.
    [Fact]
    public void RadioGroupReportsTheChosenItem()
    {
      var form = NewForm();
      var group = new TLMDRadioGroup(form) { Parent = form };
      group.SetBounds(10, 10, 200, 120);
      group.Items.Add("Red"); group.Items.Add("Green"); group.Items.Add("Blue");
      form.Show();
      var changes = new List<int>();
      group.OnChange += (s, i) => changes.Add(i);
      Assert.Equal(3, group.Buttons.Count);
      var green = (TLMDRadioButton)group.Buttons[1];
      Assert.Equal("Green", green.Caption);
      int left = group.Left + green.Left;                  // its circle's shaded rim before the caption
      Assert.InRange(FirstAt(form, group.Top + green.Top + green.Height / 2, left, left + 60, (TColor)0x808080), left, left + 12);
      ClickOn(green);
      Assert.True(green.Checked);
      Assert.Equal(1, group.ItemIndex);
      Assert.Equal(new[] { 1 }, changes);
      group.ItemIndex = 2;
      Assert.Equal(new[] { false, true }, new[] { green.Checked, ((TLMDRadioButton)group.Buttons[2]).Checked });
      Assert.Single(changes);
      group.ReadOnly = true;                 // read-only: a click changes nothing
      ClickOn(green);
      Assert.Equal(2, group.ItemIndex);
      Assert.Equal(new[] { false, true }, new[] { green.Checked, ((TLMDRadioButton)group.Buttons[2]).Checked });
      Assert.Single(changes);
      group.Items.Delete(2);                 // the chosen item goes: the index stays in the list
      Assert.Equal(1, group.ItemIndex);
      group.ItemIndex = 5;                   // out of range: nothing chosen
      Assert.Equal(-1, group.ItemIndex);
      Assert.False(((TLMDRadioButton)group.Buttons[1]).Checked);
      form.Free();
    }

    // The check group's Value is the bitmask of its checked boxes; Value set in code checks
    // them; a read-only group refuses clicks.
    [Fact]
    public void CheckGroupValueIsTheMaskOfCheckedBoxes()
    {
      var form = NewForm();
      var group = new TLMDCheckGroup(form) { Parent = form };
      group.SetBounds(10, 10, 200, 120);
      group.Items.Add("A"); group.Items.Add("B"); group.Items.Add("C");
      form.Show();
      var a = (TControl)group.Buttons[0];                  // its box's shaded edge before the caption
      Assert.InRange(FirstAt(form, group.Top + a.Top + a.Height / 2, group.Left + a.Left, group.Left + a.Left + 60, (TColor)0x808080), group.Left + a.Left, group.Left + a.Left + 12);
      ClickOn((TControl)group.Buttons[0]);
      ClickOn((TControl)group.Buttons[2]);
      Assert.Equal(5, group.Value);
      group.Value = 2;
      Assert.Equal(new[] { false, true }, new[] { ((TLMDCheckBox)group.Buttons[0]).Checked, ((TLMDCheckBox)group.Buttons[1]).Checked });
      group.ReadOnly = true;
      ClickOn((TControl)group.Buttons[0]);
      Assert.Equal(2, group.Value);
      // The mask has room for 31 boxes only.
      for (int i = 3; i < 31; i++) group.Items.Add("x");
      Assert.ThrowsAny<Exception>(() => group.Items.Add("one too many"));
      form.Free();
    }

    // The MRU list gives its speed button a drop-down menu of the recent files; a
    // click on the button opens it and a chosen entry is reported.
    [Fact]
    public void MruListFillsTheSpeedButtonDropDown()
    {
      var form = NewForm();
      var button = Put(new TLMDSpeedButton(form), form, 10, 10);
      var mru = new TLMDMRUList(form) { Button = button };
      Assert.False(button.DropDownMenu.Items[0].Enabled);      // the empty list's placeholder
      mru.Add("/a/one.txt"); mru.Add("/a/two.txt");
      form.Show();
      var menu = button.DropDownMenu;
      Assert.Equal(new[] { "&1 /a/two.txt", "&2 /a/one.txt" }, new[] { menu.Items[0].Caption, menu.Items[1].Caption });
      int opened = 0;
      menu.OnPopup += s => opened++;
      ClickOn(button);
      Assert.Equal(1, opened);
      string chosen = null;
      mru.OnClick += (object s, string name, ref bool remove) => chosen = name;
      menu.Items[1].Click();
      Assert.Equal("/a/one.txt", chosen);
      form.Free();
    }

    // The dock buttons sit beside their control and follow it when it moves or hides; a
    // control takes one dock button only.
    [Fact]
    public void DockButtonsFollowTheirControl()
    {
      var form = NewForm();
      var edit = Put(new Borland.Vcl.StdCtrls.TEdit(form) { Width = 100 }, form, 10, 10);
      var edit2 = Put(new Borland.Vcl.StdCtrls.TEdit(form) { Width = 100 }, form, 50, 100);
      var dock = new TLMDDockButton(form) { Parent = form, Control = edit };
      var speed = new TLMDDockSpeedButton(form) { Parent = form, Position = TLMDDockPosition.dpLeft, Control = edit2 };
      form.Show();
      form.GetFormImage();                                 // the first paint loads their ellipsis glyph
      Assert.Equal(TColor.clWhite, PixelAt(form, dock.Left, dock.Top + 5));   // the raised face's light edge
      // right of the edit and left of the other, one pixel margin
      Assert.Equal(new[] { 111, 10, 50 - 1 - speed.Width }, new[] { dock.Left, dock.Top, speed.Left });
      edit.SetBounds(60, 40, 100, 21);
      edit2.Left = 80;
      Assert.Equal(new[] { 161, 40, 80 - 1 - speed.Width }, new[] { dock.Left, dock.Top, speed.Left });
      edit.Visible = false;
      edit2.Visible = false;
      Assert.Equal(new[] { false, false }, new[] { dock.Visible, speed.Visible });
      Assert.ThrowsAny<Exception>(() => new TLMDDockSpeedButton(form) { Parent = form, Control = edit2 });
      form.Free();
    }

    // The multimedia button shows the picture of its state: up, then down while pressed.
    [Fact]
    public void MMButtonShowsTheFaceOfItsState()
    {
      var form = NewForm();
      var faces = new TLMDBitmapList(form);
      foreach (var colour in new[] { TColor.clRed, TColor.clBlue })
        faces[faces.Add(null)].Bitmap = Filled(colour, 60, 24);
      var mm = Put(new TLMDMMButton(form) { ForceTransparent = false }, form, 10, 10);   // faces of one colour: none see-through
      var indices = new TLMDButtonFaceIndex[9];
      mm.GetButtonFaceIndices(ref indices);
      indices[(int)TLMDButtonState.bsDown].ListIndex = 1;
      mm.SetButtonFaceIndices(indices);
      mm.ButtonFaceImageList = faces;
      form.Show();
      int clicks = 0;
      mm.OnClick += s => clicks++;
      Assert.Equal(TColor.clRed, PixelAt(form, 30, 20));
      Mouse(mm, WM_LBUTTONDOWN);
      Assert.Equal(TColor.clBlue, PixelAt(form, 30, 20));
      Mouse(mm, WM_LBUTTONUP);
      Assert.Equal(1, clicks);
      form.Free();
    }
  
    // A shape button is drawn as its shape and takes clicks inside it only.
    [Fact]
    public void ShapeButtonTakesClicksInsideItsShape()
    {
      var form = NewForm();
      form.Color = TColor.clWhite;
      var button = new TLMDShapeButton(form) { Parent = form };
      button.SetBounds(10, 10, 80, 60);
      button.Shape.Shape = TLMDShapeType.stEllipse;
      form.Show();
      int clicks = 0;
      button.OnClick += s => clicks++;
      Assert.Equal(TColor.clWhite, PixelAt(form, 11, 11));   // the corner is outside the ellipse
      Assert.NotEqual(TColor.clWhite, PixelAt(form, 45, 35));
      foreach (var m in new[] { WM_LBUTTONDOWN, WM_LBUTTONUP }) button.Perform(m, 0, 2 << 16 | 2);
      Assert.Equal(0, clicks);
      ClickOn(button);
      Assert.Equal(1, clicks);
      button.Perform(WM_LBUTTONDOWN, 1, 30 << 16 | 40);     // pressed inside, released on the corner
      button.Perform(WM_LBUTTONUP, 0, 2 << 16 | 2);
      Assert.Equal(1, clicks);
      form.Free();
    }
  
    // The 3D effect button shows the face of its state through the face's mask, reports a
    // click once, and keeps its faces in the form file.
    [Fact]
    public void EffectButtonShowsItsMaskedFacesAndKeepsThem()
    {
      var form = NewForm();
      form.Color = TColor.clWhite;
      var mask = Filled(TColor.clBlack, 60, 24);
      mask.Canvas.set_Pixels(0, 0, TColor.clWhite);       // the corner is no part of the face
      var button = new TLMD3DEffectButton(null) { Compressed = true };
      button.Set3DPics(Filled(TColor.clRed, 60, 24), Filled(TColor.clBlue, 60, 24), new TBitmap(), mask, mask, new TBitmap());
      var stream = new TMemoryStream();
      stream.WriteComponent(button);
      stream.Position = 0;
      var copy = (TLMD3DEffectButton)stream.ReadComponent(new TLMD3DEffectButton(form));
      Put(copy, form, 10, 10);
      form.Show();
      int clicks = 0;
      copy.OnClick += s => clicks++;
      Assert.Equal(TColor.clRed, PixelAt(form, 30, 20));
      Assert.NotEqual(TColor.clRed, PixelAt(form, 10, 10));
      Mouse(copy, WM_LBUTTONDOWN);
      Assert.Equal(TColor.clBlue, PixelAt(form, 30, 20));
      Mouse(copy, WM_LBUTTONUP);
      Assert.Equal(1, clicks);
      copy.Enabled = false;                  // no disabled face: the up face shows
      Assert.Equal(TColor.clRed, PixelAt(form, 30, 20));
      form.Free();
    }
  }
}
