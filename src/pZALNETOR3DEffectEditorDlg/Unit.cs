/*
 * Renders button and caption bitmaps: one routine paints a caption's text onto a silver bitmap
 * sized to fit it, and another grows outlines around a source image to build raised, pressed and
 * dithered disabled faces. The outline routine runs BevelWidth + 2 passes, each reading a snapshot
 * of the growing image and painting one ring further out. In glass mode it first calls the
 * semi-transparency helper to turn one color into a checkerboard. FDoTerminate is shared state:
 * the outline routine polls it between pixels while reporting progress, and ResetTerminateRequest
 * clears it.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Buttons;
using ZALNETOR;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.pZALNETOR3DEffectEditorDlg
{
	#region Register new Attributes
	#endregion

	public class Unit
	{
		/// <summary>
		/// Polled only while a progress bar is passed to ZALNETORDrawButton3D; setting it true makes
		/// that call free its work bitmaps and return false.
		/// </summary>
		public static bool FDoTerminate = false;

    static Unit()
    {
      ResetTerminateRequest();
    }

    /// <summary>
    /// Sizes aBmp to the caption's text, fills it with clSilver and draws the text into it.
    /// Measuring from an empty rectangle writes the extent back into r, so r.Right and r.Bottom
    /// become the width and height. OffsetRect then moves r to the origin so drawing starts at 0,0.
    /// Flag 32 is added for single-line or rotated text, and 2048 only for a positive FontFX angle.
    /// </summary>
    public static void ZALNETORDrawCaptionFace(ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption aCaption, Borland.Vcl.Graphics.TBitmap aBmp)
    {
      ushort f1, f2;
		  Borland.Vcl.Types.TRect r;
      r = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
      ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalcExt(aBmp.Canvas, aCaption.Caption, aCaption.FontFX, ref r, aCaption.Font, aCaption.MultiLine, true, 0, 0);
      aBmp.Width = r.Right;
      aBmp.Height = r.Bottom;

      aBmp.Canvas.Brush.Color = Borland.Vcl.Graphics.Unit.clSilver;
      aBmp.Canvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, aBmp.Width, aBmp.Height));
      aBmp.Canvas.Brush.Color = Borland.Vcl.Graphics.Unit.clSilver;
      aBmp.Canvas.Font = aCaption.Font;
      Borland.Vcl.Types.Unit.OffsetRect(ref r, - r.Left,  - r.Top);
      f1 = (64 | 16);
      // The alignment flag comes from a table indexed by the ordinal value of the caption's
      // alignment.
      f2 = (ushort)(ZALNETOR.Vcl.ZALNETORGraph.Unit.TLMDALIGNFLAGS[(byte)aCaption.Alignment]);
      if (!aCaption.MultiLine || aCaption.FontFX.Angle != 0) f1 = (ushort)(f1 | 32);
      if (aCaption.FontFX.Angle > 0) f2 = (ushort)(f2 | 2048);
       ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(aBmp.Canvas, aCaption.Caption, aCaption.FontFX, r, f1|f2, (ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles)10, ref r);
    }

    /// <summary>
    /// Builds three button faces from ASrcBitmap, each BevelWidth pixels larger on every side; a 20
    /// x 10 source with BevelWidth 3 gives 26 x 16 bitmaps. DownB holds the source at offset
    /// BevelWidth, and DownB2 holds it one pixel further right and down. DisabledB starts as a copy
    /// of DownB. The outputs are written only after the last pass, so a stop request leaves them
    /// unchanged.
    /// </summary>
    public static bool ZALNETORDrawButton3D([System.Runtime.InteropServices.In] Borland.Vcl.Graphics.TBitmap ASrcBitmap, Borland.Vcl.Graphics.TBitmap AnUpBitmap, Borland.Vcl.Graphics.TBitmap ADownBitmap, Borland.Vcl.Graphics.TBitmap ADisabledBitmap, Borland.Vcl.Graphics.TColor TransparentCl, Borland.Vcl.Graphics.TColor LightCl, Borland.Vcl.Graphics.TColor ShadowCl, Borland.Vcl.Graphics.TColor DisabledCl, Borland.Vcl.Graphics.TColor OpaqueGlassColor, Borland.Vcl.Graphics.TColor TransparentGlassColor, Borland.Vcl.Graphics.TColor BevelCl, bool OpaqueGlass, int BevelWidth, ZALNETOR.Vcl.ZALNETORProgress.TLMDProgress aProgBar)
    {
      bool Result = false;
      bool True = true;
      int i, j;
      Borland.Vcl.Graphics.TBitmap Work;
      int tw; 
      Borland.Vcl.Graphics.TBitmap UpB, SrcB, DownB, DownB2, DisabledB;
      bool DoProgress = false;
      int Step;
      int LasProgress = 0;
      Step = 0;
      if (aProgBar != null) DoProgress = true;
      SrcB = new Borland.Vcl.Graphics.TBitmap();
      SrcB.Assign(ASrcBitmap);
      // With OpaqueGlass, pixels of TransparentGlassColor in the copy become a checkerboard of
      // TransparentCl and OpaqueGlassColor before any outline work.
      if (OpaqueGlass == True) ZALNETORMakeBmpSemiTransparent(SrcB, TransparentCl, TransparentGlassColor, OpaqueGlassColor);
      UpB = new Borland.Vcl.Graphics.TBitmap();
      DownB = new Borland.Vcl.Graphics.TBitmap();
      DownB2 = new Borland.Vcl.Graphics.TBitmap();
      DisabledB = new Borland.Vcl.Graphics.TBitmap();
      Work = new Borland.Vcl.Graphics.TBitmap();
      UpB.Assign(SrcB);
      DownB.Assign(SrcB);
      DownB2.Assign(SrcB);
      UpB.Width = SrcB.Width + 2*BevelWidth;
      UpB.Height = SrcB.Height + 2*BevelWidth;
      UpB.Canvas.Pen.Color = TransparentCl;
      UpB.Canvas.Pen.Width = BevelWidth+1;
      UpB.Canvas.Rectangle(0, 0, UpB.Width, UpB.Height);
      UpB.Canvas.Draw(BevelWidth, BevelWidth, SrcB);
      DownB.Width = SrcB.Width + 2*BevelWidth;
      DownB.Height = SrcB.Height + 2*BevelWidth;
      DownB.Canvas.Brush.Color = TransparentCl;
      DownB.Canvas.Pen.Color = TransparentCl;
      DownB.Canvas.Rectangle(0, 0, DownB.Width, DownB.Height);
      DownB.Canvas.Draw(BevelWidth, BevelWidth, SrcB);
      DownB2.Width = SrcB.Width + 2*BevelWidth;
      DownB2.Height = SrcB.Height + 2*BevelWidth;
      DownB2.Canvas.Brush.Color = TransparentCl;
      DownB2.Canvas.Pen.Color = TransparentCl;
      DownB2.Canvas.Rectangle(0, 0, DownB2.Width, DownB2.Height);
      DownB2.Canvas.Draw(BevelWidth+1, BevelWidth+1, SrcB);
      DisabledB.Assign(DownB);
      // Each pass reads Work, a snapshot of DownB, and paints into DownB, DisabledB and DownB2.
      // Pixels painted in one pass are no longer TransparentCl in the next snapshot, so the
      // outline moves one pixel outward per pass. Passes 1 to BevelWidth use LightCl and ShadowCl,
      // and pass BevelWidth + 1 uses BevelCl. Pass BevelWidth + 2 paints BevelCl only into DownB2,
      // from the top, left and corner tests.
      for (tw = 1; tw <= (BevelWidth + 2); tw++)
      {
        // Testing a copy keeps pixels painted earlier in this pass from being tested again in the
        // same pass.
        Work.Assign(DownB);
        for (j = 0; j <= (Work.Height - 1); j++)
        {
          for (i = 0; i <= (Work.Width - 1); i++)
          {
            if (Work.Canvas.get_Pixels(i, j) != TransparentCl)
            {
              if (i < Work.Width && j < Work.Height && tw < (BevelWidth + 2))
              {
                // This test and the next two cover the bottom and right edges. DownB and DisabledB
                // get ShadowCl there, or BevelCl on pass BevelWidth + 1, while DownB2 gets
                // LightCl, which gives the pressed face the reverse shading.
                if (Work.Canvas.get_Pixels(i, j + 1) == TransparentCl && Work.Canvas.get_Pixels(i - 1, j + 1) == TransparentCl)
                {
                  if (tw < (BevelWidth + 1))
                  {
                    DownB.Canvas.set_Pixels(i - 1, j + 1, ShadowCl);
                    DisabledB.Canvas.set_Pixels(i - 1, j + 1, ShadowCl);
                    DownB2.Canvas.set_Pixels(i, j + 2, LightCl);
                  }
                  else
                  {
                    DownB.Canvas.set_Pixels(i - 1, j + 1, BevelCl);
                    DisabledB.Canvas.set_Pixels(i - 1, j + 1, BevelCl);
                  }
                }
                if (Work.Canvas.get_Pixels(i - 1, j) != TransparentCl && Work.Canvas.get_Pixels(i, j - 1) != TransparentCl && Work.Canvas.get_Pixels(i + 1, j + 1) == TransparentCl && Work.Canvas.get_Pixels(i, j + 1) == TransparentCl && Work.Canvas.get_Pixels(i + 1, j) == TransparentCl)
                {
                  if (tw < (BevelWidth + 1))
                  {
                    DownB.Canvas.set_Pixels(i + 1, j + 1, ShadowCl);
                    DownB.Canvas.set_Pixels(i, j + 1, ShadowCl);
                    DownB.Canvas.set_Pixels(i + 1, j, ShadowCl);
                    DisabledB.Canvas.set_Pixels(i + 1, j + 1, ShadowCl);
                    DisabledB.Canvas.set_Pixels(i, j + 1, ShadowCl);
                    DisabledB.Canvas.set_Pixels(i + 1, j, ShadowCl);
                    DownB2.Canvas.set_Pixels(i + 2, j + 2, LightCl);
                    DownB2.Canvas.set_Pixels(i + 1, j + 2, LightCl);
                    DownB2.Canvas.set_Pixels(i + 2, j + 1, LightCl);
                  }
                  else
                  {
                    DownB.Canvas.set_Pixels(i + 1, j + 1, BevelCl);
                    DownB.Canvas.set_Pixels(i, j + 1, BevelCl);
                    DownB.Canvas.set_Pixels(i + 1, j, BevelCl);
                    DisabledB.Canvas.set_Pixels(i + 1, j + 1, BevelCl);
                    DisabledB.Canvas.set_Pixels(i, j + 1, BevelCl);
                    DisabledB.Canvas.set_Pixels(i + 1, j, BevelCl);
                  }
                }
                if (Work.Canvas.get_Pixels(i + 1, j) == TransparentCl && Work.Canvas.get_Pixels(i + 1, j - 1) == TransparentCl)
                {
                  if (tw < (BevelWidth + 1))
                  {
                    DownB.Canvas.set_Pixels(i + 1, j - 1, ShadowCl);
                    DisabledB.Canvas.set_Pixels(i + 1, j - 1, ShadowCl);
                    DownB2.Canvas.set_Pixels(i + 2, j, LightCl);
                  }
                  else
                  {
                    DownB.Canvas.set_Pixels(i + 1, j - 1, BevelCl);
                    DisabledB.Canvas.set_Pixels(i + 1, j - 1, BevelCl);
                  }
                }
              }
              // Top edge: DownB and DisabledB get LightCl and DownB2 gets ShadowCl. In glass mode
              // the highlight is skipped where the source pixel above is TransparentGlassColor;
              // subtracting BevelWidth undoes the padding to find that pixel.
              if (j > 0 && Work.Canvas.get_Pixels(i, j - 1) == TransparentCl)
                if (!OpaqueGlass || ASrcBitmap.Canvas.get_Pixels(i - BevelWidth, j - BevelWidth - 1) != TransparentGlassColor)
                {
                  if (tw < (BevelWidth + 1))
                  {
                    DownB.Canvas.set_Pixels(i, j - 1, LightCl);
                    DisabledB.Canvas.set_Pixels(i, j - 1, LightCl);
                    DownB2.Canvas.set_Pixels(i + 1, j, ShadowCl);
                  }
                  else
                    if (tw < (BevelWidth + 2))
                  {
                    DownB.Canvas.set_Pixels(i, j - 1, BevelCl);
                    DisabledB.Canvas.set_Pixels(i, j - 1, BevelCl);
                    DownB2.Canvas.set_Pixels(i + 1, j, BevelCl);
                  }
                  else DownB2.Canvas.set_Pixels(i, j, BevelCl);
                }
              // Left edge, handled like the top edge, with the glass test looking one pixel to the
              // left in source coordinates.
              if (i > 0 && Work.Canvas.get_Pixels(i - 1, j) == TransparentCl)
                if (!OpaqueGlass || ASrcBitmap.Canvas.get_Pixels(i - BevelWidth - 1, j - BevelWidth) != TransparentGlassColor)
                {
                  if (tw < (BevelWidth + 1))
                  {
                    DownB.Canvas.set_Pixels(i - 1, j, LightCl);
                    DisabledB.Canvas.set_Pixels(i - 1, j, LightCl);
                    DownB2.Canvas.set_Pixels(i, j + 1, ShadowCl);
                  }
                  else
                    if (tw < (BevelWidth + 2))
                  {
                    DownB.Canvas.set_Pixels(i - 1, j, BevelCl);
                    DisabledB.Canvas.set_Pixels(i - 1, j, BevelCl);
                    DownB2.Canvas.set_Pixels(i, j + 1, BevelCl);
                  }
                  else DownB2.Canvas.set_Pixels(i, j, BevelCl);
                }
              // Upper-left outer corner, where the pixels to the right and below are filled but
              // the three neighbors above and to the left are not. It fills the three corner
              // pixels so that the diagonal gets the same shading as the straight edges.
              if (i > 0 && j > 0 && Work.Canvas.get_Pixels(i + 1, j) != TransparentCl && Work.Canvas.get_Pixels(i, j + 1) != TransparentCl && Work.Canvas.get_Pixels(i - 1, j - 1) == TransparentCl && Work.Canvas.get_Pixels(i, j - 1) == TransparentCl && Work.Canvas.get_Pixels(i - 1, j) == TransparentCl)
              {
                if (tw < (BevelWidth + 1))
                {
                  DownB.Canvas.set_Pixels(i - 1, j - 1, LightCl);
                  DownB.Canvas.set_Pixels(i, j - 1, LightCl);
                  DownB.Canvas.set_Pixels(i - 1, j, LightCl);
                  DisabledB.Canvas.set_Pixels(i - 1, j - 1, LightCl);
                  DisabledB.Canvas.set_Pixels(i, j - 1, LightCl);
                  DisabledB.Canvas.set_Pixels(i - 1, j, LightCl);
                  DownB2.Canvas.set_Pixels(i, j, ShadowCl);
                  DownB2.Canvas.set_Pixels(i + 1, j, ShadowCl);
                  DownB2.Canvas.set_Pixels(i, j + 1, ShadowCl);
                }
                else
                {
                  if (tw < (BevelWidth + 2))
                  {
                    DownB.Canvas.set_Pixels(i - 1, j - 1, BevelCl);
                    DownB.Canvas.set_Pixels(i, j - 1, BevelCl);
                    DownB.Canvas.set_Pixels(i - 1, j, BevelCl);
                    DisabledB.Canvas.set_Pixels(i - 1, j - 1, BevelCl);
                    DisabledB.Canvas.set_Pixels(i, j - 1, BevelCl);
                    DisabledB.Canvas.set_Pixels(i - 1, j, BevelCl);
                    DownB2.Canvas.set_Pixels(i, j, BevelCl);
                    DownB2.Canvas.set_Pixels(i + 1, j, BevelCl);
                    DownB2.Canvas.set_Pixels(i, j + 1, BevelCl);
                  }
                  else
                  {
                    DownB2.Canvas.set_Pixels(i, j, BevelCl);
                    DownB2.Canvas.set_Pixels(i + 1, j, BevelCl);
                    DownB2.Canvas.set_Pixels(i, j + 1, BevelCl);
                  }
                }
              }
              // On the first pass only, DisabledB gets DisabledCl where exactly one of i and j is
              // even, such as at (1,0) or (0,1), which dithers the shape.
              if (tw == 1 && (((i % 2) == 0) ^ ((j % 2) == 0))) DisabledB.Canvas.set_Pixels(i, j, DisabledCl);
            }
            // With a progress bar, pending messages are processed after every pixel, so queued
            // input runs before the flag is checked.
            if (DoProgress)
            {
              Borland.Vcl.Forms.Unit.Application.ProcessMessages();
              if (FDoTerminate)
              {
                // A stop request frees all six work bitmaps and returns at once, before any output
                // bitmap is assigned.
                UpB.Free();
                SrcB.Free();
                DownB.Free();
                DownB2.Free();
                DisabledB.Free();
                Work.Free();
                return Result;
              }
              // Gives the percent of pixel rows done across all passes: with BevelWidth 2 and a
              // height of 10, pass 3 at row 0 gives (2*10 + 0) / (4*10) * 100 = 50. The bar is
              // updated only when this integer changes.
              Step = Convert.ToInt32((Math.Round(((double)((tw - 1) * Work.Height + j))) / (double)((BevelWidth + 2) * Work.Height)) * 100);
              if (LasProgress != Step)
              {
                LasProgress = Step;
                aProgBar.Position = (TLMDPercent)LasProgress;
              }
            }
          }
        }
        // Intermediate passes copy DownB into SrcB. After the final pass, the up, down and
        // disabled outputs receive DownB, DownB2 and DisabledB, and the work bitmaps are freed.
        if (tw < (BevelWidth + 2)) SrcB.Assign(DownB);
        else
        {
          AnUpBitmap.Assign(DownB);
          ADownBitmap.Assign(DownB2);
          ADisabledBitmap.Assign(DisabledB);
          UpB.Free();
          SrcB.Free();
          DownB.Free();
          DownB2.Free();
          DisabledB.Free();
          Work.Free();
        }
      }
      return Result;
    }

    /// <summary>
    /// Replaces every pixel of SemiTranspCol with a checkerboard: it becomes TranspCol where
    /// exactly one of i and j is even and ShadowCol otherwise, so (1,0) turns to TranspCol and
    /// (0,0) to ShadowCol. Other colors stay. Tests read SrcSemi while writes go to SrcBitmap,
    /// which is then assigned back to ADestBitmap. The method returns true in every case.
    /// </summary>
    public static bool ZALNETORMakeBmpSemiTransparent(Borland.Vcl.Graphics.TBitmap ADestBitmap, Borland.Vcl.Graphics.TColor TranspCol, Borland.Vcl.Graphics.TColor SemiTranspCol, Borland.Vcl.Graphics.TColor ShadowCol)
    {
      int i, j;
      Borland.Vcl.Graphics.TBitmap SrcSemi;
      bool Result = true;
      Borland.Vcl.Graphics.TBitmap SrcBitmap = new Borland.Vcl.Graphics.TBitmap();
      SrcSemi = new Borland.Vcl.Graphics.TBitmap();
      SrcBitmap.Width = ADestBitmap.Width;
      SrcBitmap.Height = ADestBitmap.Height;
      SrcBitmap.Canvas.Pen.Color = TranspCol;
      SrcBitmap.Canvas.Draw(0, 0, ADestBitmap);
      SrcSemi.Assign(SrcBitmap);
      for (j = 0; j <= (SrcSemi.Height - 1); j++)
      {
        for (i = 0; i <= (SrcSemi.Width - 1); i++)
        {
          if (SrcSemi.Canvas.get_Pixels(i, j) == SemiTranspCol)
            if (((i % 2) == 0) ^ ((j % 2) == 0)) SrcBitmap.Canvas.set_Pixels(i, j, TranspCol);
            else SrcBitmap.Canvas.set_Pixels(i, j, ShadowCol);
        }
      }
      ADestBitmap.Assign(SrcBitmap);
      SrcBitmap.Free();
      SrcSemi.Free();
      return Result;
    }
    #region Unit Initialization
    /// <summary>
    /// Clears the stop request; the static constructor calls it. ZALNETORDrawButton3D never resets
    /// the flag itself, so a set flag stays set for later runs until this is called.
    /// </summary>
    public static void ResetTerminateRequest()
    {
	    FDoTerminate = false;
    }
    #endregion
	}
}
