/*
 * A form edits the small-bar settings held by the `test` progress control. SetLabels copies the
 * bar's color, bar count, spacing and auto-size into the editor controls, and the change handlers
 * write each control's value back into test.SmallBar. The reset handler assigns a newly created
 * bar to test.SmallBar, frees it, and then refreshes the controls.
 */
namespace ZALNETOR.Vcl.pZALNETORSmallBarEditorDlg
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Forms;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.ExtCtrls;
	using ZALNETOR.Vcl.ZALNETORSmallBar;
	using ZALNETOR.Vcl.ZALNETORProgress;
	using ZALNETOR.Vcl.ZALNETORDockSpeedButton;
	using ZALNETOR.Vcl.ZALNETORColorComboBox;
	using ZALNETOR.Vcl.ZALNETORSpinEdit;

	public class TLMDSmallBarEditorDlg : Borland.Vcl.Forms.TForm
	{
		public TLMDSmallBarEditorDlg(Component AOwner) : base(AOwner)
		{}
		public TLMDSmallBarEditorDlg(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((Borland.Vcl.Forms.CreateFlags)0)] Borland.Vcl.Forms.CreateFlags a) : base(AOwner, Dummy, a)
		{}
		public TBevel Bevel1;
		public TLMDColorComboBox ColorComboBox;
		public TLabel Label1;
		public TLMDSpinEdit spinc;
		public TLMDSpinEdit spinh;
		public TLMDSpinEdit spinv;
		public TLabel Label2;
		public TLabel Label3;
		public TLabel Label4;
		public TCheckBox AutoSizeCheckBox;
		public TLMDProgress test;
		public TButton OkButton;
		public TButton Button1;
		public TButton reset;
		public TLMDDockSpeedButton DialogButton;
		/// <summary>
		/// Starts false in FormCreate and becomes true on the first FormActivate.
		/// </summary>
		internal bool FShow;
		public void FormCreate(object Sender)
		{
			FShow = false;
		}
		
		public void resetClick(object Sender)
		{
			TLMDSmallBar sb;
			{
				sb = new TLMDSmallBar();
				// Free runs in finally, so the temporary bar is released even if the assignment
				// throws.
				try
				{
					test.SmallBar = sb;
				}
				finally
				{
					sb.Free();
				}
			}
			// The controls are reloaded after the reset so they show the values test.SmallBar now
			// holds.
			SetLabels();
		}
		
		public void FormActivate(object Sender)
		{
			if (!FShow)
				FShow = true;
		}
		
		public void FormClose(object Sender, ref TCloseAction Action)
		{
			;
		}
		
		public void dlgbClick(object Sender)
		{
			ColorComboBox.Execute();
		}
		
		public void chkClick(object Sender)
		{
			test.SmallBar.AutoSize = AutoSizeCheckBox.Checked;
		}
		
		public void spincChange(object Sender)
		{
			TLMDSmallBar sb = test.SmallBar;
			// Sender decides which property changes. The byte cast keeps only the low 8 bits, so a
			// spin value of 300 is stored as 44.
			if (object.Equals(Sender, spinc))
				test.SmallBar.BarCount = (byte) spinc.AsInteger();
			else if (object.Equals(Sender, spinh))
				test.SmallBar.HSpace = (byte) spinh.AsInteger();
			else if (object.Equals(Sender, spinv))
				test.SmallBar.VSpace = (byte) spinv.AsInteger();
		}
		
		public void cmbbChange(object Sender)
		{
			test.SmallBar.BarColor = ColorComboBox.SelectedColor;
		}
		
		public void SetLabels()
		{
			TLMDSmallBar sb = test.SmallBar;
			// Reads every setting from test.SmallBar so that the editors match the bar shown in
			// the preview.
			ColorComboBox.SelectedColor = sb.BarColor;
			spinc.Value = sb.BarCount;
			spinh.Value = sb.HSpace;
			spinv.Value = sb.VSpace;
			AutoSizeCheckBox.Checked = sb.AutoSize;
		}
		
	}
}
