/*
 * Publishes the custom mask edit's mask, number format and range settings to the designer, and
 * offers a class reference for creating the edit. Each new property forwards to the base member it
 * hides, so both names read and write the same state. MaskEditFactory's static constructor creates
 * Instance and then starts TLMDMaskEdit, whose own static constructor starts the unit.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZALNETOR.Vcl.ZALNETORCustomMaskEdit;

namespace ZALNETOR.Vcl.ZALNETORMaskEdit
{
	/// <summary>
	/// The masked edit: the custom mask edit with its number settings and range check published.
	/// </summary>
	public class TLMDMaskEdit : TLMDCustomMaskEdit
	{
		/// <summary>Class reference of TLMDMaskEdit (the designer's palette entry).</summary>
		public class MaskEditFactory : Borland.Delphi.System.ComponentClass
		{
			public static MaskEditFactory Instance;

			public MaskEditFactory()
			{
				FInstanceTypeHandle = typeof(TLMDMaskEdit).TypeHandle;
			}

			static MaskEditFactory()
			{
				// Instance is assigned before TLMDMaskEdit is started, so it already exists while
				// that start-up runs.
				Instance = new MaskEditFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDMaskEdit).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDMaskEdit(AOwner);
			}
		}

		public TLMDMaskEdit(System.ComponentModel.Component aOwner) : base(aOwner)
		{
		}

		[Browsable(true)]
		public new string Mask { get { return base.Mask; } set { base.Mask = value; } }

		[Browsable(true)]
		public new int Decimals { get { return base.Decimals; } set { base.Decimals = value; } }

		[Browsable(true)]
		public new string Suffix { get { return base.Suffix; } set { base.Suffix = value; } }

		[Browsable(true)]
		public new double MinValue { get { return base.MinValue; } set { base.MinValue = value; } }

		[Browsable(true)]
		public new double MaxValue { get { return base.MaxValue; } set { base.MaxValue = value; } }

		[Browsable(true)]
		public new bool RangeCheck { get { return base.RangeCheck; } set { base.RangeCheck = value; } }

		/// <summary>
		/// Handlers are added to and removed from the base event, so one handler list serves both
		/// names.
		/// </summary>
		public new event TLMDOnRangeError OnRangeError
		{
			add { base.OnRangeError += value; }
			remove { base.OnRangeError -= value; }
		}

		static TLMDMaskEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
