using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using Borland.Delphi.System;

namespace ZALNETOR.Vcl.ZALNETORCurrencySettings
{
	/// <summary>
	/// Start-up holder of the currency settings unit, with the formatting of an amount by a layout.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSysIn.Unit).TypeHandle);
			InitCurrencySettings();
		}

		/// <summary>
		/// Runs once from the static constructor.
		/// </summary>
		public static void InitCurrencySettings()
		{
		}

		/// <summary>
		/// Writes an amount in a layout: PosFormat for zero and above, NegFormat below zero, where
		/// '¤' stands for Symbol and "1,1" for the number. The number is the absolute amount rounded
		/// to Digits decimals (halves away from zero), its integer digits grouped by Group (0: no
		/// grouping) with GroupDelim, and the decimals after FractionDelim. Example: -1234.5 with
		/// "-¤1,1", "$", '.', ',', 2, 3 gives "-$1,234.50".
		/// </summary>
		public static string ZALNETORCurrToStr(Currency cur, string Symbol, string PosFormat, string NegFormat, char FractionDelim, char GroupDelim, byte Digits, byte Group)
		{
			decimal value = Math.Abs((decimal)cur);
			int digits = Math.Min((int)Digits, 28);
			string text = Math.Round(value, digits, MidpointRounding.AwayFromZero).ToString("F" + digits, CultureInfo.InvariantCulture);
			int dot = text.IndexOf('.');
			string intPart = dot < 0 ? text : text.Substring(0, dot);
			StringBuilder number = new StringBuilder();
			for (int i = 0; i < intPart.Length; i++)
			{
				if (Group > 0 && i > 0 && (intPart.Length - i) % Group == 0)
					number.Append(GroupDelim);
				number.Append(intPart[i]);
			}
			if (dot >= 0)
				number.Append(FractionDelim).Append(text, dot + 1, text.Length - dot - 1);
			string layout = (cur < (Currency)0 ? NegFormat : PosFormat) ?? "1,1";
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < layout.Length; i++)
			{
				if (string.CompareOrdinal(layout, i, "1,1", 0, 3) == 0)
				{
					result.Append(number);
					i += 2;
				}
				else if (layout[i] == '¤')
					result.Append(Symbol);
				else
					result.Append(layout[i]);
			}
			return result.ToString();
		}
	}
}
