using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.ZALNETORDateFormat
{
	/// <summary>
	/// The date format of a date edit: the system's short or long date format, or a custom one,
	/// in the framework's format letters (d, dd, ddd, dddd, m, mm, mmm, mmmm, yy, yyyy, '/' for the
	/// date separator, quoted text). It writes and reads dates in that format and gives the edit
	/// the fields of a date text: positions are 1-based character positions, as the edit's caret
	/// and selection use them. Field types: day 1-2, month 11-14 (13 and 14 month names), year
	/// 21-24, the number of letters added to 0, 10 or 20.
	/// </summary>
	public class TLMDDateFormat : TLMDObject
	{
		internal TLMDDateFormats FDateFormat;
		internal string FCustomFormat;
		internal TNotifyEvent FOnFormatChange;
		internal TNotifyEvent FOnFormatChanged;

		public TLMDDateFormat()
		{
			FDateFormat = TLMDDateFormats.dfShortSystem;
			FCustomFormat = "";
		}

		internal void SetDateFormat(TLMDDateFormats aValue)
		{
			if (aValue != FDateFormat)
			{
				DoFormatChange();
				FDateFormat = aValue;
				DoFormatChanged();
			}
		}

		internal void SetCustomFormat(string aValue)
		{
			if ((aValue ?? "") != FCustomFormat)
			{
				DoFormatChange();
				FCustomFormat = aValue ?? "";
				DoFormatChanged();
			}
		}

		/// <summary>
		/// OnFormatChange comes before the format changes, while texts still have the old format.
		/// </summary>
		protected internal void DoFormatChange()
		{
			if (FOnFormatChange != null)
				FOnFormatChange(this);
		}

		/// <summary>
		/// OnFormatChanged, then OnChange, come once the new format is in place.
		/// </summary>
		protected internal void DoFormatChanged()
		{
			if (FOnFormatChanged != null)
				FOnFormatChanged(this);
			Change();
		}

		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TLMDDateFormat)
			{
				TLMDDateFormat settings = (TLMDDateFormat)Source;
				if (settings.FDateFormat != FDateFormat || settings.FCustomFormat != FCustomFormat)
				{
					DoFormatChange();
					FDateFormat = settings.FDateFormat;
					FCustomFormat = settings.FCustomFormat;
					DoFormatChanged();
				}
			}
			else
				base.Assign(Source);
		}

		/// <summary>
		/// The format in use: ShortDateFormat, LongDateFormat, or CustomFormat (the short format
		/// while CustomFormat is empty).
		/// </summary>
		public string GetFormatString()
		{
			switch (FDateFormat)
			{
				case TLMDDateFormats.dfLongSystem:
					return Borland.Vcl.SysUtils.Unit.LongDateFormat;
				case TLMDDateFormats.dfCustom:
					if (!string.IsNullOrEmpty(FCustomFormat))
						return FCustomFormat;
					break;
			}
			return Borland.Vcl.SysUtils.Unit.ShortDateFormat;
		}

		/// <summary>
		/// Splits a format into fields (IsLiteral false, Symbol the letters in lower case) and
		/// literal text (Symbol the text itself). "ddddd" and "dddddd" stand for the short and the
		/// long date format and are split in their place.
		/// </summary>
		internal static List<DateFormatToken> Tokens(string Format, int depth)
		{
			List<DateFormatToken> result = new List<DateFormatToken>();
			StringBuilder literal = new StringBuilder();
			string f = Format ?? "";
			int i = 0;
			while (i < f.Length)
			{
				char c = f[i];
				char lower = char.ToLowerInvariant(c);
				if (c == '"' || c == '\'')
				{
					int end = f.IndexOf(c, i + 1);
					if (end < 0)
						end = f.Length;
					literal.Append(f, i + 1, end - i - 1);
					i = end + 1;
				}
				else if (lower == 'd' || lower == 'm' || lower == 'y')
				{
					int n = 1;
					while (i + n < f.Length && char.ToLowerInvariant(f[i + n]) == lower)
						n++;
					if (lower == 'd' && n >= 5 && depth < 2)
					{
						AddLiteral(result, literal);
						result.AddRange(Tokens(n == 5 ? Borland.Vcl.SysUtils.Unit.ShortDateFormat : Borland.Vcl.SysUtils.Unit.LongDateFormat, depth + 1));
					}
					else
					{
						AddLiteral(result, literal);
						DateFormatToken token;
						token.IsLiteral = false;
						token.Symbol = new string(lower, Math.Min(n, 4));
						result.Add(token);
					}
					i += n;
				}
				else
				{
					literal.Append(c == '/' ? Borland.Vcl.SysUtils.Unit.DateSeparator : c.ToString());
					i++;
				}
			}
			AddLiteral(result, literal);
			return result;
		}

		private static void AddLiteral(List<DateFormatToken> tokens, StringBuilder literal)
		{
			if (literal.Length > 0)
			{
				DateFormatToken token;
				token.IsLiteral = true;
				token.Symbol = literal.ToString();
				tokens.Add(token);
				literal.Length = 0;
			}
		}

		/// <summary>
		/// A field a key can edit: day and month numbers, month names, years (not day names).
		/// </summary>
		private static bool Editable(DateFormatToken token)
		{
			return !token.IsLiteral && !(token.Symbol[0] == 'd' && token.Symbol.Length > 2);
		}

		/// <summary>
		/// The field type: day 1-2, month 11-14, year 21-24, day name 3-4; 0 for literal text.
		/// </summary>
		private static int TypeOf(DateFormatToken token)
		{
			if (token.IsLiteral)
				return 0;
			switch (token.Symbol[0])
			{
				case 'd':
					return token.Symbol.Length;
				case 'm':
					return 10 + token.Symbol.Length;
				default:
					return 20 + token.Symbol.Length;
			}
		}

		/// <summary>
		/// Lays the format's tokens over a text: each token's 1-based start and its piece of the
		/// text. Numbers take their digits (and the blanks an edit leaves in a field), names take
		/// letters, literal text takes the characters up to the next digit or letter.
		/// </summary>
		internal List<DateFormatSegment> Segments(List<DateFormatToken> tokens, string text)
		{
			List<DateFormatSegment> result = new List<DateFormatSegment>();
			string s = text ?? "";
			int i = 0;
			for (int t = 0; t < tokens.Count; t++)
			{
				DateFormatToken token = tokens[t];
				int start = i;
				if (token.IsLiteral)
				{
					if (string.CompareOrdinal(s, i, token.Symbol, 0, token.Symbol.Length) == 0)
						i += token.Symbol.Length;
					else
						while (i < s.Length && !char.IsLetterOrDigit(s[i]))
							i++;
				}
				else if (token.Symbol == "mmm" || token.Symbol == "mmmm" || token.Symbol == "ddd" || token.Symbol == "dddd")
				{
					while (i < s.Length && s[i] == ' ')
						i++;
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.'))
						i++;
					while (i < s.Length && s[i] == ' ' && t + 1 < tokens.Count && !tokens[t + 1].Symbol.StartsWith(" "))
						i++;
				}
				else
				{
					int width = token.Symbol[0] == 'y' ? 4 : 2;
					int digits = 0;
					while (i < s.Length && s[i] == ' ' && i - start < width)
						i++;
					while (i < s.Length && char.IsDigit(s[i]) && digits < width)
					{
						i++;
						digits++;
					}
					while (i < s.Length && s[i] == ' ' && i - start < width && t + 1 < tokens.Count && !tokens[t + 1].Symbol.StartsWith(" "))
						i++;
				}
				DateFormatSegment segment;
				segment.Position = start + 1;
				segment.text = s.Substring(start, i - start);
				result.Add(segment);
			}
			return result;
		}

		/// <summary>
		/// The date text in the format.
		/// </summary>
		public string DateToStr(TDateTime aValue)
		{
			return Borland.Vcl.SysUtils.Unit.FormatDateTime(GetFormatString(), aValue);
		}

		/// <summary>
		/// The date text in the form an edit shows while it has the focus: days and months with two
		/// digits, years with four, names as in the format, so every number field keeps its width.
		/// </summary>
		public string GetDTEditString(TDateTime aValue)
		{
			StringBuilder format = new StringBuilder();
			foreach (DateFormatToken token in Tokens(GetFormatString(), 0))
			{
				if (token.IsLiteral)
					format.Append('"').Append(token.Symbol.Replace("\"", "")).Append('"');
				else if (token.Symbol[0] == 'y')
					format.Append("yyyy");
				else if (token.Symbol.Length < 3)
					format.Append(token.Symbol[0], 2);
				else
					format.Append(token.Symbol);
			}
			return Borland.Vcl.SysUtils.Unit.FormatDateTime(format.ToString(), aValue);
		}

		/// <summary>
		/// Pairs each token of the format with its piece of the text (Pattern the letters, or ""
		/// for literal text).
		/// </summary>
		internal List<DateFormatPair> Pairs(string text)
		{
			List<DateFormatToken> tokens = Tokens(GetFormatString(), 0);
			List<DateFormatSegment> segments = Segments(tokens, text);
			List<DateFormatPair> result = new List<DateFormatPair>();
			for (int i = 0; i < tokens.Count; i++)
			{
				DateFormatPair pair;
				pair.Pattern = tokens[i].IsLiteral ? "" : tokens[i].Symbol;
				pair.str = segments[i].text.Trim();
				result.Add(pair);
			}
			return result;
		}

		/// <summary>
		/// Reads year, month and day from a text in the format; a part that is missing or not a
		/// number comes back as 0, a missing year as this year. Two-digit years fall within 50
		/// years of this year. Month names (full or short, or their start) give their number.
		/// </summary>
		public void StrToYMD(string text, ref ushort Year, ref ushort Month, ref ushort Day)
		{
			int y = -1, m = 0, d = 0;
			foreach (DateFormatPair pair in Pairs(text))
			{
				if (pair.Pattern.Length == 0)
					continue;
				switch (pair.Pattern[0])
				{
					case 'd':
						if (pair.Pattern.Length <= 2)
							d = Number(pair.str);
						break;
					case 'm':
						m = pair.Pattern.Length <= 2 ? Number(pair.str) : MonthOfName(pair.str);
						break;
					case 'y':
						y = Number(pair.str);
						if (y >= 0 && pair.str.Length <= 2)
						{
							int now = DateTime.Now.Year;
							y += now / 100 * 100;
							if (y > now + 50)
								y -= 100;
							else if (y <= now - 50)
								y += 100;
						}
						break;
				}
			}
			Year = (ushort)(y < 0 ? DateTime.Now.Year : y);
			Month = (ushort)Math.Max(m, 0);
			Day = (ushort)Math.Max(d, 0);
		}

		/// <summary>
		/// The date of a text in the format; EConvertError when it is not a valid date.
		/// </summary>
		public TDateTime StrToDate(string text)
		{
			ushort year = 0, month = 0, day = 0;
			if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
				throw new Borland.Vcl.SysUtils.EConvertError("'" + text + "' is not a valid date");
			StrToYMD(text, ref year, ref month, ref day);
			try
			{
				return Borland.Vcl.SysUtils.Unit.EncodeDate(year, month, day);
			}
			catch (Exception)
			{
				throw new Borland.Vcl.SysUtils.EConvertError("'" + text + "' is not a valid date");
			}
		}

		private static int Number(string s)
		{
			int value;
			return int.TryParse(s, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : -1;
		}

		private static int MonthOfName(string s)
		{
			int number = Number(s);
			if (number >= 0)
				return number;
			if (s.Length == 0)
				return 0;
			for (int i = 0; i < 12; i++)
			{
				if (string.Equals(Borland.Vcl.SysUtils.Unit.LongMonthNames[i], s, StringComparison.CurrentCultureIgnoreCase)
					|| string.Equals(Borland.Vcl.SysUtils.Unit.ShortMonthNames[i], s, StringComparison.CurrentCultureIgnoreCase))
					return i + 1;
			}
			for (int i = 0; i < 12; i++)
			{
				if (Borland.Vcl.SysUtils.Unit.LongMonthNames[i].StartsWith(s, StringComparison.CurrentCultureIgnoreCase))
					return i + 1;
			}
			return 0;
		}

		/// <summary>
		/// The index of the editable field of the text at a position: the field holding it, the one
		/// it ends (when no field starts there), else the next field to the right, else the last
		/// one; -1 when the format has no editable field.
		/// </summary>
		public int GetPattern(int Pos, string text)
		{
			List<DateFormatToken> tokens = Tokens(GetFormatString(), 0);
			List<DateFormatSegment> segments = Segments(tokens, text);
			int ending = -1, next = -1, last = -1;
			for (int i = 0; i < tokens.Count; i++)
			{
				if (!Editable(tokens[i]))
					continue;
				int start = segments[i].Position, end = start + segments[i].text.Length;
				if (Pos >= start && Pos < end)
					return i;
				if (Pos == end && ending < 0)
					ending = i;
				if (start > Pos && next < 0)
					next = i;
				last = i;
			}
			return ending >= 0 ? ending : next >= 0 ? next : last;
		}

		/// <summary>
		/// Start (1-based), length and type of a field of the text, by the index GetPattern gives;
		/// start 1, length 0 and type 0 for no field.
		/// </summary>
		public void GetPatInfo(int Pattern, string text, ref int Start, ref int Length, ref int DateType)
		{
			List<DateFormatToken> tokens = Tokens(GetFormatString(), 0);
			List<DateFormatSegment> segments = Segments(tokens, text);
			if (Pattern < 0 || Pattern >= tokens.Count)
			{
				Start = 1;
				Length = 0;
				DateType = 0;
				return;
			}
			Start = segments[Pattern].Position;
			Length = segments[Pattern].text.Length;
			DateType = TypeOf(tokens[Pattern]);
		}

		public int CurrentStart(int Pos, string text)
		{
			int start = 0, length = 0, dateType = 0;
			GetPatInfo(GetPattern(Pos, text), text, ref start, ref length, ref dateType);
			return start;
		}

		public int CurrentLength(int Pos, string text)
		{
			int start = 0, length = 0, dateType = 0;
			GetPatInfo(GetPattern(Pos, text), text, ref start, ref length, ref dateType);
			return length;
		}

		public int CurrentType(int Pos, string text)
		{
			int start = 0, length = 0, dateType = 0;
			GetPatInfo(GetPattern(Pos, text), text, ref start, ref length, ref dateType);
			return dateType;
		}

		/// <summary>
		/// The start of the editable field after the one at Pos; the field's own start when it is
		/// the last.
		/// </summary>
		public int NextEditPos(int Pos, string text)
		{
			return StepEditPos(Pos, text, 1);
		}

		/// <summary>
		/// The start of the editable field before the one at Pos; the field's own start when it is
		/// the first.
		/// </summary>
		public int PrevEditPos(int Pos, string text)
		{
			return StepEditPos(Pos, text, -1);
		}

		private int StepEditPos(int Pos, string text, int step)
		{
			List<DateFormatToken> tokens = Tokens(GetFormatString(), 0);
			List<DateFormatSegment> segments = Segments(tokens, text);
			int current = GetPattern(Pos, text);
			if (current < 0)
				return Pos;
			for (int i = current + step; i >= 0 && i < tokens.Count; i += step)
			{
				if (Editable(tokens[i]))
					return segments[i].Position;
			}
			return segments[current].Position;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnFormatChange()
		{
			return FOnFormatChange;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnFormatChange(TNotifyEvent Value)
		{
			FOnFormatChange = Value;
		}

		/// <summary>
		/// Each event holds a single handler: adding replaces it, removing clears it when it is the
		/// current one.
		/// </summary>
		public event TNotifyEvent OnFormatChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnFormatChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (ReferenceEquals(get_OnFormatChange(), value))
					set_OnFormatChange(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnFormatChanged()
		{
			return FOnFormatChanged;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnFormatChanged(TNotifyEvent Value)
		{
			FOnFormatChanged = Value;
		}

		public event TNotifyEvent OnFormatChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnFormatChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (ReferenceEquals(get_OnFormatChanged(), value))
					set_OnFormatChanged(null);
			}
		}

		[Browsable(true)]
		[DefaultValue(TLMDDateFormats.dfShortSystem)]
		public TLMDDateFormats DateFormat
		{
			get
			{
				return FDateFormat;
			}
			set
			{
				SetDateFormat(value);
			}
		}

		[Browsable(true)]
		public string CustomFormat
		{
			get
			{
				return FCustomFormat;
			}
			set
			{
				SetCustomFormat(value);
			}
		}

		/// <summary>
		/// The format in use (see GetFormatString).
		/// </summary>
		[Browsable(false)]
		public string FormatString
		{
			get
			{
				return GetFormatString();
			}
		}

		static TLMDDateFormat()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
