using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZALNETOR.Vcl.ZALNETORCustomProgressFill;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORProgressFill
{
	/// <summary>
	/// The progress fill of the palette: the custom progress fill with its position (a
	/// percentage of the range) and the value it stands for published.
	/// </summary>
	public class TLMDProgressFill : TLMDCustomProgressFill
	{
		/// <summary>Class reference of TLMDProgressFill (the designer's palette entry).</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ProgressFillFactory : Borland.Delphi.System.ComponentClass
		{
			public static ProgressFillFactory Instance;

			public ProgressFillFactory()
			{
				FInstanceTypeHandle = typeof(TLMDProgressFill).TypeHandle;
			}

			static ProgressFillFactory()
			{
				Instance = new ProgressFillFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDProgressFill).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDProgressFill(AOwner);
			}
		}

		public TLMDProgressFill(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new TLMDPercent Position
		{
			get { return base.Position; }
			set { base.Position = value; }
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new int UserValue
		{
			get { return base.UserValue; }
			set { base.UserValue = value; }
		}

		static TLMDProgressFill()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORProgressFill unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomProgressFill.Unit).TypeHandle);
		}
	}
}
