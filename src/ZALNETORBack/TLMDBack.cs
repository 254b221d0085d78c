/*
 * Paints a form's client area from one image of an image list, either straight onto the device
 * context or through a cached bitmap, and otherwise leaves painting to the inherited form fill.
 * PaintClientArea wraps the given DC in a temporary canvas and draws the image chosen by ListIndex
 * and ImageIndex across the owner form's client rectangle. It frees the canvas afterwards. The
 * re-declared properties pass straight through to the base class and only change their designer
 * attributes. A nested factory class creates instances for an owner component.
 */
namespace ZALNETOR.Vcl.ZALNETORBack
{
    #region Using directives

    using System;
    using System.Drawing.Text;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Security.Permissions;

    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Windows;
    using Borland.Vcl.Messages;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Menus;

    using ZALNETOR.Vcl.ZALNETORBase;
    using ZALNETOR.Vcl.ZALNETORClass;
    using ZALNETOR.Vcl.ZALNETORObject;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using ZALNETOR.Vcl.ZALNETORFillObject;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORCustomImageList;
    using ZALNETOR.Vcl.ZALNETORSysIn;
    using ZALNETOR.Vcl.ZALNETORCustomFormFill;
    using ZALNETOR.Vcl.ZALNETORProcs;

    #endregion  // Using directives

    #region ZALNETORBack

    public partial class TLMDBack : TLMDCustomFormFill
    {
        protected internal override bool PaintClientArea(uint DC)
        {
            // Only the pcControl paint mode with a non-empty image list is handled here; every
            // other case returns the base class result unchanged.
            if (PaintMode != TLMDPaintMode.pcControl || IMLEmpty())
            {
                return base.PaintClientArea(DC);
            }
            TCanvas canvas;
            TForm lform = this.WndOwner;
            canvas = new TCanvas();
            try
            {
                // The temporary canvas only wraps the caller's DC, and it is freed in the finally
                // block even if drawing throws; reaching the return reports the area as painted.
                canvas.Handle = DC;
                ushort lFlags = 0x0020;
                // The extra bit is left out in only one case: the application asks for automatic
                // palette realization and the reported colour depth is below 9. Every other
                // combination draws with both bits set.
                if (((ZALNETORClass.Unit.ZALNETORApplication.Options &
                        TLMDApplicationOptions.aoAutoRealizePalette) == 0) ||
                        (ZALNETORSysIn.Unit.LMDSIColorDepth() >= 9))
                    lFlags |= 0x1000;
                if (!Buffered)
                {
                    TLMDCustomImageList img = this.ImageList;
                    img.ClipDraw(canvas, lform.ClientRect, lFlags, 0, TColor.clBlack, this.ListIndex, this.ImageIndex);
                }
                else
                {
                    // The buffered bitmap is sized to the owner form's client rectangle and filled
                    // only on the first buffered paint. While FBack stays non-null, later paints
                    // just copy it to the DC at the origin and do not draw from the image list
                    // again.
                    if (FBack == null)
                    {
                        FBack = new TBitmap();
                        FBack.Width = lform.ClientRect.Right - lform.ClientRect.Left;
                        FBack.Height = lform.ClientRect.Bottom - lform.ClientRect.Top;
                        TLMDCustomImageList img = this.ImageList;
                        img.ClipDraw(FBack.Canvas, lform.ClientRect, lFlags, 0, TColor.clBlack, this.ListIndex, this.ImageIndex);
                    }
                    canvas.Draw(0, 0, FBack);
                }
                return true;
            }
            finally
            {
                canvas.Free();
            }
        }

        /// <summary>
        /// These members are re-declared with new only to change their attributes; the values are
        /// stored and read by the base class.
        /// </summary>
        [ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
        [System.ComponentModel.Browsable(true)]
        public new string About
        {
            [return: ZALNETORBase.TLMDAboutVar]
            get { return base.About; }
            [param: ZALNETORBase.TLMDAboutVar]
            set { base.About = value; }
        }

        // PROPERTIES
        [DefaultValue(true)]
        [System.ComponentModel.Browsable(true)]
        public new bool DefaultFill
        {
            get { return base.DefaultFill; }
            set { base.DefaultFill = value; }
        }

        [System.ComponentModel.Browsable(true), DefaultValue(true)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        [System.ComponentModel.Browsable(true), DefaultValue(0)]
        public new int ImageIndex
        {
            get { return base.ImageIndex; }
            set { base.ImageIndex = value; }
        }

        /// <summary>
        /// ImageList goes through the base accessor methods, and stored_ImageList returns the base
        /// class's answer unchanged.
        /// </summary>
        public new TLMDCustomImageList ImageList
        {
            get { return base.get_ImageList(); }
            set { base.set_ImageList(value); }
        }

        public new bool stored_ImageList()
        {
            return base.stored_ImageList();
        }

        [System.ComponentModel.Browsable(true), DefaultValue(0)]
        public new int ListIndex
        {
            get { return base.ListIndex; }
            set { base.ListIndex = value; }
        }

        /// <summary>
        /// PaintMode defaults to pcControl, the only mode in which PaintClientArea draws the image
        /// itself.
        /// </summary>
        [DefaultValue(TLMDPaintMode.pcControl)]
        [System.ComponentModel.Browsable(true)]
        public new TLMDPaintMode PaintMode
        {
            get { return base.PaintMode; }
            set { base.PaintMode = value; }
        }

        public TLMDBack(Component AOwner)
            : base(AOwner)
        {
        }

        [ComVisible(false), CLSCompliant(false)]
        public partial class BackClassInfo : ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDCustomFormFill.FormFillFactory
        {
            public static BackClassInfo Prototype;

            public BackClassInfo()
                : base()
            {
                // The instance type handle and parent factory tie this factory to TLMDBack and to
                // the TLMDCustomFormFill factory it extends.
                FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORBack.TLMDBack).TypeHandle;
                FClassParent = ZALNETOR.Vcl.ZALNETORCustomFormFill.TLMDCustomFormFill.FormFillFactory.Instance;
            }

            /// <summary>
            /// The static constructor builds the single Prototype and then forces TLMDBack's own
            /// static initialization, so both are ready once this factory type is first touched.
            /// </summary>
            static BackClassInfo()
            {
                Prototype = new TLMDBack.BackClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBack.TLMDBack).TypeHandle);
            }

            /// <summary>
            /// Each call returns a new TLMDBack owned by AOwner.
            /// </summary>
            public override object CreateInstance(Component AOwner)
            {
                return new ZALNETOR.Vcl.ZALNETORBack.TLMDBack(AOwner);
            }
        }
    }			// class TLMDBack : TLMDCustomFormFill

    #endregion  // class TLMDBack
}
