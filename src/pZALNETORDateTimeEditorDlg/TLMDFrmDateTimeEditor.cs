/*
 * A modal dialog for editing a date and a time through six spin edits, three for day, month and
 * year and three for hour, minute and second. Two button handlers fill each group from the current
 * system date or time. Two more handlers end the dialog by setting ModalResult, which closes a
 * modally shown form with cancel or OK. The caller reads the chosen parts from the public spin
 * edit fields, because nothing here combines them into one date value.
 */
namespace ZALNETOR.Vcl.pZALNETORDateTimeEditorDlg
{
    public class TLMDFrmDateTimeEditor : Borland.Vcl.Forms.TForm
    {
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton1;
        public ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox ZALNETORGroupBox1;
        public ZALNETOR.Vcl.ZALNETORSimpleLabel.TLMDSimpleLabel ZALNETORSimpleLabel1;
        public ZALNETOR.Vcl.ZALNETORSimpleLabel.TLMDSimpleLabel ZALNETORSimpleLabel2;
        public ZALNETOR.Vcl.ZALNETORSimpleLabel.TLMDSimpleLabel ZALNETORSimpleLabel3;
        public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit DayEdit;
        public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit MonthEdit;
        public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit YearEdit;
        public ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox ZALNETORGroupBox2;
        public ZALNETOR.Vcl.ZALNETORSimpleLabel.TLMDSimpleLabel ZALNETORSimpleLabel4;
        public ZALNETOR.Vcl.ZALNETORSimpleLabel.TLMDSimpleLabel ZALNETORSimpleLabel5;
        public ZALNETOR.Vcl.ZALNETORSimpleLabel.TLMDSimpleLabel ZALNETORSimpleLabel6;
        public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit HourEdit;
        public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit MinuteEdit;
        public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit SecondEdit;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton2;
        public Borland.Vcl.StdCtrls.TButton Button1;
        public Borland.Vcl.StdCtrls.TButton Button2;

        public void ZALNETORButton1Click(object Sender)
        {
            ushort Year = 0, Month = 0, Day = 0;

            // DecodeDate splits today's date into year, month and day through the ref arguments.
            // The ushort parts are then widened to int for the spin edits.
            Borland.Vcl.SysUtils.Unit.DecodeDate(Borland.Vcl.SysUtils.Unit.Date(), ref Year, ref Month, ref Day);
            YearEdit.Value = (int)Year;
            MonthEdit.Value = (int)Month;
            DayEdit.Value = (int)Day;
        }

        public void ZALNETORButton2Click(object Sender)
        {
            ushort Hour = 0, Minute = 0, Second = 0, MSec = 0;
            // DecodeTime also needs MSec, but that value is dropped, so the seconds edit gets
            // whole seconds only.
            Borland.Vcl.SysUtils.Unit.DecodeTime(Borland.Vcl.SysUtils.Unit.Time(), ref Hour, ref Minute, ref Second, ref MSec);
            HourEdit.Value = (int)Hour;
            MinuteEdit.Value = (int)Minute;
            SecondEdit.Value = (int)Second;
        }

        public void ZALNETORAssist1CancelClick(object Sender)
        {
            // On a form shown with ShowModal, setting ModalResult closes it and returns mrCancel
            // to the caller.
            this.ModalResult = Borland.Vcl.Controls.TModalResult.mrCancel;
        }

        public void ZALNETORAssist1Completed(object Sender, ref bool Cancel)
        {
            // Cancel is left false so the completion goes ahead, and the form closes with mrOk so
            // the caller knows to read the edits.
            Cancel = false;
            this.ModalResult = Borland.Vcl.Controls.TModalResult.mrOk;
        }

        public TLMDFrmDateTimeEditor(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// The creation arguments pass straight to TForm, and this class adds no setup of its own.
        /// </summary>
        public TLMDFrmDateTimeEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.Forms.CreateFlags))] Borland.Vcl.Forms.CreateFlags CreateOptions)
            : base(AOwner, Dummy, CreateOptions)
        {
        }
    }
}
