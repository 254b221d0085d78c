/*
 * Converts integers and fractions between base 10 and bases written with the digit table
 * "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", where a character's 1-based position in that table is its
 * value and any other character, including '0', counts as zero. The parsers walk a string from its
 * last character toward the front, and the writers build a string by repeated division, with
 * CheckFinite turning a non-finite intermediate into an OverflowException. ZALNETORFloatToStrF
 * adds number, fixed and currency formatting on top of the base string. The thousand-separator
 * helpers strip or count ThousandSeparator, and the mask converter rewrites edit-mask characters
 * into a second mask alphabet.
 */
using System;
using System.Collections.Generic;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORStrings;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORCurrencySettings;
using ZALNETOR.Vcl.ZALNETORDateFormat;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORCustomEdit;

using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ZALNETOR.Vcl.ZALNETORCustomMaskEdit {
  public class Unit {
    public static void InitializeMaskEditModule() {
    }

    /// <summary>
    /// Used by every floating-point step in this class: NaN or an infinity, such as from 1/0 or an
    /// overflowing multiplication, becomes an OverflowException instead of flowing into later
    /// arithmetic.
    /// </summary>
    private static double CheckFinite(double value) {
      if (double.IsNaN(value) || double.IsInfinity(value)) {
        throw new System.OverflowException();
      }
      return value;
    }

    [return: Borland.Delphi.System.Extended()]
    public static double ZALNETORIntPower([Borland.Delphi.System.Extended()] double X, System.Int32 I) {
      double result = default(double);
      System.Int32 N = default(System.Int32);
      System.Int32 J = default(System.Int32);
      result = 1;
      J = I;
      if (J < 0) J = -J;
      for(N = J; N >= 1; N--) {
        result = CheckFinite(result * X);
      }
      if (I < 0) {
        result = CheckFinite(1 / result);
      };
      return result;
    }

    public static System.Int64 ZALNETORGetDecimalValue(System.Int32 @base, System.String s) {
      System.Int64 result = 0;
      System.Int32 i = default(System.Int32);
      // Base 10 goes through StrToInt64, so its parse errors and range come from that call, and
      // the loop below handles every other base.
      if (@base == 10) {
        result = Borland.Vcl.SysUtils.Unit.StrToInt64(s);
      }
      else {
        
        i = 0;
        // Consumes one digit per pass from the right, weighting it by base^i, and a remaining lone
        // "-" stops the loop and flips the sign. Example: base 16, "-1F" adds 15*1, then 1*16 for
        // 31, leaving "-", so the result is -31.
        while (!string.IsNullOrEmpty(s) && (s != "-")) {
          result += (Borland.Delphi.System.Unit.Pos(Borland.Delphi.System.Unit.UpCase(s[s.Length - 1]).ToString(), "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ") * (System.Int64)ZALNETORIntPower(@base, i));
          s = s.Substring(0, s.Length - 1);
          i++;
        };
        if (s == "-") {
          result = -result;
        };
      };
      return result;
    }

    public static System.Double ZALNETORGetDecimalFloatValue(System.Int32 @base, System.String source) {
      System.Double result = 0F;
      System.Int32 I = default(System.Int32);
      System.Boolean neg = default(System.Boolean);
      System.Double r = default(System.Double);
      result = 0F;
      neg = false;
      System.String s = source;
      // A bare minus or empty input reads as zero.
      if ((s == "-") || string.IsNullOrEmpty(s)) {
        s = "0";
      };
      // Rewrites input such as "-.5" to "-0.5" so the integer part still carries the sign.
      if ((s.Length >= 1) && (s[0] == '-') && (s[1].ToString() == Borland.Vcl.SysUtils.Unit.DecimalSeparator)) {
        s = s.Insert(1, "0");
      };
      // Keeps only the integer part, which is what ZALNETORGetDecimalValue reads.
      if (Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, s) != 0) {
        s = s.Substring(0, Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, s) - 1);
      };
      if (s != "") {
        result = ZALNETORGetDecimalValue(@base, s);
        // An integer part of "-0" parses to 0 and loses its sign, so neg remembers it and the sign
        // is restored after the fraction is added.
        if ((result == 0) && (s.Length >= 1) && (s[0] == '-')) {
          neg = true;
        };
        // The fraction comes from the unmodified source, after the first decimal separator.
        s = source;
        if (Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, s) != 0) {
          s = s.Substring(Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, s));
        }
        else {
          
          s = "";
        };
        if (s != "") {
          // Evaluates the fraction digits by Horner's scheme from the right: each step divides by
          // the base and adds the digit to its left, and a final division puts the first digit at
          // base^-1. Example: base 16, fraction "48": r = 8, then 8/16 + 4 = 4.5, then 4.5/16 =
          // 0.28125, which is 4/16 + 8/256.
          r = Borland.Delphi.System.Unit.Pos(Borland.Delphi.System.Unit.UpCase(s[s.Length - 1]).ToString(), "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ");
          for(I = s.Length - 1; I >= 1; I = unchecked(I - 1)) {
            r = CheckFinite(r * (1.0 / @base) + Borland.Delphi.System.Unit.Pos(Borland.Delphi.System.Unit.UpCase(s[I - 1]).ToString(), "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"));
          };
          r = CheckFinite(r * (1.0 / @base));
          // A negative integer part moves further from zero, so "-1.8" in base 16 gives -1 - 0.5 =
          // -1.5, while for "-0.x" the fraction is added and then negated below.
          if (result < 0 && !neg) {
            result = CheckFinite(result - r);
          }
          else {
            
            result = CheckFinite(result + r);
          };
        };
        if (neg) {
          result = CheckFinite(-result);
        };
      };
      return result;
    }

    public static System.String ZALNETORGetBaseString(System.Int32 @base, System.Int64 value) {
      System.String result = "";
      System.Boolean neg = default(System.Boolean);
      neg = value < 0;
      // Zero needs an explicit digit because the loop below does not run for it.
      if (value == 0) {
        result = "0";
      };
      // Math.Abs throws OverflowException for Int64.MinValue. Example: base 16, -255 gives F, F,
      // then "-FF".
      while (System.Math.Abs(value) > 0) {
        // Digits are prepended from the least significant, with the remainder choosing the digit
        // and integer division dropping it, and a zero remainder is written as '0' because the
        // table has no zero entry. Example: base 2, 6 yields 0, 1, 1 and so "110".
        if ((value % @base) == 0) {
          result = "0" + result;
        }
        else {
          
          result = "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[(System.Int32)(System.Math.Abs(value) % @base - 1)].ToString() + result;
        };
        value /= @base;
      };
      if (neg) result = "-" + result;
      return result;
    }

    /// <summary>
    /// Returns count zeros, and zero or a negative count gives an empty string.
    /// </summary>
    internal static System.String ZeroString(System.Int32 count) {
      System.String result = "";
      System.Int32 i = default(System.Int32);
      result = "";
      for(i = 1; i <= count; i++) {
        result += "0";
      };
      return result;
    }

    /// <summary>
    /// Works from the FloatToStr text: the integer part is converted as a whole number, and the
    /// fraction digits after any leading zeros are also read as a whole number and rewritten in the
    /// base. Example with '.' as separator: base 16, 1.05 gives "1", one leading zero and "5", so
    /// "1.05", while 1.25 gives "1.19". acc only switches the fraction on when positive.
    /// </summary>
    internal static System.String ZALNETORGetFloatBaseString(System.Int32 @base, System.Int32 acc, System.Double value) {
      System.String result = "";
      System.Int32 I = default(System.Int32);
      System.Boolean neg = default(System.Boolean);
      System.Double v = default(System.Double);
      System.String s = Borland.Vcl.SysUtils.Unit.FloatToStr(value);
      neg = Borland.Delphi.System.Unit.Pos("-", s) == 1;
      // The integer part goes through StrToInt, so it must fit in Int32, and text without a
      // separator is converted as a whole number and returned at once.
      if (Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, s) != 0) result = ZALNETORGetBaseString(@base, (Borland.Vcl.SysUtils.Unit.StrToInt(s.Substring(0, Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, s) - 1))))
      ; else {
        
        result = ZALNETORGetBaseString(@base, (System.Int32)(System.Int64)value);
        return result;
      }
      ;
      s = s.Substring(Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, s));
      for(I = 0; I <= s.Length - 1; I++) if (s[I] != '0') {
        break;
      };
      v = Borland.Vcl.SysUtils.Unit.StrToFloat(s);
      if (acc > 0) result += Borland.Vcl.SysUtils.Unit.DecimalSeparator + ZeroString(I) + ZALNETORGetBaseString(@base, (System.Int64)v);
      // A sign is added only when the integer conversion lost it, as for "-0.5" whose integer part
      // "-0" becomes "0", whereas "-1.5" already starts with '-'.
      if (result.Length > 0 && result[0] != '-') {
        if (neg) result = "-" + result;
      }
      ;
      return result;
    }

    internal static System.String ZALNETORFloatToStrF([Borland.Delphi.System.Extended()] double Value, Borland.Vcl.SysUtils.TFloatFormat Format, System.Int32 Base, System.Int32 Precision, System.Int32 Digits) {
      System.String result = "";
      System.Int32 Postfix = default(System.Int32);
      // Precision is passed as acc, so only a positive Precision keeps the fraction, and formats
      // other than the three below return the base string unchanged.
      result = ZALNETORGetFloatBaseString(Base, Precision, Value);
      switch (Format) {
      case Borland.Vcl.SysUtils.TFloatFormat.ffNumber: 
        // Postfix starts at the 1-based position just past the integer part and steps back three
        // at a time, inserting a separator before that position until it would reach the first
        // digit or the sign. Going right to left keeps earlier positions valid. Example: "1234567"
        // gives Postfix 5 then 2, producing "1,234,567", and "-123" gets no separator.
        if (Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, result) == 0) Postfix = ((result?.Length ?? 0) + 1); else Postfix = Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, result);
        Postfix -= 3;
        if (Postfix > ((result[0] == '-') ? 2 : 1)) do {
          result = result.Insert(Postfix - 1, Borland.Vcl.SysUtils.Unit.ThousandSeparator);
          Postfix -= 3;
        } while (Postfix > ((result[0] == '-') ? 2 : 1));
        break;
      case Borland.Vcl.SysUtils.TFloatFormat.ffFixed: 
        // Pads the fraction with zeros up to Digits by counting the characters after the
        // separator. Example: "1.5" with Digits 3 appends "00", giving "1.500".
        if (Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, result) == 0) {
          result += Borland.Vcl.SysUtils.Unit.DecimalSeparator;
          Postfix = Digits;
        }
        else 
          Postfix = Digits - ((result?.Length ?? 0) - Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, result));
        result += ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORFillString(Postfix, '0');
        break;
      case Borland.Vcl.SysUtils.TFloatFormat.ffCurrency: 
        // Same padding as ffFixed but to two places, followed by a space and CurrencyString.
        if (Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, result) == 0) {
          result += Borland.Vcl.SysUtils.Unit.DecimalSeparator;
          Postfix = 2;
        }
        else 
          Postfix = 2 - ((result?.Length ?? 0) - Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.DecimalSeparator, result));
        result += ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORFillString(Postfix, '0') + " " + Borland.Vcl.SysUtils.Unit.CurrencyString;
        break;
      }
      ;
      return result;
    }

    public static System.String ZALNETORClearTS(System.String s) {
      System.String result = "";
      result = s;
      while (Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.ThousandSeparator, result) != 0) result = result.Remove(Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.ThousandSeparator, result) - 1, 1);
      return result;
    }

    /// <summary>
    /// Counts separator characters among the first upTo characters, with upTo capped at the
    /// string's length, so a null string or a non-positive upTo gives 0.
    /// </summary>
    internal static System.Int32 ZALNETORNumberOfTSUpTo(System.String s, System.Int32 upTo) {
      System.Int32 result = 0;
      System.Int32 cnt = default(System.Int32);
      result = 0;
      if (upTo > (s?.Length ?? 0)) upTo = (s?.Length ?? 0);
      for(cnt = 1; cnt <= upTo; cnt++) {
        if (s[cnt - 1].ToString() == Borland.Vcl.SysUtils.Unit.ThousandSeparator) result++;
      };
      return result;
    }

    /// <summary>
    /// Rewrites the mask one character at a time, dropping the handled character at the end of each
    /// pass. '&gt;' and '&lt;' set the case mode used by later 'L' or 'l', and any character
    /// without its own case becomes an escaped literal. Example: "&gt;LL-00" becomes "AA\-00".
    /// </summary>
    public static System.String convertVCLMask2ZALNETORMask(System.String aMask) {
      System.String result = "";
      MaskCase cc = default(MaskCase);
      cc = MaskCase.ccIgnore;
      while (!string.IsNullOrEmpty(aMask)) {
        switch ((aMask[0])) {
        case '\\': 
          // The escaped character is consumed here as well as by the shared step at the end of the
          // loop, and a trailing backslash adds nothing.
          if ((aMask?.Length ?? 0) > 1) {
            result += "\\" + (aMask[1]);
            aMask = aMask.Substring(1);
          }
          ;
          break;
        case 'L': 
        case 'l': 
          switch (cc) {
          case MaskCase.ccUpper: 
            result += "A";
            break;
          case MaskCase.ccLower: 
            result += "a";
            break;
          case MaskCase.ccIgnore: 
            result += "b";
            break;
          }
          ;
          break;
        case 'A': 
        case 'a': 
          result += "c";
          break;
        case 'C': 
        case 'c': 
          result += "b";
          break;
        case '0': 
          result += "0";
          break;
        case '9': 
          result += "8";
          break;
        case '#': 
          result += "v";
          break;
        case ':': 
          result += "\\" + ':';
          break;
        case '/': 
          result += "\\" + '/';
          break;
        case ';': 
          // Leaving only the last character lets the shared removal below empty the mask, so
          // nothing after ';' is translated.
          aMask = aMask.Substring(aMask.Length - 1);
          break;
        case '_': 
          result += "\\ ";
          break;
        case '>': 
          cc = MaskCase.ccUpper;
          break;
        case '<': 
          // The '>' of "<>" is consumed here so it does not switch the mode to upper case.
          if ((aMask?.Length ?? 0) > 1 && aMask[1] == '>') {
            cc = MaskCase.ccIgnore;
            aMask = aMask.Substring(1);
          }
          else 
            cc = MaskCase.ccLower;
          break;
        default: 
          result += "\\" + (aMask[0]);
          break;
        }
        ;
        aMask = aMask.Substring(1);
      }
      ;
      return result;
    }
  }
}
