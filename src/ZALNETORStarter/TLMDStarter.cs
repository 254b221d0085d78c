using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORDateTime;

namespace ZALNETOR.Vcl.ZALNETORStarter
{
	/// <summary>
	/// Starts a program or document (Command, with Parameters) through the shell: Execute applies
	/// Operation to it and shows its window as StartOption says. With AutoStart the form file
	/// starts it once loaded, when StartTime comes (at once when StartTime has passed).
	/// </summary>
	public class TLMDStarter : TLMDCustomComponent
	{
		/// <summary>Class reference of TLMDStarter (the designer's palette entry).</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class TLMDStarterFactory : Borland.Delphi.System.ComponentClass
		{
			public static TLMDStarterFactory Instance;

			public TLMDStarterFactory()
			{
				FInstanceTypeHandle = typeof(TLMDStarter).TypeHandle;
			}

			static TLMDStarterFactory()
			{
				Instance = new TLMDStarterFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDStarter).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDStarter(AOwner);
			}
		}

		/// <summary>The shell verb of each TLMDStarterOperation.</summary>
		static readonly string[] Verbs = { "open", "print", "explore", "edit", "properties" };

		/// <summary>The SW_ show command of each TLMDStarterOptions.</summary>
		static readonly int[] ShowCommands = { 0, 3, 6, 9, 5, 3, 2, 7, 8, 1 };

		internal string FCommand = "";
		internal string FParameters = "";
		internal TLMDStarterOperation FOperation;
		internal TLMDStarterOptions FStartOption;
		internal bool FAutoStart;
		internal TLMDDateTime FStartTime;
		internal Borland.Vcl.ExtCtrls.TTimer FTimer;

		public TLMDStarter(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FOperation = TLMDStarterOperation.smOpen;
			FStartOption = TLMDStarterOptions.soSW_SHOWNORMAL;
			FStartTime = new TLMDDateTime();
		}

		public override void Destroy()
		{
			if (FTimer != null)
				FTimer.Free();
			FTimer = null;
			FStartTime.Free();
			base.Destroy();
		}

		/// <summary>Starts Command now; true when the shell could.</summary>
		public bool Execute()
		{
			return Borland.Vcl.ShellAPI.Unit.ShellExecute(Borland.Vcl.Forms.Unit.Application.Handle, Verbs[(int)FOperation], FCommand, FParameters, null, ShowCommands[(int)FStartOption]) > 32;
		}

		/// <summary>With AutoStart, starts Command at StartTime, or at once when it has passed.</summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			if (!FAutoStart || (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				return;
			double wait = ((double)FStartTime.DateTimeValue - (double)Borland.Vcl.SysUtils.Unit.Now()) * 86400000.0;
			if (wait <= 0)
			{
				Execute();
				return;
			}
			FTimer = new Borland.Vcl.ExtCtrls.TTimer(null);
			FTimer.Interval = (int)Math.Min(wait, int.MaxValue);
			FTimer.OnTimer = TimerStart;
		}

		internal void TimerStart(object Sender)
		{
			FTimer.Enabled = false;
			Execute();
		}

		/// <summary>The program, document, folder or link to start.</summary>
		[Browsable(true)]
		public string Command
		{
			get { return FCommand; }
			set { FCommand = value ?? ""; }
		}

		[Browsable(true)]
		public string Parameters
		{
			get { return FParameters; }
			set { FParameters = value ?? ""; }
		}

		[Browsable(true)]
		[DefaultValue(TLMDStarterOperation.smOpen)]
		public TLMDStarterOperation Operation
		{
			get { return FOperation; }
			set { FOperation = value; }
		}

		/// <summary>How the started program's window shows.</summary>
		[Browsable(true)]
		[DefaultValue(TLMDStarterOptions.soSW_SHOWNORMAL)]
		public TLMDStarterOptions StartOption
		{
			get { return FStartOption; }
			set { FStartOption = value; }
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public bool AutoStart
		{
			get { return FAutoStart; }
			set { FAutoStart = value; }
		}

		[Browsable(true)]
		public TLMDDateTime StartTime
		{
			get { return FStartTime; }
			set { FStartTime.Assign(value); }
		}

		static TLMDStarter()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORStarter unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDateTime.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ShellAPI.Unit).TypeHandle);
		}
	}
}
