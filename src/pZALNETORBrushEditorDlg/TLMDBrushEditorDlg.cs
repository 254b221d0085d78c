/*
 * Dialog for editing a brush, previewed on the shape test. The colour combo and the style combo
 * each write into test.Brush, and SetLabels copies that brush back into both combos. FShow stays
 * false from FormCreate until the first FormActivate, so change events raised before the form is
 * shown update only the preview.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORColorComboBox;
using Borland.Vcl.ExtCtrls;
using ZALNETOR.Vcl.ZALNETORDrawEdge;
using ZALNETOR.Vcl.ZALNETORDockSpeedButton;
using ZALNETOR.Vcl.ZALNETORButton;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.pZALNETORBrushEditorDlg
{
    // TLMDBrushEditorDlg
    public class TLMDBrushEditorDlg : TForm
    {
        public TBevel Bevel1;
        public TLabel Label5;
        public TLMDColorComboBox cmbc;
        public TLabel Label1;
        public TComboBox cmb;
        public TLMDDrawEdge ZALNETORDrawEdge1;
        public TShape test;
        public TLMDDockSpeedButton dlgl;
        public TLMDButton btnOK;
        public TLMDButton btnCancel;
        internal bool FShow;

        public void FormCreate(Object Sender)
        {
            FShow = false;
        }

        public void cmbcChange(Object Sender)
        {
            test.Brush.Color = cmbc.SelectedColor;

            if (FShow)
                SetLabels();
        }

        public void dlglClick(Object Sender)
        {
            // Opens the colour combo's own colour dialog.
            cmbc.Execute();
        }

        public void FormClose(Object Sender, ref TCloseAction Action)
        {
        }

        public void FormActivate(Object Sender)
        {
            if (!FShow)
                FShow = true;
        }

        public void cmbChange(Object Sender)
        {
            // ItemIndex is taken as the TBrushStyle value, so the list order must match the enum
            // order; an ItemIndex of -1 passes through byte as 255.
            test.Brush.Style = (TBrushStyle)((int)(byte)(cmb.ItemIndex));

            if (FShow)
                SetLabels();
        }

        public void SetLabels()
        {
            TBrush local_brush = test.Brush;

            cmbc.SelectedColor = local_brush.Color;
            // The sbyte cast reverses that mapping, so a stored style of 255 shows as ItemIndex
            // -1.
            cmb.ItemIndex = (int)((sbyte)((int)local_brush.Style));
        }

        // virtual constructor
        public TLMDBrushEditorDlg(Component AOwner)
            : base(AOwner)
        {
            // constructor
        }

        // virtual constructor - CreateNew
        public TLMDBrushEditorDlg(Component AOwner, [DefaultParameterValue(0)]Int32 Dummy, 
            [DefaultParameterValue(default(CreateFlags))][In]CreateFlags a)
            : base(AOwner, Dummy, a)
        {
        }

    }
}
