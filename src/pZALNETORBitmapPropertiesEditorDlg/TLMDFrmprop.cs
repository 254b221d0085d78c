/*
 * Defines a VCL dialog form for editing image list properties, with public fields for its size,
 * format, option and preview controls. Creating the form sets its caption. One button lets the
 * user choose a bitmap file, whose width and height are copied into the two spin edits.
 */
namespace ZALNETOR.Vcl.pZALNETORBitmapPropertiesEditorDlg
{
using Borland.Vcl.Graphics;
using Borland.Vcl.Dialogs;
using System;
using Borland.Vcl.ExtDlgs;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.Controls;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using Borland.Vcl.Forms;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomLabel;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using System.Runtime.InteropServices;

public class TLMDFrmprop : Borland.Vcl.Forms.TForm
{
	/// <summary>
	/// Designer-placed controls; being public, code outside the form can set and read them.
	/// </summary>
	public ZALNETOR.Vcl.ZALNETORButton.TLMDButton Button1;
	public ZALNETOR.Vcl.ZALNETORButton.TLMDButton Button2;
	public ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox OptionsGroupBox;
	public ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox Maske;
	public ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox compress;
	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit ExtraSpinEdit;
	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit WidthSpinEdit;
	public Borland.Vcl.StdCtrls.TEdit desc;
	public Borland.Vcl.StdCtrls.TLabel Label2;
	public Borland.Vcl.StdCtrls.TLabel Width;
	public Borland.Vcl.StdCtrls.TLabel Label3;
	public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton1;
	public Borland.Vcl.StdCtrls.TComboBox FormatComboBox;
	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit HeightSpinEdit;
	public Borland.Vcl.StdCtrls.TLabel Label1;
	public Borland.Vcl.StdCtrls.TLabel Label4;
	public ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox PreviewGroupBox;
	public ZALNETOR.Vcl.ZALNETORSimpleLabel.TLMDSimpleLabel Count;
	public Borland.Vcl.StdCtrls.TComboBox rows;
	public ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox TransparentCheckBox;

	public void FormCreate(object Sender)
	{
		Caption = "ImageList Properties";
	}

	public void ZALNETORButton1Click(object Sender)
	{
		// The dialog is created with no owner, so the outer finally block has to free it.
		TOpenPictureDialog OpenDialog = new TOpenPictureDialog(null);
		try 
		{
			// The default extension and the filter both come from the TBitmap graphic class, so
			// the dialog offers bitmap files, and the wildcard FileName built from that extension
			// preselects them.
			OpenDialog.DefaultExt = Borland.Vcl.Graphics.Unit.GraphicExtension((Borland.Vcl.Graphics.TGraphic.GraphicClass)Borland.Vcl.Graphics.TBitmap.Meta.Instance);
			OpenDialog.FileName = "*." + OpenDialog.DefaultExt;
			OpenDialog.Filter = Borland.Vcl.Graphics.Unit.GraphicFilter((Borland.Vcl.Graphics.TGraphic.GraphicClass)Borland.Vcl.Graphics.TBitmap.Meta.Instance);
			if (OpenDialog.Execute()) 
			{
				// The bitmap is loaded just to read its size and is freed at once. If loading
				// throws, the spin edits keep their old values, and the exception propagates after
				// both finally blocks run.
				TBitmap Dummy = new TBitmap();
				try 
				{
					Dummy.LoadFromFile(OpenDialog.FileName);
					WidthSpinEdit.Value = Dummy.Width;
					HeightSpinEdit.Value = Dummy.Height;
				}
				finally
				{
					Dummy.Free();
				}
			}
		}
		finally
		{
			OpenDialog.Free();
		}
	}
	public TLMDFrmprop(Component AOwner) : base(AOwner)
	{
	}
	 
	/// <summary>
	/// Passes Dummy and Flags straight to the TForm constructor; this form does nothing else with
	/// them.
	/// </summary>
	public TLMDFrmprop(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.Forms.CreateFlags))] Borland.Vcl.Forms.CreateFlags Flags) : base(AOwner, Dummy, Flags)
	{
	}
}

}
