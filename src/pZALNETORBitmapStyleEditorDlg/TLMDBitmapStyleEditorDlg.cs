/*
 * Lets a user pick a bitmap style and previews it on the test image. SetLabels shows the image's
 * Style in the pred combo, and predChange writes the chosen entry back, so the combo's item order
 * must follow TLMDBitmapStyle.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORBitmapStyleEditorDlg {

public class TLMDBitmapStyleEditorDlg : Borland.Vcl.Forms.TForm
{
	public Borland.Vcl.ExtCtrls.TBevel Bevel1;

	public Borland.Vcl.StdCtrls.TLabel Label4;

	public Borland.Vcl.StdCtrls.TComboBox pred;

	public ZALNETOR.Vcl.LMDNImage.TLMDNImage test;

	public Borland.Vcl.StdCtrls.TButton ok;

	public Borland.Vcl.StdCtrls.TButton cancel;

	public void predChange(object Sender)
	{
		if (pred.ItemIndex != -1)
		{
			ZALNETOR.Vcl.LMDNImage.TLMDNImage testImage = test;
			// The item index becomes the style's ordinal through a byte cast, e.g. index 2 selects
			// the third style.
			testImage.Style = (ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle)(byte)pred.ItemIndex;
			// Any style other than sbAutosize puts the preview back to a fixed 250 by 180.
			if (testImage.Style != ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbAutosize)
			{
				((Borland.Vcl.Controls.TControl)testImage).Width = 250;
				((Borland.Vcl.Controls.TControl)testImage).Height = 180;
			}
		}
	}

	public void SetLabels()
	{
		pred.ItemIndex = (int)test.Style;
	}

	static TLMDBitmapStyleEditorDlg()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}

	public TLMDBitmapStyleEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

	public TLMDBitmapStyleEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
	{
	}
}
}
