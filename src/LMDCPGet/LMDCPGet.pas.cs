/*
 * Opens one modal editor per kind of visual setting and hands the user's choice back to the
 * caller. Most methods follow the same path. They create the editor form, copy the caller's object
 * into the form's preview control `test` with Assign, and call SetLabels. They then run ShowModal
 * and copy the preview back only when the result is mrOk. The bool methods report true for OK and
 * false for any other close. The value-returning ones give back the original value unless the user
 * confirms. Every form or dialog created here is released in a finally block, so a cancel, an
 * early return or an exception still frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace ZALNETOR.Vcl.LMDCPGet {
    /// <summary>
    /// Every member is static, and no method keeps state between calls, so each call builds and
    /// disposes its own dialog.
    /// </summary>
    public class Unit {
        
        // procedure LMDCPGetButtonFace3D(aComponent: TLMDCustom3DButton);
        public static void LMDCPGetButtonFace3D(ZALNETOR.Vcl.ZALNETORCustom3DButton.TLMDCustom3DButton aComponent)
        {
            // Everything is declared as null up front so that the finally blocks below can test
            // each bitmap before destroying it.
            ZALNETOR.Vcl.pZALNETOR3DEffectEditorDlg.TLMD3DEffectEditorDlg EdF=null;
            Borland.Vcl.Graphics.TBitmap B=null;
            Borland.Vcl.Graphics.TBitmap Org=null;
            Borland.Vcl.Graphics.TBitmap D=null;
            Borland.Vcl.Graphics.TBitmap L=null;
            // The editor form is owned by Application, but it is still destroyed explicitly in the
            // outer finally. It is created before the try, so a failing constructor leaves nothing
            // to clean up.
            EdF = (ZALNETOR.Vcl.pZALNETOR3DEffectEditorDlg.TLMD3DEffectEditorDlg)(
              new ZALNETOR.Vcl.pZALNETOR3DEffectEditorDlg.TLMD3DEffectEditorDlg(Borland.Vcl.Forms.Unit.Application));
            try
            {
                // Org is a scratch bitmap used later as the read-only source for mask building. B,
                // D and L become the up, down and disabled faces read back after the dialog
                // closes.
                Org = (Borland.Vcl.Graphics.TBitmap)(new Borland.Vcl.Graphics.TBitmap());
                B = (Borland.Vcl.Graphics.TBitmap)(new Borland.Vcl.Graphics.TBitmap());
                D = (Borland.Vcl.Graphics.TBitmap)(new Borland.Vcl.Graphics.TBitmap());
                L = (Borland.Vcl.Graphics.TBitmap)(new Borland.Vcl.Graphics.TBitmap());
                // Seeds the dialog with the button's current FKind, a fixed colour set (FColB 0,
                // FColD and FColL white, FColS gray) and the adjusted bevel width. Whatever the
                // user had set before is not loaded here.
                EdF.FDialogKind = aComponent.FKind;
                EdF.FColB = (Borland.Vcl.Graphics.TColor)(0);
                EdF.FColD = Borland.Vcl.Graphics.TColor.clWhite;
                EdF.FColL = Borland.Vcl.Graphics.TColor.clWhite;
                EdF.FColS = Borland.Vcl.Graphics.TColor.clGray;
                EdF.FBevelW = ZALNETOR.Vcl.ZALNETORCustom3DButton.TLMD3DButtonBevelWidth.bwAdjusted;
                // The four bitmaps are handed to the form by reference. The code after ShowModal
                // reads B, D and L directly, so whatever the dialog leaves in them becomes the new
                // button faces.
                EdF.FOrig = Org;
                EdF.upBitmap = B;
                EdF.FDown = D;
                EdF.disabledBitmap = L;
                // The return value of ShowModal is discarded. The check on the next line reads the
                // form's ModalResult property instead, compared with the raw value 1.
                EdF.ShowModal();
                if (EdF.ModalResult == (Borland.Vcl.Controls.TModalResult)(1))
                {
                    // These three bitmaps receive the masks that ZALNETORBmpCreateMasksExt builds
                    // for the up, down and disabled faces. They are destroyed in the inner finally
                    // as soon as Set3DPics has returned.
                    Borland.Vcl.Graphics.TBitmap Dum1 = (Borland.Vcl.Graphics.TBitmap)(new Borland.Vcl.Graphics.TBitmap());
                    Borland.Vcl.Graphics.TBitmap Dum2 = (Borland.Vcl.Graphics.TBitmap)(new Borland.Vcl.Graphics.TBitmap());
                    Borland.Vcl.Graphics.TBitmap Dum3 = (Borland.Vcl.Graphics.TBitmap)(new Borland.Vcl.Graphics.TBitmap());
                    try
                    {
                        // An empty up face ends the method with the button unchanged. The return
                        // still runs both finally blocks, freeing Dum1–Dum3, the four bitmaps and
                        // the form.
                        if (B.Empty)
                        {
                            return;
                        }
                        // One rectangle, sized from the up face, is reused for all three faces.
                        // The down and disabled faces are therefore processed over B's width and
                        // height.
                        Borland.Vcl.Types.TRect Rect = Borland.Vcl.Types.Unit.Rect(0, 0, B.Width, B.Height);
                        // Copies the face into Org so that ZALNETORBmpCreateMasksExt reads from
                        // Org.Canvas while writing into B and Dum1. The last argument is the
                        // colour of B's top-left pixel, read after this copy.
                        Org.Assign(B);
                        ZALNETOR.Vcl.ZALNETORUtils.Unit.
                          ZALNETORBmpCreateMasksExt(Org.Canvas, Rect, Dum1, B, B.Canvas.get_Pixels(0, 
                           0));
                        // The same three steps repeat for the down face: refresh Org from D, then
                        // build Dum2 using D's own top-left pixel colour.
                        Org.Assign(D);
                        ZALNETOR.Vcl.ZALNETORUtils.Unit.
                          ZALNETORBmpCreateMasksExt(Org.Canvas, Rect, Dum2, D, D.Canvas.get_Pixels(0, 
                           0));
                        // Same again for the disabled face, producing Dum3 from L.
                        Org.Assign(L);
                        ZALNETOR.Vcl.ZALNETORUtils.Unit.
                          ZALNETORBmpCreateMasksExt(Org.Canvas, Rect, Dum3, L, L.Canvas.get_Pixels(0, 
                           0));
                        // The button is resized to the up face before the pictures are set, so it
                        // matches the bitmap dimensions exactly.
                        aComponent.Width = B.Width;
                        aComponent.Height = B.Height;
                        // Passes the three faces and their three mask bitmaps. All six are
                        // destroyed by the finally blocks as soon as this call returns.
                        aComponent.
                          Set3DPics(B, D, L, Dum1, Dum2, 
                                    Dum3);
                    }
                    finally
                    {
                        if (Dum1 != null) Dum1.Destroy();
                        if (Dum2 != null) Dum2.Destroy();
                        if (Dum3 != null) Dum3.Destroy();
                    }
                }
            }
            finally
            {
                // Runs on every exit path, including the early return for an empty face. EdF needs
                // no null test because it was constructed before the try began.
                if (Org != null) Org.Destroy();
                if (B != null) B.Destroy();
                if (D != null) D.Destroy();
                if (L != null) 
                  L.Destroy();
                EdF.Destroy();
            }
        }
        
        // function LMDCPGetSimpleBevel(aSimpleBevel: TLMDSimpleBevel): Boolean;
        public static bool LMDCPGetSimpleBevel(
          ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel aSimpleBevel)
        {
            ZALNETOR.Vcl.pZALNETORSimpleBevelEditorDlg.TLMDSimpleBevelEditorDlg EditorForm = null;
            bool Result = false;
            // Same pattern as the other Assign-based editors: the owner is Application, and the
            // form is freed in finally regardless of how the dialog closes.
            EditorForm=(ZALNETOR.Vcl.pZALNETORSimpleBevelEditorDlg.TLMDSimpleBevelEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORSimpleBevelEditorDlg.TLMDSimpleBevelEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // The bevel is copied into the preview's own Bevel object, so edits in the dialog
                // do not touch the caller's bevel until OK.
                EditorForm.test.Bevel.Assign(aSimpleBevel);
                // SetLabels is called after the bevel is loaded and before the dialog is shown.
                EditorForm.SetLabels();
                // Any result other than mrOk, such as Cancel or closing the window, leaves
                // aSimpleBevel untouched and returns false.
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    aSimpleBevel.Assign(EditorForm.test.Bevel);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetGradient(aGradient: TLMDGradient): Boolean;
        public static bool LMDCPGetGradient(ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient aGradient)
        {
            ZALNETOR.Vcl.pZALNETORGradientEditorDlg.TLMDGradientEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORGradientEditorDlg.TLMDGradientEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORGradientEditorDlg.TLMDGradientEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // The gradient lives inside the preview's FillObject, so the copy goes in and out
                // through FillObject.Gradient rather than a top-level property.
                EditorForm.test.FillObject.Gradient.Assign(aGradient);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    // Written back only on OK. The gradient is assigned as a whole, so every
                    // property edited in the dialog reaches the caller.
                    aGradient.Assign(EditorForm.test.FillObject.Gradient);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetBrush(aBrush: TBrush): Boolean;
        public static bool LMDCPGetBrush(Borland.Vcl.Graphics.TBrush aBrush)
        {
            ZALNETOR.Vcl.pZALNETORBrushEditorDlg.TLMDBrushEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORBrushEditorDlg.TLMDBrushEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORBrushEditorDlg.TLMDBrushEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // The preview's Brush receives a copy of the caller's brush. The caller's brush is
                // overwritten only when the user confirms.
                EditorForm.test.Brush.Assign(aBrush);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    aBrush.Assign(EditorForm.test.Brush);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetButtonLayout(aLayout: TLMDButtonLayout): Boolean;
        public static bool LMDCPGetButtonLayout(
          ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout aLayout)
        {
            ZALNETOR.Vcl.pZALNETORButtonLayoutEditorDlg.TLMDButtonLayoutEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORButtonLayoutEditorDlg.TLMDButtonLayoutEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORButtonLayoutEditorDlg.TLMDButtonLayoutEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // The layout is copied both ways with Assign, unlike LMDCPGetGlyphTextLayout,
                // which writes back only selected properties.
                EditorForm.test.ButtonLayout.Assign(aLayout);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    aLayout.Assign(EditorForm.test.ButtonLayout);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetBevel(aBevel: TLMDBevel): Boolean;
        public static bool LMDCPGetBevel(ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel aBevel)
        {
            ZALNETOR.Vcl.pZALNETORBevelEditorDlg.TLMDBevelEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORBevelEditorDlg.TLMDBevelEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORBevelEditorDlg.TLMDBevelEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // The bevel is loaded before the page switch, so the preview already shows the
                // current settings when the chosen page appears.
                EditorForm.test.Bevel.Assign(aBevel);
                // Opens the notebook on the page matching the bevel's mode. bmStandard selects
                // page 0, bmCustom page 1, bmEdge page 2 and bmWindows page 3. Any other mode
                // leaves ActivePage as the form set it.
                switch (aBevel.Mode) {
                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelMode.bmStandard:
                        EditorForm.nb.ActivePage = EditorForm.nb.get_Pages(0);
                        break;
                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelMode.bmCustom:
                        EditorForm.nb.ActivePage = EditorForm.nb.get_Pages(1);
                        break;
                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelMode.bmEdge:
                        EditorForm.nb.ActivePage = EditorForm.nb.get_Pages(2);
                        break;
                    case ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelMode.bmWindows:
                        EditorForm.nb.ActivePage = EditorForm.nb.get_Pages(3);
                        break;
                }
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    // The full bevel is copied back, including any mode change made by switching
                    // pages in the dialog.
                    aBevel.Assign(EditorForm.test.Bevel);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetGlyphTextLayout(aLayout: TLMDGlyphTextLayout): Boolean;
        public static bool LMDCPGetGlyphTextLayout(
          ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout aLayout)
        {
            ZALNETOR.Vcl.pZALNETORGlyphTextLayoutEditorDlg.TLMDGlyphTextLayoutEditorDlg EditorForm=null;
            bool Result=false;
            // Created with a null owner, so the Free in finally is the only thing that releases
            // it.
            EditorForm = (ZALNETOR.Vcl.pZALNETORGlyphTextLayoutEditorDlg.TLMDGlyphTextLayoutEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORGlyphTextLayoutEditorDlg.TLMDGlyphTextLayoutEditorDlg(
              
              null));
            try
            {
                EditorForm.test.ButtonLayout.Assign(aLayout);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    // Only Alignment, OffsetX, OffsetY, Spacing and AlignText2Glyph are copied
                    // back. Any other state of aLayout keeps the caller's values, even if the
                    // preview's copy changed during editing.
                    aLayout.Alignment = EditorForm.test.ButtonLayout.Alignment;
                    aLayout.OffsetX = EditorForm.test.ButtonLayout.OffsetX;
                    aLayout.OffsetY = EditorForm.test.ButtonLayout.OffsetY;
                    aLayout.Spacing = EditorForm.test.ButtonLayout.Spacing;
                    aLayout.AlignText2Glyph = 
                      EditorForm.test.ButtonLayout.AlignText2Glyph;
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetDateTimeFormat(var Format: String): Boolean;
        public static bool LMDCPGetDateTimeFormat(ref string format)
        {
            ZALNETOR.Vcl.pZALNETORDateTimeFormatEditorDlg.TLMDFrmDateTimePropertyEditor EditorForm=null;
            bool Result=false;
            EditorForm = (ZALNETOR.Vcl.pZALNETORDateTimeFormatEditorDlg.TLMDFrmDateTimePropertyEditor)(
              new ZALNETOR.Vcl.pZALNETORDateTimeFormatEditorDlg.TLMDFrmDateTimePropertyEditor(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // The current format is loaded through SetText, but the result is read back from
                // Edit1.Text after OK.
                EditorForm.SetText(format);
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    format = EditorForm.Edit1.Text;
                    Result = true;
                }
            }
            finally
            {
                // Release rather than Free: the form is destroyed later, once its pending messages
                // have been processed, not at this point.
                EditorForm.Release();
            }
            return Result;
        }
        
        // function LMDCPGetBitmapStyle(aBitmapStyle: TLMDBitmapStyle): TLMDBitmapStyle;
        public static ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle LMDCPGetBitmapStyle(
          ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle aBitmapStyle)
        {
            ZALNETOR.Vcl.pZALNETORBitmapStyleEditorDlg.TLMDBitmapStyleEditorDlg EditorForm = null;
            // The result starts as the input, so Cancel returns the unchanged style. A style is a
            // value that is returned, not written into an object.
            ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle Result = aBitmapStyle;
            EditorForm=(ZALNETOR.Vcl.pZALNETORBitmapStyleEditorDlg.TLMDBitmapStyleEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORBitmapStyleEditorDlg.TLMDBitmapStyleEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // Style is a plain property on the preview, so no Assign is needed here.
                EditorForm.test.Style = aBitmapStyle;
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                    Result = EditorForm.test.Style;
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetColor(aColor: TColor; aStrings: TStrings): TColor;
        public static Borland.Vcl.Graphics.TColor LMDCPGetColor(
          Borland.Vcl.Graphics.TColor aColor, [DefaultParameterValue(null)]  Borland.Vcl.Classes.TStrings aStrings)
        {
            Borland.Vcl.Dialogs.TColorDialog ColorDialog = null;
            Borland.Vcl.Graphics.TColor Result = aColor;
            // A standard colour dialog with no owner. Execute returns true only when the user
            // confirms a colour.
            ColorDialog = (Borland.Vcl.Dialogs.TColorDialog)(
              new Borland.Vcl.Dialogs.TColorDialog(null));
            try
            {
                // The caller's list seeds the dialog's custom-colour slots, keeping them across
                // calls that share the same list.
                if (aStrings != null)
                    ColorDialog.CustomColors.Assign(aStrings);
                ColorDialog.Color = aColor;
                if (ColorDialog.Execute())
                {
                    Result = ColorDialog.Color;
                    // Custom colours are saved back only on confirmation, so slots changed in a
                    // cancelled dialog are discarded along with the colour.
                    if (aStrings != null)
                        aStrings.Assign(ColorDialog.CustomColors);
                }
            }
            finally
            {
                ColorDialog.Free();
            }
            return Result;
        }
        
        // function LMDCPGetBitmap(aBitmap: TBitmap): Boolean;
        public static bool LMDCPGetBitmap(Borland.Vcl.Graphics.TBitmap aBitmap)
        {
            Borland.Vcl.ExtDlgs.TOpenPictureDialog OpPic=null;
            bool Result=false;
            OpPic = (Borland.Vcl.ExtDlgs.TOpenPictureDialog)(
              new Borland.Vcl.ExtDlgs.TOpenPictureDialog(null));
            try
            {
                // The extension registered for the bitmap graphic class becomes the default
                // extension. It also builds the initial file mask on the next line, for example
                // "*.bmp" when the extension is "bmp".
                OpPic.DefaultExt = (string)(
                                     Borland.Vcl.Graphics.Unit.GraphicExtension(
                                     Borland.Vcl.Graphics.TBitmap.MetaTBitmap.Instance));
                OpPic.FileName = (string)("*." + OpPic.DefaultExt);
                // The filter lists only the bitmap graphic class, so the picture dialog offers
                // bitmap files only.
                OpPic.Filter = (string)(Borland.Vcl.Graphics.Unit.GraphicFilter(
                                          Borland.Vcl.Graphics.TBitmap.MetaTBitmap.Instance));
                if (OpPic.Execute())
                {
                    // If loading the file raises, the exception leaves the method after the
                    // finally frees the dialog. Result is never set to true in that case.
                    aBitmap.LoadFromFile(OpPic.FileName);
                    Result = true;
                }
            }
            finally
            {
                OpPic.Free();
            }
            return Result;
        }
        
        // function LMDCPGetFont3D(aFont3D: TLMD3DCaption): Boolean;
        public static bool LMDCPGetFont3D(ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption aFont3D)
        {
            ZALNETOR.Vcl.pZALNETORFontFXEditorDlg.TLMDFxEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORFontFXEditorDlg.TLMDFxEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORFontFXEditorDlg.TLMDFxEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // The caption is copied into the preview's FontFX before the form is customised
                // for 3D captions.
                EditorForm.test.FontFX.Assign(aFont3D);
                EditorForm.Caption = "3DCaption-Editor";
                // Adds fsCheckSystemGradient to the styler's existing options without clearing the
                // others. The rt and anglev controls are then hidden before SetLabels runs.
                EditorForm.fs.Options = EditorForm.fs.Options | 
                  ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsCheckSystemGradient;
                EditorForm.rt.Visible = false;
                EditorForm.anglev.Visible = false;
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    // The preview's FontFX is cast to the 3D caption type with as before being
                    // assigned back to aFont3D.
                    aFont3D.Assign(EditorForm.test.FontFX as ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption);
                    Result = true;
                }
            }
            finally
            {
                // As in LMDCPGetDateTimeFormat, Release is used, so the form is freed only after
                // its pending messages have been handled.
                EditorForm.Release();
            }
            return Result;
        }
        
        // function LMDCPGetFontFx(aFontFx: TLMDFxCaption): Boolean;
        public static bool LMDCPGetFontFx(ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption aFontFx)
        {
            ZALNETOR.Vcl.pZALNETORFontFXEditorDlg.TLMDFxEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORFontFXEditorDlg.TLMDFxEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORFontFXEditorDlg.TLMDFxEditorDlg(
              
              null));
            try
            {
                // Uses the same editor form as LMDCPGetFont3D but with a null owner, and its rt
                // and anglev controls stay visible.
                EditorForm.Caption = "FxCaption-Editor";
                EditorForm.fs.Options = EditorForm.fs.Options | 
                  ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsCheckSystemGradient;
                // The caller's position is saved before the dialog opens. The Assign on OK copies
                // the preview's whole caption, and the saved PosX and PosY are put back
                // afterwards.
                int PX = aFontFx.PosX, PY = aFontFx.PosY;
                EditorForm.test.FontFX.Assign(aFontFx);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    aFontFx.Assign(EditorForm.test.FontFX);
                    // Restores the position saved earlier. With PosX 12 and PosY 5 on entry, the
                    // caption still has 12 and 5 after OK, whatever the preview held.
                    aFontFx.PosX = (ushort)PX;
                    aFontFx.PosY = (ushort)PY;
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetFont(aFont: TFont): Boolean;
        public static bool LMDCPGetFont(Borland.Vcl.Graphics.TFont aFont)
        {
            // The dialog is created outside the try, so Result is always assigned inside the try
            // before any normal return.
            Borland.Vcl.Dialogs.TFontDialog FontDialog = new Borland.Vcl.Dialogs.TFontDialog(
                                                           null);
            bool Result;
            try
            {
                // The dialog starts from the caller's font. The caller's font is updated only
                // through the Assign below, after confirmation.
                FontDialog.Font = aFont;
                FontDialog.HelpContext = (Borland.Vcl.Classes.THelpContext)(25000);
                // Adds fdForceFontExist and fdShowHelp to the options already present, limiting
                // the choice to fonts that exist and showing a Help button.
                FontDialog.Options = FontDialog.Options | 
                                     (
                                     Borland.Vcl.Dialogs.TFontDialogOptions.fdForceFontExist | 
                                     Borland.Vcl.Dialogs.TFontDialogOptions.fdShowHelp);
                // The return value of Execute is both the method's result and the condition for
                // writing the chosen font back.
                Result = FontDialog.Execute();
                if (Result)
                    aFont.Assign(FontDialog.Font);
            }
            finally
            {
                FontDialog.Free();
            }
            return Result;
        }
        
        // function LMDCPGetZALNETORCaption(aCaption: TLMDCaption; AllowMultiline: Boolean): Boolean;
        public static bool LMDCPGetZALNETORCaption(ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption aCaption, 
          bool AllowMultiline)
        {
            ZALNETOR.Vcl.pZALNETORCaptionEditorDlg.TLMDCaptionEditorDlg EditorForm=null;
            bool Result=false;
            EditorForm = (ZALNETOR.Vcl.pZALNETORCaptionEditorDlg.TLMDCaptionEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORCaptionEditorDlg.TLMDCaptionEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                EditorForm.test.Caption.Assign(aCaption);
                // The multi-line option is only shown when the caller allows it. The caption is
                // still copied in and out as a whole either way.
                EditorForm.MultiLineCheckBox.Visible = AllowMultiline;
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    aCaption.Assign(EditorForm.test.Caption);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetFillObject(aFillObject: TLMDFillObject): Boolean;
        public static bool LMDCPGetFillObject(
          ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject aFillObject)
        {
            ZALNETOR.Vcl.pZALNETORFillObjectEditorDlg.TLMDFillEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORFillObjectEditorDlg.TLMDFillEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORFillObjectEditorDlg.TLMDFillEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                EditorForm.Caption = "FillObject-Editor";
                // Called after the caption is set and before the fill object is loaded into the
                // preview.
                EditorForm.fs.ForceNCPaint();
                EditorForm.test.FillObject.Assign(aFillObject);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    // Written back only on OK. The caller's fill object is otherwise left exactly
                    // as passed in.
                    aFillObject.Assign(EditorForm.test.FillObject);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetStrings(aList: TStrings): Boolean;
        public static bool LMDCPGetStrings(Borland.Vcl.Classes.TStrings aList)
        {
            ZALNETOR.Vcl.pZALNETORStringsEditorDlg.TLMDFrmStringEditor EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORStringsEditorDlg.TLMDFrmStringEditor)(
              new ZALNETOR.Vcl.pZALNETORStringsEditorDlg.TLMDFrmStringEditor(
              
              null));
            try
            {
                // Hides ZALNETORButton2 and moves the tools panel to x = 110 before the lines are
                // loaded, changing the layout only for this use of the form.
                EditorForm.ZALNETORButton2.Visible = false;
                EditorForm.tools.Left = 110;
                // Lines are copied into the memo, and copied back to aList only on OK.
                EditorForm.StrList.Lines.Assign(aList);
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    aList.Assign(EditorForm.StrList.Lines);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetShadow(aShadow: TLMDShadow): Boolean;
        public static bool LMDCPGetShadow(ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow aShadow)
        {
            ZALNETOR.Vcl.pZALNETORShadowEditorDlg.TLMDShadowEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORShadowEditorDlg.TLMDShadowEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORShadowEditorDlg.TLMDShadowEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // The shadow is edited on the preview's copy. The caller's shadow changes only
                // when the user confirms.
                EditorForm.test.Shadow.Assign(aShadow);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    aShadow.Assign(EditorForm.test.Shadow);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetShapeFill(aShapeFill: TLMDShapeFill): Boolean;
        public static bool LMDCPGetShapeFill(
          ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill aShapeFill)
        {
            ZALNETOR.Vcl.pZALNETORFillObjectEditorDlg.TLMDFillEditorDlg EditorForm = null;
            bool Result = false;
            // Reuses the fill-object editor for shape fills. The lines that follow adapt that form
            // for this use.
            EditorForm=(ZALNETOR.Vcl.pZALNETORFillObjectEditorDlg.TLMDFillEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORFillObjectEditorDlg.TLMDFillEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                EditorForm.Caption = "ShapeFill-Editor";
                // Hides ck1–ck3, btest and btnbrush, and shows info, before the fill is loaded and
                // SetLabels runs.
                EditorForm.ck1.Visible = false;
                EditorForm.ck2.Visible = false;
                EditorForm.ck3.Visible = false;
                EditorForm.btest.Visible = false;
                EditorForm.btnbrush.Visible = false;
                EditorForm.info.Visible = true;
                EditorForm.test.FillObject.Assign(aShapeFill);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    // The preview's FillObject is cast to the shape-fill type with as before being
                    // assigned back.
                    aShapeFill.Assign(EditorForm.test.FillObject as ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill
                      );
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetShape(aShape: TLMDShapeType): TLMDShapeType;
        public static ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType LMDCPGetShape(
          ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType aShape)
        {
            ZALNETOR.Vcl.pZALNETORShapeEditorDlg.TLMDShapeEditorDlg EditorForm = null;
            // Defaults to the incoming shape, so Cancel returns it unchanged.
            ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType Result = aShape;
            EditorForm=(ZALNETOR.Vcl.pZALNETORShapeEditorDlg.TLMDShapeEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORShapeEditorDlg.TLMDShapeEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                EditorForm.test.Shape = aShape;
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                    Result = EditorForm.test.Shape;
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetDateList(aValue: TLMDDateList): Boolean;
        public static bool LMDCPGetDateList(ZALNETOR.Vcl.ZALNETORDateL.TLMDDateList aValue)
        {
            int I, Cnt;
            ZALNETOR.Vcl.pZALNETORDateListEditorDlg.TLMDDateListEditorDlg EditorForm=null;
            ZALNETOR.Vcl.ZALNETORDateL.TLMDDateListRecord Rec=new ZALNETOR.Vcl.ZALNETORDateL.TLMDDateListRecord();
            ZALNETOR.Vcl.ZALNETORDateL.TLMDDateListRecord Item;
            string Str;
            byte[] Bytes;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORDateListEditorDlg.TLMDDateListEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORDateListEditorDlg.TLMDDateListEditorDlg(
              
              null));
            try
            {
                Cnt = aValue.Count - 1;
                I = 0;
                if (Cnt >= I) 
                    do {
                        Item = aValue[I];
                        // Each record becomes one line: date, then time, then text, separated by
                        // ';'. DateString is length-prefixed: byte 0 holds the count and the text
                        // starts at index 1. A prefix of 5 decodes bytes 1 to 5 with the system
                        // default encoding.
                        EditorForm.DList.Items.Add(Borland.Vcl.SysUtils.Unit.DateToStr(Item.Date)+
                          ";"+Borland.Vcl.SysUtils.Unit.TimeToStr(Item.Date)+";"+
                          System.Text.Encoding.Default.GetString(Item.DateString, 1, 
                          Item.DateString[0])
                        );
                        I++;
                    } while (I != (Cnt+1));
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    // The caller's list is cleared before parsing. If a line fails to parse, the
                    // exception leaves aValue holding only the records added so far.
                    aValue.Clear();
                    I = 0;
                    // Same inclusive-loop shape as the loading loop, now over the dialog's edited
                    // lines.
                    Cnt = EditorForm.DList.Items.Count - 1;
                    if (Cnt >= I)
                        do {
                            Str = EditorForm.DList.Items.get_Strings(I);
                            // Takes the text before the first ';' as the date. A line with no ';'
                            // gives Pos 0, so Copy returns an empty string for StrToDate.
                            Rec.Date = Borland.Vcl.SysUtils.Unit.StrToDate(
                                         Borland.Delphi.System.Unit.Copy(Str, 1, 
                                           Borland.Delphi.System.Unit.Pos(";", Str)-
                                           1));
                            // Removes everything up to and including the first ';', leaving
                            // "time;text".
                            Borland.Delphi.System.Unit.Delete(ref Str, 1, 
                                     Borland.Delphi.System.Unit.Pos(";", Str));
                            // The time part is added to the date value, so the whole-day part
                            // comes from the date and the fraction from the time.
                            Rec.Date = (Borland.Delphi.System.TDateTime)(Rec.Date+
                                       Borland.Vcl.SysUtils.Unit.StrToTime(
                                       Borland.Delphi.System.Unit.Copy(Str, 1, 
                                         Borland.Delphi.System.Unit.Pos(";", Str)-
                                         1)));
                            // After this second removal, Str holds only the free text, which may
                            // itself contain further ';' characters.
                            Borland.Delphi.System.Unit.Delete(ref Str, 1, 
                                     Borland.Delphi.System.Unit.Pos(";", Str));
                            Bytes = System.Text.Encoding.Default.GetBytes(Str);
                            // A fresh 41-byte buffer is created on each pass: one length byte plus
                            // up to 40 text bytes. Rec itself is reused for every line.
                            Rec.DateString = new byte[41];
                            // Text longer than 40 bytes is cut off. A 50-byte text stores the
                            // length 40 and copies bytes 0–39 into positions 1–40.
                            Rec.DateString[0] = (byte)Math.Min(Bytes.Length, 40);
                            Array.Copy(Bytes, 0, Rec.DateString, 1, Rec.DateString[0]);
                            // AddDate runs once per dialog line, so the rebuilt list has exactly
                            // as many records as the dialog had lines.
                            aValue.AddDate(Rec);
                            I++;
                        } while (I != (Cnt+1));
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetTeeth(aTeeth: TLMDTeeth): Boolean;
        public static bool LMDCPGetTeeth(ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeeth aTeeth)
        {
            ZALNETOR.Vcl.pZALNETORTeethEditorDlg.TLMDTeethEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORTeethEditorDlg.TLMDTeethEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORTeethEditorDlg.TLMDTeethEditorDlg(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // The teeth settings go through the preview's Teeth object and come back with
                // Assign only on OK.
                EditorForm.test.Teeth.Assign(aTeeth);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    aTeeth.Assign(EditorForm.test.Teeth);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetDateTime(aDateTime: TLMDDateTime): Boolean;
        public static bool LMDCPGetDateTime(ZALNETOR.Vcl.ZALNETORDateTime.TLMDDateTime aDateTime)
        {
            ZALNETOR.Vcl.pZALNETORDateTimeEditorDlg.TLMDFrmDateTimeEditor EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORDateTimeEditorDlg.TLMDFrmDateTimeEditor)(
              new ZALNETOR.Vcl.pZALNETORDateTimeEditorDlg.TLMDFrmDateTimeEditor(
              Borland.Vcl.Forms.Unit.Application));
            try
            {
                // Six separate spin edits are loaded from the date-time parts. Nothing here checks
                // whether they form a valid calendar date.
                EditorForm.DayEdit.Value = aDateTime.Day;
                EditorForm.MonthEdit.Value = aDateTime.Month;
                EditorForm.YearEdit.Value = aDateTime.Year;
                EditorForm.HourEdit.Value = aDateTime.Hour;
                EditorForm.MinuteEdit.Value = aDateTime.Minute;
                EditorForm.SecondEdit.Value = aDateTime.Second;
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    // Day, month, hour, minute and second are narrowed to byte in unchecked C#, so
                    // an entry of 256 would become 0. Year stays an int.
                    aDateTime.Day = (byte)(EditorForm.DayEdit.
                                    AsInteger());
                    aDateTime.Month = (byte)(EditorForm.MonthEdit.AsInteger());
                    aDateTime.Year = EditorForm.YearEdit.AsInteger();
                    aDateTime.Hour = (byte)(EditorForm.HourEdit.
                                     AsInteger());
                    aDateTime.Minute = (byte)(EditorForm.MinuteEdit.AsInteger());
                    aDateTime.Second = (byte)(EditorForm.SecondEdit.AsInteger());
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetTransparent(aTransparent: TLMDTransparent): Boolean;
        public static bool LMDCPGetTransparent(
          ZALNETOR.Vcl.ZALNETORTransparent.TLMDTransparent aTransparent)
        {
            ZALNETOR.Vcl.pZALNETORTransparentEditorDlg.TLMDTransparentEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORTransparentEditorDlg.TLMDTransparentEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORTransparentEditorDlg.TLMDTransparentEditorDlg(
              
              null));
            try
            {
                // The transparency settings go through the preview's TransparentStyle object.
                EditorForm.test.TransparentStyle.Assign(aTransparent);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    // Result is set before the write-back here. If Assign raises, the exception
                    // still leaves the method, so no true value is returned.
                    Result = true;
                    aTransparent.Assign(EditorForm.test.TransparentStyle);
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetSmallBar(aSmBarOptions: TLMDSmallBar): Boolean;
        public static bool LMDCPGetSmallBar(ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar aSmBarOptions)
        {
            ZALNETOR.Vcl.pZALNETORSmallBarEditorDlg.TLMDSmallBarEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pZALNETORSmallBarEditorDlg.TLMDSmallBarEditorDlg)(
              new ZALNETOR.Vcl.pZALNETORSmallBarEditorDlg.TLMDSmallBarEditorDlg(
              
              null));
            try
            {
                // SmallBar options are copied in, edited on the preview and copied back only when
                // the dialog returns mrOk.
                EditorForm.test.SmallBar.Assign(aSmBarOptions);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    aSmBarOptions.Assign(EditorForm.test.SmallBar);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetLED(aLed: TLMDLED): Boolean;
        public static bool LMDCPGetLED(ZALNETOR.Vcl.LMDLED.TLMDLED aLed)
        {
            ZALNETOR.Vcl.pLMDLEDEditorDlg.TLMDLEDEditorDlg EditorForm = null;
            bool Result = false;
            EditorForm=(ZALNETOR.Vcl.pLMDLEDEditorDlg.TLMDLEDEditorDlg)(
              new ZALNETOR.Vcl.pLMDLEDEditorDlg.TLMDLEDEditorDlg(
              
              null));
            try
            {
                // The LED settings go through the preview's LED object. As in LMDCPGetTransparent,
                // Result is set before the Assign back.
                EditorForm.test.LED.Assign(aLed);
                EditorForm.SetLabels();
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    Result = true;
                    aLed.Assign(EditorForm.test.LED);
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
        
        // function LMDCPGetFilter(aValue: TLMDListItemClassType): String;
        public static string LMDCPGetFilter(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType aValue)
        {
            // Starts empty, so any item class type other than the six listed below makes the
            // method return "".
            string Result = "";
            // Chooses the descriptive prefix. For example, icWave gives "Wave" and icStringList
            // gives "String".
            switch (aValue) {
                case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icImageList:
                    Result = "Image";
                    break;
                case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icWave:
                    Result = "Wave";
                    break;
                case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icRTF:
                    Result = "RTF";
                    break;
                case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icGeneric:
                    Result = "Generic";
                    break;
                case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap:
                    Result = "Bitmap";
                    break;
                case ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icStringList:
                    Result = "String";
                    break;
            }
            // Builds a file-dialog filter as "description|pattern". For icWave with suffix S, this
            // gives "WaveList-Files (*S)|*S". Both halves use the same LMDICGetSuffix(aValue,
            // true) result.
            if (Result != "")
                Result = (string)(Result + "List-Files (*" + ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.LMDICGetSuffix(
                                                               aValue, true) + ")|*" + ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.LMDICGetSuffix(
                                                                                         aValue, 
                                                                                         true));
            return Result;
        }
        
        // function LMDCPGetPointList(aValue: TLMDPointList): Boolean;
        public static bool LMDCPGetPointList(ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList aValue)
        {
            ZALNETOR.Vcl.pZALNETORPointListEditorDlg.TfrmTLMDPointListEditor EditorForm=null;
            bool Result=false;
            // Created with a null owner, so the Free in finally is the only release.
            EditorForm = (ZALNETOR.Vcl.pZALNETORPointListEditorDlg.TfrmTLMDPointListEditor)(
              new ZALNETOR.Vcl.pZALNETORPointListEditorDlg.TfrmTLMDPointListEditor(
              
              null));
            try
            {
                // Unlike the Assign-based editors, loading and saving are done by the form's
                // SetPointList and GetPointList. GetPointList is called only after OK.
                EditorForm.SetPointList(aValue);
                if (EditorForm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                {
                    EditorForm.GetPointList(aValue);
                    Result = true;
                }
            }
            finally
            {
                EditorForm.Free();
            }
            return Result;
        }
    }
}
