/*
 * FormCreate lists the TLMDTransLabelTypes names in TransformCombo. SetValue then fills the
 * preview label and the controls while FUpdating is raised. After that, each change handler writes
 * its one setting into the preview, so the preview always reflects the controls' current values.
 */
using System.Runtime.CompilerServices;
using ZALNETOR.Vcl.ZALNETORGrlf;

namespace ZALNETOR.Vcl.pZALNETORGraphicLabelEditorDlg {

/// <summary>
/// Design-time editor of a graphic label's transformation: SetValue copies the edited label into
/// the preview label ZALNETORGraphicLabel, the controls change the preview, and the label's
/// component editor assigns the preview back when the dialog ends with OK.
/// </summary>
public class TLMDFormGraphicLabelEditor : Borland.Vcl.Forms.TForm
{
	/// <summary>
	/// The dialog's working copy of the label. The handlers change only this copy, never the label
	/// passed to SetValue.
	/// </summary>
	public ZALNETOR.Vcl.ZALNETORGraphicLabel.TLMDGraphicLabel ZALNETORGraphicLabel;

	public Borland.Vcl.ExtCtrls.TBevel Bevel1;

	public Borland.Vcl.StdCtrls.TLabel Label1;

	public Borland.Vcl.StdCtrls.TLabel Label2;

	public Borland.Vcl.StdCtrls.TLabel Label3;

	public Borland.Vcl.StdCtrls.TComboBox TransformCombo;

	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit FactorEdit;

	public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit DepthEdit;

	public Borland.Vcl.StdCtrls.TCheckBox PerspectiveCheck;

	public Borland.Vcl.StdCtrls.TButton OkButton;

	public Borland.Vcl.StdCtrls.TButton CancelButton;

	/// <summary>
	/// Set only during SetValue. While it is true, the four change handlers return without touching
	/// the preview, so events raised as the controls are filled do not write back.
	/// </summary>
	internal bool FUpdating;

	public void FormCreate(object Sender)
	{
		TransformCombo.Items.Clear();
		// An item's index doubles as the enum value in SetValue and TransformComboChange. This
		// holds only while TLMDTransLabelTypes values run 0, 1, 2 and so on in order.
		foreach (string s in System.Enum.GetNames(typeof(TLMDTransLabelTypes))) TransformCombo.Items.Add(s);
	}

	/// <summary>Shows aValue's caption and transformation in the preview and the controls.</summary>
	public void SetValue(ZALNETOR.Vcl.ZALNETORGraphicLabel.TLMDGraphicLabel aValue)
	{
		FUpdating = true;
		// The finally block clears FUpdating even when an assignment throws. Without it, the
		// handlers would stay silenced for the rest of the dialog's life.
		try
		{
			ZALNETORGraphicLabel.Caption = aValue.Caption;
			ZALNETORGraphicLabel.Assign(aValue);
			TransformCombo.ItemIndex = (int)aValue.Transform;
			FactorEdit.Value = aValue.Factor;
			DepthEdit.Value = aValue.PerspectiveDepth;
			PerspectiveCheck.Checked = (aValue.Attributes & TLMDTransLabelAttr.taPerspective) != 0;
		}
		finally
		{
			FUpdating = false;
		}
	}

	public void TransformComboChange(object Sender)
	{
		// An ItemIndex of -1 (no selection) leaves Transform unchanged.
		if (!FUpdating && TransformCombo.ItemIndex != -1) ZALNETORGraphicLabel.Transform = (TLMDTransLabelTypes)TransformCombo.ItemIndex;
	}

	public void FactorEditChange(object Sender)
	{
		if (!FUpdating) ZALNETORGraphicLabel.Factor = FactorEdit.Value;
	}

	public void DepthEditChange(object Sender)
	{
		if (!FUpdating) ZALNETORGraphicLabel.PerspectiveDepth = DepthEdit.Value;
	}

	public void PerspectiveCheckClick(object Sender)
	{
		if (FUpdating) return;
		// Only the taPerspective bit is set or cleared. Example: with taPerspective plus one other
		// flag set, unchecking leaves just that other flag.
		if (PerspectiveCheck.Checked) ZALNETORGraphicLabel.Attributes = ZALNETORGraphicLabel.Attributes | TLMDTransLabelAttr.taPerspective;
		else ZALNETORGraphicLabel.Attributes = ZALNETORGraphicLabel.Attributes & ~TLMDTransLabelAttr.taPerspective;
	}

	static TLMDFormGraphicLabelEditor()
	{
		// Runs the unit's static constructor, which starts the units this form uses before the
		// form is first used.
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}

	public TLMDFormGraphicLabelEditor(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}

	public TLMDFormGraphicLabelEditor(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
	{
	}
}
}
