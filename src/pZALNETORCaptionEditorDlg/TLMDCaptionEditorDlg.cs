/*
 * A caption editor that works directly on test.Caption, the caption of a preview shape control.
 * The text box, multi-line check box, alignment combo and font buttons each write straight into
 * that caption, and SetLabels copies the caption back into the controls. FShow becomes true on the
 * first activation; after that, alignment changes also refresh the controls.
 */
using System;
using System.ComponentModel;

namespace ZALNETOR.Vcl.pZALNETORCaptionEditorDlg
{
    public  class TLMDCaptionEditorDlg : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.ExtCtrls.TBevel Bevel2;
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public Borland.Vcl.StdCtrls.TComboBox ItemCombo;
        public ZALNETOR.Vcl.ZALNETORShapeControl.TLMDShapeControl test;
        public Borland.Vcl.StdCtrls.TLabel Label2;
        public Borland.Vcl.StdCtrls.TEdit cap;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton OkButton;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton Button1;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton reset;
        public ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox MultiLineCheckBox;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton FontButton;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton FontFxButton;

        internal bool FShow;

        public void FormCreate(System.Object Sender)
        {
            // Sets the check box from the preview's current setting; FShow stays false until
            // activation.
            MultiLineCheckBox.Checked = test.Caption.MultiLine;
            FShow = false;
        }

        public void cmbChange(System.Object Sender)
        {
            // The combo position maps one to one onto TLMDAlignment values through a byte cast;
            // SetLabels applies the reverse mapping.
            test.Caption.Alignment = (ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment)((System.Byte)(ItemCombo.ItemIndex));
            // Refreshing the controls is skipped before the first activation.
            if (FShow) SetLabels();
        }

        public void resetClick(System.Object Sender)
        {
            // Assign copies a freshly built default caption into the preview's own caption object,
            // so test keeps the same instance and the temporary can be freed at once.
            ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption defaults = new ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption();
            test.Caption.Assign(defaults);
            defaults.Free();
            SetLabels();
        }

        public void FormActivate(System.Object Sender)
        {
            if (!FShow) FShow = true;
        }

        public void btncClick(System.Object Sender)
        {
            // The font pickers edit the caption's Font and FontFX objects in place; nothing else
            // is updated here.
            if (ReferenceEquals(Sender, FontButton)) ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont(test.Caption.Font);
            else if (ReferenceEquals(Sender, FontFxButton)) ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFontFx(test.Caption.FontFX);
        }

        public void chkClick(System.Object Sender)
        {
            test.Caption.MultiLine = MultiLineCheckBox.Checked;
        }

        public void capChange(System.Object Sender)
        {
            test.Caption.Caption = cap.Text;
        }

        public void SetLabels()
        {
            ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption caption = test.Caption;
            // Setting cap.Text may fire capChange, which writes the same text back, so the round
            // trip leaves the caption unchanged.
            cap.Text = caption.Caption;
            MultiLineCheckBox.Checked = caption.MultiLine;
            ItemCombo.ItemIndex = (sbyte)((System.Byte)(caption.Alignment));
        }

        public TLMDCaptionEditorDlg(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        public TLMDCaptionEditorDlg(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.Forms.CreateFlags)(0))] Borland.Vcl.Forms.CreateFlags flags)
            : base(AOwner, Dummy, flags)
        {
        }

        static TLMDCaptionEditorDlg()
        {
            // Makes sure Unit is initialized before this dialog type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}
