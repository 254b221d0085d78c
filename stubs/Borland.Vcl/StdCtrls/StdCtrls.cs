// Stand-in for Borland.Vcl.StdCtrls: the standard controls. Each keeps its state (caption, text,
// selection, items, item index, checked state...) and draws a plain face of its kind when painted;
// a button clicks on a left-button release over it or Space/Enter, an edit takes typed characters,
// a check box toggles, a list or combo box keeps its Items (TStrings) and ItemIndex; Enter and Escape
// reach the default and cancel buttons through CM_DIALOGKEY.
using System;
using System.ComponentModel;
using System.Text;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using C = Borland.Vcl.Controls.Unit;
using M = Borland.Vcl.Messages.Unit;

namespace Borland.Vcl.StdCtrls
{
  public partial class Unit
  {
    static Unit() { }

    /// <summary>The stand-in's clipboard text (what the edit controls cut, copy and paste).</summary>
    internal static string ClipboardText = "";

    /// <summary>Draws a 3D frame: light top/left, dark bottom/right (or the other way when sunken).</summary>
    internal static void Frame3D(TCanvas Canvas, TRect R, bool Sunken)
    {
      TColor light = Sunken ? TColor.clBtnShadow : TColor.clBtnHighlight, dark = Sunken ? TColor.clBtnHighlight : TColor.clBtnShadow;
      Canvas.Pen.Style = TPenStyle.psSolid;
      Canvas.Pen.Width = 1;
      Canvas.Pen.Color = light;
      Canvas.MoveTo(R.Left, R.Bottom - 1); Canvas.LineTo(R.Left, R.Top); Canvas.LineTo(R.Right - 1, R.Top);
      Canvas.Pen.Color = dark;
      Canvas.LineTo(R.Right - 1, R.Bottom - 1); Canvas.LineTo(R.Left, R.Bottom - 1);
    }

    /// <summary>The caption without its accelerator marks ('&amp;&amp;' stays one '&amp;').</summary>
    internal static string StripAccel(string S)
    {
      var b = new StringBuilder();
      for (int i = 0; i < (S ?? "").Length; i++)
      {
        if (S[i] == '&') { if (i + 1 < S.Length && S[i + 1] == '&') { b.Append('&'); i++; } continue; }
        b.Append(S[i]);
      }
      return b.ToString();
    }
  }

  public enum TScrollStyle { ssNone, ssHorizontal, ssVertical, ssBoth }
  public enum TComboBoxStyle { csDropDown, csSimple, csDropDownList, csOwnerDrawFixed, csOwnerDrawVariable }
  public enum TCheckBoxState { cbUnchecked, cbChecked, cbGrayed }
  public enum TEditCharCase { ecNormal, ecUpperCase, ecLowerCase }
  public enum TScrollCode { scLineUp, scLineDown, scPageUp, scPageDown, scPosition, scTrack, scTop, scBottom, scEndScroll }
  public enum TTextLayout { tlTop, tlCenter, tlBottom }
  public enum TListBoxStyle { lbStandard, lbOwnerDrawFixed, lbOwnerDrawVariable, lbVirtual, lbVirtualOwnerDraw }
  public enum TStaticBorderStyle { sbsNone, sbsSingle, sbsSunken }
  public enum TScrollBarKind { sbHorizontal, sbVertical }

  public delegate void TDrawItemEvent(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State);
  public delegate void TMeasureItemEvent(TWinControl Control, int Index, ref int Height);
  public delegate void TScrollEvent(object Sender, TScrollCode ScrollCode, ref int ScrollPos);

  /// <summary>A string list that tells its owner control of every change.</summary>
  internal class TControlStrings : TStringList
  {
    readonly Action FChanged;
    internal TControlStrings(Action Changed) { FChanged = Changed; }

    /// <summary>The list itself, as a form file names it (Items.Strings = (...), Lines.Strings = (...)).</summary>
    public TStrings Strings { get { return this; } }
    protected override void Changed() { base.Changed(); if (FUpdateCount == 0) FChanged?.Invoke(); }
  }

  /// <summary>A memo's lines: a line past either end reads as empty, as the edit control answers.</summary>
  internal class TMemoStrings : TControlStrings
  {
    internal TMemoStrings(Action Changed) : base(Changed) { }
    public override string get_Strings(int Index) { return Index >= 0 && Index < Count ? base.get_Strings(Index) : ""; }
  }

  /// <summary>A label: text drawn on its parent, sized to the text while AutoSize is on.</summary>
  public class TCustomLabel : TGraphicControl
  {
    TAlignment FAlignment;
    TTextLayout FLayout;
    bool FShowAccelChar = true, FTransparent, FWordWrap;
    TWinControl FFocusControl;

    public TCustomLabel(Component AOwner) : base(AOwner)
    {
      ControlStyle |= TControlStyle.csOpaque | TControlStyle.csReplicatable;
      SetBounds(0, 0, 65, 17);
      AutoSize = true;
    }

    public TAlignment Alignment { get { return FAlignment; } set { if (FAlignment != value) { FAlignment = value; Invalidate(); } } }
    public TTextLayout Layout { get { return FLayout; } set { if (FLayout != value) { FLayout = value; Invalidate(); } } }
    public bool ShowAccelChar { get { return FShowAccelChar; } set { if (FShowAccelChar != value) { FShowAccelChar = value; AdjustBounds(); Invalidate(); } } }
    public bool WordWrap { get { return FWordWrap; } set { if (FWordWrap != value) { FWordWrap = value; AdjustBounds(); Invalidate(); } } }

    public bool Transparent
    {
      get { return FTransparent; }
      set
      {
        if (FTransparent == value) return;
        FTransparent = value;
        if (value) ControlStyle &= ~TControlStyle.csOpaque; else ControlStyle |= TControlStyle.csOpaque;
        Invalidate();
      }
    }

    public TWinControl FocusControl
    {
      get { return FFocusControl; }
      set { FFocusControl = value; value?.FreeNotification(this); }
    }

    protected internal virtual string GetLabelText() { return Caption; }

    string DisplayText() { string t = GetLabelText(); return FShowAccelChar ? Unit.StripAccel(t) : t; }

    /// <summary>Sizes the label to its text (when AutoSize is on).</summary>
    protected internal virtual void AdjustBounds()
    {
      if (!AutoSize || (ComponentState & TComponentState.csLoading) != 0) return;
      TCanvas c = Canvas;
      c.Font = Font;
      string t = DisplayText();
      // The text is measured as one line even when WordWrap is on, so the label never grows to the
      // wrapped height; the VCL label keeps its width and takes the height of the wrapped lines.
      int w = t.Length == 0 ? Width : c.TextWidth(t), h = c.TextHeight(t.Length == 0 ? "Wg" : t);
      int left = Left;
      if (FAlignment == TAlignment.taRightJustify) left += Width - w;
      else if (FAlignment == TAlignment.taCenter) left += (Width - w) / 2;
      SetBounds(left, Top, w, h);
    }

    protected internal override void SetAutoSize(bool Value)
    {
      base.SetAutoSize(Value);
      if (Value) AdjustBounds();
    }

    protected internal override void Loaded() { base.Loaded(); AdjustBounds(); }

