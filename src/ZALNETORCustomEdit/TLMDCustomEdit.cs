/*
 * Implements a single-line edit control painted by its own code on top of TLMDBaseEdit, with
 * optional password masking, 3D text effects, a row of custom buttons on the right and an optional
 * autocomplete component. Every text change rebuilds FSpecialText, which is either the text itself
 * or a run of password characters. Painting, caret placement and mouse hit tests all measure that
 * string rather than Text. The paint rectangle is narrowed by the buttons' total width, and
 * SetBorders places each button in the freed strip. Horizontal scrolling lives in FHiddenLeft,
 * which SetCaret adjusts and DrawText applies by shifting the text left under a clip region.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;
using Borland.Vcl.SysUtils;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Classes;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETOREditAutoComplete;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.LMDSBtn;
using ZALNETOR.Vcl.ZALNETORUtils;

namespace ZALNETOR.Vcl.ZALNETORCustomEdit
{
    #region Type declarations
    #endregion

	public class TLMDCustomEdit : TLMDBaseEdit
    {
        /// <summary>
        /// Zero means no masking; any other character replaces each character of FText in
        /// FSpecialText.
        /// </summary>
        internal char FPasswordChar;
        /// <summary>
        /// Display string that the paint, caret and mouse code measure; rebuilt by ChangedText.
        /// </summary>
        internal string FSpecialText;
        internal bool FAutoSize;
        /// <summary>
        /// Owned by this control: created in the constructor with inform set to true, and freed in
        /// Destroy.
        /// </summary>
        internal TLMDSpecialButtons FCustomButtons;
        /// <summary>
        /// Pixel width of each custom button; the paint rectangle gives up Count times this width
        /// plus one pixel.
        /// </summary>
        internal int FCustomButtonWidth;
        internal TLMDUserButtonStyle FCustomButtonStyle;
        internal TLMDOnBtnClick FOnBtnClick;
        /// <summary>
        /// While true, the buttons' XP mode follows FXP on theme changes.
        /// </summary>
        internal bool FCustomXP;
        /// <summary>
        /// Cleared by Notification when that component is removed.
        /// </summary>
        internal TLMDEditAutoComplete FAutoComplete;

        /// <summary>
        /// Only the field is stored here; ChangedText(1) rebuilds FSpecialText from it before the
        /// base handling runs.
        /// </summary>
        internal void SetPasswordChar(char aValue)
        {
            FPasswordChar = aValue;
            ChangedText((int)1);
        }

        /// <summary>
        /// CorrectBounds resizes only while FAutoSize is true, so turning AutoSize off keeps the
        /// current size.
        /// </summary>
        internal void SetAutoSize(bool aValue)
        {
            if (aValue != FAutoSize)
            {
                FAutoSize = aValue;
                CorrectBounds();
            }
        }

        /// <summary>
        /// Copies the items of aValue into the owned collection instead of replacing the reference,
        /// so the collection keeps its owner and inform flag.
        /// </summary>
        internal void SetCustomButtons(TLMDSpecialButtons aValue)
        {
            FCustomButtons.Assign(aValue);
        }

        /// <summary>
        /// WM_SIZE is sent synchronously so the layout and button placement are redone at once;
        /// without a Parent the new width is only stored.
        /// </summary>
        internal void SetCustomButtonWidth(int aValue)
        {
            if (aValue != FCustomButtonWidth)
            {
                FCustomButtonWidth = aValue;
                if (Parent != null)
                    Borland.Vcl.Windows.Unit.SendMessage(Handle, Borland.Vcl.Messages.Unit.WM_SIZE, (int)0, (int)0);
            }
        }

        /// <summary>
        /// Turning the flag on pushes the current FXP to all buttons at once; turning it off leaves
        /// the buttons' mode as it is.
        /// </summary>
        internal void SetCustomButtonXP([In]bool Value)
        {
            if (Value != FCustomXP)
            {
                FCustomXP = Value;
                if (FCustomXP)
                    SetCustomButtonsXPMode(FXP);
            }
        }

        internal void SetAutoComplete(TLMDEditAutoComplete aValue)
        {
            FAutoComplete = aValue;
        }

        /// <summary>
        /// Reads the stored "CustomButtonStyle" property into the button style field, and applies
        /// the stored XP flag to the first button when at least one button exists.
        /// </summary>
        internal void ReadOldBtnStyle(TReader Reader)
        {
            bool t_OldValue = false;
            ZALNETOR.Vcl.ZALNETORButtonBase.Unit.ZALNETORButtonReadExtStyle(Reader, ref FCustomButtonStyle, ref t_OldValue);
            // Only the first button takes the stored XP flag; with no buttons the value is read
            // and dropped.
            if (FCustomButtons.Count > 0 && t_OldValue != FCustomButtons[0].Btn.CtlXP)
                FCustomButtons[0].Btn.CtlXP = t_OldValue;
        }

        /// <summary>
        /// After the base handling, the height is recomputed for the new font when AutoSize is on.
        /// </summary>
        [MessageMethod(45070)]
        public virtual void CMFontChanged(ref TMessage Message)
        {
            base.CMFontChanged(ref Message);
            CorrectBounds();
        }

        /// <summary>
        /// A bevel change alters the frame size that CorrectBounds adds to the height.
        /// </summary>
        [MessageMethod(ZALNETOR.Vcl.ZALNETORBase.Unit.CM_LMDBEVELCHANGED)]
        public virtual void CMLMDBevelChanged(ref TMessage Message)
        {
            CorrectBounds();
        }

        /// <summary>
        /// After the base focus handling, the current Text is handed to autocomplete when it is set
        /// to add unknown entries on control exit.
        /// </summary>
        [MessageMethod(8)]
        public virtual void WMKillFocus(ref TWMKillFocus Msg)
        {
            base.WMKillFocus(ref Msg);

            if (FAutoComplete != null && (FAutoComplete.AddUnknownOn & TLMDAutoCompleteAddOns.aaControlExit) != 0)
                FAutoComplete.Add(this, Text);
        }

        /// <summary>
        /// Answers the query with the mask character, which is zero when masking is off.
        /// </summary>
        [MessageMethod(210)]
        public virtual void EMGETPASSWORDCHAR(ref TMessage Message)
        {
            Message.Result = FPasswordChar;
        }

        /// <summary>
        /// Goes through the PasswordChar setter so FSpecialText is rebuilt; the unchecked cast
        /// keeps only the low 16 bits of WParam.
        /// </summary>
        [MessageMethod(204)]
        public virtual void EMSETPASSWORDCHAR(ref TMessage Message)
        {
            PasswordChar = unchecked((char)Message.WParam);
        }

        /// <summary>
        /// Drops the reference when the autocomplete component is removed, so later calls do not
        /// reach a destroyed component.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove)
                if (object.Equals(AComponent, FAutoComplete))
                    FAutoComplete = null;
        }

        /// <summary>
        /// True only when autocomplete exists, is enabled and its mode includes text completion.
        /// </summary>
        protected internal override bool BackOneMore()
        {
            bool t_Result;

            if (FAutoComplete != null && FAutoComplete.Enabled && (FAutoComplete.Mode & TLMDAutoCompleteModes.amText) != 0)
                t_Result = true;
            else
                t_Result = false;

            return t_Result;
        }

        /// <summary>
        /// Maps a mouse X to a 1-based character position in FSpecialText. The text start comes
        /// from the alignment. i then advances while that start, plus the width of the first i
        /// characters, minus the scroll offset and minus half of character i's width, lies left of
        /// the click, so the click lands on the nearer side of a character. Example: left aligned
        /// at 0, no scroll, 10-pixel characters, click at 17: i=1 gives 5, i=2 gives 15, i=3 gives
        /// 25, which stops the loop and returns 3. The result never exceeds Length+1.
        /// </summary>
        protected internal override int CalcMousePos(TSmallPoint Pos)
        {
            int i = 1;
            int x = 0;

            // Applies the 3D caption's character spacing so the widths match what DrawText paints.
            Borland.Vcl.Windows.Unit.SetTextCharacterExtra(Canvas.Handle, Font3D.Tracing);

            switch (Alignment)
            {
                case Borland.Vcl.Classes.TAlignment.taLeftJustify:
                    x = FTextRect.Left;
                    break;
                case Borland.Vcl.Classes.TAlignment.taRightJustify:
                    x = FTextRect.Right - Canvas.TextWidth(FSpecialText);
                    break;
                case Borland.Vcl.Classes.TAlignment.taCenter:
                    x = FTextRect.Left + (FTextRect.Right - FTextRect.Left - Canvas.TextWidth(FSpecialText)) / 2;
                    break;
            }

            while (x + (Canvas.TextWidth(ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(FSpecialText, 1, i)) - FHiddenLeft -
                Canvas.TextWidth(ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(FSpecialText, i, 1)) / 2) < Pos.X
                && i < ((FSpecialText == null) ? 0 : FSpecialText.Length) + 1)
                i++;

            return i;
        }

        /// <summary>
        /// Single-line control: column and row are always 0.
        /// </summary>
        protected internal override int CalcMouseCol(int XPos)
        {
            return 0;
        }

        protected internal override int CalcMouseRow(int YPos)
        {
            return 0;
        }

        /// <summary>
        /// Reads a stored "CustomButtonStyle" value through ReadOldBtnStyle; the null writer and
        /// false flag mean it is never written back.
        /// </summary>
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            Filer.DefineProperty("CustomButtonStyle", ReadOldBtnStyle, null, false);
        }

        /// <summary>
        /// Reapplies the XP mode to the buttons after a theme change, only while FCustomXP is on.
        /// </summary>
        protected internal override void DoThemeChanged()
        {
            base.DoThemeChanged();

            if (FCustomXP)
                SetCustomButtonsXPMode(FXP);
        }

        /// <summary>
        /// Up and Down become Left and Right before the base handling, so the base code treats them
        /// as horizontal moves in the single line. Enter can then also add the text to
        /// autocomplete.
        /// </summary>
        protected internal override void GetCommandKey(ref ushort KeyCode, TShiftState Shift)
        {
            if (KeyCode == (ushort)System.Windows.Forms.Keys.Up)
                KeyCode = (ushort)System.Windows.Forms.Keys.Left;

            if (KeyCode == (ushort)System.Windows.Forms.Keys.Down)
                KeyCode = (ushort)System.Windows.Forms.Keys.Right;

            base.GetCommandKey(ref KeyCode, Shift);

            if (KeyCode == (ushort)System.Windows.Forms.Keys.Enter)
                if (FAutoComplete != null && (FAutoComplete.AddUnknownOn & TLMDAutoCompleteAddOns.aaControlReturn) != 0)
                    FAutoComplete.Add(this, Text);
        }

        /// <summary>
        /// Builds the display string: FText unchanged when masking is off, otherwise one
        /// PasswordChar per character of FText, and empty for a null FText. Example: FText "abc"
        /// with '*' gives "***".
        /// </summary>
        protected internal virtual void CreateSpecialText(ref string s)
        {
            s = "";

            if (FPasswordChar == 0)
                s = FText;
            else
                for (int i = 1, count = (FText == null) ? 0 : FText.Length; i <= count; i++)
                    s = s + PasswordChar;
        }

        /// <summary>
        /// FSpecialText is rebuilt first so the base handling sees the current display string.
        /// </summary>
        protected internal override void ChangedText(int At)
        {
            CreateSpecialText(ref FSpecialText);
            base.ChangedText(At);
        }

        /// <summary>
        /// After a selection is replaced, autocomplete gets the new Text to complete.
        /// </summary>
        protected internal override void FinishedSetSelText()
        {
            base.FinishedSetSelText();
            if (FAutoComplete != null)
                FAutoComplete.AutoCompleteText(this, Text);
        }

        protected internal override void HandleInsertText(int at, ref string aValue)
        {
            base.HandleInsertText(at, ref aValue);
        }

        /// <summary>
        /// Moves the line end past the last character, clears the selection, rebuilds the display
        /// text, and moves the caret only if the control is focused.
        /// </summary>
        protected internal override void SetNewText()
        {
            FLineEnd = (Text == null) ? 0 : Text.Length;
            SelLength = 0;
            ChangedText(1);

            if (Focused())
                SetCaret();
        }

        protected internal override void GetNewText()
        {
        }

        /// <summary>
        /// Skips drawing while updating, loading, reading or being destroyed, or before a window
        /// handle exists; otherwise it paints FSpecialText.
        /// </summary>
        protected internal override void DrawText(int from)
        {
            if (!IsUpdating() && ((TComponentHelper.get_ComponentState(this) & ((Borland.Vcl.Classes.TComponentState.csLoading) | (Borland.Vcl.Classes.TComponentState.csReading) | (Borland.Vcl.Classes.TComponentState.csDestroying))) == (Borland.Vcl.Classes.TComponentState)0) && (HandleAllocated()))
                DrawText(from, FSpecialText);
        }

        /// <summary>
        /// Paints aTxt into FTextRect together with its selection highlight. With output buffering,
        /// drawing goes to the FBack canvas and is copied to the screen at the end. The caret is
        /// hidden during painting, and the finally block re-enables it only if it was enabled
        /// before.
        /// </summary>
        protected internal void DrawText(int from, [In]string aTxt)
        {
            TCanvas Image;
            int a = default(int);
            int b = default(int);
            int i = default(int);
            uint t_Region = default(uint);
            int shadowDepth = default(int);
            int selBtm = default(int);
            Borland.Vcl.Types.TRect t_Rect = default(Borland.Vcl.Types.TRect);
            Borland.Vcl.Types.TRect t_rect1 = default(Borland.Vcl.Types.TRect);

            bool caretIsEnabled = Caret.Enabled;
            b = 0;
            a = 0;
            t_Region = 0;

            Caret.Disable();
            if ((FOutBuffered && FBack != null))
                Image = FBack.Canvas;
            else
                Image = Canvas;

            try
            {
                Image.Font = GetFont();

                // The color is reset on each paint because the selection pass below sets it to
                // HighlightText.
                Image.Font.Color = GetFont().Color;

                t_rect1 = FPaintRect;
                RepaintBack(t_rect1);

                // Hook for descendants; empty in this class.
                DrawSpecialTextBackground(Image, t_rect1);

                t_Rect = FTextRect;
                // With a scroll offset, a clip region limits drawing to the text rectangle and the
                // text origin moves left by FHiddenLeft, hiding the scrolled-off part.
                if (FHiddenLeft != 0)
                {
                    t_Region = Borland.Vcl.Windows.Unit.CreateRectRgn(t_Rect.Left, t_Rect.Top, t_Rect.Right, t_Rect.Bottom);
                    Borland.Vcl.Windows.Unit.SelectObject(Image.Handle, t_Region);
                    t_Rect.Left = t_Rect.Left - FHiddenLeft;
                }

                Borland.Vcl.Classes.TAlignment t_sw_665 = Alignment;
                Borland.Vcl.Windows.Unit.SetTextCharacterExtra(Image.Handle, Font3D.Tracing);

                // Right alignment makes the text end at the right edge; centering splits the free
                // width. Example: rect 10..110 with text 40 wide gives a centred Left of 10 +
                // (100-40)/2 = 40.
                if (t_sw_665 != Borland.Vcl.Classes.TAlignment.taRightJustify)
                {
                    if (t_sw_665 == Borland.Vcl.Classes.TAlignment.taCenter)
                        t_Rect.Left = t_Rect.Left + (t_Rect.Right - t_Rect.Left - Image.TextWidth(aTxt)) / 2;
                }
                else
                    t_Rect.Left = t_Rect.Right - Image.TextWidth(aTxt);

                t_rect1 = t_Rect;
                shadowDepth = 0;
                selBtm = 0;

                if (SelLength != 0 && (!FNoSelection))
                {
                    // Finds pixel bounds a (start) and b (end) of the selection by measuring
                    // prefixes. SelStart is 1-based here, to match ZALNETORCopy.
                    for (int L = 1, count = (aTxt == null) ? 0 : aTxt.Length,
                      b_ = L; b_ <= count; b_++)
                    {
                        // a takes t_rect1.Left before it is advanced, which is the left edge of
                        // character SelStart; b is later the right edge of the last selected
                        // character. Example: 10-pixel characters from 0, SelStart 2, SelLength 3:
                        // a = 10 and b = 40.
                        if (b_ == SelStart)
                        {
                            a = t_rect1.Left;
                            b = a;
                        }

                        t_rect1.Left = t_Rect.Left + Image.TextWidth(ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(aTxt, 1, b_));

                        if (b_ == SelStart + SelLength - 1)
                            b = t_rect1.Left;
                    }

                    // Clips the highlight to the text rectangle when the selection runs past it.
                    if (b > t_Rect.Right)
                        b = t_Rect.Right;

                    // Adjusts the highlight for the 3D effect: shadowDepth shifts it right and
                    // deepens it, and selBtm deepens it further.
                    TLMDThreeDStyle t_sw_782 = Font3D.Style;
                    switch (t_sw_782)
                    {
                        case TLMDThreeDStyle.tdExtrude:
                            {
                                shadowDepth = Font3D.ShadowDepth;
                                break;
                            }

                        case TLMDThreeDStyle.tdRaised:
                            {
                                shadowDepth = Font3D.LightDepth;
                                break;
                            }

                        case TLMDThreeDStyle.tdRaisedShadow:
                        case TLMDThreeDStyle.tdExtrudeEnh:
                            {
                                shadowDepth = Font3D.LightDepth;
                                selBtm = Font3D.ShadowDepth;
                                break;
                            }

                        case TLMDThreeDStyle.tdSunken:
                            {
                                selBtm = Font3D.LightDepth;
                                break;
                            }

                        case TLMDThreeDStyle.tdSunkenShadow:
                            {
                                shadowDepth = Font3D.ShadowDepth;
                                selBtm = Font3D.LightDepth;
                                break;
                            }

                        case TLMDThreeDStyle.tdNone:
                            {
                                break;
                            }
                    }

                    Image.Brush.Style = TBrushStyle.bsClear;
                    Image.Brush.Color = HighlightBack;

                    Image.Pen.Color = HighlightBack;

                    // The highlight bottom is the row height plus both 3D depths, capped at the
                    // text rectangle's bottom.
                    i = t_rect1.Top + RowHeight(FSpecialText) + shadowDepth + selBtm;

                    if (i > FTextRect.Bottom)
                        i = FTextRect.Bottom;

                    // For tdExtrudeEnh, orientations other than toBottomRight and toTopRight also
                    // shift the highlight right by selBtm.
                    if (Font3D.Style == TLMDThreeDStyle.tdExtrudeEnh)
                    {
                        TLMDThreeDOrientation t_sw_875 = Font3D.Orientation;
                        if (t_sw_875 != TLMDThreeDOrientation.toBottomRight && t_sw_875 != TLMDThreeDOrientation.toTopRight)
                            Image.Rectangle(a + shadowDepth + selBtm, t_rect1.Top, b + shadowDepth + selBtm, i);
                        else
                            Image.Rectangle(a + shadowDepth, t_rect1.Top, b + shadowDepth, i);
                    }
                    else
                        Image.Rectangle(a + shadowDepth, t_rect1.Top, b + shadowDepth, i);
                }

                // Draws the whole text first; the style value is 2 when Enabled and 1 otherwise.
                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(Image, aTxt, Font3D, t_Rect, 2080, ((TLMDDrawTextStyles)(unchecked((ushort)(1 << (Enabled ? 1 : 0))))), System.IntPtr.Zero);

                // The selected part is drawn again in HighlightText over the highlight, inside
                // a..b widened by the 3D depths.
                if (SelLength != 0 && (!FNoSelection))
                {
                    Image.Font.Color = HighlightText;
                    ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(Image, ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(aTxt, SelStart, SelLength), Font3D, Borland.Vcl.Types.Unit.Rect(a, t_Rect.Top, b + shadowDepth + selBtm, t_Rect.Bottom), 2080, ((TLMDDrawTextStyles)(unchecked((ushort)(1 << (Enabled ? 1 : 0))))), System.IntPtr.Zero);
                }

                // Frees the clip region that was created for scrolled text.
                if (FHiddenLeft != 0)
                    Borland.Vcl.Windows.Unit.DeleteObject(t_Region);

                // Copies the finished back buffer onto the control's canvas.
                if (FOutBuffered)
                    Canvas.CopyRect(FPaintRect, Image, FPaintRect);
            }

            finally
            {
                if (caretIsEnabled)
                    Caret.Enable();
            }
        }

        /// <summary>
        /// The canvas font is synced with GetFont on every call; the size changes only while
        /// AutoSize is on. Height is a frame (5 for a Windows bevel, twice BevelExtend otherwise)
        /// plus 5/4 of the row height of "Qp". Width grows to fit all buttons plus 30 pixels.
        /// Example: 16-pixel row, Windows bevel, two 16-pixel buttons, width 50: height 5+20=25,
        /// width 62.
        /// </summary>
        protected internal virtual void CorrectBounds()
        {
            Canvas.Font.Assign(GetFont());
            if (FAutoSize)
            {
                int t_VSNum;

                if (Bevel.Mode == TLMDBevelMode.bmWindows)
                    t_VSNum = 5 + 5 * RowHeight("Qp") / 4;
                else
                    t_VSNum = (Bevel.BevelExtend << 1) + 5 * RowHeight("Qp") / 4;

                int t_WidthNum;

                if (Width < FCustomButtons.Count * FCustomButtonWidth + 30)
                    t_WidthNum = FCustomButtons.Count * FCustomButtonWidth + 30;
                else
                    t_WidthNum = Width;

                ((TLMDBaseEdit)this).SetBounds(Left, Top, t_WidthNum, t_VSNum);
            }
        }

        /// <summary>
        /// Raises OnBtnClick with the button and its index; nothing happens without a handler.
        /// </summary>
        protected internal virtual void DoAClick(object Btn, int index)
        {
            if (FOnBtnClick != null)
                FOnBtnClick(this, Btn, index);
        }

        /// <summary>
        /// Copy and paste are allowed only when no password character is set.
        /// </summary>
        protected internal override bool AllowCopyPaste()
        {
            return (FPasswordChar == ('\0'));
        }

        protected internal virtual void DrawSpecialTextBackground(TCanvas aCanvas, Borland.Vcl.Types.TRect aRect)
        {
        }

        /// <summary>
        /// Sets every button's XP flag to Value; with no buttons the loop does not run.
        /// </summary>
        protected internal void SetCustomButtonsXPMode(bool Value)
        {
            for (int i = 0, count = FCustomButtons.Count - 1; i <= count; i++)
                FCustomButtons[i].Btn.CtlXP = Value;
        }

        /// <summary>
        /// Places the caret only when the control is focused and the caret is enabled, scrolling
        /// the text when the caret would leave the text rectangle. CaretPos is the text start from
        /// the alignment plus the 3D offset. s is the caret x: the width of the characters before
        /// FCurrentChar, minus FHiddenLeft, plus CaretPos.
        /// </summary>
        protected internal override void SetCaret()
        {
            if (Focused() && (Caret.Enabled))
            {
                Borland.Vcl.Windows.Unit.SetTextCharacterExtra(Canvas.Handle, Font3D.Tracing);
                // s starts as the alignment anchor and keeps that value only when FSpecialText is
                // empty.
                int s = FTextRect.Left;
                int CaretPos = 0;
                Borland.Vcl.Classes.TAlignment t_sw_1245 = Alignment;
                switch (t_sw_1245)
                {
                    case Borland.Vcl.Classes.TAlignment.taLeftJustify:
                        {
                            CaretPos = FTextRect.Left;
                            break;
                        }
                    case Borland.Vcl.Classes.TAlignment.taRightJustify:
                        {
                            CaretPos = FTextRect.Right - Canvas.TextWidth(FSpecialText);
                            s = FTextRect.Right;
                            break;
                        }
                    case Borland.Vcl.Classes.TAlignment.taCenter:
                        {
                            CaretPos = FTextRect.Left + (FTextRect.Right - FTextRect.Left - Canvas.TextWidth(FSpecialText)) / 2;
                            s = FTextRect.Left + (FTextRect.Right - FTextRect.Left) / 2;
                            break;
                        }
                }

                TLMDThreeDStyle t_sw_1423 = Font3D.Style;
                // Sunken styles shift the text by ShadowDepth and raised styles by LightDepth;
                // other styles add nothing.
                switch (t_sw_1423)
                {
                    case TLMDThreeDStyle.tdSunken:
                    case TLMDThreeDStyle.tdSunkenShadow:
                        {
                            CaretPos = CaretPos + Font3D.ShadowDepth;
                            break;
                        }

                    case TLMDThreeDStyle.tdRaised:
                    case TLMDThreeDStyle.tdRaisedShadow:
                        {
                            CaretPos = CaretPos + Font3D.LightDepth;
                            break;
                        }
                }

                // The caret is placed one pixel left here and one pixel right in the final
                // SetZALNETORCaretPos call, so the scroll tests below run on the shifted value.
                CaretPos--;

                if (((FSpecialText == null) ? 0 : FSpecialText.Length) > 0)
                    s = Canvas.TextWidth(ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(FSpecialText, 1, FCurrentChar - 1)) - FHiddenLeft + CaretPos;

                TLMDThreeDStyle t_sw_1607 = Font3D.Style;
                // Styles 9 and 10 with a left-side orientation move the caret right by
                // ShadowDepth.
                if (t_sw_1607 >= (TLMDThreeDStyle)9 && t_sw_1607 < (TLMDThreeDStyle)11)
                {
                    TLMDThreeDOrientation t_sw_1609 = Font3D.Orientation;
                    if (t_sw_1609 == TLMDThreeDOrientation.toBottomLeft || t_sw_1609 == TLMDThreeDOrientation.toTopLeft)
                        s = s + Font3D.ShadowDepth;
                }

                // Scrolls right past the overshoot plus 2 pixels, then redraws. Example: rect
                // 4..100 with s = 120 gives s = 24 and FHiddenLeft grows by 26.
                if (s > FTextRect.Right)
                {
                    s = s - FTextRect.Right + FTextRect.Left;
                    FHiddenLeft = FHiddenLeft + s + 2;
                    DrawText(-1);
                }

                // Scrolls back when the caret falls left of the text area while text is hidden,
                // never below 0. Example: Left 4 and s = -10 give s = 14, so FHiddenLeft drops by
                // 16.
                if (s < FTextRect.Left && FHiddenLeft != 0)
                {
                    s = Math.Abs(s) + FTextRect.Left;
                    FHiddenLeft = FHiddenLeft - s - 2;
                    if (FHiddenLeft < 0)
                        FHiddenLeft = 0;
                    DrawText(-1);
                }

                // s is computed again because either scroll step above may have changed
                // FHiddenLeft.
                s = CaretPos;

                if (((FSpecialText == null) ? 0 : FSpecialText.Length) > 0)
                    s = Canvas.TextWidth(ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(FSpecialText, 1, FCurrentChar - 1)) - FHiddenLeft + CaretPos;

                TLMDThreeDStyle t_sw_2152 = Font3D.Style;
                if (t_sw_2152 >= (TLMDThreeDStyle)9 && t_sw_2152 < (TLMDThreeDStyle)11)
                {
                    TLMDThreeDOrientation t_sw_2154 = Font3D.Orientation;
                    if (t_sw_2154 == TLMDThreeDOrientation.toBottomLeft || t_sw_2154 == TLMDThreeDOrientation.toTopLeft)
                        s = s + Font3D.ShadowDepth;
                }

                SetZALNETORCaretPos(s + 1, FTextRect.Top);
            }
        }

        /// <summary>
        /// WM_SIZE is sent only outside loading and batch updates, so the layout is redone for a
        /// style change made at run time.
        /// </summary>
        protected internal virtual void SetCustomButtonStyle(TLMDUserButtonStyle aValue)
        {
            if (aValue != FCustomButtonStyle)
            {
                FCustomButtonStyle = aValue;
                if ((((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csLoading) != Borland.Vcl.Classes.TComponentState.csLoading)) && (!IsUpdating()))
                    Borland.Vcl.Windows.Unit.SendMessage(Handle, Borland.Vcl.Messages.Unit.WM_SIZE, (int)0, (int)0);
            }
        }

        protected internal string SpecialText
        {
            get { return FSpecialText; }
            set { FSpecialText = value; }
        }

        protected internal TLMDEditAutoComplete AutoComplete
        {
            get { return FAutoComplete; }
            set { SetAutoComplete(value); }
        }

        /// <summary>
        /// Bounds are corrected once, after all streamed properties are in place.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            CorrectBounds();
        }

        /// <summary>
        /// Nothing is painted while loading, reading or updating.
        /// </summary>
        protected internal override void Paint()
        {
            if ((((TComponentHelper.get_ComponentState(this) & ((Borland.Vcl.Classes.TComponentState.csLoading) | (Borland.Vcl.Classes.TComponentState.csReading))) == (Borland.Vcl.Classes.TComponentState)0)) && (!IsUpdating()))
            {
                base.Paint();
                DrawText(-1);
            }
        }

        /// <summary>
        /// Reserves the right-hand strip for the buttons, Count times the width plus 1 pixel, and
        /// SetBorders then places them there. Example: two 16-pixel buttons take 33 pixels.
        /// </summary>
        protected internal override void ModifyPaintRect()
        {
            base.ModifyPaintRect();
            FPaintRect.Right = FPaintRect.Right - (FCustomButtons.Count * FCustomButtonWidth + 1);
            SetBorders();
        }

        /// <summary>
        /// Defaults are no AutoSize and 16-pixel integrated-style buttons; the button collection is
        /// told to notify this control of changes.
        /// </summary>
        public TLMDCustomEdit(Component aOwner) : base(aOwner)
        {
            FAutoSize = false;
            FCursor2EndOnSelectAll = true;
            FCustomButtons = new TLMDSpecialButtons(this, true);
            FCustomButtonWidth = 16;
            FCustomButtonStyle = TLMDUserButtonStyle.ubsIntegrated;
        }

        /// <summary>
        /// Frees the button collection before the base teardown; Disposed_ makes repeated calls do
        /// nothing.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                {
                    object tmpObjectZ;
                    tmpObjectZ = FCustomButtons;
                    Borland.Vcl.SysUtils.Unit.FreeAndNil(ref tmpObjectZ);
                    FCustomButtons = tmpObjectZ as TLMDSpecialButtons;
                }
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Negative indexes and indexes of Count or more are ignored.
        /// </summary>
        public void BtnClick(int index)
        {
            if (index >= 0 && CustomButtons.Count > index)
                CustomButtons[index].DoClick();
        }

        /// <summary>
        /// Lays out each button with the control's style and the paint rectangle's full height. Top
        /// is 0 for a Windows bevel without XP, otherwise FPaintRect.Top. Left edges run in a row
        /// from FPaintRect.Right+1. Example: Right 80 with width 16 puts buttons at 81 and 97.
        /// </summary>
        public void SetBorders()
        {
            for (int i = 0, count = FCustomButtons.Count - 1; i <= count; i++)
            {
                FCustomButtons[i].Btn.Style = FCustomButtonStyle;
                if (((Bevel.Mode == TLMDBevelMode.bmWindows)) && (!UseXP()))
                    FCustomButtons[i].Btn.Top = 0;
                else
                    FCustomButtons[i].Btn.Top = FPaintRect.Top;
                FCustomButtons[i].Btn.Width = FCustomButtonWidth;
                FCustomButtons[i].Btn.Height = FPaintRect.Bottom - FPaintRect.Top;
                FCustomButtons[i].Btn.Left = FPaintRect.Right + i * FCustomButtonWidth + 1;
            }
        }

        public string get_Text() { return Text; }

        public void set_Text([In] string aValue) { Text = aValue; }

        public bool stored_Text()
        { return base.stored_Text(); }

        [Browsable(false)]
        public char PasswordChar
        {
            get { return FPasswordChar; }
            set { SetPasswordChar(value); }
        }

        [Browsable(false)]
        public TLMDSpecialButtons CustomButtons
        {
            get { return FCustomButtons; }
            set { SetCustomButtons(value); }
        }

        [Browsable(false)]
        public int CustomButtonWidth
        {
            get { return FCustomButtonWidth; }
            set { SetCustomButtonWidth(value); }
        }

        /// <summary>
        /// CustomButtonsStyle and CustomButtonStyle share one field and setter.
        /// </summary>
        [Browsable(false)]
        public TLMDUserButtonStyle CustomButtonsStyle
        {
            get { return FCustomButtonStyle; }
            set { SetCustomButtonStyle(value); }
        }

        [Browsable(false)]
        public TLMDUserButtonStyle CustomButtonStyle
        {
            get { return FCustomButtonStyle; }
            set { SetCustomButtonStyle(value); }
        }

        [Browsable(false)]
        public bool CustomButtonParentCtlXP
        {
            get { return FCustomXP; }
            [param: In]
            set { SetCustomButtonXP(value); }
        }

        [Browsable(false)]
        public bool ReadOnly
        {
            get { return base.ReadOnly; }
            set { base.ReadOnly = value; }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TLMDOnBtnClick get_OnBtnClick() { return FOnBtnClick; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBtnClick(TLMDOnBtnClick Value) { FOnBtnClick = Value; }

        [Browsable(false)]
        public event TLMDOnBtnClick OnBtnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnBtnClick(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (object.ReferenceEquals(get_OnBtnClick(), value))
                    set_OnBtnClick(null);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool AutoSize
        {
            get { return FAutoSize; }
            set { SetAutoSize(value); }
        }

        public TFont get_Font() { return base.Font; }

        public void set_Font(TFont Value) { base.Font = Value; }

        public bool stored_Font()
        { return base.stored_Font(); }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TEditCharCase CharCase
        {
            get { return base.CharCase; }
            set { base.CharCase = value; }
        }

        [Browsable(true)]
        public TLMD3DCaption Font3D
        {
            get { return base.Font3D; }
            set { base.Font3D = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public int MaxLength
        {
            get { return base.MaxLength; }
            set { base.MaxLength = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool HideSelection
        {
            get { return base.HideSelection; }
            set { base.HideSelection = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool AutoSelect
        {
            get { return base.AutoSelect; }
            set { base.AutoSelect = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool OEMConvert
        {
            get { return base.OEMConvert; }
            set { base.OEMConvert = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool ParentFont
        {
            get { return base.ParentFont; }
            set { base.ParentFont = value; }
        }

        /// <summary>
        /// Runs the static constructor of the Unit type in scope before this class is first used.
        /// </summary>
        static TLMDCustomEdit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}
