/*
 * A dialog that makes up, down and disabled 3D button images from a source bitmap or a rendered
 * caption. The colour combos and the spin edit copy the user's choices into the FCol* and FBevelW
 * fields, and FormActivate loads those fields into the controls once. The picture and caption
 * buttons fill FOrig and enable EXECUTE. EXECUTE passes FOrig and the settings to
 * Unit.ZALNETORDrawButton3D, which fills upBitmap, FDown and disabledBitmap and reports through
 * ProgressBar; STOP sets the shared Unit.FDoTerminate flag. cmbState then picks which of the four
 * bitmaps the preview shows.
 */
using System;
using System.ComponentModel;

namespace ZALNETOR.Vcl.pZALNETOR3DEffectEditorDlg
{
    public partial class TLMD3DEffectEditorDlg : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.ExtCtrls.TBevel Bevel1;
        public Borland.Vcl.ExtCtrls.TBevel Bevel2;
        public Borland.Vcl.StdCtrls.TLabel Label4;
        public ZALNETOR.Vcl.ZALNETORSpinEdit.TLMDSpinEdit spind;
        public Borland.Vcl.StdCtrls.TLabel Label5;
        public Borland.Vcl.ExtCtrls.TImage BtnImg;
        public Borland.Vcl.ExtCtrls.TBevel Bevel3;
        public Borland.Vcl.StdCtrls.TLabel Label3;
        public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox BaseColorCombo;
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox DarkColorCombo;
        public Borland.Vcl.StdCtrls.TLabel Label2;
        public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox LightColorCombo;
        public Borland.Vcl.StdCtrls.TLabel Label6;
        public ZALNETOR.Vcl.ZALNETORColorComboBox.TLMDColorComboBox ShadowColorCombo;
        public ZALNETOR.Vcl.ZALNETORProgress.TLMDProgress ProgressBar;
        public Borland.Vcl.StdCtrls.TComboBox cmbState;
        public ZALNETOR.Vcl.ZALNETORDockButton.TLMDDockButton BaseDockButton;
        public ZALNETOR.Vcl.ZALNETORDockButton.TLMDDockButton DarkDockButton;
        public ZALNETOR.Vcl.ZALNETORDockButton.TLMDDockButton LightDockButton;
        public ZALNETOR.Vcl.ZALNETORDockButton.TLMDDockButton ShadowDockButton;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton EXECUTE;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton STOP;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton OkButton;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton4;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton btngetpic;
        public ZALNETOR.Vcl.ZALNETORButton.TLMDButton btngetcap;
        public ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler ZALNETORFormStyler;

        /// <summary>
        /// Set on the first activation, so that later activations do not overwrite the user's edits
        /// with the field values.
        /// </summary>
        internal bool FShow;
        /// <summary>
        /// Base, dark, light and shadow colours; cmbBChange keeps them in step with the combos, and
        /// EXECUTEClick passes them to the drawing routine.
        /// </summary>
        public Borland.Vcl.Graphics.TColor FColB;
        public Borland.Vcl.Graphics.TColor FColD;
        public Borland.Vcl.Graphics.TColor FColL;
        public Borland.Vcl.Graphics.TColor FColS;
        public ZALNETOR.Vcl.ZALNETORCustom3DButton.TLMD3DButtonBevelWidth FBevelW;

        /// <summary>
        /// FOrig is the source image and the other three receive the generated states; none of them
        /// is created in this class, so they must be assigned before the form activates, because
        /// FormActivate reads FOrig.Empty.
        /// </summary>
        public Borland.Vcl.Graphics.TBitmap FOrig;
        public Borland.Vcl.Graphics.TBitmap upBitmap;
        public Borland.Vcl.Graphics.TBitmap FDown;
        public Borland.Vcl.Graphics.TBitmap disabledBitmap;

        public ZALNETOR.Vcl.ZALNETORCustom3DButton.TLMD3DEffectButtonKind FDialogKind;
        internal ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption FCaption;

        /// <summary>
        /// Passed to ZALNETORDrawButton3D in place of two of its colour arguments.
        /// </summary>
        internal const int ColorNone = 0x1FFFFFFF;

        public void resetClick(System.Object Sender)
        {
        }

        public void FormActivate(System.Object Sender)
        {
            if (FShow) return;
            FShow = true;

            BaseColorCombo.SelectedColor = FColB;
            DarkColorCombo.SelectedColor = FColD;
            LightColorCombo.SelectedColor = FColL;
            ShadowColorCombo.SelectedColor = FColS;
            // The spin edit is capped at 5, and any larger incoming width is replaced by
            // TLMD3DButtonBevelWidth.MaxValue before it is shown.
            spind.MaxValue = 5;
            if ((System.Byte)FBevelW > 5) FBevelW = ZALNETOR.Vcl.ZALNETORCustom3DButton.TLMD3DButtonBevelWidth.MaxValue;
            spind.Value = (System.Byte)FBevelW;

            // The preview shows the source only when one has already been supplied.
            if (!FOrig.Empty) BtnImg.Picture.Bitmap.Assign(FOrig);
        }

        public void FormClose(System.Object Sender, ref Borland.Vcl.Forms.TCloseAction Action)
        {
        }

        public void FormCreate(System.Object Sender)
        {
            FShow = false;
            FCaption = new ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption();
        }

        public void cmbBChange(System.Object Sender)
        {
            // Four combos share this handler; any sender other than the base, dark or light combo
            // is treated as the shadow combo.
            if (ReferenceEquals(Sender, BaseColorCombo)) FColB = BaseColorCombo.SelectedColor;
            else if (ReferenceEquals(Sender, DarkColorCombo)) FColD = DarkColorCombo.SelectedColor;
            else if (ReferenceEquals(Sender, LightColorCombo)) FColL = LightColorCombo.SelectedColor;
            else FColS = ShadowColorCombo.SelectedColor;
        }

