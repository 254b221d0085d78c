/*
 * A dialog for editing the gradient of the preview fill test. It has a standard mode with start
 * and end colour boxes and an extended mode with a palette list plus add and delete buttons. The
 * caption of ExtStdButton records the current mode: ActivateExt and ActivateStd swap the visible
 * controls and the caption, and ext_stdClick derives the gradient's TwoColors flag from the
 * caption. clbClick rebuilds the gradient's colour list from the palette list, and SetLabels
 * copies the gradient back into all the controls. FShow is false until the first activation.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.TypInfo;
using Borland.Vcl.Types;
using Borland.Vcl.Variants;

namespace ZALNETOR.Vcl
{
namespace pZALNETORGradientEditorDlg
{
	public class TLMDGradientEditorDlg : TForm
	{
		public TBevel Bevel1;
		public TBevel Bevel2;
		public TLabel Label3;
		public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit ColorCountEdit;
		public TLabel Label4;
		public TLabel Label5;
		public TLabel Label1;
		public TComboBox direct;
		public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox StartColorBox;
		public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox EndColorBox;
		public ZALNETOR.Vcl.ZALNETORFill.TLMDFill test;
		public ZALNETOR.Vcl.ZALNETORDockSpeedButton.TLMDDockSpeedButton StartColorButton;
		public ZALNETOR.Vcl.ZALNETORDockSpeedButton.TLMDDockSpeedButton EndColorButton;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton ExtStdButton;
		public ZALNETOR.Vcl.ZALNETORDrawEdge.TLMDDrawEdge ZALNETORDrawEdge1;
		public ZALNETOR.Vcl.ZALNETORColorListBox.TLMDColorListBox PaletteList;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton addBtn;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton delBtn;
		public TColorDialog ColorDialog;
		public ZALNETOR.Vcl.ZALNETORButton.TLMDButton OkButton;
		public ZALNETOR.Vcl.ZALNETORButton.TLMDButton cancel;
		public ZALNETOR.Vcl.ZALNETORButton.TLMDButton reset;
		public ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox PaletteRealizeCheck;

		/// <summary>
		/// False until the form is first activated; it gates the SetLabels calls in the change
		/// handlers.
		/// </summary>
		internal bool FShow;

		public void FormCreate(Object Sender)
		{
			FShow = false;
		}

		public void edchange(Object Sender)
		{
			// The spin value is cast to a byte and then to the colour-count enum.
			test.FillObject.Gradient.ColorCount = (ZALNETOR.Vcl.ZALNETORGraph.TLMDColorCount)(byte)(ColorCountEdit.Value);
			if (FShow)
				SetLabels();
		}

		public void ColorBoxChanged(Object Sender)
		{
			ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient gradient;
			gradient = test.FillObject.Gradient;
			if (Object.Equals(Sender, StartColorBox))
				gradient.Color = StartColorBox.SelectedColor;
			else if (Object.Equals(Sender, EndColorBox))
				gradient.EndColor = EndColorBox.SelectedColor;
			if (FShow)
				SetLabels();
		}

		/// <summary>
		/// Besides restoring a default gradient, a reset also sets the preview's outer bevel back
		/// to lowered.
		/// </summary>
		public void resetClick(Object Sender)
		{
			ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient gradient;
			gradient = new ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient();
			test.FillObject.Gradient = gradient;
			gradient.Free();
			test.Bevel.StyleOuter = ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelStyle.bvLowered;
			SetLabels();
		}

		public void FormActivate(Object Sender)
		{
			if (!FShow)
				FShow = true;
		}

		public void chkClick(Object Sender)
		{
			test.FillObject.Gradient.PaletteRealize = PaletteRealizeCheck.Checked;
		}

		public void directChange(Object Sender)
		{
			// The combo's item order is taken to match the gradient style enum.
			test.FillObject.Gradient.Style = (ZALNETOR.Vcl.ZALNETORGraph.TLMDGradientStyle)(byte)(direct.ItemIndex);
			if (FShow)
				SetLabels();
		}

		public void ColorButtonClick(Object Sender)
		{
			if (Object.Equals(Sender, StartColorButton))
				StartColorBox.Execute();
			else if (Object.Equals(Sender, EndColorButton))
				EndColorBox.ExecuteEnh(StartColorBox.CustomColors);
		}

		public void FormClose(Object Sender, ref TCloseAction Action)
		{
		}

		/// <summary>
		/// The caption is tested before the switch and again after it. Starting from "Ext
		/// &gt;&gt;", ActivateExt sets "Std &gt;&gt;", so TwoColors becomes false; from "Std
		/// &gt;&gt;", the result is true. The "" + turns a null caption into an empty string.
		/// </summary>
		public void ext_stdClick(Object Sender)
		{
			if ("" + ExtStdButton.Caption == "Ext >>")
				ActivateExt();
			else
				ActivateStd();
			test.FillObject.Gradient.TwoColors = "" + ExtStdButton.Caption == "Ext >>";
		}

		/// <summary>
		/// Clears the gradient's colours and refills them in list order, then calls InitPalette so
		/// the gradient picks up the new list; an empty list leaves no colours.
		/// </summary>
		public void clbClick(Object Sender)
		{
			test.FillObject.Gradient.Colors.Clear();
			int index, last;
			for (index = 0, last = PaletteList.Items.Count - 1; index <= last; index += 1)
				test.FillObject.Gradient.Colors.Add(PaletteList[index]);
			test.FillObject.Gradient.InitPalette();
		}

		/// <summary>
		/// After a deletion, the gradient's colours are rebuilt from what remains in the list.
		/// </summary>
		public void delBtnClick(Object Sender)
		{
			PaletteList.Items.Delete(PaletteList.ItemIndex);
			clbClick(null);
		}

		/// <summary>
		/// A colour is added only if the dialog is confirmed; it is stored as its ColorToString
		/// text and then pushed into the gradient.
		/// </summary>
		public void addBtnClick(Object Sender)
		{
			if (ColorDialog.Execute())
			{
				PaletteList.Items.Add(Borland.Vcl.Graphics.Unit.ColorToString(ColorDialog.Color));
				clbClick(null);
			}
		}

		public void SetLabels()
		{
			int index;
			int last;
			ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient gradient;
			gradient = test.FillObject.Gradient;
			ColorCountEdit.Value = (int)gradient.ColorCount;
			StartColorBox.SelectedColor = gradient.Color;
			EndColorBox.SelectedColor = gradient.EndColor;
			PaletteRealizeCheck.Checked = gradient.PaletteRealize;
			direct.ItemIndex = (int)gradient.Style;
			// A two-colour gradient shows the standard controls; otherwise the palette list is
			// shown.
			if (gradient.TwoColors)
				ActivateStd();
			else
				ActivateExt();
			// Refills the palette list from the gradient's colours, converting each stored value
			// to a TColor before formatting it.
			PaletteList.Clear();
			for (index = 0, last = test.FillObject.Gradient.Colors.Count - 1; index <= last; index += 1)
				PaletteList.Items.Add(Borland.Vcl.Graphics.Unit.ColorToString((TColor)(int)(test.FillObject.Gradient.Colors[index])));
		}

		public void ActivateExt()
		{
			ExtStdButton.Caption = "Std >>";
			StartColorBox.Visible = false;
			EndColorBox.Visible = false;
			StartColorButton.Visible = false;
			EndColorButton.Visible = false;
			PaletteList.Visible = true;
			delBtn.Visible = true;
			addBtn.Visible = true;
		}

		public void ActivateStd()
		{
			ExtStdButton.Caption = "Ext >>";
			StartColorBox.Visible = true;
			EndColorBox.Visible = true;
			StartColorButton.Visible = true;
			EndColorButton.Visible = true;
			PaletteList.Visible = false;
			delBtn.Visible = false;
			addBtn.Visible = false;
		}

		public TLMDGradientEditorDlg(Component AOwner) : base(AOwner)
		{
		}

		public TLMDGradientEditorDlg(Component AOwner, int Dummy = 0, [In] CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
		{
		}
	}
}
}
