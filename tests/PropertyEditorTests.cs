using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.VCLEditors;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Xunit;
using ZALNETOR.Vcl.LMDMMButton;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORFill;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORImageListBox;
using ZALNETOR.Vcl.ZALNETORInformationLabel;
using ZALNETOR.Vcl.ZALNETORLabel;
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.ZALNETORMaskEdit;
using ZALNETOR.Vcl.ZALNETORMemo;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORShapeControl;
using ZALNETOR.Vcl.ZALNETORWave;
using ZALNETOR.Vcl.ZALNETORWaveComp;
using FormsUnit = Borland.Vcl.Forms.Unit;

namespace ZALNETOR.Vcl.Tests
{
  /// <summary>
  /// The property editors, grouped by their unit, each reached as the object inspector reaches
  /// it: the editor registered for a property of a component on a designed form.
  /// </summary>
  public class PropertyEditorTests : IDisposable
  {
    static PropertyEditorTests()
    {
      // The four general editors switched on (the about box's editor options), then the IDE's load.
      new Borland.Vcl.Registry.TRegIniFile("SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003").WriteInteger("Shared", "EditorOptionsSE", 15);
      ZALNETORRegPropertyEditors.Unit.Register();
    }

    public void Dispose() { FormsUnit.Screen.OnActiveFormChange = null; }

    // Each newly active dialog gets the next answer; a dialog opened from a dialog gets the one after.
    internal static void Answer(params Action<TCustomForm>[] answers)
    {
      var queue = new Queue<Action<TCustomForm>>(answers);
      TCustomForm last = null;
      FormsUnit.Screen.OnActiveFormChange = s =>
      {
        var f = FormsUnit.Screen.ActiveCustomForm;
        if (f != null && f != last && queue.Count > 0) { last = f; queue.Dequeue()(f); }
      };
    }

    /// <summary>The component of that name the form (or dialog) owns.</summary>
    internal static T Named<T>(TComponent owner, string name) where T : Component
    {
      for (int i = 0; i < owner.ComponentCount; i++)
        if (TComponentHelper.get_Name(owner.get_Components(i)) == name) return (T)owner.get_Components(i);
      throw new ArgumentException(name);
    }

    internal static void Click(TControl c) { DialogTests.Click(c); }

    /// <summary>A form being designed, with its designer.</summary>
    internal static TFormDesigner Designed(out TCustomForm form)
    {
      form = TCustomForm.CreateNew(null);
      form.Name = "Form1";
      return new TFormDesigner(form);
    }

    static T On<T>(T c, TCustomForm form, string name) where T : TControl
    {
      c.Name = name;
      c.Parent = form;
      return c;
    }

    static TPropertyEditor Editor(Component c, string prop, IDesigner designer) { return Borland.Vcl.Design.DesignEditors.Unit.GetPropertyEditor(c, prop, designer); }

    // ---- pZALNETORPe/Package1.cs ----