        public void spindChange(System.Object Sender)
        {
            // The spin value is cast through a byte into the bevel-width enum.
            FBevelW = (ZALNETOR.Vcl.ZALNETORCustom3DButton.TLMD3DButtonBevelWidth)((System.Byte)(spind.AsInteger()));
        }

        public void dlgBClick(System.Object Sender)
        {
            // Four dock buttons share this handler, and each opens the picker of its matching
            // combo; an unmatched sender falls through to the shadow combo.
            if (ReferenceEquals(Sender, BaseDockButton)) BaseColorCombo.Execute();
            else if (ReferenceEquals(Sender, DarkDockButton)) DarkColorCombo.Execute();
            else if (ReferenceEquals(Sender, LightDockButton)) LightColorCombo.Execute();
            else ShadowColorCombo.Execute();
        }

        public void btngetpicClick(System.Object Sender)
        {
            bool hasImage = false;

            if (ReferenceEquals(Sender, btngetcap))
            {

                // The caption is drawn into FOrig only when the picker returns true and the text
                // is non-empty; otherwise the preview and buttons stay as they are.
                if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetZALNETORCaption(FCaption, false))
                {
                    if (!string.IsNullOrEmpty(FCaption.Caption))
                    {
                        EXECUTE.Enabled = true;
                        Unit.ZALNETORDrawCaptionFace(FCaption, FOrig);
                        hasImage = true;
                    }
                }
            }
            if (ReferenceEquals(Sender, btngetpic))
            {

                // The picked bitmap is loaded straight into FOrig.
                if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBitmap(FOrig))
                {
                    EXECUTE.Enabled = true;
                    hasImage = true;
                }
            }
            // A new source makes any earlier output stale, so the preview reverts to Original, and
            // OK and the state selector stay disabled until EXECUTE runs again.
            if (hasImage)
            {
                cmbState.Text = "Original";
                BtnImg.Picture.Bitmap.Assign(FOrig);
                OkButton.Enabled = false;
                cmbState.Enabled = false;
            }
        }

        public void EXECUTEClick(System.Object Sender)
        {
            EXECUTE.Enabled = false;
            STOP.Enabled = true;
            // The flag is cleared first so that a stop left over from an earlier run does not end
            // this one at once.
            Unit.FDoTerminate = false;

            this.ZALNETORFormStyler.Caption = "Please wait - effect is being generated...";
            // The colour of FOrig's bottom-left pixel (x 0, y Height-1) is passed as the source's
            // background colour; the call returns only when generation has finished or has been
            // stopped.
            Unit.ZALNETORDrawButton3D(FOrig, upBitmap, FDown, disabledBitmap, FOrig.Canvas.get_Pixels(0, (FOrig.Height - 1)), FColL, FColS, FColD, (Borland.Vcl.Graphics.TColor)ColorNone, (Borland.Vcl.Graphics.TColor)ColorNone, FColB, false, (System.Byte)FBevelW, ProgressBar);

            // A completed run shows the Up image; a stopped run falls back to Original, and OK
            // stays disabled because the outputs may be partial.
            if (!Unit.FDoTerminate)
            {
                cmbState.Text = "Up";
                BtnImg.Picture.Bitmap.Assign(upBitmap);
                OkButton.Enabled = true;
                cmbState.Enabled = true;
            }
            else
            {
                cmbState.Text = "Original";
                BtnImg.Picture.Bitmap.Assign(FOrig);
                OkButton.Enabled = false;
                cmbState.Enabled = false;
            }

            // Restores the idle state (caption, progress bar, flag and buttons) so the next run
            // starts clean.
            this.ZALNETORFormStyler.Caption = "3DEffect-Editor";
            ProgressBar.Position = ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent.MinValue;
            Unit.FDoTerminate = false;
            STOP.Enabled = false;
            EXECUTE.Enabled = true;
        }

        public void STOPClick(System.Object Sender)
        {
            // This only raises a flag. The generation loop inside ZALNETORDrawButton3D must poll
            // it, so the stop takes effect at its next check and not at once.
            Unit.FDoTerminate = true;
        }

        public void cmbStateChange(System.Object Sender)
        {
            // Ordinal comparison against the combo text; text that matches none of the four names
            // leaves the preview unchanged.
            if (string.CompareOrdinal(cmbState.Text, "Up") == 0) BtnImg.Picture.Bitmap.Assign(upBitmap);
            else if (string.CompareOrdinal(cmbState.Text, "Down") == 0) BtnImg.Picture.Bitmap.Assign(FDown);
            else if (string.CompareOrdinal(cmbState.Text, "Disabled") == 0) BtnImg.Picture.Bitmap.Assign(disabledBitmap);
            else if (string.CompareOrdinal(cmbState.Text, "Original") == 0) BtnImg.Picture.Bitmap.Assign(FOrig);
        }

        public void FormDestroy(System.Object Sender)
        {
            // Frees the caption object that FormCreate made.
            if (FCaption != null) FCaption.Free();
        }

        public void SetLabels()
        {
        }

        public TLMD3DEffectEditorDlg(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        public TLMD3DEffectEditorDlg(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.Forms.CreateFlags)(0))] Borland.Vcl.Forms.CreateFlags flags)
            : base(AOwner, Dummy, flags)
        {
        }

        static TLMD3DEffectEditorDlg()
        {
            // Makes sure Unit, which holds the drawing routines and FDoTerminate, is initialized
            // before the dialog is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}
