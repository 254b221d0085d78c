/*
 * A dialog for editing the LED settings of the preview label test. Spin edits, colour boxes, a
 * checkbox and a preset combo write straight into test.LED, and SetLabels copies the LED's values
 * back into those controls. FShow is false from FormCreate until the first activation; before
 * that, the change handlers update the LED without refreshing the controls. Reset copies the
 * settings of a freshly built LED into the preview.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl
{
namespace pLMDLEDEditorDlg
{
	public class TLMDLEDEditorDlg : TForm
	{
		public TBevel Bevel1;
		public ZALNETOR.Vcl.LMDLEDLabel.TLMDLEDLabel test;
		public TLabel Label3;
		public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit edhs;
		public TLabel Label1;
		public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit edvs;
		public TLabel Label2;
		public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit ThicknessEdit;
		public TCheckBox DisabledDigitsCheck;
		public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox ActiveColorBox;
		public TLabel Label4;
		public TLabel Label6;
		public TLabel Label5;
		public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox InActiveColorBox;
		public TComboBox pred;
		public ZALNETOR.Vcl.ZALNETORSimpleLabel.TLMDSimpleLabel ZALNETORSimpleLabel1;
		public TButton OkButton;
		public TButton Button1;
		public TButton reset;
		public ZALNETOR.Vcl.ZALNETORDockSpeedButton.TLMDDockSpeedButton ActiveColorButton;
		public ZALNETOR.Vcl.ZALNETORDockSpeedButton.TLMDDockSpeedButton InActiveColorButton;
		/// <summary>
		/// False until the form is first activated; it gates the SetLabels calls in the change
		/// handlers.
		/// </summary>
		internal bool FShow;

		public void FormCreate(Object Sender)
		{
			int index;
			index = 0;
			do
			{
				// Adds the seven preset colour-scheme names. The loop assumes ZALNETORLightColorStr
				// has at least seven entries, in the same order as TLMDLightColor.
				pred.Items.Add(Borland.Delphi.System.Unit.ShortStringToString(Unit.ZALNETORLightColorStr[index]));
				index++;
			}
			while (!(index == 7));
			FShow = false;
		}

		/// <summary>
		/// Shared handler for the three spin edits; Sender picks which LED size field to update,
		/// and the value is cast down to a byte.
		/// </summary>
		public void edchange(Object Sender)
		{
			ZALNETOR.Vcl.LMDLED.TLMDLED led;
			led = test.LED;
			if (Object.Equals(Sender, edhs))
				led.Horzsize = (byte)(edhs.Value);
			else if (Object.Equals(Sender, edvs))
				led.Vertsize = (byte)(edvs.Value);
			else if (Object.Equals(Sender, ThicknessEdit))
				led.Thickness = (byte)(ThicknessEdit.Value);
			if (FShow)
				SetLabels();
		}

		public void ColorBoxChanged(Object Sender)
		{
			ZALNETOR.Vcl.LMDLED.TLMDLED led;
			led = test.LED;
			if (Object.Equals(Sender, ActiveColorBox))
				led.ActiveColor = ActiveColorBox.SelectedColor;
			else if (Object.Equals(Sender, InActiveColorBox))
				led.InActiveColor = InActiveColorBox.SelectedColor;
			if (FShow)
				SetLabels();
		}

		/// <summary>
		/// A temporary LED with default settings is copied into the preview and then freed; the
		/// controls are refreshed even before the first activation.
		/// </summary>
		public void resetClick(Object Sender)
		{
			ZALNETOR.Vcl.LMDLED.TLMDLED defaults;
			defaults = new ZALNETOR.Vcl.LMDLED.TLMDLED();
			test.LED.Assign(defaults);
			defaults.Free();
			SetLabels();
		}

		public void FormActivate(Object Sender)
		{
			if (!FShow)
				FShow = true;
		}

		public void chkClick(Object Sender)
		{
			test.LED.DisabledDigits = DisabledDigitsCheck.Checked;
		}

		/// <summary>
		/// The combo's ItemIndex is used as the preset colour index. It is reset to -1 afterwards
		/// so the same preset can be picked again; the -1 guard makes the change event that this
		/// reset may raise do nothing.
		/// </summary>
		public void predChange(Object Sender)
		{
			TColor activeColor = 0, inactiveColor = 0;
			if (!(pred.ItemIndex == -1))
			{
				ZALNETOR.Vcl.ZALNETORGraph.Unit.ZALNETORGetLightColors((ZALNETOR.Vcl.ZALNETORGraph.TLMDLightColor)(byte)(pred.ItemIndex), ref activeColor, ref inactiveColor);
				test.LED.ActiveColor = activeColor;
				test.LED.InActiveColor = inactiveColor;
				if (FShow)
					SetLabels();
				pred.ItemIndex = -1;
			}
		}

		/// <summary>
		/// The inactive-colour dialog is opened with the active box's custom colours.
		/// </summary>
		public void ColorButtonClick(Object Sender)
		{
			if (Object.Equals(Sender, ActiveColorButton))
				ActiveColorBox.Execute();
			else if (Object.Equals(Sender, InActiveColorButton))
				InActiveColorBox.ExecuteEnh(ActiveColorBox.CustomColors);
		}

		public void FormClose(Object Sender, ref TCloseAction Action)
		{
		}

		public void SetLabels()
		{
			ZALNETOR.Vcl.LMDLED.TLMDLED led;
			led = test.LED;
			edhs.Value = (int)(led.Horzsize);
			edvs.Value = (int)(led.Vertsize);
			ThicknessEdit.Value = (int)(led.Thickness);
			ActiveColorBox.SelectedColor = led.ActiveColor;
			InActiveColorBox.SelectedColor = led.InActiveColor;
			DisabledDigitsCheck.Checked = led.DisabledDigits;
		}

		public TLMDLEDEditorDlg(Component AOwner) : base(AOwner)
		{
		}

		public TLMDLEDEditorDlg(Component AOwner, int Dummy = 0, [In] CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
		{
		}
	}
}
}
