/*
 * Holds the currency layout used to turn amounts into text and typed text back into amounts.
 * LoadDefaults fills every field from local info items through ZALNETORGetLocalInfo, and the
 * constructor runs it. The Symbol, PositiveFormatStr and NegativeFormatStr setters route through
 * SetString, which calls GetChange only when the value really changes. Setting SystemDefaults to
 * cmSystem reloads the defaults, while cmUser keeps the current values for editing. toStr passes
 * all fields to ZALNETORCurrToStr, and toCur strips text down to digits for StrToFloat.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
namespace ZALNETOR
{
	namespace Vcl
	{
		namespace ZALNETORCurrencySettings
		{
			public partial class TLMDCurrencySettings : ZALNETOR.Vcl.ZALNETORObject.TLMDObject
			{
				internal TLMDCurrencyMode FSystem;
				internal String FSymbol;
				internal String FPosFormatStr;
				internal String FNegFormatStr;
				internal byte FGroup;
				internal byte FDigits;
				internal char FFractionDelim;
				internal char FCurrencyGroup;
				/// <summary>
				/// Acts only on a real change of mode. Switching to cmSystem overwrites any user
				/// edits by reloading. Switching to cmUser keeps the present values and fires no
				/// GetChange.
				/// </summary>
				internal void SetSystemDefaults(TLMDCurrencyMode aValue)
				{
					if (aValue != FSystem)
					{
						FSystem = aValue;
						if (FSystem == TLMDCurrencyMode.cmSystem)
							LoadDefaults();
					}
				}
				/// <summary>
				/// Index 0 is the positive layout, 1 the negative layout and 2 the symbol; any
				/// other index is ignored. Assigning an equal string skips GetChange.
				/// </summary>
				internal void SetString(int index, string aValue)
				{
					switch (index)
					{
						case 0:
							if (aValue != FPosFormatStr)
							{
								FPosFormatStr = aValue;
								GetChange(null);
							}
							break;
						case 1:
							if (aValue != FNegFormatStr)
							{
								FNegFormatStr = aValue;
								GetChange(null);
							}
							break;
						case 2:
							if (aValue != FSymbol)
							{
								FSymbol = aValue;
								GetChange(null);
							}
							break;
					}
				}
				public TLMDCurrencySettings(): base()
				{
					// Gives FGroup a value first, although LoadDefaults also assigns it.
					FGroup = (byte) 3;
					LoadDefaults();
				}
				public void LoadDefaults()
				{
					String buf;
					// These assignments write fields directly, so loading defaults never calls
					// GetChange.
					FSymbol = ZALNETOR.Vcl.ZALNETORSysIn.Unit.ZALNETORGetLocalInfo(13);
					buf = ZALNETOR.Vcl.ZALNETORSysIn.Unit.ZALNETORGetLocalInfo(8);
					// StrToIntDef maps non-numeric text to 0, so it lands on the first layout. A
					// number outside 0 to 15 matches no case and leaves the previous string, which
					// is null on first construction.
					switch (Borland.Vcl.SysUtils.Unit.StrToIntDef(buf, 0))
					{
						case 0:
							FNegFormatStr = "(¤1,1)";
							break;
						case 1:
							FNegFormatStr = "-¤1,1";
							break;
						case 2:
							FNegFormatStr = "¤-1,1";
							break;
						case 3:
							FNegFormatStr = "¤1,1-";
							break;
						case 4:
							FNegFormatStr = "(1,1¤)";
							break;
						case 5:
							FNegFormatStr = "-1,1¤";
							break;
						case 6:
							FNegFormatStr = "1,1-¤";
							break;
						case 7:
							FNegFormatStr = "1,1¤-";
							break;
						case 8:
							FNegFormatStr = "-1,1 ¤";
							break;
						case 9:
							FNegFormatStr = "-¤ 1,1";
							break;
						case 10:
							FNegFormatStr = "1,1 ¤-";
							break;
						case 11:
							FNegFormatStr = "¤ 1,1-";
							break;
						case 12:
							FNegFormatStr = "¤ -1,1";
							break;
						case 13:
							FNegFormatStr = "1,1- ¤";
							break;
						case 14:
							FNegFormatStr = "(¤ 1,1)";
							break;
						case 15:
							FNegFormatStr = "(1,1 ¤)";
							break;
					}
					// Codes outside 0 to 3 keep the previous positive layout.
					buf = ZALNETOR.Vcl.ZALNETORSysIn.Unit.ZALNETORGetLocalInfo(2);
					switch (Borland.Vcl.SysUtils.Unit.StrToIntDef(buf, 0))
					{
						case 0:
							FPosFormatStr = "¤1,1";
							break;
						case 1:
							FPosFormatStr = "1,1¤";
							break;
						case 2:
							FPosFormatStr = "¤ 1,1";
							break;
						case 3:
							FPosFormatStr = "1,1 ¤";
							break;
					}
					buf = ZALNETOR.Vcl.ZALNETORSysIn.Unit.ZALNETORGetLocalInfo(20);
					// Uses the text before the first ';' as the group size. For "3;0", Pos gives
					// 2, Substring(0, 1) gives "3" and FGroup becomes 3. Text with no ';', or one
					// at position 1, yields "", which falls back to 3.
					FGroup = (byte) Borland.Vcl.SysUtils.Unit.StrToIntDef(Borland.Delphi.System.Unit.Pos(";", buf) > 1 ? buf.Substring(0, Borland.Delphi.System.Unit.Pos(";", buf) - 1) : "", 3);
					buf = ZALNETOR.Vcl.ZALNETORSysIn.Unit.ZALNETORGetLocalInfo(1);
					FDigits = (byte) Borland.Vcl.SysUtils.Unit.StrToIntDef(buf, 2);
					buf = ZALNETOR.Vcl.ZALNETORSysIn.Unit.ZALNETORGetLocalInfo(15);
					FFractionDelim = buf[0];
					buf = ZALNETOR.Vcl.ZALNETORSysIn.Unit.ZALNETORGetLocalInfo(21);
					FCurrencyGroup = buf[0];
				}
				/// <summary>
				/// SystemDefaults goes through its setter, so copying cmSystem reloads local
				/// defaults instead of copying fields. Only in cmUser are the symbol, delimiters,
				/// digits and layouts copied. Any other source type is handed to the base class.
				/// </summary>
				public override void Assign(System.MarshalByRefObject Source)
				{
					if (Source is TLMDCurrencySettings)
					{
						TLMDCurrencySettings settings = (TLMDCurrencySettings) Source;
						SystemDefaults = settings.SystemDefaults;
						if (SystemDefaults == TLMDCurrencyMode.cmUser)
						{
							FSymbol = settings.Symbol;
							FDigits = settings.Digits;
							FFractionDelim = settings.FractionDelim;
							FCurrencyGroup = settings.GroupDelim;
							FPosFormatStr = settings.PositiveFormatStr;
							FNegFormatStr = settings.NegativeFormatStr;
						}
					}
					else
						base.Assign(Source);
				}
				public String toStr(Borland.Delphi.System.Currency cur)
				{
					String result = default(String);
					result = Unit.ZALNETORCurrToStr(cur, FSymbol, FPosFormatStr, FNegFormatStr, FFractionDelim, FCurrencyGroup, FDigits, FGroup);
					return result;
				}
				/// <summary>
				/// Turns typed text into an amount. Null or empty text gives 0, and so does text
				/// that StrToFloat rejects. Only the first occurrence of Symbol is removed. The
				/// amount is negative when the text has a '-' or is in parentheses.
				/// </summary>
				public Borland.Delphi.System.Currency toCur(String s)
				{
					Borland.Delphi.System.Currency result = default(Borland.Delphi.System.Currency);
					int i = 0;
					if (String.IsNullOrEmpty(s))
						result = (Borland.Delphi.System.Currency) 0;
					else
					{
						i = 1;
						// Pos is 1-based and returns 0 when absent, hence symbolPos - 1 for
						// Remove.
						if (Borland.Delphi.System.Unit.Pos(Symbol, s) != 0)
						{
							int symbolPos = Borland.Delphi.System.Unit.Pos(Symbol, s);
							String symbolText;
							symbolText = Symbol;
							s = s.Remove(symbolPos - 1, symbolText == null ? (0) : (symbolText.Length));
						}
						// The sign is read before the scan removes it: a '-' anywhere (the layouts
						// put it before or after the number or the symbol), or the amount in
						// parentheses, as layouts 0, 4, 14 and 15 write it.
						bool negative = s.IndexOf('-') >= 0 || (s.IndexOf('(') >= 0 && s.IndexOf(')') > s.IndexOf('('));
						// i counts from 1. Removing a character leaves i in place so the next
						// character shifts into it. Example: with symbol "€" and ',' as
						// FractionDelim, "-1.234,56 €" becomes "1234" plus DecimalSeparator plus
						// "56", and the '-' gives -1234.56.
						while (i <= ((s == null) ? (0) : (s.Length)))
						{
							if (!(s[i-1] >= '0' && s[i-1] <= '9'))
							{
								if (s[i-1] == FractionDelim)
								{
									s = s.Remove(i - 1, 1).Insert(i - 1, Borland.Vcl.SysUtils.Unit.DecimalSeparator[0].ToString());
									i = (int) (i + 1);
								}
								else
									s = s.Remove(i - 1, 1);
							}
							else
								i = (int) (i + 1);
						}
						try
						{
							// Text with two fraction delimiters makes StrToFloat throw, and the
							// catch returns 0.
							if (s != "")
								result = (Borland.Delphi.System.Currency) (negative ? -Borland.Vcl.SysUtils.Unit.StrToFloat(s) : Borland.Vcl.SysUtils.Unit.StrToFloat(s));
							else
								result = (Borland.Delphi.System.Currency) 0;
						}
						catch (System.Exception)
						{
							result = (Borland.Delphi.System.Currency) 0;
						}
					}
					return result;
				}
				/// <summary>
				/// Returns the 1-based position of the first '1' in the layout for the amount's
				/// sign, or 0 when there is none. Example: "-¤1,1" gives 3 for a negative amount.
				/// </summary>
				public int firstDigitPos(Borland.Delphi.System.Currency cur)
				{
					int result = 0;
					String s = default(String);
					int i = 0;
					if (cur < (Borland.Delphi.System.Currency) 0)
						s = FNegFormatStr;
					else
						s = FPosFormatStr;
					i = 1;
					while (i <= ((s == null) ? (0) : (s.Length)) && s[i-1] != '1')
						i = (int) (i + 1);
					if (i <= ((s == null) ? (0) : (s.Length)) && s[i-1] == '1')
						result = i;
					return result;
				}
				
				/// <summary>
				/// Browsable(false) hides Digits, GroupDelim and FractionDelim from property grids.
				/// Their setters write fields directly without calling GetChange.
				/// </summary>
				[BrowsableAttribute(false)]
				public byte Digits
				{
					get { return FDigits; }
					set { FDigits = value; }
				}
				[BrowsableAttribute(false)]
				public char GroupDelim
				{
					get { return FCurrencyGroup; }
					set { FCurrencyGroup = value; }
				}
				[BrowsableAttribute(false)]
				public char FractionDelim
				{
					get { return FFractionDelim; }
					set { FFractionDelim = value; }
				}
				[BrowsableAttribute(true)]
				public TLMDCurrencyMode SystemDefaults
				{
					get { return FSystem; }
					set { SetSystemDefaults(value); }
				}
				[BrowsableAttribute(true)]
				public String PositiveFormatStr
				{
					get { return FPosFormatStr; }
					set { SetString(0, value); }
				}
				[BrowsableAttribute(true)]
				public String NegativeFormatStr
				{
					get { return FNegFormatStr; }
					set { SetString(1, value); }
				}
				[BrowsableAttribute(true)]
				public String Symbol
				{
					get { return FSymbol; }
					set { SetString(2, value); }
				}
			}
			
		}
	}
}
