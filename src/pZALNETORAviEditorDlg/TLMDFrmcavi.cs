/*
 * Loads an AVI into an animation control, plays it, and converts its frames into an image list
 * item by capturing each displayed frame from the screen. FormCreate creates the item and
 * FormDestroy frees it. Button1Click fills the item, so conversion and the Item property both
 * depend on FormCreate having run first. The file name that aviLoadClick puts into Ani gates both
 * playing and converting.
 */
namespace ZALNETOR.Vcl.pZALNETORAviEditorDlg
{
   using System;
   using System.Drawing;
   using System.Windows.Forms;
   using Borland.Delphi;
   using Borland.Delphi.System;

   using Borland.Vcl;
   using Borland.Vcl.ActnList;
   using Borland.Vcl.Buttons;
   using Borland.Vcl.Classes;
   using Borland.Vcl.ComCtrls;
   using Borland.Vcl.Consts;
   using Borland.Vcl.Controls;
   using Borland.Vcl.Dialogs;
   using Borland.Vcl.ExtCtrls;
   using Borland.Vcl.ExtDlgs;
   using Borland.Vcl.Forms;
   using Borland.Vcl.Graphics;
   using Borland.Vcl.Grids;
   using Borland.Vcl.IniFiles;
   using Borland.Vcl.Mask;
   using Borland.Vcl.Menus;
   using Borland.Vcl.Printers;
   using Borland.Vcl.SysUtils;
   using Borland.Vcl.StdCtrls;
   using Borland.Vcl.ToolWin;
   using Borland.Vcl.Windows;

   using ZALNETOR.Vcl.ZALNETORButton;
   using ZALNETOR.Vcl.ZALNETORDrawEdge;
   using ZALNETOR.Vcl.ZALNETORObject;
   using ZALNETOR.Vcl.ZALNETORImageList;
   using ZALNETOR.Vcl.ZALNETORUtils;
#region class TLMDFrmcavi

   public partial class TLMDFrmcavi : TForm
   {
      public Borland.Vcl.ComCtrls.TAnimate Ani;
      public Borland.Vcl.Dialogs.TOpenDialog FileDialog;
      public ZALNETOR.Vcl.ZALNETORButton.TLMDButton aviLoad;
      public ZALNETOR.Vcl.ZALNETORButton.TLMDButton aviPlay;
      public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton1;
      public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton2;
      public ZALNETOR.Vcl.ZALNETORDrawEdge.TLMDDrawEdge ZALNETORDrawEdge1;
      public ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler fs;
      /// <summary>
      /// Image list item that receives the captured frames. It is created with no owner in
      /// FormCreate, freed in FormDestroy, and exposed read-only through Item.
      /// </summary>
      internal ZALNETOR.Vcl.ZALNETORImageList.TLMDImageListItem FItem;

      public void aviLoadClick(object Sender)
      {
         Borland.Vcl.Dialogs.TOpenDialog vDlg;

         // The method runs only when the sender is the load button; any other sender leaves the
         // dialog unused.
         if (Sender == aviLoad)
         {
            vDlg = FileDialog;

            vDlg.Title = "Load AVI";
            // The wildcard file name pre-fills the dialog's name box. The filter string pairs a
            // description with its pattern, separated by a bar.
            vDlg.FileName = "*.avi";
            vDlg.DefaultExt = "avi";
            vDlg.Filter = "AVI Files (*.avi)|*.avi";

            // Ani's file changes only if the user confirms the dialog; cancelling keeps the
            // previous file.
            if (vDlg.Execute())
               Ani.FileName = vDlg.FileName;
         }
      }

      public void aviPlayClick(object Sender)
      {
         // Playing is skipped while no file is loaded.
         if (!string.IsNullOrEmpty(Ani.FileName))
            Ani.Active = true;
      }

      public void FormCreate(object Sender)
      {
         FItem = new ZALNETOR.Vcl.ZALNETORImageList.TLMDImageListItem(null);
         Caption = "AVI2IML Converter";
         fs.NCPaint();
      }

      public void FormDestroy(object Sender)
      {
         FItem.Free();
      }

      public void Button1Click(object Sender)
      {
         int i;

         Borland.Vcl.Graphics.TBitmap vBmp;
         Borland.Vcl.ComCtrls.TAnimate vAni;

         // Conversion needs a loaded file with at least one frame; otherwise the item is left
         // untouched.
         if (!string.IsNullOrEmpty(Ani.FileName) && Ani.FrameCount > 0)
         {
            vAni = Ani;
            vBmp = new Borland.Vcl.Graphics.TBitmap();

            try
            {
               // The item takes the frame size, with masking turned off, before any image is
               // added.
               FItem.Height = vAni.FrameHeight;
               FItem.Width = vAni.FrameWidth;
               FItem.Masked = false;

               // Frames are numbered from 1, so a 12-frame clip runs i from 1 to 12 and adds 12
               // images.
               for (i = 1; i <= Ani.FrameCount; i++)
               {
                  Ani.StartFrame = (short)i;

                  // Processing pending messages lets the control repaint the newly selected frame
                  // before the screen area under it is read. Without it, the capture could show
                  // the previous frame.
                  Borland.Vcl.Forms.Unit.Application.ProcessMessages();

                  // The capture rectangle starts at the control's client origin in screen
                  // coordinates and spans one frame. For example, origin (200,150) with 80x60
                  // frames gives left 200, top 150, right 280, bottom 210.
                  ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpFromDesktop(vBmp, Borland.Vcl.Types.Unit.Bounds((int)vAni.ClientOrigin.X,
                         (int)vAni.ClientOrigin.Y, vAni.FrameWidth, vAni.FrameHeight));
                  FItem.Add(vBmp, null);
               }
            }
            finally
            {
               // The scratch bitmap is freed even if a capture or Add fails; FItem keeps whatever
               // was added before the failure.
               vBmp.Free();
            }
         }
      }

      /// <summary>
      /// Hidden from property browsers. Returns FItem, which is null before FormCreate and refers
      /// to a freed object after FormDestroy.
      /// </summary>
      [System.ComponentModel.BrowsableAttribute(false)]
      public TLMDImageListItem Item
      {
         get
         {
            return FItem;
         }
      }
      public TLMDFrmcavi(System.ComponentModel.Component AOwner) : base(AOwner) { }

      public TLMDFrmcavi(System.ComponentModel.Component AOwner, int Dummy = 0, CreateFlags a = 0) : base(AOwner, Dummy, a) { }
   }
#endregion
}
