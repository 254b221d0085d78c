using System.Runtime.CompilerServices;
using ZALNETOR.Vcl.ZALNETORCustomMemo;

namespace ZALNETOR.Vcl.ZALNETORMemo
{
	/// <summary>The memo as the designer offers it: the custom memo with all its settings published.</summary>
	public class TLMDMemo : TLMDCustomMemo
	{
		/// <summary>Class reference of TLMDMemo (the designer's palette entry).</summary>
		public class MemoFactory : Borland.Delphi.System.ComponentClass
		{
			public static MemoFactory Instance;

			public MemoFactory()
			{
				FInstanceTypeHandle = typeof(TLMDMemo).TypeHandle;
			}

			static MemoFactory()
			{
				Instance = new MemoFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDMemo).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDMemo(AOwner);
			}
		}

		public TLMDMemo(System.ComponentModel.Component aOwner) : base(aOwner)
		{
		}

		static TLMDMemo()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
