/*
 * Chooses the shape of the test shape control. The pred combo's item index maps directly onto
 * TLMDShapeType; it is first synced from the control on the first FormActivate and written back on
 * each change.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORShapeEditorDlg {

public class TLMDShapeEditorDlg : Borland.Vcl.Forms.TForm
{
	public Borland.Vcl.ExtCtrls.TBevel Bevel1;

	public Borland.Vcl.StdCtrls.TLabel Label4;

	public Borland.Vcl.StdCtrls.TComboBox pred;

	public ZALNETOR.Vcl.ZALNETORShapeControl.TLMDShapeControl test;

	public Borland.Vcl.StdCtrls.TButton btnOK;

	public Borland.Vcl.StdCtrls.TButton btnCancel;

	internal bool FShow;

	public void FormCreate(object Sender)
	{
		FShow = false;
	}

	public void FormActivate(object Sender)
	{
		if (!FShow)
		{
			FShow = true;
			// Only the first activation copies the current shape into the combo.
			pred.ItemIndex = (int)test.Shape;
		}
	}

	public void predChange(object Sender)
	{
		// An index of -1 means no entry is selected, so the shape is left as is.
		if (pred.ItemIndex != -1)
		{
			test.Shape = (ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType)pred.ItemIndex;
			if (FShow)
			{
				SetLabels();
			}
		}
	}

	public void SetLabels()
	{
		pred.ItemIndex = (int)test.Shape;
	}

	static TLMDShapeEditorDlg()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}

	public TLMDShapeEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

	public TLMDShapeEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
	{
	}
}
}
