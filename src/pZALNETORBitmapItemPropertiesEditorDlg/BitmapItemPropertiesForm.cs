/*
 * Holds a dialog form whose public controls show and edit a bitmap item's properties, including an
 * image, its size label, a description, format, compression and a spin value. Its one handler lets
 * the user replace the image from a file and then refreshes the size label; the two constructors
 * only pass their arguments to the base form.
 */
namespace ZALNETOR.Vcl.pZALNETORBitmapItemPropertiesEditorDlg
{
    using Borland.Vcl;
    using Borland.Vcl.Dialogs;
    using Borland.Vcl.ExtDlgs;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.SysUtils;
    using ZALNETOR.Vcl;
    using ZALNETOR.Vcl.LMDNImage;
    using ZALNETOR.Vcl.ZALNETORSimpleLabel;
    using ZALNETOR.Vcl.ZALNETORSimplePanel;
    using ZALNETOR.Vcl.ZALNETORSpinEdit;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    public class BitmapItemPropertiesForm : TForm
    {
        public TButton Button1;
        public TButton Button2;
        public TLMDSimplePanel ZALNETORSimplePanel1;
        public TLMDSimpleLabel ZALNETORSimpleLabel1;
        public TLMDSimpleLabel Index;
        public TButton change;
        public TLMDSimpleLabel ZALNETORSimpleLabel4;
        public TLMDNImage img;
        public TCheckBox compress;
        public TLabel Label4;
        public TComboBox FormatComboBox;
        public TLMDSimpleLabel dimLabel;
        public TLMDSimpleLabel ZALNETORSimpleLabel2;
        public TLMDSimpleLabel ZALNETORSimpleLabel5;
        public TEdit desc;
        public TLMDSpinEdit SpinEdit;

        public void changeClick(object Sender)
        {
            TOpenPictureDialog dialog2 = new TOpenPictureDialog(null);
            try
            {
                // The default extension comes from the bitmap graphic class, so the dialog
                // suggests that type of file.
                dialog2.DefaultExt = global::Borland.Vcl.Graphics.Unit.GraphicExtension((TGraphic.GraphicClass) TBitmap.MetaClass.Instance);
                // The name box starts as a wildcard, for example "*.bmp" when the extension is
                // "bmp".
                dialog2.FileName = "*." + dialog2.DefaultExt;
                dialog2.Filter = global::Borland.Vcl.Graphics.Unit.GraphicFilter((TGraphic.GraphicClass) TBitmap.MetaClass.Instance);
                if (dialog2.Execute())
                {
                    this.img.Bitmap.LoadFromFile(dialog2.FileName);
                }
                // This runs even when the dialog is cancelled, so the label always shows the
                // current bitmap's size, for example "(640x480)".
                this.dimLabel.Caption = "(" + global::Borland.Vcl.SysUtils.Unit.IntToStr(this.img.Bitmap.Width) + "x" + global::Borland.Vcl.SysUtils.Unit.IntToStr(this.img.Bitmap.Height) + ")";
            }
            finally
            {
                ((TOpenDialog) dialog2).Free();
            }
        }

        /// <summary>
        /// Creates the form under the given owner.
        /// </summary>
        public BitmapItemPropertiesForm(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Forwards the extra arguments to the base form unchanged.
        /// </summary>
        public BitmapItemPropertiesForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(CreateFlags))] CreateFlags Reserved) : base(AOwner, Dummy, Reserved)
        {
        }
    }
}
