/*
 * Builds and shows an about box for the running application, in one of two layouts picked by the
 * Style field. Designer-visible properties fill a set of fields, or pass straight through to the
 * base dialog; ExecuteEnh reads those fields and either builds a form at run time or calls the
 * Windows ShellAbout function. In the built form, labels are stacked top to bottom through
 * PlaceLabel, which shares a layout record holding the form, the current left and top positions
 * and the width available to labels. A nested factory class lets the base dialog create instances
 * by type.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.Messages;
using Borland.Vcl.ShellAPI;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORFormStyler;
using ZALNETOR.Vcl.ZALNETORBack;
namespace ZALNETOR.Vcl.ZALNETORAboutDlg {
    /// <summary>
    /// The dialog creates the about box according to the settings of the
    /// component.
    /// </summary>
    public partial class TLMDAboutDlg : TLMDBaseDialog
    {
        /// <summary>
        /// Name shown as the caption; when the strings helper reports it empty, ExecuteEnh falls
        /// back to the resource name (UseResInfo) or to Application.Title.
        /// </summary>
        internal System.String FAppname;
        internal System.String FCopyright;
        internal bool FDefault;
        internal System.String FDescription;
        internal System.String FEmail;
        /// <summary>
        /// Icon owned by this dialog. The constructor creates it, SetIcon copies into it and
        /// Dispose frees it, so the field itself is never replaced.
        /// </summary>
        internal Borland.Vcl.Graphics.TIcon FIcon;
        internal TLMDAboutIconStyle FIconStyle;
        internal System.String FJump;
        /// <summary>
        /// Font size given to the caption label, 22 unless changed through AppNameSize.
        /// </summary>
        internal int FSize;
        internal TLMDAboutStyle FStyle;
        internal bool FUseResInfo;
        /// <summary>
        /// Selects which version resource entry is read, but only when Version compares equal to ""
        /// and UseResInfo is set.
        /// </summary>
        internal TLMDAboutVersionStyle FUseResVersionInfo;
        internal System.String FVersion;
        
        /// <summary>
        /// Setter for Icon.
        /// </summary>
        internal void SetIcon(Borland.Vcl.Graphics.TIcon aIcon)
        {
            // Assign fills the existing FIcon from aIcon instead of storing the reference, so the
            // object Dispose frees stays the one made in the constructor.
            this.FIcon.Assign((MarshalByRefObject)aIcon);
        }

        /// <summary>
        ///Constructs a TLMDAboutDlg
        /// </summary>
        public TLMDAboutDlg(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
            // Defaults: no fallback texts, an empty owned icon, caption size 22, the built-in form
            // layout and the framed, enlarged icon style.
            FDefault = false;
            FIcon = new Borland.Vcl.Graphics.TIcon();
            FSize = 22;
            FStyle = TLMDAboutStyle.bsZALNETOR;
            FIconStyle = TLMDAboutIconStyle.isExtended;
        }
        
        /// <summary>
        ///Frees the resources used by the TLMDAboutDlg instance
        /// </summary>
        public override void Dispose()
        {
            // The Disposed_ guard turns a second call into a no-op, so the icon is freed at most
            // once.
            if (!Disposed_)
            {
                // The owned icon is freed before the base dispose runs.
                this.FIcon.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        
        /// <summary>
        /// Executes the dialog
        /// </summary>
        public override bool Execute()
        {
            // Runs ExecuteEnh with no owner form, so the shell variant gets a zero owner handle.
            return ExecuteEnh(null);
        }
        
        /// <summary>
        /// Executes the dialog.
        /// </summary>
        public bool ExecuteEnh(Borland.Vcl.Forms.TForm aForm)
        {
            // The layout record is shared with PlaceLabel by ref; its Timeout member carries the
            // width available to labels, and topPos moves down as each label is placed.
            AboutBoxLayout aLocals = default(AboutBoxLayout);
            bool Result = default;
            System.String wAppname;
            System.String wAbout;
            TIcon wIcon;
            TBitmap wSrc = null;
            TBitmap wTemp = null;
            wIcon = null;
            // Application name: the explicit Appname wins; otherwise the version resource name
            // when UseResInfo is set, else the application title.
            if ((ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(this.FAppname)))
            {
                if (this.FUseResInfo)
                {
                    wAppname = ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIVersionInfo(ZALNETOR.Vcl.ZALNETORSysIn.TLMDVersionInfoType.viName);
                }
                else
                {
                    wAppname = Borland.Vcl.Forms.Unit.Application.Title;
                }
            }
            else
            {
                wAppname = this.FAppname;
            }
            wAbout = this.FCopyright;
            if ((this.FUseResInfo && (Borland.Delphi.System.Unit.CompareStr(wAbout, "") == 0)))
            {
                wAbout = System.String.Concat("\r", ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIVersionInfo(ZALNETOR.Vcl.ZALNETORSysIn.TLMDVersionInfoType.viCopyright));
            }
            if ((this.FDefault && (Borland.Delphi.System.Unit.CompareStr(wAbout, "") == 0)))
            {
                wAbout = System.String.Concat("\rCopyright © by ", ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.Company);
            }
            // The built-in layout builds a throwaway form; any other style calls ShellAbout in the
            // else branch.
            if ((this.FStyle == TLMDAboutStyle.bsZALNETOR))
            {
                // The form is owned by Application, but it is freed explicitly in the finally
                // block. Every control below is created with this form as owner, so they go with
                // it.
                aLocals.AboutBox = new Borland.Vcl.Forms.TForm((System.ComponentModel.Component)Borland.Vcl.Forms.Unit.Application);
                try
                {
                    aLocals.AboutBox.BorderStyle = Borland.Vcl.Forms.TFormBorderStyle.bsDialog;
                    aLocals.AboutBox.Font.Color = Borland.Vcl.Graphics.TColor.clWindowText;
                    aLocals.AboutBox.Font.Name = "MS Sans Serif";
                    aLocals.AboutBox.Font.Height = -11;
                    aLocals.AboutBox.Position = Borland.Vcl.Forms.TPosition.poDefault;
                    // PixelsPerInch is fixed at 96 here, and the width and info-column
                    // calculations below scale by PixelsPerInch/96.
                    aLocals.AboutBox.PixelsPerInch = 96;
                    // Logo image; its picture and visibility are set per icon style in the switch
                    // below.
                    Borland.Vcl.ExtCtrls.TImage imgLogo = new Borland.Vcl.ExtCtrls.TImage((System.ComponentModel.Component)aLocals.AboutBox);
                    imgLogo.Parent = aLocals.AboutBox;
                    imgLogo.Left = 15;
                    imgLogo.Top = 7;
                    imgLogo.Stretch = true;
                    // OK button: ModalResult mrOk closes the dialog, and Default plus Cancel make
                    // both Enter and Esc trigger it.
                    TLMDButton btnClick = new TLMDButton(aLocals.AboutBox);
                    btnClick.Parent = aLocals.AboutBox;
                    btnClick.ModalResult = Borland.Vcl.Controls.TModalResult.mrOk;
                    btnClick.Caption = "OK";
                    btnClick.Default = true;
                    btnClick.Cancel = true;
                    btnClick.TabOrder = 0;
                    aLocals.AboutBox.ActiveControl = btnClick;
                    // Extra button, hidden here and handed to BaseExecute together with the
                    // CustomButton and OnCustomClick settings kept by the base dialog.
                    TLMDButton btnCustom = new TLMDButton(aLocals.AboutBox);
                    btnCustom.Parent = aLocals.AboutBox;
                    btnCustom.TabOrder = 1;
                    btnCustom.Visible = false;
                    // Separator line; its bounds are set again after the texts are placed, so
                    // these numbers are only initial values.
                    Borland.Vcl.ExtCtrls.TBevel Bevel1 = new Borland.Vcl.ExtCtrls.TBevel((System.ComponentModel.Component)aLocals.AboutBox);
                    Bevel1.Parent = aLocals.AboutBox;
                    Bevel1.Left = 96;
                    Bevel1.Top = 181;
                    Bevel1.Width = 153;
                    Bevel1.Height = 3;
                    Bevel1.Shape = Borland.Vcl.ExtCtrls.TBevelShape.bsTopLine;
                    {
                        // Caption label with the application name, in bold with a sunken 3D style.
                        // Its size comes from FSize further down.
                        TLMDSimpleLabel lblCaption = new TLMDSimpleLabel(aLocals.AboutBox);
                        lblCaption.Parent = aLocals.AboutBox;
                        lblCaption.Left = 93;
                        lblCaption.Top = 18;
                        lblCaption.Font.Name = Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETOR_DEFAULTFONT);
                        lblCaption.Font.Style = (Borland.Vcl.Graphics.TFontStyles)(1 << (int)Borland.Vcl.Graphics.TFontStyle.fsBold);
                        lblCaption.Font3D.Style = ZALNETOR.Vcl.ZALNETORGraph.TLMDThreeDStyle.tdSunken;
                        lblCaption.MultiLine = true;
                        lblCaption.ShowAccelChar = false;
                        TLMDSimpleLabel lblVersion = new TLMDSimpleLabel(aLocals.AboutBox);
                        TLMDSimpleLabel lblDescript = new TLMDSimpleLabel(aLocals.AboutBox);
                        TLMDSimpleLabel lblCopyright = new TLMDSimpleLabel(aLocals.AboutBox);
                        // lblinfo1 and lblinfo2 form two side-by-side columns: the captions on the
                        // left and the values on the right.
                        TLMDSimpleLabel lblinfo1 = new TLMDSimpleLabel(aLocals.AboutBox);
                        TLMDSimpleLabel lblinfo2 = new TLMDSimpleLabel(aLocals.AboutBox);
                        lblinfo1.Parent = aLocals.AboutBox;
                        lblinfo1.MultiLine = true;
                        lblinfo1.ShowAccelChar = false;
                        lblinfo1.Name = "lblinfo1";
                        lblinfo2.Parent = aLocals.AboutBox;
                        lblinfo2.MultiLine = true;
                        lblinfo2.ShowAccelChar = false;
                        lblinfo2.Name = "lblinfo2";
                        lblVersion.Parent = aLocals.AboutBox;
                        lblVersion.MultiLine = true;
                        lblVersion.ShowAccelChar = false;
                        lblVersion.Font.Style = (Borland.Vcl.Graphics.TFontStyles)(1 << (int)Borland.Vcl.Graphics.TFontStyle.fsBold);
                        lblDescript.Parent = aLocals.AboutBox;
                        lblDescript.MultiLine = true;
                        lblDescript.ShowAccelChar = false;
                        lblCopyright.Parent = aLocals.AboutBox;
                        lblCopyright.MultiLine = true;
                        lblCopyright.ShowAccelChar = false;
                        // Web link label; jmInternet makes it act as a jump target. It is hidden
                        // when Jump is empty.
                        TLMDSimpleLabel lblClick = new TLMDSimpleLabel(aLocals.AboutBox);
                        lblClick.Parent = aLocals.AboutBox;
                        lblClick.Font.Color = Borland.Vcl.Graphics.TColor.clBlue;
                        lblClick.Font.Style = (Borland.Vcl.Graphics.TFontStyles)(1 << (int)Borland.Vcl.Graphics.TFontStyle.fsUnderline);
                        lblClick.MultiLine = true;
                        lblClick.ShowAccelChar = false;
                        lblClick.JumpMode = ZALNETOR.Vcl.ZALNETORCustomSimpleLabel.TLMDJumpModes.jmInternet;
                        // E-mail label, built like the web link and hidden when EMail is empty.
                        TLMDSimpleLabel lblMail = new TLMDSimpleLabel(aLocals.AboutBox);
                        lblMail.Parent = aLocals.AboutBox;
                        lblMail.Font.Color = Borland.Vcl.Graphics.TColor.clBlue;
                        lblMail.Font.Style = (Borland.Vcl.Graphics.TFontStyles)(1 << (int)Borland.Vcl.Graphics.TFontStyle.fsUnderline);
                        lblMail.MultiLine = true;
                        lblMail.ShowAccelChar = false;
                        lblMail.JumpMode = ZALNETOR.Vcl.ZALNETORCustomSimpleLabel.TLMDJumpModes.jmInternet;
                        // Styler and background components are created disabled and only passed on
                        // to BaseExecute.
                        TLMDFormStyler FormStyler1 = new TLMDFormStyler(aLocals.AboutBox);
                        FormStyler1.Enabled = false;
                        FormStyler1.Options = ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsAdjustRect | ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsUseDefaultFont | ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsUseFormCaption;
                        TLMDBack Formback1 = new TLMDBack(aLocals.AboutBox);
                        Formback1.Enabled = false;
                        // Cleared here; each case of the icon-style switch sets the label width it
                        // allows.
                        aLocals.Timeout = 0;
                        lblCaption.Font.Size = this.FSize;
                        // With any icon style other than isNone, the dialog's own icon is used
                        // unless it is empty, in which case the application icon is used.
                        if ((this.FIconStyle != TLMDAboutIconStyle.isNone))
                        {
                            if ((!(this.FIcon.Empty)))
                            {
                                wIcon = this.FIcon;
                            }
                            else
                            {
                                wIcon = Borland.Vcl.Forms.Unit.Application.Icon;
                            }
                        }
                        // With PixelsPerInch set to 96 above, the factor is 1 and the width comes
                        // out at 440. The isNone case then overrides it with 340, and isStandard
                        // trims 30 from it.
                        aLocals.AboutBox.Width = (int)Borland.Delphi.System.Unit.Round(440d * (aLocals.AboutBox.PixelsPerInch / 96d));
                        switch (this.FIconStyle)
                        {
                            case TLMDAboutIconStyle.isNone:
                                // No icon: the text starts 10 pixels in, and Timeout is
                                // ClientWidth minus 20, leaving a 10-pixel margin on each side.
                                aLocals.AboutBox.Width = 340;
                                aLocals.topPos = 10;
                                aLocals.leftpos = 10;
                                imgLogo.Visible = false;
                                aLocals.Timeout = aLocals.AboutBox.ClientWidth - 20;
                                lblCaption.SetBounds(aLocals.leftpos, 12, aLocals.Timeout, 0);
                                PlaceLabel(ref aLocals, lblCaption, wAppname, 10);
                                // Keeps at least 60 pixels above the next block, even for a short
                                // caption.
                                if ((aLocals.topPos < 60))
                                {
                                    aLocals.topPos = 60;
                                }
                                break;
                            // Standard icon: the icon sits in the logo at the left, and the text
                            // column starts at 60. Timeout is ClientWidth minus 70, which is that
                            // 60 plus 10 on the right. At 96 DPI the form is 410 wide.
                            case TLMDAboutIconStyle.isStandard:
                                imgLogo.Left = 13;
                                imgLogo.Picture.Icon = wIcon;
                                aLocals.AboutBox.Width = aLocals.AboutBox.Width - 30;
                                aLocals.topPos = 12;
                                aLocals.leftpos = 60;
                                aLocals.Timeout = aLocals.AboutBox.ClientWidth - 70;
                                lblCaption.SetBounds(aLocals.leftpos, 12, aLocals.Timeout, 0);
                                PlaceLabel(ref aLocals, lblCaption, wAppname, 10);
                                // Keeps the following labels below the icon area, at least 66
                                // pixels down.
                                if ((aLocals.topPos < 66))
                                {
                                    aLocals.topPos = 66;
                                }
                                break;
                            // Extended style: the icon is turned into a bitmap on a button-face
                            // background and drawn at double size in a black frame with a gray
                            // drop shadow.
                            case TLMDAboutIconStyle.isExtended:
                                wSrc = new Borland.Vcl.Graphics.TBitmap();
                                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORIcon2Bitmap(wSrc, wIcon, Borland.Vcl.Graphics.TColor.clBtnFace);
                                wTemp = new Borland.Vcl.Graphics.TBitmap();
                                imgLogo.Transparent = true;
                                TCanvas aCanvas = wTemp.Canvas;
                                // Canvas size is twice the icon plus 8 pixels for the frame and
                                // shadow. A 32x32 icon gives 72x72.
                                wTemp.Width = 2 * (wIcon.Width) + 8;
                                wTemp.Height = 2 * (wIcon.Height) + 8;
                                aCanvas.Brush.Color = Borland.Vcl.Graphics.TColor.clBtnFace;
                                aCanvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, wTemp.Width, wTemp.Height));
                                aCanvas.Brush.Color = Borland.Vcl.Graphics.TColor.clGray;
                                // Gray strips 6 pixels deep along the bottom (from x=6) and the
                                // right edge (from y=6) form the drop shadow.
                                aCanvas.FillRect(Borland.Vcl.Types.Unit.Rect(6, wTemp.Height - 6, wTemp.Width, wTemp.Height));
                                aCanvas.FillRect(Borland.Vcl.Types.Unit.Rect(wTemp.Width - 6, 6, wTemp.Width, wTemp.Height));
                                // The icon bitmap is stretched into the area inside the shadow.
                                // For the 72x72 case that is (1,1)-(66,66), roughly double size.
                                aCanvas.StretchDraw(Borland.Vcl.Types.Unit.Rect(1, 1, wTemp.Width - 6, wTemp.Height - 6), wSrc);
                                aCanvas.Brush.Color = Borland.Vcl.Graphics.TColor.clBlack;
                                // Black one-pixel frame around the enlarged icon, ending just
                                // before the shadow strips.
                                aCanvas.FrameRect(Borland.Vcl.Types.Unit.Rect(0, 0, wTemp.Width - 5, wTemp.Height - 5));
                                imgLogo.Picture.Bitmap = wTemp;
                                // The text column starts 8 pixels right of the logo, and its width
                                // runs to 6 pixels short of the client edge.
                                aLocals.leftpos = imgLogo.Left + imgLogo.Width + 8;
                                aLocals.topPos = 24;
                                aLocals.Timeout = aLocals.AboutBox.ClientWidth - aLocals.leftpos - 6;
                                lblCaption.SetBounds(aLocals.leftpos, 24, aLocals.Timeout, 0);
                                PlaceLabel(ref aLocals, lblCaption, wAppname, 10);
                                // If the caption is shorter than the logo, the next labels start
                                // below the logo's bottom edge.
                                if ((aLocals.topPos < imgLogo.Top + imgLogo.Height))
                                {
                                    aLocals.topPos = imgLogo.Top + imgLogo.Height;
                                }
                                break;
                        }
                        // These three labels share the text-column width chosen for the icon
                        // style.
                        lblVersion.Width = aLocals.Timeout;
                        lblDescript.Width = aLocals.Timeout;
                        lblCopyright.Width = aLocals.Timeout;
                        // Version line: an explicit Version wins; otherwise a resource version in
                        // the chosen style with UseResInfo; otherwise the library version with
                        // UseDefault. If none applies, no version label is placed and topPos does
                        // not move.
                        if ((Borland.Delphi.System.Unit.CompareStr(this.FVersion, "") != 0))
                        {
                            PlaceLabel(ref aLocals, lblVersion, this.FVersion, 4);
                        }
                        else
                        {
                            if ((this.FUseResInfo))
                            {
                                switch (this.FUseResVersionInfo)
                                {
                                    case TLMDAboutVersionStyle.vsProg:
                                        PlaceLabel(ref aLocals, lblVersion, System.String.Concat("Version ", ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIVersionInfo(ZALNETOR.Vcl.ZALNETORSysIn.TLMDVersionInfoType.viVersion)), 4);
                                        break;
                                    case TLMDAboutVersionStyle.vsFileShort:
                                        PlaceLabel(ref aLocals, lblVersion, System.String.Concat("Version ", ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIVersionInfo(ZALNETOR.Vcl.ZALNETORSysIn.TLMDVersionInfoType.viFileVersion)), 4);
                                        break;
                                    case TLMDAboutVersionStyle.vsFileFull:
                                        PlaceLabel(ref aLocals, lblVersion, System.String.Concat("Version ", ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIVersionInfo(ZALNETOR.Vcl.ZALNETORSysIn.TLMDVersionInfoType.viFileVersionFull)), 4);
                                        break;
                                    case TLMDAboutVersionStyle.vsFileBuild:
                                        PlaceLabel(ref aLocals, lblVersion, System.String.Concat("Version ", ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIVersionInfo(ZALNETOR.Vcl.ZALNETORSysIn.TLMDVersionInfoType.viFileVersionBuild)), 4);
                                        break;
                                }
                            }
                            else if ((this.FDefault))
                            {
                                PlaceLabel(ref aLocals, lblVersion, System.String.Concat("Version ", ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.Version), 4);
                            }
                        }
                        // Description: when empty and no resource info is used, topPos still
                        // advances by 24, so the spacing matches the case where a description is
                        // placed.
                        if ((ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(this.FDescription)))
                        {
                            if ((this.FUseResInfo))
                            {
                                PlaceLabel(ref aLocals, lblDescript, ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIVersionInfo(ZALNETOR.Vcl.ZALNETORSysIn.TLMDVersionInfoType.viDescription), 24);
                            }
                            else
                            {
                                aLocals.topPos = aLocals.topPos + 24;
                            }
                        }
                        else
                        {
                            PlaceLabel(ref aLocals, lblDescript, this.FDescription, 24);
                        }
                        PlaceLabel(ref aLocals, lblCopyright, wAbout, 1);
                        // The gap after the web link is 3 pixels when an e-mail line follows, and
                        // 6 otherwise.
                        int wDist = 6;
                        if ((!(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(this.FEmail))))
                        {
                            wDist = 3;
                        }
                        // A hidden link or mail label still advances topPos by its gap, so the
                        // separator position stays consistent.
                        if ((ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(this.FJump)))
                        {
                            aLocals.topPos = aLocals.topPos + wDist;
                            lblClick.Visible = false;
                        }
                        else
                        {
                            PlaceLabel(ref aLocals, lblClick, this.FJump, wDist);
                        }
                        if ((ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(this.FEmail)))
                        {
                            aLocals.topPos = aLocals.topPos + 6;
                            lblMail.Visible = false;
                        }
                        else
                        {
                            PlaceLabel(ref aLocals, lblMail, this.FEmail, 6);
                        }
                        // Separator drawn at the current topPos across the text-column width; the
                        // system-info block starts 9 pixels below it.
                        Bevel1.SetBounds(aLocals.leftpos, aLocals.topPos, aLocals.Timeout, 2);
                        aLocals.topPos = aLocals.topPos + 9;
                        // Timeout is reused as the width of the left info column: 150 at the 96
                        // DPI set above.
                        aLocals.Timeout = (int)Borland.Delphi.System.Unit.Round(150d * (aLocals.AboutBox.PixelsPerInch / 96d));
                        // Windows NT shows memory and processor details; other systems show memory
                        // and the free system-resource percentage. Both variants fill two two-line
                        // columns.
                        if ((ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIWindowsNT))
                        {
                            TLMDSimpleLabel captionLabel = lblinfo1;
                            System.String captionFormat = "%s\r%s";
                            object[] captionArgs = new object[2];
                            captionArgs[0] = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutAvailMemory");
                            captionArgs[1] = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutPlatform");
                            // Spacing 0 keeps topPos unchanged, so the value column placed next
                            // lines up with this caption column.
                            PlaceLabel(ref aLocals, captionLabel, Borland.Vcl.SysUtils.Unit.Format(captionFormat, captionArgs), 0);
                            // The value column starts right after the caption column's actual
                            // width.
                            aLocals.leftpos = aLocals.leftpos + lblinfo1.Width;
                            TLMDSimpleLabel valueLabel = lblinfo2;
                            // Produces two lines, for example "2048 KB" and then "4x <processor
                            // type> <compatible text>".
                            System.String valueFormat = "%d KB\r%dx %s";
                            object[] valueArgs = new object[3];
                            // Memory total is divided by 1024 and rounded, then shown with a KB
                            // suffix.
                            valueArgs[0] = Borland.Delphi.System.Unit.Round(ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIMemTotal() / 1024d);
                            valueArgs[1] = ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIProcessorCount();
                            valueArgs[2] = System.String.Concat(ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIProcessorTypeStr(), " ", Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutCompatible"));
                            PlaceLabel(ref aLocals, valueLabel, Borland.Vcl.SysUtils.Unit.Format(valueFormat, valueArgs), 0);
                        }
                        else
                        {
                            TLMDSimpleLabel captionLabel = lblinfo1;
                            System.String captionFormat = "%s\r%s";
                            object[] captionArgs = new object[2];
                            captionArgs[0] = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutAvailMemory");
                            captionArgs[1] = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutSysRes");
                            PlaceLabel(ref aLocals, captionLabel, Borland.Vcl.SysUtils.Unit.Format(captionFormat, captionArgs), 0);
                            aLocals.leftpos = aLocals.leftpos + lblinfo1.Width;
                            TLMDSimpleLabel valueLabel = lblinfo2;
                            // "%%" prints a literal percent sign, so the second line reads, for
                            // example, "75% <free text>".
                            System.String valueFormat = "%d KB\r%d%% %s";
                            object[] valueArgs = new object[3];
                            valueArgs[0] = Borland.Delphi.System.Unit.Round(ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIMemTotal() / 1024d);
                            valueArgs[1] = ZALNETOR.Vcl.ZALNETORSysIn.Unit.LMDSIFreeSysRes();
                            valueArgs[2] = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_FREE");
                            PlaceLabel(ref aLocals, valueLabel, Borland.Vcl.SysUtils.Unit.Format(valueFormat, valueArgs), 0);
                        }
                        // Moves below the taller of the two info columns, plus a 24-pixel gap
                        // before the buttons.
                        aLocals.topPos = aLocals.topPos + ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(new int[] { lblinfo2.Height, lblinfo1.Height }) + 24;
                        // The OK button is right-aligned with a 6-pixel margin, and the extra
                        // button sits 6 pixels to its left on the same row.
                        btnClick.SetBounds(aLocals.AboutBox.ClientWidth - btnClick.Width - 6, aLocals.topPos, btnClick.Width, btnClick.Height);
                        btnCustom.SetBounds(btnClick.Left - btnCustom.Width - 6, aLocals.topPos, btnCustom.Width, btnCustom.Height);
                        // Hints are mapped by index: 0 to the OK button, 1 to the extra button, 2
                        // to the logo. Extra entries are ignored, and fewer entries leave the
                        // later controls without hints.
                        if ((this.ShowHints && (this.Hints.Count > 0)))
                        {
                            aLocals.AboutBox.ShowHint = true;
                            btnClick.Hint = this.Hints[(0)];
                            if ((this.Hints.Count > 1))
                            {
                                btnCustom.Hint = this.Hints[(1)];
                            }
                            if ((this.Hints.Count > 2))
                            {
                                imgLogo.Hint = this.Hints[(2)];
                            }
                        }
                        // The form's height ends 6 pixels below the OK button.
                        aLocals.AboutBox.ClientHeight = btnClick.Top + btnClick.Height + 6;
                        // The built form is shown through the base dialog, with the extra button,
                        // styler and background, and a caption made from a resource string, the
                        // application title and "...".
                        BaseExecute(aLocals.AboutBox, aForm, btnCustom, FormStyler1, Formback1, System.String.Concat(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_AboutInfo"), Borland.Vcl.Forms.Unit.Application.Title, "..."));
                    }
                    // Result is true whenever BaseExecute returns; an exception skips this
                    // assignment but still runs the cleanup below.
                    Result = true;
                }
                finally
                {
                    // The bitmaps exist only in the extended icon style, so each is freed only if
                    // it was created.
                    if (wSrc != null)
                    {
                        wSrc.Free();
                    }
                    if (wTemp != null)
                    {
                        wTemp.Free();
                    }
                    // Freeing the form also frees every control and component it owns.
                    aLocals.AboutBox.Free();
                }
            }
            else
            {
                // ShellAbout treats text before a "#" in its title argument as the window caption
                // and the text after it as the first line, so a CaptionTitle becomes the window
                // title.
                if (CaptionTitle != null && CaptionTitle.Length > 0)
                {
                    wAppname = System.String.Concat(CaptionTitle, "#", wAppname);
                }
                System.String shellTitle;
                System.String shellText;
                uint ownerHandle;
                shellTitle = wAppname;
                shellText = wAbout;
                if ((aForm != null))
                {
                    ownerHandle = aForm.Handle;
                }
                else
                {
                    // Zero means the shell about box has no owner window.
                    ownerHandle = System.Convert.ToUInt32(0);
                }
                // Uses the application icon when the dialog's own icon is empty.
                if ((this.FIcon.Empty))
                {
                    // Result is true when ShellAbout returns nonzero.
                    Result = (Borland.Vcl.ShellAPI.Unit.ShellAbout(ownerHandle, shellTitle, shellText, Borland.Vcl.Forms.Unit.Application.Icon.Handle) != 0);
                }
                else
                {
                    Result = (Borland.Vcl.ShellAPI.Unit.ShellAbout(ownerHandle, shellTitle, shellText, this.FIcon.Handle) != 0);
                }
            }
            return Result;
        }

        /// <summary>
        /// Determines the icon of the application.
        /// </summary>
        [Browsable(false)]
        public Borland.Vcl.Graphics.TIcon Icon {
            // Reading returns the owned icon itself; writing copies through SetIcon.
            get => FIcon;
            set => SetIcon(value);
        }
        [Browsable(true)]
        [TLMDAboutVar()]
        public string About {
            [return: TLMDAboutVar()]
            get => base.About;
            [param: TLMDAboutVar()]
            set => base.About = value;
        }
        /// <summary>
        /// Contains the name of the application.
        /// </summary>
        [Browsable(true)]
        public System.String Appname
        {
            get => FAppname;
            set => FAppname = value;
        }
        [Browsable(true)]
        [DefaultValue(22)]
        public int AppNameSize
        {
            get => FSize;
            set => FSize = value;
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool CaptionFill {
            // Pass-through to the base dialog; the same holds for the other base-backed properties
            // below.
            get => base.CaptionFill;
            set => base.CaptionFill = value;
        }
        
        [Browsable(true)]
        public string CaptionTitle {
            get => base.CaptionTitle;
            set => base.CaptionTitle = value;
        }
        /// <summary>
        ///Contains the copyright of the application.
        /// </summary>
        [Browsable(true)]
        public System.String Copyright
        {
            get => FCopyright;
            set => FCopyright = value;
        }
        [DefaultValue((short)-1)]
        [Browsable(true)]
        public bool CtlXP {
            get => base.CtlXP;
            
            [param: In]
            set => base.CtlXP = value;
        }
        [Browsable(true)]
        [DefaultValue((short)32)]
        public byte Colors {
            get => base.Colors;
            set => base.Colors = value;
        }
        [Browsable(true)]
        public string CustomButton {
            get => base.CustomButton;
            set => base.CustomButton = value;
        }
        /// <summary>
        ///Contains the description of the application.
        /// </summary>
        [Browsable(true)]
        public System.String Description
        {
            get => FDescription;
            set => FDescription = value;
        }
        /// <summary>
        ///Animates the dialog when it is displayed.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDDlgEffect Effect {
            get => base.Effect;
            set => base.Effect = value;
        }
        /// <summary>
        /// The Email of the application to appear in your AboutBox.
        /// </summary>
        [Browsable(true)]
        public string EMail {
            get => FEmail;
            set => FEmail = value;
        }
        [Browsable(true)]
        public Borland.Vcl.Classes.TStrings Hints {
            get => base.Hints;
            set => base.Hints = value;
        }
        /// <summary>
        /// Accessor-named methods expose the base ImageList, though this class declares no
        /// ImageList property.
        /// </summary>
        [SpecialName]
        public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList get_ImageList() => base.ImageList;
        [SpecialName]
        public void set_ImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue) => base.ImageList = aValue;

        /// <summary>
        /// Return true if ImageList must be stored in a DFM file, otherwise false
        /// </summary>
        public bool stored_ImageList() => base.stored_ImageList();

        /// <summary>
        /// Contains the default image index of the component
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public int ImageIndex {
            get => base.ImageIndex;
            set => base.ImageIndex = value;
        }
        /// <summary>
        /// Contains the default index of the component.<br />
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public int ListIndex {
            get => base.ListIndex;
            set => base.ListIndex = value;
        }
        [DefaultValue((short)2)]
        [Browsable(true)]
        public TLMDAboutIconStyle IconStyle
        {
            get => FIconStyle;
            set => FIconStyle = value;
        }
        /// <summary>
        ///The Web address of the application to appear in your About box.
        /// </summary>
        [Browsable(true)]
        public System.String Jump
        {
            get => FJump;
            set => FJump = value;
        }
        /// <summary>
        /// Specifies the position of the dialog
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)5)]
        public ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition Position {
            get => base.Position;
            set => base.Position = value;
        }
        /// <summary>
        /// The location of the dialog in relation to the PositionRelative
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel RelatePos {
            get => base.RelatePos;
            set => base.RelatePos = value;
        }
        /// <summary>
        /// When true, the hints defined in the ''Hints'' property are available
        /// </summary>
        [DefaultValue((short)-1)]
        [Browsable(true)]
        public bool ShowHints {
            get => base.ShowHints;
            set => base.ShowHints = value;
        }
        /// <summary>
        ///Determines the layout of the dialog.
        /// </summary>
        [DefaultValue((short)1)]
        [Browsable(true)]
        public TLMDAboutStyle Style
        {
            get => FStyle;
            set => FStyle = value;
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool UseDefault
        {
            get => FDefault;
            set => FDefault = value;
        }
        /// <summary>
        ///Read assembly information from resource info.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool UseResInfo
        {
            get => FUseResInfo;
            set => FUseResInfo = value;
        }
        /// <summary>
        ///Version Style to display. No effect if UseResInfo = false
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TLMDAboutVersionStyle UseResVersionInfoStyle
        {
            get => FUseResVersionInfo;
            set => FUseResVersionInfo = value;
        }
        /// <summary>
        ///The version of the application to appear in your About box.
        /// </summary>
        [Browsable(true)]
        public System.String Version
        {
            get => FVersion;
            set => FVersion = value;
        }
        /// <summary>
        /// Marked Synchronized, so the runtime lets only one thread at a time into a synchronized
        /// instance member of the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnCustomize() => base.get_OnCustomize();
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCustomize(TNotifyEvent Value) => base.set_OnCustomize(Value);

        /// <summary>
        /// Event wrapper over the base OnCustomize; adding and removing a handler are synchronized
        /// like the accessor methods.
        /// </summary>
        public event TNotifyEvent OnCustomize {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnCustomize += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnCustomize -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnCustomClick() => base.get_OnCustomClick();
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCustomClick(TNotifyEvent Value) => base.set_OnCustomClick(Value);

        /// <summary>
        /// Event wrapper over the base OnCustomClick, synchronized in the same way.
        /// </summary>
        public event TNotifyEvent OnCustomClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnCustomClick += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnCustomClick -= value;
        }

        
        /// <summary>
        /// Forces the static constructor of Unit to run before this type is used.
        /// </summary>
        static TLMDAboutDlg() {
           System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
        
        /// <summary>
        /// Places one label at the current layout position, using the width the layout allows. When
        /// leftpos plus Timeout would overrun the client area, the width becomes ClientWidth minus
        /// 6. Empty text does nothing: the label keeps its position and topPos stays put. A nonzero
        /// spacing moves topPos down by the label height plus the spacing; for example, height 13
        /// and spacing 4 advance it by 17. Spacing 0 leaves topPos unchanged, which the info
        /// columns rely on.
        /// </summary>
        private static void PlaceLabel([In] ref AboutBoxLayout layout, TLMDSimpleLabel label,[In] string text, int spacing) {
            if ((Borland.Delphi.System.Unit.CompareStr(text, "") != 0)) {
                label.Caption = text;
                int labelWidth;
                if (layout.leftpos + layout.Timeout > layout.AboutBox.ClientWidth)
                    labelWidth = layout.AboutBox.ClientWidth - 6;
                else
                    labelWidth = layout.Timeout;
                label.SetBounds(layout.leftpos, layout.topPos, labelWidth, label.Height);
                if (spacing != 0)
                    layout.topPos = layout.topPos + label.Height + spacing;
            }
        }

        /// <summary>
        /// Class info that lets the base dialog machinery create a TLMDAboutDlg by type and find
        /// its parent class info.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class AboutDlgFactory : TLMDBaseDialog.BaseDialogClassInfo
        {
            /// <summary>
            /// The single instance of the factory, created by the static constructor below.
            /// </summary>
            public static new AboutDlgFactory Prototype;

            /// <summary>
            /// Records the type this factory creates and links to the base dialog's class info as
            /// its parent.
            /// </summary>
            public AboutDlgFactory() {
                FInstanceTypeHandle = typeof(TLMDAboutDlg).TypeHandle;
                FClassParent = TLMDBaseDialog.BaseDialogClassInfo.Prototype;
            }

            /// <summary>
            /// Creates the prototype and then forces TLMDAboutDlg's static constructor, which in
            /// turn runs Unit's.
            /// </summary>
            static AboutDlgFactory() {
                Prototype = new TLMDAboutDlg.AboutDlgFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDAboutDlg).TypeHandle);
            }
            
            /// <summary>
            /// Builds a new about dialog owned by AOwner.
            /// </summary>
            public override Object CreateInstance( Component AOwner) {
                return new TLMDAboutDlg( AOwner);
            }
        }
    }
}
