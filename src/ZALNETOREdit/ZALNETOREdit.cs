/*
 * Defines three VCL classes: an edit control with a label attached, a dialog that edits a list of
 * date/time/description entries, and a dialog that edits a list of points. It also defines a meter
 * control whose progress bar is painted by a fill object. Both dialogs keep their data as text in
 * a list box, one entry per line, with fields separated by ";" and read back by position. The
 * point dialog also holds a TLMDPointList, and each handler updates that list and the list box at
 * the same index. The meter control owns its fill object from construction until Destroy, and most
 * of its other members just pass through to TLMDBaseMeter.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBoundLabel;
using ZALNETOR.Vcl.ZALNETOREdit;
using ZALNETOR.Vcl.ZALNETORUtils;

namespace ZALNETOR.Vcl.ZALNETOREdit
{
    /// <summary>
    /// Edit control with HasBoundLabel switched on, which republishes the base label settings so
    /// the designer shows them.
    /// </summary>
    public class TLMDLabeledEdit : ZALNETOR.Vcl.ZALNETOREdit.TLMDEdit
    {
        public TLMDLabeledEdit(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // Set in the constructor so every instance has the bound label from the start.
            HasBoundLabel = true;
        }

        /// <summary>
        /// The position, spacing and sync properties below only forward to the base members; the
        /// new declarations add the Browsable and DefaultValue attributes.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)0)]
        public new Borland.Vcl.ExtCtrls.TLabelPosition LabelPosition
        {
            get { return base.LabelPosition; }
            set { base.LabelPosition = value; }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(3)]
        public new int LabelSpacing
        {
            get { return base.LabelSpacing; }
            set { base.LabelSpacing = value; }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)0)]
        public new bool LabelSync
        {
            get { return base.LabelSync; }
            set { base.LabelSync = value; }
        }

        /// <summary>
        /// Has a getter only, so code can change the label object's own properties but cannot
        /// replace the label.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORBoundLabel.TLMDBoundLabel EditLabel
        {
            get { return base.EditLabel; }
        }
    }
}
namespace ZALNETOR.Vcl.pZALNETORDateListEditorDlg
{
    /// <summary>
    /// Dialog that edits a list of entries, each stored in DList as one string
    /// "date;time;description". The pickers and the description edit write back into the selected
    /// line.
    /// </summary>
    public class TLMDDateListEditorDlg : Borland.Vcl.Forms.TForm
    {
        /// <summary>
        /// Holds the data itself; each line is parsed by splitting on ";", so the date and time
        /// text must not contain ";".
        /// </summary>
        public ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox DList;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton OkBtn;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton CancelBtn;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton AddBtn;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton DelBtn;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton UpBtn;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton DnButn;
        /// <summary>
        /// DateEdit and TimeEdit show the first two fields of the selected line, and
        /// DescriptionEdit shows the rest.
        /// </summary>
        public Borland.Vcl.ComCtrls.TDateTimePicker DateEdit;
        public Borland.Vcl.ComCtrls.TDateTimePicker TimeEdit;
        public ZALNETOR.Vcl.ZALNETOREdit.TLMDEdit DescriptionEdit;

        public TLMDDateListEditorDlg(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        public TLMDDateListEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0)
            : base(AOwner, Dummy, Flags)
        {
        }

        /// <summary>
        /// Appends the current date and time with "-" as the description; the new line is not
        /// selected.
        /// </summary>
        public void AddBtnClick(object Sender)
        {
            // Built with DateToStr/TimeToStr, the same formats that DListClick parses back with
            // StrToDate/StrToTime.
            DList.Items.Add(Borland.Vcl.SysUtils.Unit.DateToStr(Borland.Vcl.SysUtils.Unit.Date()) + ";" + Borland.Vcl.SysUtils.Unit.TimeToStr(Borland.Vcl.SysUtils.Unit.Time()) + ";" + "-");
        }

        /// <summary>
        /// Sets ModalResult, which closes a dialog shown with ShowModal and returns that value to
        /// the caller.
        /// </summary>
        public void OkBtnClick(object Sender)
        {
            ModalResult = Borland.Vcl.Controls.TModalResult.mrOk;
        }

        public void CancelBtnClick(object Sender)
        {
            ModalResult = Borland.Vcl.Controls.TModalResult.mrCancel;
        }

        /// <summary>
        /// Removes the line at DList.ItemIndex, the one the editors are currently bound to.
        /// </summary>
        public void DelBtnClick(object Sender)
        {
            DList.Items.Delete(DList.ItemIndex);
        }

        /// <summary>
        /// Moves the selection down one line when it is not already on the last line; the order of
        /// the lines stays the same.
        /// </summary>
        public void DnButnClick(object Sender)
        {
            if (DList.ItemIndex < DList.Items.Count - 1)
                DList.ItemIndex = DList.ItemIndex + 1;
        }

        /// <summary>
        /// Moves the selection up one line while it is above zero; no line is moved.
        /// </summary>
        public void UpBtnClick(object Sender)
        {
            if (DList.ItemIndex > 0)
                DList.ItemIndex = DList.ItemIndex - 1;
        }

        /// <summary>
        /// Loads the selected line into the three editors by cutting off one ";"-separated field at
        /// a time.
        /// </summary>
        public void DListClick(object Sender)
        {
            string Des;
            // Des is a working copy; the Delete calls below shorten it and leave the list box line
            // as it was.
            Des = DList.Items[DList.ItemIndex];
            // Pos is 1-based, so Copy(Des, 1, Pos - 1) takes the text before the first ";". For
            // "D;T;text" that is "D".
            DateEdit.Date = Borland.Vcl.SysUtils.Unit.StrToDate(Borland.Delphi.System.Unit.Copy(Des, 1, Borland.Delphi.System.Unit.Pos(";", Des) - 1));
            // Deletes through the first ";", so "D;T;text" becomes "T;text".
            Borland.Delphi.System.Unit.Delete(ref Des, 1, Borland.Delphi.System.Unit.Pos(";", Des));
            // The same cut on the shortened string gives the time field "T".
            TimeEdit.Time = Borland.Vcl.SysUtils.Unit.StrToTime(Borland.Delphi.System.Unit.Copy(Des, 1, Borland.Delphi.System.Unit.Pos(";", Des) - 1));
            // After this second Delete only the description is left, for example "text".
            Borland.Delphi.System.Unit.Delete(ref Des, 1, Borland.Delphi.System.Unit.Pos(";", Des));
            // Everything after the second ";" goes into the edit, including any further ";".
            DescriptionEdit.Text = Des;
        }

        /// <summary>
        /// Rebuilds the selected line from its existing date and time fields and the current
        /// description text. The At argument is not used.
        /// </summary>
        public void DesTextChangedAt(object sender, int At)
        {
            string Des;
            string Des2;
            // With nothing selected there is no line to update, so the edit changes nothing.
            if (DList.ItemIndex != -1)
            {
                Des = DList.Items[DList.ItemIndex];
                // Des2 collects the first field, then the second, rejoined with ";", so "D;T;old"
                // becomes "D;T" before the new text is added.
                Des2 = Borland.Delphi.System.Unit.Copy(Des, 1, Borland.Delphi.System.Unit.Pos(";", Des) - 1);
                Borland.Delphi.System.Unit.Delete(ref Des, 1, Borland.Delphi.System.Unit.Pos(";", Des));
                Des2 = Des2 + ";" + Borland.Delphi.System.Unit.Copy(Des, 1, Borland.Delphi.System.Unit.Pos(";", Des) - 1);
                Borland.Delphi.System.Unit.Delete(ref Des, 1, Borland.Delphi.System.Unit.Pos(";", Des));
                // The description is appended as the third field, so "D;T;old" becomes "D;T;" plus
                // DescriptionEdit.Text.
                Des2 = Des2 + ";" + DescriptionEdit.Text;
                DList.Items[DList.ItemIndex] = Des2;
            }
        }

        /// <summary>
        /// Replaces only the date field of the selected line with the picker's date.
        /// </summary>
        public void DateEditChange(object Sender)
        {
            string Des;
            if (DList.ItemIndex != -1)
            {
                Des = DList.Items[DList.ItemIndex];
                // Deletes Pos - 1 characters, which keeps the ";": "D;T;text" becomes ";T;text".
                Borland.Delphi.System.Unit.Delete(ref Des, 1, Borland.Delphi.System.Unit.Pos(";", Des) - 1);
                // Putting the new date text in front restores the form "newD;T;text".
                Des = Borland.Vcl.SysUtils.Unit.DateToStr(DateEdit.Date) + Des;
                DList.Items[DList.ItemIndex] = Des;
            }
        }

        /// <summary>
        /// Replaces only the time field of the selected line, keeping the date and the description.
        /// </summary>
        public void TimeEditChange(object Sender)
        {
            string Des;
            string Des2;
            if (DList.ItemIndex != -1)
            {
                Des = DList.Items[DList.ItemIndex];
                // Des2 keeps the date field, for example "D" from "D;T;text".
                Des2 = Borland.Delphi.System.Unit.Copy(Des, 1, Borland.Delphi.System.Unit.Pos(";", Des) - 1);
                // Drops the date and its ";", giving "T;text".
                Borland.Delphi.System.Unit.Delete(ref Des, 1, Borland.Delphi.System.Unit.Pos(";", Des));
                // Drops the time but keeps its ";", giving ";text".
                Borland.Delphi.System.Unit.Delete(ref Des, 1, Borland.Delphi.System.Unit.Pos(";", Des) - 1);
                // Rejoins the fields into "D;newT;text".
                Des = Des2 + ";" + Borland.Vcl.SysUtils.Unit.TimeToStr(TimeEdit.Time) + Des;
                DList.Items[DList.ItemIndex] = Des;
            }
        }
    }
}
namespace ZALNETOR.Vcl.pZALNETORPointListEditorDlg
{
    /// <summary>
    /// Dialog that edits a list of points. FPointList holds the values, and PointListBox shows each
    /// point as "X;Y;" at the same index.
    /// </summary>
    public class TfrmTLMDPointListEditor : Borland.Vcl.Forms.TForm
    {
        /// <summary>
        /// Line i of the list box always stands for FPointList[i]; every handler below changes both
        /// at the same index.
        /// </summary>
        public ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox PointListBox;
        /// <summary>
        /// XVal and YVal show the selected point's coordinates and write them back when they lose
        /// focus.
        /// </summary>
        public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit XVal;
        public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit YVal;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton1;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton2;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton3;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton4;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton5;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton6;

        public TfrmTLMDPointListEditor(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        public TfrmTLMDPointListEditor(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0)
            : base(AOwner, Dummy, Flags)
        {
        }

        /// <summary>
        /// FPointList is created here and freed in FormDestroy, so the other handlers can use it
        /// only while the form exists.
        /// </summary>
        public void FormCreate(object Sender)
        {
            FPointList = new ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList();
        }

        /// <summary>
        /// Frees the list created in FormCreate; the dialog owns that list.
        /// </summary>
        public void FormDestroy(object Sender)
        {
            FPointList.Free();
        }

        /// <summary>
        /// Adds the point (0,0) to both lists and selects it, so the X and Y editors act on it
        /// next.
        /// </summary>
        public void ZALNETORButton1Click(object Sender)
        {
            FPointList.AddPoint(Borland.Vcl.Types.Unit.Point(0, 0));
            // "0;0;" matches the "X;Y;" text that SetPointList writes, so SetItemPart can later
            // replace field 0 or field 1.
            PointListBox.Items.Add("0;0;");
            // Count - 1 is the index of the line just added.
            PointListBox.ItemIndex = PointListBox.Items.Count - 1;
        }

        /// <summary>
        /// Removes the selected point from both lists; with nothing selected it does nothing.
        /// </summary>
        public void ZALNETORButton2Click(object Sender)
        {
            if (PointListBox.ItemIndex != -1)
            {
                // FPointList is cleared first, while ItemIndex still points at the line that is
                // about to go.
                FPointList.Delete(PointListBox.ItemIndex);
                PointListBox.Items.Delete(PointListBox.ItemIndex);
            }
        }

        /// <summary>
        /// Swaps the selected point with the one above it, if there is one. Index 0 has nothing
        /// above it, so it is skipped.
        /// </summary>
        public void ZALNETORButton5Click(object Sender)
        {
            Borland.Vcl.Types.TPoint p;
            if (PointListBox.ItemIndex > 0)
            {
                // p keeps the upper point so the two entries can be swapped in FPointList; then
                // the list box lines are swapped at the same two indexes.
                p = FPointList[PointListBox.ItemIndex - 1];
                FPointList[PointListBox.ItemIndex - 1] = FPointList[PointListBox.ItemIndex];
                FPointList[PointListBox.ItemIndex] = p;
                // Exchange moves the matching text lines, so line i still describes FPointList[i].
                PointListBox.Items.Exchange(PointListBox.ItemIndex - 1, PointListBox.ItemIndex);
            }
        }

        /// <summary>
        /// Swaps the selected point with the one below it, if there is one.
        /// </summary>
        public void ZALNETORButton6Click(object Sender)
        {
            Borland.Vcl.Types.TPoint p;
            // Needs a selection that is not the last line. With 3 points, index 2 fails because 2
            // + 1 equals Count.
            if (PointListBox.ItemIndex != -1 && PointListBox.ItemIndex + 1 != PointListBox.Items.Count)
            {
                p = FPointList[PointListBox.ItemIndex];
                FPointList[PointListBox.ItemIndex] = FPointList[PointListBox.ItemIndex + 1];
                FPointList[PointListBox.ItemIndex + 1] = p;
                PointListBox.Items.Exchange(PointListBox.ItemIndex + 1, PointListBox.ItemIndex);
            }
        }

        /// <summary>
        /// Loads the selected point into the two spin edits; with nothing selected the editors are
        /// left as they were.
        /// </summary>
        public void plbClick(object Sender)
        {
            if (PointListBox.ItemIndex != -1)
            {
                XVal.Value = FPointList[PointListBox.ItemIndex].X;
                YVal.Value = FPointList[PointListBox.ItemIndex].Y;
            }
        }

        /// <summary>
        /// Writes the X editor's value into the selected point when the editor loses focus, keeping
        /// that point's Y.
        /// </summary>
        public void XValExit(object Sender)
        {
            if (PointListBox.ItemIndex == -1)
                return;
            // PutPoint stores a new point built from the edited X and the current Y.
            FPointList.PutPoint(PointListBox.ItemIndex, Borland.Vcl.Types.Unit.Point(XVal.AsInteger(), FPointList[PointListBox.ItemIndex].Y));
            // Updates field 0 of the list box line, so "3;4;" with X set to 7 becomes "7;4;".
            PointListBox.SetItemPart(PointListBox.ItemIndex, 0, Borland.Vcl.SysUtils.Unit.IntToStr(XVal.AsInteger()));
        }

        /// <summary>
        /// Same as XValExit, but for Y, which is field 1 of the list box line.
        /// </summary>
        public void YValExit(object Sender)
        {
            if (PointListBox.ItemIndex == -1)
                return;
            FPointList.PutPoint(PointListBox.ItemIndex, Borland.Vcl.Types.Unit.Point(FPointList[PointListBox.ItemIndex].X, YVal.AsInteger()));
            PointListBox.SetItemPart(PointListBox.ItemIndex, 1, Borland.Vcl.SysUtils.Unit.IntToStr(YVal.AsInteger()));
        }

        /// <summary>
        /// Copies aValue into the dialog and shows each point in the list box.
        /// </summary>
        public void SetPointList(ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList aValue)
        {
            int i;
            int stop;
            // Only FPointList is cleared here; each point is appended to PointListBox as a new
            // line.
            FPointList.Clear();
            i = 0;
            // Loop bounds: stop is Count - 1, and if there is at least one point it becomes Count.
            // The loop runs i = 0 up to Count - 1, for example 0, 1, 2 when Count is 3. With Count
            // 0, stop is -1 and the body never runs.
            stop = aValue.Count - 1;
            if (i <= stop)
            {
                stop = checked(stop + 1);
                do
                {
                    FPointList.AddPoint(aValue[i]);
                    // Writes the "X;Y;" form; for the point (5, 9) that is "5;9;".
                    PointListBox.Items.Add(Borland.Vcl.SysUtils.Unit.IntToStr(aValue[i].X) + ";" + Borland.Vcl.SysUtils.Unit.IntToStr(aValue[i].Y) + ";");
                    i = checked(i + 1);
                }
                while (!(i == stop));
            }
        }

        /// <summary>
        /// Copies the edited points back into aValue, replacing what it held before.
        /// </summary>
        public void GetPointList(ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList aValue)
        {
            int i;
            int stop;
            // aValue is cleared first, so when the copy ends it holds exactly the entries of
            // FPointList, in the same order.
            aValue.Clear();
            i = 0;
            stop = FPointList.Count - 1;
            if (i <= stop)
            {
                // Same bounds as in SetPointList: i runs from 0 to FPointList.Count - 1, and an
                // empty list copies nothing.
                stop = checked(stop + 1);
                do
                {
                    aValue.AddPoint(FPointList[i]);
                    i = checked(i + 1);
                }
                while (!(i == stop));
            }
        }

        /// <summary>
        /// Created in FormCreate and freed in FormDestroy.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList FPointList;
    }
}
namespace ZALNETOR.Vcl.ZALNETORCustomProgressFill
{
    /// <summary>
    /// Meter control that draws its bar with an owned TLMDFillObject on a background colour, inside
    /// a frame style. Most of its properties and events only pass through to TLMDBaseMeter.
    /// </summary>
    public class TLMDCustomProgressFill : ZALNETOR.Vcl.ZALNETORBaseMeter.TLMDBaseMeter
    {
        /// <summary>
        /// Creates the fill object and links its changes to GetChange. It then sets the background
        /// colour and frame style, and adds csReplicatable to ControlStyle.
        /// </summary>
        public TLMDCustomProgressFill(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            FFillObject = new ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject();
            // GetChange is called when the fill object reports a change; Destroy removes this link
            // before freeing the object.
            FFillObject.OnChange = GetChange;
            FBack = Borland.Vcl.Graphics.Unit.clBtnFace;
            FBar3D = ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle.lsNone;
            ControlStyle = ControlStyle | Borland.Vcl.Controls.TControlStyle.csReplicatable;
        }

        /// <summary>
        /// Runs its body once; Disposed_ makes a second call do nothing.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // The handler is removed before Free, so the fill object cannot call back into
                // this control while it is being freed.
                FFillObject.OnChange = null;
                FFillObject.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// FBar3D is the frame style drawn around the bar, FBack is the background colour passed to
        /// ClipFill, and FFillObject paints the bar. The constructor sets all three.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle FBar3D;
        internal Borland.Vcl.Graphics.TColor FBack;
        internal ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject FFillObject;

        /// <summary>
        /// Repaints only when the value actually changes; SetBack does the same for the background
        /// colour.
        /// </summary>
        internal void SetBar3D(ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle aValue)
        {
            if (FBar3D != aValue)
            {
                FBar3D = aValue;
                InvalidateControl();
            }
        }

        internal void SetBack(Borland.Vcl.Graphics.TColor aValue)
        {
            if (FBack != aValue)
            {
                FBack = aValue;
                InvalidateControl();
            }
        }

        /// <summary>
        /// Assign copies the settings of aValue into the owned object, so the control keeps its own
        /// instance and its OnChange link.
        /// </summary>
        internal void SetFillObject(ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject aValue)
        {
            FFillObject.Assign(aValue);
        }

        /// <summary>
        /// The properties below forward to the base class and only add designer attributes; the
        /// stored_ methods forward the base checks for whether a value is stored.
        /// </summary>
        [ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar, System.ComponentModel.Browsable(true)]
        public new string About
        {
            get { return base.About; }
            [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
            set { base.About = value; }
        }

        [System.ComponentModel.DefaultValue((short)0), System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.Controls.TAlign Align
        {
            get { return base.Align; }
            set { base.Align = value; }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)2)]
        public new Borland.Vcl.Classes.TAlignment Alignment
        {
            get { return base.Alignment; }
            set { base.Alignment = value; }
        }

        /// <summary>
        /// Frame style for the bar; setting it goes through SetBar3D, which repaints only on a
        /// change.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)0)]
        public ZALNETOR.Vcl.ZALNETORGraph.TLMDBorderStyle Bar3D
        {
            get { return FBar3D; }
            set { SetBar3D(value); }
        }

        [System.ComponentModel.Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
        {
            get { return base.Bevel; }
            set { base.Bevel = value; }
        }

        /// <summary>
        /// Background colour behind the fill; setting it goes through SetBack.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(-16777201)]
        public Borland.Vcl.Graphics.TColor BrushBackColor
        {
            get { return FBack; }
            set { SetBack(value); }
        }

        public new Borland.Vcl.Graphics.TColor Color
        {
            get { return base.Color; }
            set { base.Color = value; }
        }

        public new bool stored_Color()
        {
            return base.stored_Color();
        }

        public new string Caption
        {
            get { return base.Caption; }
            set { base.Caption = value; }
        }

        public new bool stored_Caption()
        {
            return base.stored_Caption();
        }

        [System.ComponentModel.DefaultValue((short)0), System.ComponentModel.Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection Direction
        {
            get { return base.Direction; }
            set { base.Direction = value; }
        }

        [System.ComponentModel.DefaultValue((short)1), System.ComponentModel.Browsable(true)]
        public new byte Delta
        {
            get { return base.Delta; }
            set { base.Delta = value; }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)(-12))]
        public new Borland.Vcl.Controls.TCursor DragCursor
        {
            get { return base.DragCursor; }
            set { base.DragCursor = value; }
        }

        [System.ComponentModel.DefaultValue((short)0), System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.Controls.TDragMode DragMode
        {
            get { return base.DragMode; }
            set { base.DragMode = value; }
        }

        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        public new bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        /// <summary>
        /// Setting this copies the values into the existing fill object and does not replace it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject FillObject
        {
            get { return FFillObject; }
            set { SetFillObject(value); }
        }

        public new Borland.Vcl.Graphics.TFont Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        public new bool stored_Font()
        {
            return base.stored_Font();
        }

        [System.ComponentModel.Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Font3D
        {
            get { return base.Font3D; }
            set { base.Font3D = value; }
        }

        public new ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageList
        {
            get { return base.ImageList; }
            set { base.ImageList = value; }
        }

        public new bool stored_ImageList()
        {
            return base.stored_ImageList();
        }

        [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
        public new int ImageIndex
        {
            get { return base.ImageIndex; }
            set { base.ImageIndex = value; }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(0)]
        public new int ListIndex
        {
            get { return base.ListIndex; }
            set { base.ListIndex = value; }
        }

        [System.ComponentModel.DefaultValue(100), System.ComponentModel.Browsable(true)]
        public new int MaxValue
        {
            get { return base.MaxValue; }
            set { base.MaxValue = value; }
        }

        [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
        public new int MinValue
        {
            get { return base.MinValue; }
            set { base.MinValue = value; }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)0)]
        public new ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterTextOptions OptionsText
        {
            get { return base.OptionsText; }
            set { base.OptionsText = value; }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)(-1))]
        public new bool ParentColor
        {
            get { return base.ParentColor; }
            set { base.ParentColor = value; }
        }

        [System.ComponentModel.DefaultValue((short)(-1)), System.ComponentModel.Browsable(true)]
        public new bool ParentFont
        {
            get { return base.ParentFont; }
            set { base.ParentFont = value; }
        }

        [System.ComponentModel.DefaultValue((short)(-1)), System.ComponentModel.Browsable(true)]
        public new bool ParentShowHint
        {
            get { return base.ParentShowHint; }
            set { base.ParentShowHint = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.Menus.TPopupMenu PopupMenu
        {
            get { return base.PopupMenu; }
            set { base.PopupMenu = value; }
        }

        public new bool ShowHint
        {
            get { return base.ShowHint; }
            set { base.ShowHint = value; }
        }

        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)0)]
        public new bool UseFontColor
        {
            get { return base.UseFontColor; }
            set { base.UseFontColor = value; }
        }

        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        public new bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// Each event accessor here uses MethodImplOptions.Synchronized, so a call holds this
        /// instance's lock while it passes the handler to the base class.
        /// </summary>
        public new Borland.Vcl.Classes.TNotifyEvent OnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnClick; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnClick = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        public new Borland.Vcl.Classes.TNotifyEvent OnDblClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnDblClick; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnDblClick = value; }
        }

        public new Borland.Vcl.Controls.TDragDropEvent OnDragDrop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnDragDrop; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnDragDrop = value; }
        }

        public new Borland.Vcl.Controls.TDragOverEvent OnDragOver
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnDragOver; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnDragOver = value; }
        }

        public new Borland.Vcl.Controls.TEndDragEvent OnEndDrag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnEndDrag; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnEndDrag = value; }
        }

        public new Borland.Vcl.Controls.TMouseEvent OnMouseDown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnMouseDown; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnMouseDown = value; }
        }

        /// <summary>
        /// OnMouseEnter and OnMouseExit are exposed both as get_/set_ method pairs and as events;
        /// both forms pass straight to the base members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Classes.TNotifyEvent get_OnMouseEnter()
        {
            return base.get_OnMouseEnter();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseEnter(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.set_OnMouseEnter(Value);
        }

        public new event Borland.Vcl.Classes.TNotifyEvent OnMouseEnter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { base.OnMouseEnter += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { base.OnMouseEnter -= value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Classes.TNotifyEvent get_OnMouseExit()
        {
            return base.get_OnMouseExit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseExit(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.set_OnMouseExit(Value);
        }

        public new event Borland.Vcl.Classes.TNotifyEvent OnMouseExit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { base.OnMouseExit += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { base.OnMouseExit -= value; }
        }

        public new Borland.Vcl.Controls.TMouseMoveEvent OnMouseMove
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnMouseMove; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnMouseMove = value; }
        }

        public new Borland.Vcl.Controls.TMouseEvent OnMouseUp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnMouseUp; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnMouseUp = value; }
        }

        public new Borland.Vcl.Controls.TStartDragEvent OnStartDrag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnStartDrag; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnStartDrag = value; }
        }

        public new Borland.Vcl.Controls.TAnchors Anchors
        {
            get { return base.Anchors; }
            set { base.Anchors = value; }
        }

        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        public new Borland.Vcl.Classes.TBiDiMode BiDiMode
        {
            get { return base.BiDiMode; }
            set { base.BiDiMode = value; }
        }

        public new bool stored_BiDiMode()
        {
            return base.stored_BiDiMode();
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)0)]
        public new Borland.Vcl.Controls.TDragKind DragKind
        {
            get { return base.DragKind; }
            set { base.DragKind = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.Controls.TSizeConstraints Constraints
        {
            get { return base.Constraints; }
            set { base.Constraints = value; }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)(-1))]
        public new bool ParentBiDiMode
        {
            get { return base.ParentBiDiMode; }
            set { base.ParentBiDiMode = value; }
        }

        public new Borland.Vcl.Controls.TEndDragEvent OnEndDock
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnEndDock; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnEndDock = value; }
        }

        public new Borland.Vcl.Controls.TStartDockEvent OnStartDock
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.OnStartDock; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { base.OnStartDock = value; }
        }

        /// <summary>
        /// Paints the bar. The fill goes into dest, a frame is drawn when Position is above zero,
        /// and then the caption is drawn with settings chosen by fill style.
        /// </summary>
        protected internal override void DrawBar(Borland.Vcl.Graphics.TCanvas aCanvas, Borland.Vcl.Types.TRect dest, Borland.Vcl.Types.TRect notDest, Borland.Vcl.Types.TRect aRect)
        {
            // Fills dest with the fill object, using FBack as the background colour.
            FFillObject.ClipFill(aCanvas, dest, FBack, 0);
            // The frame is drawn only when Position is above 0. dest is passed by ref, so any
            // change the frame routine makes to it is what DrawCaption receives.
            if (Position > 0)
                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(aCanvas, ref dest, FBar3D, 0);
            {
                // This block is not part of the if above, so the caption is drawn at every
                // Position.
                switch (FillObject.Style)
                {
                    // For these four styles the caption is drawn with false and clBlack.
                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrushBitmap:
                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfCheckered:
                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfHorDock:
                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfSimpleShadowed:
                        DrawCaption(aCanvas, dest, notDest, aRect, false, Borland.Vcl.Graphics.Unit.clBlack);
                        break;
                    // For all other styles the caption is drawn with true and the fill brush's
                    // colour.
                    default:
                        DrawCaption(aCanvas, dest, notDest, aRect, true, FFillObject.Brush.Color);
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps the fill object's list bitmap in step with the image list, then hands over to the
        /// base handling.
        /// </summary>
        protected internal override void GetIMLChange(object Sender)
        {
            // When the image list is not empty, the bitmap at ListIndex/ImageIndex is copied into
            // ListBitmap; when it is empty, ListBitmap is set to null.
            if (!IMLEmpty())
                ImageList.GetBitmapItem(ListIndex, ImageIndex, FFillObject.ListBitmap);
            else
                FFillObject.ListBitmap = null;
            // Called after ListBitmap is updated, so the base step runs with the new bitmap
            // already in place.
            base.GetIMLChange(Sender);
        }
    }
}