    // The settings objects' editors edit a copy in their dialog: OK writes it into the
    // component's property and tells the designer; a dialog nobody answers leaves it.
    [Fact]
    public void SettingsObjectEditorWritesTheEditedCopyBackOnOk()
    {
      var designer = Designed(out var form);
      var shape = On(new TLMDShapeControl(form), form, "Shape1");
      shape.Shadow.Depth = (TLMDShadowDepth)2;
      var editor = Editor(shape, "Shadow", designer);
      Assert.IsType<ZALNETOR.Vcl.pZALNETORPe.TLMDShadowProperty>(editor);
      Assert.Equal(TPropertyAttributes.paSubProperties | TPropertyAttributes.paDialog | TPropertyAttributes.paMultiSelect, editor.GetAttributes());
      Assert.Equal("(TLMDShadow)", editor.GetValue());

      editor.Edit();
      Assert.Equal(2, (int)shape.Shadow.Depth);
      Assert.Equal(0, designer.ModifiedCount);

      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORShadowEditorDlg.TLMDShadowEditorDlg)f;
        Assert.Equal(2, d.spind.AsInteger());
        d.spind.Value = 7;
        Click(d.ok);
      });
      editor.Edit();
      Assert.Equal(7, (int)shape.Shadow.Depth);
      Assert.Equal(1, designer.ModifiedCount);
    }

    // A wave property shows (None) while empty; a file chosen in the wave editor's file
    // list and loaded there becomes the component's wave on OK.
    [Fact]
    public void WaveEditorLoadsTheChosenFileIntoTheComponentsWave()
    {
      var designer = Designed(out var form);
      var comp = new TLMDWaveComp(form) { Name = "Wave1" };
      var editor = Editor(comp, "Wave", designer);
      Assert.Equal(TPropertyAttributes.paDialog | TPropertyAttributes.paMultiSelect, editor.GetAttributes());
      Assert.Equal(Borland.Vcl.Consts.Unit.srNone, editor.GetValue());
      string dir = Path.Combine(Path.GetTempPath(), "prop-wave");
      Directory.CreateDirectory(dir);
      byte[] ding = WaveTests.MakeWav(1, 8000, 800);
      File.WriteAllBytes(Path.Combine(dir, "ding.wav"), ding);
      string cwd = Directory.GetCurrentDirectory();
      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORWaveEditorDlg.TLMDWaveEditorDlg)f;
        d.dirbox.Directory = dir;
        DialogTests.Click(d.FileList, d.FileList.ItemRect(d.FileList.Items.IndexOf("ding.wav")).Top + 2);
        Click(d.Load);
        Click(d.OkButton);
      });
      try { editor.Edit(); }
      finally { Directory.SetCurrentDirectory(cwd); }
      Assert.False(comp.Wave.Empty);
      Assert.Equal(ding.Length, comp.Wave.Size);
      Assert.Equal("(TLMDWave)", editor.GetValue());
      Assert.Equal(1, designer.ModifiedCount);
    }

    // The mask editor offers the usual masks; the one picked becomes the edit's Mask on OK.
    [Fact]
    public void MaskEditorWritesThePickedMask()
    {
      var designer = Designed(out var form);
      var edit = On(new TLMDMaskEdit(form), form, "MaskEdit1");
      var editor = Editor(edit, "Mask", designer);
      Assert.IsType<ZALNETOR.Vcl.pZALNETORPe.TLMDMaskProperty>(editor);
      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORMaskEditorDlg.TLMDfrmMaskEditDlg)f;
        DialogTests.Click(d.MaskListBox, d.MaskListBox.ItemRect(2).Top + 2);
        Click(d.ZALNETORButton1);
      });
      editor.Edit();
      Assert.Equal("!99999;1;_", edit.Mask);
    }

    // A memo's lines are edited in the strings editor and written into the memo on OK.
    [Fact]
    public void MemoLinesEditorWritesTheEditedLines()
    {
      var designer = Designed(out var form);
      var memo = On(new TLMDMemo(form), form, "Memo1");
      memo.Lines.Text = "one";
      var editor = Editor(memo, "Lines", designer);
      Assert.Equal(TPropertyAttributes.paDialog, editor.GetAttributes());
      Answer(f => { var d = (ZALNETOR.Vcl.pZALNETORStringsEditorDlg.TLMDFrmStringEditor)f; d.StrList.Lines.Add("two"); Click(d.ZALNETORButton1); });
      editor.Edit();
      Assert.Equal("one\r\ntwo\r\n", memo.Lines.Text);
      // Replace All changes every line once, and does not go on inside the text it put in.
      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORStringsEditorDlg.TLMDFrmStringEditor)f;
        d.StrList.Lines.Text = "a\r\nb";
        d.ReplaceDialog.FindText = "a";
        d.ReplaceDialog.ReplaceText = "xa";
        d.ReplaceDialog.Options = Borland.Vcl.Dialogs.TFindOptions.frReplaceAll;
        d.ReplaceDialog.OnReplace(d.ReplaceDialog);
        Click(d.ZALNETORButton1);
      });
      editor.Edit();
      Assert.Equal("xa\r\nb\r\n", memo.Lines.Text);
    }

    // A strings property of the library's controls is edited in the strings editor, which
    // opens without its second button; typed lines come back on OK.
    [Fact]
    public void StringsEditorWritesTheTypedItems()
    {
      var designer = Designed(out var form);
      var box = On(new TLMDListBox(form), form, "ListBox1");
      box.Items.Add("red");
      var editor = Editor(box, "Items", designer);
      Assert.IsType<ZALNETOR.Vcl.pZALNETORPe.TLMDStringListProperty>(editor);
      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORStringsEditorDlg.TLMDFrmStringEditor)f;
        Assert.False(d.ZALNETORButton2.Visible);
        Assert.Equal("red\r\n", d.StrList.Lines.Text);
        d.StrList.Lines.Add("green");
        Click(d.ZALNETORButton1);
      });
      editor.Edit();
      Assert.Equal(new[] { "red", "green" }, ListsTests.Lines(box.Items));
      Assert.Equal(1, designer.ModifiedCount);
    }

    // The hint editor shows a hint's short and long parts apart and joins them with "|"
    // on OK; a blank long part is left out.
    [Fact]
    public void HintEditorJoinsShortAndLongHint()
    {
      var designer = Designed(out var form);
      var label = On(new TLMDLabel(form) { Hint = "Save|Saves the file" }, form, "Label1");
      var editor = Editor(label, "Hint", designer);
      Assert.Equal("Save|Saves the file", editor.GetValue());
      string shortShown = null, longShown = null;
      Answer(f =>
      {
        var text = Named<TMemo>(f, "str");
        var longHint = Named<TEdit>(f, "LongHintEdit");
        shortShown = text.Text; longShown = longHint.Text;
        Assert.True(longHint.Visible);
        text.Text = "Open";
        longHint.Text = "Opens a file";
        Click(Named<TButton>(f, "OkButton"));
      });
      editor.Edit();
      Assert.Equal("Save", shortShown);
      Assert.Equal("Saves the file", longShown);
      Assert.Equal("Open|Opens a file", label.Hint);

      Answer(f => { Named<TEdit>(f, "LongHintEdit").Text = " "; Click(Named<TButton>(f, "OkButton")); });
      editor.Edit();
      Assert.Equal("Open", label.Hint);
    }

    // Captions and other strings are edited in the string editor; a caption's editor
    // updates as it is typed. The edited text comes back on OK.
    [Fact]
    public void CaptionEditorWritesTheTypedText()
    {
      var designer = Designed(out var form);
      var label = On(new TLMDLabel(form) { Caption = "Name" }, form, "Label1");
      var editor = Editor(label, "Caption", designer);
      Assert.IsType<ZALNETOR.Vcl.pZALNETORPe.TLMDStdCaptionProperty>(editor);
      Assert.True((editor.GetAttributes() & TPropertyAttributes.paAutoUpdate) != 0);
      Assert.IsType<ZALNETOR.Vcl.pZALNETORPe.TLMDStringProperty>(Editor(label, "Name", designer));
      Answer(f =>
      {
        Assert.Equal("String-Editor", f.Caption);
        var text = Named<TMemo>(f, "str");
        Assert.Equal("Name", text.Text);
        text.Text = "First name";
        Click(Named<TButton>(f, "OkButton"));
      });
      editor.Edit();
      Assert.Equal("First name", label.Caption);
    }

    // ---- pZALNETORPe/pZALNETORPe.cs ----

    // The About property shows the about text and opens the about box naming the component;
    // the special edition's properties open the edition's box and stay as they are.
    [Fact]
    public void AboutAndSpecialEditionEditorsShowTheirBoxes()
    {
      var designer = Designed(out var form);
      var memo = On(new TLMDMemo(form), form, "Memo1");
      var about = Editor(memo, "About", designer);
      Assert.Equal(TPropertyAttributes.paDialog | TPropertyAttributes.paReadOnly, about.GetAttributes());
      Assert.Equal("(About)", about.GetValue());
      string description = null;
      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORAboutDlg.TLMDToolsAbout)f;
        description = d.DescriptionLabel.Caption;
        d.AboutPages.ActivePage = d.TabSheet3;
        DialogTests.Click(d.editorset.get_Controls(1));
        Click(d.OkButton);
      });
      const string key = "SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003";
      try
      {
        about.Edit();
        Assert.Contains("Component: TLMDMemo", description);
        // The editor options ticked on the settings page are saved for the next start: the hint editor's bit is off.
        Assert.Equal(13, new Borland.Vcl.Registry.TRegIniFile(key).ReadInteger("Shared", "EditorOptionsSE", 0));
      }
      finally { new Borland.Vcl.Registry.TRegIniFile(key).WriteInteger("Shared", "EditorOptionsSE", 15); }

      var backFx = memo.BackFX;
      TCustomForm shown = null;
      Answer(f => { shown = f; f.ModalResult = TModalResult.mrOk; });
      Editor(memo, "BackFX", designer).Edit();
      Assert.IsType<ZALNETOR.Vcl.pZALNETORToolsSE.TfrmLMDTOOLSSE>(shown);
      Assert.Same(backFx, memo.BackFX);
      Assert.Equal(0, designer.ModifiedCount);
    }

    // The date-time format of an information label (a string the code marks as a format) is
    // picked in the format editor and written back.
    [Fact]
    public void DateTimeFormatEditorWritesThePickedPattern()
    {
      var designer = Designed(out var form);
      var label = On(new TLMDInformationLabel(form) { DateTimeFormat = "dd.mm.yy" }, form, "Info1");
      var editor = Editor(label, "DateTimeFormat", designer);
      Assert.IsType<ZALNETOR.Vcl.pZALNETORPe.TLMDDateTimeFormatProperty>(editor);
      Assert.Equal("dd.mm.yy", editor.GetValue());
      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORDateTimeFormatEditorDlg.TLMDFrmDateTimePropertyEditor)f;
        d.ComboBox1.ItemIndex = d.ComboBox1.Items.IndexOf("23:20:12");
        d.ComboBox1.Perform(Borland.Vcl.Controls.Unit.CN_COMMAND, Borland.Vcl.Messages.Unit.CBN_SELCHANGE << 16, 0);
        Click(d.Button1);
      });
      editor.Edit();
      Assert.Equal("hh:mm:ss", label.DateTimeFormat);
    }

    // A multimedia button's state gets the picture picked, in the image selection the face
    // editor opens, from the button's face list; the faces come back to the button on OK.
    [Fact]
    public void ButtonFaceEditorGivesTheStateThePickedPicture()
    {
      var designer = Designed(out var form);
      var faces = new TLMDBitmapList(form) { Name = "Faces" };
      foreach (var colour in new[] { TColor.clRed, TColor.clBlue, TColor.clLime })
      {
        var b = new TBitmap { Width = 16, Height = 16 };
        b.Canvas.Brush.Color = colour;
        b.Canvas.FillRect(new TRect(0, 0, 16, 16));
        faces[faces.Add(null)].Bitmap = b;
      }
      var button = On(new TLMDMMButton(form) { ButtonFaceImageList = faces }, form, "MMButton1");
      var editor = Editor(button, "ButtonFace", designer);
      Assert.IsType<ZALNETOR.Vcl.pZALNETORPe.TLMDButtonFaceProperty>(editor);
      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pLMDMMButtonFaceEditorDlg.TLMDButtonFaceDlg)f;
        Click(d.nopicture);                             // no row picked yet: nothing to clear
        DialogTests.Click(d.FaceListBox, d.FaceListBox.ItemRect((int)TLMDButtonState.bsDown).Top + 2);
        Click(d.SelectBtn);
        Click(d.OKButton);
      }, f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORCustomImageListSelectDlg.TLMDCustImgListSelectDlg)f;
        Assert.Equal(3, d.ItemListBox.Items.Count);
        DialogTests.Click(d.ItemListBox, d.ItemListBox.ItemRect(2).Top + 2);
        Click(d.btnOk);
      });
      editor.Edit();
      Assert.Equal(2, button[TLMDButtonState.bsDown].ListIndex);
      Assert.Equal(0, button[TLMDButtonState.bsUp].ListIndex);
    }

    // ---- pZALNETORPe/pZALNETORPe.pas.cs ----

    // An image list property offers the two global lists before the form's image lists,
    // shows a global list by its name and takes a choice by name.
    [Fact]
    public void ImageListPropertyOffersTheGlobalAndTheFormsLists()
    {
      var designer = Designed(out var form);
      var images = new ZALNETOR.Vcl.ZALNETORImageList.TLMDImageList(form) { Name = "ImageList1" };
      new ZALNETOR.Vcl.ZALNETORStringList.TLMDStringList(form) { Name = "Strings1" };
      var box = On(new TLMDImageListBox(form), form, "ImageListBox1");
      var editor = Editor(box, "ImageList", designer);
      Assert.True((editor.GetAttributes() & TPropertyAttributes.paValueList) != 0);
      var values = new List<string>();
      editor.GetValues(s => values.Add(s));
      Assert.Equal(new[] { "Global BitmapList", "Global ImageList", "ImageList1" }, values);
      editor.SetValue("Global ImageList");
      Assert.Same(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.ImageList, box.ImageList);
      Assert.Equal("Global ImageList", editor.GetValue());
      editor.SetValue("ImageList1");
      Assert.Same(images, box.ImageList);
      Assert.Equal("ImageList1", editor.GetValue());
    }

    // A shape is one of a value list, or chosen in the shape editor.
    [Fact]
    public void ShapeEditorWritesTheChosenShape()
    {
      var designer = Designed(out var form);
      var shape = On(new TLMDShapeControl(form) { Shape = TLMDShapeType.stEllipse }, form, "Shape1");
      var editor = Editor(shape, "Shape", designer);
      Assert.Equal(TPropertyAttributes.paValueList | TPropertyAttributes.paDialog | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable, editor.GetAttributes());
      Assert.Equal("stEllipse", editor.GetValue());
      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pZALNETORShapeEditorDlg.TLMDShapeEditorDlg)f;
        d.pred.ItemIndex = (int)TLMDShapeType.stStar;
        d.pred.Perform(Borland.Vcl.Controls.Unit.CN_COMMAND, Borland.Vcl.Messages.Unit.CBN_SELCHANGE << 16, 0);
        Click(d.btnOK);
      });
      editor.Edit();
      Assert.Equal(TLMDShapeType.stStar, shape.Shape);
      editor.SetValue("stRectangle");
      Assert.Equal(TLMDShapeType.stRectangle, shape.Shape);
    }

    // The LED property (registered by ZALNETORRegExt) opens the LED editor on a copy of the label's LED, shown in the
    // label's colour; a preset and thickness chosen there come back on OK, and Cancel leaves it.
    [Fact]
    public void LedEditorWritesTheEditedLedBack()
    {
      TheIDE.Load();
      var designer = Designed(out var form);
      var label = On(new ZALNETOR.Vcl.LMDLEDLabel.TLMDLEDLabel(form) { Color = TColor.clNavy }, form, "LEDLabel1");
      var editor = Editor(label, "LED", designer);
      Assert.IsType<ZALNETOR.Vcl.pZALNETORPe.TLMDLEDProperty>(editor);
      var shown = TColor.clNone;
      Answer(f =>
      {
        var d = (ZALNETOR.Vcl.pLMDLEDEditorDlg.TLMDLEDEditorDlg)f;
        shown = d.test.Color;
        d.pred.ItemIndex = (int)TLMDLightColor.lcRed;
        d.pred.Perform(Borland.Vcl.Controls.Unit.CN_COMMAND, Borland.Vcl.Messages.Unit.CBN_SELCHANGE << 16, 0);
        d.ThicknessEdit.Value = 4;
        Click(d.OkButton);
      });
      editor.Edit();
      TColor active = 0, inactive = 0;
      ZALNETOR.Vcl.ZALNETORGraph.Unit.ZALNETORGetLightColors(TLMDLightColor.lcRed, ref active, ref inactive);
      Assert.Equal(TColor.clNavy, shown);
      Assert.Equal(active, label.LED.ActiveColor);
      Assert.Equal(4, (int)label.LED.Thickness);
      Assert.Equal(1, designer.ModifiedCount);

      Answer(f => { var d = (ZALNETOR.Vcl.pLMDLEDEditorDlg.TLMDLEDEditorDlg)f; d.ThicknessEdit.Value = 9; Click(d.Button1); });
      editor.Edit();
      Assert.Equal(4, (int)label.LED.Thickness);
      Assert.Equal(1, designer.ModifiedCount);
    }

    // The fill's editor draws the property's name, and its value as a swatch of the fill
    // beside the fill's short description.
    [Fact]
    public void FillEditorDrawsItsNameAndASwatchOfTheFill()
    {
      var designer = Designed(out var form);
      var fill = On(new TLMDFill(form), form, "Fill1");
      fill.FillObject.Style = TLMDFillStyle.sfBrush;
      fill.FillObject.Brush.Color = TColor.clRed;
      var drawing = (ICustomPropertyDrawing)Editor(fill, "FillObject", designer);
      var cell = new TBitmap { Width = 200, Height = 16 };
      cell.Canvas.Brush.Color = TColor.clWhite;
      cell.Canvas.FillRect(new TRect(0, 0, 200, 16));
      drawing.PropDrawName(cell.Canvas, new TRect(0, 0, 80, 16), false);
      drawing.PropDrawValue(cell.Canvas, new TRect(80, 0, 200, 16), false);
      Func<int, int, bool> inked = (x0, x1) => Enumerable.Range(x0, x1 - x0).Any(x => Enumerable.Range(0, 16).Any(y => cell.Canvas.get_Pixels(x, y) == TColor.clBlack));
      Assert.True(inked(0, 80));
      Assert.Equal(TColor.clRed, cell.Canvas.get_Pixels(92, 8));
      Assert.False(inked(81, 105));
      Assert.True(inked(107, 200));
    }
  }
}
