/*
 * Edits the Shadow of the test shape control. The style combo, colour combo and depth spin edit
 * write into test.Shadow, and SetLabels copies style, colour and depth back into those controls.
 * The change handlers refresh only after the first FormActivate has set FShow.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORShadowEditorDlg {

public class TLMDShadowEditorDlg : Borland.Vcl.Forms.TForm
{
	public Borland.Vcl.ExtCtrls.TBevel Bevel1;

	public Borland.Vcl.ExtCtrls.TBevel Bevel2;

	public ZALNETOR.Vcl.ZALNETORShapeControl.TLMDShapeControl test;

	public Borland.Vcl.StdCtrls.TComboBox cmbstyle;

	public Borland.Vcl.StdCtrls.TLabel Label1;

	public Borland.Vcl.StdCtrls.TLabel Label3;

	public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox cmbS;

	public Borland.Vcl.StdCtrls.TLabel Label4;

	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit spind;

	public Borland.Vcl.StdCtrls.TLabel Label5;

	public ZALNETOR.Vcl.ZALNETORDockSpeedButton.TLMDDockSpeedButton dlgl;

	public Borland.Vcl.StdCtrls.TButton ok;

	public Borland.Vcl.StdCtrls.TButton Button1;

	public Borland.Vcl.StdCtrls.TButton reset;

	internal bool FShow;

	public void resetClick(object Sender)
	{
		// Reset: a new default TLMDShadow is assigned to the test shadow, the temporary is freed,
		// and the controls are refreshed.
		ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow zalneTorShadow = new ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow();
		test.Shadow.Assign(zalneTorShadow);
		zalneTorShadow.Free();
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

	/// <summary>
	/// Only a change from cmbS updates the shadow; cmbSChange below does the same without checking
	/// Sender.
	/// </summary>
	public void cmbc(object Sender)
	{
		ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow shadow = test.Shadow;
		if (object.Equals(Sender, cmbS))
		{
			shadow.Color = cmbS.SelectedColor;
		}
		if (FShow)
		{
			SetLabels();
		}
	}

	public void cmbChange(object Sender)
	{
		ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow shadow = test.Shadow;
		if (object.Equals(Sender, cmbstyle))
		{
			// The item index is cast to TLMDShadowStyle, so the combo must list the styles in enum
			// order.
			shadow.Style = (ZALNETOR.Vcl.ZALNETORGraph.TLMDShadowStyle)cmbstyle.ItemIndex;
		}
		if (FShow)
		{
			SetLabels();
		}
	}

	public void cmbSChange(object Sender)
	{
		test.Shadow.Color = cmbS.SelectedColor;
		if (FShow)
		{
			SetLabels();
		}
	}

	public void spindChange(object Sender)
	{
		// The spin value is truncated to a byte before the enum cast, so values outside 0..255
		// wrap, e.g. 300 becomes 44.
		test.Shadow.Depth = (ZALNETOR.Vcl.ZALNETORGraph.TLMDShadowDepth)(byte)spind.AsInteger();
		if (FShow)
		{
			SetLabels();
		}
	}

	public void dlglClick(object Sender)
	{
		// Opens the colour combo's dialog; this handler does not write the shadow itself.
		cmbS.Execute();
	}

	public void SetLabels()
	{
		ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow shadow = test.Shadow;
		cmbstyle.ItemIndex = (int)shadow.Style;
		cmbS.SelectedColor = shadow.Color;
		spind.Value = (byte)shadow.Depth;
	}

	static TLMDShadowEditorDlg()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}

	public TLMDShadowEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

	public TLMDShadowEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
	{
	}
}
}
