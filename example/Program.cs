// The library's short example: it uses the parts that are in the build and ends by itself.
using System;
using System.IO;
using Borland.Delphi.System;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORIniCtrl;
using ZALNETOR.Vcl.ZALNETORLabel;
using ZALNETOR.Vcl.ZALNETORList;
using ZALNETOR.Vcl.ZALNETORMsg;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORStack;
using ZALNETOR.Vcl.ZALNETORSysIn;

namespace ZALNETOR.Vcl.Example
{
  static class Program
  {
    static int Main()
    {
      // A list with a cursor: put items in, walk them, insert after the second.
      var list = new TLMDList();
      foreach (var city in new[] { "Berlin", "Paris", "Rome" })
        list.Put(city);
      list.InsertAt("Vienna", 2);
      Console.Write("list:");
      list.First();
      Console.Write(" " + list.Item());
      while (!list.isLast()) { list.Next(); Console.Write(" " + list.Item()); }
      Console.WriteLine();

      // A stack: last in, first out.
      var stack = new TLMDStack();
      for (int i = 1; i <= 3; i++)
        stack.Push(i);
      Console.Write("stack:");
      while (!stack.isEmpty())
        Console.Write(" " + stack.ExtractTop());
      Console.WriteLine();

      // Settings kept in an INI file through the ini control.
      string file = Path.Combine(Path.GetTempPath(), "example.ini");
      var ini = new TLMDIniCtrl(null) { Target = TLMDIniTarget.itIniFile, IniPrefix = TLMDPathPrefix.ppFixed, IniFile = file };
      ini.WriteInteger("Window", "Width", 640);
      Console.WriteLine("ini: Width=" + ini.ReadInteger("Window", "Width", 0) + " in " + Path.GetFileName(file));
      File.Delete(file);

      // A timer of the library, fired by the application's message loop.
      int ticks = 0;
      var timer = new TLMDTimer(10, sender => ticks++, true, false);
      while (ticks < 3)
      {
        Borland.Vcl.Forms.Unit.Application.ProcessMessages();
        System.Threading.Thread.Sleep(5);
      }
      timer.Free();
      Console.WriteLine("timer: " + ticks + " ticks");

      // This machine, as the system information unit sees it.
      Console.WriteLine("system: " + ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIProcessorCount() + " processors, user " + ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIUserName());
      // A form with a panel and a button of the library, saved as a picture.
      var form = TCustomForm.CreateNew(null);
      form.Width = 240; form.Height = 120; form.Color = TColor.clWhite;
      new TLMDSimplePanel(form) { Parent = form, Left = 10, Top = 10, Width = 220, Height = 50 };
      new TLMDButton(form) { Parent = form, Left = 80, Top = 70, Width = 80, Height = 25, Caption = "OK" };
      form.Show();
      string picture = Path.Combine(Path.GetTempPath(), "example-form.bmp");
      form.GetFormImage().SaveToFile(picture);
      Console.WriteLine("form: picture in " + picture);

      // The library's message box, answered as a user would.
      new TLMDMessageBoxDlg(form);
      Borland.Vcl.Forms.Unit.Screen.OnActiveFormChange = sender =>
      {
        if (Borland.Vcl.Forms.Unit.Screen.ActiveForm != null && Borland.Vcl.Forms.Unit.Screen.ActiveForm != form)
          Borland.Vcl.Forms.Unit.Screen.ActiveForm.ModalResult = Borland.Vcl.Controls.TModalResult.mrYes;
      };
      ushort answer = ZALNETOR.Vcl.ZALNETORMsg.Unit.ZALNETORMessageDlg("Save changes?", TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0);
      Console.WriteLine("dialog: answered " + (answer == 6 ? "Yes" : answer.ToString()));
      form.Free();
      Borland.Vcl.Forms.Unit.Screen.OnActiveFormChange = null;

      // The IDE's part: it loads the design-time units, calling each registration unit's Register().
      ZALNETOR.Vcl.ZALNETORRegStd.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegExt.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegSys.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegMM.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegListControls.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegEditControls.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegContainer.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegDialogs.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegForm.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegShell.Unit.Register();
      ZALNETOR.Vcl.ZALNETORRegPropertyEditors.Unit.Register();
      foreach (string page in Borland.Vcl.Classes.Unit.GetPalettePages())
        Console.WriteLine("palette: " + page + ", " + Borland.Vcl.Classes.Unit.GetPaletteClasses(page).Length + " components");
      // A label dropped on a designed form, and its component editor's verbs (its context menu).
      var designed = TCustomForm.CreateNew(null);
      designed.Name = "Form1";
      var designer = new Borland.Vcl.Design.DesignIntf.TFormDesigner(designed);
      var label = new TLMDLabel(designed) { Parent = designed, Name = "Label1", Caption = "Label1" };
      var editor = Borland.Vcl.Design.DesignEditors.Unit.GetComponentEditor(label, designer);
      Console.Write("verbs of " + editor.GetType().Name + ":");
      for (int i = 0; i < editor.GetVerbCount(); i++)
        Console.Write(" [" + editor.GetVerb(i) + "]");
      Console.WriteLine();
      designed.Free();
      return 0;
    }
  }
}
