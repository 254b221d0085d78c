using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORStatusBarEditorDlg {

/// <summary>
/// Design-time choice of a status bar layout: ListBox lists the preset layouts, and the status
/// bar's component editor builds the chosen one (by its ItemIndex) when the dialog ends with OK.
/// </summary>
public class TLMDStatusBarEditorDlg : Borland.Vcl.Forms.TForm
{
	public Borland.Vcl.StdCtrls.TLabel Label1;

	public Borland.Vcl.StdCtrls.TListBox ListBox;

	public Borland.Vcl.StdCtrls.TButton OkButton;

	public Borland.Vcl.StdCtrls.TButton CancelButton;

	public void FormCreate(object Sender)
	{
		ListBox.ItemIndex = 0;
	}

	/// <summary>A double click on a layout chooses it, as OK does.</summary>
	public void ListBoxDblClick(object Sender)
	{
		if (ListBox.ItemIndex != -1) ModalResult = Borland.Vcl.Controls.Unit.mrOk;
	}

	static TLMDStatusBarEditorDlg()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}

	public TLMDStatusBarEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

	public TLMDStatusBarEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
	{
	}
}
}
