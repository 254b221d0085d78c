/*
 * Dialog for editing text effects, previewed on the label test. Each input control writes one
 * FontFX setting: the style combo, the spin edits for angle, light depth, shadow depth and
 * tracing, and the two colour combos. SetLabels reads every setting back into the controls, and
 * Reset replaces the effects with a freshly built TLMDFxCaption. FShow becomes true on the first
 * FormActivate, so edits made before that update only the preview.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using System.Runtime.InteropServices;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORLabel;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORColorComboBox;
using ZALNETOR.Vcl.ZALNETORSpinEdit;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORDockButton;
using Borland.Vcl.ExtCtrls;
using ZALNETOR.Vcl.ZALNETORButton;

namespace ZALNETOR.Vcl.pZALNETORFontFXEditorDlg
{
    // TLMDFxEditorDlg
    public class TLMDFxEditorDlg : TForm
    {
        public TPageControl nb;
        public TLabel Label1;
        public TComboBox cmb;
        public TLabel Label5;
        public TLabel Label6;
        public TBevel Bevel1;
        public TLMDLabel test;
        public TLabel Label3;
        public TLMDSpinEdit lidepth;
        public TLabel rt;
        public TLMDSpinEdit anglev;
        public TLabel Label2;
        public TLMDColorComboBox cmbL;
        public TLMDColorComboBox cmbs;
        public TLabel Label4;
        public TLMDSpinEdit shDepth;
        public TLMDSpinEdit trac;
        public TLabel Label7;
        public TLMDDockButton dlgl;
        public TLMDDockButton dlgs;
        public TTabSheet TabSheet1;
        public TTabSheet TabSheet2;
        public TLMDButton ok;
        public TLMDButton Button1;
        public TLMDButton reset;
        public ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler fs;
        internal bool FShow;

        public void FormCreate(Object Sender)
        {
            FShow = false;
        }

        public void cmbChange(Object Sender)
        {
            // Item order must match TLMDThreeDStyle; an ItemIndex of -1 becomes 255 through the
            // byte cast.
            test.FontFX.Style = (TLMDThreeDStyle)((byte)(cmb.ItemIndex));

            if (FShow)
                SetLabels();
        }

        /// <summary>
        /// Shared change handler: the sender decides which setting is written, and a sender that
        /// matches none of the edits changes nothing.
        /// </summary>
        public void edchange(Object Sender)
        {
            TLMDFxCaption FontFX = test.FontFX;

            if (Object.Equals(Sender, anglev))
            {
                // 360 wraps to 0, so a full turn is stored as angle 0.
                if (anglev.Value == 360)
                    anglev.Value = 0;

                FontFX.Angle = (TLMDAngle)((ushort)(Math.Round((double)anglev.Value)));
            }
            else 
                if (Object.Equals(Sender, lidepth))
                    FontFX.LightDepth = (byte)(Math.Round((double)lidepth.Value));
                    else 
                        if (Object.Equals(Sender, shDepth))
                            FontFX.ShadowDepth = (byte)(Math.Round((double)shDepth.Value));
                            else 
                                if (Object.Equals(Sender, trac))
                                    FontFX.Tracing = (int)Math.Round((double)trac.Value);

            if (FShow)
                SetLabels();
        }

        /// <summary>
        /// Shared by both colour combos; cmbL sets the light colour and cmbs the shadow colour.
        /// </summary>
        public void cmbc(Object Sender)
        {
            TLMDFxCaption FontFX = test.FontFX;

            if (Object.Equals(Sender, cmbL))
                FontFX.LightColor = cmbL.SelectedColor;
            else 
                if (Object.Equals(Sender, cmbs))
                    FontFX.ShadowColor = cmbs.SelectedColor;

            if (FShow)
                SetLabels();
        }

        public void resetClick(Object Sender)
        {
            // A new caption carries the default effects; it is assigned to the label and then
            // freed right away, and SetLabels refreshes the controls whether or not the form has
            // been shown.
            TLMDFxCaption tempFx = new TLMDFxCaption();

            test.FontFX = tempFx;
            tempFx.Free();

            SetLabels();
        }

        public void FormActivate(Object Sender)
        {
            if (!FShow)
                FShow = true;
        }

        /// <summary>
        /// dlgl opens the light colour dialog; any other sender opens the shadow dialog, which is
        /// given the light combo's custom colours.
        /// </summary>
        public void dlgsClick(Object Sender)
        {
            if (Object.Equals(Sender, dlgl))
                cmbL.Execute();
            else
                cmbs.ExecuteEnh(cmbL.CustomColors);
        }

        public void FormClose(Object Sender, ref TCloseAction Action)
        {
        }

        public void SetLabels()
        {
            TLMDFxCaption FontFX = test.FontFX;

            trac.Value = FontFX.Tracing;

            // The angle is copied back only while its edit is visible.
            if (anglev.Visible)
                anglev.Value = (ushort)(FontFX.Angle);

            lidepth.Value = FontFX.LightDepth;
            shDepth.Value = FontFX.ShadowDepth;

            cmbL.SelectedColor = FontFX.LightColor;
            cmbs.SelectedColor = FontFX.ShadowColor;

            // Going through sbyte turns a stored style of 255 into ItemIndex -1.
            cmb.ItemIndex = (int)(sbyte)((byte)FontFX.Style);
        }

        // virtual constructor
        public TLMDFxEditorDlg(Component AOwner)
            : base(AOwner)
        {
            // constructor
        }

        // virtual constructor - CreateNew
        public TLMDFxEditorDlg(Component AOwner, [DefaultParameterValue(0)]Int32 Dummy, 
            [DefaultParameterValue(default(CreateFlags))][In]CreateFlags a) : base(AOwner, Dummy, a)
        {
        }

    }
}
