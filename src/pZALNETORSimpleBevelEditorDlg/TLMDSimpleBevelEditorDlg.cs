/*
 * Edits the Bevel of the test shape control. The style combo, the three colour combos for light,
 * shadow and main colour, and the width spin edit write into test.Bevel, and SetLabels copies all
 * five settings back. The dlg buttons open colour dialogs, and the shadow and main dialogs are
 * given cmbL's custom colours.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORSimpleBevelEditorDlg {

public class TLMDSimpleBevelEditorDlg : Borland.Vcl.Forms.TForm
{
	public Borland.Vcl.ExtCtrls.TBevel Bevel1;

	public Borland.Vcl.ExtCtrls.TBevel Bevel2;

	public Borland.Vcl.StdCtrls.TComboBox cmbstyle;

	public Borland.Vcl.StdCtrls.TLabel Label1;

	public Borland.Vcl.StdCtrls.TLabel Label3;

	public Borland.Vcl.StdCtrls.TLabel Label4;

	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit spind;

	public ZALNETOR.Vcl.ZALNETORShapeControl.TLMDShapeControl test;

	public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox cmbL;

	public Borland.Vcl.StdCtrls.TButton dlgl;

	public Borland.Vcl.StdCtrls.TLabel Label2;

	public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox cmbs;

	public Borland.Vcl.StdCtrls.TButton dlgs;

	public Borland.Vcl.StdCtrls.TLabel Label5;

	public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox cmbn;

	public Borland.Vcl.StdCtrls.TButton dlgn;

	public Borland.Vcl.StdCtrls.TButton ok;

	public Borland.Vcl.StdCtrls.TButton Button1;

	public Borland.Vcl.StdCtrls.TButton reset;

	/// <summary>
	/// Set on first activation; only cmbChange checks it, while the colour and width handlers
	/// refresh unconditionally.
	/// </summary>
	internal bool FShow;

	public void resetClick(object Sender)
	{
		// Reset: a new default TLMDSimpleBevel is assigned to the test bevel, the temporary is
		// freed, and the result is shown.
		ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel zalneTorSimpleBevel = new ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel();
		test.Bevel.Assign(zalneTorSimpleBevel);
		zalneTorSimpleBevel.Free();
		SetLabels();
	}

	public void FormActivate(object Sender)
	{
		if (!FShow)
		{
			FShow = true;
		}
	}

	public void FormClose(object Sender, ref Borland.Vcl.Forms.TCloseAction Action)
	{
	}

	public void FormCreate(object Sender)
	{
		FShow = false;
	}

	public void cmbChange(object Sender)
	{
		ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel bevel = test.Bevel;
		if (object.Equals(Sender, cmbstyle))
		{
			// The item index is cast to TLMDSimpleBevelStyle, so the combo's order must follow the
			// enum.
			bevel.Style = (ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevelStyle)cmbstyle.ItemIndex;
		}
		if (FShow)
		{
			SetLabels();
		}
	}

	/// <summary>
	/// Shared by the three colour combos; Sender selects LightColor, ShadowColor or Color.
	/// </summary>
	public void cmbSChange(object Sender)
	{
		ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel bevel = test.Bevel;
		if (object.Equals(Sender, cmbL))
		{
			bevel.LightColor = cmbL.SelectedColor;
		}
		else if (object.Equals(Sender, cmbs))
		{
			bevel.ShadowColor = cmbs.SelectedColor;
		}
		else if (object.Equals(Sender, cmbn))
		{
			bevel.Color = cmbn.SelectedColor;
		}
		SetLabels();
	}

	public void spindChange(object Sender)
	{
		// The spin value is cut to a byte before becoming a TLMDBevelWidth, so e.g. 257 becomes 1.
		test.Bevel.Width = (ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelWidth)(byte)spind.AsInteger();
		SetLabels();
	}

	/// <summary>
	/// Sender selects which colour combo opens its dialog; the shadow and main combos use
	/// ExecuteEnh and are passed cmbL's CustomColors.
	/// </summary>
	public void dlglClick(object Sender)
	{
		if (object.Equals(Sender, dlgl))
		{
			cmbL.Execute();
		}
		else if (object.Equals(Sender, dlgs))
		{
			cmbs.ExecuteEnh(cmbL.CustomColors);
		}
		else if (object.Equals(Sender, dlgn))
		{
			cmbn.ExecuteEnh(cmbL.CustomColors);
		}
	}

	public void SetLabels()
	{
		ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel bevel = test.Bevel;
		cmbstyle.ItemIndex = (int)bevel.Style;
		cmbL.SelectedColor = bevel.LightColor;
		cmbs.SelectedColor = bevel.ShadowColor;
		cmbn.SelectedColor = bevel.Color;
		spind.Value = (byte)bevel.Width;
	}

	static TLMDSimpleBevelEditorDlg()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}

	public TLMDSimpleBevelEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

	public TLMDSimpleBevelEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
	{
	}
}
}
