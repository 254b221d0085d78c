/*
 * Edits the Teeth settings of the test shape control: direction, count, width, height and the
 * SetPerCount and Offset flags. Each handler writes one setting into test.Teeth. Once the first
 * FormActivate has set FShow, the handler also calls SetLabels to copy all six settings back into
 * the controls.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORTeethEditorDlg {

public class TLMDTeethEditorDlg : Borland.Vcl.Forms.TForm
{
	public Borland.Vcl.ExtCtrls.TBevel Bevel1;

	public Borland.Vcl.ExtCtrls.TBevel Bevel2;

	public ZALNETOR.Vcl.ZALNETORShapeControl.TLMDShapeControl test;

	public Borland.Vcl.StdCtrls.TLabel Label1;

	public Borland.Vcl.StdCtrls.TComboBox cmb;

	public Borland.Vcl.StdCtrls.TLabel Label4;

	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit spinc;

	public Borland.Vcl.StdCtrls.TLabel Label2;

	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit spinW;

	public Borland.Vcl.StdCtrls.TLabel Label3;

	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit spinh;

	public Borland.Vcl.StdCtrls.TCheckBox chkc;

	public Borland.Vcl.StdCtrls.TLabel Label5;

	public Borland.Vcl.StdCtrls.TCheckBox chko;

	public Borland.Vcl.StdCtrls.TLabel Label6;

	public Borland.Vcl.StdCtrls.TLabel Label7;

	public Borland.Vcl.StdCtrls.TLabel Label8;

	public Borland.Vcl.StdCtrls.TLabel Label9;

	public Borland.Vcl.StdCtrls.TLabel Label10;

	public Borland.Vcl.StdCtrls.TButton ok;

	public Borland.Vcl.StdCtrls.TButton Button1;

	public Borland.Vcl.StdCtrls.TButton reset;

	internal bool FShow;

	public void FormCreate(object Sender)
	{
		FShow = false;
	}

	public void cmbChange(object Sender)
	{
		// The item index is cast straight to TLMDDirection, so the combo must list directions in
		// enum order.
		test.Teeth.Direction = (ZALNETOR.Vcl.ZALNETORGraph.TLMDDirection)cmb.ItemIndex;
		if (FShow)
		{
			SetLabels();
		}
	}

	public void resetClick(object Sender)
	{
		// Reset: a new default TLMDTeeth is assigned to test.Teeth, the temporary is freed, and
		// the controls are refreshed regardless of FShow.
		ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeeth zalneTorTeeth = new ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeeth();
		test.Teeth.Assign(zalneTorTeeth);
		zalneTorTeeth.Free();
		SetLabels();
	}

	public void FormActivate(object Sender)
	{
		if (!FShow)
		{
			FShow = true;
		}
	}

	/// <summary>
	/// Shared by the three spin edits, with Sender picking the setting. Count goes through a byte
	/// cast, so 256 becomes 0, while width and height are passed as plain integers.
	/// </summary>
	public void spincChange(object Sender)
	{
		if (object.Equals(Sender, spinc))
		{
			test.Teeth.Count = (ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeethCount)(byte)spinc.AsInteger();
		}
		else if (object.Equals(Sender, spinW))
		{
			test.Teeth.Width = spinW.AsInteger();
		}
		else if (object.Equals(Sender, spinh))
		{
			test.Teeth.Height = spinh.AsInteger();
		}
		if (FShow)
		{
			SetLabels();
		}
	}

	/// <summary>
	/// Shared by both checkboxes; Sender selects SetPerCount or Offset.
	/// </summary>
	public void chkcClick(object Sender)
	{
		if (object.Equals(Sender, chkc))
		{
			test.Teeth.SetPerCount = chkc.Checked;
		}
		else if (object.Equals(Sender, chko))
		{
			test.Teeth.Offset = chko.Checked;
		}
		if (FShow)
		{
			SetLabels();
		}
	}

	public void SetLabels()
	{
		ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeeth teeth = test.Teeth;
		// Count is converted back through byte to set the spin edit's Value.
		spinc.Value = (byte)teeth.Count;
		spinh.Value = teeth.Height;
		spinW.Value = teeth.Width;
		chkc.Checked = teeth.SetPerCount;
		chko.Checked = teeth.Offset;
		cmb.ItemIndex = (int)teeth.Direction;
	}

	static TLMDTeethEditorDlg()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}

	public TLMDTeethEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

	public TLMDTeethEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
	{
	}
}
}
