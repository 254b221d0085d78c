// Stand-in for Borland.Vcl.Dialogs.MessageDlg and its types: the message box is a form (caption
// from the message type, a control named "Message" carrying the text) shown modally; the caller
// answers it by setting ModalResult in Screen.OnActiveFormChange, else it ends as mrCancel.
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
  }
}
