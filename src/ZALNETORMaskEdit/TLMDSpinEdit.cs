using System.Runtime.CompilerServices;
using ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit;

namespace ZALNETOR.Vcl.ZALNETORSpinEdit
{
	/// <summary>The spin edit: a number edit with its spin button, as the designer offers it.</summary>
	public class TLMDSpinEdit : TLMDCustomExtSpinEdit
	{
		/// <summary>Class reference of TLMDSpinEdit (the designer's palette entry).</summary>
		public class SpinEditFactory : Borland.Delphi.System.ComponentClass
		{
			public static SpinEditFactory Instance;

			public SpinEditFactory()
			{
				FInstanceTypeHandle = typeof(TLMDSpinEdit).TypeHandle;
			}

			static SpinEditFactory()
			{
				Instance = new SpinEditFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDSpinEdit).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDSpinEdit(AOwner);
			}
		}

		public TLMDSpinEdit(System.ComponentModel.Component aOwner) : base(aOwner)
		{
		}

		static TLMDSpinEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORSpinEdit unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit.Unit).TypeHandle);
		}
	}
}
