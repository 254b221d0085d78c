/*
 * Times an interval in seconds, reading the performance counter and falling back to the
 * millisecond tick count when it is unavailable. Start resets the result, can show an hourglass
 * cursor and disables an attached control captioned with Caption. Stop computes the elapsed time,
 * undoes those changes and shows DisplayCaption on the control. The result stays in FResult for
 * Time, TimeString and DisplayCaption until the next Start.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.ImgList;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.Variants;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORTimer;


namespace ZALNETOR.Vcl.ZALNETORStopWatch
{
	public partial class TLMDStopWatch : TLMDCustomComponent
	{
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class StopWatchClassFactory : TLMDCustomComponent.ComponentClassFactory
		{
			public static new StopWatchClassFactory Instance;

			public StopWatchClassFactory()
			{
				FInstanceTypeHandle = typeof(TLMDStopWatch).TypeHandle;
				FClassParent = TLMDCustomComponent.ComponentClassFactory.Instance;
			}

			static StopWatchClassFactory()
			{
				Instance = new StopWatchClassFactory();
				// Runs the component's class constructor as soon as the factory exists, so its
				// static setup is in place before CreateInstance builds one.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDStopWatch).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TLMDStopWatch(AOwner);
			}
		}

		internal double FResult;
		internal bool FRunning;
		internal bool FWaitCursor;
		internal TControl FControl;
		internal string FCaption;
		internal byte FDigits;
		internal string FSuffix;
		/// <summary>
		/// Raw performance counter readings; FStartTime and FStopTime hold tick counts in
		/// milliseconds for the fallback.
		/// </summary>
		internal long FStart;
		internal long FStop;
		internal int FStartTime;
		internal int FStopTime;

		internal string GetTimeString()
		{
			string Result;
			// Fixed notation with thousand separators and FDigits decimals: 1234.5 with Digits 2
			// gives 1,234.50 under English format settings.
			Result = Borland.Vcl.SysUtils.Unit.FloatToStrF(FResult, TFloatFormat.ffNumber, 16, (int)FDigits);
			return Result;
		}
		
		internal string GetDisplayCaption()
		{
			string Result;
			// A null Suffix adds nothing, so the defaults give e.g. "Time: 2.50".
			Result = FCaption + TimeString + FSuffix;
			return Result;
		}
		
		internal bool GetActive()
		{
			bool Result;
			Result = FRunning;
			return Result;
		}
		
		internal void SetActive(bool aValue)
		{
			// Setting Active true while running restarts the watch from zero.
			if (aValue == true)
			{
				Start();
			}
			else
			{
				Stop();
			}
		}
		
		public TLMDStopWatch(Component AOwner) :
			base(AOwner)
		{
			FResult = 0.00000000000000E+000d;
			FRunning = false;
			FWaitCursor = false;
			FControl = null;
			FCaption = "Time: ";
			FDigits = 2;
		}
		
		public void Start()
		{
			// A running watch is stopped first, which records its time and restores cursor and
			// control, before the new run resets the result to zero.
			if (FRunning == true)
			{
				Stop();
			}
			FResult = 0.00000000000000E+000d;
			FRunning = true;
			if (FWaitCursor == true)
			{
				Borland.Vcl.Forms.Unit.Screen.Cursor = Borland.Vcl.Controls.Unit.crHourGlass;
			}
			if (FControl != null)
			{
				// The control shows only the prefix while timing, since no time exists yet.
				Unit.SetCaption(FControl, Caption);
				FControl.Enabled = false;
			}
			if (!Borland.Vcl.Windows.Unit.QueryPerformanceCounter(out FStart))
			{
				FStartTime = (int)(Borland.Vcl.Windows.Unit.GetTickCount());
			}
		}
		
		[return: Extended]
		public double Stop()
		{
			double Result;
			// Stop on a watch that isn't running returns 0 and leaves FResult and the control
			// untouched.
			Result = 0.00000000000000E+000d;
			if (FRunning == true)
			{
				if (!Borland.Vcl.Windows.Unit.QueryPerformanceCounter(out FStop))
				{
					FStopTime = (int)(Borland.Vcl.Windows.Unit.GetTickCount());
					// Tick counts are in milliseconds: 1500 to 4000 gives 2.5 seconds.
					FResult = CheckFinite((FStopTime - FStartTime) / 1000d);
				}
				else
				{
					// Counter ticks over ticks per second: FStart 1000, FStop 5000 and a frequency
					// of 2000 give 2 seconds. A zero frequency yields infinity or NaN, which
					// CheckFinite turns into OverflowException.
					FResult = CheckFinite(CheckFinite((double)(FStop - FStart)) / ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.TimerFrequency);
				}

				
				if (FWaitCursor == true)
				{
					Borland.Vcl.Forms.Unit.Screen.Cursor = Borland.Vcl.Controls.Unit.crDefault;
				}
				FRunning = false;
				if (FControl != null)
				{
					Unit.SetCaption(FControl, DisplayCaption);
					FControl.Enabled = true;
				}

				Result = FResult;
			}

			return Result;
		}

		private static double CheckFinite(double value)
		{
			// Raises OverflowException instead of letting NaN or infinity reach FResult.
			if (double.IsNaN(value) || double.IsInfinity(value))
			{
				throw new System.OverflowException();
			}
			return value;
		}
		
		[Browsable(true)]
		[TLMDAboutVar]
		public new string About
		{
			[return: TLMDAboutVar]
			get
			{
				return base.About;
			}
			[param: TLMDAboutVar]
			set
			{
				base.About = value;
			}
		}
		
		[Browsable(false)]
		public double Time
		{
			[return: Extended]
			get
			{
				return FResult;
			}
		}
		
		[Browsable(false)]
		public string TimeString
		{
			get
			{
				return GetTimeString();
			}
		}
		
		[Browsable(false)]
		public string DisplayCaption
		{
			get
			{
				return GetDisplayCaption();
			}
		}
		
		[Browsable(false)]
		public bool Active
		{
			get
			{
				return GetActive();
			}
			set
			{
				SetActive(value);
			}
		}
		
		[Browsable(true)]
		public TControl Control
		{
			get
			{
				return FControl;
			}
			set
			{
				FControl = value;
			}
		}
		
		[Browsable(true)]
		public byte Digits
		{
			get
			{
				return FDigits;
			}
			set
			{
				FDigits = value;
			}
		}
		
		[Browsable(true)]
		[Borland.Vcl.Controls.TCaption]
		public string Caption
		{
			[return: Borland.Vcl.Controls.TCaption]
			get
			{
				return FCaption;
			}
			[param: Borland.Vcl.Controls.TCaption]
			set
			{
				FCaption = value;
			}
		}
		
		[Browsable(true)]
		public string Suffix
		{
			get
			{
				return FSuffix;
			}
			set
			{
				FSuffix = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool WaitCursor
		{
			get
			{
				return FWaitCursor;
			}
			set
			{
				FWaitCursor = value;
			}
		}
	}
}
