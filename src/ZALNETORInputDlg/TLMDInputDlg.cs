using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Controls;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORConst;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORFormStyler;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETOREdit;
using ZALNETOR.Vcl.ZALNETORBack;
using ZALNETOR.Vcl.ZALNETORCustomImageList;

namespace ZALNETOR.Vcl
{
  namespace ZALNETORInputDlg
  {
    /// <summary>
    /// The TLMDInputDlg class is for getting inputs from a user. TLMDInputDlg is the .NET equivalent of Delphi's InputBox and InputQuery functions.
    /// </summary>
    public class TLMDInputDlg : TLMDBaseDialog
    {
      internal char FPasswordChar;
      internal int FMaxLength;
      internal int FWidth;
      internal String FReturnValue;
      internal String FDefault;
      internal bool FDefaultSelected;
      internal String FPrompt;

      /// <summary>
      /// Constructor for TLMDInputDlg.
      /// </summary>
      /// <param name="aOwner"> The owner component. </param>
      public TLMDInputDlg(System.ComponentModel.Component aOwner) : base(aOwner)
      {
        // Zero leaves input unmasked, a MaxLength of 0 leaves input length unlimited in the VCL
        // edit, and -1 for the width means the default width of 300 is used.
        FPasswordChar = '\x00';
        FMaxLength = 0;
        FWidth = -1;
      }

      /// <summary>
      /// Returns the larger of the two values. It is used to grow the shared button width to fit
      /// the widest caption.
      /// </summary>
      private static int Larger(int i1, int i2)
      {
        int a = i1;
        if (i2 > i1) a = i2;
        return a;
      }