    /// <summary>Draws the text in Rect with the DrawText flags (DT_CALCRECT 0x400 only measures).</summary>
    protected internal virtual void DoDrawText(ref TRect Rect, int Flags)
    {
      string t = DisplayText();
      TCanvas c = Canvas;
      c.Font = Font;
      if ((Flags & 0x400) != 0)
      {
        Rect = new TRect(Rect.Left, Rect.Top, Rect.Left + c.TextWidth(t), Rect.Top + c.TextHeight(t.Length == 0 ? "Wg" : t));
        return;
      }
      if (!Enabled) c.Font.Color = TColor.clGrayText;
      if (FWordWrap)
      {
        // Broken into lines at word ends within Rect: DT_WORDBREAK | DT_NOPREFIX and the alignment.
        c.Brush.Style = TBrushStyle.bsClear;
        Borland.Vcl.Windows.Unit.DrawText(c.Handle, t, -1, ref Rect, 0x10 | 0x800 | (FAlignment == TAlignment.taRightJustify ? 2 : FAlignment == TAlignment.taCenter ? 1 : 0));
        return;
      }
      int x = Rect.Left, tw = c.TextWidth(t), th = c.TextHeight("Wg");
      if (FAlignment == TAlignment.taRightJustify) x = Rect.Right - tw;
      else if (FAlignment == TAlignment.taCenter) x = Rect.Left + (Rect.Right - Rect.Left - tw) / 2;
      int y = Rect.Top;
      if (FLayout == TTextLayout.tlCenter) y = Rect.Top + (Rect.Bottom - Rect.Top - th) / 2;
      else if (FLayout == TTextLayout.tlBottom) y = Rect.Bottom - th;
      c.Brush.Style = TBrushStyle.bsClear;
      c.TextOut(x, y, t);
    }

    protected internal override void Paint()
    {
      TRect r = ClientRect;
      if (!FTransparent)
      {
        Canvas.Brush.Style = TBrushStyle.bsSolid;
        Canvas.Brush.Color = Color;
        Canvas.FillRect(r);
      }
      DoDrawText(ref r, 0);
    }

    public override void CMTextChanged(ref TMessage Message) { AdjustBounds(); base.CMTextChanged(ref Message); }
    public override void CMFontChanged(ref TMessage Message) { AdjustBounds(); base.CMFontChanged(ref Message); }

    [MessageMethod(C.CM_DIALOGCHAR)]
    public virtual void CMDialogChar(ref TWMKey Message)
    {
      if (FFocusControl != null && Enabled && FShowAccelChar && Borland.Vcl.Forms.Unit.IsAccel(Message.CharCode, Caption) && FFocusControl.CanFocus())
      {
        FFocusControl.SetFocus();
        Message.Result = 1;
      }
    }

    protected internal override void Notification(Component AComponent, TOperation Operation)
    {
      base.Notification(AComponent, Operation);
      if (Operation == TOperation.opRemove && AComponent == FFocusControl) FFocusControl = null;
    }
  }

  public class TLabel : TCustomLabel
  {
    public TLabel(Component AOwner) : base(AOwner) { }
  }

  /// <summary>The base of buttons, check boxes and radio buttons: a checked state.</summary>
  public class TButtonControl : TWinControl
  {
    bool FChecked, FWordWrap;
    internal bool FClicksDisabled;

    public TButtonControl(Component AOwner) : base(AOwner) { }

    public bool Checked { get { return GetChecked(); } set { SetChecked(value); } }
    /// <summary>
    /// WordWrap only recreates the window in this stub. DrawCaption centres the caption on one line
    /// and never breaks it. In the VCL, WordWrap gives the button BS_MULTILINE and the caption
    /// wraps.
    /// </summary>
    public bool WordWrap { get { return FWordWrap; } set { if (FWordWrap != value) { FWordWrap = value; RecreateWnd(); } } }
    public bool ClicksDisabled { get { return FClicksDisabled; } set { FClicksDisabled = value; } }

    protected internal virtual bool GetChecked() { return FChecked; }

    protected internal virtual void SetChecked(bool Value)
    {
      if (FChecked == Value) return;
      FChecked = Value;
      Invalidate();
    }

    protected internal override TControlActionLink GetActionLinkClass() { return new TButtonActionLink(this); }

    protected internal override void ActionChange(object Sender, bool CheckDefaults)
    {
      base.ActionChange(Sender, CheckDefaults);
      if (Sender is Borland.Vcl.ActnList.TCustomAction a && (!CheckDefaults || !Checked)) Checked = a.Checked;
    }

    /// <summary>Draws the caption centered in R (grey when disabled).</summary>
    internal void DrawCaption(TCanvas Canvas, TRect R)
    {
      Canvas.Font = Font;
      if (!Enabled) Canvas.Font.Color = TColor.clGrayText;
      string t = Unit.StripAccel(Caption);
      Canvas.Brush.Style = TBrushStyle.bsClear;
      Canvas.TextOut(R.Left + (R.Right - R.Left - Canvas.TextWidth(t)) / 2, R.Top + (R.Bottom - R.Top - Canvas.TextHeight("Wg")) / 2, t);
    }
  }

  /// <summary>The action link of a button control: Checked follows the action.</summary>
  public class TButtonActionLink : TWinControlActionLink
  {
    public TButtonActionLink(object AClient) : base(AClient) { }
    protected internal override void SetChecked(bool Value) { if (FClient is TButtonControl b && IsCheckedLinked()) b.Checked = Value; }
  }

  /// <summary>A push button: clicks on a release over it, on Space or Enter; sets the form's ModalResult.</summary>
  public class TButton : TButtonControl
  {
    bool FDefault, FCancel, FActive;
    TModalResult FModalResult;

    public TButton(Component AOwner) : base(AOwner)
    {
      ControlStyle = TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
      SetBounds(0, 0, 75, 25);
      TabStop = true;
    }

    public bool Default
    {
      get { return FDefault; }
      set
      {
        if (FDefault == value) return;
        FDefault = value;
        // Enter clicks the default button from now on, whatever SetButtonStyle's look does.
        if (HandleAllocated()) { FActive = value; SetButtonStyle(value); }
      }
    }

    public bool Cancel { get { return FCancel; } set { FCancel = value; } }
    public TModalResult ModalResult { get { return FModalResult; } set { FModalResult = value; } }

    /// <summary>Clicks the button: sets its form's ModalResult, then OnClick.</summary>
    protected internal override void Click()
    {
      Borland.Vcl.Forms.TCustomForm form = Borland.Vcl.Forms.Unit.GetParentForm(this);
      if (form != null) form.ModalResult = FModalResult;
      base.Click();
    }

    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      Params.Style |= FDefault ? 1u : 0u; // BS_DEFPUSHBUTTON : BS_PUSHBUTTON
    }

    protected internal override void CreateWnd()
    {
      base.CreateWnd();
      FActive = FDefault;
    }

    /// <summary>Makes the button look like the default button (or not).</summary>
    protected internal virtual void SetButtonStyle(bool ADefault)
    {
      // In this stub this only repaints. The VCL button sends BM_SETSTYLE to switch the window
      // between the push-button and default-push-button styles.
      Invalidate();
    }

    public override void WMLButtonUp(ref TWMMouse Message)
    {
      bool inside = Message.XPos >= 0 && Message.YPos >= 0 && Message.XPos < Width && Message.YPos < Height;
      base.WMLButtonUp(ref Message);
      if (inside && !FClicksDisabled) Perform(C.CN_COMMAND, M.BN_CLICKED << 16, 0);
    }

    /// <summary>Space and Enter click the focused button; other keys as any control.</summary>
    public override void WMKeyDown(ref TWMKey Message)
    {
      // Space and Enter click on the key press here, whereas a Windows push button clicks when
      // Space is released.
      if (Message.CharCode == 32 || Message.CharCode == 13)
      {
        ushort key = Message.CharCode;
        KeyDown(ref key, 0);
        if (key != 0) Perform(C.CN_COMMAND, M.BN_CLICKED << 16, 0);
        return;
      }
      base.WMKeyDown(ref Message);
    }

