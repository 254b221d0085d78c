/*
 * Each settings editor dialog is scripted by setting up its answers before the launcher call that
 * opens it. Answer hooks Screen.OnActiveFormChange, so each form that becomes active while the
 * launcher shows its dialog gets the next queued action. That action changes the dialog's controls
 * and presses its button. On gives a control a parent form, and the settings object under test
 * comes from that control. Pick and Type reach the controls through window messages, so the
 * dialogs' own change handling runs. Each test then checks the launcher's result and the values
 * written back, and Dispose removes the hook after each test.
 */
using System;
using System.Collections.Generic;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Xunit;
using ZALNETOR.Vcl.LMDLEDLabel;
using ZALNETOR.Vcl.LMDNImage;
using ZALNETOR.Vcl.ZALNETOR3DEffectButton;
using ZALNETOR.Vcl.ZALNETORDateL;
using ZALNETOR.Vcl.ZALNETORDateTime;
using ZALNETOR.Vcl.ZALNETORFill;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORLabel;
using ZALNETOR.Vcl.ZALNETORPointList;
using ZALNETOR.Vcl.ZALNETORProgress;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORShapeControl;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORSpeedButton;
using L = ZALNETOR.Vcl.LMDCPGet.Unit;
using FormsUnit = Borland.Vcl.Forms.Unit;
using static Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  /// <summary>
  /// The editor dialogs of the settings objects, each opened through its launcher (LMDCPGet) on
  /// the settings object of a real control, answered after changing its controls.
  /// </summary>
  public class SettingsEditorTests : IDisposable
  {
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards. Removing the handler
    /// here keeps an unused script from answering a dialog opened by a later test.
    /// </summary>
    public void Dispose() { FormsUnit.Screen.OnActiveFormChange = null; }

    // Each newly active dialog gets the next answer; a dialog opened from a dialog gets the one after.
    static void Answer(params Action<TCustomForm>[] answers)
    {
      // The answers are used in the order given: the first form to become active gets the first
      // one.
      var queue = new Queue<Action<TCustomForm>>(answers);
      // This holds the form answered last. A repeated activation notice for that same form is
      // skipped. Once the queue is empty, nothing is touched, such as an outer dialog becoming
      // active again after a nested one closes.
      TCustomForm last = null;
      FormsUnit.Screen.OnActiveFormChange = s =>
      {
        var f = FormsUnit.Screen.ActiveCustomForm;
        // Both last and the dequeue are set before the action runs. If the action opens another
        // dialog, this handler is entered again for that dialog and hands it the following answer,
        // not the same one.
        if (f != null && f != last && queue.Count > 0) { last = f; queue.Dequeue()(f); }
      };
    }

    /// <summary>
    /// This wraps one answer that needs the dialog's own type, so the test can reach its fields
    /// without a cast.
    /// </summary>
    static void Answer<T>(Action<T> answer) where T : TCustomForm { Answer(f => answer((T)f)); }

    static void Click(TControl c) { DialogTests.Click(c); }

    // An item picked from the list of a combo box, as the list reports it.
    static void Pick(TCustomComboBox c, int index)
    {
      // Setting ItemIndex alone only moves the selection and sends no selection notice.
      c.ItemIndex = index;
      // This is the notice a parent forwards to the combo box, with CBN_SELCHANGE in the high word
      // of WParam. It makes the combo box run its selection handling, so the dialog reacts as it
      // would to a user's pick.
      c.Perform(Borland.Vcl.Controls.Unit.CN_COMMAND, CBN_SELCHANGE << 16, 0);
    }

    static void Type(TWinControl c, string text)
    {
      // Focus comes first so the characters land in this control. The caption test shows that text
      // typed into a focused edit replaces what it showed.
      c.SetFocus();
      // Each character goes in as its own WM_CHAR, as a keyboard would send it.
      foreach (char ch in text) c.Perform(WM_CHAR, ch, 0);
    }

    static T On<T>(T c) where T : TControl
    {
      // The form is created but never shown. The same control is returned, so a test can build and
      // place it in one expression.
      c.Parent = TCustomForm.CreateNew(null);
      return c;
    }

    // The fill editor shows the fill's style; a gradient chosen there and edited in the
    // gradient editor it opens comes back to the fill on OK.
    [Fact]
    public void FillEditorWritesBackTheFillWithItsGradient()
    {
      var fill = On(new TLMDFill(null));
      fill.FillObject.Style = TLMDFillStyle.sfBrush;
      // This starts at -1, so the assert below fails if the dialog never opened and the answer
      // never ran.
      int shown = -1;
      Answer(f =>
      {
        var d = (pZALNETORFillObjectEditorDlg.TLMDFillEditorDlg)f;
        // The style is read before the pick below, so it reflects the style passed in, not the one
        // chosen.
        shown = d.cmbStyle.ItemIndex;
        Pick(d.cmbStyle, (int)TLMDFillStyle.sfGradient);
        // This opens the gradient editor from inside this answer. That dialog takes the second
        // answer and closes before OK below is pressed.
        Click(d.btnGradient);
        Click(d.ok);
      }, f =>
      {
        var d = (pZALNETORGradientEditorDlg.TLMDGradientEditorDlg)f;
        d.StartColorBox.SelectedColor = TColor.clBlue;
        Pick(d.direct, (int)TLMDGradientStyle.gstVertical);
        Click(d.OkButton);
      });
      // The launcher returns true only when the dialog was closed with OK; the cancel test shows
      // the false case.
      Assert.True(L.LMDCPGetFillObject(fill.FillObject));
      Assert.Equal((int)TLMDFillStyle.sfBrush, shown);
      Assert.Equal(TLMDFillStyle.sfGradient, fill.FillObject.Style);
      Assert.Equal(TColor.clBlue, fill.FillObject.Gradient.Color);
      Assert.Equal(TLMDGradientStyle.gstVertical, fill.FillObject.Gradient.Style);
    }

    // The shape-fill launcher shares the fill editor: the shape's own fill goes in and comes back.
    [Fact]
    public void ShapeFillEditorWritesBackTheShapesFill()
    {
      var shape = On(new TLMDShapeControl(null));
      shape.ShapeFill.Style = TLMDFillStyle.sfGradient;
      bool info = false;
      // In the shape-fill form of the shared dialog, the info text shows and the brush button is
      // hidden. info stays false if the dialog never opens.
      Answer<pZALNETORFillObjectEditorDlg.TLMDFillEditorDlg>(d => { info = d.info.Visible && !d.btnbrush.Visible; Pick(d.cmbTile, (int)TLMDTileMode.tmTile); Click(d.ok); });
      Assert.True(L.LMDCPGetShapeFill(shape.ShapeFill));
      Assert.True(info);
      Assert.Equal(TLMDFillStyle.sfGradient, shape.ShapeFill.Style);
      Assert.Equal(TLMDTileMode.tmTile, shape.ShapeFill.TileMode);
    }

    /// <summary>
    /// The brush editor changes only the style picked; the colour set before the call survives the
    /// round trip.
    /// </summary>
    [Fact]
    public void BrushEditorWritesBackTheBrush()
    {
      var shape = On(new TShape(null));
      shape.Brush.Color = TColor.clRed;
      Answer<pZALNETORBrushEditorDlg.TLMDBrushEditorDlg>(d => { Pick(d.cmb, (int)TBrushStyle.bsCross); Click(d.btnOK); });
      Assert.True(L.LMDCPGetBrush(shape.Brush));
      Assert.Equal(TBrushStyle.bsCross, shape.Brush.Style);
      Assert.Equal(TColor.clRed, shape.Brush.Color);
    }

    // The bevel editor opens on the page of the bevel's mode.
    [Fact]
    public void BevelEditorOpensOnTheModesPageAndWritesBack()
    {
      var panel = On(new TLMDSimplePanel(null));
      panel.Bevel.Mode = TLMDBevelMode.bmEdge;
      int page = -1;
      // cbTop is a check box, and clicking it flips the top side. The expected left, right and
      // bottom sides below show that the click took the top side away.
      Answer<pZALNETORBevelEditorDlg.TLMDBevelEditorDlg>(d => { page = d.nb.ActivePageIndex; Pick(d.cmbEdge, (int)TLMDEdgeStyle.etEtched); Click(d.cbTop); Click(d.ok); });
      Assert.True(L.LMDCPGetBevel(panel.Bevel));
      // Page 2 of the notebook is the one this dialog opens on for bmEdge.
      Assert.Equal(2, page);
      Assert.Equal(TLMDEdgeStyle.etEtched, panel.Bevel.EdgeStyle);
      Assert.Equal(TLMDFrameSides.fsLeft | TLMDFrameSides.fsRight | TLMDFrameSides.fsBottom, panel.Bevel.BorderSides);
    }

    /// <summary>
    /// Entry 1 of the style list is sbInset, as the assert below shows. The spin edit gives the
    /// width.
    /// </summary>
    [Fact]
    public void SimpleBevelEditorWritesBackTheBevel()
    {
      var shape = On(new TLMDShapeControl(null));
      Answer<pZALNETORSimpleBevelEditorDlg.TLMDSimpleBevelEditorDlg>(d => { Pick(d.cmbstyle, 1); d.spind.Value = 4; Click(d.ok); });
      Assert.True(L.LMDCPGetSimpleBevel(shape.Bevel));
      Assert.Equal(ZALNETORSimpleBevel.TLMDSimpleBevelStyle.sbInset, shape.Bevel.Style);
      Assert.Equal(4, (int)shape.Bevel.Width);
    }

    [Fact]
    public void ButtonLayoutEditorWritesBackTheLayout()
    {
      var button = On(new TLMDSpeedButton(null));
      // The check box sits on TabSheet3, so that page is made active before the click.
      Answer<pZALNETORButtonLayoutEditorDlg.TLMDButtonLayoutEditorDlg>(d => { Pick(d.cmb, (int)TLMDAlignment.agBottomRight); d.nb.ActivePage = d.TabSheet3; Click(d.chk); Click(d.ok); });
      // Arrow is read before the launcher runs, so the test holds whatever the default is: the
      // click in the dialog flips it.
      bool arrow = button.ButtonLayout.Arrow;
      Assert.True(L.LMDCPGetButtonLayout(button.ButtonLayout));
      Assert.Equal(TLMDAlignment.agBottomRight, button.ButtonLayout.Alignment);
      Assert.Equal(!arrow, button.ButtonLayout.Arrow);
    }

    [Fact]
    public void GlyphTextLayoutEditorWritesBackItsFields()
    {
      // This object has no owning control: the launcher works on a plain settings object too.
      var layout = new ZALNETORGlyphTextLayout.TLMDGlyphTextLayout();
      Answer<pZALNETORGlyphTextLayoutEditorDlg.TLMDGlyphTextLayoutEditorDlg>(d => { Pick(d.cmb2, (int)TLMDTextArrange.taTop); d.spc.Value = 9; Click(d.ok); });
      Assert.True(L.LMDCPGetGlyphTextLayout(layout));
      Assert.Equal(TLMDTextArrange.taTop, layout.AlignText2Glyph);
      Assert.Equal(9, layout.Spacing);
    }

    // The caption editor: typed text and a chosen alignment; no multiline choice when not allowed.
    [Fact]
    public void CaptionEditorWritesBackTheTypedCaption()
    {
      var shape = On(new TLMDShapeControl(null));
      shape.Caption.Caption = "Old";
      string shown = null;
      bool multiLine = true;
      Answer<pZALNETORCaptionEditorDlg.TLMDCaptionEditorDlg>(d => { shown = d.cap.Text; multiLine = d.MultiLineCheckBox.Visible; Type(d.cap, "New"); Pick(d.ItemCombo, (int)TLMDAlignment.agBottomLeft); Click(d.OkButton); });
      // With false as the second argument, the dialog hides its multiline check box.
      Assert.True(L.LMDCPGetZALNETORCaption(shape.Caption, false));
      // The edit showed the old caption, so the dialog was loaded from the object passed in.
      Assert.Equal("Old", shown);
      Assert.False(multiLine);
      Assert.Equal("New", shape.Caption.Caption);
      Assert.Equal(TLMDAlignment.agBottomLeft, shape.Caption.Alignment);
    }

    // The FX caption editor keeps the caption's position, whatever was edited.
    [Fact]
    public void FontFxEditorWritesBackTheEffectAndKeepsThePosition()
    {
      var label = On(new TLMDLabel(null));
      label.FontFX.PosX = 5;
      // Only the effect style and shadow depth are changed in the dialog. PosX is not, so its
      // value after OK comes from the caption passed in.
      Answer<pZALNETORFontFXEditorDlg.TLMDFxEditorDlg>(d => { Pick(d.cmb, (int)TLMDThreeDStyle.tdShadow); d.shDepth.Value = 4; Click(d.ok); });
      Assert.True(L.LMDCPGetFontFx(label.FontFX));
      Assert.Equal(TLMDThreeDStyle.tdShadow, label.FontFX.Style);
      Assert.Equal(4, (int)label.FontFX.ShadowDepth);
      Assert.Equal(5, (int)label.FontFX.PosX);
    }

    // The 3D face editor: a caption typed in the caption editor it opens is made into the up,
    // down and disabled faces, and the button takes them and the up face's size on OK.
    [Fact]
    public void ButtonFace3DEditorGivesTheButtonTheGeneratedFaces()
    {
      var button = On(new TLMD3DEffectButton(null));
      int width = 0, height = 0;
      Answer(f =>
      {
        var d = (pZALNETOR3DEffectEditorDlg.TLMD3DEffectEditorDlg)f;
        // This opens the caption editor from inside this answer. The second answer types the
        // caption and closes it before EXECUTE runs.
        Click(d.btngetcap);
        Click(d.EXECUTE);
        // The size of the generated up face is taken before OK, for comparison with the button's
        // size afterwards.
        width = d.upBitmap.Width; height = d.upBitmap.Height;
        Click(d.OkButton);
      }, f =>
      {
        var d = (pZALNETORCaptionEditorDlg.TLMDCaptionEditorDlg)f;
        Type(d.cap, "Go");
        Click(d.OkButton);
      });
      // This launcher's result is not checked. The faces and the size on the button show the
      // outcome.
      L.LMDCPGetButtonFace3D(button);
      // A zero size would mean no face was generated, and the size comparison below would prove
      // nothing.
      Assert.True(width > 0 && height > 0);
      Assert.Equal(width, button.Width);
      Assert.Equal(height, button.Height);
    }

    [Fact]
    public void BitmapStyleAndShapeEditorsReturnTheChosenValue()
    {
      // These launchers return the chosen value instead of a flag; the argument is the value the
      // dialog starts on.
      Answer<pZALNETORBitmapStyleEditorDlg.TLMDBitmapStyleEditorDlg>(d => { Pick(d.pred, (int)TLMDBitmapStyle.sbTile); Click(d.ok); });
      Assert.Equal(TLMDBitmapStyle.sbTile, L.LMDCPGetBitmapStyle(TLMDBitmapStyle.sbCenter));
      // A second Answer replaces the first handler, so each of the two dialogs gets its own
      // script.
      Answer<pZALNETORShapeEditorDlg.TLMDShapeEditorDlg>(d => { Pick(d.pred, (int)TLMDShapeType.stStar); Click(d.btnOK); });
      Assert.Equal(TLMDShapeType.stStar, L.LMDCPGetShape(TLMDShapeType.stEllipse));
    }

    [Fact]
    public void ShadowEditorWritesBackTheShadow()
    {
      var shape = On(new TLMDShapeControl(null));
      Answer<pZALNETORShadowEditorDlg.TLMDShadowEditorDlg>(d => { Pick(d.cmbstyle, (int)TLMDShadowStyle.hssTracing); d.spind.Value = 9; Click(d.ok); });
      Assert.True(L.LMDCPGetShadow(shape.Shadow));
      Assert.Equal(TLMDShadowStyle.hssTracing, shape.Shadow.Style);
      Assert.Equal(9, (int)shape.Shadow.Depth);
    }

    // The launchers' shared path: Cancel leaves the caller's object as it was.
    [Fact]
    public void CancelledEditorLeavesTheValue()
    {
      var shape = On(new TLMDShapeControl(null));
      var style = shape.Shadow.Style;
      // Button1 is this dialog's cancel button.
      Answer<pZALNETORShadowEditorDlg.TLMDShadowEditorDlg>(d => { Pick(d.cmbstyle, (int)TLMDShadowStyle.hssTracing); Click(d.Button1); });
      Assert.False(L.LMDCPGetShadow(shape.Shadow));
      // The pick changed only the dialog's combo box; the shadow keeps the style it had.
      Assert.Equal(style, shape.Shadow.Style);
    }

    [Fact]
    public void TeethEditorWritesBackTheTeeth()
    {
      var shape = On(new TLMDShapeControl(null));
      Answer<pZALNETORTeethEditorDlg.TLMDTeethEditorDlg>(d => { Pick(d.cmb, (int)TLMDDirection.tdUp); d.spinc.Value = 12; Click(d.ok); });
      Assert.True(L.LMDCPGetTeeth(shape.Teeth));
      Assert.Equal(TLMDDirection.tdUp, shape.Teeth.Direction);
      Assert.Equal(12, (int)shape.Teeth.Count);
    }

    [Fact]
    public void DateTimeEditorShowsThePartsAndWritesThemBack()
    {
      var dt = new TLMDDateTime();
      // The month is set here but not touched in the dialog, so it checks that untouched parts
      // survive.
      dt.Year = 2001; dt.Month = 4; dt.Day = 3;
      int shownYear = 0;
      // The year is read from its edit before anything is changed, to show the dialog was filled
      // from the object.
      Answer<pZALNETORDateTimeEditorDlg.TLMDFrmDateTimeEditor>(d => { shownYear = d.YearEdit.AsInteger(); d.DayEdit.Value = 28; d.HourEdit.Value = 13; Click(d.Button1); });
      Assert.True(L.LMDCPGetDateTime(dt));
      Assert.Equal(2001, shownYear);
      Assert.Equal(28, dt.Day);
      Assert.Equal(4, dt.Month);
      Assert.Equal(13, dt.Hour);
    }

    // A sample picked in the date-time format editor fills in its pattern.
    [Fact]
    public void DateTimeFormatEditorGivesThePickedSamplesPattern()
    {
      // format is passed by ref: the launcher writes the chosen pattern back into it.
      string format = "dd.mm.yy";
      string shown = null;
      // The sample is found by its text, not its position, so the test does not rely on the order
      // of the samples. Button1 closes this dialog with OK.
      Answer<pZALNETORDateTimeFormatEditorDlg.TLMDFrmDateTimePropertyEditor>(d => { shown = d.Edit1.Text; Pick(d.ComboBox1, d.ComboBox1.Items.IndexOf("23:20:12")); Click(d.Button1); });
      Assert.True(L.LMDCPGetDateTimeFormat(ref format));
      Assert.Equal("dd.mm.yy", shown);
      Assert.Equal("hh:mm:ss", format);
    }

    // The transparency editor describes the chosen mode with the texts its view holds.
    [Fact]
    public void TransparentEditorDescribesAndWritesBackTheMode()
    {
      var image = On(new TLMDNImage(null));
      string text = null;
      // The label is read after the pick and before OK, so it holds the text for the picked mode.
      Answer<pZALNETORTransparentEditorDlg.TLMDTransparentEditorDlg>(d => { Pick(d.TransparentModeCombo, (int)TLMDTransparentMode.tpTransparentColor); text = d.CaptionLabel.Caption; Click(d.OkButton); });
      Assert.True(L.LMDCPGetTransparent(image.TransparentStyle));
      Assert.Equal(TLMDTransparentMode.tpTransparentColor, image.TransparentStyle.Mode);
      Assert.Equal("The transparent colour is left out.", text);
    }

    [Fact]
    public void SmallBarEditorWritesBackTheBar()
    {
      var progress = On(new TLMDProgress(null));
      // The colour is also found by its name in the list rather than by index.
      Answer<pZALNETORSmallBarEditorDlg.TLMDSmallBarEditorDlg>(d => { d.spinc.Value = 20; Pick(d.ColorComboBox, d.ColorComboBox.Items.IndexOf("Red")); Click(d.OkButton); });
      Assert.True(L.LMDCPGetSmallBar(progress.SmallBar));
      Assert.Equal(20, (int)progress.SmallBar.BarCount);
      Assert.Equal(TColor.clRed, progress.SmallBar.BarColor);
    }

    // A colour preset of the LED editor sets both of the LED's colours.
    [Fact]
    public void LedEditorWritesBackThePresetsColours()
    {
      var label = On(new TLMDLEDLabel(null));
      Answer<pLMDLEDEditorDlg.TLMDLEDEditorDlg>(d => { Pick(d.pred, (int)TLMDLightColor.lcRed); d.ThicknessEdit.Value = 4; Click(d.OkButton); });
      Assert.True(L.LMDCPGetLED(label.LED));
      TColor active = 0, inactive = 0;
      // The expected colours come from the same helper the preset is based on, so no colour values
      // are written into the test.
      ZALNETORGraph.Unit.ZALNETORGetLightColors(TLMDLightColor.lcRed, ref active, ref inactive);
      Assert.Equal(active, label.LED.ActiveColor);
      Assert.Equal(inactive, label.LED.InActiveColor);
      Assert.Equal(4, (int)label.LED.Thickness);
    }

    // The date list comes back from the editor's lines: the edited description and an added date.
    [Fact]
    public void DateListEditorWritesBackItsLines()
    {
      var list = new TLMDDateList();
      var rec = new TLMDDateListRecord();
      rec.Date = Borland.Vcl.SysUtils.Unit.EncodeDate(2020, 5, 17) + Borland.Vcl.SysUtils.Unit.EncodeTime(8, 30, 0, 0);
      // This is a Pascal short string: a length byte of 4 followed by the four characters.
      rec.DateString = new byte[] { 4, (byte)'M', (byte)'e', (byte)'e', (byte)'t' };
      list.AddDate(rec);
      Answer<pZALNETORDateListEditorDlg.TLMDDateListEditorDlg>(d =>
      {
        d.DList.ItemIndex = 0;
        // Clicking the list with item 0 selected loads that entry into the editor's fields before
        // its description is changed.
        Click(d.DList);
        d.DescriptionEdit.Text = "Lunch";
        Click(d.AddBtn);
        Click(d.OkBtn);
      });
      Assert.True(L.LMDCPGetDateList(list));
      Assert.Equal(2, list.Count);
      // The dates are doubles, so they are compared to five decimals.
      Assert.Equal((double)rec.Date, (double)list[0].Date, 5);
      Assert.Equal("Lunch", Borland.Delphi.System.Unit.ShortStringToString(list[0].DateString));
    }

    [Fact]
    public void PointListEditorWritesBackItsPoints()
    {
      var points = new TLMDPointList();
      points.AddPoint(3, 4);
      // Setting XVal's value alone does not store it. The test calls OnExit as leaving the field
      // would, then ZALNETORButton3 closes with OK. ZALNETORButton1 added the second point that
      // gets the new X, while the first keeps its own.
      Answer<pZALNETORPointListEditorDlg.TfrmTLMDPointListEditor>(d => { Click(d.ZALNETORButton1); d.XVal.Value = 10; d.XVal.OnExit(d.XVal); Click(d.ZALNETORButton3); });
      Assert.True(L.LMDCPGetPointList(points));
      Assert.Equal(2, points.Count);
      Assert.Equal(3, points[0].X);
      Assert.Equal(10, points[1].X);
    }

    [Fact]
    public void StringsEditorWritesBackTheLines()
    {
      var lines = new TStringList();
      lines.Add("one");
      // ZALNETORButton1 is the OK button of this dialog.
      Answer<pZALNETORStringsEditorDlg.TLMDFrmStringEditor>(d => { d.StrList.Lines.Add("two"); Click(d.ZALNETORButton1); });
      Assert.True(L.LMDCPGetStrings(lines));
      // TStringList.Text ends every line, the last one too, with a carriage return and line feed.
      Assert.Equal("one\r\ntwo\r\n", lines.Text);
    }
  }
}
