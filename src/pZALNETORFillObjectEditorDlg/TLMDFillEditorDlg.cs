/*
 * Edits the fill object of the test fill component. Combo boxes, option checkboxes and the brush,
 * bitmap and gradient buttons each write into test.FillObject. SetLabels reads all settings back
 * into the controls and into the iTest, btest and gTest previews. FShow is cleared in FormCreate
 * and set on the first FormActivate, and the combo handler calls SetLabels only once it is set.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORFillObjectEditorDlg {

public class TLMDFillEditorDlg : Borland.Vcl.Forms.TForm
{
	public Borland.Vcl.ExtCtrls.TBevel Bevel1;

	public ZALNETOR.Vcl.ZALNETORFill.TLMDFill test;

	public Borland.Vcl.ComCtrls.TPageControl nb;

	public Borland.Vcl.StdCtrls.TLabel Label2;

	public Borland.Vcl.StdCtrls.TComboBox cmbStyle;

	public Borland.Vcl.StdCtrls.TLabel Label4;

	public ZALNETOR.Vcl.LMDNImage.TLMDNImage iTest;

	public Borland.Vcl.StdCtrls.TComboBox cmbTile;

	public ZALNETOR.Vcl.ZALNETORFill.TLMDFill btest;

	public ZALNETOR.Vcl.ZALNETORSimpleLabel.TLMDSimpleLabel info;

	public ZALNETOR.Vcl.ZALNETORFill.TLMDFill gTest;

	public Borland.Vcl.ComCtrls.TTabSheet TabSheet1;

	public Borland.Vcl.ComCtrls.TTabSheet TabSheet2;

	public Borland.Vcl.ComCtrls.TTabSheet TabSheet3;

	public Borland.Vcl.ComCtrls.TTabSheet TabSheet4;

	public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ok;

	public ZALNETOR.Vcl.ZALNETORButton.TLMDButton Button1;

	public ZALNETOR.Vcl.ZALNETORButton.TLMDButton reset;

	public ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox ck1;

	public ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox ck2;

	public ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox ck3;

	public ZALNETOR.Vcl.ZALNETORButton.TLMDButton btnBitmap;

	public ZALNETOR.Vcl.ZALNETORButton.TLMDButton btnbrush;

	public ZALNETOR.Vcl.ZALNETORButton.TLMDButton btnGradient;

	public ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler fs;

	/// <summary>
	/// False from FormCreate until the first activation; after that, combo changes re-read all
	/// controls.
	/// </summary>
	internal bool FShow;

	public void resetClick(object Sender)
	{
		// Reset: a freshly created fill object is assigned to the test's fill object, the
		// temporary is disposed, then every control is refreshed to show the new settings.
		ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject zalneTorFillObject = new ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject();
		test.FillObject.Assign(zalneTorFillObject);
		zalneTorFillObject.Dispose();
		SetLabels();
	}

	public void tabChange(object Sender, int NewTab, ref bool AllowChange)
	{
	}

	public void FormActivate(object Sender)
	{
		if (!FShow)
		{
			FShow = true;
		}
	}

	public void FormCreate(object Sender)
	{
		FShow = false;
	}

	public void cmbChange(object Sender)
	{
		ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject fillObject = test.FillObject;
		// One handler serves both combos, so Sender picks the property to change; only a style
		// change invalidates the form.
		if (object.Equals(Sender, cmbStyle))
		{
			// The item index is cast straight to the enum, so this list must be in TLMDFillStyle
			// order, as the tile list must be in TLMDTileMode order.
			fillObject.Style = (ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle)cmbStyle.ItemIndex;
			Invalidate();
		}
		else if (object.Equals(Sender, cmbTile))
		{
			fillObject.TileMode = (ZALNETOR.Vcl.ZALNETORGraph.TLMDTileMode)cmbTile.ItemIndex;
		}
		if (FShow)
		{
			SetLabels();
		}
	}

	/// <summary>
	/// Dispatches on Sender to the matching LMDCPGet routine for the fill's brush, bitmap or
	/// gradient, then always refreshes so the previews follow.
	/// </summary>
	public void Button1Click(object Sender)
	{
		if (object.Equals(Sender, btnbrush))
		{
			ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBrush(test.FillObject.Brush);
		}
		else if (object.Equals(Sender, btnBitmap))
		{
			ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBitmap(test.FillObject.Bitmap);
		}
		else if (object.Equals(Sender, btnGradient))
		{
			ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetGradient(test.FillObject.Gradient);
		}
		SetLabels();
	}

	/// <summary>
	/// Each checkbox toggles one option bit and leaves the others alone. It sets by OR with the
	/// named flag and clears by AND with the complement of mask 1, 2 or 4, which must match
	/// foFillInner, foQuickDraw and foGrUseBitmap. E.g. options 5 with ck1 unchecked gives 5 &amp;
	/// ~1 = 4. Unlike the other handlers, it does not call SetLabels.
	/// </summary>
	public void ck1Click(object Sender)
	{
		ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject fillObject = test.FillObject;
		if (object.Equals(Sender, ck1))
		{
			if (ck1.Checked)
			{
				fillObject.Options = fillObject.Options | ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillOptions.foFillInner;
			}
			else
			{
				fillObject.Options = (ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillOptions)((byte)fillObject.Options & ~1);
			}
		}
		else if (object.Equals(Sender, ck2))
		{
			if (ck2.Checked)
			{
				fillObject.Options = fillObject.Options | ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillOptions.foQuickDraw;
			}
			else
			{
				fillObject.Options = (ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillOptions)((byte)fillObject.Options & ~2);
			}
		}
		else if (object.Equals(Sender, ck3))
		{
			if (ck3.Checked)
			{
				fillObject.Options = fillObject.Options | ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillOptions.foGrUseBitmap;
			}
			else
			{
				fillObject.Options = (ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillOptions)((byte)fillObject.Options & ~4);
			}
		}
	}

	public void SetLabels()
	{
		ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject fillObject = test.FillObject;
		cmbStyle.ItemIndex = (int)fillObject.Style;
		cmbTile.ItemIndex = (int)fillObject.TileMode;
		// Each preview gets one part of the current fill: the bitmap, the brush or the gradient.
		iTest.Bitmap = fillObject.Bitmap;
		btest.FillObject.Brush = fillObject.Brush;
		gTest.FillObject.Gradient = fillObject.Gradient;
		// Each checkbox is checked exactly when its flag bit is set in Options.
		ck1.Checked = (fillObject.Options & ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillOptions.foFillInner) != 0;
		ck2.Checked = (fillObject.Options & ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillOptions.foQuickDraw) != 0;
		ck3.Checked = (fillObject.Options & ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillOptions.foGrUseBitmap) != 0;
	}

	static TLMDFillEditorDlg()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}

	public TLMDFillEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

	public TLMDFillEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
	{
	}
}
}