    public override void CNCommand(ref TWMCommand Message)
    {
      if (Message.NotifyCode == M.BN_CLICKED) Click();
    }

    [MessageMethod(C.CM_DIALOGKEY)]
    public override void CMDialogKey(ref TWMKey Message)
    {
      if (((Message.CharCode == 13 && FActive) || (Message.CharCode == 27 && FCancel)) && CanFocus())
      {
        Click();
        Message.Result = 1;
      }
    }

    [MessageMethod(C.CM_DIALOGCHAR)]
    public override void CMDialogChar(ref TWMKey Message)
    {
      if (Borland.Vcl.Forms.Unit.IsAccel(Message.CharCode, Caption) && CanFocus())
      {
        Click();
        Message.Result = 1;
      }
    }

    /// <summary>
    ///  Draws the button: an owner-drawn button (BS_OWNERDRAW) gets CN_DRAWITEM with the DC and its
    ///  state; a plain one a raised face with the caption.
    /// </summary>
    protected override void PaintWindow([HDC] uint DC)
    {
      if ((WindowCreateParams.Style & 0xF) == 0xB)
      {
        var dis = new tagDRAWITEMSTRUCT
        {
          CtlType = 4, // ODT_BUTTON
          itemAction = 1, // ODA_DRAWENTIRE
          itemState = (Focused() ? 0x10u : 0u) | (Enabled ? 0u : 4u) | ((ControlState & TControlState.csLButtonDown) != 0 ? 1u : 0u),
          hwndItem = Handle,
          hDC = DC,
          rcItem = ClientRect
        };
        var m = new TMessage(C.CN_DRAWITEM, 0, 0) { Data = dis };
        WindowProc(ref m);
        return;
      }
      var c = new TCanvas();
      c.Handle = DC;
      try
      {
        TRect r = ClientRect;
        c.Brush.Color = Color;
        c.FillRect(r);
        if (FActive || Focused()) { c.Brush.Color = TColor.clBlack; c.FrameRect(r); r = new TRect(r.Left + 1, r.Top + 1, r.Right - 1, r.Bottom - 1); }
        Unit.Frame3D(c, r, (ControlState & TControlState.csLButtonDown) != 0);
        DrawCaption(c, r);
      }
      finally { c.Handle = 0; }
    }
  }

  /// <summary>A check box: toggles on a click; State is unchecked, checked or (with AllowGrayed) grayed.</summary>
  public class TCustomCheckBox : TButtonControl
  {
    TCheckBoxState FState;
    TAlignment FAlignment = TAlignment.taRightJustify;
    public bool AllowGrayed;

    public TCustomCheckBox(Component AOwner) : base(AOwner)
    {
      ControlStyle = TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
      SetBounds(0, 0, 97, 17);
      TabStop = true;
    }

    public TAlignment Alignment { get { return FAlignment; } set { if (FAlignment != value) { FAlignment = value; Invalidate(); } } }

    public TCheckBoxState State
    {
      get { return FState; }
      set { if (FState != value) { FState = value; StateChanged(); } }
    }

    void StateChanged()
    {
      Invalidate();
      if (!FClicksDisabled) Click();
    }

    protected internal override bool GetChecked() { return FState == TCheckBoxState.cbChecked; }

    protected internal override void SetChecked(bool Value) { State = Value ? TCheckBoxState.cbChecked : TCheckBoxState.cbUnchecked; }

    /// <summary>Moves to the next state: unchecked, checked, grayed (when allowed).</summary>
    protected internal virtual void Toggle()
    {
      switch (FState)
      {
        case TCheckBoxState.cbUnchecked: State = AllowGrayed ? TCheckBoxState.cbGrayed : TCheckBoxState.cbChecked; break;
        case TCheckBoxState.cbChecked: State = TCheckBoxState.cbUnchecked; break;
        default: State = TCheckBoxState.cbChecked; break;
      }
    }

    public override void WMLButtonUp(ref TWMMouse Message)
    {
      bool inside = Message.XPos >= 0 && Message.YPos >= 0 && Message.XPos < Width && Message.YPos < Height;
      base.WMLButtonUp(ref Message);
      if (inside) Toggle();
    }

    public override void WMKeyDown(ref TWMKey Message)
    {
      base.WMKeyDown(ref Message);
      if (Message.CharCode == 32) Toggle();
    }

    protected override void PaintWindow([HDC] uint DC)
    {
      var c = new TCanvas();
      c.Handle = DC;
      try
      {
        TRect r = ClientRect;
        int box = 13, by = (r.Bottom - box) / 2;
        int bx = FAlignment == TAlignment.taRightJustify ? 0 : r.Right - box;
        TRect b = new TRect(bx, by, bx + box, by + box);
        c.Brush.Color = Enabled && FState != TCheckBoxState.cbGrayed ? TColor.clWindow : TColor.clBtnFace;
        c.FillRect(b);
        Unit.Frame3D(c, b, true);
        if (FState != TCheckBoxState.cbUnchecked)
        {
          c.Pen.Color = FState == TCheckBoxState.cbGrayed ? TColor.clBtnShadow : TColor.clWindowText;
          c.Pen.Width = 2;
          c.MoveTo(bx + 3, by + 6); c.LineTo(bx + 5, by + 9); c.LineTo(bx + 10, by + 3);
          c.Pen.Width = 1;
        }
        TRect t = FAlignment == TAlignment.taRightJustify ? new TRect(box + 4, 0, r.Right, r.Bottom) : new TRect(0, 0, r.Right - box - 4, r.Bottom);
        c.Font = Font;
        if (!Enabled) c.Font.Color = TColor.clGrayText;
        c.Brush.Style = TBrushStyle.bsClear;
        c.TextOut(t.Left, (r.Bottom - c.TextHeight("Wg")) / 2, Unit.StripAccel(Caption));
      }
      finally { c.Handle = 0; }
    }
  }

  public class TCheckBox : TCustomCheckBox
  {
    public TCheckBox(Component AOwner) : base(AOwner) { }
  }

  /// <summary>An edit box: text with a selection; typed characters replace the selection.</summary>
  public class TCustomEdit : TWinControl
  {
    int FMaxLength, FSelStart, FSelLength;
    bool FReadOnly, FModified, FAutoSelect = true, FHideSelection = true, FOEMConvert;
    char FPasswordChar;
    TEditCharCase FCharCase;
    Borland.Vcl.Forms.TBorderStyle FBorderStyle = Borland.Vcl.Forms.TBorderStyle.bsSingle;
    string FUndo;

    public TNotifyEvent OnChange { get; set; }

    public TCustomEdit(Component AOwner) : base(AOwner)
    {
      ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption |
        TControlStyle.csDoubleClicks | TControlStyle.csFixedHeight;
      SetBounds(0, 0, 121, 21);
      TabStop = true;
      ParentColor = false;
      Color = TColor.clWindow;
    }

    public int MaxLength { get { return FMaxLength; } set { FMaxLength = Math.Max(0, value); } }
    public bool ReadOnly { get { return FReadOnly; } set { FReadOnly = value; } }
    public bool Modified { get { return FModified; } set { FModified = value; } }
    public bool AutoSelect { get { return FAutoSelect; } set { FAutoSelect = value; } }
    public bool HideSelection { get { return FHideSelection; } set { FHideSelection = value; } }
    public bool OEMConvert { get { return FOEMConvert; } set { FOEMConvert = value; } }
    public char PasswordChar { get { return FPasswordChar; } set { if (FPasswordChar != value) { FPasswordChar = value; Invalidate(); } } }

    public Borland.Vcl.Forms.TBorderStyle BorderStyle
    {
      get { return FBorderStyle; }
      set { if (FBorderStyle != value) { FBorderStyle = value; RecreateWnd(); } }
    }

    public TEditCharCase CharCase
    {
      get { return FCharCase; }
      set
      {
        if (FCharCase == value) return;
        FCharCase = value;
        Text = ApplyCase(Text);
      }
    }

    string ApplyCase(string S)
    {
      return FCharCase == TEditCharCase.ecUpperCase ? S.ToUpper() : FCharCase == TEditCharCase.ecLowerCase ? S.ToLower() : S;
    }

    /// <summary>The text changed: the selection stays within it, then Change (OnChange).</summary>
    public override void CMTextChanged(ref TMessage Message)
    {
      int len = Text.Length;
      if (FSelStart > len) FSelStart = len;
      if (FSelStart + FSelLength > len) FSelLength = len - FSelStart;
      base.CMTextChanged(ref Message);
      Change();
    }

    protected internal virtual void Change()
    {
      FModified = true;
      OnChange?.Invoke(this);
    }

    public int SelStart
    {
      get { return FSelStart; }
      set { FSelStart = Math.Max(0, Math.Min(value, Text.Length)); FSelLength = 0; }
    }

    public int SelLength
    {
      get { return FSelLength; }
      set { FSelLength = Math.Max(0, Math.Min(value, Text.Length - FSelStart)); }
    }

    public string SelText
    {
      get { return Text.Substring(FSelStart, FSelLength); }
      set { ReplaceSelection(value ?? ""); }
    }

    void ReplaceSelection(string S)
    {
      string t = Text;
      S = ApplyCase(S);
      string n = t.Substring(0, FSelStart) + S + t.Substring(FSelStart + FSelLength);
      if (FMaxLength > 0 && n.Length > FMaxLength) return;
      FUndo = t;
      int start = FSelStart + S.Length;
      FSelLength = 0;
      FSelStart = start;   // the caret is past the new text when the change is told
      Text = n;
      FSelStart = Math.Min(start, Text.Length);
    }

    public void SelectAll() { FSelStart = 0; FSelLength = Text.Length; }
    public void ClearSelection() { if (FSelLength > 0) ReplaceSelection(""); }
    public void Clear() { Text = ""; }
    /// <summary>
    /// The text goes to this stub's own ClipboardText, not to the system clipboard as in the VCL.
    /// Only these edit controls see what is copied or cut, and PasteFromClipboard reads the same
    /// field.
    /// </summary>
    public void CopyToClipboard() { if (FSelLength > 0 && FPasswordChar == '\0') Unit.ClipboardText = SelText; }
    public void CutToClipboard() { if (FReadOnly) return; CopyToClipboard(); ClearSelection(); }
    public void PasteFromClipboard() { if (!FReadOnly) ReplaceSelection(Unit.ClipboardText ?? ""); }
    public bool CanUndo { get { return FUndo != null; } }
    public void Undo() { if (FUndo != null) { string u = FUndo; FUndo = null; Text = u; } }
    public void ClearUndo() { FUndo = null; }

    /// <summary>The selected text into Buffer, at most BufSize - 1 characters.</summary>
    public int GetSelTextBuf(StringBuilder Buffer, int BufSize)
    {
      string s = SelText;
      if (BufSize <= 0) return 0;
      if (s.Length >= BufSize) s = s.Substring(0, BufSize - 1);
      Buffer.Clear(); Buffer.Append(s);
      return s.Length;
    }

    /// <summary>A typed character: Backspace deletes, a printable character replaces the selection.</summary>
    public override void WMChar(ref TWMKey Message)
    {
      base.WMChar(ref Message);
      char ch = (char)Message.CharCode;
      if (ch == '\0' || FReadOnly) return;
      // Control characters other than Backspace are dropped here, so Ctrl+C, Ctrl+V, Ctrl+X and
      // Ctrl+Z typed into the box do nothing. The Windows edit control copies, pastes, cuts and
      // undoes on them.
      if (ch == '\b')
      {
        if (FSelLength == 0 && FSelStart > 0) { FSelStart--; FSelLength = 1; }
        ClearSelection();
      }
      else if (ch >= ' ') ReplaceSelection(ch.ToString());
    }

    public override void WMKeyDown(ref TWMKey Message)
    {
      base.WMKeyDown(ref Message);
      switch (Message.CharCode)
      {
        // Shift is not consulted, so Shift with an arrow, Home or End moves the caret and drops
        // the selection; the Windows edit control extends the selection instead. Up, Down and Ctrl
        // word jumps are not handled either.
        case 37: SelStart = FSelStart - 1; break; // VK_LEFT
        case 39: SelStart = FSelStart + FSelLength + 1; break; // VK_RIGHT
        case 36: SelStart = 0; break; // VK_HOME
        case 35: SelStart = Text.Length; break; // VK_END
        case 46: if (!FReadOnly) { if (FSelLength == 0) FSelLength = Math.Min(1, Text.Length - FSelStart); ClearSelection(); } break; // VK_DELETE
      }
    }

    public override void CMEnter(ref TWMNoParams Message)
    {
      if (FAutoSelect && !(this is TCustomMemo) && (ControlState & TControlState.csLButtonDown) == 0) SelectAll();   // a memo keeps its caret
      base.CMEnter(ref Message);
    }

    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      Params.Style |= 0x80; // ES_AUTOHSCROLL
      if (FBorderStyle == Borland.Vcl.Forms.TBorderStyle.bsSingle)
      {
        if (C.NewStyleControls && Ctl3D) Params.ExStyle |= 0x200; else Params.Style |= 0x00800000;
      }
      if (FReadOnly) Params.Style |= 0x800; // ES_READONLY
    }

    internal virtual string DisplayText()
    {
      return FPasswordChar != '\0' ? new string(FPasswordChar, Text.Length) : Text;
    }

    /// <summary>
    /// Neither the caret nor the selection highlight is drawn, and the text never scrolls: lines
    /// always start at the top-left whatever SelStart is, unlike the Windows edit control.
    /// </summary>
    protected override void PaintWindow([HDC] uint DC)
    {
      var c = new TCanvas();
      c.Handle = DC;
      try
      {
        TRect r = ClientRect;
        if (FBorderStyle == Borland.Vcl.Forms.TBorderStyle.bsSingle) Unit.Frame3D(c, r, true);
        c.Font = Font;
        if (!Enabled) c.Font.Color = TColor.clGrayText;
        c.Brush.Style = TBrushStyle.bsClear;
        string[] lines = DisplayText().Replace("\r\n", "\n").Split('\n');
        int y = 3, h = c.TextHeight("Wg");
        foreach (string line in lines)
        {
          if (y > r.Bottom) break;
          c.TextOut(3, y, line);
          y += h;
        }
      }
      finally { c.Handle = 0; }
    }
  }

  public class TEdit : TCustomEdit
  {
    public TEdit(Component AOwner) : base(AOwner) { }
  }

  /// <summary>A memo: an edit of several lines; Lines is its text as a string list.</summary>
  public class TCustomMemo : TCustomEdit
  {
    readonly TControlStrings FLines;
    bool FSyncing;
    TScrollStyle FScrollBars;
    TAlignment FAlignment;
    public bool WantReturns = true, WantTabs;
    bool FWordWrap = true;

    public TCustomMemo(Component AOwner) : base(AOwner)
    {
      FLines = new TMemoStrings(LinesChanged);
      SetBounds(0, 0, 185, 89);
      AutoSize = false;
      ControlStyle &= ~TControlStyle.csFixedHeight;
    }

    void LinesChanged()
    {
      if (FSyncing) return;
      FSyncing = true;
      try { Text = LinesText(); }
      finally { FSyncing = false; }
    }

    string LinesText()
    {
      var b = new StringBuilder();
      for (int i = 0; i < FLines.Count; i++)
      {
        if (i > 0) b.Append("\r\n");
        b.Append(FLines[i]);
      }
      return b.ToString();
    }

    public override void CMTextChanged(ref TMessage Message)
    {
      if (!FSyncing)
      {
        FSyncing = true;
        try
        {
          FLines.BeginUpdate();
          FLines.Clear();
          string t = Text;
          if (t.Length > 0)
            foreach (string l in t.Replace("\r\n", "\n").Split('\n')) FLines.Add(l);
          FLines.EndUpdate();
        }
        finally { FSyncing = false; }
      }
      base.CMTextChanged(ref Message);
    }

    public TStrings Lines
    {
      get { return FLines; }
      set { FLines.Assign(value); }
    }

    public TScrollStyle ScrollBars { get { return FScrollBars; } set { if (FScrollBars != value) { FScrollBars = value; RecreateWnd(); } } }
    /// <summary>
    /// In this stub, Alignment and WordWrap only recreate the window. The inherited PaintWindow
    /// still draws each line left-aligned at x 3 and never wraps a long line, unlike the Windows
    /// memo.
    /// </summary>
    public TAlignment Alignment { get { return FAlignment; } set { if (FAlignment != value) { FAlignment = value; RecreateWnd(); } } }
    public bool WordWrap { get { return FWordWrap; } set { if (FWordWrap != value) { FWordWrap = value; RecreateWnd(); } } }

    /// <summary>The caret position as column (X) and line (Y).</summary>
    public TPoint CaretPos
    {
      get
      {
        string before = Text.Substring(0, SelStart).Replace("\r\n", "\n");
        int line = before.Split('\n').Length - 1;
        return new TPoint(before.Length - before.LastIndexOf('\n') - 1, line);
      }
    }

    /// <summary>EM_LINEFROMCHAR: the line (from 0) holding character index WParam, the caret's for -1.</summary>
    [MessageMethod(M.EM_LINEFROMCHAR)]
    public virtual void EMLineFromChar(ref TMessage Message)
    {
      int at = Message.WParam < 0 ? SelStart : Math.Min(Message.WParam, Text.Length);
      Message.Result = Text.Substring(0, at).Split('\n').Length - 1;
    }

    /// <summary>EM_LINEINDEX: the character index where line WParam starts (the caret's line for -1); -1 past the last.</summary>
    [MessageMethod(M.EM_LINEINDEX)]
    public virtual void EMLineIndex(ref TMessage Message)
    {
      string t = Text;
      int line = Message.WParam < 0 ? t.Substring(0, SelStart).Split('\n').Length - 1 : Message.WParam, at = 0;
      for (int i = 0; i < line && at >= 0; i++) at = t.IndexOf('\n', at) is int n && n >= 0 ? n + 1 : -1;
      Message.Result = at;
    }

    /// <summary>A memo keeps Enter (when WantReturns) and Tab (when WantTabs) for itself.</summary>
    public override void WMGetDlgCode(ref TWMNoParams Message)
    {
      base.WMGetDlgCode(ref Message);
      if (WantReturns) Message.Result |= 4; // DLGC_WANTALLKEYS
      if (WantTabs) Message.Result |= 2; // DLGC_WANTTAB
    }

    public override void WMChar(ref TWMKey Message)
    {
      if (Message.CharCode == 13 && WantReturns && !ReadOnly) { SelText = "\r\n"; return; }
      if (Message.CharCode == 9 && !WantTabs) return;
      base.WMChar(ref Message);
    }

    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      Params.Style |= 0x4 | 0x1000; // ES_MULTILINE | ES_WANTRETURN
      if (FScrollBars == TScrollStyle.ssVertical || FScrollBars == TScrollStyle.ssBoth) Params.Style |= 0x00200000;
      if (FScrollBars == TScrollStyle.ssHorizontal || FScrollBars == TScrollStyle.ssBoth) Params.Style |= 0x00100000;
    }
  }

  public class TMemo : TCustomMemo
  {
    public TMemo(Component AOwner) : base(AOwner) { }
  }

  /// <summary>A list box: Items (a string list), ItemIndex, the selection of a multi-select box.</summary>
  public class TCustomListBox : TCustomListControl
  {
    readonly TControlStrings FItems;
    readonly System.Collections.Generic.List<bool> FSelected = new System.Collections.Generic.List<bool>();
    readonly TControlCanvas FCanvas;
    int FItemIndex = -1, FItemHeight = 16, FTopIndex, FColumns;
    bool FMultiSelect, FExtendedSelect = true, FIntegralHeight, FSorted;
    TListBoxStyle FStyle;
    Borland.Vcl.Forms.TBorderStyle FBorderStyle = Borland.Vcl.Forms.TBorderStyle.bsSingle;

    public TDrawItemEvent OnDrawItem { get; set; }
    public TMeasureItemEvent OnMeasureItem { get; set; }

    public TCustomListBox(Component AOwner) : base(AOwner)
    {
      FItems = new TControlStrings(ItemsChanged);
      FCanvas = new TControlCanvas();
      FCanvas.Control = this;
      SetBounds(0, 0, 121, 97);
      TabStop = true;
      ParentColor = false;
      Color = TColor.clWindow;
    }

    void ItemsChanged()
    {
      while (FSelected.Count < FItems.Count) FSelected.Add(false);
      while (FSelected.Count > FItems.Count) FSelected.RemoveAt(FSelected.Count - 1);
      if (FItemIndex >= FItems.Count) FItemIndex = -1;
      Invalidate();
    }

    public TStrings Items
    {
      get { return FItems; }
      set { FItems.Assign(value); }
    }

    public int Count { get { return FItems.Count; } }
    public TCanvas Canvas { get { return FCanvas; } }

    protected internal override int GetItemIndex() { return FItemIndex; }

    protected internal override void SetItemIndex(int Value)
    {
      if (Value < -1 || Value >= FItems.Count) Value = -1;
      if (FItemIndex == Value) return;
      FItemIndex = Value;
      if (!FMultiSelect) for (int i = 0; i < FSelected.Count; i++) FSelected[i] = i == Value;
      else if (Value >= 0) FSelected[Value] = true;
      Invalidate();
    }

    public bool get_Selected(int Index)
    {
      if (Index < 0 || Index >= FItems.Count) throw new EListError("List index out of bounds (" + Index + ")");
      return FMultiSelect ? FSelected[Index] : Index == FItemIndex;
    }

    public void set_Selected(int Index, bool Value)
    {
      if (Index < 0 || Index >= FItems.Count) throw new EListError("List index out of bounds (" + Index + ")");
      if (FMultiSelect) { FSelected[Index] = Value; Invalidate(); }
      else if (Value) ItemIndex = Index;
      else if (Index == FItemIndex) ItemIndex = -1;
    }

    /// <summary>Selected[Index]: whether item Index is selected.</summary>
    public bool this[int Index]
    {
      get { return get_Selected(Index); }
      set { set_Selected(Index, value); }
    }

    public int SelCount
    {
      get
      {
        if (!FMultiSelect) return -1;
        int n = 0;
        foreach (bool b in FSelected) if (b) n++;
        return n;
      }
    }

    public bool MultiSelect { get { return FMultiSelect; } set { FMultiSelect = value; } }

    /// <summary>The width the list scrolls horizontally over (0: no horizontal scroll bar).</summary>
    public int ScrollWidth { get; set; }
    public bool ExtendedSelect { get { return FExtendedSelect; } set { FExtendedSelect = value; } }
    public bool IntegralHeight { get { return FIntegralHeight; } set { FIntegralHeight = value; } }
    /// <summary>
    /// Columns is only stored. PaintWindow always lays the items out in a single column, unlike a
    /// VCL list box, which flows its items into that many columns when Columns is above 0.
    /// </summary>
    public int Columns { get { return FColumns; } set { FColumns = value; } }
    public int TopIndex { get { return FTopIndex; } set { FTopIndex = Math.Max(0, Math.Min(value, Math.Max(0, FItems.Count - 1))); Invalidate(); } }

    /// <summary>The height of a row: of a standard list box the height of its font's text (as the system gives it), else the one set.</summary>
    public int ItemHeight
    {
      get { if (FStyle != TListBoxStyle.lbStandard) return FItemHeight; FCanvas.Font = Font; return FCanvas.TextHeight("Wg"); }
      set { if (value > 0 && FItemHeight != value) { FItemHeight = value; Invalidate(); } }
    }

    public TListBoxStyle Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; RecreateWnd(); } } }

    public Borland.Vcl.Forms.TBorderStyle BorderStyle
    {
      get { return FBorderStyle; }
      set { if (FBorderStyle != value) { FBorderStyle = value; RecreateWnd(); } }
    }

    public bool Sorted
    {
      get { return FSorted; }
      set { if (FSorted != value) { FSorted = value; FItems.Sorted = value; } }
    }

    public virtual void Clear() { FItems.Clear(); FItemIndex = -1; }
    public void ClearSelection() { for (int i = 0; i < FSelected.Count; i++) FSelected[i] = false; if (!FMultiSelect) ItemIndex = -1; Invalidate(); }
    public void SelectAll() { if (FMultiSelect) { for (int i = 0; i < FSelected.Count; i++) FSelected[i] = true; Invalidate(); } }
    public void DeleteSelected()
    {
      for (int i = FItems.Count - 1; i >= 0; i--)
        if (get_Selected(i)) FItems.Delete(i);
    }

    /// <summary>The top of the items: below the children aligned to the list's top (a header).</summary>
    int ItemsTop()
    {
      int y = 0;
      for (int i = 0; i < ControlCount; i++)
      {
        TControl c = get_Controls(i);
        if (c.Visible && c.Align == TAlign.alTop) y = Math.Max(y, c.Top + c.Height);
      }
      return y;
    }

    /// <summary>The rectangle of item Index in client coordinates.</summary>
    public TRect ItemRect(int Index)
    {
      int y = ItemsTop();
      for (int i = FTopIndex; i < Index && i < FItems.Count; i++) y += HeightOf(i);
      return new TRect(0, y, ClientWidth, y + (Index < FItems.Count ? HeightOf(Index) : ItemHeight));
    }

    int HeightOf(int Index)
    {
      int h = ItemHeight;
      if (FStyle == TListBoxStyle.lbOwnerDrawVariable) MeasureItem(Index, ref h);
      return h;
    }

    /// <summary>The item at a client point; -1 (or the count, when Existing is false) past the last.</summary>
    public int ItemAtPos(TPoint Pos, bool Existing)
    {
      int y = ItemsTop();
      for (int i = FTopIndex; i < FItems.Count; i++)
      {
        int h = HeightOf(i);
        if (Pos.Y >= y && Pos.Y < y + h) return i;
        y += h;
      }
      return Existing ? -1 : FItems.Count;
    }

    protected internal virtual void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
    {
      if (OnDrawItem != null) { OnDrawItem(this, Index, Rect, State); return; }
      FCanvas.FillRect(Rect);
      if (Index < FItems.Count) FCanvas.TextOut(Rect.Left + 2, Rect.Top, FItems[Index]);
    }

    protected internal virtual void MeasureItem(int Index, ref int Height) { OnMeasureItem?.Invoke(this, Index, ref Height); }

    public override void WMLButtonDown(ref TWMMouse Message)
    {
      int i = ItemAtPos(new TPoint(Message.XPos, Message.YPos), true);
      if (i >= 0)
      {
        // A click toggles the item whatever ExtendedSelect, Shift and Ctrl say. On a plain click,
        // an extended-select Windows list box instead selects only the clicked item and clears the
        // others.
        if (FMultiSelect) { FSelected[i] = !FSelected[i]; FItemIndex = i; Invalidate(); }
        else ItemIndex = i;
      }
      base.WMLButtonDown(ref Message);
    }

    public override void WMKeyDown(ref TWMKey Message)
    {
      base.WMKeyDown(ref Message);
      int n = FItems.Count;
      if (n == 0) return;
      int i = FItemIndex;
      switch (Message.CharCode)
      {
        case 38: i = Math.Max(0, i - 1); break; // VK_UP
        case 40: i = Math.Min(n - 1, i + 1); break; // VK_DOWN
        case 36: i = 0; break; // VK_HOME
        case 35: i = n - 1; break; // VK_END
        default: return;
      }
      // TopIndex is left as it is, so the newly chosen item can lie outside the painted rows,
      // whereas a Windows list box scrolls to keep it in view. PageUp and PageDown are not handled
      // here.
      if (i != FItemIndex) { ItemIndex = i; Click(); }
    }

    /// <summary>LB_SETSEL: selects (WParam 1) or unselects the item LParam of a multi-select list, all of them for -1.</summary>
    public override void DefaultHandler(ref TMessage Message)
    {
      if (Message.Msg == M.LB_SETSEL && FMultiSelect)
      {
        for (int i = 0; i < FSelected.Count; i++)
          if (Message.LParam == -1 || Message.LParam == i) FSelected[i] = Message.WParam != 0;
        Invalidate();
        return;
      }
      base.DefaultHandler(ref Message);
    }

    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      if (FStyle == TListBoxStyle.lbOwnerDrawFixed) Params.Style |= 0x10; // LBS_OWNERDRAWFIXED
      if (FStyle == TListBoxStyle.lbOwnerDrawVariable) Params.Style |= 0x20; // LBS_OWNERDRAWVARIABLE
      if (FMultiSelect) Params.Style |= FExtendedSelect ? 0x800u : 0x8u;
      if (FBorderStyle == Borland.Vcl.Forms.TBorderStyle.bsSingle)
      {
        if (C.NewStyleControls && Ctl3D) Params.ExStyle |= 0x200; else Params.Style |= 0x00800000;
      }
    }

    /// <summary>Draws the visible items (the owner-draw ones through DrawItem), the selected one highlighted.</summary>
    protected override void PaintWindow([HDC] uint DC)
    {
      FCanvas.Lock();
      try
      {
        FCanvas.Handle = DC;
        FCanvas.Font = Font;
        TRect client = ClientRect;
        FCanvas.Brush.Color = Color;
        FCanvas.FillRect(client);
        int y = ItemsTop();
        for (int i = FTopIndex; i < FItems.Count && y < client.Bottom; i++)
        {
          int h = HeightOf(i);
          var r = new TRect(0, y, client.Right, y + h);
          TOwnerDrawState state = get_Selected(i) ? TOwnerDrawState.odSelected : 0;
          if (Focused() && i == FItemIndex) state |= TOwnerDrawState.odFocused;
          if (!Enabled) state |= TOwnerDrawState.odDisabled;
          FCanvas.Brush.Color = (state & TOwnerDrawState.odSelected) != 0 ? TColor.clHighlight : Color;
          FCanvas.Font.Color = (state & TOwnerDrawState.odSelected) != 0 ? TColor.clHighlightText : Font.Color;
          if (FStyle == TListBoxStyle.lbStandard && OnDrawItem == null)
          {
            FCanvas.FillRect(r);
            FCanvas.Brush.Style = TBrushStyle.bsClear;
            FCanvas.TextOut(2, y, FItems[i]);
            FCanvas.Brush.Style = TBrushStyle.bsSolid;
          }
          else DrawItem(i, r, state);
          y += h;
        }
        if (FBorderStyle == Borland.Vcl.Forms.TBorderStyle.bsSingle) Unit.Frame3D(FCanvas, client, true);
      }
      finally { FCanvas.Handle = 0; FCanvas.Unlock(); }
    }
  }

  public class TListBox : TCustomListBox
  {
    public TListBox(Component AOwner) : base(AOwner) { }
  }

  /// <summary>A combo box: Items, ItemIndex and Text (the text of the chosen item, or typed).</summary>
  public class TCustomComboBox : TWinControl
  {
    readonly TControlStrings FItems;
    readonly TControlCanvas FCanvas;
    int FItemIndex = -1, FDropDownCount = 8, FItemHeight = 16, FMaxLength;
    bool FDroppedDown, FSorted, FAutoComplete = true;
    TComboBoxStyle FStyle;
    TEditCharCase FCharCase;
    int FSelStart, FSelLength;

    public TNotifyEvent OnChange { get; set; }
    public TNotifyEvent OnSelect { get; set; }
    public TNotifyEvent OnDropDown { get; set; }
    public TNotifyEvent OnCloseUp { get; set; }
    public TDrawItemEvent OnDrawItem { get; set; }
    public TMeasureItemEvent OnMeasureItem { get; set; }

    public TCustomComboBox(Component AOwner) : base(AOwner)
    {
      FItems = new TControlStrings(ItemsChanged);
      FCanvas = new TControlCanvas();
      FCanvas.Control = this;
      SetBounds(0, 0, 145, 21);
      TabStop = true;
      ParentColor = false;
      Color = TColor.clWindow;
    }

    void ItemsChanged()
    {
      if (FItemIndex >= FItems.Count) ItemIndex = -1;
      Invalidate();
    }

    public TStrings Items
    {
      get { return FItems; }
      set { FItems.Assign(value); }
    }

    public TCanvas Canvas { get { return FCanvas; } }

    public int ItemIndex
    {
      get { return GetItemIndex(); }
      set { SetItemIndex(value); }
    }

    protected internal virtual int GetItemIndex() { return FItemIndex; }

    protected internal virtual void SetItemIndex(int Value)
    {
      if (Value < -1 || Value >= FItems.Count) Value = -1;
      if (FItemIndex == Value) return;
      FItemIndex = Value;
      base.SetText(Value >= 0 ? FItems[Value] : "");
      Invalidate();
    }

    /// <summary>
    ///  Setting the text picks the item with that text (or none). As on Windows, text or an item
    ///  set by the program tells no Change: only the user's picks do (CBN_SELCHANGE).
    /// </summary>
    public override void SetText([TCaption] string Value)
    {
      Value = Value ?? "";
      if (Value == Text) return;
      int i = FItems.IndexOf(Value);
      FItemIndex = i;
      base.SetText(Value);
    }

    protected internal virtual void Change() { OnChange?.Invoke(this); }
    protected internal virtual void Select() { if (OnSelect != null) OnSelect(this); else Change(); }
    protected internal virtual void DropDown() { OnDropDown?.Invoke(this); }
    protected internal virtual void CloseUp() { OnCloseUp?.Invoke(this); }

    public TComboBoxStyle Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; RecreateWnd(); } } }
    public int DropDownCount { get { return FDropDownCount; } set { FDropDownCount = value; } }
    public int ItemHeight { get { return FItemHeight; } set { if (value > 0) FItemHeight = value; } }
    /// <summary>
    /// MaxLength and AutoComplete are only stored, because the combo box takes no typed characters
    /// in this stub. The edit part of a VCL csDropDown combo box accepts typing, limited by
    /// MaxLength and completed from Items.
    /// </summary>
    public int MaxLength { get { return FMaxLength; } set { FMaxLength = value; } }
    public bool AutoComplete { get { return FAutoComplete; } set { FAutoComplete = value; } }
    public TEditCharCase CharCase { get { return FCharCase; } set { FCharCase = value; } }
    public bool Sorted { get { return FSorted; } set { if (FSorted != value) { FSorted = value; FItems.Sorted = value; } } }

    public bool DroppedDown
    {
      get { return FDroppedDown; }
      set
      {
        if (FDroppedDown == value) return;
        // Only the flag and the OnDropDown or OnCloseUp event change; no list is shown or painted
        // here. The VCL sends CB_SHOWDROPDOWN to open or close the real list.
        FDroppedDown = value;
        if (value) DropDown(); else CloseUp();
      }
    }

    public int SelStart { get { return FSelStart; } set { FSelStart = Math.Max(0, Math.Min(value, Text.Length)); FSelLength = 0; } }
    public int SelLength { get { return FSelLength; } set { FSelLength = Math.Max(0, Math.Min(value, Text.Length - FSelStart)); } }
    public string SelText
    {
      get { return Text.Substring(FSelStart, FSelLength); }
      set { string t = Text; Text = t.Substring(0, FSelStart) + (value ?? "") + t.Substring(FSelStart + FSelLength); }
    }

    public void SelectAll() { FSelStart = 0; FSelLength = Text.Length; }
    public virtual void Clear() { FItems.Clear(); Text = ""; }

    /// <summary>The handle of the edit part and of the list part: the combo box's own here.</summary>
    public int EditHandle { get { return Handle; } }
    /// <summary>
    /// In the VCL, EditHandle and ListHandle are the separate windows of the edit and list parts.
    /// Here both are the combo box's own Handle, so messages sent to either reach the combo box's
    /// own handlers.
    /// </summary>
    public int ListHandle { get { return Handle; } }

    protected internal virtual void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
    {
      if (OnDrawItem != null) { OnDrawItem(this, Index, Rect, State); return; }
      FCanvas.FillRect(Rect);
      if (Index >= 0 && Index < FItems.Count) FCanvas.TextOut(Rect.Left + 2, Rect.Top, FItems[Index]);
    }

    protected internal virtual void MeasureItem(int Index, ref int Height) { OnMeasureItem?.Invoke(this, Index, ref Height); }

    /// <summary>The messages of the edit and list parts of the combo box.</summary>
    protected internal virtual void ComboWndProc(ref TMessage Message, [HWND] uint ComboWnd, IntPtr ComboProc)
    {
      WndProc(ref Message);
    }

    /// <summary>Picks an item with the arrow keys; the list tells the change as CBN_SELCHANGE (CN_COMMAND).</summary>
    public override void WMKeyDown(ref TWMKey Message)
    {
      base.WMKeyDown(ref Message);
      int n = FItems.Count, i = FItemIndex;
      if (n == 0) return;
      if (Message.CharCode == 38) i = Math.Max(0, i - 1);
      else if (Message.CharCode == 40) i = Math.Min(n - 1, i + 1);
      else return;
      if (i != FItemIndex) { ItemIndex = i; Perform(C.CN_COMMAND, M.CBN_SELCHANGE << 16, 0); }
    }

    public override void CNCommand(ref TWMCommand Message)
    {
      switch (Message.NotifyCode)
      {
        case M.CBN_SELCHANGE: Select(); break;
        case M.CBN_DROPDOWN: FDroppedDown = true; DropDown(); break;
        case M.CBN_CLOSEUP: FDroppedDown = false; CloseUp(); break;
      }
    }

    /// <summary>CB_* messages answered from the items.</summary>
    public override void DefaultHandler(ref TMessage Message)
    {
      switch (Message.Msg)
      {
        case M.CB_GETCOUNT: Message.Result = FItems.Count; return;
        case M.CB_GETCURSEL: Message.Result = FItemIndex; return;
        case M.CB_SETCURSEL: ItemIndex = Message.WParam; Message.Result = FItemIndex; return;
        case M.CB_SHOWDROPDOWN: DroppedDown = Message.WParam != 0; return;
        case M.CB_GETDROPPEDSTATE: Message.Result = FDroppedDown ? 1 : 0; return;
        // No dropped width is kept: CB_SETDROPPEDWIDTH stores nothing, and CB_GETDROPPEDWIDTH
        // answers the larger of WParam and Width. Windows stores the width that was set and
        // returns it.
        case M.CB_SETDROPPEDWIDTH: case M.CB_GETDROPPEDWIDTH: Message.Result = Math.Max(Message.WParam, Width); return;
        case M.CB_GETITEMHEIGHT: Message.Result = FItemHeight; return;
        case M.CB_SETITEMHEIGHT: ItemHeight = Message.LParam; return;
      }
      base.DefaultHandler(ref Message);
    }

    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      switch (FStyle)
      {
        case TComboBoxStyle.csDropDown: Params.Style |= 0x2; break;
        case TComboBoxStyle.csSimple: Params.Style |= 0x1; break;
        case TComboBoxStyle.csDropDownList: Params.Style |= 0x3; break;
        case TComboBoxStyle.csOwnerDrawFixed: Params.Style |= 0x3 | 0x10; break;
        case TComboBoxStyle.csOwnerDrawVariable: Params.Style |= 0x3 | 0x20; break;
      }
    }

    /// <summary>Draws the edit part with the text (the owner-draw item through DrawItem) and the drop button.</summary>
    protected override void PaintWindow([HDC] uint DC)
    {
      FCanvas.Lock();
      try
      {
        FCanvas.Handle = DC;
        FCanvas.Font = Font;
        TRect r = ClientRect;
        FCanvas.Brush.Color = Color;
        FCanvas.FillRect(r);
        int bw = 17;
        var item = new TRect(3, 3, r.Right - bw - 2, r.Bottom - 3);
        if (FStyle == TComboBoxStyle.csOwnerDrawFixed || FStyle == TComboBoxStyle.csOwnerDrawVariable)
          DrawItem(FItemIndex, item, TOwnerDrawState.odComboBoxEdit | (Focused() ? TOwnerDrawState.odFocused | TOwnerDrawState.odSelected : 0));
        else
        {
          FCanvas.Brush.Style = TBrushStyle.bsClear;
          FCanvas.TextOut(item.Left, item.Top, Text);
          FCanvas.Brush.Style = TBrushStyle.bsSolid;
        }
        var b = new TRect(r.Right - bw - 2, 2, r.Right - 2, r.Bottom - 2);
        FCanvas.Brush.Color = TColor.clBtnFace;
        FCanvas.FillRect(b);
        Unit.Frame3D(FCanvas, b, false);
        Unit.Frame3D(FCanvas, r, true);
      }
      finally { FCanvas.Handle = 0; FCanvas.Unlock(); }
    }
  }

  public class TComboBox : TCustomComboBox
  {
    public TComboBox(Component AOwner) : base(AOwner) { }
  }

  /// <summary>A group box: a frame with the caption at its top that holds controls.</summary>
  public class TCustomGroupBox : TCustomControl
  {
    public TCustomGroupBox(Component AOwner) : base(AOwner)
    {
      ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents |
        TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csReplicatable;
      SetBounds(0, 0, 185, 105);
    }

    protected internal override void AdjustClientRect(ref TRect Rect)
    {
      base.AdjustClientRect(ref Rect);
      Canvas.Font = Font;
      Rect = new TRect(Rect.Left + 1, Rect.Top + Canvas.TextHeight("0"), Rect.Right - 1, Rect.Bottom - 1);
    }

    protected internal override void Paint()
    {
      TCanvas c = Canvas;
      c.Font = Font;
      int h = c.TextHeight("0");
      TRect r = new TRect(0, h / 2 - 1, Width, Height);
      c.Brush.Color = Color;
      c.Brush.Style = TBrushStyle.bsClear;
      Unit.Frame3D(c, r, true);
      Unit.Frame3D(c, new TRect(r.Left + 1, r.Top + 1, r.Right, r.Bottom), false);
      string t = Unit.StripAccel(Caption);
      if (t.Length > 0)
      {
        c.Brush.Style = TBrushStyle.bsSolid;
        c.Brush.Color = Color;
        if (!Enabled) c.Font.Color = TColor.clGrayText;
        c.TextOut(8, 0, t);
      }
    }

    [MessageMethod(C.CM_DIALOGCHAR)]
    public override void CMDialogChar(ref TWMKey Message)
    {
      if (Borland.Vcl.Forms.Unit.IsAccel(Message.CharCode, Caption) && CanFocus())
      {
        SelectFirst();
        Message.Result = 1;
      }
      else base.CMDialogChar(ref Message);
    }
  }

  public class TGroupBox : TCustomGroupBox
  {
    public TGroupBox(Component AOwner) : base(AOwner) { }
  }

  /// <summary>A static text: a label with a window.</summary>
  public class TCustomStaticText : TWinControl
  {
    TAlignment FAlignment;
    TStaticBorderStyle FBorderStyle;
    TWinControl FFocusControl;
    public bool ShowAccelChar = true;
    public bool Transparent;

    public TCustomStaticText(Component AOwner) : base(AOwner)
    {
      ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption |
        TControlStyle.csReplicatable | TControlStyle.csDoubleClicks;
      SetBounds(0, 0, 65, 17);
    }

    public TAlignment Alignment { get { return FAlignment; } set { if (FAlignment != value) { FAlignment = value; RecreateWnd(); } } }
    public TStaticBorderStyle BorderStyle { get { return FBorderStyle; } set { if (FBorderStyle != value) { FBorderStyle = value; RecreateWnd(); } } }
    /// <summary>
    /// No FreeNotification is asked for and Notification is not overridden, so a freed FocusControl
    /// stays referenced. The VCL static text, like TCustomLabel above, clears it when that control
    /// is destroyed.
    /// </summary>
    public TWinControl FocusControl { get { return FFocusControl; } set { FFocusControl = value; } }

    protected override void PaintWindow([HDC] uint DC)
    {
      var c = new TCanvas();
      c.Handle = DC;
      try
      {
        // The caption keeps the font colour even when the control is disabled, whereas a Windows
        // static control greys the text of a disabled control.
        c.Font = Font;
        c.Brush.Style = TBrushStyle.bsClear;
        string t = ShowAccelChar ? Unit.StripAccel(Caption) : Caption;
        int x = FAlignment == TAlignment.taRightJustify ? Width - c.TextWidth(t) : FAlignment == TAlignment.taCenter ? (Width - c.TextWidth(t)) / 2 : 0;
        c.TextOut(x, 0, t);
        if (FBorderStyle != TStaticBorderStyle.sbsNone) Unit.Frame3D(c, ClientRect, FBorderStyle == TStaticBorderStyle.sbsSunken);
      }
      finally { c.Handle = 0; }
    }

    [MessageMethod(C.CM_DIALOGCHAR)]
    public override void CMDialogChar(ref TWMKey Message)
    {
      if (FFocusControl != null && Enabled && ShowAccelChar && Borland.Vcl.Forms.Unit.IsAccel(Message.CharCode, Caption) && FFocusControl.CanFocus())
      {
        FFocusControl.SetFocus();
        Message.Result = 1;
      }
    }
  }

  public class TStaticText : TCustomStaticText
  {
    public TStaticText(Component AOwner) : base(AOwner) { }
  }
}
