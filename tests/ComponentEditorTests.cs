using System;
using System.Collections.Generic;
using System.Linq;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Xunit;
using ZALNETOR.Vcl.ZALNETORAssist;
using ZALNETOR.Vcl.ZALNETORGraph;
using DesignIntfUnit = Borland.Vcl.Design.DesignIntf.Unit;
using FormsUnit = Borland.Vcl.Forms.Unit;
using static Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.Tests
{
  /// <summary>
  /// The component editors as the IDE reaches them: got from the registry for a component on a
  /// designed form, their verbs listed and run, dialogs answered as a user would. One test per
  /// unit of editors, each editor of the unit running one of its verbs.
  /// </summary>
  public class ComponentEditorTests : IDisposable
  {
    readonly TCustomForm Form;
    readonly TFormDesigner Designer;

    public ComponentEditorTests()
    {
      TheIDE.Load();
      Form = TCustomForm.CreateNew(null);
      Form.Name = "Form1";
      Form.SetBounds(0, 0, 500, 400);
      Designer = new TFormDesigner(Form);
    }

    public void Dispose()
    {
      FormsUnit.Screen.OnActiveFormChange = null;
      Designer.Close();
      Form.Free();
    }

    // A component dropped on the designed form.
    T Drop<T>(T c, string name) where T : TComponent
    {
      c.Name = name;
      if (c is TControl control) control.Parent = Form;
      return c;
    }

    IComponentEditor EditorOf(System.ComponentModel.Component c) { return Borland.Vcl.Design.DesignEditors.Unit.GetComponentEditor(c, Designer); }

    static string[] Verbs(IComponentEditor e) { return Enumerable.Range(0, e.GetVerbCount()).Select(e.GetVerb).ToArray(); }

    // Runs the verb of that caption, as picked from the designer's context menu; true when the
    // designer was told of a change.
    bool Run(IComponentEditor e, string verb)
    {
      int index = Array.IndexOf(Verbs(e), verb);
      Assert.True(index >= 0, verb + " is not among " + string.Join(", ", Verbs(e)));
      int before = Designer.ModifiedCount;
      e.ExecuteVerb(index);
      return Designer.ModifiedCount > before;
    }

    bool Run(System.ComponentModel.Component c, string verb) { return Run(EditorOf(c), verb); }

    // Each newly active dialog gets the next answer.
    static void Answer(params Action<TCustomForm>[] answers)
    {
      var queue = new Queue<Action<TCustomForm>>(answers);
      TCustomForm last = null;
      FormsUnit.Screen.OnActiveFormChange = s =>
      {
        var f = FormsUnit.Screen.ActiveCustomForm;
        if (f != null && f != last && queue.Count > 0) { last = f; queue.Dequeue()(f); }
      };
    }

    static void Pick(TCustomComboBox c, int index)
    {
      c.ItemIndex = index;
      c.Perform(Borland.Vcl.Controls.Unit.CN_COMMAND, CBN_SELCHANGE << 16, 0);
    }

    static void Close(TCustomForm f, TModalResult result) { f.ModalResult = result; }

    // A click on a row of a list box, as the mouse gives it.
    static void Row(TCustomListBox box, int index) { DialogTests.Click(box, box.ItemRect(index).Top + 2); }

    // ZALNETORTools60SE: the assist gets pages through the designer and steps through them;
    // the buttons, combos and clock switch what their verbs say; the image's bitmap style comes
    // from its dialog on OK and stays on Cancel.
    [Fact]
    public void Tools60SEEditorsRunTheirVerbs()
    {
      var assist = Drop(new TLMDAssist(Form), "Assist1");
      Assert.Equal(new[] { "&New Page" }, Verbs(EditorOf(assist)));
      Assert.True(Run(assist, "&New Page"));
      Run(assist, "&New Page");
      Assert.Equal(2, assist.Count);
      Assert.Equal("TLMDAssistPage2", assist.get_Page(1).Name);
      Assert.Equal(new[] { "Ne&xt Page", "&Previous Page", "&First Page", "&Last Page", "&New Page" }, Verbs(EditorOf(assist)));
      Run(assist, "&First Page");
      Run(assist, "Ne&xt Page");
      Assert.Same(assist.get_Page(1), assist.ActivePage);
      Assert.Same(assist.ActivePage, Designer.Selections.Get(0));

      var speed = Drop(new ZALNETORSpeedButton.TLMDSpeedButton(Form), "SpeedButton1");
      Assert.Equal("OnClick...", Verbs(EditorOf(speed))[0]);
      Assert.True(Run(speed, "EnterColorChange [False]"));
      Assert.True(speed.EnterColorChange);
      var button = Drop(new ZALNETORButton.TLMDButton(Form), "Button1");
      Assert.True(Run(button, "Enabled [True]"));
      Assert.False(button.Enabled);
      var colors = Drop(new ZALNETORColorComboBox.TLMDColorComboBox(Form), "ColorComboBox1");
      Run(colors, "Enabled [True]");
      Assert.False(colors.Enabled);
      var fonts = Drop(new ZALNETORFontComboBox.TLMDFontComboBox(Form), "FontComboBox1");
      Run(fonts, "Enabled [True]");
      Assert.False(fonts.Enabled);
      var clock = Drop(new ZALNETORClock.TLMDClock(Form), "Clock1");
      Assert.True(Run(clock, "DigitalOnly [False]"));
      Assert.True(clock.DigitalOnly);

      var image = Drop(new LMDLImage.TLMDLImage(Form), "LImage1");
      Answer(f => { Pick(((pZALNETORBitmapStyleEditorDlg.TLMDBitmapStyleEditorDlg)f).pred, (int)TLMDBitmapStyle.sbTile); Close(f, TModalResult.mrOk); });
      Run(image, "Style");
      Assert.Equal(TLMDBitmapStyle.sbTile, image.Style);
      Answer(f => { Pick(((pZALNETORBitmapStyleEditorDlg.TLMDBitmapStyleEditorDlg)f).pred, (int)TLMDBitmapStyle.sbCenter); Close(f, TModalResult.mrCancel); });
      Run(image, "Style");
      Assert.Equal(TLMDBitmapStyle.sbTile, image.Style);
    }

    // ZALNETORPkReg: each editor of the unit runs a verb on its component; the dialogs'
    // test verb opens the dialog itself; the fill's FillObject verb writes its dialog's style back.
    [Fact]
    public void PkRegEditorsRunTheirVerbs()
    {
      var shape = Drop(new ZALNETORShapeControl.TLMDShapeControl(Form), "Shape1");
      Assert.True(Run(shape, "Square [False]"));
      Assert.True(shape.Square);
      var edge = Drop(new ZALNETORDrawEdge.TLMDDrawEdge(Form), "DrawEdge1");
      Run(edge, "Filled [False]");
      Assert.True(edge.Filled);
      var starter = Drop(new ZALNETORStarter.TLMDStarter(Form), "Starter1");
      Run(starter, "Autostart [False]");
      Assert.True(starter.AutoStart);
      var formFill = Drop(new ZALNETORFormFill.TLMDFormFill(Form), "FormFill1");
      Run(formFill, "DefaultFill [True]");
      Assert.False(formFill.DefaultFill);
      var settings = Drop(new ZALNETORFormA.TLMDForm(Form), "Form2");
      Run(settings, "AcceptFiles [False]");
      Assert.True(settings.AcceptFiles);
      var display = Drop(new ZALNETORFormDisplay.TLMDFormDisplay(Form), "FormDisplay1");
      Run(display, "SaveResources [False]");
      Assert.True(display.SaveResources);
      var styler = Drop(new ZALNETORFormStyler.TLMDFormStyler(Form), "FormStyler1");
      Run(styler, "AdjustRect [True]");
      Assert.Equal(0, (int)(styler.Options & ZALNETORFormStyler.TLMDFormStyleOptions.fsAdjustRect));
      var hint = Drop(new ZALNETORHint.TLMDHint(Form), "Hint1");
      Run(hint, "Enabled [True]");
      Assert.False(hint.Enabled);

      var tip = Drop(new ZALNETORTipDlg.TLMDTipDlg(Form), "TipDlg1");
      string test = Verbs(EditorOf(tip))[0];
      Assert.DoesNotContain("IDS_", test);
      TCustomForm shown = null;
      Answer(f => { shown = f; Close(f, TModalResult.mrCancel); });
      Run(tip, test);
      Assert.NotNull(shown);

      var fill = Drop(new ZALNETORFill.TLMDFill(Form), "Fill1");
      Answer(f => { Pick(((pZALNETORFillObjectEditorDlg.TLMDFillEditorDlg)f).cmbStyle, (int)TLMDFillStyle.sfGradient); Close(f, TModalResult.mrOk); });
      Assert.True(Run(fill, "FillObject"));
      Assert.Equal(TLMDFillStyle.sfGradient, fill.FillObject.Style);
    }

    // The HideNonVC editor opens its design window on the designed form: it lists the
    // non-visual components, and hides, shows and deletes them through the designer.
    [Fact]
    public void HideNonVCWindowHidesShowsAndDeletesNonVisualComponents()
    {
      var hide = Drop(new ZALNETORHideNonVC.TLMDHideNonVC(Form), "HideNonVC1");
      hide.UseTagInfo = true;
      var watch = Drop(new ZALNETORStopWatch.TLMDStopWatch(Form), "StopWatch1");
      Drop(new ZALNETORButton.TLMDButton(Form), "Button1");
      TComponentHelper.set_DesignInfo(watch, 100 << 16 | 50);
      Run(hide, "Editor");
      var window = pZALNETORHideNonVC.Unit.ZALNETORHideNonVCfrm;
      Assert.True(window.Visible);
      Assert.Equal("StopWatch1 [TLMDStopWatch]\n", window.cbList.Items.Text.Replace("\r\n", "\n"));
      window.cbList.set_Selected(0, true);
      window.UpdateSelection();
      Assert.Same(watch, Designer.Selections.Get(0));
      DialogTests.Click(window.btHide);
      Assert.Equal(65000, TComponentHelper.get_DesignInfo(watch));
      DialogTests.Click(window.btShow);
      Assert.Equal(100 << 16 | 50, TComponentHelper.get_DesignInfo(watch));
      var timer = Drop(new ZALNETORStopWatch.TLMDStopWatch(Form), "StopWatch2");
      Designer.Modified();
      Assert.Equal(2, window.cbList.Items.Count);
      window.cbList.set_Selected(0, true);
      window.cbList.set_Selected(1, false);
      int before = Designer.ModifiedCount;
      DialogTests.Click(window.btDelete);
      Assert.Null(Designer.GetComponent("StopWatch1"));
      Assert.True(Designer.ModifiedCount > before);
      Assert.Equal("StopWatch2 [TLMDStopWatch]\n", window.cbList.Items.Text.Replace("\r\n", "\n"));
      window.Free();
    }

    // PLMDCESuppD70: the group, panel, track bar, ticker, information label and edit editors
    // switch what their verbs say; the browse dialog's test verb opens the dialog.
    [Fact]
    public void SuppD70EditorsRunTheirVerbs()
    {
      var group = Drop(new ZALNETORRadioGroup.TLMDRadioGroup(Form), "RadioGroup1");
      Assert.Equal(new[] { "ImageList", "GlyphImageList", "Font", "Font3D", "Caption", "CaptionFont", "CaptionFont3D", "Transparent [False]", "Items", "-", "Make Bevel CtlXP compatible", "CtlXP [False]", "-", "Form: Update CtlXP property" }, Verbs(EditorOf(group)));
      Assert.True(Run(group, "Transparent [False]"));
      Assert.True(group.Transparent);
      var box = Drop(new ZALNETORGroupBox.TLMDGroupBox(Form), "GroupBox1");
      Run(box, "CtlXP [False]");
      Assert.True(box.CtlXP);
      var back = Drop(new ZALNETORBackPanel.TLMDBackPanel(Form), "BackPanel1");
      Run(back, "Transparent [False]");
      Assert.True(back.Transparent);
      var track = Drop(new ZALNETORTrackBar.TLMDTrackBar(Form), "TrackBar1");
      Run(track, "Transparent [False]");
      Assert.True(track.Transparent);
      var ticker = Drop(new ZALNETORScrollText.TLMDScrollText(Form), "ScrollText1");
      Run(ticker, "Scroll [False]");
      Assert.True(ticker.Scroll);
      var info = Drop(new ZALNETORInformationLabel.TLMDInformationLabel(Form), "InformationLabel1");
      Run(info, "show Caps");
      Assert.Equal(ZALNETORSysIn.TLMDInfoType.itCapsLock, info.Info);
      var edit = Drop(new ZALNETOREdit.TLMDEdit(Form), "Edit1");
      Run(edit, "CustomButtonParentCtlXP [False]");
      Assert.True(edit.CustomButtonParentCtlXP);
      var memo = Drop(new ZALNETORMemo.TLMDMemo(Form), "Memo1");
      Run(memo, "Transparent [False]");
      Assert.True(memo.Transparent);

      var browse = Drop(new ZALNETORBrowseDlg.TLMDBrowseDlg(Form), "BrowseDlg1");
      TCustomForm shown = null;
      Answer(f => { shown = f; Close(f, TModalResult.mrCancel); });
      Run(browse, "Test dialog...");
      Assert.NotNull(shown);
    }

    // ZALNETORToolsSE70: the scroll bar's Kind verb turns it.
    [Fact]
    public void ScrollBarEditorTurnsTheBar()
    {
      var bar = Drop(new LMDSBar.TLMDScrollBar(Form), "ScrollBar1");
      Assert.True(Run(bar, "Kind (Horiz)"));
      Assert.Equal(LMDSBar.TLMDScrollBarKind.skVertical, bar.Kind);
      Assert.Contains("Kind (Vert)", Verbs(EditorOf(bar)));
    }

    // The single-editor units of pLMDCE: labels, images, fills, meters, shadows, hints,
    // panel and line switch what their verbs say; the mouse positioner's test moves the pointer
    // onto its control; the shadow fill's bevel comes from the bevel dialog.
    [Fact]
    public void SingleEditorUnitsRunTheirVerbs()
    {
      var label = Drop(new ZALNETORLabel.TLMDLabel(Form), "Label1");
      Assert.True(Run(label, "MultiLine [False]"));
      Assert.True(label.MultiLine);
      Answer(f => { DialogTests.All<TMemo>(f).Single().Text = "Total"; Close(f, TModalResult.mrOk); });
      Run(label, "Caption");
      Assert.Equal("Total", label.Caption);
      var led = Drop(new LMDLEDLabel.TLMDLEDLabel(Form), "LEDLabel1");
      Run(led, "AutoSize [False]");
      Assert.True(led.AutoSize);
      var labelFill = Drop(new ZALNETORLabelFill.TLMDLabelFill(Form), "LabelFill1");
      Run(labelFill, "Transparent [True]");
      Assert.False(labelFill.Transparent);
      var image = Drop(new LMDNImage.TLMDNImage(Form), "NImage1");
      Run(image, "Transparent [True]");
      Assert.False(image.Transparent);
      var panelFill = Drop(new ZALNETORPanelFill.TLMDPanelFill(Form), "PanelFill1");
      Run(panelFill, "Enabled [True]");
      Assert.False(panelFill.Enabled);
      var progress = Drop(new ZALNETORProgress.TLMDProgress(Form), "Progress1");
      Run(progress, "UseFontColor [False]");
      Assert.True(progress.UseFontColor);
      var progressFill = Drop(new ZALNETORProgressFill.TLMDProgressFill(Form), "ProgressFill1");
      Run(progressFill, "UseFontColor [False]");
      Assert.True(progressFill.UseFontColor);
      var shadow = Drop(new ZALNETORFormShadow.TLMDFormShadow(Form), "FormShadow1");
      Run(shadow, "ShowInActive  [True]");
      Assert.False(shadow.ShowInActive);
      var shapeHint = Drop(new ZALNETORShapeHint.TLMDShapeHint(Form), "ShapeHint1");
      Run(shapeHint, "Enabled [True]");
      Assert.False(shapeHint.Enabled);
      var panel = Drop(new ZALNETORSimplePanel.TLMDSimplePanel(Form), "SimplePanel1");
      Run(panel, "Transparent [False]");
      Assert.True(panel.Transparent);
      var line = Drop(new ZALNETORTechnicalLine.TLMDTechnicalLine(Form), "TechnicalLine1");
      Run(line, "Arrow Right");
      Assert.Equal(ZALNETORTechnicalLine.TLMDLineEndings.leOpenArrowRight, line.LineEndingsign);

      panel.SetBounds(100, 100, 100, 60);
      var positioner = Drop(new ZALNETORMousePositioner.TLMDMousePositioner(Form), "MousePositioner1");
      positioner.Style = ZALNETORMouseBaseCtrl.TLMDMousePosStyle.mpControl;
      positioner.set_Control(panel);
      Run(positioner, "&Test...");
      Borland.Vcl.Windows.Unit.GetCursorPos(out Borland.Vcl.Types.TPoint pt);
      Assert.Equal(new Borland.Vcl.Types.TPoint(panel.ClientOrigin.X + 50, panel.ClientOrigin.Y + 30), pt);

      var shadowFill = Drop(new ZALNETORShadowFill.TLMDShadowFill(Form), "ShadowFill1");
      shadowFill.Bevel.Mode = TLMDBevelMode.bmEdge;
      Answer(f => { Pick(((pZALNETORBevelEditorDlg.TLMDBevelEditorDlg)f).cmbEdge, (int)TLMDEdgeStyle.etEtched); Close(f, TModalResult.mrOk); });
      Assert.True(Run(shadowFill, "Bevel"));
      Assert.Equal(TLMDEdgeStyle.etEtched, shadowFill.Bevel.EdgeStyle);
    }

    // The graphic label's editor dialog shows the label and gives its transformation back on OK;
    // Cancel leaves the label as it was.
    [Fact]
    public void GraphicLabelEditorDialogWritesBackOnOK()
    {
      var label = Drop(new ZALNETORGraphicLabel.TLMDGraphicLabel(Form), "GraphicLabel1");
      label.Caption = "Wavy";
      Run(label, "Normal");
      string shown = null;
      Answer(f =>
      {
        var d = (pZALNETORGraphicLabelEditorDlg.TLMDFormGraphicLabelEditor)f;
        shown = d.ZALNETORGraphicLabel.Caption + "/" + d.TransformCombo.Text;
        Pick(d.TransformCombo, (int)ZALNETORGrlf.TLMDTransLabelTypes.tmHalfcircle);
        d.FactorEdit.Value = 9;
        Close(f, TModalResult.mrOk);
      });
      Assert.True(Run(label, "Editor"));
      Assert.Equal("Wavy/tmNone", shown);
      Assert.Equal(ZALNETORGrlf.TLMDTransLabelTypes.tmHalfcircle, label.Transform);
      Assert.Equal(9, label.Factor);
      Answer(f => { Pick(((pZALNETORGraphicLabelEditorDlg.TLMDFormGraphicLabelEditor)f).TransformCombo, 0); Close(f, TModalResult.mrCancel); });
      Run(label, "Editor");
      Assert.Equal(ZALNETORGrlf.TLMDTransLabelTypes.tmHalfcircle, label.Transform);
    }

    // The list box's Items verb finds no open IDE module for Form1.ListBox1.Items and opens the
    // library's strings editor, whose lines come back on OK. Resize Sections is offered once the
    // list has two sections: the section dialog lists each section with its width, and the
    // widths dragged there on its header come back on OK.
    [Fact]
    public void ListBoxEditorEditsItemsAndSectionsInTheLibrarysDialogs()
    {
      var list = Drop(new ZALNETORListBox.TLMDListBox(Form), "ListBox1");
      Answer(f => { ((pZALNETORStringsEditorDlg.TLMDFrmStringEditor)f).StrList.Lines.Text = "one\r\ntwo"; Close(f, TModalResult.mrOk); });
      Assert.True(Run(list, "Items"));
      Assert.Equal(2, list.Items.Count);
      Assert.Equal("two", list.Items[1]);
      list.HeaderSections.Add();
      list.HeaderSections[0].Text = "Name";
      Assert.Equal("Items", Verbs(EditorOf(list))[0]);
      list.HeaderSections.Add();
      list.HeaderSections[0].Width = 50;
      string lines = null;
      Answer(f =>
      {
        var header = ((ZALNETORListBox.TLMDListBox)f.GetType().GetField("SectionList").GetValue(f)).Header;
        lines = ((ZALNETORListBox.TLMDListBox)f.GetType().GetField("LineList").GetValue(f)).Items.Text;
        // The first section's right edge dragged from 50 to 80.
        foreach (var (msg, x) in new[] { (WM_LBUTTONDOWN, 50), (WM_MOUSEMOVE, 80), (WM_LBUTTONUP, 80) })
          header.Perform(msg, 1, x | (5 << 16));
        Close(f, TModalResult.mrOk);
      });
      Assert.True(Run(list, "Resize Sections..."));
      Assert.StartsWith("Name;50", lines);
      Assert.Equal(80, list.HeaderSections[0].Width);
      Assert.Equal(50, list.HeaderSections[1].Width);
    }

    // The IDE's own editor of a collection property, which the double-click opens; it notes the property it edits.
    class CollectionProperty : Borland.Vcl.Design.DesignEditors.TClassProperty
    {
      internal static readonly List<string> Edited = new List<string>();
      public CollectionProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
      public override void Edit() { Edited.Add(GetName()); }
      internal class Class : Borland.Delphi.System.TClass { internal static readonly Class Instance = new Class(); Class() { FInstanceTypeHandle = typeof(CollectionProperty).TypeHandle; } }
    }

    // A double-click (Edit) on the list box and on the edit goes, through the default editor's
    // offer of each property, to the collection each one chooses: the header sections, the buttons.
    [Fact]
    public void DoubleClickEditsTheCollectionTheEditorChooses()
    {
      DesignIntfUnit.RegisterPropertyEditor(typeof(Borland.Vcl.ComCtrls.THeaderSections), null, "", CollectionProperty.Class.Instance);
      DesignIntfUnit.RegisterPropertyEditor(typeof(ZALNETOR.Vcl.ZALNETORCustomEdit.TLMDCustomEdit).GetProperty("CustomButtons").PropertyType, null, "", CollectionProperty.Class.Instance);
      CollectionProperty.Edited.Clear();
      EditorOf(Drop(new ZALNETORListBox.TLMDListBox(Form), "ListBox1")).Edit();
      EditorOf(Drop(new ZALNETOREdit.TLMDEdit(Form), "Edit1")).Edit();
      Assert.Equal(new[] { "HeaderSections", "CustomButtons" }, CollectionProperty.Edited);
    }

    // The package units (.bpl): the image list box, image combo, list box and check box
    // editors run a verb each; the message box's Demo shows the library's message box; the old
    // status bar's Editor builds the panels of the layout chosen in its dialog through the designer.
    [Fact]
    public void PackageUnitEditorsRunTheirVerbs()
    {
      var imageList = Drop(new ZALNETORImageListBox.TLMDImageListBox(Form), "ImageListBox1");
      Run(imageList, "Transparent [False]");
      Assert.True(imageList.Transparent);
      var list = Drop(new ZALNETORCustomListBox.TLMDCustomListBox(Form), "CustomListBox1");
      Run(list, "Transparent [False]");
      Assert.True(list.Transparent);
      var check = Drop(new ZALNETORCheckBox.TLMDCheckBox(Form), "CheckBox1");
      Run(check, "Checked [False]");
      Assert.True(check.Checked);
      var combo = Drop(new ZALNETORImageComboBox.TLMDImageComboBox(Form), "ImageComboBox1");
      Answer(f => { Pick(((pZALNETORGlyphTextLayoutEditorDlg.TLMDGlyphTextLayoutEditorDlg)f).cmb2, (int)TLMDTextArrange.taTop); Close(f, TModalResult.mrOk); });
      Assert.True(Run(combo, "Layout"));
      Assert.Equal(TLMDTextArrange.taTop, combo.Layout.AlignText2Glyph);

      var box = Drop(new ZALNETORMsg.TLMDMessageBoxDlg(Form), "MessageBoxDlg1");
      bool shown = false;
      Answer(f => { shown = DialogTests.All<TControl>(f).Any(c => c.Caption == "Test - Message"); Close(f, TModalResult.mrOk); });
      Run(box, "Demo");
      Assert.True(shown);

      var bar = Drop(new ZALNETORStatusBar.TLMDStatusBar(Form), "StatusBar1");
      Assert.Equal(new[] { "Font", "Font3D", "Bevel" }, Verbs(EditorOf(bar)));
      bar.OldStyle = true;
      Answer(f => { ((pZALNETORStatusBarEditorDlg.TLMDStatusBarEditorDlg)f).ListBox.ItemIndex = 3; Close(f, TModalResult.mrOk); });
      Assert.True(Run(bar, "Editor"));
      Assert.Equal(3, bar.ControlCount);
      var num = (ZALNETORInformationLabel.TLMDInformationLabel)Designer.GetComponent("TLMDInformationLabel1");
      Assert.Same(bar, num.Parent);
      Assert.Equal(ZALNETORSysIn.TLMDInfoType.itNumLock, num.Info);
      Answer(f => Close(f, TModalResult.mrCancel));
      Run(bar, "Editor");
      Assert.Equal(3, bar.ControlCount);
    }

    // The shared lists' editors open their list dialogs on their component: the entries changed
    // there come back on OK (and the designer is told); Cancel leaves the list.
    [Fact]
    public void ListEditorsEditTheirListsInTheirDialogs()
    {
      var strings = Drop(new ZALNETORStringList.TLMDStringList(Form), "StringList1");
      ListsTests.Named(strings, "first", "a");
      ListsTests.Named(strings, "second", "b");
      Answer(f => { var d = (pZALNETORStringListEditorDlg.TLMDStringListEditorDlg)f; Row(d.ItemList, 0); DialogTests.Click(d.Down); DialogTests.Click(d.ZALNETORButton1); });
      Assert.True(Run(strings, "Editor"));
      Assert.Equal("second", strings[0].Description);

      var bitmaps = Drop(new ZALNETORBitmapList.TLMDBitmapList(Form), "BitmapList1");
      for (int i = 0; i < 2; i++) bitmaps[bitmaps.Add(null)].Bitmap = new Borland.Vcl.Graphics.TBitmap { Width = 8, Height = 8 };
      Answer(f => { var d = (pZALNETORBitmapListEditorDlg.TLMDBitmapListEditorDlg)f; Row(d.ListBox, 0); DialogTests.Click(d.remove); DialogTests.Click(d.ZALNETORButton1); });
      Run(bitmaps, "BitmapList-Editor");
      Assert.Equal(1, bitmaps.Count);

      var container = Drop(new ZALNETORCont.TLMDContainerCtrl(Form), "ContainerCtrl1");
      ListsTests.Named(container.Container.StringList, "kept", "x");
      string shown = null;
      Answer(f => { shown = f.GetType().Name; Close(f, TModalResult.mrCancel); });
      Assert.False(Run(container, "StringList"));
      Assert.Equal("TLMDStringListEditorDlg", shown);
      Assert.Equal(1, container.Container.StringList.Count);

      var opened = new List<string>();
      foreach (var (c, verb) in new (TComponent, string)[] { (Drop(new ZALNETORImageList.TLMDImageList(Form), "ImageList1"), "Editor"), (Drop(new ZALNETORWaveList.TLMDWaveList(Form), "WaveList1"), "Specify Wave"), (Drop(new ZALNETORWaveComp.TLMDWaveComp(Form), "WaveComp1"), "Specify Wave") })
      {
        Answer(f => { opened.Add(f.GetType().Name); Close(f, TModalResult.mrCancel); });
        Run(c, verb);
      }
      Assert.Equal(new[] { "TLMDImageListEditorDlg", "TLMDWaveListEditorDlg", "TLMDWaveEditorDlg" }, opened);
    }
  }
}
