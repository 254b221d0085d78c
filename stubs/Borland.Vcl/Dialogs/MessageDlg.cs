// Stand-in for Borland.Vcl.Dialogs.MessageDlg and its types, with ShowMessage, ShowMessageFmt,
// MessageDlgPos and InputQuery: the message box is a form (caption from the message type, a control
// named "Message" carrying the text) shown modally; the caller answers it by setting ModalResult in
// Screen.OnActiveFormChange, else it ends as mrCancel. InputQuery's form has a control named "Prompt"
// and one named "Value" holding the text; with mrOk the text of "Value" is taken.
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;

namespace Borland.Vcl.Dialogs
{
  public enum TMsgDlgType { mtWarning, mtError, mtInformation, mtConfirmation, mtCustom }

  public enum TMsgDlgBtn { mbYes, mbNo, mbOK, mbCancel, mbAbort, mbRetry, mbIgnore, mbAll, mbNoToAll, mbYesToAll, mbHelp }

  /// <summary>A set of TMsgDlgBtn: bit 1 &lt;&lt; ordinal.</summary>
  [global::System.Flags]
  public enum TMsgDlgButtons
  {
    mbYes = 1, mbNo = 2, mbOK = 4, mbCancel = 8, mbAbort = 16, mbRetry = 32, mbIgnore = 64,
    mbAll = 128, mbNoToAll = 256, mbYesToAll = 512, mbHelp = 1024
  }

  public partial class Unit
  {
    /// <summary>Shows the message modally and returns the modal result (mrCancel when nobody answers).</summary>
    public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx)
    {
      return ShowMessageForm(Msg, DlgType, null, null);
    }

    /// <summary>MessageDlg with the dialog's top left corner at screen point (X, Y).</summary>
    public static int MessageDlgPos(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx, int X, int Y)
    {
      return ShowMessageForm(Msg, DlgType, X, Y);
    }

    /// <summary>Shows the message with an OK button under the application's title.</summary>
    public static void ShowMessage(string Msg)
    {
      ShowMessageForm(Msg, TMsgDlgType.mtCustom, null, null);
    }

    /// <summary>ShowMessage of Msg formatted with Params (SysUtils.Format).</summary>
    public static void ShowMessageFmt(string Msg, params object[] Params)
    {
      ShowMessage(Borland.Vcl.SysUtils.Unit.Format(Msg, Params));
    }

    static int ShowMessageForm(string Msg, TMsgDlgType DlgType, int? X, int? Y)
    {
      TForm form = TCustomForm.CreateNew(null);
      try
      {
        switch (DlgType)
        {
          case TMsgDlgType.mtWarning: form.Caption = "Warning"; break;
          case TMsgDlgType.mtError: form.Caption = "Error"; break;
          case TMsgDlgType.mtInformation: form.Caption = "Information"; break;
          case TMsgDlgType.mtConfirmation: form.Caption = "Confirm"; break;
          default: form.Caption = Borland.Vcl.Forms.Unit.Application.Title; break;
        }
        if (X.HasValue)
        {
          form.Left = X.Value;
          form.Top = Y.Value;
        }
        TControl message = new TControl(form);
        message.Name = "Message";
        message.Caption = Msg;
        message.Parent = form;
        return form.ShowModal();
      }
      finally
      {
        form.Free();
      }
    }

    /// <summary>
    ///  Asks for a text: a form captioned ACaption with the prompt and the text Value. True, and Value
    ///  the text of the form's "Value" control, when the form ends with mrOk; else Value is kept.
    /// </summary>
    public static bool InputQuery(string ACaption, string APrompt, ref string Value)
    {
      TForm form = TCustomForm.CreateNew(null);
      try
      {
        form.Caption = ACaption;
        TControl prompt = new TControl(form);
        prompt.Name = "Prompt";
        prompt.Caption = APrompt;
        prompt.Parent = form;
        TControl edit = new TControl(form);
        edit.Name = "Value";
        edit.Text = Value;
        edit.Parent = form;
        if (form.ShowModal() != (int)TModalResult.mrOk)
          return false;
        Value = edit.Text;
        return true;
      }
      finally
      {
        form.Free();
      }
    }
  }
}
