/*
 * Holds a single TDateTime and shows its parts as separate properties. Getters decode the value on
 * every read. Setters re-encode only the part that changed and join the whole-day part with the
 * time-of-day part through Compose. Date setters rebuild the time from the Hour, Minute and Second
 * properties with milliseconds set to 0, while time setters keep the day and the milliseconds.
 * None of the setters calls Change.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.ZALNETORDateTime
{

	public partial class TLMDDateTime : TLMDObject
	{
		/// <summary>
		/// Whole days from 1899-12-30 plus a fraction for the time of day; it starts as 1990-01-01
		/// at midnight.
		/// </summary>
		internal TDateTime FDateTime;

		/// <summary>
		/// Joins a whole day and a time of day as TDateTime holds them: before 1899-12-30 the day
		/// count is negative and the time counts away from zero, so 1899-12-29 06:00 is -1.25.
		/// </summary>
		internal static TDateTime Compose(double Day, double Time)
		{
			return Day >= 0 ? Day + Time : Day - Time;
		}

		/// <summary>
		/// EncodeDate rejects an impossible date, such as day 31 in February; the assignment then
		/// never happens, and FDateTime keeps its old value.
		/// </summary>
		internal void SetDay(byte aValue)
		{
			ushort Year = 0;
			ushort Month = 0;
			ushort Day = 0;
			Borland.Vcl.SysUtils.Unit.DecodeDate(FDateTime, ref Year, ref Month, ref Day);
			if (aValue != Day)
			{
				// The time is re-encoded with 0 milliseconds, so 10:15:30.500 becomes
				// 10:15:30.000.
				FDateTime = Compose(Borland.Delphi.System.Unit.Int((double)Borland.Vcl.SysUtils.Unit.EncodeDate(Year, Month, (ushort)aValue)), Borland.Delphi.System.Unit.Frac((double)Borland.Vcl.SysUtils.Unit.EncodeTime((ushort)Hour, (ushort)Minute, (ushort)Second, 0)));
			}
		}

		/// <summary>
		/// The day is kept, so moving 31 January to month 4 fails in EncodeDate and leaves the
		/// value unchanged.
		/// </summary>
		internal void SetMonth(byte aValue)
		{
			ushort Year = 0;
			ushort Month = 0;
			ushort Day = 0;
			Borland.Vcl.SysUtils.Unit.DecodeDate(FDateTime, ref Year, ref Month, ref Day);
			if (aValue != Month)
			{
				FDateTime = Compose(Borland.Delphi.System.Unit.Int((double)Borland.Vcl.SysUtils.Unit.EncodeDate(Year, (ushort)aValue, Day)), Borland.Delphi.System.Unit.Frac((double)Borland.Vcl.SysUtils.Unit.EncodeTime((ushort)Hour, (ushort)Minute, (ushort)Second, 0)));
			}
		}

		/// <summary>
		/// aValue is cast to ushort, so values outside 0 to 65535 wrap. Moving 29 February to a
		/// non-leap year fails.
		/// </summary>
		internal void SetYear(int aValue)
		{
			ushort Year = 0;
			ushort Month = 0;
			ushort Day = 0;
			Borland.Vcl.SysUtils.Unit.DecodeDate(FDateTime, ref Year, ref Month, ref Day);
			if (aValue != Year)
			{
				FDateTime = Compose(Borland.Delphi.System.Unit.Int((double)Borland.Vcl.SysUtils.Unit.EncodeDate((ushort)aValue, Month, Day)), Borland.Delphi.System.Unit.Frac((double)Borland.Vcl.SysUtils.Unit.EncodeTime((ushort)Hour, (ushort)Minute, (ushort)Second, 0)));
			}
		}

		/// <summary>
		/// Int keeps the day unchanged. Compose re-applies the sign, so a time before 1899-12-30
		/// stays on the same day.
		/// </summary>
		internal void SetMinute(byte aValue)
		{
			ushort Hour = 0;
			ushort Minute = 0;
			ushort Second = 0;
			ushort MSec = 0;
			Borland.Vcl.SysUtils.Unit.DecodeTime(FDateTime, ref Hour, ref Minute, ref Second, ref MSec);
			if (aValue != Minute)
			{
				FDateTime = Compose(Borland.Delphi.System.Unit.Int((double)FDateTime), Borland.Delphi.System.Unit.Frac((double)Borland.Vcl.SysUtils.Unit.EncodeTime(Hour, (ushort)aValue, Second, MSec)));
			}
		}

		internal void SetHour(byte aValue)
		{
			ushort Hour = 0;
			ushort Minute = 0;
			ushort Second = 0;
			ushort MSec = 0;
			Borland.Vcl.SysUtils.Unit.DecodeTime(FDateTime, ref Hour, ref Minute, ref Second, ref MSec);
			if (aValue != Hour)
			{
				FDateTime = Compose(Borland.Delphi.System.Unit.Int((double)FDateTime), Borland.Delphi.System.Unit.Frac((double)Borland.Vcl.SysUtils.Unit.EncodeTime((ushort)aValue, Minute, Second, MSec)));
			}
		}

		internal void SetSecond(byte aValue)
		{
			ushort Hour = 0;
			ushort Minute = 0;
			ushort Second = 0;
			ushort MSec = 0;
			Borland.Vcl.SysUtils.Unit.DecodeTime(FDateTime, ref Hour, ref Minute, ref Second, ref MSec);
			if (aValue != Second)
			{
				FDateTime = Compose(Borland.Delphi.System.Unit.Int((double)FDateTime), Borland.Delphi.System.Unit.Frac((double)Borland.Vcl.SysUtils.Unit.EncodeTime(Hour, Minute, (ushort)aValue, MSec)));
			}
		}

		/// <summary>
		/// Stores the value exactly as given, with no check of its range.
		/// </summary>
		internal void SetDateTime(TDateTime aValue)
		{
			if (aValue != FDateTime)
				FDateTime = aValue;
		}

		internal byte GetDay()
		{
			ushort Year = 0;
			ushort Month = 0;
			ushort Day = 0;
			Borland.Vcl.SysUtils.Unit.DecodeDate(FDateTime, ref Year, ref Month, ref Day);
			return (byte)Day;
		}

		internal byte GetMonth()
		{
			ushort Year = 0;
			ushort Month = 0;
			ushort Day = 0;
			Borland.Vcl.SysUtils.Unit.DecodeDate(FDateTime, ref Year, ref Month, ref Day);
			return (byte)Month;
		}

		/// <summary>
		/// Returned as int to match the Year property, while the other parts fit in a byte.
		/// </summary>
		internal int GetYear()
		{
			ushort Year = 0;
			ushort Month = 0;
			ushort Day = 0;
			Borland.Vcl.SysUtils.Unit.DecodeDate(FDateTime, ref Year, ref Month, ref Day);
			return Year;
		}

		internal byte GetHour()
		{
			ushort Hour = 0;
			ushort Minute = 0;
			ushort Second = 0;
			ushort MSec = 0;
			Borland.Vcl.SysUtils.Unit.DecodeTime(FDateTime, ref Hour, ref Minute, ref Second, ref MSec);
			return (byte)Hour;
		}

		internal byte GetMinute()
		{
			ushort Hour = 0;
			ushort Minute = 0;
			ushort Second = 0;
			ushort MSec = 0;
			Borland.Vcl.SysUtils.Unit.DecodeTime(FDateTime, ref Hour, ref Minute, ref Second, ref MSec);
			return (byte)Minute;
		}

		internal byte GetSecond()
		{
			ushort Hour = 0;
			ushort Minute = 0;
			ushort Second = 0;
			ushort MSec = 0;
			Borland.Vcl.SysUtils.Unit.DecodeTime(FDateTime, ref Hour, ref Minute, ref Second, ref MSec);
			return (byte)Second;
		}

		/// <summary>
		/// Factory that creates default TLMDDateTime objects under the base object factory; its
		/// static constructor also runs TLMDDateTime's static constructor.
		/// </summary>
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class DateTimeClassInfo : TLMDObject.ObjectFactory
		{
			public static new DateTimeClassInfo Instance;

			public DateTimeClassInfo()
			{
				FInstanceTypeHandle = typeof(TLMDDateTime).TypeHandle;
				FClassParent = TLMDObject.ObjectFactory.Instance;
			}

			static DateTimeClassInfo()
			{
				Instance = new DateTimeClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDDateTime).TypeHandle);
			}

			public override System.Object CreateInstance()
			{
				return new TLMDDateTime();
			}
		}

		public TLMDDateTime()
		{
			FDateTime = Borland.Vcl.SysUtils.Unit.EncodeDate(1990, 1, 1);
		}

		/// <summary>
		/// Copies the raw value, including milliseconds, and calls no Change; any other source type
		/// goes to the base Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TLMDDateTime)
				FDateTime = (Source as TLMDDateTime).DateTimeValue;
			else
				base.Assign(Source);
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TDateTime DateTimeValue
		{
			get
			{
				return FDateTime;
			}
			set
			{
				SetDateTime(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)1)]
		public byte Day
		{
			get
			{
				return GetDay();
			}
			set
			{
				SetDay(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)1)]
		public byte Month
		{
			get
			{
				return GetMonth();
			}
			set
			{
				SetMonth(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue(1990)]
		public int Year
		{
			get
			{
				return GetYear();
			}
			set
			{
				SetYear(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public byte Hour
		{
			get
			{
				return GetHour();
			}
			set
			{
				SetHour(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public byte Minute
		{
			get
			{
				return GetMinute();
			}
			set
			{
				SetMinute(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public byte Second
		{
			get
			{
				return GetSecond();
			}
			set
			{
				SetSecond(value);
			}
		}

		/// <summary>
		/// Forces Unit's static constructor to run when this type is first used.
		/// </summary>
		static TLMDDateTime()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

	}
}
