/*
 * An edit control that limits what can be typed, pasted or deleted according to a mask type: free
 * mask patterns, integers and words in a chosen number base, floats, currency, dates and times.
 * Keys arrive through WMChar and GetCommandKey and are filtered per type; accepted ones go on to
 * the base edit, while HandleInsertText screens inserted strings and ChangedText then reformats
 * the stored text. Losing focus validates the entry, raising the validation-error event and, for
 * dates and masks, taking focus back. The As* readers and SetValue convert between the text (minus
 * any suffix) and typed values, and DefineProperties streams that value through WriteData and
 * ReadData. Changing MaskType replaces the text with a default that suits the new type.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Currency = Borland.Delphi.System.Currency;
using TDateTime = Borland.Delphi.System.TDateTime;
using DelphiSystem = Borland.Delphi.System.Unit;
using ZALNETORUtils = ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETORClass = ZALNETOR.Vcl.ZALNETORClass;

namespace ZALNETOR.Vcl.ZALNETORCustomMaskEdit {
    /// <summary>
    ///  TLMDCustomMaskEdit
    /// </summary>
    public partial class TLMDCustomMaskEdit : ZALNETOR.Vcl.ZALNETORCustomEdit.TLMDCustomEdit {
        /// <summary>Class reference of TLMDCustomMaskEdit.</summary>
        public class CustomMaskEditFactoryBase : Borland.Delphi.System.ComponentClass
        {
            /// <summary>
            /// Single factory created by the static constructor; CreateInstance builds a new
            /// TLMDCustomMaskEdit for the owner it is given.
            /// </summary>
            public static CustomMaskEditFactoryBase Instance;

            public CustomMaskEditFactoryBase()
            {
                // Records the edit class's type handle in the inherited field, so the
                // ComponentClass base knows which type this factory produces.
                FInstanceTypeHandle = typeof(TLMDCustomMaskEdit).TypeHandle;
            }

            static CustomMaskEditFactoryBase()
            {
                Instance = new CustomMaskEditFactoryBase();
                // Forces the edit class's static constructor to run as soon as the factory is
                // first touched, so that static setup is done before any instance is built through
                // the factory.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomMaskEdit).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDCustomMaskEdit(AOwner);
            }
        }

        /// <summary>
        /// Windows message numbers bound to WMSETFOCUS, WMKILLFOCUS and WMChar through the
        /// MessageMethod attributes further down.
        /// </summary>
        private const int WM_SETFOCUS = 0x0007;
        private const int WM_KILLFOCUS = 0x0008;
        private const int WM_CHAR = 0x0102;

        /// <summary>
        /// Virtual-key codes that GetCommandKey compares KeyCode against; keys not listed here go
        /// straight to the base handler.
        /// </summary>
        private const ushort VK_BACK = 8;
        private const ushort VK_END = 35;
        private const ushort VK_HOME = 36;
        private const ushort VK_LEFT = 37;
        private const ushort VK_UP = 38;
        private const ushort VK_RIGHT = 39;
        private const ushort VK_DOWN = 40;
        private const ushort VK_DELETE = 46;

        // values returned by TLMDDateFormat.CurrentType
        private const int DateTypeDayFirst = 1;
        private const int DateTypeDayLast = 2;
        private const int DateTypeMonthFirst = 11;
        private const int DateTypeMonthLast = 12;
        private const int DateTypeShortMonthName = 13;
        private const int DateTypeMonthNameLast = 14;
        private const int DateTypeYearFirst = 21;
        private const int DateTypeYearLast = 24;

        /// <summary>
        /// Currency formatter owned by this edit. The constructor creates it and wires its change
        /// event to GetChange, Destroy frees it, and SetCurSet copies into it with Assign rather
        /// than swapping the reference.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORCurrencySettings.TLMDCurrencySettings FCurSet;
        /// <summary>
        /// Date formatter owned like FCurSet. It converts between text and TDateTime and tells
        /// which date segment lies under a caret position, and where that segment starts and how
        /// long it is.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORDateFormat.TLMDDateFormat FDateSet;
        /// <summary>
        /// Text appended after the value. GetSuffix returns an empty string for the currency, date,
        /// time and mask types, so the suffix only shows for the numeric and plain modes.
        /// </summary>
        internal string FSuffix;
        /// <summary>
        /// Text as it stood before the last replace; ChangedText puts it back in mask mode when the
        /// new text fails checkText.
        /// </summary>
        internal string FOldText;
        /// <summary>
        /// Pattern for mask mode: '!' marks the next position as required, '\' makes the next
        /// character a literal, and any other character picks an input class in
        /// inputCharsAllowedAt.
        /// </summary>
        internal string FMask;
        internal TLMDNumberBase FNumberBase;
        internal TLMDOnUserRule FOnUserRule;
        internal bool FRangeCheck;
        /// <summary>
        /// Separators copied from the system settings once, in the constructor. FDecimalDelim is
        /// the character that typed keys and inserted text are checked against in the float and
        /// currency branches.
        /// </summary>
        internal char FThousandDelim;
        internal char FDecimalDelim;
        internal char FBlankChar;
        /// <summary>
        /// Decimal count used when formatting the fixed and number float types; SetInteger also
        /// copies it into FCurSet.Digits.
        /// </summary>
        internal int FDecimals;
        /// <summary>
        /// Result of ZALNETORNumberOfTSUpTo for the text up to the caret, saved by
        /// BeforeChangeText. FinishedSetSelText compares it with the new count to shift the caret.
        /// </summary>
        internal int FTDelims;
        /// <summary>
        /// Month number built from the keys typed into a month-name segment. A first key of 1 lets
        /// a second key from 0 to 2 make 10 to 12.
        /// </summary>
        internal int dep_help;
        /// <summary>
        /// Counts keys typed into the current date segment. NextEditChar and PrevEditChar reset it
        /// to 0, so a value of 1 marks the first key in a segment, which replaces the segment's old
        /// content.
        /// </summary>
        internal int dateSegmentDepth;
        /// <summary>
        /// Limits used by CheckNumberRange, and only when FRangeCheck is set. Both start at -1, and
        /// the setters keep FMinValue no larger than FMaxValue by moving the other bound.
        /// </summary>
        internal double FMinValue;
        internal double FMaxValue;
        internal TLMDOnRangeError FOnRangeError;
        internal TNotifyEvent FOnError;
        /// <summary>
        /// Current input mode; almost every handler below branches on it.
        /// </summary>
        protected internal TLMDMaskType FMaskType;
        /// <summary>
        /// Null and empty compare equal here, so switching between them does nothing. In mask mode,
        /// a changed pattern resets the text to the new literal template, which drops any content
        /// already typed.
        /// </summary>
        internal void SetMask(string aValue) {
            if ((aValue ?? "") != (FMask ?? "")) {
                FMask = aValue;
                if (FMaskType == TLMDMaskType.meMask) Text = literalChars();
            }
        }

        /// <summary>
        /// Changing the type replaces the text with a default that is valid for the new type. Date
        /// and time keep the old text if it parses, and otherwise use today's date or the current
        /// time. Mask mode uses the literal template, the number types use zero in their format,
        /// and currency uses a zero amount. A parse or format failure raises the validation error
        /// first.
        /// </summary>
        internal void SetMaskType(TLMDMaskType aValue) {
            if (aValue != FMaskType) {
                FMaskType = aValue;
                switch (FMaskType) {
                    case TLMDMaskType.meDate: {
                            try {
                                // Clears the inherited FUserSelect flag for date mode, as Loaded
                                // does too.
                                FUserSelect = false;
                                // The existing text is parsed only to check it. The parsed value
                                // is thrown away and the text stays as it was; only an empty text
                                // is replaced by today's date.
                                if (!string.IsNullOrEmpty(Text)) FDateSet.StrToDate(Text); else Text = FDateSet.DateToStr(Borland.Vcl.SysUtils.Unit.Date());
                            } catch (Exception) {
                                DoValidationError();
                                Text = FDateSet.DateToStr(Borland.Vcl.SysUtils.Unit.Date());
                            }

                        }

                        break;
                    case TLMDMaskType.meTime: {
                            try {
                                if (!string.IsNullOrEmpty(Text)) Borland.Vcl.SysUtils.Unit.StrToTime(Text); else Text = Borland.Vcl.SysUtils.Unit.TimeToStr(Borland.Vcl.SysUtils.Unit.Time());
                            } catch (Exception) {
                                DoValidationError();
                                Text = Borland.Vcl.SysUtils.Unit.TimeToStr(Borland.Vcl.SysUtils.Unit.Time());
                            }

                        }

                        break;
                    case TLMDMaskType.meMask:
                        Text = literalChars();
                        break;
                    case TLMDMaskType.meFloatNumber: {
                            // The fixed, number and currency types are forced to base 10, and
                            // SetNumberBase refuses any other base for them afterwards.
                            FNumberBase = TLMDNumberBase.nb10;
                            try {
                                // Formats zero with the current Decimals; with Decimals 1 and '.'
                                // as separator this gives "0.0".
                                Text = Borland.Vcl.SysUtils.Unit.FloatToStrF(0d, Borland.Vcl.SysUtils.TFloatFormat.ffNumber, 15, Decimals);
                            } catch (Exception) {
                                DoValidationError();
                            }

                        }

                        break;
                    case TLMDMaskType.meFloatFixed: {
                            FNumberBase = TLMDNumberBase.nb10;
                            try {
                                Text = Borland.Vcl.SysUtils.Unit.FloatToStrF(0d, Borland.Vcl.SysUtils.TFloatFormat.ffFixed, 15, Decimals);
                            } catch (Exception) {
                                DoValidationError();
                            }

                        }

                        break;
                    case TLMDMaskType.meInteger:
                    case TLMDMaskType.meWord:
                    case TLMDMaskType.meFloat: {
                            // These types start at "0" whatever the number base, and the base is
                            // left as it was.
                            Text = "0";
                        }

                        break;
                    case TLMDMaskType.meCurrency: {
                            FNumberBase = TLMDNumberBase.nb10;
                            try {
                                Text = FCurSet.toStr((Currency)0);
                            } catch (Exception) {
                                DoValidationError();
                            }

                        }

                        break;
                }

            }

        }

        /// <summary>
        /// Only the integer, word, plain float, date, time, mask and none types accept a new base;
        /// the other three stay in base 10.
        /// </summary>
        internal void SetNumberBase(TLMDNumberBase aValue) {
            if (aValue != FNumberBase) {
                if (FMaskType != TLMDMaskType.meFloatFixed && FMaskType != TLMDMaskType.meFloatNumber && FMaskType != TLMDMaskType.meCurrency) FNumberBase = aValue;
            }

        }

        /// <summary>
        /// Calls ChangedText(1) so the per-type reformatting in ChangedText runs under the new
        /// setting.
        /// </summary>
        internal void SetBlankChar(char aValue) {
            if (aValue != FBlankChar) {
                FBlankChar = aValue;
                ChangedText(1);
            }

        }

        /// <summary>
        /// Only index 0, the Decimals property, is handled. The value goes both to FDecimals and,
        /// cast to byte, to the currency settings' Digits, and then ChangedText reformats the text.
        /// </summary>
        internal void SetInteger(int index, int aValue) {
            if (index == 0 && aValue != FDecimals) {
                FDecimals = aValue;
                FCurSet.Digits = (byte)FDecimals;
                ChangedText(1);
            }

        }

        /// <summary>
        /// Index 1 is the minimum and 2 the maximum. Example: with min 0 and max 10, setting min to
        /// 20 raises max to 20 as well; setting max to -5 after that lowers min to -5.
        /// </summary>
        internal void SetDouble(int index, double aValue) {
            switch (index) {
                case 1:
                    if (aValue != FMinValue) {
                        FMinValue = aValue;
                        if (FMinValue > FMaxValue) FMaxValue = aValue;
                    }

                    break;
                case 2:
                    if (aValue != FMaxValue) {
                        FMaxValue = aValue;
                        if (FMinValue > FMaxValue) FMinValue = aValue;
                    }

                    break;
            }

        }

        /// <summary>
        /// Copies the given settings into the owned object, so the caller keeps ownership of what
        /// it passed in.
        /// </summary>
        internal void SetCurSet(ZALNETOR.Vcl.ZALNETORCurrencySettings.TLMDCurrencySettings aValue) {
            FCurSet.Assign(aValue);
        }

        /// <summary>
        /// Copies the given format into the owned FDateSet with Assign; the passed object is not
        /// kept.
        /// </summary>
        internal void SetDateFormat(ZALNETOR.Vcl.ZALNETORDateFormat.TLMDDateFormat aValue) {
            FDateSet.Assign(aValue);
        }

        internal void SetSuffix(string aValue) {
            string s = FText;
            // The old suffix is removed first, so only the bare text gets the new suffix. When
            // there was no suffix, the whole text is kept and the new suffix is appended.
            if (!string.IsNullOrEmpty(FSuffix)) s = GetPureText();
            // FSuffix is changed only after GetPureText has run, because GetPureText strips as
            // many characters as the current suffix has. Swapping the order would cut the new
            // suffix's length off the old text.
            FSuffix = aValue;
            Text = s + GetSuffix();
        }

        /// <summary>
        /// Filters each typed character by mask type. Accepted keys go to the base edit through
        /// CallInheritedWMChar, which also sets Inhibited. DoKeyPress at the end therefore runs
        /// only for keys that were not passed on, including those the date branch handles itself.
        /// </summary>
        [Borland.Delphi.System.MessageMethod(WM_CHAR)]
        public virtual void WMChar(ref TWMKey Msg) {
            // In mask mode a wider selection is cut to one position, so a key replaces at most one
            // character.
            if (FMaskType == TLMDMaskType.meMask && SelLength > 1) SelLength = 1;
            MaskEditState d2 = default(MaskEditState);
            char key = (char)(Msg.CharCode);
            // Low byte of the character, used by the ASCII digit checks in the date and time
            // branches.
            byte keyAnsi = (byte)key;
            d2.Inhibited = false;
            char c;
            // Keys are ignored when the caret lies past the first suffix character. Example: with
            // text "12 kg" and suffix " kg", the limit is 5 - 3 + 1 = 3, so caret positions 4 and
            // above are refused.
            if (!string.IsNullOrEmpty(GetSuffix()) && CurrentChar > StrLength(FText) - StrLength(GetSuffix()) + 1) {
                return;
            }

            // Character at the 1-based caret, or #0 past the end. The integer and float branches
            // use it to keep digits from being typed in front of a minus sign.
            if (FCurrentChar <= StrLength(FText)) c = FText[FCurrentChar - 1]; else c = (char)0;
            switch (FMaskType) {
                case TLMDMaskType.meInteger: {
                        // Accepted are: a digit of the current base while the caret is not on a
                        // '-'; a '-' when the caret is at 1 and the text has none yet; or a '-'
                        // when a non-empty selection starts at 1. The digit set is the first
                        // (byte)FNumberBase characters of 0-9A-Z, matched without regard to case
                        // through UpCase.
                        if (DelphiSystem.Pos(DelphiSystem.UpCase(key).ToString(), ZALNETORUtils.Unit.ZALNETORCopy("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", 1, (byte)FNumberBase)) != 0 && (string.IsNullOrEmpty(FText) || c != '-') || key == '-' && (CurrentChar == 1 && DelphiSystem.Pos("-", FText) == 0 || FSelStart == 1 && SelLength > 0)) {
                            CallInheritedWMChar(ref Msg, this, ref d2);
                        }

                    }

                    break;
                case TLMDMaskType.meWord: {
                        // Word mode takes base digits only, so no sign can be typed.
                        if (DelphiSystem.Pos(DelphiSystem.UpCase(key).ToString(), ZALNETORUtils.Unit.ZALNETORCopy("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", 1, (byte)FNumberBase)) != 0) {
                            CallInheritedWMChar(ref Msg, this, ref d2);
                        }

                    }

                    break;
                case TLMDMaskType.meFloat:
                case TLMDMaskType.meFloatFixed:
                case TLMDMaskType.meFloatNumber: {
                        // Accepted are: a base digit (not in front of a '-' unless a selection
                        // starting at 1 covers it); a '-' at caret 1 when the text has none; or a
                        // decimal separator when there is none yet and the caret is past any minus
                        // sign.
                        if (DelphiSystem.Pos(DelphiSystem.UpCase(key).ToString(), ZALNETORUtils.Unit.ZALNETORCopy("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", 1, (byte)FNumberBase)) != 0 && (string.IsNullOrEmpty(FText) || c != '-' || c == '-' && SelStart == 1 && SelLength > 0) || key == '-' && CurrentChar == 1 && DelphiSystem.Pos("-", FText) == 0 || key == FDecimalDelim && DelphiSystem.Pos(FDecimalDelim.ToString(), FText) == 0 && CurrentChar > DelphiSystem.Pos("-", FText)) {
                            CallInheritedWMChar(ref Msg, this, ref d2);
                        } else if (key == FDecimalDelim && DelphiSystem.Pos(FDecimalDelim.ToString(), FText) != 0) CurrentChar = DelphiSystem.Pos(FDecimalDelim.ToString(), FText) + 1;

                    }

                    break;
                case TLMDMaskType.meCurrency: {
                        // With no selection, the existing separator is deleted from FText before
                        // the key is passed on, so only one separator remains. When there is none,
                        // Pos gives 0 and DeleteChars leaves FText unchanged.
                        if (key == FDecimalDelim && SelLength == 0) {
                            DeleteChars(ref FText, DelphiSystem.Pos(FDecimalDelim.ToString(), FText), 1);
                            CallInheritedWMChar(ref Msg, this, ref d2);
                            return;
                        }

                        // With a selection, the separator is passed on only when the selection
                        // starts or ends at the existing separator's position. Otherwise break
                        // leaves the case without calling the base handler.
                        if (key == FDecimalDelim) {
                            int decimalPos = DelphiSystem.Pos(FDecimalDelim.ToString(), FText);
                            if (!(decimalPos == SelStart || decimalPos == SelStart + SelLength) || SelLength == 0) break;
                        }

                        CallInheritedWMChar(ref Msg, this, ref d2);
                    }

                    break;
                case TLMDMaskType.meDate: {
                        // The selection is saved here and restored after the segment edit below,
                        // with d as the length that ends up selected.
                        int oldS = SelStart;
                        int d = SelLength;
                        // Only digits and the date separator change anything. Other keys leave the
                        // text alone and reach DoKeyPress.
                        if (keyAnsi >= '0' && keyAnsi <= '9' || key.ToString() == Borland.Vcl.SysUtils.Unit.DateSeparator) {
                            if (!ReadOnly) {
                                // s is the trimmed content of the date segment under the caret,
                                // taken from FDateSet's start and length for that position.
                                string s = Borland.Vcl.SysUtils.Unit.Trim(ZALNETORUtils.Unit.ZALNETORCopy(FText, FDateSet.CurrentStart(CurrentChar, FText), FDateSet.CurrentLength(CurrentChar, FText)));
                                dateSegmentDepth++;
                                int dateType = FDateSet.CurrentType(CurrentChar, FText);
                                if (dateType >= DateTypeDayFirst && dateType <= DateTypeDayLast) {
                                    // The date separator jumps to the next segment and selects all
                                    // of it, instead of being inserted.
                                    if (key.ToString() == Borland.Vcl.SysUtils.Unit.DateSeparator) {
                                        CurrentChar = NextEditChar();
                                        SelStart = CurrentChar;
                                        SelLength = FDateSet.CurrentLength(CurrentChar, FText);
                                        return;
                                    }

                                    // The first key in a segment starts from empty, so it replaces
                                    // the segment's old digits rather than adding to them.
                                    if (dateSegmentDepth == 1) s = "";
                                    // A one-digit day is extended while the pair stays a day: a
                                    // first digit of 0 to 2 takes any second digit, and 3 takes
                                    // only 0 or 1. A two-digit day moves its last digit forward
                                    // under the same limit. Otherwise the key is written followed
                                    // by a space. Example: "2" then '7' gives "27", and "3" then
                                    // '5' gives "5 ".
                                    if (StrLength(s) == 1 && (s[0] < '3' || s[0] == '3' && key < '2')) {
                                        SelText = s + key.ToString();
                                    } else if (StrLength(s) == 2 && (s[1] < '3' || s[1] == '3' && keyAnsi >= '0' && keyAnsi <= '1'))
                                        SelText = s[1].ToString() + key.ToString();
                                    else SelText = key.ToString() + " ";
                                    // The string only supplies the length 2: the caret moves back
                                    // two positions so that it stays on the segment that SelText
                                    // just overwrote.
                                    s = "12";
                                    CurrentChar = CurrentChar - s.Length;
                                } else if (dateType >= DateTypeMonthFirst && dateType <= DateTypeMonthLast) {
                                    if (key.ToString() == Borland.Vcl.SysUtils.Unit.DateSeparator) {
                                        CurrentChar = NextEditChar();
                                        SelStart = CurrentChar;
                                        SelLength = FDateSet.CurrentLength(CurrentChar, FText);
                                        return;
                                    }

                                    if (dateSegmentDepth == 1) s = "";
                                    // Month uses the same scheme with a limit of 12: a first digit
                                    // of 0 takes any second digit, and 1 takes only 0 to 2.
                                    // Example: "1" then '2' gives "12", and "1" then '5' gives "5
                                    // ".
                                    if (StrLength(s) == 1 && (s[0] < '1' || s[0] == '1' && key < '3'))
                                        SelText = s + key.ToString();
                                    else if (StrLength(s) == 2 && s[0] == '0' && key < '3' && s[1] < '2')
                                        SelText = s[1].ToString() + key.ToString();
                                    else SelText = key.ToString() + " ";
                                    s = "12";
                                    CurrentChar = CurrentChar - s.Length;
                                } else if (dateType >= DateTypeShortMonthName && dateType <= DateTypeMonthNameLast) {
                                    if (key.ToString() == Borland.Vcl.SysUtils.Unit.DateSeparator) {
                                        CurrentChar = NextEditChar();
                                        SelStart = CurrentChar;
                                        SelLength = FDateSet.CurrentLength(CurrentChar, FText);
                                        return;
                                    }

                                    // The depth cycles 1, 2 and back to 1 at 3, so at most two
                                    // keys make up one month number.
                                    if (dateSegmentDepth == 3) dateSegmentDepth = 1;
                                    if (dateSegmentDepth == 1) dep_help = 0;
                                    if (dateSegmentDepth < 3) {
                                        // A first key of 1 followed by 0 to 2 makes 10 to 12; in
                                        // every other case the latest key alone is the month.
                                        // Example: '1' then '2' selects month 12, while '1' then
                                        // '5' selects month 5.
                                        if (dep_help == 1 && key < '3') dep_help = Borland.Vcl.SysUtils.Unit.StrToInt(Borland.Vcl.SysUtils.Unit.IntToStr(dep_help) + key.ToString()); else dep_help = Borland.Vcl.SysUtils.Unit.StrToInt(key.ToString());
                                        // Month 0 has no name, so break leaves the switch without
                                        // writing. The selection restore after the date branch is
                                        // skipped as well.
                                        if (dep_help == 0) break;
                                        if (FDateSet.CurrentType(CurrentChar, FText) == DateTypeShortMonthName) {
                                            // The name arrays are indexed from 0, so month 1 is
                                            // element 0.
                                            s = Borland.Vcl.SysUtils.Unit.ShortMonthNames[dep_help - 1];
                                        } else {
                                            s = Borland.Vcl.SysUtils.Unit.LongMonthNames[dep_help - 1];
                                        }

                                        // The name is padded with spaces to at least the old
                                        // selection length, so a shorter name fully covers a
                                        // longer one.
                                        while (StrLength(s) < d) {
                                            s = s + " ";
                                        }

                                        SelText = s;
                                        // Works out to oldS, the selection start saved before the
                                        // edit.
                                        CurrentChar = CurrentChar - (CurrentChar - oldS);
                                    }

                                } else if (dateType >= DateTypeYearFirst && dateType <= DateTypeYearLast) {
                                    // The separator does nothing in the year, which is taken to be
                                    // the last segment.
                                    if (key.ToString() == Borland.Vcl.SysUtils.Unit.DateSeparator) {
                                        return;
                                    }

                                    // Up to four digits are built by adding each key to the
                                    // segment. On the fourth digit the caret moves back by the
                                    // segment length. Example: "202" then '4' gives "2024".
                                    if (StrLength(s) < 4) {
                                        // d becomes the new selection length that is restored
                                        // below, so the digits typed so far stay selected.
                                        d = StrLength(s) + 1;
                                        SelText = s + key.ToString();
                                        if (StrLength(s) == 3) {
                                            d = FDateSet.CurrentLength(CurrentChar, FText);
                                            CurrentChar = CurrentChar - d;
                                        }

                                    } else {
                                        // A full year restarts with the new key as its only digit.
                                        // The selection length drops to 1 unless the old selection
                                        // spanned the whole text, and the depth goes back to 1.
                                        if (d != StrLength(FText))
                                            d = 1;
                                        dateSegmentDepth = 1;
                                        SelText = key.ToString();
                                    }

                                } else {
                                    // Segment types outside the four known ranges fall back to the
                                    // base handler.
                                    CallInheritedWMChar(ref Msg, this, ref d2);
                                }

                            }

                        }

                        // Restores the start saved before the edit, with d as the selection
                        // length.
                        SelStart = oldS;
                        SelLength = d;
                    }

                    break;
                case TLMDMaskType.meTime: {
                        // Time mode lets through only digits and the time separator; whether the
                        // time is valid is checked when focus is lost.
                        if (keyAnsi >= '0' && keyAnsi <= '9' || key.ToString() == Borland.Vcl.SysUtils.Unit.TimeSeparator) {
                            CallInheritedWMChar(ref Msg, this, ref d2);
                        }

                    }

                    break;
                case TLMDMaskType.meMask: {
                        // Clears the emInsert flag in the global edit mode before the mask is
                        // checked: a mask is typed over.
                        ZALNETORClass.Unit.ZALNETORApplication.EditMode = ZALNETORClass.Unit.ZALNETORApplication.EditMode & ~ZALNETORClass.TLMDEditModes.emInsert;
                        // A key typed on a literal goes to the next input position.
                        if (CurrentChar <= StrLength(literalChars()) && isLiteral(CurrentChar)) {
                            CurrentChar = NextEditChar();
                            SelStart = CurrentChar;
                        }

                        // The key is checked against the input class at the selection start after
                        // the literal skip above. The blank character always passes, which is how
                        // a position gets cleared.
                        if (CharAllowedAt(SelStart, key)) {
                            CallInheritedWMChar(ref Msg, this, ref d2);
                        }

                    }

                    break;
                case TLMDMaskType.meNone: {
                        // With no mask, every key goes to the base handler.
                        CallInheritedWMChar(ref Msg, this, ref d2);
                    }

                    break;
            }

            if (!(d2.Inhibited)) base.DoKeyPress(ref Msg);
        }

        /// <summary>
        /// Streams the value for the hidden DateTime property. Float, date and time are written as
        /// a float, currency as a currency value, and every other type writes 0. Float text goes
        /// through ZALNETORClearTS before parsing, and an empty float writes 0. Parse failures are
        /// not caught here.
        /// </summary>
        internal void WriteData(TWriter Writer) {
            TDateTime d;
            Currency cur;
            switch (FMaskType) {
                case TLMDMaskType.meFloat:
                case TLMDMaskType.meFloatFixed:
                case TLMDMaskType.meFloatNumber:
                    if (!string.IsNullOrEmpty(FText))
                        d = (TDateTime)Borland.Vcl.SysUtils.Unit.StrToFloat(ZALNETORCustomMaskEdit.Unit.ZALNETORClearTS(FText));
                    else
                        d = (TDateTime)0;
                    break;
                case TLMDMaskType.meDate:
                    d = FDateSet.StrToDate(FText);
                    break;
                case TLMDMaskType.meTime:
                    d = Borland.Vcl.SysUtils.Unit.StrToTime(FText);
                    break;
                case TLMDMaskType.meCurrency:
                    cur = FCurSet.toCur(FText);
                    Writer.WriteCurrency(cur);
                    return;
                default:
                    d = (TDateTime)0;
                    break;
            }

            Writer.WriteFloat((double)d);
        }

        /// <summary>
        /// Mirrors WriteData. MaskType must already hold the type the value was written with,
        /// because it decides whether a currency or a float is read. The integer, word, mask and
        /// none types read the float and leave Text unchanged.
        /// </summary>
        internal void ReadData(TReader Reader) {
            TDateTime d = default(TDateTime);
            if (FMaskType != TLMDMaskType.meCurrency) d = (TDateTime)Reader.ReadFloat();
            switch (FMaskType) {
                case TLMDMaskType.meFloat:
                case TLMDMaskType.meFloatFixed:
                case TLMDMaskType.meFloatNumber:
                    Text = Borland.Vcl.SysUtils.Unit.FloatToStr((double)d);
                    break;
                case TLMDMaskType.meDate:
                    Text = FDateSet.DateToStr(d);
                    break;
                case TLMDMaskType.meTime:
                    Text = Borland.Vcl.SysUtils.Unit.TimeToStr(d);
                    break;
                case TLMDMaskType.meCurrency:
                    Text = FCurSet.toStr(Reader.ReadCurrency());
                    break;
            }

        }

        /// <summary>
        /// Builds the display template from the mask. Each input position becomes FBlankChar, an
        /// escaped character appears as itself, and '!' adds no character. Example: mask "!000\-00"
        /// with blank '_' gives "___-__".
        /// </summary>
        internal string literalChars() {
            int at;
            char c;
            string result = "";
            at = 1;
            while (at <= StrLength(FMask)) {
                c = FBlankChar;
                if (FMask[at - 1] == '!') at = at + 1;
                if (FMask[at - 1] == '\\') {
                    at = at + 1;
                    c = FMask[at - 1];
                }

                result = result + c.ToString();
                at = at + 1;
            }

            return result;
        }

        /// <summary>
        /// Walks the mask to the at-th display position and returns the input-class code that
        /// RealCharAllowedAt checks. Example: for mask "!000\-00", position 4 gives 0 (literal) and
        /// position 5 gives 4 (any digit). A mask character with no case keeps the previous
        /// position's code, or -1 at the first position.
        /// </summary>
        internal int inputCharsAllowedAt(int at) {
            int result;
            int i, j;
            result = -1;
            i = 1;
            j = 0;
            // The loop runs through the mask's last character, so every position gets its own
            // code.
            while (i <= StrLength(FMask) && j < at) {
                if (FMask[i - 1] == '!') i = i + 1;
                switch (FMask[i - 1]) {
                    case '\\': {
                            i = i + 1;
                            result = 0;
                        }

                        break;
                    case '0':
                        result = 4;
                        break;
                    case '1':
                        result = 9;
                        break;
                    case '9':
                        result = 5;
                        break;
                    case '8':
                        result = 10;
                        break;
                    case 'A':
                        result = 2;
                        break;
                    case 'a':
                        result = 1;
                        break;
                    case 'b':
                        result = 3;
                        break;
                    case 'c':
                        result = 6;
                        break;
                    case 'r':
                        result = 7;
                        break;
                    case '#':
                        result = 11;
                        break;
                    case 'v':
                        result = 8;
                        break;
                    case '*':
                        result = 12;
                        break;
                }

                i = i + 1;
                j = j + 1;
            }

            // Positions past the template give -1, which RealCharAllowedAt rejects.
            if (at > StrLength(literalChars())) result = -1;
            return result;
        }

        /// <summary>
        /// True when the charPos-th display position comes from an escaped mask character. Callers
        /// check charPos against the template length before calling.
        /// </summary>
        internal bool isLiteral(int charPos) {
            bool result;
            int at, i;
            result = false;
            at = 0;
            i = 0;
            while (charPos > i) {
                i = i + 1;
                at = at + 1;
                if (FMask[at - 1] == '!') at = at + 1;
                if (FMask[at - 1] == '\\') {
                    at = at + 1;
                    if (i == charPos) result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Turns the code from inputCharsAllowedAt into a test. Code 0 requires the exact literal
        /// from getCharAt. Codes 1, 2, 3 and 6 use the Windows IsChar* functions for lower, upper,
        /// any letter and letter-or-digit. Code 7 leaves the answer to the OnUserRule handler, and
        /// rejects everything when none is set. The other codes compare the low byte against digit
        /// and sign ranges.
        /// </summary>
        internal bool RealCharAllowedAt(int at, char c) {
            bool result;
            result = false;
            switch (inputCharsAllowedAt(at)) {
                case 0:
                    if (getCharAt(at) == c) result = true;
                    break;
                case 1:
                    if (Borland.Vcl.Windows.Unit.IsCharAlpha(c) != (Borland.Delphi.System.LongBool)0 && Borland.Vcl.Windows.Unit.IsCharLower(c) != (Borland.Delphi.System.LongBool)0) result = true;
                    break;
                case 2:
                    if (Borland.Vcl.Windows.Unit.IsCharAlpha(c) != (Borland.Delphi.System.LongBool)0 && Borland.Vcl.Windows.Unit.IsCharUpper(c) != (Borland.Delphi.System.LongBool)0) result = true;
                    break;
                case 3:
                    if (Borland.Vcl.Windows.Unit.IsCharAlpha(c) != (Borland.Delphi.System.LongBool)0) result = true;
                    break;
                case 4:
                    if ((byte)c >= '0' && (byte)c <= '9') result = true;
                    break;
                case 5:
                    if ((byte)c >= '1' && (byte)c <= '9') result = true;
                    break;
                case 6:
                    if (Borland.Vcl.Windows.Unit.IsCharAlphaNumeric(c) != (Borland.Delphi.System.LongBool)0) result = true;
                    break;
                case 7:
                    // The handler gets the result by reference together with the character and
                    // position; the value it leaves is returned.
                    if (FOnUserRule != null) FOnUserRule.Invoke(this, ref result, c, at);
                    break;
                case 8:
                    if ((byte)c == '+' || (byte)c == '-') result = true;
                    break;
                case 9:
                    if ((byte)c >= '0' && (byte)c <= '1') result = true;
                    break;
                case 10:
                    if ((byte)c == ' ' || (byte)c >= '0' && (byte)c <= '9') result = true;
                    break;
                case 11:
                    if ((byte)c == '+' || (byte)c == '-' || (byte)c >= '0' && (byte)c <= '9') result = true;
                    break;
                case 12:
                    if ((byte)c == '+' || (byte)c == '-' || (byte)c >= '1' && (byte)c <= '9') result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// The blank character passes at every position, literal ones included, so it can stand for
        /// an empty position anywhere.
        /// </summary>
        internal bool CharAllowedAt(int at, char c) {
            bool result;
            result = RealCharAllowedAt(at, c);
            if (c == BlankChar) result = true;
            return result;
        }

        /// <summary>
        /// Returns the 1-based position of the first '!'-marked position whose character in FText
        /// fails its input class, or 0 when every required position is filled. Blank characters
        /// fail, because RealCharAllowedAt is used here. Example: mask "!0\-0" with text "_-5"
        /// returns 1.
        /// </summary>
        internal int NeededEntered(string s) {
            int result;
            int i;
            bool need;
            int j;
            result = 0;
            j = 1;
            i = 1;
            while (j <= StrLength(s) && result == 0) {
                need = false;
                while (FMask[i - 1] == '!' || FMask[i - 1] == '\\') {
                    if (FMask[i - 1] == '!') {
                        need = true;
                        i = i + 1;
                    }

                    if (FMask[i - 1] == '\\') {
                        i = i + 1;
                        // An escaped literal is never required, even if '!' came before it.
                        need = false;
                        break;
                    }
                }

                if (need && (!RealCharAllowedAt(j, FText[j - 1]))) result = j;
                j = j + 1;
                i = i + 1;
            }

            return result;
        }

        /// <summary>
        /// Returns the mask character for a display position after '!' and '\' are skipped. For
        /// escaped positions this is the literal, and for input positions it is the class
        /// character. A space is returned when the loop does not run.
        /// </summary>
        internal char getCharAt(int at) {
            int i, j;
            i = 1;
            j = 0;
            char result = ' ';
            while (i < StrLength(FMask) && j < at) {
                if (FMask[i - 1] == '!') i = i + 1;
                if (FMask[i - 1] == '\\') i = i + 1;
                result = FMask[i - 1];
                i = i + 1;
                j = j + 1;
            }

            return result;
        }

        /// <summary>
        /// True when s is no longer than the template and every character passes CharAllowedAt at
        /// its position; an empty string passes. Example: with mask "!000\-00", "12_-" passes,
        /// because the blank is accepted and '-' matches the literal.
        /// </summary>
        internal bool checkText(string s) {
            bool ok;
            int i;
            bool result = false;
            if (StrLength(s) == StrLength(literalChars()) || StrLength(s) < StrLength(literalChars())) {
                ok = true;
                i = 1;
                while (ok && i <= StrLength(s)) {
                    if (i <= StrLength(literalChars()))
                        ok = CharAllowedAt(i, s[i - 1]);
                    else
                        ok = false;
                    i = i + 1;
                }

                result = ok;
            }

            return result;
        }

        [Borland.Delphi.System.MessageMethod(WM_KILLFOCUS)]
        public virtual void WMKILLFOCUS(ref TWMKillFocus Message) {
            base.WMKillFocus(ref Message);
            int at;
            switch (FMaskType) {
                case TLMDMaskType.meDate: {
                        try {
                            TDateTime date = FDateSet.StrToDate(FText);
                            Text = FDateSet.DateToStr(date);
                        } catch (Exception) {
                            DoValidationError();
                            if (((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csDestroying) == 0) this.SetFocus();
                        }

                    }

                    break;
                case TLMDMaskType.meTime: {
                        try {
                            Borland.Vcl.SysUtils.Unit.StrToTime(FText);
                        } catch (Exception) {
                            DoValidationError();
                            if (((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csDestroying) == 0) this.SetFocus();
                        }

                    }

                    break;
                case TLMDMaskType.meMask: {
                        at = NeededEntered(FText);
                        if (at != 0) {
                            this.SetFocus();
                            SelStart = at;
                            SelLength = 1;
                        }

                    }

                    break;
                default: {
                        CheckNumberRange();
                    }

                    break;
            }

        }

        [Borland.Delphi.System.MessageMethod(WM_SETFOCUS)]
        public virtual void WMSETFOCUS(ref TWMSetFocus Message) {
            base.WMSetFocus(ref Message);
            TDateTime d;
            if (FMaskType == TLMDMaskType.meDate && !string.IsNullOrEmpty(Text)) {
                try {
                    d = FDateSet.StrToDate(Text);
                    Text = FDateSet.GetDTEditString(d);
                } catch (Exception) {
                }
            }

        }

        /// <summary>
        /// Runs after streaming. For float types whose mask is not a number, FText is scanned past
        /// its leading base digits. If the scan stops on a non-digit before the last character,
        /// FDecimalDelim is inserted at 1-based index i - 1.
        /// </summary>
        protected internal override void Loaded() {
            base.Loaded();
            int i;
            Currency newText;
            if ((FMaskType == TLMDMaskType.meFloat || FMaskType == TLMDMaskType.meFloatFixed || FMaskType == TLMDMaskType.meFloatNumber) && !string.IsNullOrEmpty(FMask)) {
                try {
                    Borland.Vcl.SysUtils.Unit.StrToFloat(FMask);
                } catch (Exception) {
                    i = 1;
                    while (DelphiSystem.Pos(DelphiSystem.UpCase(FText[i - 1]).ToString(), ZALNETORUtils.Unit.ZALNETORCopy("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", 1, (byte)FNumberBase)) != 0 && i < StrLength(Text)) {
                        i = i + 1;
                    }

                    if (DelphiSystem.Pos(DelphiSystem.UpCase(FText[i - 1]).ToString(), ZALNETORUtils.Unit.ZALNETORCopy("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", 1, (byte)FNumberBase)) == 0 && i < StrLength(Text)) InsertChar(ref FText, i - 1, FDecimalDelim);
                }

            }

            // Mask mode resets to the literal template, so text loaded for it is replaced.
            if (FMaskType == TLMDMaskType.meMask) Text = literalChars();
            if (FMaskType == TLMDMaskType.meDate) FUserSelect = false;
            // When the currency settings are not in system mode, a currency text is read as a
            // value, the defaults are reloaded, and the value is formatted again so it follows the
            // reloaded format. Any failure is swallowed.
            if (FCurSet.SystemDefaults != ZALNETOR.Vcl.ZALNETORCurrencySettings.TLMDCurrencyMode.cmSystem) {
                try {
                    newText = (Currency)0;
                    if (FMaskType == TLMDMaskType.meCurrency)
                        newText = FCurSet.toCur(Text);
                    FCurSet.LoadDefaults();
                    if (FMaskType == TLMDMaskType.meCurrency)
                        Text = FCurSet.toStr(newText);
                } catch (Exception) {
                }
            }

        }

        /// <summary>
        /// Runs after the base handler. Setting aValue to "" cancels the whole insertion. The
        /// checks work on the copy s, so stripping characters from it does not change what is
        /// inserted.
        /// </summary>
        protected internal override void HandleInsertText(int at, ref string aValue) {
            base.HandleInsertText(at, ref aValue);
            if (!string.IsNullOrEmpty(aValue)) {
                string s = aValue;
                switch (FMaskType) {
                    case TLMDMaskType.meInteger: {
                            // One leading '-' is allowed. It is refused when the text already
                            // starts with '-', unless a non-empty selection starts at 1.
                            if (s[0] == '-') {
                                DeleteChars(ref s, 1, 1);
                                if (!string.IsNullOrEmpty(FText) && FText[0] == '-' && (FSelStart != 1 || SelLength == 0)) {
                                    aValue = "";
                                }

                            }

                            // Leading base digits are stripped; any character left over means the
                            // string is not a number, and the insert is cancelled.
                            while (!string.IsNullOrEmpty(s) && DelphiSystem.Pos(DelphiSystem.UpCase(s[0]).ToString(), ZALNETORUtils.Unit.ZALNETORCopy("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", 1, (byte)FNumberBase)) != 0) {
                                DeleteChars(ref s, 1, 1);
                            }

                            if (!string.IsNullOrEmpty(s)) aValue = "";
                            return;
                        }

                    case TLMDMaskType.meWord: {
                            while (!string.IsNullOrEmpty(s) && DelphiSystem.Pos(DelphiSystem.UpCase(s[0]).ToString(), ZALNETORUtils.Unit.ZALNETORCopy("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", 1, (byte)FNumberBase)) != 0) {
                                DeleteChars(ref s, 1, 1);
                            }

                            if (!string.IsNullOrEmpty(s)) aValue = "";
                            return;
                        }

                    case TLMDMaskType.meFloat: {
                            // Strips leading characters while each is a '-', a decimal separator
                            // or a base digit. Anything left over cancels the insert.
                            while (!string.IsNullOrEmpty(s)) {
                                if ((byte)s[0] == '-' || s[0] == FDecimalDelim || DelphiSystem.Pos(DelphiSystem.UpCase(s[0]).ToString(), ZALNETORUtils.Unit.ZALNETORCopy("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", 1, (byte)FNumberBase)) != 0) {
                                    DeleteChars(ref s, 1, 1);
                                } else
                                    break;
                            }

                            if (!string.IsNullOrEmpty(s)) aValue = "";
                            // A minus is allowed only as the first inserted character, and only
                            // while SelStart is at most 1.
                            if (DelphiSystem.Pos("-", aValue) != 0 && DelphiSystem.Pos("-", aValue) != 1) aValue = "";
                            if (DelphiSystem.Pos("-", aValue) != 0 && SelStart > 1) aValue = "";
                            // When the text already has a separator, an inserted one is kept only
                            // when SelStart equals the separator's 1-based position and nothing is
                            // selected, as the two comparisons allow nothing else.
                            if (DelphiSystem.Pos(FDecimalDelim.ToString(), aValue) != 0 && DelphiSystem.Pos(FDecimalDelim.ToString(), FText) != 0) {
                                if (SelStart < DelphiSystem.Pos(FDecimalDelim.ToString(), FText) || SelStart + SelLength > DelphiSystem.Pos(FDecimalDelim.ToString(), FText)) aValue = "";
                            }

                            // The same rule for a minus already in the text: SelStart must equal
                            // its position, with nothing selected.
                            if (DelphiSystem.Pos("-", aValue) != 0 && DelphiSystem.Pos("-", FText) != 0) {
                                if (!((SelStart >= DelphiSystem.Pos("-", FText)) && ((SelStart + SelLength) <= DelphiSystem.Pos("-", FText)))) {
                                    aValue = "";
                                }
                            }

                            return;
                        }

                    case TLMDMaskType.meMask: {
                            s = FText;
                            // Validates the current text, or the inserted text at the place it goes
                            // when the caret is past position 0, against the mask.
                            if (SelStart >= 1) s = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORCopy(literalChars(), 1, at - 1) + aValue;
                            // An insert that makes the text longer than the template, or puts a
                            // character outside its position's class, is cancelled.
                            if (!checkText(s)) aValue = "";
                        }

                        break;
                }

            }

        }

        /// <summary>
        /// FText is saved before the base replace, so ChangedText can restore it if the new mask
        /// text fails.
        /// </summary>
        protected internal override void HandleReplaceText(int at, string aValue) {
            FOldText = FText;
            base.HandleReplaceText(at, aValue);
        }

        /// <summary>
        /// Counts before the change, paired with the count taken after it in FinishedSetSelText.
        /// </summary>
        protected internal override void BeforeChangeText() {
            base.BeforeChangeText();
            FTDelims = ZALNETORCustomMaskEdit.Unit.ZALNETORNumberOfTSUpTo(Text, CurrentChar);
        }

        /// <summary>
        /// In currency mode, a caret at or before the position from FCurSet.firstDigitPos moves
        /// just past it. For the number float and currency types, when the count from
        /// ZALNETORNumberOfTSUpTo before the caret has grown, the caret moves right by the growth.
        /// Example: a count of 0 before and 1 after moves the caret one place.
        /// </summary>
        protected internal override void FinishedSetSelText() {
            base.FinishedSetSelText();
            int i;
            if (FMaskType == TLMDMaskType.meCurrency) {
                i = FCurSet.firstDigitPos((Currency)AsCurrency());
                if (i >= CurrentChar) {
                    CurrentChar = i + 1;
                    SelStart = i + 1;
                }

            }

            if (FMaskType == TLMDMaskType.meFloatNumber || FMaskType == TLMDMaskType.meCurrency) {
                i = ZALNETORCustomMaskEdit.Unit.ZALNETORNumberOfTSUpTo(Text, CurrentChar);
                if (i > FTDelims) {
                    SelStart = SelStart + i - FTDelims;
                    CurrentChar = SelStart;
                }

            }

        }

        /// <summary>
        /// Reformats by type and then calls base.ChangedText. The early return for a date while
        /// loading skips the base call, and the year case calls it itself before returning.
        /// </summary>
        protected internal override void ChangedText(int At) {
            double newFloat_p1;
            int CPos;
            ushort wY = 0, wM = 0, wD = 0;
            string Hlp, newFloat_p2;
            switch (FMaskType) {
                case TLMDMaskType.meDate: {
                        try {
                            if (((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csLoading) != 0 && string.IsNullOrEmpty(Text)) {
                                return;
                            }

                            // While the year is still being typed (depth below 4), reformatting
                            // waits, so partial years such as "20" are not turned into dates.
                            if (dateSegmentDepth < 4) {
                                int dateType = FDateSet.CurrentType(CurrentChar, FText);
                                if (dateType >= DateTypeYearFirst && dateType <= DateTypeYearLast) {
                                    base.ChangedText(At);
                                    return;
                                }

                            }

                            CPos = CurrentChar;
                            FDateSet.StrToYMD(Text, ref wY, ref wM, ref wD);
                            // Rewrites only a plausible date: month 1 to 12, day 1 to 31 and a
                            // year above 1898. The caret is then put back, and the segment under
                            // it is selected.
                            if (wM > 0 && wM < 13 && wD > 0 && wD < 32 && wY > 1898)
                                Text = FDateSet.GetDTEditString(AsDate());
                            CurrentChar = CPos;
                            SelStart = FDateSet.CurrentStart(CurrentChar, FText);
                            SelLength = FDateSet.CurrentLength(CurrentChar, FText);
                        } catch (Exception) {
                            DoValidationError();
                        }

                    }

                    break;
                case TLMDMaskType.meCurrency: {
                        // Rewrites only when the formatted value, cut to MaxLength, differs from
                        // the text, so text already in that form is left alone.
                        if ((FText ?? "") != (TrimToMaxLength(this, FCurSet.toStr((Currency)AsCurrency())) ?? "")) {
                            newFloat_p1 = AsCurrency();
                            try {
                                Text = FCurSet.toStr((Currency)newFloat_p1);
                            } catch (Exception) {
                                DoValidationError();
                            }

                        }

                    }

                    break;
                case TLMDMaskType.meFloatNumber: {
                        if ((FText ?? "") != (TrimToMaxLength(this, Borland.Vcl.SysUtils.Unit.FloatToStrF(AsFloat(), Borland.Vcl.SysUtils.TFloatFormat.ffNumber, 15, Decimals)) ?? "")) {
                            try {
                                if (StrLength(FText) >= 1)
                                    Hlp = FText[0].ToString();
                                else
                                    Hlp = " ";
                                newFloat_p1 = AsFloat();
                                newFloat_p2 = Borland.Vcl.SysUtils.Unit.FloatToStrF(newFloat_p1, Borland.Vcl.SysUtils.TFloatFormat.ffNumber, 15, Decimals);
                                // When the typed text starts with '-' but the formatted value has
                                // no sign, the sign is put back, so a minus typed before the
                                // digits survives reformatting.
                                if (StrLength(newFloat_p2) > 1 && Hlp[0] == '-' && newFloat_p2[0] != '-') newFloat_p2 = "-" + newFloat_p2;
                                Text = newFloat_p2;
                            } catch (Exception) {
                                DoValidationError();
                            }

                        }

                    }

                    break;
                case TLMDMaskType.meFloatFixed: {
                        if ((FText ?? "") != (TrimToMaxLength(this, Borland.Vcl.SysUtils.Unit.FloatToStrF(AsFloat(), Borland.Vcl.SysUtils.TFloatFormat.ffFixed, 15, Decimals)) ?? "")) {
                            try {
                                if (StrLength(FText) >= 1)
                                    Hlp = FText[0].ToString();
                                else
                                    Hlp = " ";
                                newFloat_p1 = AsFloat();
                                newFloat_p2 = Borland.Vcl.SysUtils.Unit.FloatToStrF(newFloat_p1, Borland.Vcl.SysUtils.TFloatFormat.ffFixed, 15, Decimals);
                                if (StrLength(newFloat_p2) > 1 && Hlp[0] == '-' && newFloat_p2[0] != '-') newFloat_p2 = "-" + newFloat_p2;
                                Text = newFloat_p2;
                            } catch (Exception) {
                                DoValidationError();
                            }

                        }

                    }

                    break;
                case TLMDMaskType.meMask: {
                        // An invalid mask text is reverted to the text saved in HandleReplaceText.
                        if (!checkText(FText)) FText = FOldText;
                    }

                    break;
            }

            base.ChangedText(At);
        }

        protected internal override void CreateSpecialText(ref string s) {
            base.CreateSpecialText(ref s);
        }

        protected internal override void DefineProperties(TFiler Filer) {
            base.DefineProperties(Filer);
            // Registers the hidden DateTime property, read by ReadData and written by WriteData;
            // the final argument marks it as always holding data. Together with stored_Text, date
            // and time values are streamed only through this property.
            Filer.DefineProperty("DateTime", new TReaderProc(ReadData), new TWriterProc(WriteData), true);
        }

        /// <summary>
        /// Only notifies the handler. Each caller decides on its own fallback, such as a default
        /// text or retaking focus.
        /// </summary>
        protected internal virtual void DoValidationError() {
            if (FOnError != null) FOnError.Invoke(this);
        }

        protected internal override void CursorPosChanged() {
            base.CursorPosChanged();
            // In date mode, moving the caret selects the whole segment under it.
            if (FMaskType == TLMDMaskType.meDate) SelLength = FDateSet.CurrentLength(CurrentChar, FText);
        }

        /// <summary>
        /// Delete and Backspace first shrink the selection so it stops before the suffix. In mask
        /// mode they rewrite the selection instead of removing it: each input position becomes the
        /// blank character and each literal is kept, so the text keeps its length. Date mode has no
        /// branch in either inner switch, so both keys do nothing there.
        /// </summary>
        protected internal override void GetCommandKey(ref ushort KeyCode, TShiftState Shift) {
            int next, end_help, CPos;
            string help;
            switch (KeyCode) {
                case VK_DELETE: {
                        if (!string.IsNullOrEmpty(GetSuffix())) {
                            // The selection is cut so it ends just before the suffix. Example: "12
                            // kg" with suffix " kg" and SelStart 2 gives a length of 5 - 3 - 2 + 1
                            // = 1.
                            if (SelStart + SelLength >= StrLength(FText) - StrLength(GetSuffix())) {
                                SelLength = StrLength(FText) - StrLength(GetSuffix()) - SelStart + 1;
                            }

                        }

                        switch (FMaskType) {
                            case TLMDMaskType.meMask: {
                                    // A selection start past the template ignores the key. An
                                    // empty selection becomes one position, so Delete clears the
                                    // character at the caret.
                                    if (SelStart <= StrLength(literalChars())) {
                                        if (SelLength == 0) SelLength = 1;
                                        help = "";
                                        CPos = CurrentChar;
                                        end_help = SelStart + SelLength - 1;
                                        next = SelStart;
                                        if (end_help >= next) {
                                            // end_help is made exclusive, so the loop covers
                                            // SelStart up to SelStart + SelLength - 1. Example:
                                            // two positions covering an input position and the '-'
                                            // literal become the blank followed by '-'.
                                            end_help++;
                                            do {
                                                if (inputCharsAllowedAt(next) != 0) help = help + FBlankChar.ToString(); else help = help + getCharAt(next).ToString();
                                                next++;
                                            } while (!(next == end_help));
                                        }

                                        SelText = help;
                                        // The caret goes back to where it was before SelText moved
                                        // it.
                                        CurrentChar = CPos;
                                    } else
                                        return;
                                }

                                break;
                            case TLMDMaskType.meCurrency: {
                                    base.GetCommandKey(ref KeyCode, Shift);
                                }

                                break;
                            case TLMDMaskType.meInteger:
                            case TLMDMaskType.meWord:
                            case TLMDMaskType.meFloat:
                            case TLMDMaskType.meFloatFixed:
                            case TLMDMaskType.meFloatNumber:
                            case TLMDMaskType.meTime:
                            case TLMDMaskType.meNone: {
                                    base.GetCommandKey(ref KeyCode, Shift);
                                }

                                break;
                        }

                    }

                    break;
                case VK_BACK: {
                        if (!string.IsNullOrEmpty(GetSuffix())) {
                            // Same suffix limit as Delete, except that a selection ending exactly
                            // at the limit is left alone.
                            if (SelStart + SelLength > StrLength(FText) - StrLength(GetSuffix())) {
                                SelLength = StrLength(FText) - StrLength(GetSuffix()) - SelStart + 1;
                            }

                        }

                        switch (FMaskType) {
                            case TLMDMaskType.meCurrency: {
                                    base.GetCommandKey(ref KeyCode, Shift);
                                }

                                break;
                            case TLMDMaskType.meInteger:
                            case TLMDMaskType.meWord:
                            case TLMDMaskType.meFloat:
                            case TLMDMaskType.meFloatFixed:
                            case TLMDMaskType.meFloatNumber:
                            case TLMDMaskType.meTime:
                            case TLMDMaskType.meNone: {
                                    base.GetCommandKey(ref KeyCode, Shift);
                                }

                                break;
                            case TLMDMaskType.meMask: {
                                    // An empty selection first steps back one position, so
                                    // Backspace clears the character before the caret. An empty
                                    // text ignores the key.
                                    if (!string.IsNullOrEmpty(Text)) {
                                        next = SelLength;
                                        if (next == 0) {
                                            next = 1;
                                            SelStart = SelStart - 1;
                                        }

                                        SelLength = next;
                                        CPos = SelStart;
                                        help = "";
                                        end_help = SelStart + SelLength - 1;
                                        next = SelStart;
                                        if (end_help >= next) {
                                            end_help++;
                                            do {
                                                if (inputCharsAllowedAt(next) != 0) help = help + FBlankChar.ToString(); else help = help + getCharAt(next).ToString();
                                                next++;
                                            } while (!(next == end_help));
                                        }

                                        SelText = help;
                                        // The caret is left at the start of the cleared range.
                                        CurrentChar = CPos;
                                    } else
                                        return;
                                }

                                break;
                        }

                    }

                    break;
                case VK_UP: {
                        // Up and Down step the date segment under the caret by one, unless the
                        // control is ReadOnly. Other types drop these keys without calling the
                        // base handler.
                        if (FMaskType == TLMDMaskType.meDate) {
                            if (!ReadOnly) ToDate(1);
                        }

                    }

                    break;
                case VK_DOWN: {
                        if (FMaskType == TLMDMaskType.meDate) {
                            if (!ReadOnly) ToDate(-1);
                        }

                    }

                    break;
                case VK_LEFT: {
                        // In date mode, Left and Right jump between whole segments and select the
                        // new one.
                        if (FMaskType == TLMDMaskType.meDate) {
                            CurrentChar = PrevEditChar();
                            SelLength = FDateSet.CurrentLength(CurrentChar, FText);
                        } else
                            base.GetCommandKey(ref KeyCode, Shift);
                    }

                    break;
                case VK_END: {
                        // Home and End are dropped in date mode, so the caret stays on a segment.
                        if (FMaskType != TLMDMaskType.meDate)
                            base.GetCommandKey(ref KeyCode, Shift);
                    }

                    break;
                case VK_HOME: {
                        if (FMaskType != TLMDMaskType.meDate)
                            base.GetCommandKey(ref KeyCode, Shift);
                    }

                    break;
                case VK_RIGHT: {
                        if (FMaskType == TLMDMaskType.meDate) {
                            CurrentChar = NextEditChar();
                            SelLength = FDateSet.CurrentLength(CurrentChar, FText);
                        } else
                            base.GetCommandKey(ref KeyCode, Shift);
                    }

                    break;
                default: {
                        base.GetCommandKey(ref KeyCode, Shift);
                    }

                    break;
            }

        }

        /// <summary>
        /// The base result is returned unchanged. In date mode the wheel also steps the segment
        /// under the caret: +1 for a positive delta, and -1 for zero or a negative one.
        /// </summary>
        protected internal override bool DoMouseWheel(TShiftState Shift, int WheelDelta, TPoint MousePos) {
            bool result;
            result = base.DoMouseWheel(Shift, WheelDelta, MousePos);
            if (FMaskType == TLMDMaskType.meDate) {
                if (!ReadOnly) ToDate(Sign(WheelDelta));
            }

            return result;
        }

        /// <summary>
        /// Steps the date segment under the caret and restores the caret and segment selection
        /// afterwards. The month range from MonthFirst to MonthNameLast covers numeric months and
        /// month names alike.
        /// </summary>
        protected internal void ToDate(int step) {
            int start;
            ushort yy = 0, mm = 0, dd = 0;
            start = CurrentChar;
            int dateType = FDateSet.CurrentType(CurrentChar, FText);
            if (dateType >= DateTypeDayFirst && dateType <= DateTypeDayLast) {
                // Adding days to the TDateTime lets month and year roll over, e.g. the 31st plus
                // one becomes the 1st of the next month.
                Text = FDateSet.GetDTEditString(AsDate() + (double)step);
            } else if (dateType >= DateTypeMonthFirst && dateType <= DateTypeMonthNameLast) {
                Borland.Vcl.SysUtils.Unit.DecodeDate(AsDate(), ref yy, ref mm, ref dd);
                // The month wraps within the same year: December +1 gives January and January -1
                // gives December (0 becomes 12). A day the new month lacks, such as the 31st into
                // a 30-day month, makes EncodeDate fail, which raises the validation error and
                // leaves the text as it was.
                mm = (ushort)(mm + step);
                if (mm == 13) mm = 1;
                if (mm == 0) mm = 12;
                try {
                    Text = FDateSet.GetDTEditString(Borland.Vcl.SysUtils.Unit.EncodeDate(yy, mm, dd));
                } catch (Exception) {
                    DoValidationError();
                }

            } else if (dateType >= DateTypeYearFirst && dateType <= DateTypeYearLast) {
                Borland.Vcl.SysUtils.Unit.DecodeDate(AsDate(), ref yy, ref mm, ref dd);
                try {
                    // Changes only the year. February 29 moved to a year without it fails in
                    // EncodeDate and raises the validation error.
                    Text = FDateSet.GetDTEditString(Borland.Vcl.SysUtils.Unit.EncodeDate((ushort)(yy + step), mm, dd));
                } catch (Exception) {
                    DoValidationError();
                }

            }

            CurrentChar = start;
            SelStart = CurrentChar;
            SelLength = FDateSet.CurrentLength(CurrentChar, FText);
        }

        protected internal override bool AllowedOperation(string textToInsert) {
            return base.AllowedOperation(textToInsert);
        }

        protected internal override void GetChange(object Sender) {
            base.GetChange(Sender);
        }

        /// <summary>
        /// False only for the date and time types. stored_Text uses it so Text is not streamed for
        /// them, and their value goes through the DateTime property instead.
        /// </summary>
        protected internal bool NoDateTime() {
            bool result;
            result = true;
            if (FMaskType == TLMDMaskType.meDate || FMaskType == TLMDMaskType.meTime) result = false;
            return result;
        }

        /// <summary>
        /// In date mode, the base position is replaced by the first value GetPatInfo returns for
        /// the pattern at that position. The first call's outputs are overwritten by the second.
        /// </summary>
        protected internal override int CalcMousePos(TSmallPoint Pos) {
            int result;
            int Year = 0, Month = 0, Day = 0;
            result = base.CalcMousePos(Pos);
            if (FMaskType == TLMDMaskType.meDate) {
                FDateSet.GetPatInfo(FDateSet.GetPattern(CurrentChar, FText), FText, ref Year, ref Month, ref Day);
                FDateSet.GetPatInfo(FDateSet.GetPattern(result, FText), FText, ref Year, ref Month, ref Day);
                result = Year;
            }

            return result;
        }

        protected internal void DateFormatChange(object Sender) {
        }

        protected internal void DateFormatChanged(object Sender) {
        }

        /// <summary>
        /// A lone "-" is cleared first. With RangeCheck on, the value is read by type; types not
        /// listed keep the minimum and pass. A value out of range goes to OnRangeError, which may
        /// change it; a value still out of range is clamped. SetValue then writes the result.
        /// Example: min 0, max 100 and 150 with no handler gives 100.
        /// </summary>
        protected internal void CheckNumberRange() {
            if (GetPureText() == "-") Text = "";
            if (RangeCheck) {
                double at;
                at = FMinValue;
                switch (FMaskType) {
                    case TLMDMaskType.meFloat:
                    case TLMDMaskType.meFloatFixed:
                    case TLMDMaskType.meFloatNumber: {
                            at = AsFloat();
                        }

                        break;
                    case TLMDMaskType.meInteger:
                    case TLMDMaskType.meWord: {
                            at = AsInteger();
                        }

                        break;
                    case TLMDMaskType.meCurrency: {
                            at = AsCurrency();
                        }

                        break;
                    case TLMDMaskType.meDate: {
                            at = (double)AsDate();
                        }

                        break;
                    case TLMDMaskType.meTime: {
                            at = (double)AsTime();
                        }

                        break;
                }

                if (at > FMaxValue) {
                    if (FOnRangeError != null) FOnRangeError.Invoke(this, FMinValue, FMaxValue, ref at);
                    if (at > FMaxValue) at = FMaxValue;
                    // Written even when the handler brought the value back into range. A value the
                    // handler pushed below the minimum is caught by the check that follows.
                    SetValue(at);
                }

                if (at < FMinValue) {
                    if (FOnRangeError != null) FOnRangeError.Invoke(this, FMinValue, FMaxValue, ref at);
                    if (at < FMinValue) at = FMinValue;
                    SetValue(at);
                }

            }

        }

        /// <summary>
        /// Returns FSuffix, except for the currency, date, time and mask types, where it returns an
        /// empty string.
        /// </summary>
        protected internal string GetSuffix() {
            string result;
            result = FSuffix;
            switch (FMaskType) {
                case TLMDMaskType.meCurrency:
                case TLMDMaskType.meDate:
                case TLMDMaskType.meTime:
                case TLMDMaskType.meMask:
                    result = "";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Setting Decimals goes through SetInteger, so the currency settings and the text follow.
        /// </summary>
        protected internal int Decimals {
            get {
                return FDecimals;
            }

            set {
                this.SetInteger(0, value);
            }

        }

        protected internal string Suffix {
            get {
                return FSuffix;
            }

            set {
                this.SetSuffix(value);
            }

        }

        /// <summary>
        /// Goes through SetDouble, which may move MaxValue along.
        /// </summary>
        protected internal double MinValue {
            get {
                return FMinValue;
            }

            set {
                this.SetDouble(1, value);
            }

        }

        protected internal double MaxValue {
            get {
                return FMaxValue;
            }

            set {
                this.SetDouble(2, value);
            }

        }

        /// <summary>
        /// Turning range checking on does not check the current value; the check happens at the
        /// next focus loss.
        /// </summary>
        protected internal bool RangeCheck {
            get {
                return FRangeCheck;
            }

            set {
                FRangeCheck = value;
            }

        }

        /// <summary>
        /// The handler slot holds a single delegate. Adding replaces any earlier handler, and
        /// removing clears the slot only when the same delegate is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TLMDOnRangeError get_OnRangeError() {
            return FOnRangeError;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnRangeError(TLMDOnRangeError Value) {
            FOnRangeError = Value;
        }

        [System.ComponentModel.Browsable(false)]
        protected internal event TLMDOnRangeError OnRangeError {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnRangeError(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if ((object)get_OnRangeError() == (object)value) set_OnRangeError(null);
            }
        }

        /// <summary>
        /// Starts in mask mode with an empty mask, base 10, '_' as blank and one decimal. The
        /// separators are taken from the first character of the system strings. Both helpers are
        /// created with their change events pointing to GetChange, and the range is -1 to -1 with
        /// checking off.
        /// </summary>
        public TLMDCustomMaskEdit(System.ComponentModel.Component aOwner)
            : base(aOwner) {
            FMaskType = TLMDMaskType.meMask;
            FNumberBase = TLMDNumberBase.nb10;
            FBlankChar = '_';
            FDecimals = 1;
            FThousandDelim = Borland.Vcl.SysUtils.Unit.ThousandSeparator[0];
            FDecimalDelim = Borland.Vcl.SysUtils.Unit.DecimalSeparator[0];
            FCurSet = new ZALNETOR.Vcl.ZALNETORCurrencySettings.TLMDCurrencySettings();
            FCurSet.set_OnChange(new TNotifyEvent(GetChange));
            FDateSet = new ZALNETOR.Vcl.ZALNETORDateFormat.TLMDDateFormat();
            FDateSet.set_OnChange(new TNotifyEvent(GetChange));
            FDateSet.set_OnFormatChange(new TNotifyEvent(DateFormatChange));
            FDateSet.set_OnFormatChanged(new TNotifyEvent(DateFormatChanged));
            FMinValue = -1d;
            FMaxValue = -1d;
            FRangeCheck = false;
        }

        /// <summary>
        /// The change events are unhooked before each helper is freed, so a change raised while
        /// freeing cannot reach GetChange. The Disposed_ flag makes repeat calls do nothing.
        /// </summary>
        public override void Destroy() {
            if (!(Disposed_)) {
                FDateSet.set_OnChange(null);
                FDateSet.Free();
                FCurSet.set_OnChange(null);
                FCurSet.Free();
                base.Destroy();
                Disposed_ = true;
            }

        }

        /// <summary>
        /// In date mode, returns the start of the next segment from FDateSet and resets the key
        /// depth, so the next key starts a fresh segment. In mask mode, skips literal positions
        /// forward from the caret but stops at the template's last position. Other types return 1.
        /// Example: template "___-__" at caret 4 gives 5.
        /// </summary>
        public int NextEditChar() {
            int result;
            int day = 0, month = 0, year = 0;
            result = 1;
            switch (FMaskType) {
                case TLMDMaskType.meDate: {
                        FDateSet.GetPatInfo(FDateSet.GetPattern(CurrentChar, FText), FText, ref day, ref month, ref year);
                        result = FDateSet.NextEditPos(CurrentChar, FText);
                        dateSegmentDepth = 0;
                    }

                    break;
                case TLMDMaskType.meMask: {
                        day = CurrentChar;
                        while (isLiteral(day) && day < StrLength(literalChars())) {
                            day = day + 1;
                        }

                        result = day;
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Like NextEditChar, but moves backward, stopping at position 1. Example: template
        /// "___-__" at caret 4 gives 3.
        /// </summary>
        public int PrevEditChar() {
            int result;
            int day = 0, month = 0, year = 0;
            result = 1;
            switch (FMaskType) {
                case TLMDMaskType.meDate: {
                        FDateSet.GetPatInfo(FDateSet.GetPattern(CurrentChar, FText), FText, ref day, ref month, ref year);
                        result = FDateSet.PrevEditPos(CurrentChar, FText);
                        dateSegmentDepth = 0;
                    }

                    break;
                case TLMDMaskType.meMask: {
                        day = CurrentChar;
                        while (isLiteral(day) && day > 1) {
                            day = day - 1;
                        }

                        result = day;
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Refused when the selection reaches past the first suffix character, so the suffix cannot
        /// be cut.
        /// </summary>
        public override void CutToClipboard() {
            if (!string.IsNullOrEmpty(GetSuffix())) {
                if (SelStart + SelLength > StrLength(FText) - StrLength(GetSuffix()) + 1) {
                    return;
                }

            }

            base.CutToClipboard();
        }

        /// <summary>
        /// Uses the same limit as CutToClipboard, so a paste cannot replace suffix characters.
        /// </summary>
        public override void PasteFromClipboard() {
            if (!string.IsNullOrEmpty(GetSuffix())) {
                if (SelStart + SelLength > StrLength(FText) - StrLength(GetSuffix()) + 1) {
                    return;
                }

            }

            base.PasteFromClipboard();
        }

        /// <summary>
        /// Strips the suffix by its length only, on the assumption that the text ends with it.
        /// Example: "12 kg" with suffix " kg" gives "12".
        /// </summary>
        public string GetPureText() {
            string result;
            result = FText;
            if (!string.IsNullOrEmpty(GetSuffix())) {
                DeleteChars(ref result, StrLength(FText) - StrLength(GetSuffix()) + 1, StrLength(GetSuffix()));
            }

            return result;
        }

        public void SetTextWithSuffix(string aValue) {
            Text = aValue + GetSuffix();
        }

        /// <summary>
        /// Other types throw ELMDWrongDataType. Empty text gives 0, and a conversion failure raises
        /// the validation error and also gives 0. The value is computed in the current base and
        /// then cast to int.
        /// </summary>
        public int AsInteger() {
            int result;
            result = 0;
            if (FMaskType != TLMDMaskType.meInteger) throw new ELMDWrongDataType("No integer entered");
            if (!string.IsNullOrEmpty(GetPureText())) {
                try {
                    result = (int)(ZALNETORCustomMaskEdit.Unit.ZALNETORGetDecimalValue((byte)FNumberBase, GetPureText()));
                } catch (Exception) {
                    DoValidationError();
                }

            }

            return result;
        }

        /// <summary>
        /// Word mode only; same empty and failure handling as AsInteger, with the result cast to
        /// uint.
        /// </summary>
        public uint AsCardinal() {
            uint result;
            result = 0;
            if (FMaskType != TLMDMaskType.meWord) throw new ELMDWrongDataType("No word entered");
            if (!string.IsNullOrEmpty(GetPureText())) {
                try {
                    result = (uint)(ZALNETORCustomMaskEdit.Unit.ZALNETORGetDecimalValue((byte)FNumberBase, GetPureText()));
                } catch (Exception) {
                    DoValidationError();
                }

            }

            return result;
        }

        public long AsInt64() {
            long result;
            result = 0L;
            if (FMaskType != TLMDMaskType.meInteger) throw new ELMDWrongDataType("No integer entered");
            if (!string.IsNullOrEmpty(GetPureText())) {
                try {
                    result = ZALNETORCustomMaskEdit.Unit.ZALNETORGetDecimalValue((byte)FNumberBase, GetPureText());
                } catch (Exception) {
                    DoValidationError();
                }

            }

            return result;
        }

        /// <summary>
        /// The float types only. The pure text goes through ZALNETORClearTS before conversion in
        /// the current base; empty text or a failure gives 0.
        /// </summary>
        public double AsFloat() {
            double result;
            result = 0;
            if (FMaskType != TLMDMaskType.meFloat && FMaskType != TLMDMaskType.meFloatFixed && FMaskType != TLMDMaskType.meFloatNumber) throw new ELMDWrongDataType("No float entered");
            if (!string.IsNullOrEmpty(GetPureText())) {
                try {
                    result = ZALNETORCustomMaskEdit.Unit.ZALNETORGetDecimalFloatValue((byte)FNumberBase, ZALNETORCustomMaskEdit.Unit.ZALNETORClearTS(GetPureText()));
                } catch (Exception) {
                    DoValidationError();
                }

            }

            return result;
        }

        /// <summary>
        /// Date mode only. The text is parsed with FDateSet, and empty text or a failure gives 0.
        /// </summary>
        public TDateTime AsDate() {
            TDateTime result;
            result = (TDateTime)0;
            if (FMaskType != TLMDMaskType.meDate) throw new ELMDWrongDataType("No date entered");
            if (!string.IsNullOrEmpty(GetPureText())) {
                try {
                    result = FDateSet.StrToDate(GetPureText());
                } catch (Exception) {
                    DoValidationError();
                }

            }

            return result;
        }

        /// <summary>
        /// Unlike the other readers this one has no empty check, so empty text goes to StrToTime;
        /// on failure the validation error fires and 0 is returned.
        /// </summary>
        public TDateTime AsTime() {
            TDateTime result;
            result = (TDateTime)0;
            if (FMaskType != TLMDMaskType.meTime) throw new ELMDWrongDataType("No time entered");
            try {
                result = Borland.Vcl.SysUtils.Unit.StrToTime(GetPureText());
            } catch (Exception) {
                DoValidationError();
            }

            return result;
        }

        /// <summary>
        /// Has no type check, so it works in any mode; ChangedText and CheckNumberRange call it for
        /// currency.
        /// </summary>
        public double AsCurrency() {
            double result;
            result = 0;
            if (!string.IsNullOrEmpty(GetPureText())) {
                try {
                    result = (double)FCurSet.toCur(GetPureText());
                } catch (Exception) {
                    DoValidationError();
                }

            }

            return result;
        }

        public string AsString() {
            return GetPureText();
        }

        /// <summary>
        /// Formats the value by type and appends the suffix; mask and none are ignored. Integer
        /// truncates toward zero (3.9 gives 3, -3.9 gives -3), and word also drops the sign (-3.9
        /// gives 3).
        /// </summary>
        public void SetValue(double aValue) {
            switch (FMaskType) {
                case TLMDMaskType.meCurrency: {
                        SetTextWithSuffix(FCurSet.toStr((Currency)aValue));
                    }

                    break;
                case TLMDMaskType.meFloatNumber: {
                        SetTextWithSuffix(ZALNETORCustomMaskEdit.Unit.ZALNETORFloatToStrF(aValue, Borland.Vcl.SysUtils.TFloatFormat.ffNumber, (byte)FNumberBase, Decimals, 1));
                    }

                    break;
                case TLMDMaskType.meFloatFixed: {
                        SetTextWithSuffix(ZALNETORCustomMaskEdit.Unit.ZALNETORFloatToStrF(aValue, Borland.Vcl.SysUtils.TFloatFormat.ffFixed, (byte)FNumberBase, Decimals, 1));
                    }

                    break;
                case TLMDMaskType.meFloat: {
                        SetTextWithSuffix(ZALNETORCustomMaskEdit.Unit.ZALNETORGetFloatBaseString((byte)FNumberBase, 1, aValue));
                    }

                    break;
                case TLMDMaskType.meInteger: {
                        SetTextWithSuffix(ZALNETORCustomMaskEdit.Unit.ZALNETORGetBaseString((byte)FNumberBase, (int)(long)Math.Truncate(aValue)));
                    }

                    break;
                case TLMDMaskType.meWord: {
                        SetTextWithSuffix(ZALNETORCustomMaskEdit.Unit.ZALNETORGetBaseString((byte)FNumberBase, (int)Math.Abs((long)Math.Truncate(aValue))));
                    }

                    break;
                case TLMDMaskType.meDate: {
                        SetTextWithSuffix(FDateSet.GetDTEditString((TDateTime)aValue));
                    }

                    break;
                case TLMDMaskType.meTime: {
                        SetTextWithSuffix(Borland.Vcl.SysUtils.Unit.TimeToStr((TDateTime)aValue));
                    }

                    break;
            }

        }

        /// <summary>
        /// Setting copies into the owned object with Assign instead of replacing it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ZALNETOR.Vcl.ZALNETORCurrencySettings.TLMDCurrencySettings CurrencySettings {
            get {
                return FCurSet;
            }

            set {
                this.SetCurSet(value);
            }

        }

        [System.ComponentModel.Browsable(false)]
        public ZALNETOR.Vcl.ZALNETORDateFormat.TLMDDateFormat DateSettings {
            get {
                return FDateSet;
            }

            set {
                this.SetDateFormat(value);
            }

        }

        /// <summary>
        /// Setting goes through SetMask, which in mask mode also resets the text to the literal
        /// template.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Mask {
            get {
                return FMask;
            }

            set {
                this.SetMask(value);
            }

        }

        /// <summary>
        /// Setting goes through SetMaskType, which replaces the text with a default for the new
        /// type.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TLMDMaskType MaskType {
            get {
                return FMaskType;
            }

            set {
                this.SetMaskType(value);
            }

        }

        [System.ComponentModel.Browsable(false)]
        public TLMDNumberBase NumberBase {
            get {
                return FNumberBase;
            }

            set {
                this.SetNumberBase(value);
            }

        }

        [System.ComponentModel.Browsable(false)]
        public char BlankChar {
            get {
                return FBlankChar;
            }

            set {
                this.SetBlankChar(value);
            }

        }

        public string get_Text() {
            return base.Text;
        }

        public void set_Text([System.Runtime.InteropServices.In] string aValue) {
            base.Text = aValue;
        }

        /// <summary>
        /// Text is stored only when the type is not date or time.
        /// </summary>
        public bool stored_Text() {
            return NoDateTime();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TLMDOnUserRule get_OnUserRule() {
            return FOnUserRule;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUserRule(TLMDOnUserRule Value) {
            FOnUserRule = Value;
        }

        [System.ComponentModel.Browsable(false)]
        public event TLMDOnUserRule OnUserRule {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnUserRule(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if ((object)get_OnUserRule() == (object)value) set_OnUserRule(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnValidationError() {
            return FOnError;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValidationError(TNotifyEvent Value) {
            FOnError = Value;
        }

        public event TNotifyEvent OnValidationError {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnValidationError(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if ((object)get_OnValidationError() == (object)value) set_OnValidationError(null);
            }
        }

        /// <summary>
        /// Sets Inhibited before the call, so WMChar skips DoKeyPress for keys the base edit
        /// handled. It then calls WMChar through a TLMDBaseEdit reference.
        /// </summary>
        private static void CallInheritedWMChar(ref TWMKey Msg, TLMDCustomMaskEdit edit, ref MaskEditState state) {
            state.Inhibited = true;
            ((ZALNETOR.Vcl.ZALNETORBaseEdit.TLMDBaseEdit)edit).WMChar(ref Msg);
        }

        /// <summary>
        /// With a non-zero MaxLength, cuts s to that many characters, so ChangedText compares
        /// against text the edit could actually hold. Example: MaxLength 4 turns "1,234.5" into
        /// "1,23".
        /// </summary>
        private static string TrimToMaxLength(TLMDCustomMaskEdit edit, string s) {
            string result = s;
            if (edit.MaxLength != 0) result = ZALNETORUtils.Unit.ZALNETORCopy(s, 1, edit.MaxLength);
            return result;
        }

        /// <summary>
        /// Zero counts as negative, so a zero wheel delta steps back.
        /// </summary>
        private static sbyte Sign(int aVal) {
            sbyte result;
            result = -1;
            if (aVal > 0) result = 1;
            return result;
        }

        private static int StrLength(string s) {
            return s == null ? 0 : s.Length;
        }

        // 1-based, like the RTL's Delete
        private static void DeleteChars(ref string s, int index, int count) {
            if (s == null || index < 1 || index > s.Length || count <= 0) return;
            if (count > s.Length - index + 1) count = s.Length - index + 1;
            s = s.Remove(index - 1, count);
        }

        // 1-based, like the RTL's Insert
        private static void InsertChar(ref string s, int index, char c) {
            if (s == null) s = "";
            if (index < 1) index = 1;
            if (index > s.Length + 1) index = s.Length + 1;
            s = s.Insert(index - 1, c.ToString());
        }
    }

}