      /// <summary>
      /// Show the dialog. 
      /// </summary>
      /// <param name="Caption"> The caption of the dialog. </param>
      /// <param name="Prompt"> The label prompt to be shown. </param>
      /// <param name="DefaultValue"> The default value of the dialog edit window. </param>
      /// <param name="Main"> The owner form that has the messages queue for this dialog. </param>
      /// <returns>  
      /// If the user presses the OK button it returns <b>true</b>.
      /// Otherwise the method returns <b>false</b>.
      /// </returns>
      public bool ShowDialog([In] String Caption, [In] String Prompt, [In] String DefaultValue, TForm Main)
      {
        bool result = false;
        String strCaption;
        // A null or empty caption falls back to the library's standard input caption text.
        if (string.IsNullOrEmpty(Caption)) strCaption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), ZALNETOR.Vcl.ZALNETORConst.Unit.IDS_INPUTCAPTION); else strCaption = Caption;
        // The form has no owner, so the finally block must free it. Every control below is owned
        // by the form and is freed with it.
        TForm frm = new TForm(null);
        try
        {
          int t, w;
          int h = 130;
          // Any FWidth other than -1, including zero or negative values, is used as given. It can
          // still be widened below if the buttons do not fit.
          if (FWidth != -1) w = FWidth; else w = 300;
          frm.BorderStyle = TFormBorderStyle.bsDialog;
          frm.Font.Color = TColor.clWindowText;
          frm.Font.Name = "MS Sans Serif";
          frm.Font.Height = -11;
          frm.Position = TPosition.poDefault;
          frm.PixelsPerInch = 96;
          frm.Height = h;
          t = 80;
          // All buttons share one width: at least 80 pixels, or the widest of the Cancel and
          // custom captions plus 6. For example, a caption measuring 90 pixels gives a width of
          // 96.
          t = Larger(t, frm.Canvas.TextWidth(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), ZALNETOR.Vcl.ZALNETORConst.Unit.IDS_CANCEL)) + 6);
          // An empty CustomButton still goes through the measurement here, but the wider row below
          // is only reserved when it is nonempty.
          t = Larger(t, frm.Canvas.TextWidth(CustomButton) + 6);
          int l;
          // Each button takes its width plus a 5 pixel gap. For example, with a width of 80, two
          // buttons need 170 pixels and three need 255.
          if (!string.IsNullOrEmpty(CustomButton))
            l = 3 * (t + 5); else l = 2 * (t + 5);
          // The form is widened to the button row plus a 10 pixel margin when the row would not
          // fit. For example, a row of 340 with the default width of 300 gives a form width of
          // 350.
          if (l > w) w = l + 10;
          frm.Width = w;
          // l now becomes the left offset that centres the button row. For example, (300 - 170) /
          // 2 gives 65.
          l = (w - l) / 2;
          TLMDButton btn = new TLMDButton(frm);
          btn.Parent = frm;
          btn.Width = t;
          btn.Height = 24;
          btn.Left = l;
          // Height must be set first, because the buttons are placed 30 pixels above the bottom of
          // the resulting client area.
          btn.Top = frm.ClientHeight - 30;
          btn.ModalResult = TModalResult.mrOk;
          btn.Caption = "OK";
          btn.Default = true;
          btn.TabOrder = 0;
          l = btn.Left + btn.Width;
          TLMDButton btn2 = new TLMDButton(frm);
          btn2.Parent = frm;
          btn2.Width = t;
          btn2.Height = 24;
          btn2.Left = l + 5;
          btn2.Top = btn.Top;
          btn2.ModalResult = TModalResult.mrCancel;
          btn2.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), ZALNETOR.Vcl.ZALNETORConst.Unit.IDS_CANCEL);
          btn2.Cancel = true;
          btn2.TabOrder = 1;
          l = btn2.Left + btn2.Width;
          // The custom button is always created and placed after Cancel. It is handed to
          // BaseExecute, which receives CustomButton's caption through the base class.
          TLMDButton customBtn = new TLMDButton(frm);
          customBtn.Parent = frm;
          customBtn.Width = t;
          customBtn.Height = 24;
          customBtn.Left = l + 5;
          customBtn.Top = btn.Top;
          customBtn.TabOrder = 2;
          TLMDSimpleLabel lbl = new TLMDSimpleLabel(frm);
          lbl.Parent = frm;
          lbl.Left = 10;
          lbl.Top = 10;
          lbl.Caption = Prompt;
          TLMDEdit edt = new TLMDEdit(frm);
          edt.Parent = frm;
          edt.Left = 10;
          // The label's Height is read after its Caption is assigned, so the edit sits 2 pixels
          // below the prompt as actually sized.
          edt.Top = lbl.Top + lbl.Height + 2;
          edt.Width = w - 30;
          // The edit shares TabOrder 0 with OK, so when the form opens focus lands on whichever of
          // the two takes that slot last.
          edt.TabOrder = 0;
          edt.PasswordChar = FPasswordChar;
          // PasswordChar is set before Text, so masking already applies when the default value
          // first appears.
          edt.Text = DefaultValue;
          edt.MaxLength = FMaxLength;
          if (FDefaultSelected)
          {
            // The caret is placed one past the last character. An empty or null default gives a
            // position of 1. SelectAll then highlights the whole default so that typing replaces
            // it.
            edt.CurrentChar = (edt.Text?.Length ?? 0) + 1;
            edt.SelectAll();
          }
          // Hints map by position: 0 to OK, 1 to Cancel, 2 to the edit, 3 to the custom button. A
          // shorter list leaves the later controls without a hint. Hints must not be null when
          // ShowHints is true.
          if (ShowHints && Hints.Count > 0)
          {
            frm.ShowHint = true;
            btn.Hint = Hints[0];
            if (Hints.Count > 1) btn2.Hint = Hints[1];
            if (Hints.Count > 2) edt.Hint = Hints[2];
            if (Hints.Count > 3) customBtn.Hint = Hints[3];
          }
          // The styler and background components are created disabled and passed to BaseExecute,
          // which decides how they are used.
          TLMDFormStyler frmstl = new TLMDFormStyler(frm);
          frmstl.Enabled = false;
          TLMDBack bck = new TLMDBack(frm);
          bck.Enabled = false;
          // Only mrOk counts as success. Cancel, closing the form and any other modal result clear
          // the returned value.
          if (BaseExecute(frm, Main, customBtn, frmstl, bck, strCaption) == TModalResult.mrOk)
          {
            result = true;
            // The text must be copied before the finally block frees the form and the edit with
            // it.
            FReturnValue = edt.Text;
          }
          else FReturnValue = "";
        }
        finally
        {
          frm.Free();
        }
        return result;
      }

      /// <summary>
      /// Shows the dialog. This version uses the CaptionTitle property as the dialog title caption.
      /// </summary>
      /// <returns>  
      /// If the user presses the OK button it returns <b>true</b>.
      /// Otherwise the method returns <b>false</b>.
      /// </returns>
      public override bool Execute()
      {
        return ExecuteEnh(null);
      }

      /// <summary>
      /// This version uses the CaptionTitle property as the dialog title caption.
      /// </summary>
      /// <param name="aForm"> The main form that receives window messages for the dialog. Keep this null/nil as per default use. </param>
      /// <returns>  
      /// If the user presses the OK button it returns <b>true</b>.
      /// Otherwise the method returns <b>false</b>.
      /// </returns>
      public bool ExecuteEnh(TForm aForm)
      {
        // Caption, prompt and default all come from the component's properties. An empty
        // CaptionTitle falls back to the standard caption.
        return ShowDialog(CaptionTitle, FPrompt, FDefault, aForm);
      }

      public bool InputQuery([In] String ACaption, [In] String APrompt, ref String Value)
      {
        // The edit starts with Value, and Value changes only when the user presses OK.
        bool result = ShowDialog(ACaption, APrompt, Value, null);
        if (result) Value = FReturnValue;
        return result;
      }


      /// <summary>
      /// Use the InputBox method to prompt the user with a simple input dialog.
      /// </summary>
      /// <returns>  
      /// The input data, or the value passed as ADefault if the user cancelled the dialog.
      /// </returns>
      public String InputBox([In] String ACaption, [In] String APrompt, [In] String ADefault)
      {
        // On cancel the caller's default is returned rather than the empty FReturnValue.
        if (ShowDialog(ACaption, APrompt, ADefault, null))
          return FReturnValue;
        else
          return ADefault;
      }

      /// <summary>
      /// 	<para>
      /// The text entered the last time the dialog was shown. It is an empty string if the dialog was cancelled.
      /// </para>
      /// </summary>
      [Browsable(false)]
      public String Value
      {
        get
        {
          return FReturnValue;
        }
      }

      /// <summary>
      /// 	<para>
      /// Enter some information, about the component's author or version. The information is not used.
      /// </para>
      /// <para>
      /// The About property is used to keep version information.
      /// </para>
      /// </summary>
      [TLMDAboutVar, Browsable(true)]
      public new String About
      {
        [return:TLMDAboutVar]
        get { return base.About; }
        [param:TLMDAboutVar]
        set { base.About = value; }
      }

      /// <summary>
      /// 	<para>
      /// Specifies whether the caption of the dialog is filled.
      /// </para>
      /// </summary>
      [DefaultValue((short)0), Browsable(true)]
      new public bool CaptionFill
      {
        get { return base.CaptionFill; }
        set { base.CaptionFill = value; }
      }

      /// <summary>
      /// 	<para>
      /// The caption that is shown to the user in the dialog.
      /// </para>
      /// <para>
      /// See also Prompt. It is these property that sets the normal messages that the user sees when the dialog is executing.
      /// </para>
      /// </summary>
      [Browsable(true)]
      new public String CaptionTitle
      {
        get { return base.CaptionTitle; }
        set { base.CaptionTitle = value; }
      }

      /// <summary>
      /// 	<para>
      /// Specifies the color scheme of the dialog.
      /// </para>
      /// </summary>
      [DefaultValue((short)32), Browsable(true)]
      new public byte Colors
      {
        get { return base.Colors; }
        set { base.Colors = value; }
      }

      /// <summary>
      /// 	<para>
      /// Sets the caption of an optional custom button. If empty (or nil) no optional button is made visible, instead it is hidden.
      /// </para>
      /// </summary>
      [Browsable(true)]
      new public String CustomButton
      {
        get { return base.CustomButton; }
        set { base.CustomButton = value; }
      }

      /// <summary>
      /// 	<para>
      /// Set to true if the GUI of the Windows program should have a programming style with the latest Windows XP issued style controls.
      /// </para>
      /// </summary>
      [DefaultValue((short)(-1)), Browsable(true)]
      new public bool CtlXP
      {
        get { return base.CtlXP; }
        [param:In]
        set { base.CtlXP = value; }
      }

      /// <summary>
      /// 	<para>
      /// Holds the initial default value when the input dialog box pops up before the user types something.
      /// </para>
      /// </summary>
      [Browsable(true)]
      public String DefaultValue
      {
        get
        {
          return FDefault;
        }
        set
        {
          FDefault = value;
        }
      }

      /// <summary>
      /// 	<para>
      /// The method will select the default value for easy overtype. 
      /// </para>
      /// </summary>
      [DefaultValue((short)0), Browsable(true)]
      public bool DefaultSelected
      {
        get { return FDefaultSelected; }
        set { FDefaultSelected = value; }
      }

      /// <summary>
      /// 	<para>
      /// By default the dialog just pops up by its normal unfolding action. By setting this property the dialog will be animated in other ways.
      /// </para>
      /// </summary>
      [DefaultValue((short)0), Browsable(true)]
      new public TLMDDlgEffect Effect
      {
        get { return base.Effect; }
        set { base.Effect = value; }
      }

      /// <summary>
      /// 	<para>
      /// Initialize the Hints property to assign a specific text to different components of the dialog box. The Hints are initialized in the order: First OK button, second Cancel button, third edit control and fourth the optional custom button.
      /// </para>
      /// </summary>
      [Browsable(true)]
      new public TStrings Hints
      {
        get { return base.Hints; }
        set { base.Hints = value; }
      }

      /// <summary>
      /// 	<para>
      /// The index of the image from the Image List component.
      /// </para>
      /// </summary>
      [Browsable(true), DefaultValue(0)]
      new public int ImageIndex
      {
        get { return base.ImageIndex; }
        set { base.ImageIndex = value; }
      }

      /// <summary>
      /// 	<para>
      /// Returns the Image List component that supplies the image of the dialog.
      /// </para>
      /// </summary>
      public TLMDCustomImageList get_ImageList()
      {
        return base.ImageList;
      }

      /// <summary>
      /// 	<para>
      /// Sets the Image List component that supplies the image of the dialog.
      /// </para>
      /// </summary>
      public void set_ImageList(TLMDCustomImageList aValue)
      {
        base.ImageList = aValue;
      }

      /// <summary>
      /// 	<para>
      /// Indicates whether the Image List reference is stored.
      /// </para>
      /// </summary>
      new public bool stored_ImageList()
      {
        return base.stored_ImageList();
      }

      /// <summary>
      /// 	<para>
      /// The index of the list within the Image List component.
      /// </para>
      /// </summary>
      [Browsable(true), DefaultValue(0)]
      new public int ListIndex
      {
        get { return base.ListIndex; }
        set { base.ListIndex = value; }
      }

      /// <summary>
      /// 	<para>
      /// Specifies the maximum number of characters the user is allowed to enter.
      /// </para>
      /// </summary>
      [DefaultValue(0), Browsable(true)]
      public int MaxLength
      {
        get { return FMaxLength; }
        set { FMaxLength = value; }
      }

      /// <summary>
      /// 	<para>
      /// Char to use for the text box’s password character, 0-field as default.
      /// </para>
      /// </summary>
      [DefaultValue('\0'), Browsable(true)]
      public char PasswordChar
      {
        get { return FPasswordChar; }
        set { FPasswordChar = value; }
      }

      /// <summary>
      /// 	<para>
      /// Specifies how wide the dialog box should be. The default (-1) uses a width of 300, widened when the buttons need more room.
      /// </para>
      /// </summary>
      [DefaultValue(-1), Browsable(true)]
      public int Width
      {
        get { return FWidth; }
        set { FWidth = value; }
      }

      /// <summary>
      /// 	<para>
      /// Specify how to position the dialog on the screen.
      /// </para>
      /// </summary>
      [Browsable(true), DefaultValue((short)5)]
      new public TLMDDlgPosition Position
      {
        get { return base.Position; }
        set { base.Position = value; }
      }

      /// <summary>
      /// 	<para>
      /// Set the prompt text shown above the edit box.
      /// </para>
      /// </summary>
      [Browsable(true)]
      public String Prompt
      {
        get
        {
          return FPrompt;
        }
        set
        {
          FPrompt = value;
        }
      }

      /// <summary>
      /// 	<para>
      /// Sets where to position the dialog in relation to the Control, Form or/and Cursor.
      /// </para>
      /// </summary>
      [Browsable(true), DefaultValue((short)0)]
      new public TLMDDlgPosRel RelatePos
      {
        get { return base.RelatePos; }
        set { base.RelatePos = value; }
      }

      /// <summary>
      /// 	<para>
      /// This property enables showing of the component's hint if the user moves the mouse over some part of the dialog.
      /// </para>
      /// <para>
      /// The Hints list must not be null/nil.
      /// </para>
      /// </summary>
      [Browsable(true), DefaultValue((short)-1)]
      new public bool ShowHints
      {
        get { return base.ShowHints; }
        set { base.ShowHints = value; }
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      new public TNotifyEvent get_OnCustomClick()
      {
        return base.get_OnCustomClick();
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      new public void set_OnCustomClick(TNotifyEvent Value)
      {
        base.set_OnCustomClick(Value);
      }

      /// <summary>
      /// 	<para>
      /// An optional event for receiving click notification from an optional, custom popup button. The popup button is made visible by setting a nonempty caption in the CustomButton property.
      /// </para>
      /// </summary>
      new public event TNotifyEvent OnCustomClick
      {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { base.OnCustomClick += value; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { base.OnCustomClick -= value; }
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      new public TNotifyEvent get_OnCustomize()
      {
        return base.get_OnCustomize();
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      new public void set_OnCustomize(TNotifyEvent Value)
      {
        base.set_OnCustomize(Value);
      }

      /// <summary>
      /// 	<para>
      /// The OnCustomize event is where one can customize the dialog, for example setting the visibility of some button.
      /// </para>
      /// </summary>
      new public event TNotifyEvent OnCustomize
      {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { base.OnCustomize += value; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { base.OnCustomize -= value; }
      }
    }
  }
}
