/*
 * Lets a user pick an image from an image list for each button state, and shows the choices in an
 * owner-drawn list. FIndices holds one list-index/image-index pair per state, addressed by the
 * state's ordinal, and FImageList supplies the images; both must be set before the form activates,
 * since GetHeighestItem reads them. RefreshList fills the list with blank rows, lbDrawItem paints
 * each row from FIndices, and GetHeighestItem sizes the rows. Each button handler edits FIndices
 * and then refreshes, so it saves and restores the selection because refreshing clears the list.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.Consts;
using Borland.Vcl.ImgList;
using Borland.Vcl.TypInfo;
using Borland.Vcl.Menus;
using Borland.Vcl.Types;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORCustomButtonGroup;
using static Borland.Vcl.TypInfo.Unit;
using static ZALNETOR.Vcl.ZALNETORUtils.Unit;
using static ZALNETOR.Vcl.ZALNETORButtonBase.Unit;
using static ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit;

namespace ZALNETOR.Vcl.pLMDMMButtonFaceEditorDlg
{
  public partial class TLMDButtonFaceDlg : TForm
  {
    public TLMDButton SelectBtn;
    public TLMDButton OKButton;
    public TLMDButton CancelButton;
    public TLMDListBox FaceListBox;
    public TLMDButton nopicture;
    public TLMDButton ClearAll;
    public TLMDSimpleLabel ZALNETORSimpleLabel1;
    public TLMDButton sync;
    public TLMDButton synchot;
    public TLMDButton ZALNETORButton1;
    /// <summary>
    /// Second set of per-state indices, used by ZALNETORButton1Click as the source that is copied
    /// back into FIndices.
    /// </summary>
    public TLMDButtonFaceIndex[] FTempIndices;
    /// <summary>
    /// Working per-state image choices, one entry per TLMDButtonState ordinal; the handlers read
    /// and write it through a byte cast of the row or state ordinal.
    /// </summary>
    public TLMDButtonFaceIndex[] FIndices;
    public TLMDCustomImageList FImageList;

    /// <summary>
    /// Rows are rebuilt first and then sized to the tallest assigned image.
    /// </summary>
    public void FormActivate(object Sender)
    {
      RefreshList();
      FaceListBox.ItemHeight = GetHeighestItem();
    }

    /// <summary>
    /// Rows are blank strings, so all visible content comes from here: the state name in the first
    /// header section, then the image (or a message) in the rest of the row.
    /// </summary>
    public void lbDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
    {
      if (FImageList != null)
      {
        // check first if there are pictures assigned to this item
        FaceListBox.PrepareDrawItem(Rect, State);

        TRect r;
        ushort Flags;
        TCanvas canvas;

        r = Rect;
        Flags = 0;
        canvas = FaceListBox.Canvas;

        // The name cell stops 2 pixels short of the first section's edge, and the image cell
        // starts 2 pixels past it.
        r.Right = r.Left + FaceListBox.Header.Sections[0].Width - 2;
        ZALNETORDrawText(FaceListBox.Canvas, GetEnumName(typeof(TLMDButtonState), Index), null, r, 32);
        r.Left = Rect.Left + FaceListBox.Header.Sections[0].Width + 2;
        // The +2 and -1 leave the image rectangle one pixel lower at the top and one pixel shorter
        // at the bottom.
        r.Top = r.Top + 2;
        r.Top = r.Top - 1;
        r.Bottom = r.Bottom - 1;
        r.Right = Rect.Right - 2;

        if (FImageList.IsValidItem(FIndices[(byte)Index].ListIndex, FIndices[(byte)Index].ImageIndex))
        {
          // A different flags value is passed to DrawExt only when the image is taller than the
          // row; otherwise Flags stays 0.
          if (FImageList.Dimensions((int)FIndices[(byte)Index].ListIndex, 1) > FaceListBox.ItemHeight)
            Flags = 0x0610;
          FImageList.DrawExt(FaceListBox.Canvas, r, Flags, FIndices[(byte)Index].ListIndex, FIndices[(byte)Index].ImageIndex);
        }
        else
          ZALNETORDrawText(FaceListBox.Canvas, "No or no valid picture assigned for this state", null, r, 32);
      }
    }

    /// <summary>
    /// LMDCPGetIML edits the indices through ref and returns true on confirm; only then are they
    /// written back, the row height is recomputed, and the selection is restored after RefreshList
    /// clears it.
    /// </summary>
    public void SelectBtnClick(object Sender)
    {
      if (FaceListBox.ItemIndex != -1)
      {
        ushort itemindex;
        ushort ListIndex;
        ushort ImgIndex;

        itemindex = (ushort)FaceListBox.ItemIndex;
        ListIndex = FIndices[(byte)itemindex].ListIndex;
        ImgIndex = FIndices[(byte)itemindex].ImageIndex;
        if (LMDCPGetIML(FImageList, ref ListIndex, ref ImgIndex))
        {
          FIndices[(byte)itemindex].ListIndex = ListIndex;
          FIndices[(byte)itemindex].ImageIndex = ImgIndex;
          FaceListBox.ItemHeight = GetHeighestItem();
          RefreshList();
          FaceListBox.ItemIndex = itemindex;
        }
      }
    }

    /// <summary>
    /// Like SelectBtnClick this does nothing when ItemIndex is -1, that is when no row is
    /// selected.
    /// </summary>
    public void nopictureClick(object Sender)
    {
      int itemindex = FaceListBox.ItemIndex;
      if (itemindex == -1)
        return;
      // Both indices go back to 0, then the height is recomputed because the removed image may
      // have been the tallest.
      FIndices[(byte)FaceListBox.ItemIndex].ListIndex = 0;
      FIndices[(byte)FaceListBox.ItemIndex].ImageIndex = 0;
      FaceListBox.ItemHeight = GetHeighestItem();
      RefreshList();
      FaceListBox.ItemIndex = itemindex;
    }

    public void ClearAllClick(object Sender)
    {
      int itemindex = FaceListBox.ItemIndex;
      // Resets all entries of FIndices through LMDMMInitFace; ItemHeight is left as it was.
      LMDMMInitFace(ref FIndices);
      RefreshList();
      FaceListBox.ItemIndex = itemindex;
    }

    public void syncClick(object Sender)
    {
      int itemindex = FaceListBox.ItemIndex;

      // The sync and synchot buttons share this handler, and the flag is true only when the
      // synchot button raised the event.
      LMDMMSynchronize(ref FIndices, Sender == synchot);
      RefreshList();
      FaceListBox.ItemIndex = itemindex;
    }

    /// <summary>
    /// The second header section takes the list width minus 112; a 400-pixel list gives it 288.
    /// </summary>
    public void lbResize(object Sender) => FaceListBox.HeaderSections[1].Width = FaceListBox.Width - 112;

    public void ZALNETORButton1Click(object Sender)
    {
      int itemindex = FaceListBox.ItemIndex;

      // FIndices is passed by ref as the target and FTempIndices as the source.
      LMDMMCopyFace(ref FIndices, FTempIndices);

      RefreshList();
      FaceListBox.ItemHeight = GetHeighestItem();
      FaceListBox.ItemIndex = itemindex;
    }

    /// <summary>
    /// Scans states from bsUp up to, but not including, bsNoImage, and keeps the largest Dimensions
    /// value of any valid image, capped at 40. For heights 16, 48 and 32, Result goes 16, then 40
    /// (48 is capped), and stays 40; with no valid image it returns 0.
    /// </summary>
    public ushort GetHeighestItem()
    {
      ushort Result;
      TLMDButtonState state;
      int dim;

      Result = 0;
      state = TLMDButtonState.bsUp;

      do
      {
        if (FImageList.IsValidItem(FIndices[(byte)state].ListIndex, FIndices[(byte)state].ImageIndex))
        {
          dim = FImageList.Dimensions((int)FIndices[(byte)state].ListIndex, 1);
          if (dim > Result)
            if (dim > 40)
              Result = 40;
            else
              Result = (ushort)dim;
        }
        state = (TLMDButtonState)((byte)state + 1);
      } while (state != TLMDButtonState.bsNoImage);
      return Result;
    }

    /// <summary>
    /// Adds one blank row for each ordinal from bsNoImage down to 1, so the row count equals
    /// bsNoImage's ordinal. Clearing the list also drops the selection, which is why the callers
    /// restore ItemIndex afterwards.
    /// </summary>
    public void RefreshList()
    {
      FaceListBox.Clear();
      TLMDButtonState i;

      i = TLMDButtonState.bsNoImage;
      do
      {
        FaceListBox.Items.Add("");
        i = (TLMDButtonState)((byte)i - 1);
      } while ((byte)i != 0);
    }

    public TLMDButtonFaceDlg(Component AOwner)
      : base(AOwner)
    {
      // Both arrays hold nine entries, covering every ordinal that the byte casts in this class
      // use.
      FIndices = new TLMDButtonFaceIndex[9];
      FTempIndices = new TLMDButtonFaceIndex[9];
    }
    
    public TLMDButtonFaceDlg(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] CreateFlags a = default(CreateFlags))
      : base(AOwner, Dummy, a)
    {
      FIndices = new TLMDButtonFaceIndex[9];
      FTempIndices = new TLMDButtonFaceIndex[9];
    }
  }
}
