/*
 * Edits the transparency settings of the preview image `test` and mirrors them back into the
 * dialog's controls. The two combo change handlers write the picked colour or mode into
 * `test.TransparentStyle`. They then call SetLabels, which copies the current colour and mode back
 * into the combos and sets the caption text. FShow gates that refresh: it stays false until the
 * form is first activated.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using ZALNETOR.Vcl.ZALNETORGraph;
namespace ZALNETOR.Vcl.pZALNETORTransparentEditorDlg
{
	public partial class TLMDTransparentEditorDlg : TForm
	{
		public TBevel Bevel1;
		public TLabel Label5;
		public ZALNETORColorComboBox.TLMDColorComboBox ColorCombo;
		public TLabel Label1;
		public TComboBox TransparentModeCombo;
		public ZALNETORDrawEdge.TLMDDrawEdge ZALNETORDrawEdge1;
		public ZALNETORSimpleLabel.TLMDSimpleLabel CaptionLabel;
		public ZALNETORFill.TLMDFill ZALNETORFill1;
		public LMDNImage.TLMDNImage test;
		public ZALNETORDockSpeedButton.TLMDDockSpeedButton EditColorButton;
		public TButton OkButton;
		public TButton Button1;
		public ZALNETORStringList.TLMDStringList strl;
		/// <summary>
		/// While false, changes made during setup update `test` but leave the labels alone.
		/// </summary>
		internal bool FShow;
		
		public void FormCreate(object Sender)
		{
			FShow = false;
		}
		
		public void cmbcChange(object Sender)
		{
			test.TransparentStyle.Color = ColorCombo.SelectedColor;
			if ( FShow )
				SetLabels();
		}
		
		public void dlglClick(object Sender)
		{
			ColorCombo.Execute();
		}
		
		public void FormClose(object Sender, ref TCloseAction Action)
		{}
		
		public void FormActivate(object Sender)
		{
			if ( !FShow )
				FShow = true;
		}
		
		public void cmbChange(object Sender)
		{
			// The combo's item index is used directly as the enum ordinal, so item order must
			// match the order of the mode values.
			test.TransparentStyle.Mode = (TLMDTransparentMode) ((byte) TransparentModeCombo.ItemIndex);
			if ( FShow )
				SetLabels();
		}
		
		public void SetLabels()
		{
			ZALNETORTransparent.TLMDTransparent t = test.TransparentStyle;
			
			ColorCombo.SelectedColor = t.Color;
			TransparentModeCombo.ItemIndex = ((byte) t.Mode);
			// The caption comes from the first entry of strl, indexed by the mode's ordinal, so
			// that list needs one string per mode.
			CaptionLabel.Caption = strl[0].get_Items().get_Strings((int)(byte)t.Mode);
		}
		
		
		public TLMDTransparentEditorDlg(Component AOwner): base(AOwner)
		{}
		
		
		public TLMDTransparentEditorDlg(Component AOwner ,  [DefaultParameterValue(0)] int Dummy ,  [In] [DefaultParameterValue(default(CreateFlags))] CreateFlags AFlags): base(AOwner ,  Dummy ,  AFlags)
		{}
	}
}
