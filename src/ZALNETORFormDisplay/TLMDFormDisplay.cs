using System.Runtime.CompilerServices;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;

namespace ZALNETOR.Vcl.ZALNETORFormDisplay
{
	/// <summary>
	/// A panel that hosts forms. As a parent panel it keeps a background picture, which the
	/// transparent panels of the hosted form draw from (TLMDCustomParentPanel.FormDispSupport).
	/// </summary>
	public class TLMDFormDisplay : TLMDCustomParentPanel
	{
		public class jf : Borland.Delphi.System.ComponentClass
		{
			public static jf aim;

			public jf()
			{
				FInstanceTypeHandle = typeof(TLMDFormDisplay).TypeHandle;
			}

			static jf()
			{
				aim = new jf();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDFormDisplay).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDFormDisplay(AOwner);
			}
		}

		internal bool FSaveResources;
		internal bool FUseResForms;

		public TLMDFormDisplay(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>Whether the hosted forms' resources are kept with the display.</summary>
		public bool SaveResources
		{
			get { return FSaveResources; }
			set { FSaveResources = value; }
		}

		/// <summary>Whether the display hosts forms read from resources.</summary>
		public bool UseResForms
		{
			get { return FUseResForms; }
			set { FUseResForms = value; }
		}

		static TLMDFormDisplay()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
